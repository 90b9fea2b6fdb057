/*
 * Sends an email and an SMS about a confidential report after it is created, edited or deleted.
 * Utils.GetEmailSmsAddress looks up the recipients from the record's table name and entry ID. Each
 * channel is checked on its own: an empty email skips the mail, and an empty phone skips the SMS.
 * The HTML mail body lists the record's fields and the user behind the action. It also links each
 * attachment that appears in the record's attachment list and still exists in the client's folder
 * on disk. The mail is awaited before the SMS is sent.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async Task NotifyConfidentialReport(ConfidentialReport ConfidentialReport, Utils.CrudAction CrudAction, string comments = "", bool isMail = true)
        {
            // The client name is used in the attachment folder path, the mail subject
            // (upper-cased) and the SMS text.
            string clientName = Utils.GetClientName();
            string email, phone;
            email = "";
            phone = "";
            (email, phone) = await Utils.GetEmailSmsAddress(ConfidentialReport._TableName, ConfidentialReport.EntryID, "", "");
            // An empty address means no mail recipient is set for this table and entry, so the
            // body, the attachment scan and the send are all skipped; the SMS check below still
            // runs.
            if (email != "")
            {
                string emailbody = "<b>Entry ID:</b> " + ConfidentialReport.EntryID.ToString() + "<br>";
                // At most one actor line is added; a delete reports UpdatedBy, and any CrudAction
                // other than Create, Edit or Delete adds none.
                if (CrudAction == Utils.CrudAction.Create) emailbody += "<b>Created by:</b> " + HttpUtility.HtmlEncode(ConfidentialReport.CreatedBy.ToString()) + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) emailbody += "<b>Updated by:</b> " + HttpUtility.HtmlEncode(ConfidentialReport.UpdatedBy.ToString()) + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) emailbody += "<b>Deleted by:</b> " + HttpUtility.HtmlEncode(ConfidentialReport.UpdatedBy.ToString()) + "<br>";
                // The foreign key value is printed as is, not looked up as a name.
                emailbody += "<b>TypeOfConfidentialReport:</b> " + ConfidentialReport.TypeOfConfidentialReportFK+ "<br>";
                // hh with tt gives a 12-hour clock with AM/PM, so 14:05:09 prints as 02:05:09 PM.
                emailbody += "<b>Report Date:</b> " + ConfidentialReport.ReportDate.ToString("dd/MM/yyyy hh:mm:ss tt") + "<br>";
                // HtmlEncode turns characters such as < and & into entities, so free text shows as
                // text in the body rather than as markup.
                emailbody += "<b>Report Details:</b> " + HttpUtility.HtmlEncode(ConfidentialReport.ReportDetails) + "<br>";
                // The IP and SysRef lines are added only for non-null values; an empty string
                // still prints the label.
                if (ConfidentialReport.ipAddress != null) emailbody += "<b>IP:</b> " + HttpUtility.HtmlEncode(ConfidentialReport.ipAddress) + "<br>";
                if (ConfidentialReport.SysRef != null) emailbody += "<b>SysRef No.:</b> " + HttpUtility.HtmlEncode(ConfidentialReport.SysRef) + "<br>";

                // The attachment records are fetched here only to decide whether to look on disk;
                // if there are none, the body has no attachments section.
                var ConfidentialReportAttachmentConfidentialReportFKs = await ConfidentialReport.ConfidentialReportAttachmentConfidentialReportFKs("Any");
                if (ConfidentialReportAttachmentConfidentialReportFKs.Any())
                {
                    //List of Attachments
                    ConfidentialReportAttachmentConfidentialReportFKs = null;
                    // MapPath turns /files/ConfidentialReport/{client}/{EntryID} under the web
                    // root into the physical folder.
                    string attachmentPath = HttpContext.Current.Server.MapPath("/files/ConfidentialReport/" + clientName + "/" + ConfidentialReport.EntryID.ToString());
                    // If the folder is missing, no heading or links are added even when attachment
                    // records exist.
                    if (Directory.Exists(attachmentPath))
                    {
                        emailbody += "<h3><b>Attachment(s)</b></h3>";
                        var serverRoot = HttpContext.Current.Server.MapPath("~");
                        var urlProtocol = HttpContext.Current.Request.Url.Scheme;
                        var urlAuthority = HttpContext.Current.Request.Url.Authority;
                        var appBasePath = $"{urlProtocol}://{urlAuthority}/";
                        var pathAbsolute = attachmentPath.Replace(serverRoot, appBasePath).Replace("\\", "/");
                        var theReportAttaches = await ConfidentialReport.ConfidentialReportAttachmentConfidentialReportFKs("Any");
                        // A record that is null, or whose file is not in the folder, is skipped,
                        // so only files present when the mail is built get links.
                        foreach (var ReportAttachment in theReportAttaches)
                        {
                            { if (ReportAttachment == null || !File.Exists(Path.Combine(attachmentPath, ReportAttachment.Filename))) continue; }
                            // UrlEncode writes a space as +, which is swapped for %20, so "my
                            // file.pdf" becomes my%20file.pdf.
                            string attachmentUrl = pathAbsolute + "/" + (HttpUtility.UrlEncode(ReportAttachment.Filename).Replace("+", "%20"));
                            emailbody += "<a href=\"" + attachmentUrl + "\" target=\"_blank\">" + attachmentUrl + "</a>" + "<br>";
                        }
                        ConfidentialReportAttachmentConfidentialReportFKs = null;
                        serverRoot = null;
                        urlProtocol = null;
                        urlAuthority = null;
                        appBasePath = null;
                        pathAbsolute = null;
                    }
                    attachmentPath = null;
                }
                string emailTo = email;
                // The address returned by CommonBusinessLogic.GetUserEmail is copied on the mail.
                string emailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailCc, "", "", emailbody, "[SYSTEM] " + clientName.ToUpper() + " - ConfidentialReport PROFILE");
                emailTo = null;
                emailCc = null;
                emailbody = null;
            }

            // The SMS has its own check, so a phone number alone still triggers it; the text holds
            // only the client name, not the record's fields.
            if (phone != "")
            {
                await Utils.SendSMS(phone, "[SYSTEM] " + clientName + " - ConfidentialReport profile.", "", "2300");
            }
        }
    }
}
