using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BankPaymentBeneficiaries_Search
    {
        public BankPaymentBeneficiaries_Search() { }
        /// <summary>
        /// Unlike the static route on the model, this one is per instance. Each search object can
        /// point at its own procedure, and the default matches the model.
        /// </summary>
        #if REPEAT // built in BankPaymentBeneficiaries.Mapped.cs
        public string SysDataSP { private get; set; } = "spCxBankPaymentBeneficiaries";
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BankPaymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankPaymentFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Beneficiary")]
        public int? Beneficiary_1 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        /// <summary>
        /// Each _2 field is the end of the range started by its _1 field. GenericCompare requires
        /// the end to be greater than or equal to the start, so a start of 5 with an end of 3 fails
        /// validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankPaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BankPaymentFK")]
        public int? BankPaymentFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Beneficiary_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Beneficiary")]
        public int? Beneficiary_2 { get; set; }
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        /// <summary>
        /// The Search for the model based on criteria
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // An unset nullable field prints as an empty string before it reaches valNull. Amounts
            // use decimal.ToString(), which follows the current culture rather than the invariant
            // one, so 12.5 may print with a comma. Missing session values fall back to "no_user".
            return Constants.LocalAPIURL + this.SysDataSP + "/Search?userEntryID=" +
            Utils.GetSessionValue(Sessions.UserEntryID, "no_user") + "&sessionID=" + Utils.GetSessionValue(Sessions.SessionID, "no_user") + "&entryID_1=" + Utils.valNull((this.EntryID_1.ToString()), true) + "&entryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "&bankPaymentFK_1=" + Utils.valNull(BankPaymentFK_1.ToString(), true) + "&bankPaymentFK_2=" + Utils.valNull(BankPaymentFK_2.ToString(), true) + "&beneficiary_1=" + Utils.valNull(Beneficiary_1.ToString(), true) + "&beneficiary_2=" + Utils.valNull(Beneficiary_2.ToString(), true) + "&amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "&amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "&notes_1=" + HttpUtility.UrlEncode(Utils.valNull(Notes_1, false));
        }

    }
}
