/*
 * Sends change notifications for four tax-payment record types: expected payments, payments from
 * audit, and annual and monthly payment trends. Each type has a pair of methods: a hook that
 * completes at once with no effect, and an async notifier. The notifier looks up an email address
 * and phone number for the record's table and entry, builds a body from the record's fields, and
 * sends an email and an SMS when each contact is non-empty. Body labels, formats and subjects all
 * come from OTWB.B, and the four notifiers differ mainly in which fields they render.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.SessionState;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Returns an already-completed task, so awaiting it does no work with the record or
        /// action.
        /// </summary>
        private static Task PTNB
        (
            TaxPaymentExpected _Record,
            Utils.CrudAction _Action
        )
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Notifies about a change to an expected tax payment. Email and SMS are gated separately,
        /// so either, both or neither may go out, depending on which contacts the lookup returns.
        /// </summary>
        private static async Task QTNB
        (
            TaxPaymentExpected _Record,
            Utils.CrudAction _Action,
            string inMessage = "",
            bool AddToAlerts = false
        )
        {
            // The client name is read once and reused for both the email subject and the SMS text.
            var _ClientName = Utils.GetClientName();

            // Both start empty and are passed into the lookup, so a contact the lookup leaves
            // empty keeps its channel switched off in the checks below.
            string
                _EmailAddress = "",
                _Phone = "";

            (_EmailAddress, _Phone) = await Utils.GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _EmailAddress, _Phone);

            // Constructing Email
            if (_EmailAddress != "")
            {
                string _Body;

                // The body opens with a heading piece. Each field segment after it is a label, the
                // value and the closing OTWB.B(1490130) piece, concatenated in a fixed order.
                _Body = OTWB.B(3444392);
                _Body += OTWB.B(2951020) + _Record.EntryID.ToString() + OTWB.B(1490130);
                // At most one of these three lines matches: Create shows CreatedBy, while Edit and
                // Delete show UpdatedBy under different labels. For example, a Delete adds just
                // the UpdatedBy segment, and an action outside the three adds none.
                _Body += _Action == Utils.CrudAction.Create ? OTWB.B(2951041) + _Record.CreatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Edit ? OTWB.B(2951066) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Delete ? OTWB.B(2951089) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += OTWB.B(3111031) + _Record.CustomerTaxAuthorityFK.ToString() + OTWB.B(1490130);
                _Body += OTWB.B(3111010) + _Record.TaxTypeFK.ToString() + OTWB.B(1490130);
                // StartDate is always rendered with the format from OTWB.B(2953735). EndDate below
                // reuses that format but is emitted only when it has a value, so its .Value call
                // is reached only for a set date.
                _Body += OTWB.B(2956435) + _Record.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                _Body += _Record.EndDate != null ? OTWB.B(2956460) + _Record.EndDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130) : "";
                // The annual amount uses the numeric format from OTWB.B(1485974). Notes and SysRef
                // are skipped when null, but an empty string still produces a segment with an
                // empty value.
                _Body += OTWB.B(3444546) + _Record.AnnualAmountExpected.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                _Body += _Record.Notes != null ? OTWB.B(2953118) + _Record.Notes + OTWB.B(1490130) : "";
                _Body += _Record.SysRef != null ? OTWB.B(2951187) + _Record.SysRef + OTWB.B(1490130) : "";

                // Retrieve Confirming Email
                string _FromEmailAddress = _EmailAddress;
                // The current user's address is fetched only when an email is about to be sent. It
                // is passed as the second address to SendMail, while the looked-up address goes
                // first.
                string _ConfirmingEmailAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the client name in upper case under the current culture,
                // whereas the SMS text keeps the name's original casing.
                await Utils.SendMail(_FromEmailAddress, _ConfirmingEmailAddress, "", "", _Body, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3444595), true, "");
            }

            // Send SMS
            if (_Phone != "")
            {
                // The SMS text holds only the client name between two fixed pieces, not the
                // record's fields. It runs after the email awaits finish, so an exception from the
                // email path stops it.
                await Utils.SendSMS(_Phone, OTWB.B(3444634) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Completes immediately with no effect, like the other hooks of its kind.
        /// </summary>
        private static Task RTNB
        (
            TaxPaymentFromAudit _Record,
            Utils.CrudAction _Action
        )
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Builds the same kind of notification for a tax payment from audit. It adds the
        /// assessment period, remittances, the audit reference, liability and refresh date to the
        /// shared key and audit segments.
        /// </summary>
        private static async Task STNB
        (
            TaxPaymentFromAudit _Record,
            Utils.CrudAction _Action,
            string inMessage = "",
            bool AddToAlerts = false
        )
        {
            var _ClientName = Utils.GetClientName();

            string
                _EmailAddress = "",
                _Phone = "";

            (_EmailAddress, _Phone) = await Utils.GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _EmailAddress, _Phone);

            // Constructing Email
            if (_EmailAddress != "")
            {
                string _Body;

                _Body = OTWB.B(3444727);
                _Body += OTWB.B(2951020) + _Record.EntryID.ToString() + OTWB.B(1490130);
                _Body += _Action == Utils.CrudAction.Create ? OTWB.B(2951041) + _Record.CreatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Edit ? OTWB.B(2951066) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Delete ? OTWB.B(2951089) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += OTWB.B(3111031) + _Record.CustomerTaxAuthorityFK.ToString() + OTWB.B(1490130);
                _Body += OTWB.B(3111010) + _Record.TaxTypeFK.ToString() + OTWB.B(1490130);
                // AssessmentYear is always shown. AssessmentMonth is nullable and appears only
                // when set, printed with plain ToString.
                _Body += OTWB.B(3444885) + _Record.AssessmentYear.ToString() + OTWB.B(1490130);
                _Body += _Record.AssessmentMonth != null ? OTWB.B(3444920) + _Record.AssessmentMonth.ToString() + OTWB.B(1490130) : "";
                // NormalRemittance and TaxAuditRemittance use the shared numeric format when
                // present and are omitted when null.
                _Body += _Record.NormalRemittance != null ? OTWB.B(3444957) + _Record.NormalRemittance.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130) : "";
                _Body += OTWB.B(3345107) + _Record.TaxAuditFK.ToString() + OTWB.B(1490130);
                // TaxAuditLiability is printed with plain ToString rather than the shared numeric
                // format used by the remittances around it.
                _Body += OTWB.B(3444996) + _Record.TaxAuditLiability.ToString() + OTWB.B(1490130);
                _Body += _Record.TaxAuditRemittance != null ? OTWB.B(3445039) + _Record.TaxAuditRemittance.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130) : "";
                _Body += _Record.Notes != null ? OTWB.B(2953118) + _Record.Notes + OTWB.B(1490130) : "";
                // LastRefreshDate uses the format from OTWB.B(2954571), which differs from the one
                // used for StartDate and EndDate of expected payments.
                _Body += OTWB.B(3445084) + _Record.LastRefreshDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                _Body += _Record.SysRef != null ? OTWB.B(2951187) + _Record.SysRef + OTWB.B(1490130) : "";

                // Retrieve Confirming Email
                string _FromEmailAddress = _EmailAddress;
                string _ConfirmingEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_FromEmailAddress, _ConfirmingEmailAddress, "", "", _Body, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3445123), true, "");
            }

            // Send SMS
            if (_Phone != "")
            {
                await Utils.SendSMS(_Phone, OTWB.B(3445164) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Completes immediately with no effect.
        /// </summary>
        private static Task TTNB
        (
            TaxPaymentTrendAnnual _Record,
            Utils.CrudAction _Action
        )
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Notifies about an annual payment trend. The body adds the year from pYear, TotalPaid and
        /// the refresh date to the shared key and audit segments.
        /// </summary>
        private static async Task UTNB
        (
            TaxPaymentTrendAnnual _Record,
            Utils.CrudAction _Action,
            string inMessage = "",
            bool AddToAlerts = false
        )
        {
            var _ClientName = Utils.GetClientName();

            string
                _EmailAddress = "",
                _Phone = "";

            (_EmailAddress, _Phone) = await Utils.GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _EmailAddress, _Phone);

            // Constructing Email
            if (_EmailAddress != "")
            {
                string _Body;

                _Body = OTWB.B(3445261);
                _Body += OTWB.B(2951020) + _Record.EntryID.ToString() + OTWB.B(1490130);
                _Body += _Action == Utils.CrudAction.Create ? OTWB.B(2951041) + _Record.CreatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Edit ? OTWB.B(2951066) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Delete ? OTWB.B(2951089) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += OTWB.B(3111031) + _Record.CustomerTaxAuthorityFK.ToString() + OTWB.B(1490130);
                _Body += OTWB.B(3111010) + _Record.TaxTypeFK.ToString() + OTWB.B(1490130);
                _Body += OTWB.B(3063023) + _Record.pYear.ToString() + OTWB.B(1490130);
                // TotalPaid is printed with plain ToString, not with the numeric format that the
                // other notifiers apply to their amounts.
                _Body += OTWB.B(3445423) + _Record.TotalPaid.ToString() + OTWB.B(1490130);
                _Body += _Record.Notes != null ? OTWB.B(2953118) + _Record.Notes + OTWB.B(1490130) : "";
                _Body += OTWB.B(3445084) + _Record.LastRefreshDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                _Body += _Record.SysRef != null ? OTWB.B(2951187) + _Record.SysRef + OTWB.B(1490130) : "";

                // Retrieve Confirming Email
                string _FromEmailAddress = _EmailAddress;
                string _ConfirmingEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_FromEmailAddress, _ConfirmingEmailAddress, "", "", _Body, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3445448), true, "");
            }

            // Send SMS
            if (_Phone != "")
            {
                await Utils.SendSMS(_Phone, OTWB.B(3445493) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Completes immediately with no effect.
        /// </summary>
        private static Task VTNB
        (
            TaxPaymentTrendMonthly _Record,
            Utils.CrudAction _Action
        )
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Notifies about a monthly payment trend, rendering the same fields as the annual notifier
        /// plus pMonth.
        /// </summary>
        private static async Task WTNB
        (
            TaxPaymentTrendMonthly _Record,
            Utils.CrudAction _Action,
            string inMessage = "",
            bool AddToAlerts = false
        )
        {
            var _ClientName = Utils.GetClientName();

            string
                _EmailAddress = "",
                _Phone = "";

            (_EmailAddress, _Phone) = await Utils.GetEmailSmsAddress(_Record._TableName, _Record.EntryID, _EmailAddress, _Phone);

            // Constructing Email
            if (_EmailAddress != "")
            {
                string _Body;

                // Unlike the other three notifiers, the body starts directly with the entry
                // segment, with no heading piece before it.
                _Body = OTWB.B(2951020) + _Record.EntryID.ToString() + OTWB.B(1490130);
                _Body += _Action == Utils.CrudAction.Create ? OTWB.B(2951041) + _Record.CreatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Edit ? OTWB.B(2951066) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += _Action == Utils.CrudAction.Delete ? OTWB.B(2951089) + _Record.UpdatedBy.ToString() + OTWB.B(1490130) : "";
                _Body += OTWB.B(3111031) + _Record.CustomerTaxAuthorityFK.ToString() + OTWB.B(1490130);
                _Body += OTWB.B(3111010) + _Record.TaxTypeFK.ToString() + OTWB.B(1490130);
                _Body += OTWB.B(3063023) + _Record.pYear.ToString() + OTWB.B(1490130);
                // The month segment is a literal string wrapped in angle brackets rather than an
                // OTWB.B label plus the closing piece, so its shape differs from the neighbouring
                // segments.
                _Body += "<pMonth: " + _Record.pMonth.ToString() + ">";
                _Body += OTWB.B(3445423) + _Record.TotalPaid.ToString() + OTWB.B(1490130);
                _Body += _Record.Notes != null ? OTWB.B(2953118) + _Record.Notes + OTWB.B(1490130) : "";
                _Body += OTWB.B(3445084) + _Record.LastRefreshDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                _Body += _Record.SysRef != null ? OTWB.B(2951187) + _Record.SysRef + OTWB.B(1490130) : "";

                // Retrieve Confirming Email
                string _FromEmailAddress = _EmailAddress;
                string _ConfirmingEmailAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject is built the same way as in the other notifiers, with its own
                // trailing piece from OTWB.B(3444541).
                await Utils.SendMail(_FromEmailAddress, _ConfirmingEmailAddress, "", "", _Body, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3444541), true, "");
            }

            // Send SMS
            if (_Phone != "")
            {
                // This SMS differs from the other notifiers' messages only in its leading piece;
                // the client name and closing piece are the same.
                await Utils.SendSMS(_Phone, OTWB.B(2958414) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
    }
}
