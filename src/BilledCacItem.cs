using System.Linq;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Converters;

namespace ErpWeb.Services.Models
{	
	#if REPEAT // built in BilledCacItem.Mapped.cs
	[Table("tbBilledCacItem", Schema="dbo")]
	#endif
	public partial class BilledCacItem 
	{
		#if REPEAT // built in BilledCacItem.Mapped.cs
		public BilledCacItem()
		{
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		private BilledCacItem _BilledCacItemParentFK;
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		private BillGroup _BillGroupBillGroupFK;
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		private BillItem _BillItemBillItemFK;
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		private Currency _CurrencyCurrencyFK;
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		private PostingChart _PostingChartPostingChartFK;
		#endif




		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("EntryID", TypeName="int")]
		public int EntryID { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("ParentFK", TypeName="int")]
		public int? ParentFK { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("BillGroupFK", TypeName="int")]
		public int BillGroupFK { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("BillItemFK", TypeName="int")]
		public int BillItemFK { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("DateStarted", TypeName="datetime")]
		public DateTime DateStarted { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("DateStopped", TypeName="datetime")]
		public DateTime? DateStopped { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("FixedAmount", TypeName="money")]
		public decimal? FixedAmount { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("MinAmount", TypeName="money")]
		public decimal? MinAmount { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("MaxAmount", TypeName="money")]
		public decimal? MaxAmount { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("CurrencyFK", TypeName="int")]
		public int? CurrencyFK { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("ParentPercent", TypeName="float")]
		public decimal? ParentPercent { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("PricePerUnit", TypeName="money")]
		public decimal? PricePerUnit { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("UnitsOfMeasureFK", TypeName="int")]
		public int? UnitsOfMeasureFK { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsDeduction", TypeName="bit")]
		public bool IsDeduction { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsOnceAtStart", TypeName="bit")]
		public bool IsOnceAtStart { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsOnceAtEnd", TypeName="bit")]
		public bool IsOnceAtEnd { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonthly", TypeName="bit")]
		public bool IsMonthly { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsYearly", TypeName="bit")]
		public bool IsYearly { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth01", TypeName="bit")]
		public bool IsMonth01 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth02", TypeName="bit")]
		public bool IsMonth02 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth03", TypeName="bit")]
		public bool IsMonth03 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth04", TypeName="bit")]
		public bool IsMonth04 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth05", TypeName="bit")]
		public bool IsMonth05 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth06", TypeName="bit")]
		public bool IsMonth06 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth07", TypeName="bit")]
		public bool IsMonth07 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth08", TypeName="bit")]
		public bool IsMonth08 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth09", TypeName="bit")]
		public bool IsMonth09 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth10", TypeName="bit")]
		public bool IsMonth10 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth11", TypeName="bit")]
		public bool IsMonth11 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsMonth12", TypeName="bit")]
		public bool IsMonth12 { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsBySchedule", TypeName="bit")]
		public bool IsBySchedule { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("MinViolationCount", TypeName="int")]
		public int? MinViolationCount { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("MaxViolationCount", TypeName="int")]
		public int? MaxViolationCount { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("PostingChartFK", TypeName="int")]
		public int? PostingChartFK { get; set; }
		#endif

		[Column("Notes", TypeName="nvarchar")]
		[StringLength(100, ErrorMessage="Notes cannot be longer than 100 characters.")]
		public string Notes { get; set; }

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("CreatedBy", TypeName="int")]
		public int? CreatedBy { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("CreatedOn", TypeName="datetime")]
		public DateTime? CreatedOn { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("UpdatedBy", TypeName="int")]
		public int? UpdatedBy { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("UpdatedOn", TypeName="datetime")]
		public DateTime? UpdatedOn { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("IsDeleted", TypeName="bit")]
		public bool IsDeleted { get; set; }
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[Column("SysRowVersion", TypeName="bigint")]
		public long SysRowVersion { get; set; }
		#endif

		[Column("SysRef", TypeName="nvarchar")]
		[StringLength(255, ErrorMessage="SysRef cannot be longer than 255 characters.")]
		public string SysRef { get; set; }




		#if REPEAT // built in BilledCacItem.Mapped.cs
		public string _ModelName {
			get { return "Billed Cac Item"; }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public string _TableName {
			get { return "tbBilledCacItem"; }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public string _SelectSQL {
			get { return "SELECT tbBilledCacItem.* FROM tbBilledCacItem /**JOINS**/ /**WHERE**/ /**ORDERBY**/"; }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","\r\n").Replace("=","");
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public string ToStringJson(bool withParents=true) 
		{
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&","\r\n").Replace("=",":").Replace("_StartDate", "_Date").Replace("_Date=\"","_JsonDate__Date=\"");
		}
		#endif

		public string ToStringUrlParameters(bool withParents=false)
		{
			return "?EntryID=" + (EntryID<1? "null" : EntryID.ToString() + "") 
				+ (ParentFK==null? "" : !withParents? "&ParentFK=" + ParentFK.ToString() + "" : "&BilledCacItemParentFK="+BilledCacItemParentFK.ToStringUrlParameters(withParents)+"&" )
				+ (BillGroupFK<1? "" : withParents? "&BillGroupFK_BillGroup=" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "&": "&BillGroupFK=" + BillGroupFK.ToString() + "" )
				+ (BillItemFK<1? "" : withParents? "&BillItemFK_BillItem=" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "&": "&BillItemFK=" + BillItemFK.ToString() + "" )
				+ "&DateStarted=" + DateStarted.ToString() + ""
				+ (DateStopped==null? "&DateStopped=null" : "&DateStopped=" + DateStopped.ToString() + "")
				+ (FixedAmount==null? "&FixedAmount=0" : "&FixedAmount=" + FixedAmount.ToString() + "")
				+ (MinAmount==null? "&MinAmount=0" : "&MinAmount=" + MinAmount.ToString() + "")
				+ (MaxAmount==null? "&MaxAmount=0" : "&MaxAmount=" + MaxAmount.ToString() + "")
				+ (CurrencyFK==null? "" : !withParents? "&CurrencyFK=" + CurrencyFK.ToString() + "" : "&BilledCacItemCurrencyFK="+CurrencyCurrencyFK.ToStringUrlParameters(withParents)+"&" )
				+ (ParentPercent==null? "&ParentPercent=0" : "&ParentPercent=" + ParentPercent.ToString() + "")
				+ (PricePerUnit==null? "&PricePerUnit=0" : "&PricePerUnit=" + PricePerUnit.ToString() + "")
				+ (UnitsOfMeasureFK==null? "" : !withParents? "&UnitsOfMeasureFK=" + UnitsOfMeasureFK.ToString() + "" : "&UnitsOfMeasureFK="+UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents)+"&" )
				+ "&IsDeduction=" + IsDeduction.ToString() + ""
				+ "&IsOnceAtStart=" + IsOnceAtStart.ToString() + ""
				+ "&IsOnceAtEnd=" + IsOnceAtEnd.ToString() + ""
				+ "&IsMonthly=" + IsMonthly.ToString() + ""
				+ "&IsYearly=" + IsYearly.ToString() + ""
				+ "&IsMonth01=" + IsMonth01.ToString() + ""
				+ "&IsMonth02=" + IsMonth02.ToString() + ""
				+ "&IsMonth03=" + IsMonth03.ToString() + ""
				+ "&IsMonth04=" + IsMonth04.ToString() + ""
				+ "&IsMonth05=" + IsMonth05.ToString() + ""
				+ "&IsMonth06=" + IsMonth06.ToString() + ""
				+ "&IsMonth07=" + IsMonth07.ToString() + ""
				+ "&IsMonth08=" + IsMonth08.ToString() + ""
				+ "&IsMonth09=" + IsMonth09.ToString() + ""
				+ "&IsMonth10=" + IsMonth10.ToString() + ""
				+ "&IsMonth11=" + IsMonth11.ToString() + ""
				+ "&IsMonth12=" + IsMonth12.ToString() + ""
				+ "&IsBySchedule=" + IsBySchedule.ToString() + ""
				+ (MinViolationCount==null? "&MinViolationCount=0" : "&MinViolationCount=" + MinViolationCount.ToString() + "")
				+ (MaxViolationCount==null? "&MaxViolationCount=0" : "&MaxViolationCount=" + MaxViolationCount.ToString() + "")
				+ (PostingChartFK==null? "" : !withParents? "&PostingChartFK=" + PostingChartFK.ToString() + "" : "&PostingChartFK="+PostingChartPostingChartFK.ToStringUrlParameters(withParents)+"&" )
				+ (string.IsNullOrEmpty(Notes)? "&Notes=null" : "&Notes=" + Notes + "")
				+ (CreatedBy==null? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
				+ (CreatedOn==null? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
				+ (UpdatedBy==null? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
				+ (UpdatedOn==null? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
				+ "&IsDeleted=" + IsDeleted.ToString() + ""
				+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
				+ (string.IsNullOrEmpty(SysRef)? "&SysRef=null" : "&SysRef=" + SysRef + "")
				+ "&";
		}

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","");
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public virtual async Task<ICollection<BilledCacItem>> BilledCacItemParentFKs(string sqlFilter="")
			{
				return await DTO.BilledCacItem(sqlFilter);
			}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[ForeignKey("ParentFK")]
		[InverseProperty("BilledCacItemParentFKs")]
		public virtual BilledCacItem BilledCacItemParentFK {
			get { return ParentFK==null ? null : _BilledCacItemParentFK ?? (_BilledCacItemParentFK = DTO.BilledCacItem_X("SELECT * FROM tbBilledCacItem WHERE EntryID = " + ParentFK).FirstOrDefault()); }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[InverseProperty("BilledCacItemBillGroupFKs")]
		[ForeignKey("BillGroupFK")]
		public virtual BillGroup BillGroupBillGroupFK {
			get { return BillGroupFK< 1 ? null : _BillGroupBillGroupFK ?? (_BillGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + BillGroupFK).FirstOrDefault()); }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[InverseProperty("BilledCacItemBillItemFKs")]
		[ForeignKey("BillItemFK")]
		public virtual BillItem BillItemBillItemFK {
			get { return BillItemFK< 1 ? null : _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + BillItemFK).FirstOrDefault()); }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[ForeignKey("CurrencyFK")]
		[InverseProperty("BilledCacItemCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK {
			get { return CurrencyFK==null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK).FirstOrDefault()); }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[ForeignKey("UnitsOfMeasureFK")]
		[InverseProperty("BilledCacItemUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK {
			get { return UnitsOfMeasureFK==null ? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + UnitsOfMeasureFK).FirstOrDefault()); }
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		[ForeignKey("PostingChartFK")]
		[InverseProperty("BilledCacItemPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK {
			get { return PostingChartFK==null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK).FirstOrDefault()); }
		}
		#endif

 
		#if REPEAT // built in BilledCacItem.Mapped.cs
		public static string SysDataSP { private get; set; } = "obnodex006u_Sys_Data";
		#endif

		private static string QuoteText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public static string ALL(string search = "", int pageNo=1, int pageSize=25)
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemALL', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(QuoteText(search)) + ", @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowFirst', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(QuoteText(search)) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowLast', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(QuoteText(search)) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowPrevious', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(QuoteText(search)) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif

		#if REPEAT // built in BilledCacItem.Mapped.cs
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowNext', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search = " + Utils.valNull(QuoteText(search)) + ", @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endif




	}
}
