/*
 * Four overloads of SendMailRawUsingTransaction, one per record type, send a notification about a
 * changed record. Each overload first asks Utils.GetEmailSmsAddress for an email address and an
 * SMS number tied to the record's table name and EntryID. It then builds an HTML-style body of
 * "label = value<br>" lines from the record's fields and mails it from the current user's address.
 * Finally it sends a short fixed SMS. The email and SMS steps are independent: either can run
 * without the other, and each is skipped only when its looked-up value is exactly the empty
 * string.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.Web.UI;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json.Linq;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Server-side business logic methods.
    /// </summary>
    public partial class BusinessLogic {
        /// <summary>
        /// Email and SMS a raw notification of a [RequestTemplateProvider] transaction.
        /// </summary>
        /// <param name="crudAction">The CRUD action: Create, Edit or Delete.</param>
        /// <param name="s">The RequestTemplateProvider object.</param>
        /// <param name="AddToProviderNotification">True if also add the ProviderNotification record.</param>
        /// <param name="AdditionalTitle">Any additional title comment.</param>
        /// <param name="AdditionalEmails">An array of additional email addresses.</param>
        public static async Task SendMailRawUsingTransaction(Utils.CrudAction crudAction, RequestTemplateProvider s, bool AddToProviderNotification, string AdditionalTitle, params string[] AdditionalEmails) {
            // The client name is used twice: upper-cased in the email subject and as-is in the SMS
            // text.
            var Company = Utils.GetClientName();
            // Both values start empty and are passed into the lookup; only an exactly empty result
            // afterwards suppresses a channel.
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(s._TableName, s.EntryID, EmailAddress, SmsNumber);

            // The whole email section, including the sender lookup, runs only when an address came
            // back; a missing address still lets the SMS step below run.
            if (EmailAddress != "") {
                // The description reuses the TransactionLog text, so the subject repeats it, e.g.
                // with client name "shop": "<TransactionLog> - SHOP - <TransactionLog>".
                string TransactionDescription = Resources.erpHome.TransactionLog;

                // Every body line is "label = value" ending in <br>, with labels taken from the
                // erpHome resources so they follow the current localisation.
                string TransactionDetails = Resources.erpHome.EntryId + " = " + s.EntryID.ToString() + "<br>";
                // At most one of the three audit lines is added, chosen by crudAction; an action
                // other than Create, Edit or Delete adds none.
                if (crudAction == Utils.CrudAction.Create)
                    TransactionDetails = TransactionDetails + Resources.erpHome.CreatedBy + " = " + s.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    TransactionDetails = TransactionDetails + Resources.erpHome.UpdatedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                // A delete reports the UpdatedBy value under the DeletedBy label, since no
                // separate deleter field is read.
                if (crudAction == Utils.CrudAction.Delete)
                    TransactionDetails = TransactionDetails + Resources.erpHome.DeletedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                TransactionDetails = TransactionDetails + Resources.erpHome.RequestedBy + " = " + s.RequestedBy.ToString() + "<br>";
                // Foreign keys are written as their raw values, not resolved to names.
                TransactionDetails = TransactionDetails + Resources.erpHome.RequestTemplate + " = " + s.RequestTemplateFK.ToString() + "<br>";
                TransactionDetails = TransactionDetails + Resources.erpHome.Provider + " = " + s.ProviderFK.ToString() + "<br>";
                // SentToProvider is formatted without a null check, while the two dates below are
                // optional and appear only when set; all use the configured DateTimeFormat.
                TransactionDetails = TransactionDetails + Resources.erpHome.SentToProvider + " = " + s.SentToProvider.ToString(Properties.Settings.Default.DateTimeFormat) + "<br>";
                if (s.AcceptedByProvider != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.AcceptedByProvider + " = " + s.AcceptedByProvider.Value.ToString(Properties.Settings.Default.DateTimeFormat) + "<br>";
                if (s.RequestCompleted != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.RequestCompleted + " = " + s.RequestCompleted.Value.ToString(Properties.Settings.Default.DateTimeFormat) + "<br>";
                // A null SysRef omits the line, but an empty SysRef still adds an "ApiReference =
                // " line with no value.
                if (s.SysRef != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.ApiReference + " = " + s.SysRef + "<br>";

                var ToEmailAddress = EmailAddress;
                // The sender is the current user's email, fetched only once a recipient is known.
                var FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The call is awaited, so if sending throws, the exception leaves this method and
                // the SMS step is never reached.
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", TransactionDetails, Resources.erpHome.TransactionLog + " - " + Company.ToUpper() + " - " + TransactionDescription, true);

                ToEmailAddress = null;
                FromEmailAddress = null;
                TransactionDetails = null;
            }

            // The SMS carries only a fixed "new transaction" text plus the client name, not the
            // record details, and is sent whether or not an email went out.
            if (SmsNumber != "")
                await Utils.SendSMS(SmsNumber, Resources.erpHome.NewTransactionCreated + " " + Company, "", "110", "", "");
        }

        /// <summary>
        /// Email and SMS a raw notification of a [RewardPoint] transaction.
        /// </summary>
        /// <param name="crudAction">The CRUD action: Create, Edit or Delete.</param>
        /// <param name="s">The RewardPoint object.</param>
        /// <param name="AddToProviderNotification">True if also add the ProviderNotification record.</param>
        /// <param name="AdditionalTitle">Any additional title comment.</param>
        /// <param name="AdditionalEmails">An array of additional email addresses.</param>
        public static async Task SendMailRawUsingTransaction(Utils.CrudAction crudAction, RewardPoint s, bool AddToProviderNotification, string AdditionalTitle, params string[] AdditionalEmails) {
            // Same flow as the RequestTemplateProvider overload; only the body fields differ.
            var Company = Utils.GetClientName();
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(s._TableName, s.EntryID, EmailAddress, SmsNumber);

            // No email work, including the sender lookup, happens without an address.
            if (EmailAddress != "") {
                string TransactionDescription = Resources.erpHome.TransactionLog;

                string TransactionDetails = Resources.erpHome.EntryId + " = " + s.EntryID.ToString() + "<br>";
                // The audit line depends on crudAction in the same way as above, with deletes
                // again showing UpdatedBy.
                if (crudAction == Utils.CrudAction.Create)
                    TransactionDetails = TransactionDetails + Resources.erpHome.CreatedBy + " = " + s.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    TransactionDetails = TransactionDetails + Resources.erpHome.UpdatedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    TransactionDetails = TransactionDetails + Resources.erpHome.DeletedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                // The customer group and bill item are shown as raw foreign key values.
                TransactionDetails = TransactionDetails + Resources.erpHome.CustomerGroup + " = " + s.CustomerGroupFK.ToString() + "<br>";
                TransactionDetails = TransactionDetails + Resources.erpHome.BillItem + " = " + s.BillItemFK.ToString() + "<br>";
                // Amounts use the "n2" format: 1234.5 becomes "1,234.50" under a culture that
                // groups with commas, so the exact text depends on the current culture.
                TransactionDetails = TransactionDetails + Resources.erpHome.StartAmount + " = " + s.StartAmount.ToString("n2") + "<br>";
                // The end amount is optional and printed only when it has a value, so an
                // open-ended range shows only its start.
                if (s.EndAmount != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.EndAmount + " = " + s.EndAmount.Value.ToString("n2") + "<br>";
                // PointsDue uses its default ToString, with no number format applied.
                TransactionDetails = TransactionDetails + Resources.erpHome.PointsDue + " = " + s.PointsDue.ToString() + "<br>";
                // DateStarted is printed without a null check; DateEnded only when set.
                TransactionDetails = TransactionDetails + Resources.erpHome.DateStarted + " = " + s.DateStarted.ToString(Properties.Settings.Default.DateTimeFormat) + "<br>";
                if (s.DateEnded != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.DateEnded + " = " + s.DateEnded.Value.ToString(Properties.Settings.Default.DateTimeFormat) + "<br>";
                // As above, a null SysRef omits the line and an empty one prints it with no value.
                if (s.SysRef != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.ApiReference + " = " + s.SysRef + "<br>";

                var ToEmailAddress = EmailAddress;
                var FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // A failure here stops the method before the SMS step.
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", TransactionDetails, Resources.erpHome.TransactionLog + " - " + Company.ToUpper() + " - " + TransactionDescription, true);

                ToEmailAddress = null;
                FromEmailAddress = null;
                TransactionDetails = null;
            }

            // The SMS step is independent of the email branch.
            if (SmsNumber != "")
                await Utils.SendSMS(SmsNumber, Resources.erpHome.NewTransactionCreated + " " + Company, "", "110", "", "");
        }


        /// <summary>
        /// Email and SMS a raw notification of a [RewardPointEarned] transaction.
        /// </summary>
        /// <param name="crudAction">The CRUD action: Create, Edit or Delete.</param>
        /// <param name="s">The RewardPointEarned object.</param>
        /// <param name="AddToProviderNotification">True if also add the ProviderNotification record.</param>
        /// <param name="AdditionalTitle">Any additional title comment.</param>
        /// <param name="AdditionalEmails">An array of additional email addresses.</param>
        public static async Task SendMailRawUsingTransaction(Utils.CrudAction crudAction, RewardPointEarned s, bool AddToProviderNotification, string AdditionalTitle, params string[] AdditionalEmails) {
            // Same flow again, for an earned-points record.
            var Company = Utils.GetClientName();
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(s._TableName, s.EntryID, EmailAddress, SmsNumber);

            // Email is built and sent only for a non-empty address.
            if (EmailAddress != "") {
                string TransactionDescription = Resources.erpHome.TransactionLog;

                string TransactionDetails = Resources.erpHome.EntryId + " = " + s.EntryID.ToString() + "<br>";
                // The audit line is chosen by crudAction; deletes show UpdatedBy under the
                // DeletedBy label.
                if (crudAction == Utils.CrudAction.Create)
                    TransactionDetails = TransactionDetails + Resources.erpHome.CreatedBy + " = " + s.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    TransactionDetails = TransactionDetails + Resources.erpHome.UpdatedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    TransactionDetails = TransactionDetails + Resources.erpHome.DeletedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                // The parent RewardPoint key is shown under the Claim label.
                TransactionDetails = TransactionDetails + Resources.erpHome.Claim + " = " + s.RewardPointFK.ToString() + "<br>";
                // The linked transaction, the earner and the points are all written with their
                // default ToString.
                TransactionDetails = TransactionDetails + Resources.erpHome.TransactionId + " = " + s.TransactionFK.ToString() + "<br>";
                TransactionDetails = TransactionDetails + Resources.erpHome.EarnedBy + " = " + s.EarnedBy.ToString() + "<br>";
                TransactionDetails = TransactionDetails + Resources.erpHome.PointsEarned + " = " + s.PointsEarned.ToString() + "<br>";

                // This overload has no optional dates, so SysRef is its only conditional line.
                if (s.SysRef != null)
                    TransactionDetails = TransactionDetails + Resources.erpHome.ApiReference + " = " + s.SysRef + "<br>";

                var ToEmailAddress = EmailAddress;
                var FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Awaited, so a mail failure prevents the SMS below.
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", TransactionDetails, Resources.erpHome.TransactionLog + " - " + Company.ToUpper() + " - " + TransactionDescription, true);

                ToEmailAddress = null;
                FromEmailAddress = null;
                TransactionDetails = null;
            }

            // The SMS goes out whenever a number was found, regardless of the email outcome.
            if (SmsNumber != "")
                await Utils.SendSMS(SmsNumber, Resources.erpHome.NewTransactionCreated + " " + Company, "", "110", "", "");
        }

        /// <summary>
        /// Email and SMS a raw notification of a [RewardPointExchange] transaction.
        /// </summary>
        /// <param name="crudAction">The CRUD action: Create, Edit or Delete.</param>
        /// <param name="s">The RewardPointExchange object.</param>
        /// <param name="AddToProviderNotification">True if also add the ProviderNotification record.</param>
        /// <param name="AdditionalTitle">Any additional title comment.</param>
        /// <param name="AdditionalEmails">An array of additional email addresses.</param>
        public static async Task SendMailRawUsingTransaction(Utils.CrudAction crudAction, RewardPointExchange s, bool AddToProviderNotification, string AdditionalTitle, params string[] AdditionalEmails) {
            // Same flow, for an exchange of points for an amount.
            var Company = Utils.GetClientName();
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(s._TableName, s.EntryID, EmailAddress, SmsNumber);

            // Nothing is mailed unless an address came back.
            if (EmailAddress != "") {
                string TransactionDescription = Resources.erpHome.TransactionLog;

                string TransactionDetails = Resources.erpHome.EntryId + " = " + s.EntryID.ToString() + "<br>";
                // The audit line is chosen by crudAction; deletes show UpdatedBy.
                if (crudAction == Utils.CrudAction.Create)
                    TransactionDetails = TransactionDetails + Resources.erpHome.CreatedBy + " = " + s.CreatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Edit)
                    TransactionDetails = TransactionDetails + Resources.erpHome.UpdatedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                if (crudAction == Utils.CrudAction.Delete)
                    TransactionDetails = TransactionDetails + Resources.erpHome.DeletedBy + " = " + s.UpdatedBy.ToString() + "<br>";
                // Unlike the other overloads, the body ends with the points and amount and has no
                // SysRef line.
                TransactionDetails = TransactionDetails + Resources.erpHome.RewardPoints + " = " + s.RewardPoints.ToString() + "<br>";
                // The amount uses the culture-dependent "n2" format, two decimals with grouping.
                TransactionDetails = TransactionDetails + Resources.erpHome.Amount + " = " + s.Amount.ToString("n2") + "<br>";

                var ToEmailAddress = EmailAddress;
                var FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // A mail exception propagates and skips the SMS step.
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", TransactionDetails, Resources.erpHome.TransactionLog + " - " + Company.ToUpper() + " - " + TransactionDescription, true);

                ToEmailAddress = null;
                FromEmailAddress = null;
                TransactionDetails = null;
            }

            // The SMS is sent independently of whether an email address existed.
            if (SmsNumber != "")
                await Utils.SendSMS(SmsNumber, Resources.erpHome.NewTransactionCreated + " " + Company, "", "110", "", "");
        }

    }
}
