using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends notifications for one CashFlowBalance record. The e-mail is built and sent only
        /// when contacts are found, and the SMS only when phone numbers are found. Either one can
        /// go out without the other.
        /// </summary>
        public async Task SendEmailAndSMSAsync(CashFlowBalance p, CrudAction SysCrudAction)
        {
            // Step 1: Get Parties' and Head Office Contacts
            string ClientName = GetClientName();
            string recipients = "";
            string phoneNumbers = "";
            (recipients, phoneNumbers) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, recipients, phoneNumbers);
            if (recipients != "") // If we have Email, then build the body and send mail
            {
                string EmailBody = "Cash Flow Balance details:<br />";
                EmailBody += "EntryID:" + p.EntryID + "<br />";
                // Exactly one "by" line is added, and only for Create, Edit or Delete. A delete
                // reports UpdatedBy, because this record carries no separate deleting-user field.
                if (SysCrudAction == Utils.CrudAction.Create) EmailBody += "CreatedBy:" + HtmlText(p.CreatedBy) + "<br />";
                if (SysCrudAction == Utils.CrudAction.Edit) EmailBody += "UpdatedBy:" + HtmlText(p.UpdatedBy) + "<br />";
                if (SysCrudAction == Utils.CrudAction.Delete) EmailBody += "DeletedBy:" + HtmlText(p.UpdatedBy) + "<br />";
                EmailBody += "CashFlowFK:" + p.CashFlowFK + "<br />";
                // The date appears in day, abbreviated month, year form, for example "05 Mar
                // 2024". Month names follow the current thread culture.
                EmailBody += "TransactionDate:" + p.TransactionDate.ToString("dd MMM yyyy") + "<br />";
                // Nullable fields are added only when they hold a value, so an absent field is
                // left out rather than shown blank. Numbers use "#,##0.00", for example 1234.5
                // becomes "1,234.50". The separators follow the current culture.
                if (p.PayerBankAccount != null) EmailBody += "PayerBankAccount:" + p.PayerBankAccount.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiverBankAccount != null) EmailBody += "ReceiverBankAccount:" + p.ReceiverBankAccount.Value.ToString("#,##0.00") + "<br />";
                if (p.PayerStartBalance != null) EmailBody += "PayerStartBalance:" + p.PayerStartBalance.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiverStartBalance != null) EmailBody += "ReceiverStartBalance:" + p.ReceiverStartBalance.Value.ToString("#,##0.00") + "<br />";
                if (p.PayerEndBalance != null) EmailBody += "PayerEndBalance:" + p.PayerEndBalance.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiverEndBalanceUnconfirmed != null) EmailBody += "ReceiverEndBalanceUnconfirmed:" + p.ReceiverEndBalanceUnconfirmed.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiverEndBalanceConfirmed != null) EmailBody += "ReceiverEndBalanceConfirmed:" + p.ReceiverEndBalanceConfirmed.Value.ToString("#,##0.00") + "<br />";
                // Text fields pass through HtmlText because the body is assembled as HTML with <br
                // /> line breaks.
                if (p.SysRef != null) EmailBody += "SysRef:" + HtmlText(p.SysRef) + "<br />";
                if (p.ParentFK != null) EmailBody += "ParentFK:" + p.ParentFK.Value.ToString("#,##0.00") + "<br />";
                if (p.IppFundingAccountFK != null) EmailBody += "IppFundingAccountFK:" + p.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiverParentFK != null) EmailBody += "ReceiverParentFK:" + p.ReceiverParentFK.Value.ToString("#,##0.00") + "<br />";
                if (p.MaxRows != null) EmailBody += "MaxRows:" + p.MaxRows.Value.ToString("#,##0.00") + "<br />";
                string from = recipients;
                string to = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the pattern "BLUE HARBOR Notification - CLIENT - Cash Flow
                // Balance.", with the client name upper-cased.
                await Utils.SendMail(from, to, "", "", EmailBody, "BLUE HARBOR Notification - " + ClientName.ToUpper() + " - Cash Flow Balance.", true, "", Array.Empty<string>());
                from = null;
                to = null;
                EmailBody = null;
            }
            if (phoneNumbers != "") // If we have Phone Numbers then build the SMS and send it
            {
                // The SMS text is the same for create, edit and delete. It names only the record
                // type and the client, and carries no record fields.
                string SMSBody = "[CashFlowBalance] " + ClientName + " :" + "-" + ": entry added/edited";
                await Utils.SendSMS(phoneNumbers, SMSBody, "", "9421", "", "");
            }
            ClientName = null;
            recipients = null;
            phoneNumbers = null;
        }

        /// <summary>
        /// Builds the same e-mail and SMS pair for a CashFlow record. The invoiceNo and
        /// isMultiEntry parameters are not read here.
        /// </summary>
        public async Task GenerateEmailForCashFlow_Edit(CashFlow p, CrudAction SysCrudAction, string invoiceNo, bool isMultiEntry)
        {
            // Step 1: Get Parties' and Head Office Contacts
            string ClientName = GetClientName();
            string recipients = "";
            string phoneNumbers = "";
            (recipients, phoneNumbers) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, recipients, phoneNumbers);
            if (recipients != "") // If we have Email, then build the body and send mail
            {
                string EmailBody = "Cash Flow details:<br />";
                EmailBody += "EntryID:" + p.EntryID + "<br />";
                if (SysCrudAction == Utils.CrudAction.Create) EmailBody += "CreatedBy:" + HtmlText(p.CreatedBy) + "<br />";
                if (SysCrudAction == Utils.CrudAction.Edit) EmailBody += "UpdatedBy:" + HtmlText(p.UpdatedBy) + "<br />";
                if (SysCrudAction == Utils.CrudAction.Delete) EmailBody += "DeletedBy:" + HtmlText(p.UpdatedBy) + "<br />";
                // TransactionDate and Amount are always written, with no null check. Narration,
                // PaidOnBehalfOf and PaymentReference are also always written: a null there shows
                // as an empty value after HtmlText.
                EmailBody += "TransactionDate:" + p.TransactionDate.ToString("dd MMM yyyy") + "<br />";
                // ValueDate, EscrowDate and DateConfirmed appear only when set, in the same "dd
                // MMM yyyy" form as TransactionDate.
                if (p.ValueDate != null) EmailBody += "ValueDate:" + p.ValueDate.Value.ToString("dd MMM yyyy") + "<br />";
                if (p.EscrowDate != null) EmailBody += "EscrowDate:" + p.EscrowDate.Value.ToString("dd MMM yyyy") + "<br />";
                EmailBody += "Amount:" + p.Amount.ToString("#,##0.00") + "<br />";
                EmailBody += "Narration:" + HtmlText(p.Narration) + "<br />";
                if (p.PayerBankAccount != null) EmailBody += "PayerBankAccount:" + p.PayerBankAccount.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiverBankAccount != null) EmailBody += "ReceiverBankAccount:" + p.ReceiverBankAccount.Value.ToString("#,##0.00") + "<br />";
                EmailBody += "PaidOnBehalfOf:" + HtmlText(p.PaidOnBehalfOf) + "<br />";
                if (p.BalanceFromBank != null) EmailBody += "BalanceFromBank:" + p.BalanceFromBank.Value.ToString("#,##0.00") + "<br />";
                if (p.ProcessingFee != null) EmailBody += "ProcessingFee:" + p.ProcessingFee.Value.ToString("#,##0.00") + "<br />";
                if (p.VatOnProcessingFee != null) EmailBody += "VatOnProcessingFee:" + p.VatOnProcessingFee.Value.ToString("#,##0.00") + "<br />";
                if (p.PaymentCount != null) EmailBody += "PaymentCount:" + p.PaymentCount.Value.ToString("#,##0.00") + "<br />";
                if (p.PaymentChannelFK != null) EmailBody += "PaymentChannelFK:" + p.PaymentChannelFK.Value.ToString("#,##0.00") + "<br />";
                EmailBody += "PaymentReference:" + HtmlText(p.PaymentReference) + "<br />";
                if (p.GroupingReference != null) EmailBody += "GroupingReference:" + HtmlText(p.GroupingReference) + "<br />";
                if (p.DateConfirmed != null) EmailBody += "DateConfirmed:" + p.DateConfirmed.Value.ToString("dd MMM yyyy") + "<br />";
                if (p.CustomerMandateFK != null) EmailBody += "CustomerMandateFK:" + p.CustomerMandateFK.Value.ToString("#,##0.00") + "<br />";
                if (p.IceCheckMandateFK != null) EmailBody += "IceCheckMandateFK:" + p.IceCheckMandateFK.Value.ToString("#,##0.00") + "<br />";
                if (p.PostedBy != null) EmailBody += "PostedBy:" + p.PostedBy.Value.ToString("#,##0.00") + "<br />";
                if (p.ipAddress != null) EmailBody += "ipAddress:" + HtmlText(p.ipAddress) + "<br />";
                if (p.ClientName != null) EmailBody += "ClientName:" + HtmlText(p.ClientName) + "<br />";
                if (p.InvoiceFK != null) EmailBody += "InvoiceFK:" + p.InvoiceFK.Value.ToString("#,##0.00") + "<br />";
                if (p.InvoiceItemFK != null) EmailBody += "InvoiceItemFK:" + p.InvoiceItemFK.Value.ToString("#,##0.00") + "<br />";
                if (p.JobFK != null) EmailBody += "JobFK:" + p.JobFK.Value.ToString("#,##0.00") + "<br />";
                if (p.BillItemFK != null) EmailBody += "BillItemFK:" + p.BillItemFK.Value.ToString("#,##0.00") + "<br />";
                if (p.BillDetailsFK != null) EmailBody += "BillDetailsFK:" + p.BillDetailsFK.Value.ToString("#,##0.00") + "<br />";
                if (p.PayHistoryRemittanceFK != null) EmailBody += "PayHistoryRemittanceFK:" + p.PayHistoryRemittanceFK.Value.ToString("#,##0.00") + "<br />";
                if (p.PayItemFK != null) EmailBody += "PayItemFK:" + p.PayItemFK.Value.ToString("#,##0.00") + "<br />";
                if (p.ReceiptUrl != null) EmailBody += "ReceiptUrl:" + HtmlText(p.ReceiptUrl) + "<br />";
                if (p.VatIncludedInAmount != null) EmailBody += "VatIncludedInAmount:" + p.VatIncludedInAmount.Value.ToString("#,##0.00") + "<br />";
                if (p.WhtDeductedFromAmount != null) EmailBody += "WhtDeductedFromAmount:" + p.WhtDeductedFromAmount.Value.ToString("#,##0.00") + "<br />";
                if (p.PostingChartFK != null) EmailBody += "PostingChartFK:" + p.PostingChartFK.Value.ToString("#,##0.00") + "<br />";
                if (p.IceCheckFK != null) EmailBody += "IceCheckFK:" + p.IceCheckFK.Value.ToString("#,##0.00") + "<br />";
                if (p.IcePaymentFK != null) EmailBody += "IcePaymentFK:" + p.IcePaymentFK.Value.ToString("#,##0.00") + "<br />";
                if (p.SysRef != null) EmailBody += "SysRef:" + HtmlText(p.SysRef) + "<br />";
                if (p.PayerCashFlowBalanceFK != null) EmailBody += "PayerCashFlowBalanceFK:" + p.PayerCashFlowBalanceFK.Value.ToString("#,##0.00") + "<br />";
                if (p.IppFundingAccountFK != null) EmailBody += "IppFundingAccountFK:" + p.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br />";
                string from = recipients;
                string to = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in "Cash Flow." and is fixed for every action. Only the "by"
                // line in the body shows which action happened.
                await Utils.SendMail(from, to, "", "", EmailBody, "BLUE HARBOR Notification - " + ClientName.ToUpper() + " - Cash Flow.", true, "", Array.Empty<string>());
                from = null;
                to = null;
                EmailBody = null;
            }
            if (phoneNumbers != "") // If we have Phone Numbers then build the SMS and send it
            {
                string SMSBody = "[CashFlow] " + ClientName + " :" + "-" + ": entry added/edited";
                await Utils.SendSMS(phoneNumbers, SMSBody, "", "9421", "", "");
            }
            ClientName = null;
            recipients = null;
            phoneNumbers = null;
        }

        /// <summary>
        /// Builds the notifications for a CourierCharges record. The subject here reflects the
        /// action. The invoiceNo and isMultiEntry parameters are not read.
        /// </summary>
        public async Task GenerateEmailForCourierCharges_Edit(CourierCharges p, CrudAction SysCrudAction, string invoiceNo, bool isMultiEntry)
        {
            // Step 1: Get Parties' and Head Office Contacts
            string ClientName = GetClientName();
            string recipients = "";
            string phoneNumbers = "";
            (recipients, phoneNumbers) = await Utils.GetEmailSmsAddress(p._TableName, p.EntryID, recipients, phoneNumbers);
            if (recipients != "") // If we have Email, then build the body and send mail
            {
                // Picks the subject label from the action. Any action other than Create, Edit or
                // Delete still produces a subject, with the enum name in brackets, so a new
                // CrudAction value does not stop the mail from going out.
                var CustomerNameNSubstitution = (SysCrudAction == Utils.CrudAction.Create ? "New Courier Charges" : SysCrudAction == Utils.CrudAction.Edit ? "Updated Courier Charges" : SysCrudAction == Utils.CrudAction.Delete ? "Deleted Courier Charges" : "Unknown Courier Charges(" + SysCrudAction.ToString() + ")");
                // Unlike the other two methods, this body has no heading line. The action label
                // goes in the subject instead.
                string EmailBody = "EntryID:" + p.EntryID + "<br />";
                if (SysCrudAction == Utils.CrudAction.Create) EmailBody += "CreatedBy:" + HtmlText(p.CreatedBy) + "<br />";
                if (SysCrudAction == Utils.CrudAction.Edit) EmailBody += "UpdatedBy:" + HtmlText(p.UpdatedBy) + "<br />";
                if (SysCrudAction == Utils.CrudAction.Delete) EmailBody += "DeletedBy:" + HtmlText(p.UpdatedBy) + "<br />";
                EmailBody += "TransactionDate:" + p.TransactionDate.ToString("dd MMM yyyy") + "<br />";
                if (p.EscrowDate != null) EmailBody += "EscrowDate:" + p.EscrowDate.Value.ToString("dd MMM yyyy") + "<br />";
                EmailBody += "Amount:" + p.Amount.ToString("#,##0.00") + "<br />";
                EmailBody += "Narration:" + HtmlText(p.Narration) + "<br />";
                // The FK values on these lines are written with default ToString and are not
                // checked for null. An unset nullable value prints as an empty string after the
                // label.
                EmailBody += "PayerFK:" + p.PayerFK + "<br />";
                EmailBody += "BankAccountFK:" + p.BankAccountFK + "<br />";
                EmailBody += "PaidOnBehalfOfCompanyFK:" + p.PaidOnBehalfOfCompanyFK + "<br />";
                EmailBody += "PaidOnBehalfOfProjectFK:" + p.PaidOnBehalfOfProjectFK + "<br />";
                EmailBody += "PaidOnBehalfOfUserFK:" + p.PaidOnBehalfOfUserFK + "<br />";
                EmailBody += "PaymentReference:" + HtmlText(p.PaymentReference) + "<br />";
                if (p.ipAddress != null) EmailBody += "ipAddress:" + HtmlText(p.ipAddress) + "<br />";
                if (p.ClientName != null) EmailBody += "ClientName:" + HtmlText(p.ClientName) + "<br />";
                if (p.PayHistoryRemittanceFK != null) EmailBody += "PayHistoryRemittanceFK:" + p.PayHistoryRemittanceFK.Value.ToString("#,##0.00") + "<br />";
                if (p.ProcessingFee != null) EmailBody += "ProcessingFee:" + p.ProcessingFee.Value.ToString("#,##0.00") + "<br />";
                if (p.VatOnProcessingFee != null) EmailBody += "VatOnProcessingFee:" + p.VatOnProcessingFee.Value.ToString("#,##0.00") + "<br />";
                if (p.BalanceFromBank != null) EmailBody += "BalanceFromBank:" + p.BalanceFromBank.Value.ToString("#,##0.00") + "<br />";
                string from = recipients;
                string to = await CommonBusinessLogic.GetUserEmail();
                // The subject embeds the action-specific label built above. The other two
                // notification methods use a fixed record name instead.
                await Utils.SendMail(from, to, "", "", EmailBody, "BLUE HARBOR Notification - " + ClientName.ToUpper() + " - " + CustomerNameNSubstitution + ".", true, "", Array.Empty<string>());
                from = null;
                to = null;
                EmailBody = null;
            }
            if (phoneNumbers != "") // If we have Phone Numbers then build the SMS and send it
            {
                // As in the other methods, the SMS wording does not change with the action, so
                // deletes are also reported as "added/edited".
                string SMSBody = "[CourierCharges] " + ClientName + " :" + "-" + ": CourierCharges entry added/edited";
                await Utils.SendSMS(phoneNumbers, SMSBody, "", "9421", "", "");
            }
            ClientName = null;
            recipients = null;
            phoneNumbers = null;
        }

        /// <summary>
        /// Encodes any value as HTML text so characters such as &lt; or &amp; in user-entered
        /// fields show literally in the mail body instead of being read as markup. For example,
        /// "a&lt;b" becomes "a&amp;lt;b". A null value becomes an empty string through
        /// Convert.ToString, so callers can pass nullable or missing fields without a check.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

    }
}
