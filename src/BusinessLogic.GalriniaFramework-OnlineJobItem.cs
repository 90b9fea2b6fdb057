/*
 * Sends notifications about a saved record to the person linked to it, with one CreateNotification
 * overload per record type (GalriniaFramework, GalriniaSettings, OnlineJob, OnlineJobItem). Each
 * overload follows the same path. It looks up an email address and an SMS number for the record's
 * table name and entry id. If an email address is found, it builds an HTML body from the record's
 * fields and mails it from the current user's address. If an SMS number is found, it sends a short
 * text pointing the recipient to their email. The overloads share no state and need no call order.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.IO;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Web.Configuration;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies the person linked to a framework record; action only decides which audit line
        /// (creator or updater) goes into the email body, and defaults to Create.
        /// </summary>
        public async static Task CreateNotification(GalriniaFramework GalriniaFrameworkItem, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            // get entry dtls
            var ClientName = Utils.GetClientName();
            // Both values start as empty strings and are replaced by the tuple the lookup returns,
            // so an empty string here means "no address on file" for that channel.
            string Email = "", Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(GalriniaFrameworkItem._TableName, GalriniaFrameworkItem.EntryID, Email, Sms);

            // The email and SMS branches are independent: a record with only an SMS number still
            // gets the text, even though it tells the reader to check their email.
            if (Email != "")
            {
                // create email message
                var MessageHtml = "Your record has been recorded on the system as follows (for any queries please contact your HR Department directly)";

                // The entry id goes into the body without HTML encoding, while the user and name
                // fields below are encoded before insertion into the markup.
                MessageHtml += "<br/><br/>EntityID: " + GalriniaFrameworkItem.EntryID.ToString() + "" + Environment.NewLine;
                // Only the branch matching action adds a line, so an action other than Create,
                // Edit or Delete leaves the body without any audit line.
                if (action == Utils.CrudAction.Create) MessageHtml += "<br/>Created By: " + System.Net.WebUtility.HtmlEncode(GalriniaFrameworkItem.CreatedBy.ToString()) + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Edit) MessageHtml += "<br/>Updated By: " + System.Net.WebUtility.HtmlEncode(GalriniaFrameworkItem.UpdatedBy.ToString()) + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Delete) MessageHtml += "<br/>Updated By: " + System.Net.WebUtility.HtmlEncode(GalriniaFrameworkItem.UpdatedBy.ToString()) + "" + Environment.NewLine;

                MessageHtml += $"<br/>Framework Name: {System.Net.WebUtility.HtmlEncode(GalriniaFrameworkItem.FrameworkName)}" + Environment.NewLine;

                string SendToEmail = Email;
                string EmailText = MessageHtml;
                // The client name is upper-cased and followed by two spaces; for a client name
                // "demo" the subject reads "Notification - DEMO  - [BC]".
                string Sub = "Notification - " + ClientName.ToUpper() + "  - [BC]";
                // The sender address comes from the current user's email, fetched and awaited
                // right before the mail is sent.
                await Utils.SendMail(SendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailText, Sub, true, "");

            }
            // The SMS text never contains record details, only the client name, so the same
            // message goes out for every action.
            if (Sms != "")
            {
                // create sms message
                string SmsText = "New Notification from " + ClientName + " for your record. Please check your emails.";

                // send the sms
                await Utils.SendSMS(Sms, SmsText, "");
            }
        }
        /// <summary>
        /// Same flow as the framework overload, but the body ends with the settings name instead of
        /// the framework name.
        /// </summary>
        public async static Task CreateNotification(GalriniaSettings GalriniaSettingsItem, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            // get entry dtls
            var ClientName = Utils.GetClientName();
            string Email = "", Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(GalriniaSettingsItem._TableName, GalriniaSettingsItem.EntryID, Email, Sms);

            if (Email != "")
            {
                // create email message
                var MessageHtml = "Your record has been recorded on the system as follows (for any queries please contact your HR Department directly)";

                MessageHtml += "<br/><br/>EntityID: " + GalriniaSettingsItem.EntryID.ToString() + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Create) MessageHtml += "<br/>Created By: " + System.Net.WebUtility.HtmlEncode(GalriniaSettingsItem.CreatedBy.ToString()) + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Edit) MessageHtml += "<br/>Updated By: " + System.Net.WebUtility.HtmlEncode(GalriniaSettingsItem.UpdatedBy.ToString()) + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Delete) MessageHtml += "<br/>Updated By: " + System.Net.WebUtility.HtmlEncode(GalriniaSettingsItem.UpdatedBy.ToString()) + "" + Environment.NewLine;

                MessageHtml += $"<br/>Settings Name: {System.Net.WebUtility.HtmlEncode(GalriniaSettingsItem.SettingsName)}" + Environment.NewLine;

                string SendToEmail = Email;
                string EmailText = MessageHtml;
                string Sub = "Notification - " + ClientName.ToUpper() + "  - [BC]";
                await Utils.SendMail(SendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailText, Sub, true, "");

            }
            if (Sms != "")
            {
                // create sms message
                string SmsText = "New Notification from " + ClientName + " for your record. Please check your emails.";

                // send the sms
                await Utils.SendSMS(Sms, SmsText, "");
            }
        }
        /// <summary>
        /// Same flow as the other overloads, with a longer body that lists the job offer's keys,
        /// dates, salary and optional fields.
        /// </summary>
        public async static Task CreateNotification(OnlineJob OnlineJobItem, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            // get entry dtls
            var ClientName = Utils.GetClientName();
            string Email = "", Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(OnlineJobItem._TableName, OnlineJobItem.EntryID, Email, Sms);

            if (Email != "")
            {
                // create email message
                var MessageHtml = "Your record has been recorded on the system as follows (for any queries please contact your HR Department directly)";

                MessageHtml += "<br/><br/>EntityID: " + OnlineJobItem.EntryID.ToString() + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Create) MessageHtml += "<br/>Created By: " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.CreatedBy.ToString()) + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Edit) MessageHtml += "<br/>Updated By: " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.UpdatedBy.ToString()) + "" + Environment.NewLine;
                if (action == Utils.CrudAction.Delete) MessageHtml += "<br/>Updated By: " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.UpdatedBy.ToString()) + "" + Environment.NewLine;

                MessageHtml += "<br/>Vacancy FK: " + OnlineJobItem.VacancyFK.ToString() + "" + Environment.NewLine;
                // The related employee record is read without a null check, so it must be loaded
                // on the item before this runs, or building the body throws.
                MessageHtml += "<br/>Employee FK: " + OnlineJobItem.EmployeeFK.ToString() + " - " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.NoncorporateEmployeeFK.NoncorporateFullName) + "" + Environment.NewLine;
                // Nullable fields are written only when they hold a value, so absent ones leave no
                // empty line in the email.
                if (OnlineJobItem.EmployeeAgencyFK.HasValue) MessageHtml += "<br/>Employee Agency FK: " + OnlineJobItem.EmployeeAgencyFK.Value.ToString("c") + "" + Environment.NewLine;
                if (OnlineJobItem.EmployeeRankFK.HasValue) MessageHtml += "<br/>Employee Rank FK: " + OnlineJobItem.EmployeeRankFK.Value.ToString("c") + "" + Environment.NewLine;
                if (OnlineJobItem.DepartmentFK.HasValue) MessageHtml += "<br/>Department FK: " + OnlineJobItem.DepartmentFK.Value.ToString("c") + "" + Environment.NewLine;
                if (OnlineJobItem.ExpectedDurationDays.HasValue) MessageHtml += "<br/>Expected Duration Days: " + OnlineJobItem.ExpectedDurationDays.Value.ToString("c") + "" + Environment.NewLine;
                MessageHtml += "<br/>Date Offer Accepted: " + OnlineJobItem.DateOfferAccepted.ToString("dd MMM yyyy") + "" + Environment.NewLine;
                MessageHtml += "<br/>Start Date: " + OnlineJobItem.StartDate.ToString("dd MMM yyyy") + "" + Environment.NewLine;
                if (OnlineJobItem.EndDate.HasValue) MessageHtml += "<br/>End Date: " + OnlineJobItem.EndDate.Value.ToString("dd MMM yyyy") + "" + Environment.NewLine;
                MessageHtml += "<br/>Salary: " + OnlineJobItem.Salary.ToString() + "" + Environment.NewLine;
                // The related currency record is read only when CurrencyFK has a value, so it must
                // be loaded whenever the key is set.
                if (OnlineJobItem.CurrencyFK.HasValue) MessageHtml += "<br/>Currency FK: " + OnlineJobItem.CurrencyFK + " - " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.CurrencyCurrencyFK.CurrencyName) + "" + Environment.NewLine;
                MessageHtml += "<br/>Salary Frequency FK: " + OnlineJobItem.SalaryFrequencyFK.ToString() + "" + Environment.NewLine;
                MessageHtml += "<br/>Reporting Frequency FK: " + OnlineJobItem.ReportingFrequencyFK.ToString() + "" + Environment.NewLine;
                // Free-text fields are skipped when null and HTML-encoded otherwise, so characters
                // such as < or & in notes show as text instead of markup.
                if (OnlineJobItem.Notes != null) MessageHtml += "<br/>Notes: " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.Notes) + "" + Environment.NewLine;
                if (OnlineJobItem.SysRef != null) MessageHtml += "<br/>Sys Ref: " + System.Net.WebUtility.HtmlEncode(OnlineJobItem.SysRef) + "" + Environment.NewLine;

                string SendToEmail = Email;
                string EmailText = MessageHtml;
                string Sub = "Notification - " + ClientName.ToUpper() + "  - [BC]";
                await Utils.SendMail(SendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailText, Sub, true, "");

            }
            if (Sms != "")
            {
                // create sms message
                string SmsText = "New Notification from " + ClientName + " for your record. Please check your emails.";

                // send the sms
                await Utils.SendSMS(Sms, SmsText, "");
            }
        }
        /// <summary>
        /// Unlike the other overloads, this one sends only the fixed intro line with no record
        /// fields, and the subject tag is picked from the action.
        /// </summary>
        public async static Task CreateNotification(OnlineJobItem OnlineJobItemItem, Utils.CrudAction action = Utils.CrudAction.Create)
        {
            // get entry dtls
            var ClientName = Utils.GetClientName();
            string Email = "", Sms = "";
            (Email, Sms) = await Utils.GetEmailSmsAddress(OnlineJobItemItem._TableName, OnlineJobItemItem.EntryID, Email, Sms);

            if (Email != "")
            {
                // create email message
                string action_str = "";
                // Create, Edit and Delete all set the tag to "BC"; any other action leaves it
                // empty, giving a subject ending in "[]".
                if (action == Utils.CrudAction.Create) action_str = "BC";
                if (action == Utils.CrudAction.Edit) action_str = "BC";
                if (action == Utils.CrudAction.Delete) action_str = "BC";

                // The body is just this one sentence, so the email carries no details about the
                // item.
                var MessageHtml = "Your record has been recorded on the system as follows (for any queries please contact your HR Department directly)";

                string SendToEmail = Email;
                string EmailText = MessageHtml;
                string Sub = "Notification - " + ClientName.ToUpper() + "  - [" + action_str + "]";
                await Utils.SendMail(SendToEmail, await CommonBusinessLogic.GetUserEmail(), "", "", EmailText, Sub, true, "");

            }
            if (Sms != "")
            {
                // create sms message
                string SmsText = "New Notification from " + ClientName + " for your record. Please check your emails.";

                // send the sms
                await Utils.SendSMS(Sms, SmsText, "", WebConfigurationManager.AppSettings["SMSSenderName"]);
            }
        }
    }
}
