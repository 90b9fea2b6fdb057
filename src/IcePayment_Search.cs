/*
 * Turns a set of optional search filters into one text command that runs a stored procedure.
 * Search reads the procedure name from SysDataSP and the user entry ID and session ID from session
 * state. It then appends a named parameter only for each filter that is set, so the command
 * carries just the filters the caller filled in. The MVC Bind attribute keeps the model binder
 * from setting SysDataSP out of request data, so the procedure name can only come from the field
 * default or from code that calls the setter.
 */
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class IcePayment_Search
    {
        /// <summary>
        /// Default stored procedure name put after "exec" by Search. It stays in use unless code
        /// assigns SysDataSP, since model binding is told to exclude that property.
        /// </summary>
        private string sysDataSP = "MyConnectionStringNameSP";
        
        
        
        /// <summary>
        /// Does no work. The procedure name comes from the field initializer, and the filter
        /// members keep whatever values binding or the caller give them.
        /// </summary>
        public IcePayment_Search()
        {
            
        }
        
        /// <summary>
        /// The setter is public but the getter is private, so outside code can replace the
        /// procedure name yet never read it back. Only this class reads it, when Search builds its
        /// command.
        /// </summary>
        public string SysDataSP
        {
            // Read only inside this class, and in practice only by Search.
            private get
            {
                return sysDataSP;
            }
            // Stores the value as given. Nothing checks it, and Search puts it straight into the
            // command after "exec".
            set
            {
                sysDataSP = value;
            }
            
        }
        
        public string Search()
        {
            // __[DuplicatedCodeBlockStart:SearchMethodReturnControlCount]
   return "exec " + this.SysDataSP + " " +
   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" 
   + (EntryID_1.HasValue ? ",@p10=" + Utils.valNull(EntryID_1.ToString(), true) : "")
   + (EntryID_2.HasValue ? ",@p11=" + Utils.valNull(EntryID_2.ToString(), true) : "")
   + (IceCheckFK_1.HasValue ? ",@p15=" + Utils.valNull(IceCheckFK_1.ToString(), true) : "")
   + (IceCheckFK_2.HasValue ? ",@p16=" + Utils.valNull(IceCheckFK_2.ToString(), true) : "")
   + (AmountPaid_1.HasValue ? ",@p23=" + Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (AmountPaid_2.HasValue ? ",@p24=" + Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (PaymentBeneficiary_1.HasValue ? ",@p31=" + Utils.valNull(PaymentBeneficiary_1.ToString(), true) : "")
   + (PaymentBeneficiary_2.HasValue ? ",@p32=" + Utils.valNull(PaymentBeneficiary_2.ToString(), true) : "")
   + (PaymentTo_1.HasValue ? ",@p33=" + Utils.valNull(PaymentTo_1.ToString(), true) : "")
   + (PaymentTo_2.HasValue ? ",@p34=" + Utils.valNull(PaymentTo_2.ToString(), true) : "")
   + (PaymentCount_1.HasValue ? ",@p35=" + Utils.valNull(PaymentCount_1.ToString(), true) : "")
   + (PaymentCount_2.HasValue ? ",@p36=" + Utils.valNull(PaymentCount_2.ToString(), true) : "")
   + (AssessmentAmount_1.HasValue ? ",@p37=" + Utils.valNull(AssessmentAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (AssessmentAmount_2.HasValue ? ",@p38=" + Utils.valNull(AssessmentAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (AssessmentCurrencyFK_1.HasValue ? ",@p39=" + Utils.valNull(AssessmentCurrencyFK_1.ToString(), true) : "")
   + (AssessmentCurrencyFK_2.HasValue ? ",@p40=" + Utils.valNull(AssessmentCurrencyFK_2.ToString(), true) : "")
   + (AssessmentReference_1 != null ? ",@p41=" + Utils.valNull(AssessmentReference_1, false) : "")
   + (AssessmentTypeFK_1.HasValue ? ",@p44=" + Utils.valNull(AssessmentTypeFK_1.ToString(), true) : "")
   + (AssessmentTypeFK_2.HasValue ? ",@p45=" + Utils.valNull(AssessmentTypeFK_2.ToString(), true) : "")
   + (AssessmentPeriodStart_1.HasValue ? ",@p46=" + Utils.valNull(Utils.ToDateString(AssessmentPeriodStart_1)) : "")
   + (AssessmentPeriodStart_2.HasValue ? ",@p47=" + Utils.valNull(Utils.ToDateString(AssessmentPeriodStart_2)) : "")
   + (AssessmentPeriodEnd_1.HasValue ? ",@p48=" + Utils.valNull(Utils.ToDateString(AssessmentPeriodEnd_1)) : "")
   + (AssessmentPeriodEnd_2.HasValue ? ",@p49=" + Utils.valNull(Utils.ToDateString(AssessmentPeriodEnd_2)) : "")
   + (BeneficiaryTaxID_1 != null ? ",@p50=" + Utils.valNull(BeneficiaryTaxID_1, false) : "")
   + (FirsTin_1 != null ? ",@p51=" + Utils.valNull(FirsTin_1, false) : "")
   + (JtbTin_1 != null ? ",@p52=" + Utils.valNull(JtbTin_1, false) : "")
   + (AssessmentLocationFK_1.HasValue ? ",@p53=" + Utils.valNull(AssessmentLocationFK_1.ToString(), true) : "")
   + (AssessmentLocationFK_2.HasValue ? ",@p54=" + Utils.valNull(AssessmentLocationFK_2.ToString(), true) : "")
   + (WhtContractTypeFK_1.HasValue ? ",@p57=" + Utils.valNull(WhtContractTypeFK_1.ToString(), true) : "")
   + (WhtContractTypeFK_2.HasValue ? ",@p58=" + Utils.valNull(WhtContractTypeFK_2.ToString(), true) : "")
   + (WhtContractAmount_1.HasValue ? ",@p61=" + Utils.valNull(WhtContractAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (WhtContractAmount_2.HasValue ? ",@p62=" + Utils.valNull(WhtContractAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (WhtRatePercent_1.HasValue ? ",@p63=" + Utils.valNull(WhtRatePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (WhtRatePercent_2.HasValue ? ",@p64=" + Utils.valNull(WhtRatePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (Notes_1 != null ? ",@p71=" + Utils.valNull(Notes_1, false) : "")
   + (IceReference_1 != null ? ",@p72=" + Utils.valNull(IceReference_1, false) : "")
   + (EmailSentDate_1.HasValue ? ",@p73=" + Utils.valNull(Utils.ToDateString(EmailSentDate_1)) : "")
   + (EmailSentDate_2.HasValue ? ",@p74=" + Utils.valNull(Utils.ToDateString(EmailSentDate_2)) : "")
   + (SweepAccountFK_1.HasValue ? ",@p75=" + Utils.valNull(SweepAccountFK_1.ToString(), true) : "")
   + (SweepAccountFK_2.HasValue ? ",@p76=" + Utils.valNull(SweepAccountFK_2.ToString(), true) : "")
   + (DateSwept_1.HasValue ? ",@p77=" + Utils.valNull(Utils.ToDateString(DateSwept_1)) : "")
   + (DateSwept_2.HasValue ? ",@p78=" + Utils.valNull(Utils.ToDateString(DateSwept_2)) : "")
   + (SweepReference_1 != null ? ",@p79=" + Utils.valNull(SweepReference_1, false) : "")
   + (ApiMessage_1 != null ? ",@p82=" + Utils.valNull(ApiMessage_1, false) : "")
   + (ApiResponse_1 != null ? ",@p83=" + Utils.valNull(ApiResponse_1, false) : "")
   + (ApiStatus_1.HasValue ? ",@p84=" + Utils.valNull(ApiStatus_1.ToString(), true) : "")
   + (ReceiptUrl_1 != null ? ",@p85=" + Utils.valNull(ReceiptUrl_1, false) : "")
   + (EbsEntryID_1.HasValue ? ",@p86=" + Utils.valNull(EbsEntryID_1.ToString(), true) : "")
   + (EbsEntryID_2.HasValue ? ",@p87=" + Utils.valNull(EbsEntryID_2.ToString(), true) : "")
   + (IsReversal_1.HasValue ? ",@p88=" + Utils.valNull(IsReversal_1.ToString(), true) : "")
   + (InvoiceItemFK_1.HasValue ? ",@p92=" + Utils.valNull(InvoiceItemFK_1.ToString(), true) : "")
   + (InvoiceItemFK_2.HasValue ? ",@p93=" + Utils.valNull(InvoiceItemFK_2.ToString(), true) : "")
   + (PayItemFK_1.HasValue ? ",@p94=" + Utils.valNull(PayItemFK_1.ToString(), true) : "")
   + (PayItemFK_2.HasValue ? ",@p95=" + Utils.valNull(PayItemFK_2.ToString(), true) : "")
   + (WsWrittenPaymentTransFK_1.HasValue ? ",@p96=" + Utils.valNull(WsWrittenPaymentTransFK_1.ToString(), true) : "")
   + (WsWrittenPaymentTransFK_2.HasValue ? ",@p97=" + Utils.valNull(WsWrittenPaymentTransFK_2.ToString(), true) : "")
   + (BillDetailsFK_1.HasValue ? ",@p98=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "")
   + (BillDetailsFK_2.HasValue ? ",@p99=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "")
   + (ProcessingFee_1.HasValue ? ",@p100=" + Utils.valNull(ProcessingFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (ProcessingFee_2.HasValue ? ",@p101=" + Utils.valNull(ProcessingFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
   + (PaymentDate_1.HasValue ? ",@p102=" + Utils.valNull(Utils.ToDateString(PaymentDate_1)) : "")
   + (PaymentDate_2.HasValue ? ",@p103=" + Utils.valNull(Utils.ToDateString(PaymentDate_2)) : "")
   + (SelectionPurposeFK_1.HasValue ? ",@p106=" + Utils.valNull(SelectionPurposeFK_1.ToString(), true) : "")
   + (SelectionPurposeFK_2.HasValue ? ",@p107=" + Utils.valNull(SelectionPurposeFK_2.ToString(), true) : "")
   + (IceCheckMandateFK_1.HasValue ? ",@p110=" + Utils.valNull(IceCheckMandateFK_1.ToString(), true) : "")
   + (IceCheckMandateFK_2.HasValue ? ",@p111=" + Utils.valNull(IceCheckMandateFK_2.ToString(), true) : "")
   + (IppFundingAccountFK_1.HasValue ? ",@p113=" + Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "")
   + (IppFundingAccountFK_2.HasValue ? ",@p114=" + Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "")
   + (ObjectsFK_1.HasValue ? ",@p115=" + Utils.valNull(ObjectsFK_1.ToString(), true) : "")
   + (ObjectsFK_2.HasValue ? ",@p116=" + Utils.valNull(ObjectsFK_2.ToString(), true) : "")
   + (Eid_1.HasValue ? ",@p117=" + Utils.valNull(Eid_1.ToString(), true) : "")
   + (Eid_2.HasValue ? ",@p118=" + Utils.valNull(Eid_2.ToString(), true) : "")
   + (PostedBy_1.HasValue ? ",@p119=" + Utils.valNull(PostedBy_1.ToString(), true) : "")
   + (PostedBy_2.HasValue ? ",@p120=" + Utils.valNull(PostedBy_2.ToString(), true) : "")
   + (JobFK_1.HasValue ? ",@p121=" + Utils.valNull(JobFK_1.ToString(), true) : "")
   + (JobFK_2.HasValue ? ",@p122=" + Utils.valNull(JobFK_2.ToString(), true) : "")
   + (PayHistoryRemittanceFK_1.HasValue ? ",@p123=" + Utils.valNull(PayHistoryRemittanceFK_1.ToString(), true) : "")
   + (PayHistoryRemittanceFK_2.HasValue ? ",@p124=" + Utils.valNull(PayHistoryRemittanceFK_2.ToString(), true) : "")
   + (InvoiceFK_1.HasValue ? ",@p125=" + Utils.valNull(InvoiceFK_1.ToString(), true) : "")
   + (InvoiceFK_2.HasValue ? ",@p126=" + Utils.valNull(InvoiceFK_2.ToString(), true) : "")
   + (Clientname_1 != null ? ",@p127=" + Utils.valNull(Clientname_1, false) : "")
;
   // __[DuplicatedCodeBlockEnd:SearchMethodReturnControlCount]
        }
    }
}
