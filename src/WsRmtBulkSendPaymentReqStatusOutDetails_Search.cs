using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
public partial class WsRmtBulkSendPaymentReqStatusOutDetails_Search
{
    #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOutDetails_Search.Criteria.cs
    public string SysDataSP { private get; set; } = "dbo.prWsRmtBulkSendPaymentReqStatusOutDetailsData";
    #endif

    #if REPEAT // built in WsRmtBulkSendPaymentReqStatusOutDetails_Search.Criteria.cs
    public string Search()
    {
        return $"EXEC {SysDataSP} @UserEntryID={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}" + (!this.EntryID_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) + (!this.EntryID_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) + (!this.WsRmtBulkSendPaymentReqStatusHdrFK_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtBulkSendPaymentReqStatusHdrFK_1.ToString(), true)) + (!this.WsRmtBulkSendPaymentReqStatusHdrFK_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.WsRmtBulkSendPaymentReqStatusHdrFK_2.ToString(), true)) + (this.transRef_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.transRef_1)) + (this.paymentReference_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.paymentReference_1)) + (this.authorizationId_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.authorizationId_1)) + (this.bulkRef_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.bulkRef_1)) + (!this.transDate_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.transDate_1))) + (!this.transDate_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.transDate_2))) + (!this.paymentDate_1.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.paymentDate_1))) + (!this.paymentDate_2.HasValue ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.paymentDate_2))) + (this.statusCode_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.statusCode_1)) + (this.statusMessage_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.statusMessage_1)) + (this.responseMessage_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.responseMessage_1)) + (this.responseCode_1 == null ? "" : "," + ErpWeb.Services.MyCode.Utils.valNull(this.responseCode_1)) + "";
    }
    #endif
}
}
