/*
 * Builds and sends notification messages about records of several kinds: a sales-tax payment, a
 * data draft, a saved search, scheduled payments and a scheduled report. Each notifying method
 * builds a body by string concatenation, field by field, with free-text values HTML-encoded. A
 * line naming who acted is chosen by the CRUD action, and optional lines are added only for
 * non-null values. The body then goes to Utils.SendMail with a subject built from the upper-cased
 * client name. The Unsaved methods first look up email and SMS addresses for the record's table
 * and entry ID, and send on each channel only when its address is non-empty; the Saving methods
 * have empty bodies.
 */
using System;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends one email describing a saved sales-tax payment, with no address lookup. The
        /// message always goes out when this is awaited, and any exception from GetUserEmail or
        /// SendMail reaches the caller.
        /// </summary>
        public async Task SavedPayment(SalesTaxPayment _savedPayment, Utils.CrudAction _action, int emailAlert = 0)
        {
            // Every field below is appended as a label piece, the value, then the same closing
            // piece OTWB.B(1490130), so each field in the body is closed the same way.
            string _emailBody = OTWB.B(3738727);
            _emailBody = _emailBody + OTWB.B(2951020) + _savedPayment.EntryID.ToString() + OTWB.B(1490130);
            // Only one of these three lines can match. Create reports CreatedBy, while Edit and
            // Delete both report UpdatedBy; any other action value adds no actor line at all.
            if (_action == Utils.CrudAction.Create) _emailBody = _emailBody + OTWB.B(2951041) + WebUtility.HtmlEncode(_savedPayment.CreatedBy.ToString()) + OTWB.B(1490130);
            if (_action == Utils.CrudAction.Edit) _emailBody = _emailBody + OTWB.B(2951066) + WebUtility.HtmlEncode(_savedPayment.UpdatedBy.ToString()) + OTWB.B(1490130);
            if (_action == Utils.CrudAction.Delete) _emailBody = _emailBody + OTWB.B(2951089) + WebUtility.HtmlEncode(_savedPayment.UpdatedBy.ToString()) + OTWB.B(1490130);
            _emailBody = _emailBody + OTWB.B(3330750) + _savedPayment.VatFilingFK.ToString() + OTWB.B(1490130);
            // Amount and date are formatted with format strings taken from OTWB.B rather than
            // HTML-encoded, since they come from numeric and date values rather than free text.
            _emailBody = _emailBody + OTWB.B(3016316) + _savedPayment.AmountPaid.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
            _emailBody = _emailBody + OTWB.B(3028046) + _savedPayment.PaymentDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            _emailBody = _emailBody + OTWB.B(2983254) + WebUtility.HtmlEncode(_savedPayment.PaymentRef) + OTWB.B(1490130);
            // When ReceiptRef or SysRef is null, its whole line, label included, is left out of
            // the body instead of being appended with an empty value.
            if (_savedPayment.ReceiptRef != null) _emailBody = _emailBody + OTWB.B(3525342) + WebUtility.HtmlEncode(_savedPayment.ReceiptRef) + OTWB.B(1490130);
            if (_savedPayment.SysRef != null) _emailBody = _emailBody + OTWB.B(2951187) + WebUtility.HtmlEncode(_savedPayment.SysRef) + OTWB.B(1490130);

            var _client = Utils.GetClientName();
            // The current user's email is passed in the second SendMail argument, the same slot
            // that the Unsaved methods fill with their _sendBy value.
            var _sendTo = await CommonBusinessLogic.GetUserEmail();
            // The subject is OTWB.B(1490557), then the client name in upper case, then a closing
            // piece; for a client name "acme" the middle part reads "ACME".
            await Utils.SendMail(OTWB.B(2953133), _sendTo, OTWB.B(2953162), "", _emailBody, OTWB.B(1490557) + _client.ToUpper() + OTWB.B(3738875), true);
        }

        /// <summary>
        /// The body is empty, so awaiting this returns a task that has already completed, with no
        /// message sent.
        /// </summary>
        public async Task SavingDraft(SavedDataDraft _draft, Utils.CrudAction _action, int emailAlert = 0)
        {
        }

        /// <summary>
        /// Notifies the contacts registered for a draft's table and entry. The email and the SMS
        /// are sent independently, so either, both or neither may go out.
        /// </summary>
        public async Task UnsavedDraft(SavedDataDraft _draft, Utils.CrudAction _action, int emailAlert = 0, string _emailBody = "", bool _sendSMS = false)
        {
            string _client = Utils.GetClientName();
            string _receiverEmail = "";
            // Both addresses start as empty strings and are passed to GetEmailSmsAddress, whose
            // returned tuple replaces them. An empty result means there is no recipient on that
            // channel.
            string _receiverSMS = "";

            (_receiverEmail, _receiverSMS) = await Utils.GetEmailSmsAddress(_draft._TableName, _draft.EntryID, _receiverEmail, _receiverSMS);
            // The mail body is built only inside this branch, so no string work is done when there
            // is no email recipient.
            if (_receiverEmail != "")
            {
                string _mailBody = OTWB.B(3738908);

                _mailBody = _mailBody + OTWB.B(2951020) + _draft.EntryID.ToString() + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Create) _mailBody = _mailBody + OTWB.B(2951041) + WebUtility.HtmlEncode(_draft.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Edit) _mailBody = _mailBody + OTWB.B(2951066) + WebUtility.HtmlEncode(_draft.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Delete) _mailBody = _mailBody + OTWB.B(2951089) + WebUtility.HtmlEncode(_draft.UpdatedBy.ToString()) + OTWB.B(1490130);
                _mailBody = _mailBody + OTWB.B(2971987) + _draft.NoncorporateFK.ToString() + OTWB.B(1490130);
                _mailBody = _mailBody + OTWB.B(3327274) + WebUtility.HtmlEncode(_draft.MenuName) + OTWB.B(1490130);
                // The draft's JSON data is placed in the body in full after HTML encoding, so
                // quotes and angle brackets in it show as text rather than markup.
                _mailBody = _mailBody + OTWB.B(3739054) + WebUtility.HtmlEncode(_draft.JsonDataDraft) + OTWB.B(1490130);
                if (_draft.Notes != null) _mailBody = _mailBody + OTWB.B(2953118) + WebUtility.HtmlEncode(_draft.Notes) + OTWB.B(1490130);
                if (_draft.SysRef != null) _mailBody = _mailBody + OTWB.B(2951187) + WebUtility.HtmlEncode(_draft.SysRef) + OTWB.B(1490130);

                var _sendTo = _receiverEmail;
                // The looked-up address is the first SendMail argument here, and the current
                // user's email is the second, the reverse of the slots used in SavedPayment.
                var _sendBy = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_sendTo, _sendBy, "", "", _mailBody, OTWB.B(1490557) + _client.ToUpper() + OTWB.B(3739089), true);
            }
            // This check is separate from the email branch, so an SMS can still go out when no
            // email address was found.
            if (_receiverSMS != "")
            {
                // The SMS text uses the client name as it is, without the upper-casing applied in
                // the email subject.
                await Utils.SendSMS(_receiverSMS, OTWB.B(3739120) + _client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }

        public async Task SavingSearch(SavedSearch _search, Utils.CrudAction _action, int emailAlert = 0)
        {
        }

        /// <summary>
        /// Follows the same steps as UnsavedDraft for a saved search: address lookup, then an
        /// optional email, then an optional SMS.
        /// </summary>
        public async Task UnsavedSearch(SavedSearch _search, Utils.CrudAction _action, int emailAlert = 0, string _emailBody = "", bool _sendSMS = false)
        {
            string _client = Utils.GetClientName();

            string _receiverEmail = "";
            string _receiverSMS = "";

            (_receiverEmail, _receiverSMS) = await Utils.GetEmailSmsAddress(_search._TableName, _search.EntryID, _receiverEmail, _receiverSMS);
            if (_receiverEmail != "")
            {
                string _mailBody = OTWB.B(3739205);

                _mailBody = _mailBody + OTWB.B(2951020) + _search.EntryID.ToString() + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Create) _mailBody = _mailBody + OTWB.B(2951041) + WebUtility.HtmlEncode(_search.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Edit) _mailBody = _mailBody + OTWB.B(2951066) + WebUtility.HtmlEncode(_search.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Delete) _mailBody = _mailBody + OTWB.B(2951089) + WebUtility.HtmlEncode(_search.UpdatedBy.ToString()) + OTWB.B(1490130);
                _mailBody = _mailBody + OTWB.B(2983181) + _search.UserDataFK.ToString() + OTWB.B(1490130);
                _mailBody = _mailBody + OTWB.B(3739343) + WebUtility.HtmlEncode(_search.SearchName) + OTWB.B(1490130);
                // The stored SQL text of the search is HTML-encoded before it is added to the
                // body.
                _mailBody = _mailBody + OTWB.B(3739370) + WebUtility.HtmlEncode(_search.SearchSQL) + OTWB.B(1490130);
                if (_search.SysRef != null) _mailBody = _mailBody + OTWB.B(2951187) + WebUtility.HtmlEncode(_search.SysRef) + OTWB.B(1490130);

                var _sendTo = _receiverEmail;
                var _sendBy = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_sendTo, _sendBy, "", "", _mailBody, OTWB.B(1490557) + _client.ToUpper() + OTWB.B(3739395), true);
            }
            if (_receiverSMS != "")
            {
                await Utils.SendSMS(_receiverSMS, OTWB.B(3739420) + _client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }

        public async Task SavingScheduledPayments(ScheduledPayments _scheduledPayments, Utils.CrudAction _action, int emailAlert = 0)
        {
        }

        /// <summary>
        /// Follows the same steps as UnsavedDraft for scheduled payments. Its body has more
        /// optional lines, each added only when the value is non-null.
        /// </summary>
        public async Task UnsavedScheduledPayments(ScheduledPayments _scheduledPayments, Utils.CrudAction _action, int emailAlert = 0, string _emailBody = "", bool _sendSMS = false)
        {
            string _client = Utils.GetClientName();

            string _receiverEmail = "";
            string _receiverSMS = "";

            (_receiverEmail, _receiverSMS) = await Utils.GetEmailSmsAddress(_scheduledPayments._TableName, _scheduledPayments.EntryID, _receiverEmail, _receiverSMS);
            if (_receiverEmail != "")
            {
                string _mailBody = OTWB.B(3739497);

                _mailBody = _mailBody + OTWB.B(2951020) + _scheduledPayments.EntryID.ToString() + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Create) _mailBody = _mailBody + OTWB.B(2951041) + WebUtility.HtmlEncode(_scheduledPayments.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Edit) _mailBody = _mailBody + OTWB.B(2951066) + WebUtility.HtmlEncode(_scheduledPayments.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Delete) _mailBody = _mailBody + OTWB.B(2951089) + WebUtility.HtmlEncode(_scheduledPayments.UpdatedBy.ToString()) + OTWB.B(1490130);
                _mailBody = _mailBody + OTWB.B(3420609) + _scheduledPayments.AccountChartFK.ToString() + OTWB.B(1490130);
                // Amount uses the same OTWB.B(1485974) format string as AmountPaid in
                // SavedPayment.
                _mailBody = _mailBody + OTWB.B(2953101) + _scheduledPayments.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The null check already guards this line, so the ?. only satisfies the nullable
                // type. Inside the branch StartDate always has a value.
                if (_scheduledPayments.StartDate != null) _mailBody = _mailBody + OTWB.B(2956435) + _scheduledPayments.StartDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // ReminderFrequencyFK and PostingChartFK are formatted with the same numeric
                // format string as Amount, and only when they are not null.
                if (_scheduledPayments.ReminderFrequencyFK != null) _mailBody = _mailBody + OTWB.B(3739647) + _scheduledPayments.ReminderFrequencyFK?.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // IsActive is appended through bool.ToString, so it appears as "True" or "False".
                _mailBody = _mailBody + OTWB.B(3498774) + _scheduledPayments.IsActive.ToString() + OTWB.B(1490130);
                if (_scheduledPayments.PostingChartFK != null) _mailBody = _mailBody + OTWB.B(2964917) + _scheduledPayments.PostingChartFK?.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_scheduledPayments.Notes != null) _mailBody = _mailBody + OTWB.B(2953118) + WebUtility.HtmlEncode(_scheduledPayments.Notes) + OTWB.B(1490130);
                if (_scheduledPayments.SysRef != null) _mailBody = _mailBody + OTWB.B(2951187) + WebUtility.HtmlEncode(_scheduledPayments.SysRef) + OTWB.B(1490130);

                var _sendTo = _receiverEmail;
                var _sendBy = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_sendTo, _sendBy, "", "", _mailBody, OTWB.B(1490557) + _client.ToUpper() + OTWB.B(3739688), true);
            }
            if (_receiverSMS != "")
            {
                await Utils.SendSMS(_receiverSMS, OTWB.B(3739725) + _client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }

        public async Task SavingScheduledReport(ScheduledReport _scheduledReport, Utils.CrudAction _action, int emailAlert = 0)
        {
        }

        /// <summary>
        /// Follows the same steps as UnsavedDraft for a scheduled report.
        /// </summary>
        public async Task UnsavedScheduledReport(ScheduledReport _scheduledReport, Utils.CrudAction _action, int emailAlert = 0, string _emailBody = "", bool _sendSMS = false)
        {
            string _client = Utils.GetClientName();
            string _receiverEmail = "";
            string _receiverSMS = "";

            (_receiverEmail, _receiverSMS) = await Utils.GetEmailSmsAddress(_scheduledReport._TableName, _scheduledReport.EntryID, _receiverEmail, _receiverSMS);
            if (_receiverEmail != "")
            {
                string _mailBody = OTWB.B(3739577);

                _mailBody = _mailBody + OTWB.B(2951020) + _scheduledReport.EntryID.ToString() + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Create) _mailBody = _mailBody + OTWB.B(2951041) + WebUtility.HtmlEncode(_scheduledReport.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Edit) _mailBody = _mailBody + OTWB.B(2951066) + WebUtility.HtmlEncode(_scheduledReport.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_action == Utils.CrudAction.Delete) _mailBody = _mailBody + OTWB.B(2951089) + WebUtility.HtmlEncode(_scheduledReport.UpdatedBy.ToString()) + OTWB.B(1490130);
                // JsonFilters is always appended without a null check, unlike Notes and SysRef
                // below.
                _mailBody = _mailBody + OTWB.B(3739768) + WebUtility.HtmlEncode(_scheduledReport.JsonFilters) + OTWB.B(1490130);
                // The standard "N2" format gives two decimal places with culture-specific group
                // separators; for example, a value of 3 is shown as "3.00" under en-US.
                if (_scheduledReport.ReminderFrequencyFK != null) _mailBody = _mailBody + OTWB.B(3739647) + _scheduledReport.ReminderFrequencyFK?.ToString("N2") + OTWB.B(1490130);
                // IsEnabled is appended as "True" or "False".
                _mailBody = _mailBody + OTWB.B(3498774) + _scheduledReport.IsEnabled.ToString() + OTWB.B(1490130);
                if (_scheduledReport.Notes != null) _mailBody = _mailBody + OTWB.B(2953118) + WebUtility.HtmlEncode(_scheduledReport.Notes) + OTWB.B(1490130);
                if (_scheduledReport.SysRef != null) _mailBody = _mailBody + OTWB.B(2951187) + WebUtility.HtmlEncode(_scheduledReport.SysRef) + OTWB.B(1490130);

                var _sendTo = _receiverEmail;
                var _sendBy = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_sendTo, _sendBy, "", "", _mailBody, OTWB.B(1490557) + _client.ToUpper() + OTWB.B(3739808), true);
            }
            if (_receiverSMS != "")
            {
                // As in the other Unsaved methods, the SMS text is the client name placed between
                // two OTWB.B pieces.
                await Utils.SendSMS(_receiverSMS, OTWB.B(3739841) + _client + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }

    }
}
