using System;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Webservice search. All parameters are optional individual filters
    /// to search. It represents the 
    /// database table [dbo].[WsAccessAccountStmt].
    /// </summary>
    public partial class WsAccessAccountStmt_Search
    {
        #if REPEAT // built in WsAccessAccountStmt_Search.Criteria.cs
        public string SysDataSP { private get; set; } = ErpWeb.Services.Models.WsAccessAccountStmt._SysDataSP;
        #endif

        #if REPEAT // built in WsAccessAccountStmt_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsAccessAuthorizationTokenFK_1 { get; set; }
        public int? WsAccessAuthorizationTokenFK_2 { get; set; }
        public string BatchId_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        public string AccountNumber_1 { get; set; }
        public DateTime? StartDate_1 { get; set; }
        public DateTime? StartDate_2 { get; set; }
        public DateTime? EndDate_1 { get; set; }
        public DateTime? EndDate_2 { get; set; }
        public int? TraceID_1 { get; set; }
        public int? TraceID_2 { get; set; }
        public string Hash_1 { get; set; }
        public DateTime? RequestDate_1 { get; set; }
        public DateTime? RequestDate_2 { get; set; }
        public string ResponseCode_1 { get; set; }
        public string ResponseMsg_1 { get; set; }
        public string ResponseDesc_1 { get; set; }
        #endif

        #if REPEAT // built in WsAccessAccountStmt_Search.Criteria.cs
        public string Search() => "" +
            "{" +
            "\"_search_fields\":" +
            "{" +
            "\"SysDataSP\":\"" + SysDataSP + "\"" +
            ",\"SysUserEntryID\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, "0") +
            ",\"SysSession\":" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, "0") +
            (EntryID_1 == null ? "" : ",\"EntryID_1\":" + Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",\"EntryID_2\":" + Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (WsAccessAuthorizationTokenFK_1 == null ? "" : ",\"WsAccessAuthorizationTokenFK_1\":" + Services.MyCode.Utils.valNull(WsAccessAuthorizationTokenFK_1.ToString(), true)) +
            (WsAccessAuthorizationTokenFK_2 == null ? "" : ",\"WsAccessAuthorizationTokenFK_2\":" + Services.MyCode.Utils.valNull(WsAccessAuthorizationTokenFK_2.ToString(), true)) +
            (BatchId_1 == null ? "" : ",\"BatchId_1\":" + Services.MyCode.Utils.valNull(BatchId_1)) +
            (CustomerBankAccountFK_1 == null ? "" : ",\"CustomerBankAccountFK_1\":" + Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
            (CustomerBankAccountFK_2 == null ? "" : ",\"CustomerBankAccountFK_2\":" + Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
            (AccountNumber_1 == null ? "" : ",\"AccountNumber_1\":" + Services.MyCode.Utils.valNull(AccountNumber_1)) +
            (StartDate_1 == null ? "" : ",\"StartDate_1\":" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(StartDate_1))) +
            (StartDate_2 == null ? "" : ",\"StartDate_2\":" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(StartDate_2))) +
            (EndDate_1 == null ? "" : ",\"EndDate_1\":" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(EndDate_1))) +
            (EndDate_2 == null ? "" : ",\"EndDate_2\":" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(EndDate_2))) +
            (TraceID_1 == null ? "" : ",\"TraceID_1\":" + Services.MyCode.Utils.valNull(TraceID_1.ToString(), true)) +
            (TraceID_2 == null ? "" : ",\"TraceID_2\":" + Services.MyCode.Utils.valNull(TraceID_2.ToString(), true)) +
            (Hash_1 == null ? "" : ",\"Hash_1\":" + Services.MyCode.Utils.valNull(Hash_1)) +
            (RequestDate_1 == null ? "" : ",\"RequestDate_1\":" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(RequestDate_1))) +
            (RequestDate_2 == null ? "" : ",\"RequestDate_2\":" + Services.MyCode.Utils.valNull(Services.MyCode.Utils.ToDateString(RequestDate_2))) +
            (ResponseCode_1 == null ? "" : ",\"ResponseCode_1\":" + Services.MyCode.Utils.valNull(ResponseCode_1)) +
            (ResponseMsg_1 == null ? "" : ",\"ResponseMsg_1\":" + Services.MyCode.Utils.valNull(ResponseMsg_1)) +
            (ResponseDesc_1 == null ? "" : ",\"ResponseDesc_1\":" + Services.MyCode.Utils.valNull(ResponseDesc_1));
        #endif
    }
}
