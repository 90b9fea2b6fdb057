namespace ErpWeb.Services.Models
{
    public partial class WsRmtUnLinkAccountIn_Search
    {
        #if REPEAT // built in WsRmtUnLinkAccountIn_Search.cs
        public string SysDataSP { private get; set; } = A.OTWB.B(999608);
        #endif

        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525)) + (EntryID_1.HasValue ? A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true) : string.Empty) + (!EntryID_2.HasValue ? string.Empty : A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (!WsRmtUnLinkAccountHdrFK_1.HasValue ? string.Empty : A.OTWB.B(999661) + MyCode.Utils.valNull(WsRmtUnLinkAccountHdrFK_1.ToString(), true)) + (!WsRmtUnLinkAccountHdrFK_2.HasValue ? string.Empty : A.OTWB.B(999724) + MyCode.Utils.valNull(WsRmtUnLinkAccountHdrFK_2.ToString(), true)) + (accountToken_1 == null ? string.Empty : A.OTWB.B(999787) + MyCode.Utils.valNull(accountToken_1, false)) + (!DatePosted_1.HasValue ? string.Empty : A.OTWB.B(591996) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePosted_1))) + (!DatePosted_2.HasValue ? string.Empty : A.OTWB.B(592033) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DatePosted_2))) + (TransactionId_1 == null ? string.Empty : A.OTWB.B(980315) + MyCode.Utils.valNull(this.TransactionId_1, false));
        }
    }
}
