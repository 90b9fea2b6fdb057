/*
 * Four NotifyAfterPost overloads send email and SMS notices after a record of one of four
 * patient-related types is posted. Each asks Utils.GetEmailSmsAddress for an email address and an
 * SMS number for the row's table and entry, and an empty string means that channel is skipped.
 * Where an overload sends its own email, the body is a series of HTML table rows joined by
 * concatenation, with free text HTML-encoded, and it goes from the looked-up address to the
 * current user's email. The PatientCare body also links attachment files that exist on disk. The
 * PatientCareAttachment overload writes no email body of its own and hands the email side to the
 * PatientCare overload for its parent record.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.Dynamic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region PatientAccommodation - Custom
        /// <summary>
        /// Times here use the 24-hour "HH:mm" pattern, so a start at 14:30 prints as "14:30",
        /// unlike the 12-hour pattern in the PatientCare overload.
        /// </summary>
        public async static Task NotifyAfterPost(PatientAccommodation row, Utils.CrudAction action, string frmNo, bool ChangeOnlyAdmittedStatus)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                // s holds only the opening tags of the first row, which names the entity type as a
                // heading.
                string s = "<tr><td>";

                var message = s + "PatientAccommodation</td></tr>";
                message = message + $"<tr><td>EntryID: {row.EntryID}</td></tr>";
                // At most one audit row is added, chosen by action: Create shows CreatedBy, while
                // Edit and Delete both show UpdatedBy; any other action adds none.
                if (action == Utils.CrudAction.Create) message = message + $"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(row.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) message = message + $"<tr><td>UpdatedBy: {HttpUtility.HtmlEncode(row.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) message = message + $"<tr><td>UpdatedBy: {HttpUtility.HtmlEncode(row.UpdatedBy)}</td></tr>";

                message = message + $"<tr><td>PatientFK: {row.PatientFK}</td></tr>";
                message = message + $"<tr><td>HospitalBedsFK: {row.HospitalBedsFK}</td></tr>";
                message = message + $"<tr><td>DateStarted: {row.DateStarted.ToString("d MMM yyyy HH:mm")}</td></tr>";
                // Optional fields get a row only when they hold a value, so the number of rows
                // varies from one notice to the next.
                if (row.DateStopped.HasValue)
                    message = message + $"<tr><td>DateStopped: {row.DateStopped.Value.ToString("d MMM yyyy HH:mm")}</td></tr>";
                if (row.BillingServiceItemFK.HasValue)
                    message = message + $"<tr><td>BillingServiceItemFK: {row.BillingServiceItemFK.Value}</td></tr>";
                if (row.SysRef != null) message = message + $"<tr><td>SysRef: {HttpUtility.HtmlEncode(row.SysRef)}</td></tr>";

                var fromEmail = emailAddress;
                // The recipient comes from the current user, and the sender is the address
                // configured for this table and entry.
                var toEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, toEmail, "", "", message, $"{row._TableName} notification at {clientName.ToUpper()}", true, "");
                fromEmail = null;
                toEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                // The SMS carries only the table name and client name, and it is sent whether or
                // not an email went out, so a row can trigger either notice, both or neither.
                await Utils.SendSMS(smsNumber, $"{row._TableName} Change at {clientName}", "", "YOUR_SMS_API_KEY", "", "");
            }
        }
        #endregion

        #region PatientCare - Custom
        /// <summary>
        /// Same flow as the accommodation overload, but times use the 12-hour "hh:mm tt" pattern,
        /// so 14:30 prints as "02:30 PM", and attachment links may be added.
        /// </summary>
        public async static Task NotifyAfterPost(PatientCare row, Utils.CrudAction action, string frmNo, bool ChangeOnlyAdmittedStatus)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string s = "<tr><td>";

                var message = s + "PatientCare</td></tr>";
                message = message + $"<tr><td>EntryID: {row.EntryID}</td></tr>";
                if (action == Utils.CrudAction.Create) message = message + $"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(row.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) message = message + $"<tr><td>UpdatedBy: {HttpUtility.HtmlEncode(row.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) message = message + $"<tr><td>UpdatedBy: {HttpUtility.HtmlEncode(row.UpdatedBy)}</td></tr>";

                message = message + $"<tr><td>PatientFK: {row.PatientFK}</td></tr>";
                message = message + $"<tr><td>Caregiver: {HttpUtility.HtmlEncode(row.Caregiver)}</td></tr>";
                message = message + $"<tr><td>DateStarted: {row.DateStarted.ToString("d MMM yyyy hh:mm tt")}</td></tr>";
                message = message + $"<tr><td>PatientCareTypeFK: {row.PatientCareTypeFK}</td></tr>";
                if (row.Notes != null) message = message + $"<tr><td>Notes: {HttpUtility.HtmlEncode(row.Notes)}</td></tr>";
                if (row.BillingServiceItemFK.HasValue)
                    message = message + $"<tr><td>BillingServiceItemFK: {row.BillingServiceItemFK.Value}</td></tr>";
                if (row.SysRef != null) message = message + $"<tr><td>SysRef: {HttpUtility.HtmlEncode(row.SysRef)}</td></tr>";
                if (row.DateStopped.HasValue)
                    message = message + $"<tr><td>DateStopped: {row.DateStopped.Value.ToString("d MMM yyyy hh:mm tt")}</td></tr>";

                // The attachment records are queried first so that the file system is only touched
                // when at least one record exists.
                var attachments = await row.PatientCareAttachmentPatientCareFKs("Filename");
                if (attachments.Any())
                {
                    attachments = null;
                    // Uploads are kept per client and per PatientCare entry. If this folder is
                    // missing, no attachment row is added at all, even when records exist.
                    var folder = HttpContext.Current.Server.MapPath("/content/images/Uploads/PatientCareAttachment/" + clientName + "/" + row.EntryID);
                    if (Directory.Exists(folder))
                    {
                        // All links go into this one cell, and each link is wrapped in a padded
                        // span.
                        message += $"<tr><td>Attachment(s): ";

                        // The Replace below only rewrites the path if this mapped root is a prefix
                        // of the physical folder path.
                        string root = HttpContext.Current.Server.MapPath("~/content/images/Uploads/PatientCareAttachment/");
                        string host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/content/images/Uploads/PatientCareAttachment/";
                        // The physical folder is turned into a URL by swapping the mapped root for
                        // the request host and flipping backslashes. For client "clinicA" and
                        // entry 42, the result is
                        // "{scheme}://{authority}/content/images/Uploads/PatientCareAttachment/clinicA/42".
                        var thisdir = folder.Replace(root, host).Replace(@"\", "/");

                        var thesefiles = await row.PatientCareAttachmentPatientCareFKs("Filename");
                        foreach (PatientCareAttachment attachment in thesefiles)
                        {
                            // Null entries in the query result are skipped instead of failing on
                            // attachment.Filename.
                            if (attachment == null) { continue; }

                            // Only records whose file is actually on disk get a link, and records
                            // with a missing file are left out without notice.
                            if (File.Exists(Path.Combine(folder, attachment.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then swapped for
                                // "%20", so "lab report.pdf" becomes "lab%20report.pdf". The href
                                // is attribute-encoded and the visible text is HTML-encoded.
                                var attsUrl = thisdir + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                                message = message + " <span style='padding:3px'><a href='" + HttpUtility.HtmlAttributeEncode(attsUrl) + "'>" + HttpUtility.HtmlEncode(attsUrl) + "</a></span>";
                                attsUrl = null;
                            }
                        }

                        thesefiles = null;
                        root = null;
                        host = null;
                        thisdir = null;
                    }

                    folder = null;
                }

                var fromEmail = emailAddress;
                var toEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, toEmail, "", "", message, $"{row._TableName} notification at {clientName.ToUpper()}", true, "");
                fromEmail = null;
                toEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, $"{row._TableName} Change at {clientName}", "", "YOUR_SMS_API_KEY", "", "");
            }
        }
        #endregion

        #region PatientCareAttachment - Custom
        /// <summary>
        /// The attachment's own email address only decides whether the parent is notified. The
        /// parent overload does its own lookup by the PatientCare table and entry, so the email
        /// follows that record's settings.
        /// </summary>
        public async static Task NotifyAfterPost(PatientCareAttachment row, Utils.CrudAction action, string frmNo, bool ChangeOnlyAdmittedStatus)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                // When PatientCareFK is zero or negative, no email is sent for the attachment.
                if (row.PatientCareFK > 0)
                {
                    await NotifyAfterPost(row.PatientCarePatientCareFK, action, frmNo, ChangeOnlyAdmittedStatus);
                }
            }
            if (smsNumber != "")
            {
                // This SMS goes to the attachment's own number, separately from any SMS the parent
                // call has already sent.
                await Utils.SendSMS(smsNumber, $"{row._TableName} Change at {clientName}", "", "YOUR_SMS_API_KEY", "", "");
            }
        }
        #endregion

        #region PatientCareAttachmentType - Custom
        public async static Task NotifyAfterPost(PatientCareAttachmentType row, Utils.CrudAction action, string frmNo, bool ChangeOnlyAdmittedStatus)
        {
            string clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(row._TableName, row.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string s = "<tr><td>";

                // The email for an attachment type carries only the heading, the entry id and the
                // audit row.
                var message = s + "PatientCareAttachmentType</td></tr>";
                message = message + $"<tr><td>EntryID: {row.EntryID}</td></tr>";
                if (action == Utils.CrudAction.Create) message = message + $"<tr><td>CreatedBy: {HttpUtility.HtmlEncode(row.CreatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Edit) message = message + $"<tr><td>UpdatedBy: {HttpUtility.HtmlEncode(row.UpdatedBy)}</td></tr>";
                if (action == Utils.CrudAction.Delete) message = message + $"<tr><td>UpdatedBy: {HttpUtility.HtmlEncode(row.UpdatedBy)}</td></tr>";


                var fromEmail = emailAddress;
                var toEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, toEmail, "", "", message, $"{row._TableName} notification at {clientName.ToUpper()}", true, "");
                fromEmail = null;
                toEmail = null;
                message = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, $"{row._TableName} Change at {clientName}", "", "YOUR_SMS_API_KEY", "", "");
            }
        }
        #endregion
    }
}
