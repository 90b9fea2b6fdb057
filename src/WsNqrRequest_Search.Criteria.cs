namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;
    using System.Web.Mvc;
	using Newtonsoft.Json;
    
	[Bind(Exclude = "SysDataSP")]
	public partial class WsNqrRequest_Search
	{
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
        [Display(Name = "WsNqrAPIFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? WsNqrAPIFK_1 { get; set; }
        [Display(Name = "RequestGuid")]
        [MaxLength(150)]
		public string RequestGuid_1 { get; set; }
        [Display(Name = "account_name")]
        [MaxLength(150)]
		public string account_name_1 { get; set; }
        [Display(Name = "account_number")]
        [MaxLength(50)]
		public string account_number_1 { get; set; }
        [Display(Name = "address")]
        [MaxLength(500)]
		public string address_1 { get; set; }
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? amount_1 { get; set; }
        [Display(Name = "bank_no")]
        [MaxLength(50)]
		public string bank_no_1 { get; set; }
        [Display(Name = "bank_number")]
        [MaxLength(50)]
		public string bank_number_1 { get; set; }
        [Display(Name = "channel")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? channel_1 { get; set; }
        [Display(Name = "code_type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? code_type_1 { get; set; }
        [Display(Name = "contact")]
        [MaxLength(150)]
		public string contact_1 { get; set; }
        [Display(Name = "email")]
        [MaxLength(150)]
		public string email_1 { get; set; }
        [Display(Name = "end_time")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? end_time_1 { get; set; }
        [Display(Name = "fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? fee_1 { get; set; }
        [Display(Name = "institution_number")]
        [MaxLength(50)]
		public string institution_number_1 { get; set; }
        [Display(Name = "mch_no")]
        [MaxLength(50)]
		public string mch_no_1 { get; set; }
        [Display(Name = "name")]
        [MaxLength(150)]
		public string name_1 { get; set; }
        [Display(Name = "order_no")]
        [MaxLength(30)]
		public string order_no_1 { get; set; }
        [Display(Name = "order_sn")]
        [MaxLength(50)]
		public string order_sn_1 { get; set; }
        [Display(Name = "order_type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? order_type_1 { get; set; }
        [Display(Name = "page")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? page_1 { get; set; }
        [Display(Name = "payee_account_name")]
        [MaxLength(150)]
		public string payee_account_name_1 { get; set; }
        [Display(Name = "payee_account_number")]
        [MaxLength(50)]
		public string payee_account_number_1 { get; set; }
        [Display(Name = "payee_bank_no")]
        [MaxLength(50)]
		public string payee_bank_no_1 { get; set; }
        [Display(Name = "payee_bank_verification_number")]
        [MaxLength(50)]
		public string payee_bank_verification_number_1 { get; set; }
        [Display(Name = "payee_kyc_level")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? payee_kyc_level_1 { get; set; }
        [Display(Name = "payer_account_name")]
        [MaxLength(150)]
		public string payer_account_name_1 { get; set; }
        [Display(Name = "payer_account_number")]
        [MaxLength(50)]
		public string payer_account_number_1 { get; set; }
        [Display(Name = "payer_bank_no")]
        [MaxLength(50)]
		public string payer_bank_no_1 { get; set; }
        [Display(Name = "payer_bank_verification_number")]
        [MaxLength(50)]
		public string payer_bank_verification_number_1 { get; set; }
        [Display(Name = "payer_kyc_level")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? payer_kyc_level_1 { get; set; }
        [Display(Name = "phone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		public decimal? phone_1 { get; set; }
        [Display(Name = "phone_number")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
		public decimal? phone_number_1 { get; set; }
        [Display(Name = "qr_cate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? qr_cate_1 { get; set; }
        [Display(Name = "sign")]
        [MaxLength(150)]
		public string sign_1 { get; set; }
        [Display(Name = "start_time")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? start_time_1 { get; set; }
        [Display(Name = "sub_amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? sub_amount_1 { get; set; }
        [Display(Name = "sub_fixed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? sub_fixed_1 { get; set; }
        [Display(Name = "sub_mch_no")]
        [MaxLength(50)]
		public string sub_mch_no_1 { get; set; }
        [Display(Name = "sub_no")]
        [MaxLength(50)]
		public string sub_no_1 { get; set; }
        [Display(Name = "timestamp")]
        [MaxLength(50)]
		public string timestamp_1 { get; set; }
        [Display(Name = "tin")]
        [MaxLength(50)]
		public string tin_1 { get; set; }
        [Display(Name = "user_account_name")]
        [MaxLength(150)]
		public string user_account_name_1 { get; set; }
        [Display(Name = "user_account_number")]
        [MaxLength(50)]
		public string user_account_number_1 { get; set; }
        [Display(Name = "user_bank_no")]
        [MaxLength(50)]
		public string user_bank_no_1 { get; set; }
        [Display(Name = "user_bank_verification_number")]
        [MaxLength(50)]
		public string user_bank_verification_number_1 { get; set; }
        [Display(Name = "user_gps")]
        [MaxLength(50)]
		public string user_gps_1 { get; set; }
        [Display(Name = "user_kyc_level")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? user_kyc_level_1 { get; set; }
        [Display(Name = "PayerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayerFK_1 { get; set; }
        [Display(Name = "PayeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayeeFK_1 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateConfirmed_1 { get; set; }
        [Display(Name = "EdReference")]
        [MaxLength(150)]
		public string EdReference_1 { get; set; }
        [Display(Name = "ClientName")]
        [MaxLength(50)]
		public string ClientName_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="EntryID_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
        [Display(Name = "WsNqrAPIFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="WsNqrAPIFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? WsNqrAPIFK_2 { get; set; }
        [Display(Name = "RequestGuid")]
        [MaxLength(150)]
		public string RequestGuid_2 { get; set; }
        [Display(Name = "account_name")]
        [MaxLength(150)]
		public string account_name_2 { get; set; }
        [Display(Name = "account_number")]
        [MaxLength(50)]
		public string account_number_2 { get; set; }
        [Display(Name = "address")]
        [MaxLength(500)]
		public string address_2 { get; set; }
        [Display(Name = "amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="amount_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? amount_2 { get; set; }
        [Display(Name = "bank_no")]
        [MaxLength(50)]
		public string bank_no_2 { get; set; }
        [Display(Name = "bank_number")]
        [MaxLength(50)]
		public string bank_number_2 { get; set; }
        [Display(Name = "channel")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="channel_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? channel_2 { get; set; }
        [Display(Name = "code_type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="code_type_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? code_type_2 { get; set; }
        [Display(Name = "contact")]
        [MaxLength(150)]
		public string contact_2 { get; set; }
        [Display(Name = "email")]
        [MaxLength(150)]
		public string email_2 { get; set; }
        [Display(Name = "end_time")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="end_time_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? end_time_2 { get; set; }
        [Display(Name = "fee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="fee_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? fee_2 { get; set; }
        [Display(Name = "institution_number")]
        [MaxLength(50)]
		public string institution_number_2 { get; set; }
        [Display(Name = "mch_no")]
        [MaxLength(50)]
		public string mch_no_2 { get; set; }
        [Display(Name = "name")]
        [MaxLength(150)]
		public string name_2 { get; set; }
        [Display(Name = "order_no")]
        [MaxLength(30)]
		public string order_no_2 { get; set; }
        [Display(Name = "order_sn")]
        [MaxLength(50)]
		public string order_sn_2 { get; set; }
        [Display(Name = "order_type")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="order_type_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? order_type_2 { get; set; }
        [Display(Name = "page")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="page_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? page_2 { get; set; }
        [Display(Name = "payee_account_name")]
        [MaxLength(150)]
		public string payee_account_name_2 { get; set; }
        [Display(Name = "payee_account_number")]
        [MaxLength(50)]
		public string payee_account_number_2 { get; set; }
        [Display(Name = "payee_bank_no")]
        [MaxLength(50)]
		public string payee_bank_no_2 { get; set; }
        [Display(Name = "payee_bank_verification_number")]
        [MaxLength(50)]
		public string payee_bank_verification_number_2 { get; set; }
        [Display(Name = "payee_kyc_level")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="payee_kyc_level_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? payee_kyc_level_2 { get; set; }
        [Display(Name = "payer_account_name")]
        [MaxLength(150)]
		public string payer_account_name_2 { get; set; }
        [Display(Name = "payer_account_number")]
        [MaxLength(50)]
		public string payer_account_number_2 { get; set; }
        [Display(Name = "payer_bank_no")]
        [MaxLength(50)]
		public string payer_bank_no_2 { get; set; }
        [Display(Name = "payer_bank_verification_number")]
        [MaxLength(50)]
		public string payer_bank_verification_number_2 { get; set; }
        [Display(Name = "payer_kyc_level")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="payer_kyc_level_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? payer_kyc_level_2 { get; set; }
        [Display(Name = "phone")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="phone_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? phone_2 { get; set; }
        [Display(Name = "phone_number")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="phone_number_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? phone_number_2 { get; set; }
        [Display(Name = "qr_cate")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="qr_cate_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? qr_cate_2 { get; set; }
        [Display(Name = "sign")]
        [MaxLength(150)]
		public string sign_2 { get; set; }
        [Display(Name = "start_time")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="start_time_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? start_time_2 { get; set; }
        [Display(Name = "sub_amount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="sub_amount_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? sub_amount_2 { get; set; }
        [Display(Name = "sub_fixed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="sub_fixed_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? sub_fixed_2 { get; set; }
        [Display(Name = "sub_mch_no")]
        [MaxLength(50)]
		public string sub_mch_no_2 { get; set; }
        [Display(Name = "sub_no")]
        [MaxLength(50)]
		public string sub_no_2 { get; set; }
        [Display(Name = "timestamp")]
        [MaxLength(50)]
		public string timestamp_2 { get; set; }
        [Display(Name = "tin")]
        [MaxLength(50)]
		public string tin_2 { get; set; }
        [Display(Name = "user_account_name")]
        [MaxLength(150)]
		public string user_account_name_2 { get; set; }
        [Display(Name = "user_account_number")]
        [MaxLength(50)]
		public string user_account_number_2 { get; set; }
        [Display(Name = "user_bank_no")]
        [MaxLength(50)]
		public string user_bank_no_2 { get; set; }
        [Display(Name = "user_bank_verification_number")]
        [MaxLength(50)]
		public string user_bank_verification_number_2 { get; set; }
        [Display(Name = "user_gps")]
        [MaxLength(50)]
		public string user_gps_2 { get; set; }
        [Display(Name = "user_kyc_level")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="user_kyc_level_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? user_kyc_level_2 { get; set; }
        [Display(Name = "PayerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PayerFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PayerFK_2 { get; set; }
        [Display(Name = "PayeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName="PayeeFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PayeeFK_2 { get; set; }
        [Display(Name = "DateConfirmed")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName="DateConfirmed_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateConfirmed_2 { get; set; }
        [Display(Name = "EdReference")]
        [MaxLength(150)]
		public string EdReference_2 { get; set; }
        [Display(Name = "ClientName")]
        [MaxLength(50)]
		public string ClientName_2 { get; set; }


        private string _SysDataSP = "ErpGen_SysData_Json";
        #if REPEAT // built in WsNqrRequest_Search.cs
        [JsonIgnore]
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif


        public string Search()
        {
return @"
exec " + SysDataSP + @" 
@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)+ @",
@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
 (EntryID_1!=null?@"
, @WsNqrAPI_EntryID_1=" + Utils.valNull((EntryID_1!=null?EntryID_1.ToString():""), true):"") +
 (EntryID_2!=null?@"
 , @WsNqrAPI_EntryID_2=" + Utils.valNull((EntryID_2!=null?EntryID_2.ToString():""), true):"") +
 (WsNqrAPIFK_1!=null?@",@WsNqrAPI_WsNqrAPIFK_1="+Utils.valNull((WsNqrAPIFK_1!=null?WsNqrAPIFK_1.ToString():""), true):"") +
 (WsNqrAPIFK_2!=null?@",@WsNqrAPI_WsNqrAPIFK_2="+Utils.valNull((WsNqrAPIFK_2!=null?WsNqrAPIFK_2.ToString():""), true):"") +
 (RequestGuid_1!=null?@",@WsNqrAPI_RequestGuid_1="+Utils.valNull((RequestGuid_1), false):"") +
 (account_name_1!=null?@",@WsNqrAPI_account_name_1="+Utils.valNull((account_name_1), false):"") +
 (account_number_1!=null?@",@WsNqrAPI_account_number_1="+Utils.valNull((account_number_1), false):"") +
 (address_1!=null?@",@WsNqrAPI_address_1="+Utils.valNull((address_1), false):"") +
 (amount_1!=null?@",@WsNqrAPI_amount_1="+Utils.valNull((amount_1!=null?amount_1.ToString():""), true):"") +
 (amount_2!=null?@",@WsNqrAPI_amount_2="+Utils.valNull((amount_2!=null?amount_2.ToString():""), true):"") +
 (bank_no_1!=null?@",@WsNqrAPI_bank_no_1="+Utils.valNull((bank_no_1), false):"") +
 (bank_number_1!=null?@",@WsNqrAPI_bank_number_1="+Utils.valNull((bank_number_1), false):"") +
 (channel_1!=null?@",@WsNqrAPI_channel_1="+Utils.valNull((channel_1!=null?channel_1.ToString():""), true):"") +
 (channel_2!=null?@",@WsNqrAPI_channel_2="+Utils.valNull((channel_2!=null?channel_2.ToString():""), true):"") +
 (code_type_1!=null?@",@WsNqrAPI_code_type_1="+Utils.valNull((code_type_1!=null?code_type_1.ToString():""), true):"") +
 (code_type_2!=null?@",@WsNqrAPI_code_type_2="+Utils.valNull((code_type_2!=null?code_type_2.ToString():""), true):"") +
 (contact_1!=null?@",@WsNqrAPI_contact_1="+Utils.valNull((contact_1), false):"") +
 (email_1!=null?@",@WsNqrAPI_email_1="+Utils.valNull((email_1), false):"") +
 (end_time_1!=null?@",@WsNqrAPI_end_time_1="+Utils.valNull(Utils.ToDateString(end_time_1)):"") +
 (end_time_2!=null?@",@WsNqrAPI_end_time_2="+Utils.valNull(Utils.ToDateString(end_time_2)):"") +
 (fee_1!=null?@",@WsNqrAPI_fee_1="+Utils.valNull((fee_1!=null?fee_1.ToString():""), true):"") +
 (fee_2!=null?@",@WsNqrAPI_fee_2="+Utils.valNull((fee_2!=null?fee_2.ToString():""), true):"") +
 (institution_number_1!=null?@",@WsNqrAPI_institution_number_1="+Utils.valNull((institution_number_1), false):"") +
 (mch_no_1!=null?@",@WsNqrAPI_mch_no_1="+Utils.valNull((mch_no_1), false):"") +
 (name_1!=null?@",@WsNqrAPI_name_1="+Utils.valNull((name_1), false):"") +
 (order_no_1!=null?@",@WsNqrAPI_order_no_1="+Utils.valNull((order_no_1), false):"") +
 (order_sn_1!=null?@",@WsNqrAPI_order_sn_1="+Utils.valNull((order_sn_1), false):"") +
 (order_type_1!=null?@",@WsNqrAPI_order_type_1="+Utils.valNull((order_type_1!=null?order_type_1.ToString():""), true):"") +
 (order_type_2!=null?@",@WsNqrAPI_order_type_2="+Utils.valNull((order_type_2!=null?order_type_2.ToString():""), true):"") +
 (page_1!=null?@",@WsNqrAPI_page_1="+Utils.valNull((page_1!=null?page_1.ToString():""), true):"") +
 (page_2!=null?@",@WsNqrAPI_page_2="+Utils.valNull((page_2!=null?page_2.ToString():""), true):"") +
 (payee_account_name_1!=null?@",@WsNqrAPI_payee_account_name_1="+Utils.valNull((payee_account_name_1), false):"") +
 (payee_account_number_1!=null?@",@WsNqrAPI_payee_account_number_1="+Utils.valNull((payee_account_number_1), false):"") +
 (payee_bank_no_1!=null?@",@WsNqrAPI_payee_bank_no_1="+Utils.valNull((payee_bank_no_1), false):"") +
 (payee_bank_verification_number_1!=null?@",@WsNqrAPI_payee_bank_verification_number_1="+Utils.valNull((payee_bank_verification_number_1), false):"") +
 (payee_kyc_level_1!=null?@",@WsNqrAPI_payee_kyc_level_1="+Utils.valNull((payee_kyc_level_1!=null?payee_kyc_level_1.ToString():""), true):"") +
 (payee_kyc_level_2!=null?@",@WsNqrAPI_payee_kyc_level_2="+Utils.valNull((payee_kyc_level_2!=null?payee_kyc_level_2.ToString():""), true):"") +
 (payer_account_name_1!=null?@",@WsNqrAPI_payer_account_name_1="+Utils.valNull((payer_account_name_1), false):"") +
 (payer_account_number_1!=null?@",@WsNqrAPI_payer_account_number_1="+Utils.valNull((payer_account_number_1), false):"") +
 (payer_bank_no_1!=null?@",@WsNqrAPI_payer_bank_no_1="+Utils.valNull((payer_bank_no_1), false):"") +
 (payer_bank_verification_number_1!=null?@",@WsNqrAPI_payer_bank_verification_number_1="+Utils.valNull((payer_bank_verification_number_1), false):"") +
 (payer_kyc_level_1!=null?@",@WsNqrAPI_payer_kyc_level_1="+Utils.valNull((payer_kyc_level_1!=null?payer_kyc_level_1.ToString():""), true):"") +
 (payer_kyc_level_2!=null?@",@WsNqrAPI_payer_kyc_level_2="+Utils.valNull((payer_kyc_level_2!=null?payer_kyc_level_2.ToString():""), true):"") +
 (phone_1!=null?@",@WsNqrAPI_phone_1="+Utils.valNull((phone_1!=null?phone_1.ToString():""), true):"") +
 (phone_2!=null?@",@WsNqrAPI_phone_2="+Utils.valNull((phone_2!=null?phone_2.ToString():""), true):"") +
 (phone_number_1!=null?@",@WsNqrAPI_phone_number_1="+Utils.valNull((phone_number_1!=null?phone_number_1.ToString():""), true):"") +
 (phone_number_2!=null?@",@WsNqrAPI_phone_number_2="+Utils.valNull((phone_number_2!=null?phone_number_2.ToString():""), true):"") +
 (qr_cate_1!=null?@",@WsNqrAPI_qr_cate_1="+Utils.valNull((qr_cate_1!=null?qr_cate_1.ToString():""), true):"") +
 (qr_cate_2!=null?@",@WsNqrAPI_qr_cate_2="+Utils.valNull((qr_cate_2!=null?qr_cate_2.ToString():""), true):"") +
 (sign_1!=null?@",@WsNqrAPI_sign_1="+Utils.valNull((sign_1), false):"") +
 (start_time_1!=null?@",@WsNqrAPI_start_time_1="+Utils.valNull(Utils.ToDateString(start_time_1)):"") +
 (start_time_2!=null?@",@WsNqrAPI_start_time_2="+Utils.valNull(Utils.ToDateString(start_time_2)):"") +
 (sub_amount_1!=null?@",@WsNqrAPI_sub_amount_1="+Utils.valNull((sub_amount_1!=null?sub_amount_1.ToString():""), true):"") +
 (sub_amount_2!=null?@",@WsNqrAPI_sub_amount_2="+Utils.valNull((sub_amount_2!=null?sub_amount_2.ToString():""), true):"") +
 (sub_fixed_1!=null?@",@WsNqrAPI_sub_fixed_1="+Utils.valNull((sub_fixed_1!=null?sub_fixed_1.ToString():""), true):"") +
 (sub_fixed_2!=null?@",@WsNqrAPI_sub_fixed_2="+Utils.valNull((sub_fixed_2!=null?sub_fixed_2.ToString():""), true):"") +
 (sub_mch_no_1!=null?@",@WsNqrAPI_sub_mch_no_1="+Utils.valNull((sub_mch_no_1), false):"") +
 (sub_no_1!=null?@",@WsNqrAPI_sub_no_1="+Utils.valNull((sub_no_1), false):"") +
 (timestamp_1!=null?@",@WsNqrAPI_timestamp_1="+Utils.valNull((timestamp_1), false):"") +
 (tin_1!=null?@",@WsNqrAPI_tin_1="+Utils.valNull((tin_1), false):"") +
 (user_account_name_1!=null?@",@WsNqrAPI_user_account_name_1="+Utils.valNull((user_account_name_1), false):"") +
 (user_account_number_1!=null?@",@WsNqrAPI_user_account_number_1="+Utils.valNull((user_account_number_1), false):"") +
 (user_bank_no_1!=null?@",@WsNqrAPI_user_bank_no_1="+Utils.valNull((user_bank_no_1), false):"") +
 (user_bank_verification_number_1!=null?@",@WsNqrAPI_user_bank_verification_number_1="+Utils.valNull((user_bank_verification_number_1), false):"") +
 (user_gps_1!=null?@",@WsNqrAPI_user_gps_1="+Utils.valNull((user_gps_1), false):"") +
 (user_kyc_level_1!=null?@",@WsNqrAPI_user_kyc_level_1="+Utils.valNull((user_kyc_level_1!=null?user_kyc_level_1.ToString():""), true):"") +
 (user_kyc_level_2!=null?@",@WsNqrAPI_user_kyc_level_2="+Utils.valNull((user_kyc_level_2!=null?user_kyc_level_2.ToString():""), true):"") +
 (PayerFK_1!=null?@",@WsNqrAPI_PayerFK_1="+Utils.valNull((PayerFK_1!=null?PayerFK_1.ToString():""), true):"") +
 (PayerFK_2!=null?@",@WsNqrAPI_PayerFK_2="+Utils.valNull((PayerFK_2!=null?PayerFK_2.ToString():""), true):"") +
 (PayeeFK_1!=null?@",@WsNqrAPI_PayeeFK_1="+Utils.valNull((PayeeFK_1!=null?PayeeFK_1.ToString():""), true):"") +
 (PayeeFK_2!=null?@",@WsNqrAPI_PayeeFK_2="+Utils.valNull((PayeeFK_2!=null?PayeeFK_2.ToString():""), true):"") +
 (DateConfirmed_1!=null?@",@WsNqrAPI_DateConfirmed_1="+Utils.valNull(Utils.ToDateString(DateConfirmed_1)):"") +
 (DateConfirmed_2!=null?@",@WsNqrAPI_DateConfirmed_2="+Utils.valNull(Utils.ToDateString(DateConfirmed_2)):"") +
 (EdReference_1!=null?@",@WsNqrAPI_EdReference_1="+Utils.valNull((EdReference_1), false):"") +
 (ClientName_1!=null?@",@WsNqrAPI_ClientName_1="+Utils.valNull((ClientName_1), false):"") +
"";

        }
	}
}
