using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{ // WsCalrariaBulkTransfer_Search
  public partial class WsCalrariaBulkTransfer_Search
  {
    public WsCalrariaBulkTransfer_Search()
    {
    }
    #if REPEAT // built in WsCalrariaBulkTransfer_Search.Criteria.cs
    string _SysDataSP = "dbo.SELECT";
    public string SysDataSP { private get { return _SysDataSP; } set { this._SysDataSP = value; } }
    public string Search()
    {
      return ""
        + " exec " + this.SysDataSP
        + " @EntryType = 'WsCalrariaBulkTransfer'"
        + " ,@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
        + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
        + (this.EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), quote: true))
        + (this.EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), quote: true))
        + (this.WsCalrariaApiFK_1 == null ? "" : " ,@WsCalrariaApiFK_1 = " + Utils.valNull(this.WsCalrariaApiFK_1.ToString(), quote: true))
        + (this.WsCalrariaApiFK_2 == null ? "" : " ,@WsCalrariaApiFK_2 = " + Utils.valNull(this.WsCalrariaApiFK_2.ToString(), quote: true))
        + (this.ScheduleReference_1 == null ? "" : " ,@ScheduleReference_1 = " + Utils.valNull(this.ScheduleReference_1, quote: false))
        + (this.ScheduleDescription_1 == null ? "" : " ,@ScheduleDescription_1 = " + Utils.valNull(this.ScheduleDescription_1, quote: false))
        + (this.EffectiveDate_1 == null ? "" : " ,@EffectiveDate_1 = " + Utils.valNull(Utils.ToDateString(this.EffectiveDate_1)))
        + (this.EffectiveDate_2 == null ? "" : " ,@EffectiveDate_2 = " + Utils.valNull(Utils.ToDateString(this.EffectiveDate_2)))
        + (this.DebitAccountNumber_1 == null ? "" : " ,@DebitAccountNumber_1 = " + Utils.valNull(this.DebitAccountNumber_1, quote: false))
        + (this.Username_1 == null ? "" : " ,@Username_1 = " + Utils.valNull(this.Username_1, quote: false))
        + (this.Password_1 == null ? "" : " ,@Password_1 = " + Utils.valNull(this.Password_1, quote: false))
        + (this.SenderFK_1 == null ? "" : " ,@SenderFK_1 = " + Utils.valNull(this.SenderFK_1.ToString(), quote: true))
        + (this.SenderFK_2 == null ? "" : " ,@SenderFK_2 = " + Utils.valNull(this.SenderFK_2.ToString(), quote: true))
        + (this.BulkPaymentDebitType_1 == null ? "" : " ,@BulkPaymentDebitType_1 = " + Utils.valNull(this.BulkPaymentDebitType_1, quote: false))
        + (this.MatrixId_1 == null ? "" : " ,@MatrixId_1 = " + Utils.valNull(this.MatrixId_1, quote: false))
        + (this.ResponseCode_1 == null ? "" : " ,@ResponseCode_1 = " + Utils.valNull(this.ResponseCode_1, quote: false))
        + (this.ResponseMessage_1 == null ? "" : " ,@ResponseMessage_1 = " + Utils.valNull(this.ResponseMessage_1, quote: false))
        + (this.IsSuccessful_1 == null ? "" : " ,@IsSuccessful_1 = " + Utils.valNull(this.IsSuccessful_1.ToString(), quote: true))
        + (this.IcePaymentFK_1 == null ? "" : " ,@IcePaymentFK_1 = " + Utils.valNull(this.IcePaymentFK_1.ToString(), quote: true))
        + (this.IcePaymentFK_2 == null ? "" : " ,@IcePaymentFK_2 = " + Utils.valNull(this.IcePaymentFK_2.ToString(), quote: true))
        + (this.DateConfirmed_1 == null ? "" : " ,@DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(this.DateConfirmed_1)))
        + (this.DateConfirmed_2 == null ? "" : " ,@DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(this.DateConfirmed_2)))
        + (this.CustomerMandateFK_1 == null ? "" : " ,@CustomerMandateFK_1 = " + Utils.valNull(this.CustomerMandateFK_1.ToString(), quote: true))
        + (this.CustomerMandateFK_2 == null ? "" : " ,@CustomerMandateFK_2 = " + Utils.valNull(this.CustomerMandateFK_2.ToString(), quote: true))
        + (this.IppFundingAccountFK_1 == null ? "" : " ,@IppFundingAccountFK_1 = " + Utils.valNull(this.IppFundingAccountFK_1.ToString(), quote: true))
        + (this.IppFundingAccountFK_2 == null ? "" : " ,@IppFundingAccountFK_2 = " + Utils.valNull(this.IppFundingAccountFK_2.ToString(), quote: true))
        + "";
    }
    #endif
  }
}
