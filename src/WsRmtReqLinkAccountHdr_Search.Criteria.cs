using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtReqLinkAccountHdr_Search
    {
        public WsRmtReqLinkAccountHdr_Search() { }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? WsRmtGatewayFunctionsFK_1 { get; set; }
        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WsRmtGatewayFunctionsFK_2 { get; set; }


        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_1 { get; set; }
        [Display(Name = "REQUEST_ID")]
        [MaxLength(500)]
        public string REQUEST_ID_2 { get; set; }


        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public string MERCHANT_ID_1 { get; set; }
        [Display(Name = "MERCHANT_ID")]
        [MaxLength(500)]
        public string MERCHANT_ID_2 { get; set; }


        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_1 { get; set; }
        [Display(Name = "REQUEST_TS")]
        [MaxLength(500)]
        public string REQUEST_TS_2 { get; set; }


        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_1 { get; set; }
        [Display(Name = "REQUEST_HASH")]
        [MaxLength(150)]
        public string REQUEST_HASH_2 { get; set; }


        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_1 { get; set; }
        [Display(Name = "SenderName")]
        [MaxLength(150)]
        public string SenderName_2 { get; set; }


        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_1 { get; set; }
        [Display(Name = "SenderId")]
        [MaxLength(50)]
        public string SenderId_2 { get; set; }


        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1 { get; set; }
        [Display(Name = "SenderFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SenderFK_2 { get; set; }


        private string _SysDataSP = "moe.Pr_WsRmtReqLinkAccountHdr_GetData";
        #if REPEAT // built in WsRmtReqLinkAccountHdr_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "EXEC [" + (SysDataSP == null ? null : SysDataSP.Replace("]", "]]").Replace(".", "].[")) + "] @SessionUserID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "U") + "', @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "U") + "'" +

(!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +

(!WsRmtGatewayFunctionsFK_1.HasValue ? "" : ", @WsRmtGatewayFunctionsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) +
                (!WsRmtGatewayFunctionsFK_2.HasValue ? "" : ", @WsRmtGatewayFunctionsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) +

 (REQUEST_ID_1 == null ? "" : ", @REQUEST_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull((REQUEST_ID_1), false)) +

 (MERCHANT_ID_1 == null ? "" : ", @MERCHANT_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull((MERCHANT_ID_1), false)) +

 (REQUEST_TS_1 == null ? "" : ", @REQUEST_TS_1 = " + ErpWeb.Services.MyCode.Utils.valNull((REQUEST_TS_1), false)) +

 (REQUEST_HASH_1 == null ? "" : ", @REQUEST_HASH_1 = " + ErpWeb.Services.MyCode.Utils.valNull((REQUEST_HASH_1), false)) +

 (SenderName_1 == null ? "" : ", @SenderName_1 = " + ErpWeb.Services.MyCode.Utils.valNull((SenderName_1), false)) +

 (SenderId_1 == null ? "" : ", @SenderId_1 = " + ErpWeb.Services.MyCode.Utils.valNull((SenderId_1), false)) +

(!SenderFK_1.HasValue ? "" : ", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true)) +
                (!SenderFK_2.HasValue ? "" : ", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true));
        }




    }
}
