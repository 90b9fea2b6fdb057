using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
namespace ErpWeb.Services.Models {
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsCalrariaBulkTransferTrans_Search {
        string _sysDataSP = "SysDataSP";
        int? _EntryID_1 = null;
        int? _WsCalrariaBulkTransferFK_1 = null;
        decimal? _Amount_1 = null;
        DateTime? _PaymentDate_1 = null;
        string _ScheduleId_1 = null;
        string _Narration_1 = null;
        string _ReferenceNumber_1 = null;
        string _BeneficiaryAccountName_1 = null;
        string _BeneficiaryAccountNumber_1 = null;
        string _BeneficiaryBankCode_1 = null;
        string _Hash_1 = null;
        int? _VendorFK_1 = null;
        string _ResponseCode_1 = null;
        string _ResponseMessage_1 = null;
        bool? _IsSuccessful_1 = null;
        string _Errors_1 = null;
        int? _EntryID_2 = null;
        int? _WsCalrariaBulkTransferFK_2 = null;
        decimal? _Amount_2 = null;
        DateTime? _PaymentDate_2 = null;
        string _ScheduleId_2 = null;
        string _Narration_2 = null;
        string _ReferenceNumber_2 = null;
        string _BeneficiaryAccountName_2 = null;
        string _BeneficiaryAccountNumber_2 = null;
        string _BeneficiaryBankCode_2 = null;
        string _Hash_2 = null;
        int? _VendorFK_2 = null;
        string _ResponseCode_2 = null;
        string _ResponseMessage_2 = null;
        bool? _IsSuccessful_2 = null;
        string _Errors_2 = null;
        public WsCalrariaBulkTransferTrans_Search() {
        }
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        [Display(Name = "WsCalrariaBulkTransferFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> WsCalrariaBulkTransferFK_1 { get { return _WsCalrariaBulkTransferFK_1; } set { _WsCalrariaBulkTransferFK_1 = value; } }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "Amount")]
        public Nullable<decimal> Amount_1 { get { return _Amount_1; } set { _Amount_1 = value; } }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PaymentDate")]
        public Nullable<DateTime> PaymentDate_1 { get { return _PaymentDate_1; } set { _PaymentDate_1 = value; } }
        [MaxLength(50)]
        [Display(Name = "ScheduleId")]
        public string ScheduleId_1 { get { return _ScheduleId_1; } set { _ScheduleId_1 = value; } }
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_1 { get { return _Narration_1; } set { _Narration_1 = value; } }
        [MaxLength(50)]
        [Display(Name = "ReferenceNumber")]
        public string ReferenceNumber_1 { get { return _ReferenceNumber_1; } set { _ReferenceNumber_1 = value; } }
        [MaxLength(250)]
        [Display(Name = "BeneficiaryAccountName")]
        public string BeneficiaryAccountName_1 { get { return _BeneficiaryAccountName_1; } set { _BeneficiaryAccountName_1 = value; } }
        [MaxLength(50)]
        [Display(Name = "BeneficiaryAccountNumber")]
        public string BeneficiaryAccountNumber_1 { get { return _BeneficiaryAccountNumber_1; } set { _BeneficiaryAccountNumber_1 = value; } }
        [MaxLength(50)]
        [Display(Name = "BeneficiaryBankCode")]
        public string BeneficiaryBankCode_1 { get { return _BeneficiaryBankCode_1; } set { _BeneficiaryBankCode_1 = value; } }
        [MaxLength(250)]
        [Display(Name = "Hash")]
        public string Hash_1 { get { return _Hash_1; } set { _Hash_1 = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VendorFK")]
        public Nullable<int> VendorFK_1 { get { return _VendorFK_1; } set { _VendorFK_1 = value; } }
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_1 { get { return _ResponseCode_1; } set { _ResponseCode_1 = value; } }
        [MaxLength(250)]
        [Display(Name = "ResponseMessage")]
        public string ResponseMessage_1 { get { return _ResponseMessage_1; } set { _ResponseMessage_1 = value; } }
        [Display(Name = "IsSuccessful")]
        public Nullable<bool> IsSuccessful_1 { get { return _IsSuccessful_1; } set { _IsSuccessful_1 = value; } }
        [MaxLength(250)]
        [Display(Name = "Errors")]
        public string Errors_1 { get { return _Errors_1; } set { _Errors_1 = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsCalrariaBulkTransferFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "WsCalrariaBulkTransferFK")]
        public Nullable<int> WsCalrariaBulkTransferFK_2 { get { return _WsCalrariaBulkTransferFK_2; } set { _WsCalrariaBulkTransferFK_2 = value; } }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Amount")]
        public Nullable<decimal> Amount_2 { get { return _Amount_2; } set { _Amount_2 = value; } }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PaymentDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PaymentDate")]
        public Nullable<DateTime> PaymentDate_2 { get { return _PaymentDate_2; } set { _PaymentDate_2 = value; } }
        [MaxLength(50)]
        [Display(Name = "ScheduleId")]
        public string ScheduleId_2 { get { return _ScheduleId_2; } set { _ScheduleId_2 = value; } }
        [MaxLength(150)]
        [Display(Name = "Narration")]
        public string Narration_2 { get { return _Narration_2; } set { _Narration_2 = value; } }
        [MaxLength(50)]
        [Display(Name = "ReferenceNumber")]
        public string ReferenceNumber_2 { get { return _ReferenceNumber_2; } set { _ReferenceNumber_2 = value; } }
        [MaxLength(250)]
        [Display(Name = "BeneficiaryAccountName")]
        public string BeneficiaryAccountName_2 { get { return _BeneficiaryAccountName_2; } set { _BeneficiaryAccountName_2 = value; } }
        [MaxLength(50)]
        [Display(Name = "BeneficiaryAccountNumber")]
        public string BeneficiaryAccountNumber_2 { get { return _BeneficiaryAccountNumber_2; } set { _BeneficiaryAccountNumber_2 = value; } }
        [MaxLength(50)]
        [Display(Name = "BeneficiaryBankCode")]
        public string BeneficiaryBankCode_2 { get { return _BeneficiaryBankCode_2; } set { _BeneficiaryBankCode_2 = value; } }
        [MaxLength(250)]
        [Display(Name = "Hash")]
        public string Hash_2 { get { return _Hash_2; } set { _Hash_2 = value; } }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VendorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "VendorFK")]
        public Nullable<int> VendorFK_2 { get { return _VendorFK_2; } set { _VendorFK_2 = value; } }
        [MaxLength(10)]
        [Display(Name = "ResponseCode")]
        public string ResponseCode_2 { get { return _ResponseCode_2; } set { _ResponseCode_2 = value; } }
        [MaxLength(250)]
        [Display(Name = "ResponseMessage")]
        public string ResponseMessage_2 { get { return _ResponseMessage_2; } set { _ResponseMessage_2 = value; } }
        [Display(Name = "IsSuccessful")]
        public Nullable<bool> IsSuccessful_2 { get { return _IsSuccessful_2; } set { _IsSuccessful_2 = value; } }
        [MaxLength(250)]
        [Display(Name = "Errors")]
        public string Errors_2 { get { return _Errors_2; } set { _Errors_2 = value; } }
        #if REPEAT // built in WsCalrariaBulkTransferTrans_Search.cs
        public string Search() {
            return "exec " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "0")
                + (EntryID_1.HasValue == false ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2.HasValue == false ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (WsCalrariaBulkTransferFK_1.HasValue == false ? "" : ",@WsCalrariaBulkTransferFK_1=" + Utils.valNull(WsCalrariaBulkTransferFK_1.ToString(), true))
                + (WsCalrariaBulkTransferFK_2.HasValue == false ? "" : ",@WsCalrariaBulkTransferFK_2=" + Utils.valNull(WsCalrariaBulkTransferFK_2.ToString(), true))
                + (Amount_1.HasValue == false ? "" : ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2.HasValue == false ? "" : ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PaymentDate_1.HasValue == false ? "" : ",@PaymentDate_1=" + Utils.valNull(Utils.ToDateString(PaymentDate_1)))
                + (PaymentDate_2.HasValue == false ? "" : ",@PaymentDate_2=" + Utils.valNull(Utils.ToDateString(PaymentDate_2)))
                + (ScheduleId_1 == null ? "" : ",@ScheduleId_1=" + Utils.valNull(ScheduleId_1, false))
                + (Narration_1 == null ? "" : ",@Narration_1=" + Utils.valNull(Narration_1, false))
                + (ReferenceNumber_1 == null ? "" : ",@ReferenceNumber_1=" + Utils.valNull(ReferenceNumber_1, false))
                + (BeneficiaryAccountName_1 == null ? "" : ",@BeneficiaryAccountName_1=" + Utils.valNull(BeneficiaryAccountName_1, false))
                + (BeneficiaryAccountNumber_1 == null ? "" : ",@BeneficiaryAccountNumber_1=" + Utils.valNull(BeneficiaryAccountNumber_1, false))
                + (BeneficiaryBankCode_1 == null ? "" : ",@BeneficiaryBankCode_1=" + Utils.valNull(BeneficiaryBankCode_1, false))
                + (Hash_1 == null ? "" : ",@Hash_1=" + Utils.valNull(Hash_1, false))
                + (VendorFK_1.HasValue == false ? "" : ",@VendorFK_1=" + Utils.valNull(VendorFK_1.ToString(), true))
                + (VendorFK_2.HasValue == false ? "" : ",@VendorFK_2=" + Utils.valNull(VendorFK_2.ToString(), true))
                + (ResponseCode_1 == null ? "" : ",@ResponseCode_1=" + Utils.valNull(ResponseCode_1, false))
                + (ResponseMessage_1 == null ? "" : ",@ResponseMessage_1=" + Utils.valNull(ResponseMessage_1, false))
                + (IsSuccessful_1.HasValue == false ? "" : ",@IsSuccessful_1=" + Utils.valNull(IsSuccessful_1.ToString(), true))
                + (Errors_1 == null ? "" : ",@Errors_1=" + Utils.valNull(Errors_1, false));
        }
        #endif
    }
}
