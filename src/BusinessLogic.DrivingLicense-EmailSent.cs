/*
 * Sends change alerts for driving licence, received email and sent email records. Each static
 * method looks up the configured email address and SMS number for the record's table and EntryID,
 * then lays the record's fields out as rows of an HTML table. When the record has attachment rows
 * and a matching folder exists under Resources, it adds a link for each file found on disk. The
 * mail goes out through Utils.SendMail together with the current user's address, and an SMS is
 * sent separately when a number was returned. The attachment branch reads HttpContext.Current, so
 * it must run within a web request.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Net.Http;
using Newtonsoft.Json;
using System.Web;
using System.Net.Http.Headers;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region DrivingLicense Methods
        /// <summary>
        /// The action decides which audit row appears: Create shows CreatedBy, and Edit and Delete
        /// both take UpdatedBy, with Delete labelled "Deleted By".
        /// </summary>
        public static async Task SendDrivingLicenseAlerts(DrivingLicense obj, Utils.CrudAction action)
        {
            string ClientName = Utils.GetClientName();
            // Both start empty and are replaced by the lookup's tuple; an empty address skips the
            // whole email branch and an empty number skips the SMS.
            string emailSmsAddress = "";
            string smsText = "";
            (emailSmsAddress, smsText) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailSmsAddress, smsText);

            if (emailSmsAddress != "")
            {
                string emailMessageBody = "";
                emailMessageBody = "<table width='100%'>";

                emailMessageBody += "<tr><td>EntryID </td><td>" + obj.EntryID + "</td></tr>";
                if (action == Utils.CrudAction.Create)
                    emailMessageBody += "<tr><td>Created By </td><td>" + HttpUtility.HtmlEncode(obj.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit)
                    emailMessageBody += "<tr><td>Updated By </td><td>" + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Delete)
                    emailMessageBody += "<tr><td>Deleted By </td><td>" + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</td></tr>";
                // Keys are formatted with "0", a plain whole number without group separators, so
                // 1234 prints as 1234 and not 1,234.
                if (obj.NoncorporateFK.HasValue)
                    emailMessageBody += "<tr><td>Customer ID </td><td>" + obj.NoncorporateFK.Value.ToString("0") + "</td></tr>";
                // Issue and expiry dates are always printed; in dd-MMM-yyyy the month is the
                // current culture's abbreviated name.
                emailMessageBody += "<tr><td>Issue Date </td><td>" + obj.IssueDate.ToString("dd-MMM-yyyy") + "</td></tr>";
                emailMessageBody += "<tr><td>Expiry Date </td><td>" + obj.ExpiryDate.ToString("dd-MMM-yyyy") + "</td></tr>";
                // The row labelled "Affiliate ID" shows StateOfIssue, HTML-encoded like every text
                // field in this method.
                emailMessageBody += "<tr><td>Affiliate ID </td><td>" + HttpUtility.HtmlEncode(obj.StateOfIssue) + "</td></tr>";

                if (obj.BillDetailsFK.HasValue)
                    emailMessageBody += "<tr><td>Bill No </td><td>" + obj.BillDetailsFK.Value.ToString("0") + "</td></tr>";

                if (obj.SysRef != null)
                    emailMessageBody += "<tr><td>SysRef </td><td>" + HttpUtility.HtmlEncode(obj.SysRef) + "</td></tr>";

                if (obj.LicenseId != null)
                    emailMessageBody += "<tr><td>LicenseId </td><td>" + HttpUtility.HtmlEncode(obj.LicenseId) + "</td></tr>";
                if (obj.DrivingLicenseClassFK.HasValue)
                    emailMessageBody += "<tr><td>License Type </td><td>" + obj.DrivingLicenseClassFK.Value.ToString("0") + "</td></tr>";
                if (obj.DrivingSchoolFK.HasValue)
                    emailMessageBody += "<tr><td>Driver's Trained By </td><td>" + obj.DrivingSchoolFK.Value.ToString("0") + "</td></tr>";
                if (obj.DrivingLicenseAppnFK.HasValue)
                    emailMessageBody += "<tr><td>License Converted From </td><td>" + obj.DrivingLicenseAppnFK.Value.ToString("0") + "</td></tr>";
                if (obj.ChatUserFK.HasValue)
                    emailMessageBody += "<tr><td>Driver </td><td>" + obj.ChatUserFK.Value.ToString("0") + "</td></tr>";
                // This list is used only to test for rows, and it is fetched again below for the
                // loop. No rows means no Attachments section and no disk access.
                var result = await obj.DrivingLicenseAttachmentDrivingLicenseFKs("");
                if (result.Any())
                {
                    result = null;
                    // Files must sit in a per-client, per-record folder,
                    // Resources/DrivingLicenseAttachments/<client>/<EntryID>, under the
                    // application root. If that folder is absent the section is left out even
                    // though attachment rows exist.
                    var path = System.Web.HttpContext.Current.Server.MapPath("~/Resources/DrivingLicenseAttachments/"
                         + ClientName + "/" + obj.EntryID);
                    if (Directory.Exists(path))
                    {
                        emailMessageBody += "<tr><td>Attachments</td><td>";

                        var physicalPath = System.Web.HttpContext.Current.Server.MapPath("~");
                        // The public URL is built by swapping the application's physical root
                        // prefix in path for scheme plus authority, then turning backslashes into
                        // forward slashes. A folder below the root thus maps to the same relative
                        // path on the current host.
                        var virtualPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://"
                                + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var url = path.Replace(physicalPath, virtualPath).Replace(@"\", "/");

                        var attachments = await obj.DrivingLicenseAttachmentDrivingLicenseFKs("");
                        // Null entries and rows whose file is not in the folder are skipped, so
                        // links appear only for files actually on disk.
                        foreach (DrivingLicenseAttachment item in attachments)
                        {
                            if (item == null) continue;
                            if (!File.Exists(Path.Combine(path, item.Filename))) continue;
                            // UrlEncode turns spaces into '+', which is swapped for %20 so the
                            // link works as a path; a literal plus is already encoded as %2b and
                            // is left alone. For example, "scan 1.pdf" becomes "scan+1.pdf" and
                            // then "scan%201.pdf".
                            var fileName = url + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
                            emailMessageBody += "<a href='" + fileName + "'>" + fileName + "</a><br />";

                            fileName = null;
                        }
                        attachments = null;
                        physicalPath = null;
                        virtualPath = null;
                        url = null;
                    }
                    path = null;
                }
                // The looked-up address and the current user's address fill SendMail's first two
                // arguments, in that order.
                string emailFrom = emailSmsAddress;
                var addr = await CommonBusinessLogic.GetUserEmail();
                string emailTo = addr;

                // The subject is "Driver" followed by the upper-cased client name in double
                // quotes.
                await Utils.SendMail(emailFrom, emailTo, "", "", emailMessageBody, "Driver \"" + ClientName.ToUpper() + "\"", true, "");
                emailFrom = null;
                emailTo = null;
                emailMessageBody = null;
            }

            // The SMS does not depend on the email branch, and its text carries only the client
            // name, not record details.
            if (smsText != "")
            {
                await Utils.SendSMS(smsText, "\"" + ClientName + "\" Driver\\s", "", "", "", "");
            }
        }
        #endregion

        #region EmailReceived Methods
        /// <summary>
        /// Same lookup, table, attachment and send sequence as the licence alert, applied to a
        /// received email record.
        /// </summary>
        public static async Task SendEmailReceivedAlerts(EmailReceived obj, Utils.CrudAction action,string bodyText,bool sendAttach)
        {
            string ClientName = Utils.GetClientName();
            string emailSmsAddress = "";
            string smsText = "";
            (emailSmsAddress, smsText) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailSmsAddress, smsText);

            if (emailSmsAddress != "")
            {
                string emailMessageBody = "";
                emailMessageBody = "<table width='100%'>";

                emailMessageBody += "<tr><td>EntryID </td><td>" + obj.EntryID + "</td></tr>";
                if (action == Utils.CrudAction.Create)
                    emailMessageBody += "<tr><td>Created By </td><td>" + HttpUtility.HtmlEncode(obj.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit)
                    emailMessageBody += "<tr><td>Updated By </td><td>" + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Delete)
                    emailMessageBody += "<tr><td>Deleted By </td><td>" + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</td></tr>";
                // NoncorporateFK is printed on every alert with default formatting under the
                // CorporatePK label, whether or not it holds a value.
                emailMessageBody += "<tr><td>CorporatePK </td><td>" + obj.NoncorporateFK.ToString() + "</td></tr>";
                emailMessageBody += "<tr><td>Email ID </td><td>" + HttpUtility.HtmlEncode(obj.EmailID) + "</td></tr>";
                if (obj.EmailTo != null)
                    emailMessageBody += "<tr><td>Email To </td><td>" + HttpUtility.HtmlEncode(obj.EmailTo) + "</td></tr>";
                if (obj.EmailFrom != null)
                    emailMessageBody += "<tr><td>Email From </td><td>" + HttpUtility.HtmlEncode(obj.EmailFrom) + "</td></tr>";
                if (obj.EmailCc != null)
                    emailMessageBody += "<tr><td>Cc </td><td>" + HttpUtility.HtmlEncode(obj.EmailCc) + "</td></tr>";
                if (obj.EmailBcc != null)
                    emailMessageBody += "<tr><td>Bcc </td><td>" + HttpUtility.HtmlEncode(obj.EmailBcc) + "</td></tr>";
                // Only the date part of ReceivedOn is shown; the time of day is dropped.
                if(obj.ReceivedOn.HasValue)
                emailMessageBody += "<tr><td>ReceivedOn </td><td>" + obj.ReceivedOn.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (obj.Subject != null)
                    emailMessageBody += "<tr><td>Subject </td><td>" + HttpUtility.HtmlEncode(obj.Subject) + "</td></tr>";
                emailMessageBody += "<tr><td>Body </td><td>" + obj.Body + "</td></tr>";
                // Boolean flags print through ToString() as True or False.
                emailMessageBody += "<tr><td>IsPlaintext </td><td>" + obj.IsPlaintext.ToString() + "</td></tr>";
                emailMessageBody += "<tr><td>IsOpened </td><td>" + obj.IsOpened.ToString() + "</td></tr>";
                if (obj.EmailFolderFK.HasValue)
                    emailMessageBody += "<tr><td>EmailFolderFK </td><td>" + obj.EmailFolderFK.Value.ToString("0") + "</td></tr>";
                if (obj.SysRef != null)
                    emailMessageBody += "<tr><td>SysRef </td><td>" + HttpUtility.HtmlEncode(obj.SysRef) + "</td></tr>";

                // The list is used only to test for rows here and is fetched again for the loop.
                var result = await obj.EmailReceivedAttachmentEmailReceivedFKs("");
                if (result.Any())
                {
                    result = null;

                    // Received-mail attachments are expected in
                    // Resources/EmailReceivedAttachments/<client>/<EntryID>; without that folder
                    // no links are added.
                    var path = HttpContext.Current.Server.MapPath("~/Resources/EmailReceivedAttachments/"
                        + ClientName + "/" + obj.EntryID.ToString());

                    if (Directory.Exists(path))
                    {
                        emailMessageBody += "<tr><td>Attachments</td><td>";

                        var physicalPath = HttpContext.Current.Server.MapPath("~");
                        var virtualPath = HttpContext.Current.Request.Url.Scheme + "://"
                                + HttpContext.Current.Request.Url.Authority + "/";
                        // The physical root prefix becomes scheme plus authority, and backslashes
                        // become slashes, giving a link base on the current host.
                        var url = path.Replace(physicalPath, virtualPath).Replace(@"\", "/");

                        var attachments = await obj.EmailReceivedAttachmentEmailReceivedFKs("");
                        foreach (EmailReceivedAttachment item in attachments)
                        {
                            if (item == null) continue;
                            if (!File.Exists(Path.Combine(path, item.Filename))) continue;
                            // Spaces are written as %20 instead of UrlEncode's '+', so each href
                            // is a valid path segment.
                            var fileName = url + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
                            emailMessageBody += "<a href='" + fileName + "'>" + fileName + "</a><br />";

                            fileName = null;
                        }
                        attachments = null;
                        physicalPath = null;
                        virtualPath = null;
                        url = null;
                    }
                    path = null;
                }

                string emailFrom = emailSmsAddress;
                var addr = await CommonBusinessLogic.GetUserEmail();
                string emailTo = addr;

                // The subject is EMAILRECEIVED followed by the upper-cased client name in double
                // quotes.
                await Utils.SendMail(emailFrom, emailTo, "", "", emailMessageBody, "EMAILRECEIVED \"" + ClientName.ToUpper() + "\"", true, "");
                emailFrom = null;
                emailTo = null;
                emailMessageBody = null;
            }

            // The SMS is sent whenever a number came back, even if no email address did.
            if (smsText != "")
            {
                await Utils.SendSMS(smsText, "\"" + ClientName + "\" EMAILRECEIVED\\s", "", "", "", "");
            }
        }
        #endregion

        #region EmailSent Methods
        /// <summary>
        /// Same sequence again, applied to a sent email record, with its own attachment folder and
        /// subject tag.
        /// </summary>
        public static async Task SendEmailSentAlerts(EmailSent obj, Utils.CrudAction action, string bodyText, bool sendAttach)
        {
            string ClientName = Utils.GetClientName();
            string emailSmsAddress = "";
            string smsText = "";
            (emailSmsAddress, smsText) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, emailSmsAddress, smsText);

            if (emailSmsAddress != "")
            {
                string emailMessageBody = "";
                emailMessageBody = "<table width='100%'>";

                emailMessageBody += "<tr><td>EntryID </td><td>" + obj.EntryID + "</td></tr>";
                if (action == Utils.CrudAction.Create)
                    emailMessageBody += "<tr><td>Created By </td><td>" + HttpUtility.HtmlEncode(obj.CreatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Edit)
                    emailMessageBody += "<tr><td>Updated By </td><td>" + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</td></tr>";
                if (action == Utils.CrudAction.Delete)
                    emailMessageBody += "<tr><td>Deleted By </td><td>" + HttpUtility.HtmlEncode(obj.UpdatedBy) + "</td></tr>";
                emailMessageBody += "<tr><td>CorporatePK </td><td>" + obj.NoncorporateFK.ToString("0");
                emailMessageBody += "<tr><td>Email ID </td><td>" + HttpUtility.HtmlEncode(obj.EmailID) + "</td></tr>";
                if (obj.EmailTo != null)
                    emailMessageBody += "<tr><td>Email To </td><td>" + HttpUtility.HtmlEncode(obj.EmailTo) + "</td></tr>";
                if (obj.EmailFrom != null)
                    emailMessageBody += "<tr><td>Email From </td><td>" + HttpUtility.HtmlEncode(obj.EmailFrom) + "</td></tr>";
                if (obj.EmailCc != null)
                    emailMessageBody += "<tr><td>Cc </td><td>" + HttpUtility.HtmlEncode(obj.EmailCc) + "</td></tr>";
                if (obj.EmailBcc != null)
                    emailMessageBody += "<tr><td>Bcc </td><td>" + HttpUtility.HtmlEncode(obj.EmailBcc) + "</td></tr>";
                // Only the date part of SentOn is shown, and only when it is set.
                if (obj.SentOn.HasValue)
                    emailMessageBody += "<tr><td>SentOn </td><td>" + obj.SentOn.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (obj.Subject != null)
                    emailMessageBody += "<tr><td>Subject </td><td>" + HttpUtility.HtmlEncode(obj.Subject) + "</td></tr>";
                emailMessageBody += "<tr><td>Body </td><td>" + obj.Body + "</td></tr>";
                emailMessageBody += "<tr><td>IsPlaintext </td><td>" + obj.IsPlaintext.ToString() + "</td></tr>";
                emailMessageBody += "<tr><td>IsOpened </td><td>" + obj.IsOpened.ToString() + "</td></tr>";
                if (obj.EmailFolderFK.HasValue)
                    emailMessageBody += "<tr><td>EmailFolderFK </td><td>" + obj.EmailFolderFK.Value.ToString("0");
                if (obj.SysRef != null)
                    emailMessageBody += "<tr><td>SysRef </td><td>" + HttpUtility.HtmlEncode(obj.SysRef) + "</td></tr>";




                // Attachment rows are tested here and fetched again below; an empty list leaves
                // out the section and any file checks.
                var result = await obj.EmailSentAttachmentEmailSentFKs("");
                if (result.Any())
                {
                    result = null;

                    // Sent-mail attachments sit one level deeper than the other two kinds, in
                    // Resources/EmailSentAttachments/<client>/EmailSents/<EntryID>.
                    var path = HttpContext.Current.Server.MapPath("~/Resources/EmailSentAttachments/"
                      + ClientName + "/EmailSents/" + obj.EntryID.ToString());

                    if (Directory.Exists(path))
                    {
                        emailMessageBody += "<tr><td>Attachments</td><td>";

                        var physicalPath = HttpContext.Current.Server.MapPath("~");
                        var virtualPath = HttpContext.Current.Request.Url.Scheme + "://"
                                + HttpContext.Current.Request.Url.Authority + "/";
                        var url = path.Replace(physicalPath, virtualPath).Replace(@"\", "/");

                        var attachments = await obj.EmailSentAttachmentEmailSentFKs("");
                        foreach (EmailSentAttachment item in attachments)
                        {
                            if (item == null) continue;
                            if (!File.Exists(Path.Combine(path, item.Filename))) continue;
                            // UrlEncode's '+' for a space is replaced with %20, so "a b.pdf" links
                            // as "a%20b.pdf".
                            var fileName = url + "/" + HttpUtility.UrlEncode(item.Filename).Replace(@"+", "%20");
                            emailMessageBody += "<a href='" + fileName + "'>" + fileName + "</a><br />";

                            fileName = null;
                        }
                        attachments = null;
                        physicalPath = null;
                        virtualPath = null;
                        url = null;
                    }
                    path = null;
                }

                string emailFrom = emailSmsAddress;
                var addr = await CommonBusinessLogic.GetUserEmail();
                string emailTo = addr;

                // The subject is EMAILSENT followed by the upper-cased client name in double
                // quotes.
                await Utils.SendMail(emailFrom, emailTo, "", "", emailMessageBody, "EMAILSENT \"" + ClientName.ToUpper() + "\"", true, "");
                emailFrom = null;
                emailTo = null;
                emailMessageBody = null;
            }

            // The SMS is sent whenever a number came back, independent of the email branch.
            if (smsText != "")
            {
                await Utils.SendSMS(smsText, "\"" + ClientName + "\" EMAILSENT\\s", "", "", "", "");
            }
        }
        #endregion



    }
}
