using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  public partial class WsRechargeRequest_Search
  {
    #if REPEAT // built in WsRechargeRequest_Search.Criteria.cs
    string _SysDataSP = "spData_WsRechargeRequests";
    public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
    #endif

    public WsRechargeRequest_Search()
    {
    }
    
    public string Search()
    {
      return
        "Exec " + SysDataSP +
        " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
        ", @UserSessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
        (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
        (WsRechargeAPIFK_1 == null ? "" : ", @WsRechargeAPIFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRechargeAPIFK_1.ToString(), true)) +
        (WsRechargeAPIFK_2 == null ? "" : ", @WsRechargeAPIFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(WsRechargeAPIFK_2.ToString(), true)) +
        (LoginUser_1 == null ? "" : ", @LoginUser_1 = " + ErpWeb.Services.MyCode.Utils.valNull(LoginUser_1)) +
        (EncryptedPassword_1 == null ? "" : ", @EncryptedPassword_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EncryptedPassword_1)) +
        (ResponseCode_1 == null ? "" : ", @ResponseCode_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ResponseCode_1));
    }
  }
}
