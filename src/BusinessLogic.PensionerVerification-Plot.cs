/*
 * Builds and sends email and SMS notices after pensioner verification records, their attachments
 * and attachment types are posted. Each NotifyAfterPost looks up an email and an SMS address for
 * the record's table and entry ID through Utils.GetEmailSmsAddress, and an empty address skips
 * that channel. The verification handler builds an HTML body with free-text fields HTML-encoded
 * and, when files are present in a per-client temp folder, adds links to them built from the
 * current request's host. The attachment handler writes no mail of its own; it forwards to the
 * parent verification's handler. The NotifyBeforePost overloads have empty bodies.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Pensioner Verification
        /// <summary>
        /// Email and SMS are decided independently, so either, both or neither may go out; the SMS
        /// text is the same for every action. When the verification has attachments, this reads
        /// HttpContext.Current, so it needs to run inside a live web request.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(PensionerVerification PensionerVerification, Utils.CrudAction action, string type = "", bool NotifyClient = false)
        {
            var clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(PensionerVerification._TableName, PensionerVerification.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string messageBody = "";

                messageBody = $"<p><b>A new Pensioner Verification</b> has been added to ERP, details below. </p>";
                messageBody += $"<p>Entry ID: <b>{PensionerVerification.EntryID}</b></p>";

                // Exactly one of these three lines is added when action is Create, Edit or Delete;
                // any other action value adds none.
                if (action == Utils.CrudAction.Create)
                    messageBody += $"<p>Created By: <b>{HttpUtility.HtmlEncode(PensionerVerification.CreatedBy)}</b></p>";
                if (action == Utils.CrudAction.Edit)
                    messageBody += $"<p>Modified By: <b>{HttpUtility.HtmlEncode(PensionerVerification.UpdatedBy)}</b></p>";
                if (action == Utils.CrudAction.Delete)
                    messageBody += $"<p>Deleted By: <b>{HttpUtility.HtmlEncode(PensionerVerification.UpdatedBy)}</b></p>";

                // Key fields are written as stored, without looking up the records they point to.
                messageBody += $"<p>Pensioner: <b>{PensionerVerification.PensionerFK}</b></p>";
                messageBody += $"<p>Verified By: <b>{PensionerVerification.VerifiedByFK}</b></p>";
                // Renders as a two-digit day, the abbreviated month name from the current culture
                // and a four-digit year.
                messageBody += $"<p>Verified On: <b>{PensionerVerification.VerifiedOn.ToString("dd MMM yyyy")}</b></p>";
                messageBody += $"<p>Is Verified Ok: <b>{PensionerVerification.IsVerifiedOk}</b></p>";
                // Optional fields add a line only when non-null; an empty string still adds a line
                // with an empty value.
                if (PensionerVerification.Notes != null)
                    messageBody += $"<p>Notes: <b>{HttpUtility.HtmlEncode(PensionerVerification.Notes)}</b></p>";
                if (PensionerVerification.SysRef != null)
                    messageBody += $"<p>Sys Ref: <b>{HttpUtility.HtmlEncode(PensionerVerification.SysRef)}</b></p>";
                if (PensionerVerification.VerificationModeFK != null)
                    messageBody += $"<p>Verification Mode FK: <b>{PensionerVerification.VerificationModeFK.Value.ToString("")}</b></p>";
                if (PensionerVerification.HashKey != null)
                    messageBody += $"<p>Hash Key: <b>{HttpUtility.HtmlEncode(PensionerVerification.HashKey)}</b></p>";
                messageBody += $"<p>Verification Role FK: <b>{PensionerVerification.VerificationRoleFK}</b></p>";


                // This first fetch only tests whether any attachments exist; the loop below
                // fetches the list again.
                var attachments = await PensionerVerification.PensionerVerificationAttachmentPensionerVerificationFKs();
                if (attachments.Any())
                {
                    attachments = null;
                    // Files are expected under /Temp/{client}/{entry ID}; if that folder is
                    // missing, the attachments section is left out completely even though
                    // attachments exist.
                    var tempPath = HttpContext.Current.Server.MapPath($"/Temp/{clientName}/" + PensionerVerification.EntryID.ToString());
                    if (Directory.Exists(tempPath))
                    {
                        messageBody += $"<p>Attachments <small>(click to view)</small></p>";
                        var tempRoot = HttpContext.Current.Server.MapPath($"/Temp");
                        string protocol = HttpContext.Current.Request.Url.Scheme;
                        string authority = HttpContext.Current.Request.Url.Authority;
                        var tempServerUrl = protocol + "://" + authority + "/";
                        // Turns the physical folder path into a web address by swapping the
                        // physical Temp root for scheme and host, then changing backslashes to
                        // forward slashes.
                        var tempResultUrl = tempPath.Replace(tempRoot, tempServerUrl).Replace(@"\", "/");
                        foreach (var attachment in await PensionerVerification.PensionerVerificationAttachmentPensionerVerificationFKs())
                        {
                            // Null entries and attachments with no file in the folder are skipped,
                            // so only files actually on disk are linked.
                            if (attachment == null)
                                continue;
                            if (!System.IO.File.Exists(Path.Combine(tempPath, attachment.Filename)))
                                continue;
                            // UrlEncode writes spaces as '+', which is swapped for %20 so the name
                            // stays right in a path segment: "scan 1.pdf" becomes "scan+1.pdf",
                            // then "scan%201.pdf".
                            var url = tempResultUrl + "/" + System.Web.HttpUtility.UrlEncode(attachment.Filename).Replace(@"+", "%20");
                            // The same encoded string is used as both the href value and the
                            // visible link text.
                            var encodedUrl = HttpUtility.HtmlEncode(url);
                            messageBody += $"<p><a href='{encodedUrl}' target='_blank'>{encodedUrl}</a></p>";
                        }
                    }
                }


                // The looked-up address and the current user's address are the first two SendMail
                // arguments; the subject is the client name in upper case with a fixed suffix.
                string cc = emailAddress;
                var to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(cc, to, "", "", messageBody, $"{clientName.ToUpper()} ERP PENSIONER VERIFICATION", true);
                cc = null;
                to = null;
                messageBody = null;
            }
            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, $"A Pensioner Verification has been added to {clientName}.");
        }

        /// <summary>
        /// Nothing happens before an attachment is posted.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyBeforePost(PensionerVerificationAttachment PensionerVerificationAttachment, Utils.CrudAction action, string type = "", bool NotifyClient = false)
        {
        }

        /// <summary>
        /// An attachment has no email of its own: its address lookup only decides whether the
        /// parent verification's notice runs, and that call does its own lookup on the parent's
        /// table. One attachment post can therefore send two SMS messages, one here and one from
        /// the parent.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(PensionerVerificationAttachment PensionerVerificationAttachment, Utils.CrudAction action, string type = "", bool NotifyClient = false)
        {
            var clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(PensionerVerificationAttachment._TableName, PensionerVerificationAttachment.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // A foreign key of zero or less means there is no parent to report, so no email is
                // sent.
                if (PensionerVerificationAttachment.PensionerVerificationFK > 0)
                    await NotifyAfterPost(PensionerVerificationAttachment.PensionerVerificationPensionerVerificationFK, action, type, NotifyClient);
            }
            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, $"A Pensioner Verification Attachment has been added to {clientName}.");
        }

        public async static System.Threading.Tasks.Task NotifyBeforePost(PensionerVerificationAttachmentType PensionerVerificationAttachmentType, Utils.CrudAction action, string type = "", bool NotifyClient = false)
        {
        }

        /// <summary>
        /// Follows the same steps as the verification handler but has no attachment links, and the
        /// body lists only the type's name and IsRequired flag.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(PensionerVerificationAttachmentType PensionerVerificationAttachmentType, Utils.CrudAction action, string type = "", bool NotifyClient = false)
        {
            var clientName = Utils.GetClientName();

            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(PensionerVerificationAttachmentType._TableName, PensionerVerificationAttachmentType.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                string messageBody = "";

                messageBody = $"<p><b>A new Pensioner Verification Attachment Type</b> has been added to ERP, details below. </p>";
                messageBody += $"<p>Entry ID: <b>{PensionerVerificationAttachmentType.EntryID}</b></p>";

                if (action == Utils.CrudAction.Create)
                    messageBody += $"<p>Created By: <b>{HttpUtility.HtmlEncode(PensionerVerificationAttachmentType.CreatedBy)}</b></p>";
                if (action == Utils.CrudAction.Edit)
                    messageBody += $"<p>Modified By: <b>{HttpUtility.HtmlEncode(PensionerVerificationAttachmentType.UpdatedBy)}</b></p>";
                if (action == Utils.CrudAction.Delete)
                    messageBody += $"<p>Deleted By: <b>{HttpUtility.HtmlEncode(PensionerVerificationAttachmentType.UpdatedBy)}</b></p>";

                messageBody += $"<p>Pensioner Verification Attachment Type Name: <b>{HttpUtility.HtmlEncode(PensionerVerificationAttachmentType.PensionerVerificationAttachmentTypeName)}</b></p>";
                messageBody += $"<p>Is Required: <b>{PensionerVerificationAttachmentType.IsRequired}</b></p>";

                string cc = emailAddress;
                var to = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(cc, to, "", "", messageBody, $"{clientName.ToUpper()} ERP PENSIONER VERIFICATION ATTACHMENT TYPE", true);
                cc = null;
                to = null;
                messageBody = null;
            }
            if (smsAddress != "")
                await Utils.SendSMS(smsAddress, $"A Pensioner Verification Attachment Type has been added to {clientName}.");
        }
        #endregion

        #region Plots
        /// <summary>
        /// Nothing happens before a plot is posted.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyBeforePost(Plot Plot, Utils.CrudAction action, string type = "", bool NotifyClient = false)
        {
        }
        #endregion
    }
}
