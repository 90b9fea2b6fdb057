/*
 * Builds and sends audit notifications for noncorporate memberships, their billings and billing
 * payments, and menu assignments, as part of the shared BusinessLogic partial class. Most audit
 * methods ask Utils.GetEmailSmsAddress for the email and SMS targets tied to the record's table
 * name and EntryID. They then send only on the channels whose address came back non-empty; the
 * billing-payment method skips that lookup and always mails. Email bodies are assembled by plain
 * string concatenation of OTWB.B fragments and record values, and both the subject and the SMS
 * text embed Utils.GetClientName. The CrudAction passed by the caller decides whether the creator
 * or the last updater is reported.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The email and SMS branches are independent, so one call can send either, both or
        /// neither.
        /// </summary>
        public async Task SendAuditEmailMembershipNoncorporate(MembershipNoncorporate _Submission, Utils.CrudAction _CrudAction)
        {
            string _ClientName = Utils.GetClientName();

            //Gets the other users requiring an email notification on this approval process 
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(_Submission._TableName, _Submission.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                //Sets the email message
                string _Body = OTWB.B(3682485);

                // Every body line follows one pattern: an OTWB.B fragment, the value, then the
                // fragment from OTWB.B(1490130), which ends each line throughout the file.
                _Body = _Body + OTWB.B(2951020) + _Submission.EntryID + OTWB.B(1490130);

                // Only one of these three tests can match because _CrudAction holds a single
                // value. Create reports CreatedBy, Edit and Delete both report UpdatedBy, and any
                // other action adds no actor line.
                if (_CrudAction == Utils.CrudAction.Create)
                    _Body = _Body + OTWB.B(2951041) + _Submission.CreatedBy + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit)
                    _Body = _Body + OTWB.B(2951066) + _Submission.UpdatedBy + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete)
                    _Body = _Body + OTWB.B(2951089) + _Submission.UpdatedBy + OTWB.B(1490130);

                _Body = _Body + OTWB.B(3682645) + _Submission.MemberNoncorporateFK + OTWB.B(1490130);
                _Body = _Body + OTWB.B(3681582) + _Submission.AssociationFK + OTWB.B(1490130);
                // DateJoined is always written, using the format string from OTWB.B(2953735) that
                // every date in the file shares; the nullable fields below are left out entirely
                // when empty rather than printed blank.
                _Body = _Body + OTWB.B(3334660) + _Submission.DateJoined.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_Submission.MembershipCategoryFK.HasValue) _Body = _Body + OTWB.B(3681609) + _Submission.MembershipCategoryFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_Submission.DateLeft.HasValue) _Body = _Body + OTWB.B(3276580) + _Submission.DateLeft.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Free-text SysRef goes through WebUtility.HtmlEncode, so characters such as < and
                // & are escaped; foreign keys and formatted numbers are appended without encoding.
                if (_Submission.SysRef != null) _Body = _Body + OTWB.B(2951187) + WebUtility.HtmlEncode(_Submission.SysRef) + OTWB.B(1490130);

                // The client name is upper-cased for the subject but left as is in the SMS text.
                string _EmailSubject = OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3682688);
                string _EmailSender = _EmailAddress;
                // The looked-up address is passed first and the current user's address second to
                // Utils.SendMail.
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_EmailSender, _UserEmail, "", "", _Body, _EmailSubject, true, "");
            }

            // This is checked separately from the email address, so an SMS still goes out when no
            // email target was found.
            if (_SMSAddress != "")
            {
                //Sets the SMS message 
                string _SMSMessage = OTWB.B(3682735) + _ClientName + OTWB.B(2951288);

                await Utils.SendSMS(_SMSAddress, _SMSMessage);
            }
        }

        public async Task SendNotificationMembershipNoncorporateBilling(MembershipNoncorporateBilling _Submission, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Same lookup-then-send flow as the membership audit, with billing fields in the body.
        /// </summary>
        public async Task SendAuditEmailMembershipNoncorporateBilling(MembershipNoncorporateBilling _Submission, Utils.CrudAction _CrudAction)
        {
            string _ClientName = Utils.GetClientName();

            //Gets the other users requiring an email notification on this approval process 
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(_Submission._TableName, _Submission.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                //Sets the email message
                string _Body = OTWB.B(3682834);

                _Body = _Body + OTWB.B(2951020) + _Submission.EntryID + OTWB.B(1490130);

                if (_CrudAction == Utils.CrudAction.Create)
                    _Body = _Body + OTWB.B(2951041) + _Submission.CreatedBy + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit)
                    _Body = _Body + OTWB.B(2951066) + _Submission.UpdatedBy + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete)
                    _Body = _Body + OTWB.B(2951089) + _Submission.UpdatedBy + OTWB.B(1490130);

                _Body = _Body + OTWB.B(3683010) + _Submission.MembershipNoncorporateFK + OTWB.B(1490130);
                // AmountDue uses the OTWB.B(1485974) format string, the same one applied to the
                // foreign keys shown through ToString.
                _Body = _Body + OTWB.B(3018885) + _Submission.AmountDue.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                _Body = _Body + OTWB.B(2954471) + _Submission.DueDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // This line writes the currency key, a separator fragment, then the HTML-encoded
                // CurrencyName read from the related CurrencyCurrencyFK object. That related
                // object therefore has to be populated whenever CurrencyFK has a value.
                if (_Submission.CurrencyFK.HasValue) _Body = _Body + OTWB.B(2961605) + _Submission.CurrencyFK.ToString() + OTWB.B(9524) + WebUtility.HtmlEncode(_Submission.CurrencyCurrencyFK.CurrencyName) + OTWB.B(1490130);
                if (_Submission.BillDetailsFK.HasValue) _Body = _Body + OTWB.B(2969724) + _Submission.BillDetailsFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_Submission.SysRef != null) _Body = _Body + OTWB.B(2951187) + WebUtility.HtmlEncode(_Submission.SysRef) + OTWB.B(1490130);

                string _EmailSubject = OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3683061);
                string _EmailSender = _EmailAddress;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_EmailSender, _UserEmail, "", "", _Body, _EmailSubject, true, "");
            }

            if (_SMSAddress != "")
            {
                //Sets the SMS message 
                string _SMSMessage = OTWB.B(3683122) + _ClientName + OTWB.B(2951288);

                await Utils.SendSMS(_SMSAddress, _SMSMessage);
            }
        }

        public async Task SendNotificationMembershipNoncorporateBillingPayment(MembershipNoncorporateBillingPayments _Submission, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Unlike the other audit methods, this one does no recipient lookup and sends no SMS: the
        /// body is built and mailed on every call.
        /// </summary>
        public async Task SendAuditEmailMembershipNoncorporateBillingPayment(MembershipNoncorporateBillingPayments _Submission, Utils.CrudAction _CrudAction)
        {
            //Sets the email message
            string _Body = OTWB.B(3683237);

            _Body = _Body + OTWB.B(2951020) + _Submission.EntryID + OTWB.B(1490130);

            if (_CrudAction == Utils.CrudAction.Create)
                _Body = _Body + OTWB.B(2951041) + _Submission.CreatedBy + OTWB.B(1490130);
            if (_CrudAction == Utils.CrudAction.Edit)
                _Body = _Body + OTWB.B(2951066) + _Submission.UpdatedBy + OTWB.B(1490130);
            if (_CrudAction == Utils.CrudAction.Delete)
                _Body = _Body + OTWB.B(2951089) + _Submission.UpdatedBy + OTWB.B(1490130);

            _Body = _Body + OTWB.B(3683431) + _Submission.MembershipNoncorporateBillingFK + OTWB.B(1490130);
            // TransDate is nullable and read with ?., so a missing date yields null, which
            // concatenation treats as empty. The fragment pair is still written with nothing
            // between, so this line is never left out.
            _Body = _Body + OTWB.B(2952318) + _Submission.TransDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            if (_Submission.ValueDate.HasValue) _Body = _Body + OTWB.B(2969197) + _Submission.ValueDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
            _Body = _Body + OTWB.B(2963864) + _Submission.BankAccountFK + OTWB.B(1490130);
            _Body = _Body + OTWB.B(2953101) + _Submission.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
            // PaymentRef is always written, while ReceiptRef below appears only when it is not
            // null.
            _Body = _Body + OTWB.B(2983254) + WebUtility.HtmlEncode(_Submission.PaymentRef) + OTWB.B(1490130);
            if (_Submission.ReceiptRef != null) _Body = _Body + OTWB.B(3525342) + WebUtility.HtmlEncode(_Submission.ReceiptRef) + OTWB.B(1490130);
            // The nullable CurrencyFK and PaidBy are appended directly inside their HasValue
            // checks, so their default string form is used instead of a format string.
            if (_Submission.CurrencyFK.HasValue) _Body = _Body + OTWB.B(2961605) + _Submission.CurrencyFK + OTWB.B(1490130);
            if (_Submission.PaidBy.HasValue) _Body = _Body + OTWB.B(3016366) + _Submission.PaidBy + OTWB.B(1490130);
            if (_Submission.SysRef != null) _Body = _Body + OTWB.B(2951187) + WebUtility.HtmlEncode(_Submission.SysRef) + OTWB.B(1490130);

            // The client name is fetched only after the body is built, since only the subject uses
            // it.
            string _ClientName = Utils.GetClientName();
            string _EmailSubject = OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3683498);
            string _UserEmail = await CommonBusinessLogic.GetUserEmail();

            // The first and third SendMail arguments are fixed OTWB.B strings rather than
            // looked-up addresses; the user's email stays second, as in the other methods.
            await Utils.SendMail(OTWB.B(2953133), _UserEmail, OTWB.B(2953162), "", _Body, _EmailSubject, true, "");
        }

        public async Task SendNotificationMenuAssign(MenuAssign _Submission, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Follows the membership audit flow for a menu assignment: lookup, an optional email, then
        /// an optional SMS.
        /// </summary>
        public async Task SendAuditEmailMenuAssign(MenuAssign _Submission, Utils.CrudAction _CrudAction)
        {
            string _ClientName = Utils.GetClientName();

            //Gets the other users requiring an email notification on this approval process 
            string _EmailAddress = "";
            string _SMSAddress = "";
            (_EmailAddress, _SMSAddress) = await Utils.GetEmailSmsAddress(_Submission._TableName, _Submission.EntryID, _EmailAddress, _SMSAddress);

            if (_EmailAddress != "")
            {
                //Sets the email message
                string _Body = OTWB.B(3683575);

                _Body = _Body + OTWB.B(2951020) + _Submission.EntryID + OTWB.B(1490130);

                if (_CrudAction == Utils.CrudAction.Create)
                    _Body = _Body + OTWB.B(2951041) + _Submission.CreatedBy + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit)
                    _Body = _Body + OTWB.B(2951066) + _Submission.UpdatedBy + OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete)
                    _Body = _Body + OTWB.B(2951089) + _Submission.UpdatedBy + OTWB.B(1490130);

                // ACLRoleFK is always written; ObjectMenuFK, Notes and SysRef appear only when
                // set, and the two text fields are HTML-encoded.
                _Body = _Body + OTWB.B(3040183) + _Submission.ACLRoleFK + OTWB.B(1490130);
                if (_Submission.ObjectMenuFK.HasValue) _Body = _Body + OTWB.B(3365382) + _Submission.ObjectMenuFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_Submission.Notes != null) _Body = _Body + OTWB.B(2953118) + WebUtility.HtmlEncode(_Submission.Notes) + OTWB.B(1490130);
                if (_Submission.SysRef != null) _Body = _Body + OTWB.B(2951187) + WebUtility.HtmlEncode(_Submission.SysRef) + OTWB.B(1490130);

                // The subject wraps the upper-cased client name in OTWB.B fragments, and the
                // closing fragment differs for each entity type.
                string _EmailSubject = OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3683711);
                string _EmailSender = _EmailAddress;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();

                // The looked-up address goes first and the current user's address second, with the
                // same fixed trailing arguments as the other audit emails.
                await Utils.SendMail(_EmailSender, _UserEmail, "", "", _Body, _EmailSubject, true, "");
            }

            if (_SMSAddress != "")
            {
                //Sets the SMS message 
                string _SMSMessage = OTWB.B(3683734) + _ClientName + OTWB.B(2951288);

                // The SMS goes to the address returned by the lookup, independent of whether an
                // email was sent.
                await Utils.SendSMS(_SMSAddress, _SMSMessage);
            }
        }

        public async Task SendNotificationMenuRole(MenuRole _Submission, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }
    }
}
