using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexAccountBalance_Search
    {
        #region Local Table

        #if REPEAT // built in WsSynenexAccountBalance_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        private string _SysDataSP = OTWB.B( 1108426);
        #endif

        #if REPEAT // built in WsSynenexAccountBalance_Search.Criteria.cs
        public string Search()
        {
            return OTWB.B( 5722) + SysDataSP + OTWB.B( 16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B( 1525)) + OTWB.B( 16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B( 1525)) + (EntryID_1 == null ? "" : OTWB.B( 16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : OTWB.B( 16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (WsNibssppApiFK_1 == null ? "" : OTWB.B( 1008957) + MyCode.Utils.valNull(WsNibssppApiFK_1.ToString(), true)) + (WsNibssppApiFK_2 == null ? "" : OTWB.B( 1009002) + MyCode.Utils.valNull(WsNibssppApiFK_2.ToString(), true)) + (RequestID_1 == null ? "" : OTWB.B( 1108481) + MyCode.Utils.valNull(RequestID_1, false)) + (Username_1 == null ? "" : OTWB.B( 1017341) + MyCode.Utils.valNull(Username_1, false)) + (RequestDate_1 == null ? "" : OTWB.B( 454121) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_1))) + (RequestDate_2 == null ? "" : OTWB.B( 454160) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(RequestDate_2))) + (HashedPassword_1 == null ? "" : OTWB.B( 1108516) + MyCode.Utils.valNull(HashedPassword_1, false)) + (WsSynenexChannelCodeFK_1 == null ? "" : OTWB.B( 1108561) + MyCode.Utils.valNull(WsSynenexChannelCodeFK_1.ToString(), true)) + (WsSynenexChannelCodeFK_2 == null ? "" : OTWB.B( 1108618) + MyCode.Utils.valNull(WsSynenexChannelCodeFK_2.ToString(), true)) + (ResponseCode_1 == null ? "" : OTWB.B( 939936) + MyCode.Utils.valNull(ResponseCode_1, false)) + (ResponseDate_1 == null ? "" : OTWB.B( 1047120) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_1))) + (ResponseDate_2 == null ? "" : OTWB.B( 1047161) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ResponseDate_2))) + (NumberOfRecords_1 == null ? "" : OTWB.B( 1108675) + MyCode.Utils.valNull(NumberOfRecords_1.ToString(), true)) + (NumberOfRecords_2 == null ? "" : OTWB.B( 1108722) + MyCode.Utils.valNull(NumberOfRecords_2.ToString(), true));
        }
        #endif
        #endregion
    }
}
