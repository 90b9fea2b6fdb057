/*
 * Sends an email and a text about an audit plan work record after a create, edit or delete. The
 * email holds an HTML summary of the record, with optional fields only when they are set. It then
 * lists links to attachments that appear both in the record's attachment list and on disk, under a
 * folder for each client and entry. Each link is made by mapping the folder's physical path back
 * to a URL on the current request's host, so this code needs a live HttpContext. The SMS is a
 * single line naming the client.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Emailing

        public async Task SendAuditPlanWorkCrudMessage(AuditPlanWork auditPlanWork, Utils.CrudAction crudAction, string viewName, bool updateProcessingAction)
        {
            string clientName = Utils.GetClientName();
            string email = "",
                cellphone = "";

            (email, cellphone) = await Utils.GetEmailSmsAddress(auditPlanWork._TableName, auditPlanWork.EntryID, email, cellphone);

            //Emailing
            if (email != "")
            {
                //Preamble
                var emailMessageText = "<br/><b><u>AuditPlanWork Details:</u></b><br/><br/>";
                emailMessageText += $"<b>ID:</b> {auditPlanWork.EntryID}<br/>";
                // Create shows CreatedBy, while Edit and Delete both report UpdatedBy.
                if (crudAction == Utils.CrudAction.Create) emailMessageText += $"<b>Created By:</b> {HttpUtility.HtmlEncode(auditPlanWork.CreatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Edit) emailMessageText += $"<b>Updated By:</b> {HttpUtility.HtmlEncode(auditPlanWork.UpdatedBy)}<br/>";
                if (crudAction == Utils.CrudAction.Delete) emailMessageText += $"<b>Deleted By:</b> {HttpUtility.HtmlEncode(auditPlanWork.UpdatedBy)}<br/>";

                //Details
                emailMessageText += $"<b>AuditPlan:</b> {auditPlanWork.AuditPlanFK.ToString()}<br/>";
                emailMessageText += $"<b>TaxAudit:</b> {auditPlanWork.TaxAuditFK.ToString()}<br/>";
                if (auditPlanWork.TargetStartDate != null) emailMessageText += $"<b>Target Start Date:</b> {auditPlanWork.TargetStartDate.Value.ToString("yyyy-MM-dd")}<br/>";
                if (auditPlanWork.TargetCompletionDate != null) emailMessageText += $"<b>Target Completion Date:</b> {auditPlanWork.TargetCompletionDate.Value.ToString("yyyy-MM-dd")}<br/>";
                if (auditPlanWork.ActualStartDate != null) emailMessageText += $"<b>Actual Start Date:</b> {auditPlanWork.ActualStartDate.Value.ToString("yyyy-MM-dd")}<br/>";
                if (auditPlanWork.ActualCompletionDate != null) emailMessageText += $"<b>Actual Completion Date:</b> {auditPlanWork.ActualCompletionDate.Value.ToString("yyyy-MM-dd")}<br/>";
                // The auditor id is formatted with group separators, so 1234 prints as 1,234.
                if (auditPlanWork.TaxAuditTeamStaffFK != null) emailMessageText += $"<b>Auditor:</b> {auditPlanWork.TaxAuditTeamStaffFK.Value.ToString("#,##0")}<br/>";
                if (auditPlanWork.Notes != null) emailMessageText += $"<b>Notes:</b><br/>{HttpUtility.HtmlEncode(auditPlanWork.Notes)}<br/>";
                if (auditPlanWork.SysRef != null) emailMessageText += $"<b>Reference:</b> {HttpUtility.HtmlEncode(auditPlanWork.SysRef)}<br/>";

                //Attachments
                var attachments = await auditPlanWork.AuditPlanWorkAttachmentAuditPlanWorkFKs("");
                // With no attachment records, the email gets no attachment section and the file
                // system is not touched.
                if (attachments.Any())
                {
                    var attachmentsPath = HttpContext.Current.Server.MapPath($"{MyCode.App.FilesPath}/files/{clientName}/{auditPlanWork.EntryID}");
                    // If the entry's folder does not exist, the whole section is left out, even
                    // when attachment records exist.
                    if (System.IO.Directory.Exists(attachmentsPath))
                    {
                        emailMessageText += "<br/><b><u>Attachments:</u></b><br/><br/>";

                        var serverBasePath = HttpContext.Current.Server.MapPath("~");
                        string uploadsBasePath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var attachmentsUrl = attachmentsPath.Replace(serverBasePath, uploadsBasePath).Replace(@"\", "/");

                        foreach (var item in await auditPlanWork.AuditPlanWorkAttachmentAuditPlanWorkFKs(""))
                        {
                            // Records whose file is missing on disk are skipped, so every link
                            // points to a file that exists when the mail is built.
                            if (item == null || !System.IO.File.Exists(System.IO.Path.Combine(attachmentsPath, item.Filename))) continue;

                            // UrlEncode turns spaces into plus signs, and these are replaced with
                            // %20, so "audit report.pdf" becomes audit%20report.pdf in the link.
                            var attachmentUrl = $"{attachmentsUrl}/{HttpUtility.UrlEncode(item.Filename).Replace("+", "%20")}";
                            // The URL is HTML-encoded before it goes into both the href attribute
                            // and the link text.
                            var encodedAttachmentUrl = HttpUtility.HtmlEncode(attachmentUrl);
                            emailMessageText += $"<a href='{encodedAttachmentUrl}'>{encodedAttachmentUrl}</a><br/>";
                        }
                    }
                }

                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, userEmail, "", "", emailMessageText, $"A new item was created on {clientName.ToUpper()} GAL.", true);
            }

            //SMS notification
            if (cellphone != "")
            {
                // The SMS goes out whenever a cellphone was found, whether or not an email was
                // sent.
                await Utils.SendSMS(cellphone, $"A new item was created on {clientName} GAL.", "");
            }
        }

        #endregion
    }
}
