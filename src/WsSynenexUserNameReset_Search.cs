using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsSynenexUserNameReset_Search
    {
        string _A = "EntrpriseERP_Middleware";
        #if REPEAT // built in WsSynenexUserNameReset_Search.Criteria.cs
        public string SysDataSP { set { _A = value; } private get { return _A; } }
        #endif
        public WsSynenexUserNameReset_Search() { }
        #if REPEAT // built in WsSynenexUserNameReset_Search.Criteria.cs
        public string Search()
        {
            return "{EXEC [" + SysDataSP + "].base_Search @EntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @I='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!WsNibssppApiFK_1.HasValue ? "" : ", @WsNibssppApiFK_1=" + Utils.valNull(WsNibssppApiFK_1.ToString(), true)) + (!WsNibssppApiFK_2.HasValue ? "" : ", @WsNibssppApiFK_2=" + Utils.valNull(WsNibssppApiFK_2.ToString(), true)) + (RequestID_1 == null ? "" : ", @RequestID_1=" + Utils.valNull(RequestID_1, false)) + (Username_1 == null ? "" : ", @Username_1=" + Utils.valNull(Username_1, false)) + (HashedPassword_1 == null ? "" : ", @HashedPassword_1=" + Utils.valNull(HashedPassword_1, false)) + (!PrincipalInstitutionCode_1.HasValue ? "" : ", @PrincipalInstitutionCode_1=" + Utils.valNull(PrincipalInstitutionCode_1.ToString(), true)) + (!PrincipalInstitutionCode_2.HasValue ? "" : ", @PrincipalInstitutionCode_2=" + Utils.valNull(PrincipalInstitutionCode_2.ToString(), true)) + (ResponseCode_1 == null ? "" : ", @ResponseCode_1=" + Utils.valNull(ResponseCode_1, false)) + (!ResponseDate_1.HasValue ? "" : ", @ResponseDate_1=" + Utils.valNull(Utils.ToDateString(ResponseDate_1))) + (!ResponseDate_2.HasValue ? "" : ", @ResponseDate_2=" + Utils.valNull(Utils.ToDateString(ResponseDate_2)));
        }
        #endif
    }
}
