using System.Linq;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Web;
using static ErpWeb.Services.Models.DTO;

namespace ErpWeb.Services.Models
{
    [Table("tbTaxFilingDetails", Schema = "dbo")]
    public partial class TaxFilingDetails
    {
        public string _ModelName { get { return "TaxFilingDetails"; } }

        public string _TableName { get { return "tbTaxFilingDetails"; } }

        public string _SelectSQL { get { return "SELECT * FROM " + _TableName; } }

		private static string _sysDataSP = "SYS_DATA_SP";

		public static string SysDataSP { get { return _sysDataSP; } }

		public override string ToString()
		{
			return ToStringUrlParameters().Replace("EntryID=", "ei=").Replace("TaxFilingFK=", "tfk=").Replace("="+SysDataSP, "");
		}

		public string ToStringJson(bool withParents = true)
		{
			return ToStringUrlParameters(withParents).Replace("EntryID=", "ei=").Replace("TaxFilingFK=", "tfk=").Replace(SysDataSP, "").Replace(";", ",").Replace("%23%23","%23");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			return SysDataSP
			+ (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
			+ ((TaxFilingFK < 1) ? "" : (withParents ? "&" + TaxFilingTaxFilingFK.ToStringUrlParameters(withParents) + ";" : "&TaxFilingFK=" + TaxFilingFK.ToString() + ""))
			+ ((IncomeSourceFK < 1) ? "" : (withParents ? "&" + IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + ";" : "&IncomeSourceFK=" + IncomeSourceFK.ToString() + ""))
			+ ((TaxableItemFK < 1) ? "" : (withParents ? "&" + TaxableItemTaxableItemFK.ToStringUrlParameters(withParents) + ";" : "&TaxableItemFK=" + TaxableItemFK.ToString() + ""))
			+ ((CurrencyFK == null) ? "" : (withParents ? "&" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + ";" : "&CurrencyFK=" + CurrencyFK.ToString() + ""))
			+ ((TaxableAmount == 0) ? "" : "&TaxableAmount=" + TaxableAmount.ToString() + "")
			+ ((TaxPayableAmount == 0) ? "" : "&TaxPayableAmount=" + TaxPayableAmount.ToString() + "")
			+ "&PayableDueDate=" + PayableDueDate.ToString() + ""
			+ ((BillDetailsFK == null) ? "" : (withParents ? "&" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + ";" : "&BillDetailsFK=" + BillDetailsFK.ToString() + ""))
			+ ((CreatedBy == null) ? "" : "&CreatedBy=" + CreatedBy.ToString() + "")
			+ ((CreatedOn == null) ? "" : "&CreatedOn=" + CreatedOn.ToString() + "")
			+ ((UpdatedBy == null) ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
			+ ((UpdatedOn == null) ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
			+ "&IsDeleted=" + IsDeleted.ToString() + ""
			+ "&SysRowVersion=" + SysRowVersion.ToString() + ""
			+ ((string.IsNullOrEmpty(SysRef)) ? "" : "&SysRef=" + SysRef + "")
			+ "" + SysDataSP;
		}

		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("" + SysDataSP, "").Replace("" + SysDataSP, "");
		}


		public int EntryID { get; set; }
		public int TaxFilingFK { get; set; }
		public int IncomeSourceFK { get; set; }
		public int TaxableItemFK { get; set; }
		public int? CurrencyFK { get; set; }
		public decimal TaxableAmount { get; set; }
		public decimal TaxPayableAmount { get; set; }
		public DateTime PayableDueDate { get; set; }
		public int? BillDetailsFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		TaxFiling _TaxFilingTaxFilingFK;
		[ForeignKey("TaxFilingFK")]
		[InverseProperty("TaxFilingDetailsTaxFilingFKs")]
		public virtual TaxFiling TaxFilingTaxFilingFK {
			get { return (TaxFilingFK < 1) ? null : _TaxFilingTaxFilingFK ?? (_TaxFilingTaxFilingFK = DTO.TaxFiling_X($"SELECT * FROM TaxFiling WHERE EntryID={TaxFilingFK}").FirstOrDefault()); }
		}

		IncomeSource _IncomeSourceIncomeSourceFK;
		[ForeignKey("IncomeSourceFK")]
		[InverseProperty("TaxFilingDetailsIncomeSourceFKs")]
		public virtual IncomeSource IncomeSourceIncomeSourceFK {
			get { return (IncomeSourceFK < 1) ? null : _IncomeSourceIncomeSourceFK ?? (_IncomeSourceIncomeSourceFK = DTO.IncomeSource_X($"SELECT * FROM IncomeSource WHERE EntryID={IncomeSourceFK}").FirstOrDefault()); }
		}

		TaxableItem _TaxableItemTaxableItemFK;
		[ForeignKey("TaxableItemFK")]
		[InverseProperty("TaxFilingDetailsTaxableItemFKs")]
		public virtual TaxableItem TaxableItemTaxableItemFK {
			get { return (TaxableItemFK < 1) ? null : _TaxableItemTaxableItemFK ?? (_TaxableItemTaxableItemFK = DTO.TaxableItem_X($"SELECT * FROM TaxableItem WHERE EntryID={TaxableItemFK}").FirstOrDefault()); }
		}

		Currency _CurrencyCurrencyFK;
		[ForeignKey("CurrencyFK")]
		[InverseProperty("TaxFilingDetailsCurrencyFKs")]
		public virtual Currency CurrencyCurrencyFK {
			get { return (CurrencyFK == null) ? null : _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X($"SELECT * FROM Currency WHERE EntryID={CurrencyFK}").FirstOrDefault()); }
		}

		BillDetails _BillDetailsBillDetailsFK;
		[ForeignKey("BillDetailsFK")]
		[InverseProperty("TaxFilingDetailsBillDetailsFKs")]
		public virtual BillDetails BillDetailsBillDetailsFK {
			get { return (BillDetailsFK == null) ? null : _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X($"SELECT * FROM BillDetails WHERE EntryID={BillDetailsFK}").FirstOrDefault()); }
		}


        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "SET FMTONLY OFF;EXEC " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
            + ",@search = " + Utils.valNull(search) + ""
            + ",@pageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ""
            + ",@pageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowFirst(int id,string search = "")
        {
            return "SET FMTONLY OFF;EXEC " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID,"0") + ""
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
            + ",@search = " + Utils.valNull(search) + ""
            + ",@first = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowLast(int id,string search = "")
        {
            return "SET FMTONLY OFF;EXEC " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
            + ",@search = " + Utils.valNull(search) + ""
            + ",@last = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowPrevious(int id,  string search = "")
        {
            return "SET FMTONLY OFF;EXEC " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
            + ",@search = " + Utils.valNull(search) + ""
            + ",@previous = " + id.ToString(CultureInfo.InvariantCulture) + "";
        }

        public static string RowNext(int id,  string search = "")
        {
            return "SET FMTONLY OFF;EXEC " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
            + ",@search = " + Utils.valNull(search) + ""
            + ",@next = " + id.ToString(CultureInfo.InvariantCulture) + "";
		}
	}

