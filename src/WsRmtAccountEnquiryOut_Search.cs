using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    #region Search Class ******************************************************

    public partial class WsRmtAccountEnquiryOut_Search
    {

        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        private int? _WsRmtAccountEnquiryHdrFK_1;
        [Display(Name = "WsRmtAccountEnquiryHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtAccountEnquiryHdrFK_1 { get => _WsRmtAccountEnquiryHdrFK_1; set => _WsRmtAccountEnquiryHdrFK_1 = value; }

        private int? _WsRmtAccountEnquiryHdrFK_2;
        [Display(Name = "WsRmtAccountEnquiryHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtAccountEnquiryHdrFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtAccountEnquiryHdrFK_2 { get => _WsRmtAccountEnquiryHdrFK_2; set => _WsRmtAccountEnquiryHdrFK_2 = value; }

        private string _accountName_1;
        [Display(Name = "accountName")]
        [MaxLength(250)]
        public string accountName_1 { get => _accountName_1; set => _accountName_1 = value; }

        private string _accountName_2;
        [Display(Name = "accountName")]
        [MaxLength(250)]
        public string accountName_2 { get => _accountName_2; set => _accountName_2 = value; }

        private string _accountNo_1;
        [MaxLength(400)]
        [Display(Name = "accountNo")]
        public string accountNo_1 { get => _accountNo_1; set => _accountNo_1 = value; }

        private string _accountNo_2;
        [MaxLength(400)]
        [Display(Name = "accountNo")]
        public string accountNo_2 { get => _accountNo_2; set => _accountNo_2 = value; }
        private string _responseId_1;
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_1 { get => _responseId_1; set => _responseId_1 = value; }

        private string _responseId_2;
        [MaxLength(500)]
        [Display(Name = "responseId")]
        public string responseId_2 { get => _responseId_2; set => _responseId_2 = value; }

        private string _responseCode_1;
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1 { get => _responseCode_1; set => _responseCode_1 = value; }

        private string _responseCode_2;
        [MaxLength(500)]
        [Display(Name = "responseCode")]
        public string responseCode_2 { get => _responseCode_2; set => _responseCode_2 = value; }
        private string _status_1;
        [MaxLength(500)]
        [Display(Name = "status")]
        public string status_1 { get => _status_1; set => _status_1 = value; }

        private string _status_2;
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_2 { get => _status_2; set => _status_2 = value; }
        private string _responseDescription_1;
        [MaxLength(250)]
        [Display(Name = "responseDescription")]
        public string responseDescription_1 { get => _responseDescription_1; set => _responseDescription_1 = value; }

        private string _responseDescription_2;
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2 { get => _responseDescription_2; set => _responseDescription_2 = value; }

        private string _SysDataSP = "WsRmtAccountEnquiryOutSearch";
        #if REPEAT // built in WsRmtAccountEnquiryOut.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return "exec " + SysDataSP + " " +
            "@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (WsRmtAccountEnquiryHdrFK_1 == null ? "" : ",@WsRmtAccountEnquiryHdrFK_1=" + MyCode.Utils.valNull(WsRmtAccountEnquiryHdrFK_1.ToString(), true)) +
            (WsRmtAccountEnquiryHdrFK_2 == null ? "" : ",@WsRmtAccountEnquiryHdrFK_2=" + MyCode.Utils.valNull(WsRmtAccountEnquiryHdrFK_2.ToString(), true)) +
            (accountName_1 == null ? "" : ",@accountName_1=" + MyCode.Utils.valNull(accountName_1, false)) +
            (accountNo_1 == null ? "" : ",@accountNo_1=" + MyCode.Utils.valNull(accountNo_1, false)) +
            (responseId_1 == null ? "" : ",@responseId_1=" + MyCode.Utils.valNull(responseId_1, false)) +
            (responseCode_1 == null ? "" : ",@responseCode_1=" + MyCode.Utils.valNull(responseCode_1, false)) +
            (status_1 == null ? "" : ",@status_1=" + MyCode.Utils.valNull(status_1, false)) +
            (responseDescription_1 == null ? "" : ",@responseDescription_1=" + MyCode.Utils.valNull(responseDescription_1, false)) +
                "";
        }
        #endif
    }
    #endregion Search Class
}
