using System.Globalization;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search Class for WsRmtBulkSendPaymentReqIn
    /// </summary>
    public partial class WsRmtBulkSendPaymentReqIn_Search
    {
        #if REPEAT // built in WsRmtBulkSendPaymentReqIn_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "";
        #endif

        public string Search()
        {
            return
                @"EXEC " + SysDataSP +
                @" @UserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                  @", @SessionFK=" + Utils.GetSessionValue(Sessions.SessionID) +


                  (EntryID_1==null ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))+

                  (EntryID_2==null ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))+

                  (WsRmtBulkSendPaymentReqHdrFK_1==null ? "" : @", @WsRmtBulkSendPaymentReqHdrFK_1=" + Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_1.ToString(), true))+

                  (WsRmtBulkSendPaymentReqHdrFK_2==null ? "" : @", @WsRmtBulkSendPaymentReqHdrFK_2=" + Utils.valNull(WsRmtBulkSendPaymentReqHdrFK_2.ToString(), true))+

                  (batchRef_1 == null ? "" : ", @batchRef_1=N" + Utils.valNull(batchRef_1, false))+

                  (debitAccountToken_1 == null ? "" : ", @debitAccountToken_1=N" + Utils.valNull(debitAccountToken_1, false))+

                  (bulkRef_1 == null ? "" : ", @bulkRef_1=N" + Utils.valNull(bulkRef_1, false))+

                  (totalAmount_1==null ? "" : @", @totalAmount_1=" + Utils.valNull(totalAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+

                  (totalAmount_2==null ? "" : @", @totalAmount_2=" + Utils.valNull(totalAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+

                  (paymentDetailsCount_1==null ? "" : @", @paymentDetailsCount_1=" + Utils.valNull(paymentDetailsCount_1.ToString(), true))+

                  (paymentDetailsCount_2==null ? "" : @", @paymentDetailsCount_2=" + Utils.valNull(paymentDetailsCount_2.ToString(), true))+

                  (narration_1 == null ? "" : ", @narration_1=N" + Utils.valNull(narration_1, false))+

                  (DatePosted_1 == null ? "" : ", @DatePosted_1=N" + Utils.valNull(Utils.ToDateString(DatePosted_1)))+
                  (DatePosted_2 == null ? "" : ", @DatePosted_2=N" + Utils.valNull(Utils.ToDateString(DatePosted_2)))+
                
                  (TransactionId_1 == null ? "" : ", @TransactionId_1=N" + Utils.valNull(TransactionId_1, false))+

                  (CustomerBankAccountFK_1==null ? "" : @", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))+

                  (CustomerBankAccountFK_2==null ? "" : @", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true));

        }
    }
}
