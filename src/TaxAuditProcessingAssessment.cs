using System.Linq;
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table(name: "tbTaxAuditProcessingAssessment", Schema = "dbo")]
    public partial class TaxAuditProcessingAssessment
    {
        // START: Model Properties --------------------------------------
        public int EntryID { get; set; }
        public int TaxAuditProcessingFK { get; set; }
        public int IncomeSourceFK { get; set; }
        public int TaxableItemFK { get; set; }
        public int? CurrencyFK { get; set; }
        public decimal TaxableAmount { get; set; }
        public decimal TaxPayableAmount { get; set; }
        public DateTime PayableDueDate { get; set; }
        public string Notes { get; set; }
        public int? BillDetailsFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        private static string _SysDataSP = "{SPACE}";
        //--------------------
        // START: Other properties - not directly mapped to the model
        public string _ModelName { get { return "TaxAuditProcessingAssessment"; } }
        public string _TableName { get { return "tbTaxAuditProcessingAssessment"; } }
        public string _SelectSQL { get { return @"
SELECT	A.EntryID, A.TaxAuditProcessingFK, A.IncomeSourceFK, A.TaxableItemFK
	, A.CurrencyFK, A.TaxableAmount, A.TaxPayableAmount, A.PayableDueDate
	, A.Notes, A.BillDetailsFK, A.CreatedBy, A.CreatedOn
	, A.UpdatedBy, A.UpdatedOn, A.IsDeleted, A.SysRowVersion
	, A.SysRef 
	FROM tbTaxAuditProcessingAssessment A
"; } }
        //--------------------
        // END: Other properties  ------------------------
        //--------------------

        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("&", "&amp;").Replace("|", "%7C").Replace("{SPACE}", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("&", "&amp;").Replace("|", "%7C")
                .Replace("{SPACE}", "").Replace("=", ":").Replace("EntryID:", "id:");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{SPACE}"
                + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
                + (TaxAuditProcessingFK < 1 ? "" : withParents ? "&TaxAuditProcessingTaxAuditProcessingFK={" + TaxAuditProcessingTaxAuditProcessingFK.ToStringUrlParameters(withParents) + "}" : "&TaxAuditProcessingFK=" + TaxAuditProcessingFK.ToString() + "")
                + (IncomeSourceFK < 1 ? "" : withParents ? "&IncomeSourceIncomeSourceFK={" + IncomeSourceIncomeSourceFK.ToStringUrlParameters(withParents) + "}" : "&IncomeSourceFK=" + IncomeSourceFK.ToString() + "")
                + (TaxableItemFK < 1 ? "" : withParents ? "&TaxableItemTaxableItemFK={" + TaxableItemTaxableItemFK.ToStringUrlParameters(withParents) + "}" : "&TaxableItemFK=" + TaxableItemFK.ToString() + "")
                + (CurrencyFK == null ? "" : withParents ? "&CurrencyCurrencyFK={" + CurrencyCurrencyFK.ToStringUrlParameters(withParents) + "}" : "&CurrencyFK=" + CurrencyFK.ToString() + "")
                + (TaxableAmount == 0M ? "{SPACE}" : "&TaxableAmount=" + TaxableAmount.ToString() + "")
                + (TaxPayableAmount == 0M ? "{SPACE}" : "&TaxPayableAmount=" + TaxPayableAmount.ToString() + "")
                + "{SPACE}&PayableDueDate="
                    + PayableDueDate.ToString() + ""
                + (string.IsNullOrEmpty(Notes) ? "{SPACE}" : "&Notes=" + Notes + "")
                + (BillDetailsFK == null ? "" : withParents ? "&BillDetailsBillDetailsFK={" + BillDetailsBillDetailsFK.ToStringUrlParameters(withParents) + "}" : "&BillDetailsFK=" + BillDetailsFK.ToString() + "")
                + (CreatedBy == null ? "{SPACE}" : "&CreatedBy=" + CreatedBy.ToString() + "")
                + (CreatedOn == null ? "{SPACE}" : "&CreatedOn=" + CreatedOn.ToString() + "")
                + (UpdatedBy == null ? "{SPACE}" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
                + (UpdatedOn == null ? "{SPACE}" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
                + "{SPACE}&IsDeleted=" + IsDeleted.ToString() + "{SPACE}&SysRowVersion=" + SysRowVersion.ToString() + ""
                + (string.IsNullOrEmpty(SysRef) ? "{SPACE}" : "&SysRef=" + SysRef + "")
                + "{SPACE}";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("{SPACE}", "").Replace("{SPACE}", "").Replace("&", "");
        }
        // END: Model Properties ----------------------------------------
        // START: DataTransferObject Properties
        [ForeignKey("TaxAuditProcessingFK")]
        [InverseProperty("TaxAuditProcessingAssessmentTaxAuditProcessingFKs")]
        public virtual TaxAuditProcessing TaxAuditProcessingTaxAuditProcessingFK
        {
            get
            {
                return TaxAuditProcessingFK >= 1 ? _TaxAuditProcessingTaxAuditProcessingFK ?? (_TaxAuditProcessingTaxAuditProcessingFK = DTO.TaxAuditProcessing_X("SELECT * FROM tbTaxAuditProcessing WHERE EntryID = " + TaxAuditProcessingFK.ToString()).FirstOrDefault()) : null;
            }
        }
        TaxAuditProcessing _TaxAuditProcessingTaxAuditProcessingFK;
        [ForeignKey("IncomeSourceFK")]
        [InverseProperty("TaxAuditProcessingAssessmentIncomeSourceFKs")]
        public virtual IncomeSource IncomeSourceIncomeSourceFK
        {
            get
            {
                return IncomeSourceFK >= 1 ? _IncomeSourceIncomeSourceFK ?? (_IncomeSourceIncomeSourceFK = DTO.IncomeSource_X("SELECT * FROM tbIncomeSource WHERE EntryID = " + IncomeSourceFK.ToString()).FirstOrDefault()) : null;
            }
        }
        IncomeSource _IncomeSourceIncomeSourceFK;
        [ForeignKey("TaxableItemFK")]
        [InverseProperty("TaxAuditProcessingAssessmentTaxableItemFKs")]
        public virtual TaxableItem TaxableItemTaxableItemFK
        {
            get
            {
                return TaxableItemFK >= 1 ? _TaxableItemTaxableItemFK ?? (_TaxableItemTaxableItemFK = DTO.TaxableItem_X("SELECT * FROM tbTaxableItem WHERE EntryID = " + TaxableItemFK.ToString()).FirstOrDefault()) : null;
            }
        }
        TaxableItem _TaxableItemTaxableItemFK;
        [ForeignKey("CurrencyFK")]
        [InverseProperty("TaxAuditProcessingAssessmentCurrencyFKs")]
        public virtual Currency CurrencyCurrencyFK
        {
            get
            {
                return (CurrencyFK != null)
               ? _CurrencyCurrencyFK ?? (_CurrencyCurrencyFK = DTO.Currency_X("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).FirstOrDefault())
               : null;
            }
        }
        Currency _CurrencyCurrencyFK;
        [ForeignKey("BillDetailsFK")]
        [InverseProperty("TaxAuditProcessingAssessmentBillDetailsFKs")]
        public virtual BillDetails BillDetailsBillDetailsFK
        {
            get
            {
                return (BillDetailsFK != null)
               ? _BillDetailsBillDetailsFK ?? (_BillDetailsBillDetailsFK = DTO.BillDetails_X("SELECT * FROM tbBillDetails WHERE EntryID = " + BillDetailsFK.ToString()).FirstOrDefault())
               : null;
            }
        }
        BillDetails _BillDetailsBillDetailsFK;

        // END  : DataTransferObject Properties
        /// <summary>
        /// TaxAuditProcessingAssessment Search SQL
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + ".TaxAuditProcessingAssessment_Search"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search=N" + MyCode.Utils.valNull(search)
                + " , @PageNumber=N'" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + "' , @PageSize=N'" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".TaxAuditProcessingAssessment_Search"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search=N" + MyCode.Utils.valNull(search)
                + " , @RowFirst=N'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".TaxAuditProcessingAssessment_Search"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search=N" + MyCode.Utils.valNull(search)
                + " , @RowLast=N'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".TaxAuditProcessingAssessment_Search"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search=N" + MyCode.Utils.valNull(search)
                + " , @RowPrevious=N'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + ".TaxAuditProcessingAssessment_Search"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + " , @Search=N" + MyCode.Utils.valNull(search)
                + " , @RowNext=N'" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
    }
    public partial class TaxAuditProcessingAssessment_Search
    {
        // START: Search Properties --------------------------------------
        #if REPEAT // built in TaxAuditProcessingAssessment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? TaxAuditProcessingFK_1 { get; set; }
        public int? IncomeSourceFK_1 { get; set; }
        public int? TaxableItemFK_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public decimal? TaxableAmount_1 { get; set; }
        public decimal? TaxPayableAmount_1 { get; set; }
        public DateTime? PayableDueDate_1 { get; set; }
        public string Notes_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? TaxAuditProcessingFK_2 { get; set; }
        public int? IncomeSourceFK_2 { get; set; }
        public int? TaxableItemFK_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public decimal? TaxableAmount_2 { get; set; }
        public decimal? TaxPayableAmount_2 { get; set; }
        public DateTime? PayableDueDate_2 { get; set; }
        public string Notes_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif
        private string _SysDataSP = "{SPACE}";
        //--------------------
        // END: Search Properties ----------------------------------------

        public string Search()
        {
            return "EXEC " + SysDataSP + ".TaxAuditProcessingAssessment_Search"
                + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + " , @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + (EntryID_1 == null ? "" : " , @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " , @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (TaxAuditProcessingFK_1 == null ? "" : " , @TaxAuditProcessingFK_1=" + MyCode.Utils.valNull(TaxAuditProcessingFK_1.ToString(), true))
                + (TaxAuditProcessingFK_2 == null ? "" : " , @TaxAuditProcessingFK_2=" + MyCode.Utils.valNull(TaxAuditProcessingFK_2.ToString(), true))
                + (IncomeSourceFK_1 == null ? "" : " , @IncomeSourceFK_1=" + MyCode.Utils.valNull(IncomeSourceFK_1.ToString(), true))
                + (IncomeSourceFK_2 == null ? "" : " , @IncomeSourceFK_2=" + MyCode.Utils.valNull(IncomeSourceFK_2.ToString(), true))
                + (TaxableItemFK_1 == null ? "" : " , @TaxableItemFK_1=" + MyCode.Utils.valNull(TaxableItemFK_1.ToString(), true))
                + (TaxableItemFK_2 == null ? "" : " , @TaxableItemFK_2=" + MyCode.Utils.valNull(TaxableItemFK_2.ToString(), true))
                + (CurrencyFK_1 == null ? "" : " , @CurrencyFK_1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : " , @CurrencyFK_2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
                + (TaxableAmount_1 == null ? "" : " , @TaxableAmount_1=" + MyCode.Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (TaxableAmount_2 == null ? "" : " , @TaxableAmount_2=" + MyCode.Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (TaxPayableAmount_1 == null ? "" : " , @TaxPayableAmount_1=" + MyCode.Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (TaxPayableAmount_2 == null ? "" : " , @TaxPayableAmount_2=" + MyCode.Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PayableDueDate_1 == null ? "" : " , @PayableDueDate_1=N" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PayableDueDate_1)))
                + (PayableDueDate_2 == null ? "" : " , @PayableDueDate_2=N" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PayableDueDate_2)))
                + (BillDetailsFK_1 == null ? "" : " , @BillDetailsFK_1=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : " , @BillDetailsFK_2=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
    }
}
