using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtUnLinkAccountHdr_Search
    {

        #region Model Info

        //Model Name: "WsRmtUnLinkAccountHdr_Search";

        #endregion

        #region Model Properties

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtGatewayFunctionsFK_1 { get; set; }

        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_1 { get; set; }

        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public string MERCHANT_ID_1 { get; set; }

        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_1 { get; set; }

        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_1 { get; set; }

        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_1 { get; set; }

        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_1 { get; set; }

        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "WsRmtGatewayFunctionsFK_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtGatewayFunctionsFK_2 { get; set; }

        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_2 { get; set; }

        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public string MERCHANT_ID_2 { get; set; }

        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_2 { get; set; }

        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_2 { get; set; }

        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_2 { get; set; }

        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_2 { get; set; }

        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SenderFK_1",
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SenderFK_2 { get; set; }

        private string _SysDataSP = "spDTO";
        #if REPEAT // built in Search.WsRmtUnLinkAccountHdr.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        private static string QuoteText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        public string Search()
        {
            return @"SELECT 
          * FROM fnInfo('" + QuoteText(SysDataSP) + @"', " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
           + (EntryID_1.HasValue ? ", EntryID = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2.HasValue ? ", EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (WsRmtGatewayFunctionsFK_1.HasValue ? ", WsRmtGatewayFunctionsFK = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true) : "")
                    + (WsRmtGatewayFunctionsFK_2.HasValue ? ", WsRmtGatewayFunctionsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true) : "")
                    + (REQUEST_ID_1 != null ? ", REQUEST_ID = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_ID_1) : "")
                    + (MERCHANT_ID_1 != null ? ", MERCHANT_ID = " + ErpWeb.Services.MyCode.Utils.valNull(MERCHANT_ID_1) : "")
                    + (REQUEST_TS_1 != null ? ", REQUEST_TS = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_TS_1) : "")
                    + (REQUEST_HASH_1 != null ? ", REQUEST_HASH = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_HASH_1) : "")
                    + (SenderName_1 != null ? ", SenderName = " + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1) : "")
                    + (SenderId_1 != null ? ", SenderId = " + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1) : "")
                    + (SenderFK_1.HasValue ? ", SenderFK = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true) : "")
                    + (SenderFK_2.HasValue ? ", SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true) : "") + ")";
        }

        #endregion
    }

}
