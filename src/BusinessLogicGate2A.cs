/*
 * Sends notifications after a visitor feedback record is saved. It first looks up an email address
 * and a phone number for the record's table and entry. If an address comes back, it builds an HTML
 * table of the record's fields, adds links to any stored attachment images, and mails it. If a
 * number comes back, it sends a short SMS. The two channels are checked separately, so either,
 * both or neither may fire.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(VisitorFeedback aclass, CrudAction action /* <- ErpWeb.Services.MyCode.Utils.CrudAction.Create, for example*/)
        {
            #region VerifyRecipient
            // The client name is used three times: in the attachment folder path, in the mail
            // subject and in the SMS text.
            var client = GetClientName();
            // Empty means no recipient of that kind. The checks before emailing and texting
            // compare against string.Empty, so a lookup that returns blanks sends nothing.
            var email = string.Empty;
            var phone = string.Empty;
            (email, phone) = await GetEmailSmsAddress(aclass._TableName, aclass.EntryID, email, phone);
            #endregion VerifyRecipient

            #region Send Email SMS and Inapp Notification

            if (email != string.Empty)
            {
                var tableBody = "<table>";
                tableBody += "<tr><td>EntryID</td><td>" + aclass.EntryID.ToString() + "</td></tr>";
                // At most one audit row is added, chosen by action. Other CrudAction values add
                // none, and the Delete row takes its value from UpdatedBy.
                if (action == CrudAction.Create) tableBody += "<tr><td>CreatedBy</td><td>" + aclass.CreatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Edit) tableBody += "<tr><td>UpdatedBy</td><td>" + aclass.UpdatedBy.ToString() + "</td></tr>";
                if (action == CrudAction.Delete) tableBody += "<tr><td>DeletedBy</td><td>" + aclass.UpdatedBy.ToString() + "</td></tr>";
                // Free-text values are HTML-encoded because they go straight into the mail markup.
                // Numbers, dates and flags are added as formatted.
                tableBody += "<tr><td>Visitor</td><td>" + HttpUtility.HtmlEncode(aclass.Visitor.ToString()) + "</td></tr>";
                // "N0" gives group separators and no decimals, so 12345 shows as "12,345" under an
                // en-US culture.
                if (aclass.VisitedMda.HasValue) tableBody += "<tr><td>VisitedMda</td><td>" + aclass.VisitedMda.Value.ToString("N0") + "</td></tr>";
                if (aclass.VisitedEmployee.HasValue) tableBody += "<tr><td>VisitedEmployee</td><td>" + aclass.VisitedEmployee.Value.ToString("N0") + "</td></tr>";
                tableBody += "<tr><td>VisitDate</td><td>" + aclass.VisitDate.ToString("MMM dd, yyyy") + "</td></tr>";
                tableBody += "<tr><td>OnAppointment</td><td>" + aclass.OnAppointment.ToString() + "</td></tr>";
                tableBody += "<tr><td>Purpose</td><td>" + HttpUtility.HtmlEncode(aclass.Purpose) + "</td></tr>";
                if ((aclass.SysRef != null)) tableBody += "<tr><td>SysRef</td><td>" + HttpUtility.HtmlEncode(aclass.SysRef) + "</td></tr>";
                // The attachment rows only gate this block. The images themselves are read from
                // files on disk.
                var attachmentList = await aclass.VisitorFeedbackAttachmentVisitorFeedbackFKs("Attachments");
                if (attachmentList.Any())
                {
                    //this block adds images to the email body.
                    attachmentList = null;
                    // Images are expected under /Content/VisitorFeedback/{client}/{EntryID}. This
                    // needs HttpContext.Current, so it only works inside a web request.
                    var dir = System.Web.HttpContext.Current.Server.MapPath("/Content/VisitorFeedback/" + client + "/" + aclass.EntryID.ToString());
                    if (Directory.Exists(dir))
                    {
                        tableBody += "<tr style=\"max-width:600px; max-height:550px;\"><td><div width=\"100%\"><b> Attachments </b></div></td></tr>";
                        var physicalDir = HttpContext.Current.Server.MapPath(@"\");
                        var root = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var rootPath = dir.Replace(physicalDir, root).Replace(@"\", "/");
                        var attachments = (await aclass.VisitorFeedbackAttachmentVisitorFeedbackFKs("Attachments"));
                        foreach (var attachment in attachments)
                        {
                            // Null rows, and rows whose file is not in the folder, are skipped, so
                            // only files that exist are linked.
                            if (attachment == null || !File.Exists(Path.Combine(dir, attachment.Filename))) continue;
                            // UrlEncode writes spaces as "+", which is not a space in a URL path.
                            // Replacing it turns "my photo.jpg" into "my%20photo.jpg".
                            var src = rootPath + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            tableBody += "<tr><td><a href=\"" + src + "\"><img src=\"" + src + "\" ></a></td></tr>";
                        }
                    }
                    dir = null;
                }

                // The sender comes from CommonBusinessLogic.GetUserEmail. The subject carries the
                // client name in upper case, e.g. "[ACME] - VisitorFeedback table transaction".
                await SendMail(email, await CommonBusinessLogic.GetUserEmail(), string.Empty, string.Empty, tableBody,
            "[" + client.ToUpper() + "] - VisitorFeedback table transaction", true);
                tableBody = null;
            }

            if (phone != string.Empty)
            {
                // The SMS names only the client system, with no record details.
                await SendSMS(phone, "SHARED APPLICATION FUNCTION - VisitorFeedback transaction occured in " + client + " system.", "", "2348000000000", "", "");
            }
            #endregion Send Email SMS and Inapp Notification
        }

        public static async Task NotifyBeforePost(WsNibssppApi aclass, CrudAction action)
        {
        }

    }
}
