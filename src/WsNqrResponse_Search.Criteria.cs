using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsNqrResponse_Search
    {
        #region Conrol Variables

        private int? _EntryID_1;
        private int? _WsNqrRequestFK_1;
        private string _ResponseGuid_1;
        private string _AccountName_1;
        private string _AccountNumber_1;
        private decimal? _Amount_1;
        private string _BankVerificationNumber_1;
        private string _BeneficiaryAccountName_1;
        private string _BeneficiaryAccountNumber_1;
        private string _BeneficiaryBankVerificationNumber_1;
        private string _BeneficiaryKYCLevel_1;
        private byte? _ChannelCode_1;
        private string _CodeUrl_1;
        private string _DestinationInstitutionCode_1;
        private string _Emvco_code_1;
        private string _InstitutionNumber_1;
        private byte? _KYCLevel_1;
        private string _Mch_no_1;
        private DateTime? _MerchantAddTime_1;
        private string _MerchantAddress_1;
        private string _MerchantContactName_1;
        private string _MerchantEmail_1;
        private string _MerchantName_1;
        private decimal? _MerchantPhoneNumber_1;
        private string _MerchantTIN_1;
        private string _NameEnquiryRef_1;
        private string _Narration_1;
        private string _OrderSn_1;
        private string _OriginatorAccountName_1;
        private string _OriginatorAccountNumber_1;
        private string _OriginatorBankVerificationNumber_1;
        private byte? _OriginatorKYCLevel_1;
        private int? _Page_1;
        private string _PaymentReference_1;
        private byte? _QrType_1;
        private string _ReturnCode_1;
        private string _ReturnMsg_1;
        private string _SessionID_1;
        private string _SubMerchantName_1;
        private string _Sub_mch_no_1;
        private string _Sub_name_1;
        private decimal? _TotalPages_1;
        private decimal? _TotalRows_1;
        private string _TransactionLocation_1;
        private string _order_no_1;
        private string _order_sn_1;

        private int? _EntryID_2;
        private int? _WsNqrRequestFK_2;
        private string _ResponseGuid_2;
        private string _AccountName_2;
        private string _AccountNumber_2;
        private decimal? _Amount_2;
        private string _BankVerificationNumber_2;
        private string _BeneficiaryAccountName_2;
        private string _BeneficiaryAccountNumber_2;
        private string _BeneficiaryBankVerificationNumber_2;
        private string _BeneficiaryKYCLevel_2;
        private byte? _ChannelCode_2;
        private string _CodeUrl_2;
        private string _DestinationInstitutionCode_2;
        private string _Emvco_code_2;
        private string _InstitutionNumber_2;
        private byte? _KYCLevel_2;
        private string _Mch_no_2;
        private DateTime? _MerchantAddTime_2;
        private string _MerchantAddress_2;
        private string _MerchantContactName_2;
        private string _MerchantEmail_2;
        private string _MerchantName_2;
        private decimal? _MerchantPhoneNumber_2;
        private string _MerchantTIN_2;
        private string _NameEnquiryRef_2;
        private string _Narration_2;
        private string _OrderSn_2;
        private string _OriginatorAccountName_2;
        private string _OriginatorAccountNumber_2;
        private string _OriginatorBankVerificationNumber_2;
        private byte? _OriginatorKYCLevel_2;
        private int? _Page_2;
        private string _PaymentReference_2;
        private byte? _QrType_2;
        private string _ReturnCode_2;
        private string _ReturnMsg_2;
        private string _SessionID_2;
        private string _SubMerchantName_2;
        private string _Sub_mch_no_2;
        private string _Sub_name_2;
        private decimal? _TotalPages_2;
        private decimal? _TotalRows_2;
        private string _TransactionLocation_2;
        private string _order_no_2;
        private string _order_sn_2;
        private string _SysDataSP = "SP_WsNqrResponse_Search";

        #endregion

        public WsNqrResponse_Search() 
        {

                    }
        

        
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set{ _EntryID_1 = value; }}
        
        [Display(Name = "WsNqrRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsNqrRequestFK_1 { get { return _WsNqrRequestFK_1; } set{ _WsNqrRequestFK_1 = value; }}
        
        [Display(Name = "ResponseGuid")]
        [MaxLength(150)]
        public string ResponseGuid_1 { get { return _ResponseGuid_1; } set{ _ResponseGuid_1 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "AccountName")]
        public string AccountName_1 { get { return _AccountName_1; } set{ _AccountName_1 = value; }}
        
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_1 { get { return _AccountNumber_1; } set{ _AccountNumber_1 = value; }}
        
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get { return _Amount_1; } set{ _Amount_1 = value; }}
        
        [Display(Name = "BankVerificationNumber")]
        [MaxLength(50)]
        public string BankVerificationNumber_1 { get { return _BankVerificationNumber_1; } set{ _BankVerificationNumber_1 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "BeneficiaryAccountName")]
        public string BeneficiaryAccountName_1 { get { return _BeneficiaryAccountName_1; } set{ _BeneficiaryAccountName_1 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "BeneficiaryAccountNumber")]
        public string BeneficiaryAccountNumber_1 { get { return _BeneficiaryAccountNumber_1; } set{ _BeneficiaryAccountNumber_1 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "BeneficiaryBankVerificationNumber")]
        public string BeneficiaryBankVerificationNumber_1 { get { return _BeneficiaryBankVerificationNumber_1; } set{ _BeneficiaryBankVerificationNumber_1 = value; }}
        
        [MaxLength(20)]
        [Display(Name = "BeneficiaryKYCLevel")]
        public string BeneficiaryKYCLevel_1 { get { return _BeneficiaryKYCLevel_1; } set{ _BeneficiaryKYCLevel_1 = value; }}
        
        [Display(Name = "ChannelCode")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? ChannelCode_1 { get { return _ChannelCode_1; } set{ _ChannelCode_1 = value; }}
        
        [MaxLength(500)]
        [Display(Name = "CodeUrl")]
        public string CodeUrl_1 { get { return _CodeUrl_1; } set{ _CodeUrl_1 = value; }}
        
        [Display(Name = "DestinationInstitutionCode")]
        [MaxLength(50)]
        public string DestinationInstitutionCode_1 { get { return _DestinationInstitutionCode_1; } set{ _DestinationInstitutionCode_1 = value; }}
        
        [Display(Name = "Emvco_code")]
        [MaxLength(500)]
        public string Emvco_code_1 { get { return _Emvco_code_1; } set{ _Emvco_code_1 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "InstitutionNumber")]
        public string InstitutionNumber_1 { get { return _InstitutionNumber_1; } set{ _InstitutionNumber_1 = value; }}
        
        [Display(Name = "KYCLevel")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? KYCLevel_1 { get { return _KYCLevel_1; } set{ _KYCLevel_1 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "Mch_no")]
        public string Mch_no_1 { get { return _Mch_no_1; } set{ _Mch_no_1 = value; }}
        
        [Display(Name = "MerchantAddTime")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MerchantAddTime_1 { get { return _MerchantAddTime_1; } set{ _MerchantAddTime_1 = value; }}
        
        [MaxLength(500)]
        [Display(Name = "MerchantAddress")]
        public string MerchantAddress_1 { get { return _MerchantAddress_1; } set{ _MerchantAddress_1 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "MerchantContactName")]
        public string MerchantContactName_1 { get { return _MerchantContactName_1; } set{ _MerchantContactName_1 = value; }}
        
        [Display(Name = "MerchantEmail")]
        [MaxLength(150)]
        public string MerchantEmail_1 { get { return _MerchantEmail_1; } set{ _MerchantEmail_1 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "MerchantName")]
        public string MerchantName_1 { get { return _MerchantName_1; } set{ _MerchantName_1 = value; }}
        
        [Display(Name = "MerchantPhoneNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? MerchantPhoneNumber_1 { get { return _MerchantPhoneNumber_1; } set{ _MerchantPhoneNumber_1 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "MerchantTIN")]
        public string MerchantTIN_1 { get { return _MerchantTIN_1; } set{ _MerchantTIN_1 = value; }}
        
        [Display(Name = "NameEnquiryRef")]
        [MaxLength(150)]
        public string NameEnquiryRef_1 { get { return _NameEnquiryRef_1; } set{ _NameEnquiryRef_1 = value; }}
        
        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_1 { get { return _Narration_1; } set{ _Narration_1 = value; }}
        
        [Display(Name = "OrderSn")]
        [MaxLength(500)]
        public string OrderSn_1 { get { return _OrderSn_1; } set{ _OrderSn_1 = value; }}
        
        [Display(Name = "OriginatorAccountName")]
        [MaxLength(150)]
        public string OriginatorAccountName_1 { get { return _OriginatorAccountName_1; } set{ _OriginatorAccountName_1 = value; }}
        
        [Display(Name = "OriginatorAccountNumber")]
        [MaxLength(50)]
        public string OriginatorAccountNumber_1 { get { return _OriginatorAccountNumber_1; } set{ _OriginatorAccountNumber_1 = value; }}
        
        [Display(Name = "OriginatorBankVerificationNumber")]
        [MaxLength(50)]
        public string OriginatorBankVerificationNumber_1 { get { return _OriginatorBankVerificationNumber_1; } set{ _OriginatorBankVerificationNumber_1 = value; }}
        
        [Display(Name = "OriginatorKYCLevel")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? OriginatorKYCLevel_1 { get { return _OriginatorKYCLevel_1; } set{ _OriginatorKYCLevel_1 = value; }}
        
        [Display(Name = "Page")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? Page_1 { get { return _Page_1; } set{ _Page_1 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "PaymentReference")]
        public string PaymentReference_1 { get { return _PaymentReference_1; } set{ _PaymentReference_1 = value; }}
        
        [Display(Name = "QrType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? QrType_1 { get { return _QrType_1; } set{ _QrType_1 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "ReturnCode")]
        public string ReturnCode_1 { get { return _ReturnCode_1; } set{ _ReturnCode_1 = value; }}
        
        [Display(Name = "ReturnMsg")]
        [MaxLength(500)]
        public string ReturnMsg_1 { get { return _ReturnMsg_1; } set{ _ReturnMsg_1 = value; }}
        
        [Display(Name = "SessionID")]
        [MaxLength(150)]
        public string SessionID_1 { get { return _SessionID_1; } set{ _SessionID_1 = value; }}
        
        [Display(Name = "SubMerchantName")]
        [MaxLength(150)]
        public string SubMerchantName_1 { get { return _SubMerchantName_1; } set{ _SubMerchantName_1 = value; }}
        
        [Display(Name = "Sub_mch_no")]
        [MaxLength(50)]
        public string Sub_mch_no_1 { get { return _Sub_mch_no_1; } set{ _Sub_mch_no_1 = value; }}
        
        [Display(Name = "Sub_name")]
        [MaxLength(150)]
        public string Sub_name_1 { get { return _Sub_name_1; } set{ _Sub_name_1 = value; }}
        
        [Display(Name = "TotalPages")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalPages_1 { get { return _TotalPages_1; } set{ _TotalPages_1 = value; }}
        
        [Display(Name = "TotalRows")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TotalRows_1 { get { return _TotalRows_1; } set{ _TotalRows_1 = value; }}
        
        [Display(Name = "TransactionLocation")]
        [MaxLength(150)]
        public string TransactionLocation_1 { get { return _TransactionLocation_1; } set{ _TransactionLocation_1 = value; }}
        
        [Display(Name = "order_no")]
        [MaxLength(30)]
        public string order_no_1 { get { return _order_no_1; } set{ _order_no_1 = value; }}
        
        [Display(Name = "order_sn")]
        [MaxLength(50)]
        public string order_sn_1 { get { return _order_sn_1; } set{ _order_sn_1 = value; }}

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set{ _EntryID_2 = value; }}
        
        [Display(Name = "WsNqrRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsNqrRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsNqrRequestFK_2 { get { return _WsNqrRequestFK_2; } set{ _WsNqrRequestFK_2 = value; }}
        
        [Display(Name = "ResponseGuid")]
        [MaxLength(150)]
        public string ResponseGuid_2 { get { return _ResponseGuid_2; } set{ _ResponseGuid_2 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "AccountName")]
        public string AccountName_2 { get { return _AccountName_2; } set{ _AccountName_2 = value; }}
        
        [Display(Name = "AccountNumber")]
        [MaxLength(50)]
        public string AccountNumber_2 { get { return _AccountNumber_2; } set{ _AccountNumber_2 = value; }}
        
        [Display(Name = "Amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Amount_2 { get { return _Amount_2; } set{ _Amount_2 = value; }}
        
        [Display(Name = "BankVerificationNumber")]
        [MaxLength(50)]
        public string BankVerificationNumber_2 { get { return _BankVerificationNumber_2; } set{ _BankVerificationNumber_2 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "BeneficiaryAccountName")]
        public string BeneficiaryAccountName_2 { get { return _BeneficiaryAccountName_2; } set{ _BeneficiaryAccountName_2 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "BeneficiaryAccountNumber")]
        public string BeneficiaryAccountNumber_2 { get { return _BeneficiaryAccountNumber_2; } set{ _BeneficiaryAccountNumber_2 = value; }}
        
        [Display(Name = "BeneficiaryBankVerificationNumber")]
        [MaxLength(50)]
        public string BeneficiaryBankVerificationNumber_2 { get { return _BeneficiaryBankVerificationNumber_2; } set{ _BeneficiaryBankVerificationNumber_2 = value; }}
        
        [MaxLength(20)]
        [Display(Name = "BeneficiaryKYCLevel")]
        public string BeneficiaryKYCLevel_2 { get { return _BeneficiaryKYCLevel_2; } set{ _BeneficiaryKYCLevel_2 = value; }}
        
        [Display(Name = "ChannelCode")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ChannelCode_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? ChannelCode_2 { get { return _ChannelCode_2; } set{ _ChannelCode_2 = value; }}
        
        [MaxLength(500)]
        [Display(Name = "CodeUrl")]
        public string CodeUrl_2 { get { return _CodeUrl_2; } set{ _CodeUrl_2 = value; }}
        
        [Display(Name = "DestinationInstitutionCode")]
        [MaxLength(50)]
        public string DestinationInstitutionCode_2 { get { return _DestinationInstitutionCode_2; } set{ _DestinationInstitutionCode_2 = value; }}
        
        [Display(Name = "Emvco_code")]
        [MaxLength(500)]
        public string Emvco_code_2 { get { return _Emvco_code_2; } set{ _Emvco_code_2 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "InstitutionNumber")]
        public string InstitutionNumber_2 { get { return _InstitutionNumber_2; } set{ _InstitutionNumber_2 = value; }}
        
        [Display(Name = "KYCLevel")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "KYCLevel_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? KYCLevel_2 { get { return _KYCLevel_2; } set{ _KYCLevel_2 = value; }}
        
        [Display(Name = "Mch_no")]
        [MaxLength(50)]
        public string Mch_no_2 { get { return _Mch_no_2; } set{ _Mch_no_2 = value; }}
        
        [Display(Name = "MerchantAddTime")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MerchantAddTime_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? MerchantAddTime_2 { get { return _MerchantAddTime_2; } set{ _MerchantAddTime_2 = value; }}
        
        [MaxLength(500)]
        [Display(Name = "MerchantAddress")]
        public string MerchantAddress_2 { get { return _MerchantAddress_2; } set{ _MerchantAddress_2 = value; }}
        
        [Display(Name = "MerchantContactName")]
        [MaxLength(150)]
        public string MerchantContactName_2 { get { return _MerchantContactName_2; } set{ _MerchantContactName_2 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "MerchantEmail")]
        public string MerchantEmail_2 { get { return _MerchantEmail_2; } set{ _MerchantEmail_2 = value; }}
        
        [Display(Name = "MerchantName")]
        [MaxLength(150)]
        public string MerchantName_2 { get { return _MerchantName_2; } set{ _MerchantName_2 = value; }}
        
        [Display(Name = "MerchantPhoneNumber")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MerchantPhoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? MerchantPhoneNumber_2 { get { return _MerchantPhoneNumber_2; } set{ _MerchantPhoneNumber_2 = value; }}
        
        [Display(Name = "MerchantTIN")]
        [MaxLength(50)]
        public string MerchantTIN_2 { get { return _MerchantTIN_2; } set{ _MerchantTIN_2 = value; }}
        
        [Display(Name = "NameEnquiryRef")]
        [MaxLength(150)]
        public string NameEnquiryRef_2 { get { return _NameEnquiryRef_2; } set{ _NameEnquiryRef_2 = value; }}
        
        [Display(Name = "Narration")]
        [MaxLength(150)]
        public string Narration_2 { get { return _Narration_2; } set{ _Narration_2 = value; }}
        
        [Display(Name = "OrderSn")]
        [MaxLength(500)]
        public string OrderSn_2 { get { return _OrderSn_2; } set{ _OrderSn_2 = value; }}
        
        [Display(Name = "OriginatorAccountName")]
        [MaxLength(150)]
        public string OriginatorAccountName_2 { get { return _OriginatorAccountName_2; } set{ _OriginatorAccountName_2 = value; }}
        
        [Display(Name = "OriginatorAccountNumber")]
        [MaxLength(50)]
        public string OriginatorAccountNumber_2 { get { return _OriginatorAccountNumber_2; } set{ _OriginatorAccountNumber_2 = value; }}
        
        [Display(Name = "OriginatorBankVerificationNumber")]
        [MaxLength(50)]
        public string OriginatorBankVerificationNumber_2 { get { return _OriginatorBankVerificationNumber_2; } set{ _OriginatorBankVerificationNumber_2 = value; }}
        
        [Display(Name = "OriginatorKYCLevel")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "OriginatorKYCLevel_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? OriginatorKYCLevel_2 { get { return _OriginatorKYCLevel_2; } set{ _OriginatorKYCLevel_2 = value; }}
        
        [Display(Name = "Page")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Page_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? Page_2 { get { return _Page_2; } set{ _Page_2 = value; }}
        
        [Display(Name = "PaymentReference")]
        [MaxLength(150)]
        public string PaymentReference_2 { get { return _PaymentReference_2; } set{ _PaymentReference_2 = value; }}
        
        [Display(Name = "QrType")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "QrType_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public byte? QrType_2 { get { return _QrType_2; } set{ _QrType_2 = value; }}
        
        [Display(Name = "ReturnCode")]
        [MaxLength(150)]
        public string ReturnCode_2 { get { return _ReturnCode_2; } set{ _ReturnCode_2 = value; }}
        
        [MaxLength(500)]
        [Display(Name = "ReturnMsg")]
        public string ReturnMsg_2 { get { return _ReturnMsg_2; } set{ _ReturnMsg_2 = value; }}
        
        [Display(Name = "SessionID")]
        [MaxLength(150)]
        public string SessionID_2 { get { return _SessionID_2; } set{ _SessionID_2 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "SubMerchantName")]
        public string SubMerchantName_2 { get { return _SubMerchantName_2; } set{ _SubMerchantName_2 = value; }}
        
        [MaxLength(50)]
        [Display(Name = "Sub_mch_no")]
        public string Sub_mch_no_2 { get { return _Sub_mch_no_2; } set{ _Sub_mch_no_2 = value; }}
        
        [MaxLength(150)]
        [Display(Name = "Sub_name")]
        public string Sub_name_2 { get { return _Sub_name_2; } set{ _Sub_name_2 = value; }}
        
        [Display(Name = "TotalPages")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TotalPages_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalPages_2 { get { return _TotalPages_2; } set{ _TotalPages_2 = value; }}
        
        [Display(Name = "TotalRows")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TotalRows_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalRows_2 { get { return _TotalRows_2; } set{ _TotalRows_2 = value; }}
        
        [Display(Name = "TransactionLocation")]
        [MaxLength(150)]
        public string TransactionLocation_2 { get { return _TransactionLocation_2; } set{ _TransactionLocation_2 = value; }}
        
        [Display(Name = "order_no")]
        [MaxLength(30)]
        public string order_no_2 { get { return _order_no_2; } set{ _order_no_2 = value; }}
        
        [Display(Name = "order_sn")]
        [MaxLength(50)]
        public string order_sn_2 { get { return _order_sn_2; } set{ _order_sn_2 = value; }}

        #if REPEAT // built in WsNqrResponse_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif


        #if REPEAT // built in WsNqrResponse_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " @UserEntryID_="+ Utils.GetSessionValue(Sessions.UserEntryID)+ ", @SessionID_=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                  (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                (WsNqrRequestFK_1 != null ? ", @WsNqrRequestFK_1=" + Utils.valNull(WsNqrRequestFK_1.ToString(), true) : "") +
                 (WsNqrRequestFK_2 != null ? ", @WsNqrRequestFK_2=" + Utils.valNull(WsNqrRequestFK_2.ToString(), true) : "") +
                (ResponseGuid_1 != null ? ", @ResponseGuid_1=" + Utils.valNull(ResponseGuid_1, false) : "") +
                 (AccountName_1 != null ? ", @AccountName_1=" + Utils.valNull(AccountName_1, false) : "") +
                (AccountNumber_1 != null ? ", @AccountNumber_1=" + Utils.valNull(AccountNumber_1, false) : "") +
                (Amount_1 != null ? ", @Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (Amount_2 != null ? ", @Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                 (BankVerificationNumber_1 != null ? ", @BankVerificationNumber_1=" + Utils.valNull(BankVerificationNumber_1, false) : "") +
                (BeneficiaryAccountName_1 != null ? ", @BeneficiaryAccountName_1=" + Utils.valNull(BeneficiaryAccountName_1, false) : "") +
                 (BeneficiaryAccountNumber_1 != null ? ", @BeneficiaryAccountNumber_1=" + Utils.valNull(BeneficiaryAccountNumber_1, false) : "") +
                (BeneficiaryBankVerificationNumber_1 != null ? ", @BeneficiaryBankVerificationNumber_1=" + Utils.valNull(BeneficiaryBankVerificationNumber_1, false) : "") +
                 (BeneficiaryKYCLevel_1 != null ? ", @BeneficiaryKYCLevel_1=" + Utils.valNull(BeneficiaryKYCLevel_1, false) : "") +
                (ChannelCode_1 != null ? ", @ChannelCode_1=" + Utils.valNull(ChannelCode_1.ToString(), true) : "") +
                (ChannelCode_2 != null ? ", @ChannelCode_2=" + Utils.valNull(ChannelCode_2.ToString(), true) : "") +
                 (CodeUrl_1 != null ? ", @CodeUrl_1=" + Utils.valNull(CodeUrl_1, false) : "") +
                (DestinationInstitutionCode_1 != null ? ", @DestinationInstitutionCode_1=" + Utils.valNull(DestinationInstitutionCode_1, false) : "") +
                 (Emvco_code_1 != null ? ", @Emvco_code_1=" + Utils.valNull(Emvco_code_1, false) : "") +
                (InstitutionNumber_1 != null ? ", @InstitutionNumber_1=" + Utils.valNull(InstitutionNumber_1, false) : "") +
                (KYCLevel_1 != null ? ", @KYCLevel_1=" + Utils.valNull(KYCLevel_1.ToString(), true) : "") +
                (KYCLevel_2 != null ? ", @KYCLevel_2=" + Utils.valNull(KYCLevel_2.ToString(), true) : "") +
                 (Mch_no_1 != null ? ", @Mch_no_1=" + Utils.valNull(Mch_no_1, false) : "") +
                (MerchantAddTime_1 != null ? ", @MerchantAddTime_1=" + Utils.valNull(Utils.ToDateString(MerchantAddTime_1)) : "") +
                 (MerchantAddTime_2 != null ? ", @MerchantAddTime_2=" + Utils.valNull(Utils.ToDateString(MerchantAddTime_2)) : "") +
                (MerchantAddress_1 != null ? ", @MerchantAddress_1=" + Utils.valNull(MerchantAddress_1, false) : "") +
                 (MerchantContactName_1 != null ? ", @MerchantContactName_1=" + Utils.valNull(MerchantContactName_1, false) : "") +
                (MerchantEmail_1 != null ? ", @MerchantEmail_1=" + Utils.valNull(MerchantEmail_1, false) : "") +
                (MerchantName_1 != null ? ", @MerchantName_1=" + Utils.valNull(MerchantName_1, false) : "") +
                (MerchantPhoneNumber_1 != null ? ", @MerchantPhoneNumber_1=" + Utils.valNull(MerchantPhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                 (MerchantPhoneNumber_2 != null ? ", @MerchantPhoneNumber_2=" + Utils.valNull(MerchantPhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (MerchantTIN_1 != null ? ", @MerchantTIN_1=" + Utils.valNull(MerchantTIN_1, false) : "") +
                 (NameEnquiryRef_1 != null ? ", @NameEnquiryRef_1=" + Utils.valNull(NameEnquiryRef_1, false) : "") +
                 (Narration_1 != null ? ", @Narration_1=" + Utils.valNull(Narration_1, false) : "") +
                (OrderSn_1 != null ? ", @OrderSn_1=" + Utils.valNull(OrderSn_1, false) : "") +
                 (OriginatorAccountName_1 != null ? ", @OriginatorAccountName_1=" + Utils.valNull(OriginatorAccountName_1, false) : "") +
                (OriginatorAccountNumber_1 != null ? ", @OriginatorAccountNumber_1=" + Utils.valNull(OriginatorAccountNumber_1, false) : "") +
                 (OriginatorBankVerificationNumber_1 != null ? ", @OriginatorBankVerificationNumber_1=" + Utils.valNull(OriginatorBankVerificationNumber_1, false) : "") +
                (OriginatorKYCLevel_1 != null ? ", @OriginatorKYCLevel_1=" + Utils.valNull(OriginatorKYCLevel_1.ToString(), true) : "") +
                (OriginatorKYCLevel_2 != null ? ", @OriginatorKYCLevel_2=" + Utils.valNull(OriginatorKYCLevel_2.ToString(), true) : "") +
                (Page_1 != null ? ", @Page_1=" + Utils.valNull(Page_1.ToString(), true) : "") +
                (Page_2 != null ? ", @Page_2=" + Utils.valNull(Page_2.ToString(), true) : "") +
                 (PaymentReference_1 != null ? ", @PaymentReference_1=" + Utils.valNull(PaymentReference_1, false) : "") +
                (QrType_1 != null ? ", @QrType_1=" + Utils.valNull(QrType_1.ToString(), true) : "") +
                (QrType_2 != null ? ", @QrType_2=" + Utils.valNull(QrType_2.ToString(), true) : "") +
                 (ReturnCode_1 != null ? ", @ReturnCode_1=" + Utils.valNull(ReturnCode_1, false) : "") +
                 (ReturnMsg_1 != null ? ", @ReturnMsg_1=" + Utils.valNull(ReturnMsg_1, false) : "") +
                (SessionID_1 != null ? ", @SessionID_1=" + Utils.valNull(SessionID_1, false) : "") +
                 (SubMerchantName_1 != null ? ", @SubMerchantName_1=" + Utils.valNull(SubMerchantName_1, false) : "") +
                (Sub_mch_no_1 != null ? ", @Sub_mch_no_1=" + Utils.valNull(Sub_mch_no_1, false) : "") +
                 (Sub_name_1 != null ? ", @Sub_name_1=" + Utils.valNull(Sub_name_1, false) : "") +
                (TotalPages_1 != null ? ", @TotalPages_1=" + Utils.valNull(TotalPages_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (TotalPages_2 != null ? ", @TotalPages_2=" + Utils.valNull(TotalPages_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (TotalRows_1 != null ? ", @TotalRows_1=" + Utils.valNull(TotalRows_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                (TotalRows_2 != null ? ", @TotalRows_2=" + Utils.valNull(TotalRows_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                 (TransactionLocation_1 != null ? ", @TransactionLocation_1=" + Utils.valNull(TransactionLocation_1, false) : "") +
                (order_no_1 != null ? ", @order_no_1=" + Utils.valNull(order_no_1, false) : "") +
                (order_sn_1 != null ? ", @order_sn_1=" + Utils.valNull(order_sn_1, false) : "");
        }
        #endif
    }
}
