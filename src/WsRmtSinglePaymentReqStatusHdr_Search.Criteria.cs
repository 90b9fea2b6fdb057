using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtSinglePaymentReqStatusHdr_Search
    {
        string _SysDataSP = "[dbo].[spWsRmtSinglePaymentReqStatusHdr]";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        #if REPEAT // built in WsRmtSinglePaymentReqStatusHdr_Search.cs
        public string Search()
        {
            return "exec " + SysDataSP + " 3777, " + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @Sys_Row_ID = " + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ""
            + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (WsRmtGatewayFunctionsFK_1 == null ? "" : ", @WsRmtGatewayFunctionsFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true))
            + (WsRmtGatewayFunctionsFK_2 == null ? "" : ", @WsRmtGatewayFunctionsFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true))
            + (REQUEST_ID_1 == null ? "" : ", @REQUEST_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_ID_1))
            + (MERCHANT_ID_1 == null ? "" : ", @MERCHANT_ID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MERCHANT_ID_1))
            + (REQUEST_TS_1 == null ? "" : ", @REQUEST_TS_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_TS_1))
            + (REQUEST_HASH_1 == null ? "" : ", @REQUEST_HASH_1 = " + ErpWeb.Services.MyCode.Utils.valNull(REQUEST_HASH_1))
            + (SenderName_1 == null ? "" : ", @SenderName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderName_1))
            + (SenderId_1 == null ? "" : ", @SenderId_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderId_1))
            + (SenderFK_1 == null ? "" : ", @SenderFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true))
            + (SenderFK_2 == null ? "" : ", @SenderFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true))
            ;
        }
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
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
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_1 { get; set; }


        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "WsRmtGatewayFunctionsFK")]
        [GenericCompare(CompareToPropertyName = "WsRmtGatewayFunctionsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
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
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SenderFK_2 { get; set; }


    }
}
