/*
 * Sends email and SMS notifications after missing vehicle reports, their attachments, attachment
 * types and news items are created, edited or deleted, plus before-post hooks for attachments,
 * attachment types and news. Each after-post handler asks Utils.GetEmailSmsAddress for recipients
 * keyed by the record's table name and id, and treats an empty string as "no recipient". When an
 * email recipient exists, it builds an HTML table of the record's fields, adds download links for
 * attachment files found on disk, and calls Utils.SendMail. An attachment change reuses its parent
 * report's handler instead of building its own email, and the news before-post hook validates a
 * linked customer.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Missing Vehicle Report
        /// <summary>
        /// The table opened in the body is closed only by the footer argument passed to SendMail,
        /// so rows added here and that footer must stay in step.
        /// </summary>
        private static async Task NotifyAfterPost(MissingVehicleReport position, CrudAction action, string connectionString, bool isSaveAndContinue)
        {
            //Get smsno in address
            var clientName = Utils.GetClientName();
            // These empty strings are passed into the lookup and are also the "nothing configured"
            // value tested below.
            var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(position._TableName, position.EntryID, email, sms);
            if (email != "")
            {
                string emailInfo = "";
                string subject = "";

                emailInfo = "<table class=\"table\">";
                emailInfo += $"<tr><th>Id</th><td>{position.EntryID.ToString()}</td></tr>";
                // Only one audit row is added, matching the action; Delete shows UpdatedBy as the
                // user who deleted.
                if (action == CrudAction.Create) emailInfo += $"<tr><th>Created By</th><td>{position.CreatedBy.ToString()}</td></tr>";
                if (action == CrudAction.Edit) emailInfo += $"<tr><th>Updated By</th><td>{position.UpdatedBy.ToString()}</td></tr>";
                if (action == CrudAction.Delete) emailInfo += $"<tr><th>Deleted By</th><td>{position.UpdatedBy.ToString()}</td></tr>";
                emailInfo += $"<tr><th>Asset</th><td>{position.VehicleFK.ToString()}</td></tr>";
                // Free-text values are HTML-encoded before they enter the markup; ids and
                // formatted dates are written as they are.
                emailInfo += $"<tr><th>Driver</th><td>{HttpUtility.HtmlEncode(position.ReportedBy.ToString())}</td></tr>";
                // Dates are shown as year-month-day with a 24-hour hour and minute.
                emailInfo += $"<tr><th>Missing Date</th><td>{position.MissingDate.ToString("yyyy-MM-dd HH:mm")}</td></tr>";
                emailInfo += $"<tr><th>Missing Location</th><td>{HttpUtility.HtmlEncode(position.MissingLocation.ToString())}</td></tr>";
                // Optional dates and the reference add a row only when they have a value.
                if (position.PoliceReportDate.HasValue) emailInfo += $"<tr><th>Police Report Date</th><td>{position.PoliceReportDate.Value.ToString("yyyy-MM-dd HH:mm")}</td></tr>";
                if (position.RecoveryDate.HasValue) emailInfo += $"<tr><th>Recovery Date</th><td>{position.RecoveryDate.Value.ToString("yyyy-MM-dd HH:mm")}</td></tr>";
                if (position.SysRef != null) emailInfo += $"<tr><th>Reference No.</th><td>{HttpUtility.HtmlEncode(position.SysRef)}</td></tr>";

                // This first query only decides whether an attachments section is wanted; the list
                // is fetched again before the loop.
                var attachments = await position.MissingVehicleReportAttachmentMissingVehicleReportFKs("");
                if (attachments.Any())
                {
                    attachments = null;

                    // Attachment files are looked for in a folder per client and per report under
                    // the site root; if that folder is missing, no Attachments row is written.
                    string filePath = HttpContext.Current.Server.MapPath("/Attachments/Missingvehiclereports/" + clientName + "/" + position.EntryID.ToString());
                    if (System.IO.Directory.Exists(filePath) == true)
                    {
                        emailInfo += $"<tr><th>Attachments</th><td><ul>";

                        var operatingSystemPath = HttpContext.Current.Server.MapPath("/");
                        var domainUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // The disk path becomes a URL by swapping the site's physical root for the
                        // request's scheme and authority and turning backslashes into slashes, so
                        // <root>\Attachments\...\7 becomes
                        // <scheme>://<authority>/Attachments/.../7.
                        var domainFilePath = filePath.Replace(operatingSystemPath, domainUrl).Replace("\\", "/");

                        var attachments2 = await position.MissingVehicleReportAttachmentMissingVehicleReportFKs("");
                        foreach (var attachment in attachments2)
                        {
                            // Null entries and records whose file is not in the folder are
                            // skipped, so only files that exist on disk are linked.
                            if (attachment == null) continue;
                            else if (File.Exists(Path.Combine(filePath, attachment.Filename)) == false) continue;

                            // UrlEncode writes spaces as '+', which is swapped for %20 so a name
                            // like "front door.jpg" becomes "front%20door.jpg"; the full URL is
                            // then HTML-encoded for both the href and the link text.
                            var downloadUrl = HttpUtility.HtmlEncode(domainFilePath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20"));
                            emailInfo += $"<li><a href=\"{downloadUrl}\">{downloadUrl}</a></li>";
                        }
                    }
                    filePath = null;
                }

                // The subject line is whatever GetUserEmail returns for the current user.
                subject = await CommonBusinessLogic.GetUserEmail();

                // The footer begins with </table> to close the table, then adds the upper-cased
                // client name and the report label.
                await Utils.SendMail(email, subject, "", "", emailInfo, "</table><br />" + clientName.ToUpper() + " - Missing Vehicle Report", true);
            }

            if (sms != "")
            {
                // The SMS holds only a fixed sentence with the client name, no record details.
                await Utils.SendSMS(sms, "New Missing Vehicle Report from " + clientName + ".", "", "65524");
            }
        }
        /// <summary>
        /// This before-post hook takes no action for any CrudAction.
        /// </summary>
        private static async Task NotifyBeforePost(MissingVehicleReportAttachment position, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }
        /// <summary>
        /// Attachments have no email of their own: when an email recipient exists for the
        /// attachment's table, the parent report's handler runs again, so its email lists the
        /// report's attachments as they now are.
        /// </summary>
        private static async Task NotifyAfterPost(MissingVehicleReportAttachment position, CrudAction action, string connectionString, bool isSaveAndContinue)
        {
            //Get smsno in address
            var clientName = Utils.GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(position._TableName, position.EntryID, email, sms);
            if (email != "")
            {
                if (action == CrudAction.Create) { }
                if (action == CrudAction.Edit) { }
                if (action == CrudAction.Delete) { }

                // A foreign key of zero or less means there is no parent report, so the parent is
                // neither loaded nor notified.
                if (position.MissingVehicleReportFK > 0) await NotifyAfterPost(position.MissingVehicleReportMissingVehicleReportFK, action, connectionString, isSaveAndContinue);
            }

            // The SMS is sent independently of the email branch, and its text says "added"
            // whatever the action was.
            if (sms != "")
            {
                await Utils.SendSMS(sms, "Attachment for Missing Vehicle Report has been added from " + clientName + ".", "", "65524");
            }
        }
        #endregion
        #region Missing Vehicle Report Attachment Type
        /// <summary>
        /// This before-post hook takes no action for any CrudAction.
        /// </summary>
        private static async Task NotifyBeforePost(MissingVehicleReportAttachmentType position, CrudAction action)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }
        }
        /// <summary>
        /// Follows the same email-then-SMS pattern as the report handler, with no attachment
        /// section.
        /// </summary>
        private static async Task NotifyAfterPost(MissingVehicleReportAttachmentType position, CrudAction action, string connectionString, bool isSaveAndContinue)
        {
            //Get smsno in address
            var clientName = Utils.GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(position._TableName, position.EntryID, email, sms);
            if (email != "")
            {
                string emailInfo = "";
                string subject = "";

                emailInfo = "<table class=\"table\">";
                emailInfo += $"<tr><th>Id</th><td>{position.EntryID.ToString()}</td></tr>";
                if (action == CrudAction.Create) emailInfo += $"<tr><th>Created By</th><td>{position.CreatedBy.ToString()}</td></tr>";
                if (action == CrudAction.Edit) emailInfo += $"<tr><th>Updated By</th><td>{position.UpdatedBy.ToString()}</td></tr>";
                if (action == CrudAction.Delete) emailInfo += $"<tr><th>Deleted By</th><td>{position.UpdatedBy.ToString()}</td></tr>";
                emailInfo += $"<tr><th>Missing Vehicle Report Attachment Type</th><td>{HttpUtility.HtmlEncode(position.MissingVehicleReportAttachmentTypeName)}</td></tr>";
                // The boolean prints through ToString as "True" or "False".
                emailInfo += $"<tr><th>Is Required</th><td>{position.IsRequired.ToString()}</td></tr>";

                subject = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(email, subject, "", "", emailInfo, "</table><br />" + clientName.ToUpper() + " - Missing Vehicle Report Attachment Type", true);
            }

            if (sms != "")
            {
                await Utils.SendSMS(sms, "New Missing Vehicle Report Attachment Type from " + clientName + ".", "", "65524");
            }
        }
        #endregion
        #region Notification
        /// <summary>
        /// The only work here is to validate the linked customer when NoncorporateFK has a value;
        /// the other parameters are not used.
        /// </summary>
        private static async Task NotifyBeforePost(News position, CrudAction action, string connectionString, bool isSaveAndContinue)
        {
            if (action == CrudAction.Create) { }
            if (action == CrudAction.Edit) { }
            if (action == CrudAction.Delete) { }

            // The two false arguments are passed to ValidateCustomer as they are.
            if (position.NoncorporateFK.HasValue) await CommonBusinessLogic.ValidateCustomer(position.NoncorporateNoncorporateFK, false, false);
        }
        /// <summary>
        /// Mirrors the missing vehicle report handler, but shows news text and reads attachments
        /// from the News folder.
        /// </summary>
        private static async Task NotifyAfterPost(News position, CrudAction action, string connectionString, bool isSaveAndContinue)
        {
            //Get smsno in address
            var clientName = Utils.GetClientName();
            var email = "";
            var sms = "";
            (email, sms) = await Utils.GetEmailSmsAddress(position._TableName, position.EntryID, email, sms);
            if (email != "")
            {
                string emailInfo = "";
                string subject = "";

                emailInfo = "<table class=\"table\">";
                emailInfo += $"<tr><th>Id</th><td>{position.EntryID.ToString()}</td></tr>";
                if (action == CrudAction.Create) emailInfo += $"<tr><th>Created By</th><td>{position.CreatedBy.ToString()}</td></tr>";
                if (action == CrudAction.Edit) emailInfo += $"<tr><th>Updated By</th><td>{position.UpdatedBy.ToString()}</td></tr>";
                if (action == CrudAction.Delete) emailInfo += $"<tr><th>Deleted By</th><td>{position.UpdatedBy.ToString()}</td></tr>";
                emailInfo += $"<tr><th>Title</th><td>{HttpUtility.HtmlEncode(position.Title)}</td></tr>";
                emailInfo += $"<tr><th>Short Message</th><td>{HttpUtility.HtmlEncode(position.Summary)}</td></tr>";
                // Body and summary are HTML-encoded, so any markup in the message appears as plain
                // text in the email.
                emailInfo += $"<tr><th>Full Message</th><td>{HttpUtility.HtmlEncode(position.Body)}</td></tr>";

                // As with reports, this fetch only checks whether the news item has any attachment
                // records.
                var attachments = await position.NewsAttachmentNewsFKs("");
                if (attachments.Any())
                {
                    attachments = null;

                    // News files are looked for in a folder per client and per news item.
                    string filePath = HttpContext.Current.Server.MapPath("/Attachments/News/" + clientName + "/" + position.EntryID.ToString());
                    if (System.IO.Directory.Exists(filePath) == true)
                    {
                        emailInfo += $"<tr><th>Attachments</th><td><ul>";

                        var operatingSystemPath = HttpContext.Current.Server.MapPath("/");
                        var domainUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var domainFilePath = filePath.Replace(operatingSystemPath, domainUrl).Replace("\\", "/");

                        var attachments2 = await position.NewsAttachmentNewsFKs("");
                        foreach (var attachment in attachments2)
                        {
                            if (attachment == null) continue;
                            else if (File.Exists(Path.Combine(filePath, attachment.Filename)) == false) continue;

                            // Same encoding as report links: spaces become %20, and the whole URL
                            // is HTML-encoded.
                            var downloadUrl = HttpUtility.HtmlEncode(domainFilePath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20"));
                            emailInfo += $"<li><a href=\"{downloadUrl}\">{downloadUrl}</a></li>";
                        }
                    }
                    filePath = null;
                }

                subject = await CommonBusinessLogic.GetUserEmail();

                // The footer closes the table and labels the email as News for the upper-cased
                // client name.
                await Utils.SendMail(email, subject, "", "", emailInfo, "</table><br />" + clientName.ToUpper() + " - News", true);
            }

            if (sms != "")
            {
                // The SMS text says news was added, whatever the action was.
                await Utils.SendSMS(sms, "News has been added from " + clientName + ".", "", "65524");
            }
        }
        #endregion
    }
}