	public partial class TaxFilingDetails_Search
	{
		private string _sysDataSP = "SYS_DATA_SP";

		#if REPEAT // built in TaxFilingDetails_Search.cs
		public string SysDataSP { get { return _sysDataSP; } }
		#endif

		public TaxFilingDetails_Search()
		{
		}

		#if REPEAT // built in TaxFilingDetails_Search.cs
		public string Search()
		{
			return "SET FMTONLY OFF;EXEC " + SysDataSP
				+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ""
				+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ""
				+ ((!EntryID_1.HasValue) ? "" : ",@EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true))
				+ (!EntryID_2.HasValue ? "" : ",@EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true))
				+ (!TaxFilingFK_1.HasValue ? "" : ",@TaxFilingFK_1= " + Utils.valNull(TaxFilingFK_1.ToString(), true))
				+ (!TaxFilingFK_2.HasValue ? "" : ",@TaxFilingFK_2= " + Utils.valNull(TaxFilingFK_2.ToString(), true))
				+ (!IncomeSourceFK_1.HasValue ? "" : ",@IncomeSourceFK_1= " + Utils.valNull(IncomeSourceFK_1.ToString(), true))
				+ (!IncomeSourceFK_2.HasValue ? "" : ",@IncomeSourceFK_2= " + Utils.valNull(IncomeSourceFK_2.ToString(), true))
				+ (!TaxableItemFK_1.HasValue ? "" : ",@TaxableItemFK_1= " + Utils.valNull(TaxableItemFK_1.ToString(), true))
				+ (!TaxableItemFK_2.HasValue ? "" : ",@TaxableItemFK_2= " + Utils.valNull(TaxableItemFK_2.ToString(), true))
				+ (!CurrencyFK_1.HasValue ? "" : ",@CurrencyFK_1= " + Utils.valNull(CurrencyFK_1.ToString(), true))
				+ (!CurrencyFK_2.HasValue ? "" : ",@CurrencyFK_2= " + Utils.valNull(CurrencyFK_2.ToString(), true))
				+ (!TaxableAmount_1.HasValue ? "" : ",@TaxableAmount_1= " + Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!TaxableAmount_2.HasValue ? "" : ",@TaxableAmount_2= " + Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!TaxPayableAmount_1.HasValue ? "" : ",@TaxPayableAmount_1= " + Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!TaxPayableAmount_2.HasValue ? "" : ",@TaxPayableAmount_2= " + Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (!PayableDueDate_1.HasValue ? "" : ",@PayableDueDate_1= " + Utils.valNull(Utils.ToDateString(PayableDueDate_1)))
				+ (!PayableDueDate_2.HasValue ? "" : ",@PayableDueDate_2= " + Utils.valNull(Utils.ToDateString(PayableDueDate_2)))
				+ (!BillDetailsFK_1.HasValue ? "" : ",@BillDetailsFK_1= " + Utils.valNull(BillDetailsFK_1.ToString(), true))
				+ (!BillDetailsFK_2.HasValue ? "" : ",@BillDetailsFK_2= " + Utils.valNull(BillDetailsFK_2.ToString(), true))
				+ "";
		}
		#endif

		#if REPEAT // built in TaxFilingDetails_Search.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? TaxFilingFK_1 { get; set; }
		public int? TaxFilingFK_2 { get; set; }
		public int? IncomeSourceFK_1 { get; set; }
		public int? IncomeSourceFK_2 { get; set; }
		public int? TaxableItemFK_1 { get; set; }
		public int? TaxableItemFK_2 { get; set; }
		public int? CurrencyFK_1 { get; set; }
		public int? CurrencyFK_2 { get; set; }
		public decimal? TaxableAmount_1 { get; set; }
		public decimal? TaxableAmount_2 { get; set; }
		public decimal? TaxPayableAmount_1 { get; set; }
		public decimal? TaxPayableAmount_2 { get; set; }
		public DateTime? PayableDueDate_1 { get; set; }
		public DateTime? PayableDueDate_2 { get; set; }
		public int? BillDetailsFK_1 { get; set; }
		public int? BillDetailsFK_2 { get; set; }
		#endif
	}
}
