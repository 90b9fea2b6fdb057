using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System.Web.Mvc;
    using System.ComponentModel.DataAnnotations;
    using ErpWeb.Services.MyCode;

    /// <summary>
    /// Model for Search in TaxAuditProcessingPaymentsBeneficiaries
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditProcessingPaymentsBeneficiaries_Search
    {
        private string sysDataSP = "erp_pdBspTaxAuditProcessingPaymentsBeneficiaries";

        /// <summary>
        /// Constructor function for initialization
        /// </summary>
        #if REPEAT // built in TaxAuditProcessingPaymentsBeneficiaries_Search.cs
        public TaxAuditProcessingPaymentsBeneficiaries_Search() { }
        #endif

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TaxAuditProcessingPaymentsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditProcessingPaymentsFK_1 { get; set; }

        [Display(Name = "Beneficiary")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Beneficiary_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "TaxAuditProcessingPaymentsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TaxAuditProcessingPaymentsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditProcessingPaymentsFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "Beneficiary_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Beneficiary")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Beneficiary_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }

        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        public string Search()
        {
            return "{\"SP\":\"" + SysDataSP + "\"" +
                    ",\"UserEntryID\":" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "" +
                    ",\"SessionID\":" + Utils.GetSessionValue(Sessions.SessionID, "0") + "" +
                    ",\"EntryID_1\":" + Utils.valNull(EntryID_1.ToString(), true) + "" +
                    ",\"EntryID_2\":" + Utils.valNull(EntryID_2.ToString(), true) + "" +
                    ",\"TaxAuditProcessingPaymentsFK_1\":" + Utils.valNull(TaxAuditProcessingPaymentsFK_1.ToString(), true) + "" +
                    ",\"TaxAuditProcessingPaymentsFK_2\":" + Utils.valNull(TaxAuditProcessingPaymentsFK_2.ToString(), true) + "" +
                    ",\"Beneficiary_1\":" + Utils.valNull(Beneficiary_1.ToString(), true) + "" +
                    ",\"Beneficiary_2\":" + Utils.valNull(Beneficiary_2.ToString(), true) + "" +
                    ",\"Amount_1\":" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" +
                    ",\"Amount_2\":" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "}";
        }
    }
}
