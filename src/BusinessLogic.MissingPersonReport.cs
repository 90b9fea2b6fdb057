/*
 * Builds and sends an HTML email summarising a missing-person report after a create, edit or
 * delete, then sends an SMS pointing the recipient to their mailbox. Both addresses come from one
 * lookup keyed on the row's table name and entry ID, and either channel is skipped when its
 * address is empty. Attachment links are added only when the report has attachment rows and its
 * upload folder exists on disk. Each link is made by mapping that physical folder back to a URL on
 * the current request's scheme and host.
 */
namespace ErpWeb.Services.Models
{
    using Newtonsoft.Json.Bson;
    using System;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Web;

    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(MissingPersonReport DBRow, MyCode.Utils.CrudAction CRUDType, string ParentMailMessage = "", bool IsChildNotify = false)
        {
            // The client name sets the upload folder, the upper-cased mail subject and the SMS
            // text.
            var ClientName = MyCode.Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await MyCode.Utils.GetEmailSmsAddress(DBRow._TableName, DBRow.EntryID, EmailAddress, SMSAddress);

            // With no email address, no message is built and no attachments are read.
            if (EmailAddress != "")
            {
                string MailMessage = "";

                MailMessage += $"<div>Entry ID: {DBRow.EntryID.ToString()}</div>";
                // At most one of these three lines is added, chosen by CRUDType; a delete shows
                // UpdatedBy under a "Deleted By" label.
                if (CRUDType == MyCode.Utils.CrudAction.Create)
                    MailMessage += $"<div>Created By: {HttpUtility.HtmlEncode(DBRow.CreatedBy.ToString())}</div>";
                if (CRUDType == MyCode.Utils.CrudAction.Edit)
                    MailMessage += $"<div>Updated By: {HttpUtility.HtmlEncode(DBRow.UpdatedBy.ToString())}</div>";
                if (CRUDType == MyCode.Utils.CrudAction.Delete)
                    MailMessage += $"<div>Deleted By: {HttpUtility.HtmlEncode(DBRow.UpdatedBy.ToString())}</div>";
                MailMessage += $"<div>Reported By Name: {HttpUtility.HtmlEncode(DBRow.NonCorporateFK.ToString())}</div>";
                MailMessage += $"<div>Reported By: {HttpUtility.HtmlEncode(DBRow.ReportedBy.ToString())}</div>";
                // Dates are written as year-month-day, so any time part is dropped.
                MailMessage += $"<div>Missing Date: {DBRow.MissingDate.ToString("yyyy-MM-dd")}</div>";
                MailMessage += $"<div>Missing Location: {HttpUtility.HtmlEncode(DBRow.MissingLocation.ToString())}</div>";
                // The optional dates appear only when set, so an unset police-report or found date
                // leaves no empty line.
                if (DBRow.PoliceReportDate.HasValue)
                    MailMessage += $"<div>Police Report Date: {DBRow.PoliceReportDate.Value.ToString("yyyy-MM-dd")}</div>";
                if (DBRow.FoundDate.HasValue)
                    MailMessage += $"<div>Found Date: {DBRow.FoundDate.Value.ToString("yyyy-MM-dd")}</div>";
                if (DBRow.SysRef != null)
                    MailMessage += $"<div>Reference: {HttpUtility.HtmlEncode(DBRow.SysRef)}</div>";

                // This first fetch only tests whether the report has any attachment rows.
                var missingPersonReportAttachmentMissingPersonReportFKs = await DBRow.MissingPersonReportAttachmentMissingPersonReportFKs(DatabaseSchema._);
                if (missingPersonReportAttachmentMissingPersonReportFKs.Any())
                {
                    missingPersonReportAttachmentMissingPersonReportFKs = null;
                    // MapPath resolves this relative path against the current request's path; the
                    // folder is named by client and report entry ID.
                    var FilePath = HttpContext.Current.Server.MapPath($"../UploadedFiles/MissingPersonReportAttachment/{ClientName}/{DBRow.EntryID.ToString()}");
                    if (Directory.Exists(FilePath))
                    {
                        MailMessage += $"<p>Attachments:</p>";
                        var FileAbsoluteFolder = HttpContext.Current.Server.MapPath(@"~/");
                        var FileURLFolder = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + $"/";
                        var FileURLPath = FilePath.Replace(FileAbsoluteFolder, FileURLFolder).Replace(@"\", "/");

                        var missingPersonReportAttachmentMissingPersonReportFK = await DBRow.MissingPersonReportAttachmentMissingPersonReportFKs(DatabaseSchema._);
                        foreach (var row in missingPersonReportAttachmentMissingPersonReportFK)
                        {
                            // Null rows and rows whose file is missing from the folder are
                            // skipped, so each link points to a file present on disk.
                            if (row == null)
                                continue;
                            if (!File.Exists(Path.Combine(FilePath, row.Filename)))
                                continue;
                            // UrlEncode turns spaces into "+", which is then replaced, so "my
                            // file.pdf" becomes "my%20file.pdf".
                            var FileURL = $"{FileURLPath}/{HttpUtility.UrlEncode(row.Filename).Replace("+", "%20")}";
                            // The same URL is attribute-encoded for the href and HTML-encoded as
                            // the visible link text.
                            MailMessage += $"<div><a href=\"{HttpUtility.HtmlAttributeEncode(FileURL)}\" target=\"_blank\">{HttpUtility.HtmlEncode(FileURL)}</a></div>";

                        }
                    }
                }


                var MailTo = EmailAddress;
                // The current user's email goes in the second argument of SendMail.
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(MailTo, UserEmail, "", "", MailMessage, $"{ClientName.ToUpper()} : Missing Person Report", true, "");
            }

            // The SMS does not depend on the email branch and is sent whenever an SMS address
            // exists.
            if (SMSAddress != "")
            {
                await MyCode.Utils.SendSMS(SMSAddress, $"You have 1 new {ClientName} notification. Please check your mailbox", "", "", "", "");
            }
        }
    }
}
