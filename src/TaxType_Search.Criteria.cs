/*
 * Holds the search form for tax types and turns it into one stored-procedure call. Most fields
 * come in pairs: the _1 value is the start of a range and the _2 value is the end. The range pairs
 * for numbers also check that the end is not below the start. Search() builds an EXEC string for
 * the procedure named in SysDataSP. It always passes the action name, the user id and the session
 * id, then adds a named parameter for each filled criterion. SysDataSP starts empty, so the caller
 * must set it before calling Search.
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxType_Search
    {
        public TaxType_Search() { }
        /// <summary>
        /// Start of the EntryID range; it is sent only when it has a value.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "TaxTypeName")]
        [MaxLength(150)]
        public string TaxTypeName_1 { get; set; }
        [Display(Name = "PaymentFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentFrequencyFK_1 { get; set; }
        [Display(Name = "IsPaidByCorporate")]
        public bool? IsPaidByCorporate_1 { get; set; }
        [Display(Name = "IsPaidByNoncorporate")]
        public bool? IsPaidByNoncorporate_1 { get; set; }
        [Display(Name = "IsPaidToState")]
        public bool? IsPaidToState_1 { get; set; }
        [Display(Name = "AccountChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AccountChartFK_1 { get; set; }
        [Display(Name = "IsPaidToLocal")]
        public bool? IsPaidToLocal_1 { get; set; }
        [Display(Name = "IsPaidToFederal")]
        public bool? IsPaidToFederal_1 { get; set; }
        /// <summary>
        /// GenericCompare checks this value against EntryID_1 with GreaterThanOrEqual, so an end
        /// below the start fails model validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Search never reads TaxTypeName_2; only TaxTypeName_1 goes into the call.
        /// </summary>
        [Display(Name = "TaxTypeName")]
        [MaxLength(150)]
        public string TaxTypeName_2 { get; set; }
        [Display(Name = "PaymentFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaymentFrequencyFK_2 { get; set; }
        /// <summary>
        /// Search does not read the _2 yes/no fields; only the _1 flags are sent.
        /// </summary>
        [Display(Name = "IsPaidByCorporate")]
        public bool? IsPaidByCorporate_2 { get; set; }
        [Display(Name = "IsPaidByNoncorporate")]
        public bool? IsPaidByNoncorporate_2 { get; set; }
        [Display(Name = "IsPaidToState")]
        public bool? IsPaidToState_2 { get; set; }
        [Display(Name = "AccountChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AccountChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? AccountChartFK_2 { get; set; }
        [Display(Name = "IsPaidToLocal")]
        public bool? IsPaidToLocal_2 { get; set; }
        [Display(Name = "IsPaidToFederal")]
        public bool? IsPaidToFederal_2 { get; set; }
        /// <summary>
        /// Empty by default. The Bind Exclude on the class keeps a form post from filling it, so
        /// only code can choose the procedure.
        /// </summary>
        private string _SysDataSP = "";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            // Each optional part starts with its own comma. When a criterion is skipped, no empty
            // slot or extra separator is left behind, and the named parameters keep each value
            // matched to its name.
            return "EXEC " + SysDataSP
            + " @ActionName=N'TaxType_Search'"
            + ",@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
            + ",@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
            + "" + (EntryID_1.HasValue ? (",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            : "")
            + "" + (EntryID_2.HasValue ? (",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            : "")
            + "" + (TaxTypeName_1 != null ? (",@TaxTypeName_1=" + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeName_1, false))
            : "")
            + "" + (PaymentFrequencyFK_1.HasValue ? (",@PaymentFrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentFrequencyFK_1.ToString(), true))
            : "")
            + "" + (PaymentFrequencyFK_2.HasValue ? (",@PaymentFrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentFrequencyFK_2.ToString(), true))
            : "")
            + "" + (IsPaidByCorporate_1.HasValue ? (",@IsPaidByCorporate_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsPaidByCorporate_1.ToString(), true))
            : "")
            + "" + (IsPaidByNoncorporate_1.HasValue ? (",@IsPaidByNoncorporate_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsPaidByNoncorporate_1.ToString(), true))
            : "")
            + "" + (IsPaidToState_1.HasValue ? (",@IsPaidToState_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsPaidToState_1.ToString(), true))
            : "")
            + "" + (AccountChartFK_1.HasValue ? (",@AccountChartFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AccountChartFK_1.ToString(), true))
            : "")
            + "" + (AccountChartFK_2.HasValue ? (",@AccountChartFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AccountChartFK_2.ToString(), true))
            : "")
            + "" + (IsPaidToLocal_1.HasValue ? (",@IsPaidToLocal_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsPaidToLocal_1.ToString(), true))
            : "")
            + "" + (IsPaidToFederal_1.HasValue ? (",@IsPaidToFederal_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsPaidToFederal_1.ToString(), true))
            : "");
        }
    }
}
