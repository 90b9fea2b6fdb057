using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WsRmtSinglePaymentReqOut_Search
    {
        #if REPEAT // built in WsRmtSinglePaymentReqOut_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsRmtSinglePaymentReqHdrFK_1 { get; set; }
        public string authorizationId_1 { get; set; }
        public string transRef_1 { get; set; }
        public DateTime? transDate_1 { get; set; }
        public DateTime? paymentDate_1 { get; set; }
        public string responseId_1 { get; set; }
        public string responseCode_1 { get; set; }
        public string status_1 { get; set; }
        public string responseDescription_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsRmtSinglePaymentReqHdrFK_2 { get; set; }
        public string authorizationId_2 { get; set; }
        public string transRef_2 { get; set; }
        public DateTime? transDate_2 { get; set; }
        public DateTime? paymentDate_2 { get; set; }
        public string responseId_2 { get; set; }
        public string responseCode_2 { get; set; }
        public string status_2 { get; set; }
        public string responseDescription_2 { get; set; }
        #endif
        string _SysDataSP = "qWsRmtSinglePaymentReqOut";
        public WsRmtSinglePaymentReqOut_Search() { }
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        public string Search()
        {
             return 
                "EXEC " + SysDataSP 
                + " @UserID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "' "
                + ", @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "' "
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + EntryID_1.ToString().valNull(true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + EntryID_2.ToString().valNull(true))
                + (WsRmtSinglePaymentReqHdrFK_1 == null ? "" : ", @WsRmtSinglePaymentReqHdrFK_1 = " + WsRmtSinglePaymentReqHdrFK_1.ToString().valNull(true))
                + (WsRmtSinglePaymentReqHdrFK_2 == null ? "" : ", @WsRmtSinglePaymentReqHdrFK_2 = " + WsRmtSinglePaymentReqHdrFK_2.ToString().valNull(true))
                + (authorizationId_1 == null ? "" : ", @authorizationId_1 = " + authorizationId_1.valNull())
                + (transRef_1 == null ? "" : ", @transRef_1 = " + transRef_1.valNull())
                + (transDate_1 == null ? "" : ", @transDate_1 = " + Utils.ToDateString(transDate_1).valNull())
                + (transDate_2 == null ? "" : ", @transDate_2 = " + Utils.ToDateString(transDate_2).valNull())
                + (paymentDate_1 == null ? "" : ", @paymentDate_1 = " + Utils.ToDateString(paymentDate_1).valNull())
                + (paymentDate_2 == null ? "" : ", @paymentDate_2 = " + Utils.ToDateString(paymentDate_2).valNull())
                + (responseId_1 == null ? "" : ", @responseId_1 = " + responseId_1.valNull())
                + (responseCode_1 == null ? "" : ", @responseCode_1 = " + responseCode_1.valNull())
                + (status_1 == null ? "" : ", @status_1 = " + status_1.valNull())
                + (responseDescription_1 == null ? "" : ", @responseDescription_1 = " + responseDescription_1.valNull())
                ;
        }
    }
}
