using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsSynenexFundTransfer_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "WsNibssppApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsNibssppApiFK_1 { get; set; }

        [Display(Name = "RequestID")]
        [MaxLength(100)]
        public string RequestID_1 { get; set; }

        [Display(Name = "Username")]
        [MaxLength(250)]
        public string Username_1 { get; set; }

        [Display(Name = "RequestDate"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> RequestDate_1 { get; set; }

        [Display(Name = "HashedPassword")]
        [MaxLength(100)]
        public string HashedPassword_1 { get; set; }

        [Display(Name = "WsSynenexChannelCodeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsSynenexChannelCodeFK_1 { get; set; }

        [Display(Name = "DebitAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> DebitAccountFK_1 { get; set; }

        [Display(Name = "DebitInstitutionCode")]
        [MaxLength(50)]
        public string DebitInstitutionCode_1 { get; set; }

        [Display(Name = "DebitAccountName")]
        [MaxLength(250)]
        public string DebitAccountName_1 { get; set; }

        [Display(Name = "DebitAccountNumber")]
        [MaxLength(50)]
        public string DebitAccountNumber_1 { get; set; }

        [Display(Name = "DebitBankVerificationNumber")]
        [MaxLength(50)]
        public string DebitBankVerificationNumber_1 { get; set; }

        [Display(Name = "DebitKYCLevel")]
        [MaxLength(50)]
        public string DebitKYCLevel_1 { get; set; }

        [Display(Name = "CreditAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreditAccountFK_1 { get; set; }

        [Display(Name = "CreditInstitutionCode")]
        [MaxLength(50)]
        public string CreditInstitutionCode_1 { get; set; }

        [Display(Name = "CreditAccountName")]
        [MaxLength(250)]
        public string CreditAccountName_1 { get; set; }

        [Display(Name = "CreditAccountNumber")]
        [MaxLength(50)]
        public string CreditAccountNumber_1 { get; set; }

        [Display(Name = "CreditBankVerificationNumber")]
        [MaxLength(50)]
        public string CreditBankVerificationNumber_1 { get; set; }

        [Display(Name = "CreditKYCLevel")]
        [MaxLength(50)]
        public string CreditKYCLevel_1 { get; set; }

        [Display(Name = "TransactionLocationLat"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> TransactionLocationLat_1 { get; set; }

        [Display(Name = "TransactionLocationLng"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> TransactionLocationLng_1 { get; set; }

        [Display(Name = "Narration")]
        [MaxLength(100)]
        public string Narration_1 { get; set; }

        [Display(Name = "PaymentReference")]
        [MaxLength(50)]
        public string PaymentReference_1 { get; set; }

        [Display(Name = "TransactionFee"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> TransactionFee_1 { get; set; }

        [Display(Name = "Amount"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> Amount_1 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_1 { get; set; }

        [Display(Name = "ResponseDate"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> ResponseDate_1 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IcePaymentFK_1 { get; set; }

        [Display(Name = "DateConfirmed"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> DateConfirmed_1 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CustomerMandateFK_1 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> IppFundingAccountFK_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "WsNibssppApiFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsNibssppApiFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> WsNibssppApiFK_2 { get; set; }

        [Display(Name = "RequestID")]
        [MaxLength(100)]
        public string RequestID_2 { get; set; }

        [Display(Name = "Username")]
        [MaxLength(250)]
        public string Username_2 { get; set; }

        [Display(Name = "RequestDate"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "RequestDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> RequestDate_2 { get; set; }

        [Display(Name = "HashedPassword")]
        [MaxLength(100)]
        public string HashedPassword_2 { get; set; }

        [Display(Name = "WsSynenexChannelCodeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsSynenexChannelCodeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> WsSynenexChannelCodeFK_2 { get; set; }

        [Display(Name = "DebitAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DebitAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> DebitAccountFK_2 { get; set; }

        [Display(Name = "DebitInstitutionCode")]
        [MaxLength(50)]
        public string DebitInstitutionCode_2 { get; set; }

        [Display(Name = "DebitAccountName")]
        [MaxLength(250)]
        public string DebitAccountName_2 { get; set; }

        [Display(Name = "DebitAccountNumber")]
        [MaxLength(50)]
        public string DebitAccountNumber_2 { get; set; }

        [Display(Name = "DebitBankVerificationNumber")]
        [MaxLength(50)]
        public string DebitBankVerificationNumber_2 { get; set; }

        [Display(Name = "DebitKYCLevel")]
        [MaxLength(50)]
        public string DebitKYCLevel_2 { get; set; }

        [Display(Name = "CreditAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CreditAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CreditAccountFK_2 { get; set; }

        [Display(Name = "CreditInstitutionCode")]
        [MaxLength(50)]
        public string CreditInstitutionCode_2 { get; set; }

        [Display(Name = "CreditAccountName")]
        [MaxLength(250)]
        public string CreditAccountName_2 { get; set; }

        [Display(Name = "CreditAccountNumber")]
        [MaxLength(50)]
        public string CreditAccountNumber_2 { get; set; }

        [Display(Name = "CreditBankVerificationNumber")]
        [MaxLength(50)]
        public string CreditBankVerificationNumber_2 { get; set; }

        [Display(Name = "CreditKYCLevel")]
        [MaxLength(50)]
        public string CreditKYCLevel_2 { get; set; }

        [Display(Name = "TransactionLocationLat"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionLocationLat_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> TransactionLocationLat_2 { get; set; }

        [Display(Name = "TransactionLocationLng"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionLocationLng_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> TransactionLocationLng_2 { get; set; }

        [Display(Name = "Narration")]
        [MaxLength(100)]
        public string Narration_2 { get; set; }

        [Display(Name = "PaymentReference")]
        [MaxLength(50)]
        public string PaymentReference_2 { get; set; }

        [Display(Name = "TransactionFee"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransactionFee_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> TransactionFee_2 { get; set; }

        [Display(Name = "Amount"), DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<decimal> Amount_2 { get; set; }

        [Display(Name = "ResponseCode")]
        [MaxLength(10)]
        public string ResponseCode_2 { get; set; }

        [Display(Name = "ResponseDate"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ResponseDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> ResponseDate_2 { get; set; }

        [Display(Name = "IcePaymentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> IcePaymentFK_2 { get; set; }

        [Display(Name = "DateConfirmed"), DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<DateTime> DateConfirmed_2 { get; set; }

        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> CustomerMandateFK_2 { get; set; }

        [Display(Name = "IppFundingAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IppFundingAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> IppFundingAccountFK_2 { get; set; }
        string _sysDataSP = "orptb_Ip_SYNENEX_FundTransfer_Search";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        #if REPEAT // built in WsSynenexFundTransfer_Search.cs
        public string Search()
        {
            return SysDataSP + " " + GetSessionValue(Sessions.UserEntryID) + "," + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ",[EntryID],>=," + valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",[EntryID],<=," + valNull(EntryID_2.ToString(), true)) +
                (!WsNibssppApiFK_1.HasValue ? "" : ",[WsNibssppApiFK],>=," + valNull(WsNibssppApiFK_1.ToString(), true)) +
                (!WsNibssppApiFK_2.HasValue ? "" : ",[WsNibssppApiFK],<=," + valNull(WsNibssppApiFK_2.ToString(), true)) +
                (RequestID_1 == null ? "" : ",[RequestID],like," + valNull(RequestID_1, false)) +
                (Username_1 == null ? "" : ",[Username],like," + valNull(Username_1, false)) +
                (!RequestDate_1.HasValue ? "" : ",[RequestDate],>=," + valNull(ToDateString(RequestDate_1))) +
                (!RequestDate_2.HasValue ? "" : ",[RequestDate],<=," + valNull(ToDateString(RequestDate_2))) +
                (HashedPassword_1 == null ? "" : ",[HashedPassword],like," + valNull(HashedPassword_1, false)) +
                (!WsSynenexChannelCodeFK_1.HasValue ? "" : ",[WsSynenexChannelCodeFK],>=," + valNull(WsSynenexChannelCodeFK_1.ToString(), true)) +
                (!WsSynenexChannelCodeFK_2.HasValue ? "" : ",[WsSynenexChannelCodeFK],<=," + valNull(WsSynenexChannelCodeFK_2.ToString(), true)) +
                (!DebitAccountFK_1.HasValue ? "" : ",[DebitAccountFK],>=," + valNull(DebitAccountFK_1.ToString(), true)) +
                (!DebitAccountFK_2.HasValue ? "" : ",[DebitAccountFK],<=," + valNull(DebitAccountFK_2.ToString(), true)) +
                (DebitInstitutionCode_1 == null ? "" : ",[DebitInstitutionCode],like," + valNull(DebitInstitutionCode_1, false)) +
                (DebitAccountName_1 == null ? "" : ",[DebitAccountName],like," + valNull(DebitAccountName_1, false)) +
                (DebitAccountNumber_1 == null ? "" : ",[DebitAccountNumber],like," + valNull(DebitAccountNumber_1, false)) +
                (DebitBankVerificationNumber_1 == null ? "" : ",[DebitBankVerificationNumber],like," + valNull(DebitBankVerificationNumber_1, false)) +
                (DebitKYCLevel_1 == null ? "" : ",[DebitKYCLevel],like," + valNull(DebitKYCLevel_1, false)) +
                (!CreditAccountFK_1.HasValue ? "" : ",[CreditAccountFK],>=," + valNull(CreditAccountFK_1.ToString(), true)) +
                (!CreditAccountFK_2.HasValue ? "" : ",[CreditAccountFK],<=," + valNull(CreditAccountFK_2.ToString(), true)) +
                (CreditInstitutionCode_1 == null ? "" : ",[CreditInstitutionCode],like," + valNull(CreditInstitutionCode_1, false)) +
                (CreditAccountName_1 == null ? "" : ",[CreditAccountName],like," + valNull(CreditAccountName_1, false)) +
                (CreditAccountNumber_1 == null ? "" : ",[CreditAccountNumber],like," + valNull(CreditAccountNumber_1, false)) +
                (CreditBankVerificationNumber_1 == null ? "" : ",[CreditBankVerificationNumber],like," + valNull(CreditBankVerificationNumber_1, false)) +
                (CreditKYCLevel_1 == null ? "" : ",[CreditKYCLevel],like," + valNull(CreditKYCLevel_1, false)) +
                (!TransactionLocationLat_1.HasValue ? "" : ",[TransactionLocationLat],>=," + valNull(TransactionLocationLat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!TransactionLocationLat_2.HasValue ? "" : ",[TransactionLocationLat],<=," + valNull(TransactionLocationLat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!TransactionLocationLng_1.HasValue ? "" : ",[TransactionLocationLng],>=," + valNull(TransactionLocationLng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!TransactionLocationLng_2.HasValue ? "" : ",[TransactionLocationLng],<=," + valNull(TransactionLocationLng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (Narration_1 == null ? "" : ",[Narration],like," + valNull(Narration_1, false)) +
                (PaymentReference_1 == null ? "" : ",[PaymentReference],like," + valNull(PaymentReference_1, false)) +
                (!TransactionFee_1.HasValue ? "" : ",[TransactionFee],>=," + valNull(TransactionFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!TransactionFee_2.HasValue ? "" : ",[TransactionFee],<=," + valNull(TransactionFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!Amount_1.HasValue ? "" : ",[Amount],>=," + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!Amount_2.HasValue ? "" : ",[Amount],<=," + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (ResponseCode_1 == null ? "" : ",[ResponseCode],like," + valNull(ResponseCode_1, false)) +
                (!ResponseDate_1.HasValue ? "" : ",[ResponseDate],>=," + valNull(ToDateString(ResponseDate_1))) +
                (!ResponseDate_2.HasValue ? "" : ",[ResponseDate],<=," + valNull(ToDateString(ResponseDate_2))) +
                (!IcePaymentFK_1.HasValue ? "" : ",[IcePaymentFK],>=," + valNull(IcePaymentFK_1.ToString(), true)) +
                (!IcePaymentFK_2.HasValue ? "" : ",[IcePaymentFK],<=," + valNull(IcePaymentFK_2.ToString(), true)) +
                (!DateConfirmed_1.HasValue ? "" : ",[DateConfirmed],>=," + valNull(ToDateString(DateConfirmed_1))) +
                (!DateConfirmed_2.HasValue ? "" : ",[DateConfirmed],<=," + valNull(ToDateString(DateConfirmed_2))) +
                (!CustomerMandateFK_1.HasValue ? "" : ",[CustomerMandateFK],>=," + valNull(CustomerMandateFK_1.ToString(), true)) +
                (!CustomerMandateFK_2.HasValue ? "" : ",[CustomerMandateFK],<=," + valNull(CustomerMandateFK_2.ToString(), true)) +
                (!IppFundingAccountFK_1.HasValue ? "" : ",[IppFundingAccountFK],>=," + valNull(IppFundingAccountFK_1.ToString(), true)) +
                (!IppFundingAccountFK_2.HasValue ? "" : ",[IppFundingAccountFK],<=," + valNull(IppFundingAccountFK_2.ToString(), true));
        }
        #endif
    }
}
