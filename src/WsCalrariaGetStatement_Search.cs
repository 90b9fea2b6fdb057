using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
  public partial class WsCalrariaGetStatement_Search
  {

    #if REPEAT // built in WsCalrariaGetStatement_Search.Criteria.cs
    public string SysDataSP { private get; set; } = "procbtLocalAreaUnitWeb";
    #endif

    #if REPEAT // built in WsCalrariaGetStatement_Search.Criteria.cs
    public int? EntryID_1{ get; set; }
    public int? EntryID_2{ get; set; }
    public int? WsCalrariaApiFK_1{ get; set; }
    public int? WsCalrariaApiFK_2{ get; set; }
    public string AppId_1{ get; set; }
    public string AppKey_1{ get; set; }
    public string AccountNumber_1{ get; set; }
    public DateTime? StartDate_1{ get; set; }
    public DateTime? StartDate_2{ get; set; }
    public DateTime? EndDate_1{ get; set; }
    public DateTime? EndDate_2{ get; set; }
    public string StatusCode_1{ get; set; }
    public string StatusMessage_1{ get; set; }
    public int? CustomerBankAccountFK_1{ get; set; }
    public int? CustomerBankAccountFK_2{ get; set; }
    public string Search()
    {

      string sqlQry  ="EXEC " + this.SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") 
      + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
      + (EntryID_1 == null ? "" : ",@EntryID_1=" +  Utils.valNull(EntryID_1.ToString(), true))
      + (EntryID_2 == null ? "" : ",@EntryID_2=" +  Utils.valNull(EntryID_2.ToString(), true))
      + (WsCalrariaApiFK_1 == null ? "" : ",@WsCalrariaApiFK_1=" +  Utils.valNull(WsCalrariaApiFK_1.ToString(), true))
      + (WsCalrariaApiFK_2 == null ? "" : ",@WsCalrariaApiFK_2=" +  Utils.valNull(WsCalrariaApiFK_2.ToString(), true))
      + (AppId_1 == null ? "" : ",@AppId_1=" +  Utils.valNull(AppId_1, false))
      + (AppKey_1 == null ? "" : ",@AppKey_1=" +  Utils.valNull(AppKey_1, false))
      + (AccountNumber_1 == null ? "" : ",@AccountNumber_1=" +  Utils.valNull(AccountNumber_1, false))
      + (StartDate_1 == null ? "" : ",@StartDate_1=" +  Utils.valNull(Utils.ToDateString(StartDate_1)))
      + (StartDate_2 == null ? "" : ",@StartDate_2=" +  Utils.valNull(Utils.ToDateString(StartDate_2)))
      + (EndDate_1 == null ? "" : ",@EndDate_1=" +  Utils.valNull(Utils.ToDateString(EndDate_1)))
      + (EndDate_2 == null ? "" : ",@EndDate_2=" +  Utils.valNull(Utils.ToDateString(EndDate_2)))
      + (StatusCode_1 == null ? "" : ",@StatusCode_1=" +  Utils.valNull(StatusCode_1, false))
      + (StatusMessage_1 == null ? "" : ",@StatusMessage_1=" +  Utils.valNull(StatusMessage_1, false))
      + (CustomerBankAccountFK_1 == null ? "" : ",@CustomerBankAccountFK_1=" +  Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
      + (CustomerBankAccountFK_2 == null ? "" : ",@CustomerBankAccountFK_2=" +  Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
        ;
      return sqlQry;
    }
    #endif

  }

}
