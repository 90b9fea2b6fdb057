namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtUnLinkAccountHdr_Search
    {
        public string SysDataSP { private get; set; } = A.OTWB.B(999077);

        #if REPEAT // built in WsRmtUnLinkAccountHdr_Search.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!WsRmtGatewayFunctionsFK_1.HasValue ? "" : A.OTWB.B(979156) + MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_1.ToString(), true)) + (!WsRmtGatewayFunctionsFK_2.HasValue ? "" : A.OTWB.B(979219) + MyCode.Utils.valNull(WsRmtGatewayFunctionsFK_2.ToString(), true)) + (REQUEST_ID_1 == null ? "" : A.OTWB.B(979282) + MyCode.Utils.valNull(REQUEST_ID_1, false)) + (MERCHANT_ID_1 == null ? "" : A.OTWB.B(979319) + MyCode.Utils.valNull(MERCHANT_ID_1, false)) + (REQUEST_TS_1 == null ? "" : A.OTWB.B(979358) + MyCode.Utils.valNull(REQUEST_TS_1, false)) + (REQUEST_HASH_1 == null ? "" : A.OTWB.B(979395) + MyCode.Utils.valNull(REQUEST_HASH_1, false)) + (SenderName_1 == null ? "" : A.OTWB.B(979436) + MyCode.Utils.valNull(SenderName_1, false)) + (SenderId_1 == null ? "" : A.OTWB.B(979473) + MyCode.Utils.valNull(SenderId_1, false)) + (!SenderFK_1.HasValue ? "" : A.OTWB.B(190321) + MyCode.Utils.valNull(SenderFK_1.ToString(), true)) + (!SenderFK_2.HasValue ? "" : A.OTWB.B(190354) + MyCode.Utils.valNull(SenderFK_2.ToString(), true));
        }
        #endif
    }
}
