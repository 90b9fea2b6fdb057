/*
 * Builds and sends an HTML notification email, plus a short SMS, for three kinds of record:
 * buildings, individual name changes and corporate name changes. Each method looks up the email
 * and SMS addresses tied to the record's table and EntryID. A channel whose address comes back
 * empty is skipped. The email lists the record's fields, HTML-encoding the text ones, then links
 * any attachment files found on disk in a per-client, per-EntryID archive folder. The three
 * methods repeat the same steps and differ only in fields and subject. Their attachment step needs
 * a current HTTP request to map paths and build links.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a building record after the given CRUD action. crudAction only chooses
        /// which user line appears: Create shows CreatedBy, Edit and Delete show UpdatedBy, and any
        /// other value shows neither.
        /// </summary>
        public async Task ProcessBuildingNotificationAttachments(Building ba, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();
            string Email = "";
            string SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(ba._TableName, ba.EntryID, Email, SMS);
            // The email and SMS checks are independent, so a record with only an SMS address still
            // gets its SMS.
            if (Email != "")
            {
                // The body is HTML, so each line ends in <br> and user-entered text goes through
                // HtmlEncode. Numeric values such as EntryID and PlotFK are appended as they are.
                string MailBody = @"Please view the details of the Building in the below listed link;<br><br>";
                MailBody += @"EntryID: " + ba.EntryID.ToString() + @"<br>";
                if (crudAction == Utils.CrudAction.Create) MailBody += @"Created By: " + HttpUtility.HtmlEncode(ba.CreatedBy.ToString()) + @"<br>";
                if (crudAction == Utils.CrudAction.Edit) MailBody += @"User Updated: " + HttpUtility.HtmlEncode(ba.UpdatedBy.ToString()) + @"<br>";
                if (crudAction == Utils.CrudAction.Delete) MailBody += @"Archived By: " + HttpUtility.HtmlEncode(ba.UpdatedBy.ToString()) + @"<br>";
                MailBody += @"Building Name: " + HttpUtility.HtmlEncode(ba.BuildingName) + @"<br>";
                MailBody += @"Plot FK: " + ba.PlotFK.ToString() + @"<br>";
                // SysRef is optional, and a null value leaves the whole line out rather than
                // printing an empty label.
                if (ba.SysRef != null) MailBody += @"System Reference: " + HttpUtility.HtmlEncode(ba.SysRef) + @"<br>";

                // The attachment records only decide whether to look on disk at all. Links are
                // built only for files that also exist in the archive folder.
                var BuildingAttachments = await ba.BuildingAttachmentBuildingFKs();
                if (BuildingAttachments.Any())
                {
                    BuildingAttachments = null;
                    // A record's files sit under ~/Archive/Attachments/{client name}/{EntryID}, so
                    // the folder depends on both the client name and the EntryID.
                    string attachmentPath = HttpContext.Current.Server.MapPath($@"~/Archive/Attachments/" + ClientName + @"/" + ba.EntryID.ToString());
                    // If records exist but this folder does not, the Attachments heading is left
                    // out. If the folder exists but none of the listed files do, the heading
                    // appears with no links under it.
                    if (Directory.Exists(attachmentPath))
                    {
                        MailBody += @"<br><br>Attachments:<br>";
                        string publicAttachmentPath = HttpContext.Current.Server.MapPath($@"~/Archive/Attachments");
                        // The base URL reuses the scheme and authority (host and any port) of the
                        // current request, so links point at the address the user reached the site
                        // through.
                        string webAbsolutePath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/Archive/Attachments";
                        // The physical attachments root is swapped for its URL under the site, and
                        // backslashes become forward slashes, to turn the folder path into a URL
                        // path.
                        string attachmentUrlPath = attachmentPath.Replace(publicAttachmentPath, webAbsolutePath).Replace(@"\", @"/");
                        BuildingAttachments = await ba.BuildingAttachmentBuildingFKs();
                        foreach (var attachment in BuildingAttachments)
                        {
                            if (attachment == null) continue;
                            // A null entry, or a file missing from disk, is skipped on its own
                            // without stopping the loop.
                            if (!System.IO.File.Exists(Path.Combine(attachmentPath, attachment.Filename))) continue;
                            // UrlEncode turns spaces into '+', which is then replaced by %20 so
                            // the name works in a URL path. For example, "site plan.pdf" becomes
                            // "site%20plan.pdf".
                            var attachmentLink = attachmentUrlPath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
                            MailBody += @"<a target=""_blank"" href=""" + attachmentLink + @""">" + attachmentLink + @"</a><br>";
                        }
                    }
                }
                // The address from the lookup is passed first and the current user's address from
                // GetUserEmail second. The two empty strings fill the next two arguments.
                var fromEmail = Email;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case and the record type. A client
                // name of "northside" gives a subject ending "- NORTHSIDE Building".
                await Utils.SendMail(fromEmail, toEmail, "", "", MailBody, @"Web / Mobile Platform Notification - " + ClientName.ToUpper() + @" Building");
            }
            if (SMS != "")
            {
                // The SMS holds only a fixed prompt naming the client and carries no record
                // details.
                await Utils.SendSMS(SMS, @"You have been mailed notification from " + ClientName + @" Web / Mobile System.");
            }
        }

        /// <summary>
        /// Runs the same steps as the building notification for an individual's name change, with
        /// the old and new names, change date, notes and bill link in the body.
        /// </summary>
        public async Task ProcessMaleChangeOfNameNotificationAttachments(ChangeOfName cofn, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string historyInfo = "", bool generateFees = false)
        {
            string ClientName = Utils.GetClientName();
            string Email = "";
            string SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(cofn._TableName, cofn.EntryID, Email, SMS);
            if (Email != "")
            {
                string MailBody = @"Please view the details of the Name Change in the below listed link;<br><br>";
                MailBody += @"EntryID: " + cofn.EntryID.ToString() + @"<br>";
                if (crudAction == Utils.CrudAction.Create) MailBody += @"Created By: " + HttpUtility.HtmlEncode(cofn.CreatedBy.ToString()) + @"<br>";
                if (crudAction == Utils.CrudAction.Edit) MailBody += @"User Updated: " + HttpUtility.HtmlEncode(cofn.UpdatedBy.ToString()) + @"<br>";
                if (crudAction == Utils.CrudAction.Delete) MailBody += @"Archived By: " + HttpUtility.HtmlEncode(cofn.UpdatedBy.ToString()) + @"<br>";
                // The format uses a 12-hour clock with an AM/PM designator, so 14:07 prints as
                // 02:07 followed by PM. The month abbreviation and the designator follow the
                // current culture.
                MailBody += @"Date of Change: " + cofn.DateOfChange.ToString(@"MMM d yyyy hh:mm:ss tt") + @"<br>";
                MailBody += @"Notes: " + HttpUtility.HtmlEncode(cofn.Notes) + @"<br>";
                // BillDetailsFK is nullable and its line appears only when set. N0 adds group
                // separators and no decimals, so 12345 prints as "12,345" under a culture that
                // groups with commas.
                if (cofn.BillDetailsFK != null) MailBody += @"Bill Details FK: " + cofn.BillDetailsFK.Value.ToString(@"N0") + @"<br>";
                MailBody += @"Applicant: " + HttpUtility.HtmlEncode(cofn.Applicant.ToString()) + @"<br>";
                MailBody += @"IsExpired: " + cofn.IsExpired.ToString() + @"<br>";
                MailBody += @"New Noncorporate Name: " + HttpUtility.HtmlEncode(cofn.NewNoncorporateFullName) + @"<br>";
                MailBody += @"Old Noncorporate Name: " + HttpUtility.HtmlEncode(cofn.OldNoncorporateFullName) + @"<br>";
                if (cofn.SysRef != null) MailBody += @"System Reference: " + HttpUtility.HtmlEncode(cofn.SysRef) + @"<br>";

                var ChangeOfNameAttachments = await cofn.ChangeOfNameAttachmentChangeOfNameFKs();
                if (ChangeOfNameAttachments.Any())
                {
                    ChangeOfNameAttachments = null;
                    // Uses the same folder layout as buildings, keyed by client name and this
                    // record's EntryID.
                    string attachmentPath = HttpContext.Current.Server.MapPath($@"~/Archive/Attachments/" + ClientName + @"/" + cofn.EntryID.ToString());
                    if (Directory.Exists(attachmentPath))
                    {
                        MailBody += @"<br><br>Attachments:<br>";
                        string publicAttachmentPath = HttpContext.Current.Server.MapPath($@"~/Archive/Attachments");
                        string webAbsolutePath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/Archive/Attachments";
                        string attachmentUrlPath = attachmentPath.Replace(publicAttachmentPath, webAbsolutePath).Replace(@"\", @"/");
                        ChangeOfNameAttachments = await cofn.ChangeOfNameAttachmentChangeOfNameFKs();
                        foreach (var attachment in ChangeOfNameAttachments)
                        {
                            if (attachment == null) continue;
                            // Path.Combine joins the stored file name onto the record's folder to
                            // test for the file before linking it.
                            if (!System.IO.File.Exists(Path.Combine(attachmentPath, attachment.Filename))) continue;
                            var attachmentLink = attachmentUrlPath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
                            MailBody += @"<a target=""_blank"" href=""" + attachmentLink + @""">" + attachmentLink + @"</a><br>";
                        }
                    }
                }
                var fromEmail = Email;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject adds "(Male)" to tell this notice apart from the corporate
                // name-change one.
                await Utils.SendMail(fromEmail, toEmail, "", "", MailBody, @"Web / Mobile Platform Notification - " + ClientName.ToUpper() + @" Name Change (Male)");
            }
            if (SMS != "")
            {
                // This SMS is sent whenever an SMS address exists, whether or not an email went
                // out.
                await Utils.SendSMS(SMS, @"You have been mailed notification from " + ClientName + @" Web / Mobile System.");
            }
        }

        /// <summary>
        /// The corporate counterpart of the individual name-change notification. It follows the
        /// same flow but uses the corporate old and new names, its own attachment list and its own
        /// subject.
        /// </summary>
        public async Task ProcessCorporateChangeOfNameNotificationAttachments(ChangeOfNameCorporate cofncp, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string historyInfo = "", bool generateFees = false)
        {
            string ClientName = Utils.GetClientName();
            string Email = "";
            string SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(cofncp._TableName, cofncp.EntryID, Email, SMS);
            if (Email != "")
            {
                string MailBody = @"Please view the details of the Name Change in the below listed link;<br><br>";
                MailBody += @"EntryID: " + cofncp.EntryID.ToString() + @"<br>";
                if (crudAction == Utils.CrudAction.Create) MailBody += @"Created By: " + HttpUtility.HtmlEncode(cofncp.CreatedBy.ToString()) + @"<br>";
                if (crudAction == Utils.CrudAction.Edit) MailBody += @"User Updated: " + HttpUtility.HtmlEncode(cofncp.UpdatedBy.ToString()) + @"<br>";
                if (crudAction == Utils.CrudAction.Delete) MailBody += @"Archived By: " + HttpUtility.HtmlEncode(cofncp.UpdatedBy.ToString()) + @"<br>";
                MailBody += @"Date of Change: " + cofncp.DateOfChange.ToString(@"MMM d yyyy hh:mm:ss tt") + @"<br>";
                MailBody += @"Notes: " + HttpUtility.HtmlEncode(cofncp.Notes) + @"<br>";
                // As in the individual version, a null BillDetailsFK omits the line, and a set
                // value is printed with N0 grouping.
                if (cofncp.BillDetailsFK != null) MailBody += @"Bill Details FK: " + cofncp.BillDetailsFK.Value.ToString(@"N0") + @"<br>";
                MailBody += @"Applicant: " + HttpUtility.HtmlEncode(cofncp.Applicant.ToString()) + @"<br>";
                MailBody += @"IsExpired: " + cofncp.IsExpired.ToString() + @"<br>";
                MailBody += @"New Corporate Name: " + HttpUtility.HtmlEncode(cofncp.NewCorporateFullName) + @"<br>";
                MailBody += @"Old Corporate Name: " + HttpUtility.HtmlEncode(cofncp.OldCorporateFullName) + @"<br>";
                if (cofncp.SysRef != null) MailBody += @"System Reference: " + HttpUtility.HtmlEncode(cofncp.SysRef) + @"<br>";

                var ChangeOfNameCorporateAttachments = await cofncp.ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs();
                if (ChangeOfNameCorporateAttachments.Any())
                {
                    ChangeOfNameCorporateAttachments = null;
                    // The folder is keyed by client name and this record's EntryID, the same
                    // layout used by the other two methods.
                    string attachmentPath = HttpContext.Current.Server.MapPath($@"~/Archive/Attachments/" + ClientName + @"/" + cofncp.EntryID.ToString());
                    if (Directory.Exists(attachmentPath))
                    {
                        MailBody += @"<br><br>Attachments:<br>";
                        string publicAttachmentPath = HttpContext.Current.Server.MapPath($@"~/Archive/Attachments");
                        string webAbsolutePath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/Archive/Attachments";
                        string attachmentUrlPath = attachmentPath.Replace(publicAttachmentPath, webAbsolutePath).Replace(@"\", @"/");
                        ChangeOfNameCorporateAttachments = await cofncp.ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs();
                        foreach (var attachment in ChangeOfNameCorporateAttachments)
                        {
                            if (attachment == null) continue;
                            if (!System.IO.File.Exists(Path.Combine(attachmentPath, attachment.Filename))) continue;
                            // Spaces in the file name become %20 here too, rather than the '+'
                            // that UrlEncode produces.
                            var attachmentLink = attachmentUrlPath + @"/" + HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", @"%20");
                            MailBody += @"<a target=""_blank"" href=""" + attachmentLink + @""">" + attachmentLink + @"</a><br>";
                        }
                    }
                }
                var fromEmail = Email;
                var toEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with "(Corporate)" so recipients can tell this notice from the
                // individual one.
                await Utils.SendMail(fromEmail, toEmail, "", "", MailBody, @"Web / Mobile Platform Notification - " + ClientName.ToUpper() + @" Name Change (Corporate)");
            }
            if (SMS != "")
            {
                // The same fixed SMS prompt is used as in the other two methods.
                await Utils.SendSMS(SMS, @"You have been mailed notification from " + ClientName + @" Web / Mobile System.");
            }
        }
    }
}
