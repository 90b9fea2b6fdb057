/*
 * Sends an email and an SMS about a container type record after a create, edit or delete.
 * Recipients come from Utils.GetEmailSmsAddress, keyed by table name and entry ID. The mail is
 * built and sent only when an email address is returned, and the SMS only when a phone number is
 * returned. The HTML body shows the name, the three dimensions and the user for the action. It
 * then links the files that are both listed as attachments of the record and present in its folder
 * on disk.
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
        public async Task NotifyContainerType(ContainerType ContainerType, Utils.CrudAction CrudAction, string comments = "", bool isMail = true)
        {
            string clientName = Utils.GetClientName();
            string email, phone;
            email = "";
            phone = "";
            (email, phone) = await Utils.GetEmailSmsAddress(ContainerType._TableName, ContainerType.EntryID, "", "");
            // With no mail recipient, the whole body and the attachment lookup are skipped; the
            // phone check further down still applies.
            if (email != "")
            {
                string emailbody = "<b>Entry ID:</b> " + ContainerType.EntryID.ToString() + "<br>";
                // Only the line that matches CrudAction is added; Delete prints UpdatedBy because
                // the code has no separate deleting-user field.
                if (CrudAction == Utils.CrudAction.Create) emailbody += "<b>Created by:</b> " + HttpUtility.HtmlEncode(ContainerType.CreatedBy.ToString()) + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) emailbody += "<b>Updated by:</b> " + HttpUtility.HtmlEncode(ContainerType.UpdatedBy.ToString()) + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) emailbody += "<b>Deleted by:</b> " + HttpUtility.HtmlEncode(ContainerType.UpdatedBy.ToString()) + "<br>";
                // The name is HTML-encoded so that characters like < or & display literally. The
                // dimensions below are added with their default string form and are not encoded.
                emailbody += "<b>ContainerType:</b> " + HttpUtility.HtmlEncode(ContainerType.ContainerTypeName)+ "<br>";
                emailbody += "<b>Height In Cm:</b> " + ContainerType.HeightInCm+ "<br>";
                emailbody += "<b>Width In Cm:</b> " + ContainerType.WidthInCm+ "<br>";
                emailbody += "<b>Length In Cm:</b> " + ContainerType.LengthInCm+ "<br>";

                var ContainerTypeAttachmentContainerTypeFKs = await ContainerType.ContainerTypeAttachmentContainerTypeFKs("Any");
                // The attachment list is checked first; only when it has entries does the code
                // touch HttpContext and the disk.
                if (ContainerTypeAttachmentContainerTypeFKs.Any())
                {
                    //List of Attachments
                    ContainerTypeAttachmentContainerTypeFKs = null;
                    // The folder layout is /files/ContainerType/{client}/{EntryID}, mapped to a
                    // physical path under the site root.
                    string attachmentPath = HttpContext.Current.Server.MapPath("/files/ContainerType/" + clientName + "/" + ContainerType.EntryID.ToString());
                    if (Directory.Exists(attachmentPath))
                    {
                        // The heading is written once the folder exists, even if no file in it
                        // ends up linked.
                        emailbody += "<h3><b>Attachment(s)</b></h3>";
                        var serverRoot = HttpContext.Current.Server.MapPath("~");
                        var urlProtocol = HttpContext.Current.Request.Url.Scheme;
                        var urlAuthority = HttpContext.Current.Request.Url.Authority;
                        var appBasePath = $"{urlProtocol}://{urlAuthority}/";
                        var pathAbsolute = attachmentPath.Replace(serverRoot, appBasePath).Replace("\\", "/");
                        var theReportAttaches = await ContainerType.ContainerTypeAttachmentContainerTypeFKs("Any");
                        // Entries are skipped when null or when the named file is not on disk.
                        foreach (var ReportAttachment in theReportAttaches)
                        {
                            { if (ReportAttachment == null || !File.Exists(Path.Combine(attachmentPath, ReportAttachment.Filename))) continue; }
                            // Spaces encoded as + are changed to %20, for example "box plan.png"
                            // becomes box%20plan.png.
                            string attachmentUrl = pathAbsolute + "/" + (HttpUtility.UrlEncode(ReportAttachment.Filename).Replace("+", "%20"));
                            emailbody += "<a href=\"" + attachmentUrl + "\" target=\"_blank\">" + attachmentUrl + "</a>" + "<br>";
                        }
                        ContainerTypeAttachmentContainerTypeFKs = null;
                        serverRoot = null;
                        urlProtocol = null;
                        urlAuthority = null;
                        appBasePath = null;
                        pathAbsolute = null;
                    }
                    attachmentPath = null;
                }
                string emailTo = email;
                // The address returned by CommonBusinessLogic.GetUserEmail goes in as the copy
                // address.
                string emailCc = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailCc, "", "", emailbody, "[SYSTEM] " + clientName.ToUpper() + " - ContainerType PROFILE");
                emailTo = null;
                emailCc = null;
                emailbody = null;
            }

            if (phone != "")
            {
                // The SMS text is fixed apart from the client name and carries no record details.
                await Utils.SendSMS(phone, "[SYSTEM] " + clientName + " - ContainerType profile.", "", "2300");
            }
        }
    }
}
