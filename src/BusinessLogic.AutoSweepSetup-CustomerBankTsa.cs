/*
 * Sends change notifications for auto-sweep setups, payment-gateway redirects and bank-account
 * groups, and holds pre-change hooks for three record types. Each Notify method asks
 * Utils.GetEmailSmsAddress for recipients keyed by the record's table name and EntryID. It then
 * builds a message body one field at a time, mails it when an email address came back, and sends a
 * short SMS when an SMS address came back. The methods share no state with each other. Each Before
 * hook shown here has an empty body.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Threading.Tasks;
using global::A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies recipients about a create, edit or delete of an auto-sweep setup. The extra and
        /// flag parameters are not read here.
        /// </summary>
        private async Task NotifyAutoSweepSetupChange(AutoSweepSetup entity, Utils.CrudAction action, string extra, bool flag)
        {
            // Both addresses start empty and are then replaced by the tuple from
            // GetEmailSmsAddress. An empty result for either address skips that channel, so a
            // record can get mail only, SMS only, both or neither.
            var clientName = Utils.GetClientName(); var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
// Mail goes out before the SMS. If building or sending the mail throws, the exception propagates
// and the SMS is never sent.
if (email != "")
            {
                string body;
body = global::A.OTWB.B(3200781);
                body = body + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Only one of these three lines can match. Create reports CreatedBy, while Edit
                // and Delete report UpdatedBy. Any other action value adds no user line.
                if (action == Utils.CrudAction.Create) body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // The customer's name comes from whichever link is set, corporate or
                // non-corporate. If both are set, two name lines are added, and if neither is set,
                // none is. Both checks read entity.CustomerCustomerFK directly.
                if (entity.CustomerCustomerFK.CorporateFK != null) body = body + global::A.OTWB.B(2951530) + WebUtility.HtmlEncode(entity.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + global::A.OTWB.B(1490130);
                if (entity.CustomerCustomerFK.NoncorporateFK != null) body = body + global::A.OTWB.B(2951530) + WebUtility.HtmlEncode(entity.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3111366) + entity.DebitAccount.ToString() + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3182028) + entity.CreditAccount.ToString() + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2956435) + entity.StartDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Optional values add a line only when they have a value. For example, an EndDate
                // of null leaves out the end-date line, while StartDate is always written.
                if (entity.EndDate != null) body = body + global::A.OTWB.B(2956460) + entity.EndDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // The frequency line shows both the raw FrequencyFK number and the encoded
                // FrequencyName from the linked record.
                body = body + global::A.OTWB.B(2956412) + entity.FrequencyFK.ToString() + global::A.OTWB.B(9524) + WebUtility.HtmlEncode(entity.FrequencyFrequencyFK.FrequencyName) + global::A.OTWB.B(1490130);
                if (entity.SweepFixedAmount != null) body = body + global::A.OTWB.B(3200927) + entity.SweepFixedAmount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.SweepPercentBalance != null) body = body + global::A.OTWB.B(3200968) + entity.SweepPercentBalance.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // Free text goes through WebUtility.HtmlEncode, so "A&B" becomes "A&amp;B".
                // Numbers, dates and booleans are appended without encoding.
                body = body + global::A.OTWB.B(2969249) + WebUtility.HtmlEncode(entity.Narration) + global::A.OTWB.B(1490130);
                if (entity.PaymentGatewayFK != null) body = body + global::A.OTWB.B(3051288) + entity.PaymentGatewayFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (entity.LastProcessedDate != null) body = body + global::A.OTWB.B(3201015) + entity.LastProcessedDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3201058) + entity.LastProcessedOk.ToString() + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3000373) + WebUtility.HtmlEncode(entity.Reference) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) body = body + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(entity.SysRef) + global::A.OTWB.B(1490130);
                var mailTo = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case, while the SMS text below uses
                // it unchanged.
                await Utils.SendMail(mailTo, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3201097), true, "");
}
if (sms != "")
            {
await Utils.SendSMS(sms, global::A.OTWB.B(3201128) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
}
        }

        /// <summary>
        /// Has an empty body, so awaiting it returns at once with no effect on the redirect record.
        /// </summary>
        private async Task BeforePaymentGatewayRedirectChange(PaymentGatewayRedirect entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same recipient lookup, mail-then-SMS order and per-action user line as the
        /// auto-sweep notifier, but with redirect fields. The extra and flag parameters are not
        /// read.
        /// </summary>
        private async Task NotifyPaymentGatewayRedirectChange(PaymentGatewayRedirect entity, Utils.CrudAction action, string extra, bool flag)
        {
            var clientName = Utils.GetClientName(); var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
if (email != "")
            {
                string body;
body = global::A.OTWB.B(3201213);
                body = body + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // PaymentGatewayFK is written here with a plain ToString and no null check, unlike
                // the optional gateway line in the auto-sweep notifier.
                body = body + global::A.OTWB.B(3051288) + entity.PaymentGatewayFK.ToString() + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3023168) + WebUtility.HtmlEncode(entity.TransactionRef) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3139616) + WebUtility.HtmlEncode(entity.Clientname) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3201375) + WebUtility.HtmlEncode(entity.RedirectUrl) + global::A.OTWB.B(1490130);
                // Notes and SysRef are optional and add a line only when not null. TransactionRef,
                // Clientname and RedirectUrl are always written after encoding.
                if (entity.Notes != null) body = body + global::A.OTWB.B(2953118) + WebUtility.HtmlEncode(entity.Notes) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) body = body + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(entity.SysRef) + global::A.OTWB.B(1490130);
                var mailTo = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3201404), true, "");
}
if (sms != "")
            {
await Utils.SendSMS(sms, global::A.OTWB.B(3201451) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
}
        }

        /// <summary>
        /// Has an empty body, so calling it before a bank-account group change does nothing.
        /// </summary>
        private async Task BeforeBankAccountGroupChange(BankAccountGroup entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Notifies about bank-account group changes using the same recipient lookup and send order
        /// as the other notifiers. The extra and flag parameters are not read.
        /// </summary>
        private async Task NotifyBankAccountGroupChange(BankAccountGroup entity, Utils.CrudAction action, string extra, bool flag)
        {
            var clientName = Utils.GetClientName(); var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, sms);
if (email != "")
            {
                string body;
body = global::A.OTWB.B(3201552);
                body = body + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body = body + global::A.OTWB.B(2951041) + entity.CreatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + entity.UpdatedBy.ToString() + global::A.OTWB.B(1490130);
                // A group with no ParentFK skips the parent line. When ParentFK is set, it is
                // written with the same format argument used for other optional numbers in this
                // file.
                if (entity.ParentFK != null) body = body + global::A.OTWB.B(2959059) + entity.ParentFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3201702) + WebUtility.HtmlEncode(entity.BankAccountGroupName) + global::A.OTWB.B(1490130);
                if (entity.Notes != null) body = body + global::A.OTWB.B(2953118) + WebUtility.HtmlEncode(entity.Notes) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) body = body + global::A.OTWB.B(2951187) + WebUtility.HtmlEncode(entity.SysRef) + global::A.OTWB.B(1490130);
                var mailTo = email;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mailTo, userEmail, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3201753), true, "");
}
if (sms != "")
            {
await Utils.SendSMS(sms, global::A.OTWB.B(3201788) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
}
        }

        /// <summary>
        /// Has an empty body, so awaiting it before a CustomerBankTsa change completes with no
        /// effect.
        /// </summary>
        private async Task BeforeCustomerBankTsaChange(CustomerBankTsa entity, Utils.CrudAction action)
        {
        }
    }
}
