/*
 * Notifies by email and SMS when a contract is created, edited or deleted.
 * Utils.GetEmailSmsAddress returns the email and phone recipients for the contract's table and
 * entry ID. Each channel is used only when its value is non-empty. The HTML mail lists the
 * contract's parties, number, date, terms, values and reason, plus the user for the action. It
 * adds links to the attachment files that are listed for the contract and found in its folder, and
 * it copies the mail to the address from CommonBusinessLogic.GetUserEmail. Unlike the other
 * notifiers, the attachment folder puts the client name before the Contract segment.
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
        public async Task NotifyContract(Contract Contract, Utils.CrudAction CrudAction, string comments = "", bool isMail = true)
        {
            string clientName = Utils.GetClientName();
            string email, phone;
            email = "";
            phone = "";
            (email, phone) = await Utils.GetEmailSmsAddress(Contract._TableName, Contract.EntryID, "", "");
            // An empty email skips the body, the attachment scan and the send, but not the SMS
            // below.
            if (email != "")
            {
                string emailbody = "<b>Entry ID:</b> " + Contract.EntryID.ToString() + "<br>";
                // One actor line is added for Create, Edit or Delete; Delete shows UpdatedBy, and
                // other action values add no actor line.
                if (CrudAction == Utils.CrudAction.Create) emailbody += "<b>Created by:</b> " + HttpUtility.HtmlEncode(Contract.CreatedBy.ToString()) + "<br>";
                if (CrudAction == Utils.CrudAction.Edit) emailbody += "<b>Updated by:</b> " + HttpUtility.HtmlEncode(Contract.UpdatedBy.ToString()) + "<br>";
                if (CrudAction == Utils.CrudAction.Delete) emailbody += "<b>Deleted by:</b> " + HttpUtility.HtmlEncode(Contract.UpdatedBy.ToString()) + "<br>";
                emailbody += "<b>Contract:</b> " + HttpUtility.HtmlEncode(Contract.Description) + "<br>";
                // DebtorFK and CreditorFK are printed as raw key values; a null key leaves the
                // label with nothing after it.
                emailbody += "<b>DebtorFK:</b> " + Contract.DebtorFK + "<br>";
                emailbody += "<b>CreditorFK:</b> " + Contract.CreditorFK + "<br>";
                emailbody += "<b>ContractNumber:</b> " + HttpUtility.HtmlEncode(Contract.ContractNumber) + "<br>";
                // ContractDate can be null: ?. then yields null, and the concatenation leaves the
                // value blank. Otherwise 14:05:09 shows as 02:05:09 PM.
                emailbody += "<b>Contract Date:</b> " + Contract.ContractDate?.ToString("dd/MM/yyyy hh:mm:ss tt") + "<br>";
                emailbody += "<b>Payment Term(days):</b> " + Contract.PaymentTerm + "<br>";
                // Both contract values use their default string form, so the number format follows
                // the type and culture, not a fixed pattern.
                emailbody += "<b>ContractValueExTax:</b> " + Contract.ContractValueExTax+ "<br>";
                emailbody += "<b>ContractValueIncTax:</b> " + Contract.ContractValueIncTax+ "<br>";
                // The text fields are HTML-encoded so characters like < and & appear as text, not
                // markup.
                emailbody += "<b>Unverified Client:</b> " + HttpUtility.HtmlEncode(Contract.UnverifiedClientName) + "<br>";
                emailbody += "<b>Reason:</b> " + HttpUtility.HtmlEncode(Contract.Reason) + "<br>";
                // The IP and SysRef lines are added only when the value is not null.
                if (Contract.ipAddress != null) emailbody += "<b>IP:</b> " + HttpUtility.HtmlEncode(Contract.ipAddress) + "<br>";
                if (Contract.SysRef != null) emailbody += "<b>SysRef No.:</b> " + HttpUtility.HtmlEncode(Contract.SysRef) + "<br>";

                var ContractAttachmentContractFKs = await Contract.ContractAttachmentContractFKs("Any");
                // Contract attachments must exist as records before the folder on disk is
                // examined.
                if (ContractAttachmentContractFKs.Any())
                {
                    //List of Attachments
                    ContractAttachmentContractFKs = null;
                    // The path is /files/{client}/Contract/{EntryID}, with the client folder
                    // first, which MapPath resolves to a physical directory.
                    string attachmentPath = HttpContext.Current.Server.MapPath("/files/" + clientName + "/Contract/" + Contract.EntryID.ToString());
                    // A missing folder means no attachments section, even when records exist.
                    if (Directory.Exists(attachmentPath))
                    {
                        emailbody += "<h3><b>Attachment(s)</b></h3>";
                        var serverRoot = HttpContext.Current.Server.MapPath("~");
                        var urlProtocol = HttpContext.Current.Request.Url.Scheme;
                        var urlAuthority = HttpContext.Current.Request.Url.Authority;
                        var appBasePath = $"{urlProtocol}://{urlAuthority}/";
                        var pathAbsolute = attachmentPath.Replace(serverRoot, appBasePath).Replace("\\", "/");
                        var theReportAttaches = await Contract.ContractAttachmentContractFKs("Any");
                        // A record is linked only if it is non-null and its Filename exists in the
                        // folder; other entries are skipped.
                        foreach (var ReportAttachment in theReportAttaches)
                        {
                            { if (ReportAttachment == null || !File.Exists(Path.Combine(attachmentPath, ReportAttachment.Filename))) continue; }
                            // UrlEncode gives + for a space, and it is replaced with %20, so
                            // "signed copy.pdf" becomes signed%20copy.pdf.
                            string attachmentUrl = pathAbsolute + "/" + (HttpUtility.UrlEncode(ReportAttachment.Filename).Replace("+", "%20"));
                            emailbody += "<a href=\"" + attachmentUrl + "\" target=\"_blank\">" + attachmentUrl + "</a>" + "<br>";
                        }
                        ContractAttachmentContractFKs = null;
                        serverRoot = null;
                        urlProtocol = null;
                        urlAuthority = null;
                        appBasePath = null;
                        pathAbsolute = null;
                    }
                    attachmentPath = null;
                }
                string emailTo = email;
                string emailCc = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client named "north" gives
                // [SYSTEM] NORTH - Contract PROFILE.
                await Utils.SendMail(emailTo, emailCc, "", "", emailbody, "[SYSTEM] " + clientName.ToUpper() + " - Contract PROFILE");
                emailTo = null;
                emailCc = null;
                emailbody = null;
            }

            // The SMS is independent of the email, so a phone number alone still sends a short
            // fixed message with the client name.
            if (phone != "")
            {
                await Utils.SendSMS(phone, "[SYSTEM] " + clientName + " - Contract profile.", "", "2300");
            }
        }
    }
}
