using ErpWeb.Services.MyCode;
using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class WsRmtSinglePaymentReqIn_Search
    {
        #if REPEAT // built in WsRmtSinglePaymentReqIn_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsRmtSinglePaymentReqHdrFK_1 { get; set; }
        public string debitAccountToken_1 { get; set; }
        public string toBank_1 { get; set; }
        public string creditAccount_1 { get; set; }
        public string narration_1 { get; set; }
        public decimal? amount_1 { get; set; }
        public string transRef_1 { get; set; }
        public DateTime? DatePosted_1 { get; set; }
        public string TransactionId_1 { get; set; }
        public int? CustomerBankAccountFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsRmtSinglePaymentReqHdrFK_2 { get; set; }
        public string debitAccountToken_2 { get; set; }
        public string toBank_2 { get; set; }
        public string creditAccount_2 { get; set; }
        public string narration_2 { get; set; }
        public decimal? amount_2 { get; set; }
        public string transRef_2 { get; set; }
        public DateTime? DatePosted_2 { get; set; }
        public string TransactionId_2 { get; set; }
        public int? CustomerBankAccountFK_2 { get; set; }
        string _SysDataSP = "qWsRmtSinglePaymentReqIn";
        #endif
        public WsRmtSinglePaymentReqIn_Search() { }
        #if REPEAT // built in WsRmtSinglePaymentReqIn_Search.Criteria.cs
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
                + (debitAccountToken_1 == null ? "" : ", @debitAccountToken_1 = " + debitAccountToken_1.valNull())
                + (toBank_1 == null ? "" : ", @toBank_1 = " + toBank_1.valNull())
                + (creditAccount_1 == null ? "" : ", @creditAccount_1 = " + creditAccount_1.valNull())
                + (narration_1 == null ? "" : ", @narration_1 = " + narration_1.valNull())
                + (amount_1 == null ? "" : ", @amount_1 = " + amount_1.ToString().valNull(true))
                + (amount_2 == null ? "" : ", @amount_2 = " + amount_2.ToString().valNull(true))
                + (transRef_1 == null ? "" : ", @transRef_1 = " + transRef_1.valNull())
                + (DatePosted_1 == null ? "" : ", @DatePosted_1 = " + Utils.ToDateString(DatePosted_1).valNull())
                + (DatePosted_2 == null ? "" : ", @DatePosted_2 = " + Utils.ToDateString(DatePosted_2).valNull())
                + (TransactionId_1 == null ? "" : ", @TransactionId_1 = " + TransactionId_1.valNull())
                + (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1 = " + CustomerBankAccountFK_1.ToString().valNull(true))
                + (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2 = " + CustomerBankAccountFK_2.ToString().valNull(true))
                ;
        }
        #endif
    }
}
