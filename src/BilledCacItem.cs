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
	[Table("tbBilledCacItem", Schema="dbo")]
	public class BilledCacItem 
	{
		public BilledCacItem()
		{
		}

		private BilledCacItem _BilledCacItemParentFK;

		private BillGroup _BillGroupBillGroupFK;

		private BillItem _BillItemBillItemFK;

		private Currency _CurrencyCurrencyFK;

		private UnitsOfMeasure _UnitsOfMeasureUnitsOfMeasureFK;

		private PostingChart _PostingChartPostingChartFK;




		[Column("EntryID", TypeName="int")]
		public int EntryID { get; set; }

		[Column("ParentFK", TypeName="int")]
		public int? ParentFK { get; set; }

		[Column("BillGroupFK", TypeName="int")]
		public int BillGroupFK { get; set; }

		[Column("BillItemFK", TypeName="int")]
		public int BillItemFK { get; set; }

		[Column("DateStarted", TypeName="datetime")]
		public DateTime DateStarted { get; set; }

		[Column("DateStopped", TypeName="datetime")]
		public DateTime? DateStopped { get; set; }

		[Column("FixedAmount", TypeName="money")]
		public decimal? FixedAmount { get; set; }

		[Column("MinAmount", TypeName="money")]
		public decimal? MinAmount { get; set; }

		[Column("MaxAmount", TypeName="money")]
		public decimal? MaxAmount { get; set; }

		[Column("CurrencyFK", TypeName="int")]
		public int? CurrencyFK { get; set; }

		[Column("ParentPercent", TypeName="float")]
		public decimal? ParentPercent { get; set; }

		[Column("PricePerUnit", TypeName="money")]
		public decimal? PricePerUnit { get; set; }

		[Column("UnitsOfMeasureFK", TypeName="int")]
		public int? UnitsOfMeasureFK { get; set; }

		[Column("IsDeduction", TypeName="bit")]
		public bool IsDeduction { get; set; }

		[Column("IsOnceAtStart", TypeName="bit")]
		public bool IsOnceAtStart { get; set; }

		[Column("IsOnceAtEnd", TypeName="bit")]
		public bool IsOnceAtEnd { get; set; }

		[Column("IsMonthly", TypeName="bit")]
		public bool IsMonthly { get; set; }

		[Column("IsYearly", TypeName="bit")]
		public bool IsYearly { get; set; }

		[Column("IsMonth01", TypeName="bit")]
		public bool IsMonth01 { get; set; }

		[Column("IsMonth02", TypeName="bit")]
		public bool IsMonth02 { get; set; }

		[Column("IsMonth03", TypeName="bit")]
		public bool IsMonth03 { get; set; }

		[Column("IsMonth04", TypeName="bit")]
		public bool IsMonth04 { get; set; }

		[Column("IsMonth05", TypeName="bit")]
		public bool IsMonth05 { get; set; }

		[Column("IsMonth06", TypeName="bit")]
		public bool IsMonth06 { get; set; }

		[Column("IsMonth07", TypeName="bit")]
		public bool IsMonth07 { get; set; }

		[Column("IsMonth08", TypeName="bit")]
		public bool IsMonth08 { get; set; }

		[Column("IsMonth09", TypeName="bit")]
		public bool IsMonth09 { get; set; }

		[Column("IsMonth10", TypeName="bit")]
		public bool IsMonth10 { get; set; }

		[Column("IsMonth11", TypeName="bit")]
		public bool IsMonth11 { get; set; }

		[Column("IsMonth12", TypeName="bit")]
		public bool IsMonth12 { get; set; }

		[Column("IsBySchedule", TypeName="bit")]
		public bool IsBySchedule { get; set; }

		[Column("MinViolationCount", TypeName="int")]
		public int? MinViolationCount { get; set; }

		[Column("MaxViolationCount", TypeName="int")]
		public int? MaxViolationCount { get; set; }

		[Column("PostingChartFK", TypeName="int")]
		public int? PostingChartFK { get; set; }

		[Column("Notes", TypeName="nvarchar")]
		[StringLength(100, ErrorMessage="Notes cannot be longer than 100 characters.")]
		public string Notes { get; set; }

		[Column("CreatedBy", TypeName="int")]
		public int? CreatedBy { get; set; }

		[Column("CreatedOn", TypeName="datetime")]
		public DateTime? CreatedOn { get; set; }

		[Column("UpdatedBy", TypeName="int")]
		public int? UpdatedBy { get; set; }

		[Column("UpdatedOn", TypeName="datetime")]
		public DateTime? UpdatedOn { get; set; }

		[Column("IsDeleted", TypeName="bit")]
		public bool IsDeleted { get; set; }

		[Column("SysRowVersion", TypeName="bigint")]
		public long SysRowVersion { get; set; }

		[Column("SysRef", TypeName="nvarchar")]
		[StringLength(255, ErrorMessage="SysRef cannot be longer than 255 characters.")]
		public string SysRef { get; set; }




		public string _ModelName {
			get { return "Billed Cac Item"; }
		}

		public string _TableName {
			get { return "tbBilledCacItem"; }
		}

		public string _SelectSQL {
			get { return "SELECT tbBilledCacItem.* FROM tbBilledCacItem /**JOINS**/ /**WHERE**/ /**ORDERBY**/"; }
		}

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","\r\n").Replace("=","");
		}

		public string ToStringJson(bool withParents=true) 
		{
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&","\r\n").Replace("=",":").Replace("_StartDate", "_Date").Replace("_Date=\"","_JsonDate__Date=\"");
		}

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

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("?","").Replace("&","").Replace("=","");
		}

		public virtual async Task<ICollection<BilledCacItem>> BilledCacItemParentFKs(string sqlFilter="")
			{
				return await DTO.BilledCacItem(sqlFilter);
			}

		[ForeignKey("ParentFK")]
		[InverseProperty("BilledCacItemParentFKs")]
		public virtual BilledCacItem BilledCacItemParentFK {
			get { return ParentFK==null ? null : _BilledCacItemParentFK ?? (_BilledCacItemParentFK = DTO.BilledCacItem_X("ParentFK = " + ParentFK)[0]); }
		}

		[InverseProperty("BilledCacItemBillGroupFKs")]
		[ForeignKey("BillGroupFK")]
		public virtual BillGroup BillGroupBillGroupFK {
			get { return BillGroupFK< 1 ? null : _BillGroupBillGroupFK ?? (_BillGroupBillGroupFK = DTO.BillGroup_X("BillGroupFK = " + BillGroupFK)[0]); }
		}

		[InverseProperty("BilledCacItemBillItemFKs")]
		[ForeignKey("BillItemFK")]
		public virtual BillItem BillItemBillItemFK {
			get { return BillItemFK< 1 ? null : _BillItemBillItemFK ?? (_BillItemBillItemFK = DTO.BillItem_X("BillItemFK = " + BillItemFK)[0]); }
		}

		[ForeignKey("CurrencyFK")]
		[InverseProperty("BilledCacItemCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK {
			get { return CurrencyFK==null ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("CurrencyFK = " + CurrencyFK)[0]); }
		}

		[ForeignKey("UnitsOfMeasureFK")]
		[InverseProperty("BilledCacItemUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK {
			get { return UnitsOfMeasureFK==null ? null : _UnitsOfMeasureUnitsOfMeasureFK ?? (_UnitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("UnitsOfMeasureFK = " + UnitsOfMeasureFK)[0]); }
		}

		[ForeignKey("PostingChartFK")]
		[InverseProperty("BilledCacItemPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK {
			get { return PostingChartFK==null ? null : _PostingChartPostingChartFK ?? (_PostingChartPostingChartFK = DTO.PostingChart_X("PostingChartFK = " + PostingChartFK)[0]); }
		}

 
		public static string SysDataSP { private get; set; } = "obnodex006u_Sys_Data";

		private static string QuoteText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public static string ALL(string search = "", int pageNo=1, int pageSize=25)
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemALL', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = '" + Utils.valNull(QuoteText(search)) + "', @PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowFirst', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = '" + Utils.valNull(QuoteText(search)) + "', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowLast', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = '" + Utils.valNull(QuoteText(search)) + "', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowPrevious', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = '" + Utils.valNull(QuoteText(search)) + "', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @Command = 'BilledCacItemRowNext', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @LoginSessionID = " + Utils.GetSessionValue(Sessions.SessionID) + ", @Search = '" + Utils.valNull(QuoteText(search)) + "', @EntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}




	}
}
