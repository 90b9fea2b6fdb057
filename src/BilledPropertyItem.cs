using System.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	#if REPEAT // built in BilledPropertyItem.Mapped.cs
	[Table("tbBilledPropertyItem", Schema = "dbo")]
	#endif
	public partial class BilledPropertyItem
	{
		// Instance Properties

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		public int EntryID { get; set; }
		public int? ParentFK { get; set; }
		public int BilledPropertyClassFK { get; set; }
		public int BillGroupFK { get; set; }
		public int BillItemFK { get; set; }
		public DateTime DateStarted { get; set; }
		public DateTime? DateStopped { get; set; }
		public decimal? FixedAmount { get; set; }
		public decimal? MinAmount { get; set; }
		public decimal? MaxAmount { get; set; }
		public int? CurrencyFK { get; set; }
		public decimal? MeterRate { get; set; }
		public decimal? ValuationRate { get; set; }
		public decimal? ParentPercent { get; set; }
		public decimal? PricePerUnit { get; set; }
		public int? UnitsOfMeasureFK { get; set; }
		public bool IsDeduction { get; set; }
		public bool IsOnceAtStart { get; set; }
		public bool IsOnceAtEnd { get; set; }
		public bool IsMonthly { get; set; }
		public bool IsYearly { get; set; }
		public bool IsMonth01 { get; set; }
		public bool IsMonth02 { get; set; }
		public bool IsMonth03 { get; set; }
		public bool IsMonth04 { get; set; }
		public bool IsMonth05 { get; set; }
		public bool IsMonth06 { get; set; }
		public bool IsMonth07 { get; set; }
		public bool IsMonth08 { get; set; }
		public bool IsMonth09 { get; set; }
		public bool IsMonth10 { get; set; }
		public bool IsMonth11 { get; set; }
		public bool IsMonth12 { get; set; }
		public bool IsBySchedule { get; set; }
		public int? MinViolationCount { get; set; }
		public int? MaxViolationCount { get; set; }
		public int? PostingChartFK { get; set; }
		public string Notes { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		public bool IsRenewalBillingOnly { get; set; }
		#endif

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		private BilledPropertyItem _billedPropertyItemParentFK;
		private BilledPropertyClass _billedPropertyClassBilledPropertyClassFK;
		private BillGroup _billGroupBillGroupFK;
		private BillItem _billItemBillItemFK;
		private Currency _currencyCurrencyFK;
		private UnitsOfMeasure _unitsOfMeasureUnitsOfMeasureFK;
		private PostingChart _postingChartPostingChartFK;
		#endif

		public string _ModelName
		{
			// Read only
			get
			{
				return "BilledPropertyItem";
			}
		}

		public string _TableName
		{
			// Read only
			get
			{
				return "tbBilledPropertyItem";
			}
		}

		public string _SelectSQL
		{
			// Read only
			get
			{
				return "dbo.tbBilledPropertyItem_Select";
			}
		}

		// InstanceMethods

		private static string UrlShortList = "/erp/BilledPropertyItems?fromInsert=";

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		public override string ToString() { return ToStringUrlParameters().Replace("~", "").Replace("=null", "=") .Replace("'","") ; }
		#endif

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("~", "").Replace("=null", "=").Replace("&", "','").Replace("=", "\":\"").Replace("'",""); }
		#endif

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Used to pass whole table via the Url
			return
				"~" +
				"entryID=" + (EntryID >= 1 ? EntryID.ToString() : "null") + "&" +
				(ParentFK == null ? "" : "parentFK=" + (withParents ? "'+" + BilledPropertyItemParentFK.ToStringUrlParameters(withParents) + "+'" : ParentFK.ToString()) + "&") +
				(BilledPropertyClassFK < 1 ? "" : "billedPropertyClassFK=" + (withParents ? "'+" + BilledPropertyClassBilledPropertyClassFK.ToStringUrlParameters(withParents) + "+'" : BilledPropertyClassFK.ToString()) + "&") +
				(BillGroupFK < 1 ? "" : "billGroupFK=" + (withParents ? "'+" + BillGroupBillGroupFK.ToStringUrlParameters(withParents) + "+'" : BillGroupFK.ToString()) + "&") +
				(BillItemFK < 1 ? "" : "billItemFK=" + (withParents ? "'+" + BillItemBillItemFK.ToStringUrlParameters(withParents) + "+'" : BillItemFK.ToString()) + "&") +
				"dateStarted=" + "'" + DateStarted.ToString() + "'&" +
				"dateStopped=" + (DateStopped == null ? "null" : "'" + DateStopped.ToString()) + "'&" +
				"fixedAmount=" + (FixedAmount == null ? "null" : FixedAmount.ToString()) + "&" +
				"minAmount=" + (MinAmount == null ? "null" : MinAmount.ToString()) + "&" +
				"maxAmount=" + (MaxAmount == null ? "null" : MaxAmount.ToString()) + "&" +
				(CurrencyFK == null ? "" : "currencyFK=" + (withParents ? "'+" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "+'" : CurrencyFK.ToString()) + "&") +
				"meterRate=" + (MeterRate == null ? "null" : MeterRate.ToString()) + "&" +
				"valuationRate=" + (ValuationRate == null ? "null" : ValuationRate.ToString()) + "&" +
				"parentPercent=" + (ParentPercent == null ? "null" : ParentPercent.ToString()) + "&" +
				"pricePerUnit=" + (PricePerUnit == null ? "null" : PricePerUnit.ToString()) + "&" +
				(UnitsOfMeasureFK == null ? "" : "unitsOfMeasureFK=" + (withParents ? "'+" + UnitsOfMeasureUnitsOfMeasureFK.ToStringUrlParameters(withParents) + "+'" : UnitsOfMeasureFK.ToString()) + "&") +
				"isDeduction=" + IsDeduction.ToString() + "&" +
				"isOnceAtStart=" + IsOnceAtStart.ToString() + "&" +
				"isOnceAtEnd=" + IsOnceAtEnd.ToString() + "&" +
				"isMonthly=" + IsMonthly.ToString() + "&" +
				"isYearly=" + IsYearly.ToString() + "&" +
				"isMonth01=" + IsMonth01.ToString() + "&" +
				"isMonth02=" + IsMonth02.ToString() + "&" +
				"isMonth03=" + IsMonth03.ToString() + "&" +
				"isMonth04=" + IsMonth04.ToString() + "&" +
				"isMonth05=" + IsMonth05.ToString() + "&" +
				"isMonth06=" + IsMonth06.ToString() + "&" +
				"isMonth07=" + IsMonth07.ToString() + "&" +
				"isMonth08=" + IsMonth08.ToString() + "&" +
				"isMonth09=" + IsMonth09.ToString() + "&" +
				"isMonth10=" + IsMonth10.ToString() + "&" +
				"isMonth11=" + IsMonth11.ToString() + "&" +
				"isMonth12=" + IsMonth12.ToString() + "&" +
				"isBySchedule=" + IsBySchedule.ToString() + "&" +
				"minViolationCount=" + (MinViolationCount == null ? "null" : MinViolationCount.ToString()) + "&" +
				"maxViolationCount=" + (MaxViolationCount == null ? "null" : MaxViolationCount.ToString()) + "&" +
				(PostingChartFK == null ? "" : "postingChartFK=" + (withParents ? "'+" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "+'" : PostingChartFK.ToString()) + "&") +
				"notes=" + (string.IsNullOrEmpty(Notes) ? "null" : "'" + Notes + "'") + "&" +
				"createdBy=" + (CreatedBy == null ? "null" : CreatedBy.ToString()) + "&" +
				"createdOn=" + (CreatedOn == null ? "null" : "'" + CreatedOn.ToString()) + "'&" +
				"updatedBy=" + (UpdatedBy == null ? "null" : UpdatedBy.ToString()) + "&" +
				"updatedOn=" + (UpdatedOn == null ? "null" : "'" + UpdatedOn.ToString()) + "'&" +
				"isDeleted=" + IsDeleted.ToString() + "&" +
				"sysRowVersion=" + SysRowVersion.ToString() + "&" +
				"sysRef=" + (string.IsNullOrEmpty(SysRef) ? "null" : "'" + SysRef + "'") + "&" +
				"isRenewalBillingOnly=" + IsRenewalBillingOnly.ToString() + "&" +
				"returnURL='";
		}

		public string ToStringUrl()
		{
			// Used to pass only the PK via the Url
			return ToStringUrlParameters().Replace("~", "").Replace("&returnURL='", "").Replace("'", "");
		}

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		public virtual async Task<ICollection<BillDetails>> BillDetailsBilledPropertyItemFKs(string sqlFilter = "")
		{
			return await DTO.BillDetails_X("SELECT * FROM tbBillDetails ModelX WHERE ModelX.BilledPropertyItemFK = " + this.EntryID.ToString(), sqlFilter);
		}
		#endif

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		public virtual async Task<ICollection<BilledPropertyItem>> BilledPropertyItemParentFKs(string sqlFilter = "")
		{
			return await DTO.BilledPropertyItem_X("SELECT * FROM tbBilledPropertyItem ModelX WHERE ModelX.ParentFK = " + this.EntryID.ToString(), sqlFilter);
		}
		#endif

		#if REPEAT // built in BilledPropertyItem.Mapped.cs
		public virtual async Task<ICollection<BilledPropertyItemSchedule>> BilledPropertyItemScheduleBilledPropertyItemFKs(string sqlFilter = "")
		{
			return await DTO.BilledPropertyItemSchedule_X("SELECT * FROM tbBilledPropertyItemSchedule ModelX WHERE ModelX.BilledPropertyItemFK = " + this.EntryID.ToString(), sqlFilter);
		}
		#endif

		// model Foreign key(s)  = fieldX involved

		[ForeignKey("ParentFK")]
		[InverseProperty("BilledPropertyItemParentFKs")]
		public virtual BilledPropertyItem BilledPropertyItemParentFK
		{
			// I1:MOS - many:one
			get
			{
				if (ParentFK == null)
					return null;
				else
				{
					if (_billedPropertyItemParentFK == null)
						_billedPropertyItemParentFK = DTO.BilledPropertyItem_X("SELECT * FROM tbBilledPropertyItem WHERE EntryID = " + this.ParentFK.ToString() ).FirstOrDefault();
					return _billedPropertyItemParentFK;
				}
			}
		}

		[ForeignKey("BilledPropertyClassFK")]
		[InverseProperty("BilledPropertyItemBilledPropertyClassFKs")]
		public virtual BilledPropertyClass BilledPropertyClassBilledPropertyClassFK
		{
			// I1:MOS - many:one
			get
			{
				if (BilledPropertyClassFK < 1)
					return null;
				else
				{
					if (_billedPropertyClassBilledPropertyClassFK == null)
						_billedPropertyClassBilledPropertyClassFK = DTO.BilledPropertyClass_X("SELECT * FROM tbBilledPropertyClass WHERE EntryID = " + this.BilledPropertyClassFK.ToString()).FirstOrDefault();
					return _billedPropertyClassBilledPropertyClassFK;
				}
			}
		}

		[ForeignKey("BillGroupFK")]
		[InverseProperty("BilledPropertyItemBillGroupFKs")]
		public virtual BillGroup BillGroupBillGroupFK
		{
			// I1:MOS - many:one
			get
			{
				if (BillGroupFK < 1)
					return null;
				else
				{
					if (_billGroupBillGroupFK == null)
						_billGroupBillGroupFK = DTO.BillGroup_X("SELECT * FROM tbBillGroup WHERE EntryID = " + this.BillGroupFK.ToString()).FirstOrDefault();
					return _billGroupBillGroupFK;
				}
			}
		}

		[ForeignKey("BillItemFK")]
		[InverseProperty("BilledPropertyItemBillItemFKs")]
		public virtual BillItem BillItemBillItemFK
		{
			// I1:MOS - many:one
			get
			{
				if (BillItemFK < 1)
					return null;
				else
				{
					if (_billItemBillItemFK == null)
						_billItemBillItemFK = DTO.BillItem_X("SELECT * FROM tbBillItem WHERE EntryID = " + this.BillItemFK.ToString() ).FirstOrDefault();
					return _billItemBillItemFK;
				}
			}
		}

		[ForeignKey("CurrencyFK")]
		[InverseProperty("BilledPropertyItemCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK
		{
			// I1:MOS - many:one
			get
			{
				if (CurrencyFK == null)
					return null;
				else
				{
					if (_currencyCurrencyFK == null)
						_currencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + this.CurrencyFK.ToString()).FirstOrDefault();
					return _currencyCurrencyFK;
				}
			}
		}

		[ForeignKey("UnitsOfMeasureFK")]
		[InverseProperty("BilledPropertyItemUnitsOfMeasureFKs")]
		public virtual UnitsOfMeasure UnitsOfMeasureUnitsOfMeasureFK
		{
			// I1:MOS - many:one
			get
			{
				if (UnitsOfMeasureFK == null)
					return null;
				else
				{
					if (_unitsOfMeasureUnitsOfMeasureFK == null)
					{
						_unitsOfMeasureUnitsOfMeasureFK = DTO.UnitsOfMeasure_X("SELECT * FROM tbUnitsOfMeasure WHERE EntryID = " + this.UnitsOfMeasureFK.ToString() ).FirstOrDefault();
					}
					return _unitsOfMeasureUnitsOfMeasureFK;
				}
			}
		}

		[ForeignKey("PostingChartFK")]
		[InverseProperty("BilledPropertyItemPostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			// I1:MOS - many:one
			get
			{
				if (PostingChartFK == null)
					return null;
				else
				{
					if (_postingChartPostingChartFK == null)
						_postingChartPostingChartFK = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + this.PostingChartFK.ToString() ).FirstOrDefault();
					return _postingChartPostingChartFK;
				}
			}
		}

		// StaticMethods

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			return "EXEC " + SysDataSP + 
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Filter="+ Utils.valNull(search) +
				", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
				", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) +
				"";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Filter=" + Utils.valNull(search) +
				", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}

		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Filter=" + Utils.valNull(search) +
				", @RowLast=" + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Filter=" + Utils.valNull(search) +
				", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}

		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", @Filter=" + Utils.valNull(search) +
				", @RowNext=" + id.ToString(CultureInfo.InvariantCulture) +
			"";
		}


		public int BilledPropertyFK { get; set; }
		public int? ItemFK { get; set; }
		public int? ItemItemFK { get; set; }
		public string PropertyRef { get; set; }
	}
}
