using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CustomerMandateApproval_Search
    {
        #if REPEAT // built in CustomerMandateApproval_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? WsSynenexUploadPmtSchHdrFK_1 { get; set; }
        public int? CustomerMandateSignatoryFK_1 { get; set; }
        public DateTime? DateVerificationCodeSent_1 { get; set; }
        public DateTime? DateVerifiedOk_1 { get; set; }
        public byte? VerificationFailureCount_1 { get; set; }
        public int? WsElvedorApiUploadFileFK_1 { get; set; }
        public int? WsElvedorUploadFileXmlFK_1 { get; set; }
        public int? WsElvedorUploadFileJsonFK_1 { get; set; }
        public int? WsElvedorUploadFileTokenFK_1 { get; set; }
        public int? WsSynenexUploadDocumentHdrFK_1 { get; set; }
        public int? WsSynenexFundTransferFK_1 { get; set; }
        public int? WsZbSendRequestUserFK_1 { get; set; }
        public int? WsZbCibUploadServiceFK_1 { get; set; }
        public int? WsRmtFirsPmtHdrFK_1 { get; set; }
        public int? WsRmtSinglePaymentReqHdrFK_1 { get; set; }
        public int? WsRmtBulkSendPaymentReqHdrFK_1 { get; set; }
        public int? WsBrarerexApiPaymentRequestFK_1 { get; set; }
        public int? WsCalrariaBulkTransferFK_1 { get; set; }
        public int? WsWrittenPaymentFK_1 { get; set; }
        public int? IceCheckMandateFK_1 { get; set; }
        public int? WsBraberexPmtRequestFK_1 { get; set; }
        public int? CashFlowMandateFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? WsSynenexUploadPmtSchHdrFK_2 { get; set; }
        public int? CustomerMandateSignatoryFK_2 { get; set; }
        public DateTime? DateVerificationCodeSent_2 { get; set; }
        public DateTime? DateVerifiedOk_2 { get; set; }
        public byte? VerificationFailureCount_2 { get; set; }
        public int? WsElvedorApiUploadFileFK_2 { get; set; }
        public int? WsElvedorUploadFileXmlFK_2 { get; set; }
        public int? WsElvedorUploadFileJsonFK_2 { get; set; }
        public int? WsElvedorUploadFileTokenFK_2 { get; set; }
        public int? WsSynenexUploadDocumentHdrFK_2 { get; set; }
        public int? WsSynenexFundTransferFK_2 { get; set; }
        public int? WsZbSendRequestUserFK_2 { get; set; }
        public int? WsZbCibUploadServiceFK_2 { get; set; }
        public int? WsRmtFirsPmtHdrFK_2 { get; set; }
        public int? WsRmtSinglePaymentReqHdrFK_2 { get; set; }
        public int? WsRmtBulkSendPaymentReqHdrFK_2 { get; set; }
        public int? WsBrarerexApiPaymentRequestFK_2 { get; set; }
        public int? WsCalrariaBulkTransferFK_2 { get; set; }
        public int? WsWrittenPaymentFK_2 { get; set; }
        public int? IceCheckMandateFK_2 { get; set; }
        public int? WsBraberexPmtRequestFK_2 { get; set; }
        public int? CashFlowMandateFK_2 { get; set; }
        #endif

        string _sysDataSP = "CustomerMandateApproval_Select";
        #if REPEAT // built in CustomerMandateApproval_Search.Criteria.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif

        #if REPEAT // built in CustomerMandateApproval_Search.Criteria.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 != null ? ", @EntryID_1 = " + Utils.valNull( EntryID_1 .ToString(), true) : "") + (EntryID_2 != null ? ", @EntryID_2 = " + Utils.valNull( EntryID_2 .ToString(), true) : "") + (WsSynenexUploadPmtSchHdrFK_1 != null ? ", @WsSynenexUploadPmtSchHdrFK_1 = " + Utils.valNull( WsSynenexUploadPmtSchHdrFK_1 .ToString(), true) : "") + (WsSynenexUploadPmtSchHdrFK_2 != null ? ", @WsSynenexUploadPmtSchHdrFK_2 = " + Utils.valNull( WsSynenexUploadPmtSchHdrFK_2 .ToString(), true) : "") + (CustomerMandateSignatoryFK_1 != null ? ", @CustomerMandateSignatoryFK_1 = " + Utils.valNull( CustomerMandateSignatoryFK_1 .ToString(), true) : "") + (CustomerMandateSignatoryFK_2 != null ? ", @CustomerMandateSignatoryFK_2 = " + Utils.valNull( CustomerMandateSignatoryFK_2 .ToString(), true) : "") + (DateVerificationCodeSent_1 != null ? ", @DateVerificationCodeSent_1 = " + Utils.valNull( Utils.ToDateString(DateVerificationCodeSent_1)) : "") + (DateVerificationCodeSent_2 != null ? ", @DateVerificationCodeSent_2 = " + Utils.valNull( Utils.ToDateString(DateVerificationCodeSent_2)) : "") + (DateVerifiedOk_1 != null ? ", @DateVerifiedOk_1 = " + Utils.valNull( Utils.ToDateString(DateVerifiedOk_1)) : "") + (DateVerifiedOk_2 != null ? ", @DateVerifiedOk_2 = " + Utils.valNull( Utils.ToDateString(DateVerifiedOk_2)) : "") + (VerificationFailureCount_1 != null ? ", @VerificationFailureCount_1 = " + Utils.valNull( VerificationFailureCount_1 .ToString(), true) : "") + (VerificationFailureCount_2 != null ? ", @VerificationFailureCount_2 = " + Utils.valNull( VerificationFailureCount_2 .ToString(), true) : "") + (WsElvedorApiUploadFileFK_1 != null ? ", @WsElvedorApiUploadFileFK_1 = " + Utils.valNull( WsElvedorApiUploadFileFK_1 .ToString(), true) : "") + (WsElvedorApiUploadFileFK_2 != null ? ", @WsElvedorApiUploadFileFK_2 = " + Utils.valNull( WsElvedorApiUploadFileFK_2 .ToString(), true) : "") + (WsElvedorUploadFileXmlFK_1 != null ? ", @WsElvedorUploadFileXmlFK_1 = " + Utils.valNull( WsElvedorUploadFileXmlFK_1 .ToString(), true) : "") + (WsElvedorUploadFileXmlFK_2 != null ? ", @WsElvedorUploadFileXmlFK_2 = " + Utils.valNull( WsElvedorUploadFileXmlFK_2 .ToString(), true) : "") + (WsElvedorUploadFileJsonFK_1 != null ? ", @WsElvedorUploadFileJsonFK_1 = " + Utils.valNull( WsElvedorUploadFileJsonFK_1 .ToString(), true) : "") + (WsElvedorUploadFileJsonFK_2 != null ? ", @WsElvedorUploadFileJsonFK_2 = " + Utils.valNull( WsElvedorUploadFileJsonFK_2 .ToString(), true) : "") + (WsElvedorUploadFileTokenFK_1 != null ? ", @WsElvedorUploadFileTokenFK_1 = " + Utils.valNull( WsElvedorUploadFileTokenFK_1 .ToString(), true) : "") + (WsElvedorUploadFileTokenFK_2 != null ? ", @WsElvedorUploadFileTokenFK_2 = " + Utils.valNull( WsElvedorUploadFileTokenFK_2 .ToString(), true) : "") + (WsSynenexUploadDocumentHdrFK_1 != null ? ", @WsSynenexUploadDocumentHdrFK_1 = " + Utils.valNull( WsSynenexUploadDocumentHdrFK_1 .ToString(), true) : "") + (WsSynenexUploadDocumentHdrFK_2 != null ? ", @WsSynenexUploadDocumentHdrFK_2 = " + Utils.valNull( WsSynenexUploadDocumentHdrFK_2 .ToString(), true) : "") + (WsSynenexFundTransferFK_1 != null ? ", @WsSynenexFundTransferFK_1 = " + Utils.valNull( WsSynenexFundTransferFK_1 .ToString(), true) : "") + (WsSynenexFundTransferFK_2 != null ? ", @WsSynenexFundTransferFK_2 = " + Utils.valNull( WsSynenexFundTransferFK_2 .ToString(), true) : "") + (WsZbSendRequestUserFK_1 != null ? ", @WsZbSendRequestUserFK_1 = " + Utils.valNull( WsZbSendRequestUserFK_1 .ToString(), true) : "") + (WsZbSendRequestUserFK_2 != null ? ", @WsZbSendRequestUserFK_2 = " + Utils.valNull( WsZbSendRequestUserFK_2 .ToString(), true) : "") + (WsZbCibUploadServiceFK_1 != null ? ", @WsZbCibUploadServiceFK_1 = " + Utils.valNull( WsZbCibUploadServiceFK_1 .ToString(), true) : "") + (WsZbCibUploadServiceFK_2 != null ? ", @WsZbCibUploadServiceFK_2 = " + Utils.valNull( WsZbCibUploadServiceFK_2 .ToString(), true) : "") + (WsRmtFirsPmtHdrFK_1 != null ? ", @WsRmtFirsPmtHdrFK_1 = " + Utils.valNull( WsRmtFirsPmtHdrFK_1 .ToString(), true) : "") + (WsRmtFirsPmtHdrFK_2 != null ? ", @WsRmtFirsPmtHdrFK_2 = " + Utils.valNull( WsRmtFirsPmtHdrFK_2 .ToString(), true) : "") + (WsRmtSinglePaymentReqHdrFK_1 != null ? ", @WsRmtSinglePaymentReqHdrFK_1 = " + Utils.valNull( WsRmtSinglePaymentReqHdrFK_1 .ToString(), true) : "") + (WsRmtSinglePaymentReqHdrFK_2 != null ? ", @WsRmtSinglePaymentReqHdrFK_2 = " + Utils.valNull( WsRmtSinglePaymentReqHdrFK_2 .ToString(), true) : "") + (WsRmtBulkSendPaymentReqHdrFK_1 != null ? ", @WsRmtBulkSendPaymentReqHdrFK_1 = " + Utils.valNull( WsRmtBulkSendPaymentReqHdrFK_1 .ToString(), true) : "") + (WsRmtBulkSendPaymentReqHdrFK_2 != null ? ", @WsRmtBulkSendPaymentReqHdrFK_2 = " + Utils.valNull( WsRmtBulkSendPaymentReqHdrFK_2 .ToString(), true) : "") + (WsBrarerexApiPaymentRequestFK_1 != null ? ", @WsBrarerexApiPaymentRequestFK_1 = " + Utils.valNull( WsBrarerexApiPaymentRequestFK_1 .ToString(), true) : "") + (WsBrarerexApiPaymentRequestFK_2 != null ? ", @WsBrarerexApiPaymentRequestFK_2 = " + Utils.valNull( WsBrarerexApiPaymentRequestFK_2 .ToString(), true) : "") + (WsCalrariaBulkTransferFK_1 != null ? ", @WsCalrariaBulkTransferFK_1 = " + Utils.valNull( WsCalrariaBulkTransferFK_1 .ToString(), true) : "") + (WsCalrariaBulkTransferFK_2 != null ? ", @WsCalrariaBulkTransferFK_2 = " + Utils.valNull( WsCalrariaBulkTransferFK_2 .ToString(), true) : "") + (WsWrittenPaymentFK_1 != null ? ", @WsWrittenPaymentFK_1 = " + Utils.valNull( WsWrittenPaymentFK_1 .ToString(), true) : "") + (WsWrittenPaymentFK_2 != null ? ", @WsWrittenPaymentFK_2 = " + Utils.valNull( WsWrittenPaymentFK_2 .ToString(), true) : "") + (IceCheckMandateFK_1 != null ? ", @IceCheckMandateFK_1 = " + Utils.valNull( IceCheckMandateFK_1 .ToString(), true) : "") + (IceCheckMandateFK_2 != null ? ", @IceCheckMandateFK_2 = " + Utils.valNull( IceCheckMandateFK_2 .ToString(), true) : "") + (WsBraberexPmtRequestFK_1 != null ? ", @WsBraberexPmtRequestFK_1 = " + Utils.valNull( WsBraberexPmtRequestFK_1 .ToString(), true) : "") + (WsBraberexPmtRequestFK_2 != null ? ", @WsBraberexPmtRequestFK_2 = " + Utils.valNull( WsBraberexPmtRequestFK_2 .ToString(), true) : "") + (CashFlowMandateFK_1 != null ? ", @CashFlowMandateFK_1 = " + Utils.valNull( CashFlowMandateFK_1 .ToString(), true) : "") + (CashFlowMandateFK_2 != null ? ", @CashFlowMandateFK_2 = " + Utils.valNull( CashFlowMandateFK_2 .ToString(), true) : "") ;
        }
        #endif
    }
}
