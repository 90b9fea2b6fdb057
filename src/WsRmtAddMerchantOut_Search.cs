using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Text;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtAddMerchantOut_Search
    {
        #region Constructor 

        #if REPEAT // built in WsRmtAddMerchantOut.cs
        public WsRmtAddMerchantOut_Search() { }
        #endif

        #endregion

        #region Properties

        private int? _EntryID_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [Display(Name = "EntryID")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        private int? _WsRmtAddMerchantHdrFK_1;
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WsRmtAddMerchantHdrFK")]

        public int? WsRmtAddMerchantHdrFK_1 { get { return _WsRmtAddMerchantHdrFK_1; } set { _WsRmtAddMerchantHdrFK_1 = value; } }
        private string _merchantId_1;
        [MaxLength(500)]

        [Display(Name = "merchantId")]
        public string merchantId_1 { get { return _merchantId_1; } set { _merchantId_1 = value; } }
        private string _merchantStatus_1;
        [MaxLength(500)]

        [Display(Name = "merchantStatus")]
        public string merchantStatus_1 { get { return _merchantStatus_1; } set { _merchantStatus_1 = value; } }
        private string _responseId_1;
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_1 { get { return _responseId_1; } set { _responseId_1 = value; } }
        private string _responseCode_1;
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_1 { get { return _responseCode_1; } set { _responseCode_1 = value; } }
        private string _status_1;
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_1 { get { return _status_1; } set { _status_1 = value; } }
        private string _responseDescription_1;
        [MaxLength(250)]

        [Display(Name = "responseDescription")]
        public string responseDescription_1 { get { return _responseDescription_1; } set { _responseDescription_1 = value; } }
        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        private int? _WsRmtAddMerchantHdrFK_2;
        [Display(Name = "WsRmtAddMerchantHdrFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtAddMerchantHdrFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtAddMerchantHdrFK_2 { get { return _WsRmtAddMerchantHdrFK_2; } set { _WsRmtAddMerchantHdrFK_2 = value; } }
        private string _merchantId_2;
        [MaxLength(500)]

        [Display(Name = "merchantId")]
        public string merchantId_2 { get { return _merchantId_2; } set { _merchantId_2 = value; } }
        private string _merchantStatus_2;
        [MaxLength(500)]

        [Display(Name = "merchantStatus")]
        public string merchantStatus_2 { get { return _merchantStatus_2; } set { _merchantStatus_2 = value; } }
        private string _responseId_2;
        [Display(Name = "responseId")]
        [MaxLength(500)]
        public string responseId_2 { get { return _responseId_2; } set { _responseId_2 = value; } }
        private string _responseCode_2;
        [Display(Name = "responseCode")]
        [MaxLength(500)]
        public string responseCode_2 { get { return _responseCode_2; } set { _responseCode_2 = value; } }
        private string _status_2;
        [Display(Name = "status")]
        [MaxLength(500)]
        public string status_2 { get { return _status_2; } set { _status_2 = value; } }
        private string _responseDescription_2;
        [Display(Name = "responseDescription")]
        [MaxLength(250)]
        public string responseDescription_2 { get { return _responseDescription_2; } set { _responseDescription_2 = value; } }
        private string _SysDataSP = "SysData_sp";
        #if REPEAT // built in WsRmtAddMerchantOut.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        #endregion

        #region Methods

        public string Search()
        {
            StringBuilder sbSearch = new StringBuilder("Exec " + SysDataSP + " @Entry='WsRmtAddMerchantOut_Search'");
            sbSearch.Append(",@UserCd=" + Utils.GetSessionValue(Sessions.UserEntryID));
            sbSearch.Append(",@UserSes=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)));

            sbSearch.Append(EntryID_1 == null ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)));
            sbSearch.Append(EntryID_2 == null ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)));
            sbSearch.Append(WsRmtAddMerchantHdrFK_1 == null ? "" : (",@WsRmtAddMerchantHdrFK_1=" + Utils.valNull(WsRmtAddMerchantHdrFK_1.ToString(), true)));
            sbSearch.Append(WsRmtAddMerchantHdrFK_2 == null ? "" : (",@WsRmtAddMerchantHdrFK_2=" + Utils.valNull(WsRmtAddMerchantHdrFK_2.ToString(), true)));
            sbSearch.Append(merchantId_1 == null ? "" : (",@merchantId_1=" + Utils.valNull(merchantId_1, false)));
            sbSearch.Append(merchantStatus_1 == null ? "" : (",@merchantStatus_1=" + Utils.valNull(merchantStatus_1, false)));
            sbSearch.Append(responseId_1 == null ? "" : (",@responseId_1=" + Utils.valNull(responseId_1, false)));
            sbSearch.Append(responseCode_1 == null ? "" : (",@responseCode_1=" + Utils.valNull(responseCode_1, false)));
            sbSearch.Append(status_1 == null ? "" : (",@status_1=" + Utils.valNull(status_1, false)));
            sbSearch.Append(responseDescription_1 == null ? "" : (",@responseDescription_1=" + Utils.valNull(responseDescription_1, false)));
            return sbSearch.ToString();
        }

        #endregion
    }
}
