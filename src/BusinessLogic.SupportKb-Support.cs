using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Mvc;
using System.IO;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Nothing is checked before a SupportKb is saved.
        /// </summary>
        #if REPEAT // built in BusinessLogicLegalAction.cs
        public static async Task ValidateBeforePost(SupportKb item, CrudAction actionValue)
        {
        }
        #endif

        public static async Task NotifyAfterPost(SupportKb item, CrudAction actionValue, string tempId = "", bool sendMails = true)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var phoneNumber = "";

            (toEmail, phoneNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmail, phoneNumber);

            if (toEmail != "")
            {
                var body = $"SupportKb:{Environment.NewLine}";
                body += $"EntryID: {item.EntryID}{Environment.NewLine}";

                if (actionValue == CrudAction.Create) body += $"CreatedBy: {item.CreatedBy}{Environment.NewLine}";
                if (actionValue == CrudAction.Edit) body += $"UpdatedBy: {item.UpdatedBy}{Environment.NewLine}";
                if (actionValue == CrudAction.Delete) body += $"DeletedBy: {item.UpdatedBy}{Environment.NewLine}";

                body += $"ErrorMessage: {item.ErrorMessage}{Environment.NewLine}";
                if (item.ErrorMessageDetail != null) body += $"ErrorMessageDetail: {item.ErrorMessageDetail}{Environment.NewLine}";
                if (item.Resolution != null) body += $"Resolution: {item.Resolution}{Environment.NewLine}";

                var attachments = await item.SupportKbAttachmentSupportKbFKs("");

                if (attachments.Any())
                {
                    attachments = null;
                    // Attachments are kept outside the application root ("~/../"), in one folder
                    // per client and per entry, for example
                    // DataFiles/SupportKbAttachments/{client}/{EntryID}.
                    var attachmentsFolder = HttpContext.Current.Server.MapPath($"~/../DataFiles/SupportKbAttachments/{clientName}/{item.EntryID}");

                    if (Directory.Exists(attachmentsFolder))
                    {
                        body += $"{Environment.NewLine}Attachments:{Environment.NewLine}";

                        var appMapPath = HttpContext.Current.Server.MapPath("~/");
                        var appPath = $"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/";
                        // This turns the physical folder into a link by putting the request's
                        // scheme and host in place of the physical application root. Backslashes
                        // then become forward slashes so the result can be used as a URL.
                        var attachmentsFolderPath = attachmentsFolder.Replace(appMapPath, appPath).Replace("\\", "/");

                        foreach (var attachment in await item.SupportKbAttachmentSupportKbFKs(""))
                        {
                            if (attachment == null) continue;
                            // Only attachments whose file is still on disk get a link, so records
                            // without a stored file are left out of the mail.
                            if (!System.IO.File.Exists(Path.Combine(attachmentsFolder, attachment.Filename))) continue;

                            // UrlEncode turns spaces into "+", which a URL path does not read as a
                            // space. Replacing "+" with "%20" keeps the link working, so "my
                            // file.pdf" becomes "my%20file.pdf".
                            var attachmentUrl = $"{attachmentsFolderPath}/{HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20")}";

                            body += $"<a href='{attachmentUrl}' target='_blank'>{attachmentUrl}</a>{Environment.NewLine}";
                        }
                    }
                }

                var createdOrUpdatedBy = toEmail;
                var createdOrUpdatedUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(createdOrUpdatedBy, createdOrUpdatedUserEmail, "", "", body, $"#APPLICATION# #MOBILE#({clientName.ToUpper()}) SupportKb notification", true, "");
            }

            if (phoneNumber != "")
            {
                // The text message holds only the notification title and the client name. All
                // record details go in the mail alone.
                await Utils.SendSMS(phoneNumber, $"SupportKb notification({clientName})", "", "SUPPORT NOTIFY", "", "");
            }
        }

        /// <summary>
        /// Nothing is checked before a SupportKbAttachment is saved.
        /// </summary>
        #if REPEAT // built in BusinessLogicLegalAction.cs
        public static async Task ValidateBeforePost(SupportKbAttachment item, CrudAction actionValue)
        {
        }
        #endif

        public static async Task NotifyAfterPost(SupportKbAttachment item, CrudAction actionValue, string tempId = "", bool sendMails = true)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var phoneNumber = "";

            (toEmail, phoneNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmail, phoneNumber);

            if (toEmail != "")
            {
                // Only an attachment that points to a parent entry notifies that parent. The
                // parent's mail lists every stored attachment of that entry.
                if (item.SupportKbFK > 0)
                {
                    await BusinessLogic.NotifyAfterPost(item.SupportKbSupportKbFK, actionValue, tempId, sendMails);
                }
            }

            if (phoneNumber != "")
            {
                // The text message carries only the record type and client name, never record
                // details.
                await Utils.SendSMS(phoneNumber, $"SupportKbAttachment notification({clientName})", "", "SUPPORT NOTIFY", "", "");
            }
        }

        /// <summary>
        /// Nothing is checked before a SupportKbAttachmentType is saved.
        /// </summary>
        #if REPEAT // built in BusinessLogicLegalAction.cs
        public static async Task ValidateBeforePost(SupportKbAttachmentType item, CrudAction actionValue)
        {
        }
        #endif

        public static async Task NotifyAfterPost(SupportKbAttachmentType item, CrudAction actionValue, string tempId = "", bool sendMails = true)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var phoneNumber = "";

            (toEmail, phoneNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmail, phoneNumber);

            if (toEmail != "")
            {
                var body = $"SupportKbAttachmentType:{Environment.NewLine}";
                body += $"EntryID: {item.EntryID}{Environment.NewLine}";

                if (actionValue == CrudAction.Create) body += $"CreatedBy: {item.CreatedBy}{Environment.NewLine}";
                if (actionValue == CrudAction.Edit) body += $"UpdatedBy: {item.UpdatedBy}{Environment.NewLine}";
                if (actionValue == CrudAction.Delete) body += $"DeletedBy: {item.UpdatedBy}{Environment.NewLine}";

                body += $"SupportKbAttachmentTypeName: {item.SupportKbAttachmentTypeName}{Environment.NewLine}";
                body += $"IsRequired: {item.IsRequired}{Environment.NewLine}";

                var createdOrUpdatedBy = toEmail;
                var createdOrUpdatedUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(createdOrUpdatedBy, createdOrUpdatedUserEmail, "", "", body, $"#APPLICATION# #MOBILE#({clientName.ToUpper()}) SupportKbAttachmentType notification", true, "");
            }

            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, $"SupportKbAttachmentType notification({clientName})", "", "SUPPORT NOTIFY", "", "");
            }
        }

        /// <summary>
        /// Each customer linked to the ticket is checked before saving. Optional links are checked
        /// only when set, while the reporting customer is always checked.
        /// </summary>
        public static async Task ValidateBeforePost(Support item, CrudAction actionValue)
        {
            if (item.CustomerAffectedFK.HasValue) 
                await CommonBusinessLogic.ValidateCustomer(item.CustomerCustomerAffectedFK);
            if (item.ConfirmedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(item.NoncorporateConfirmedBy, false, false);

            // ReportedBy has no HasValue guard, so every ticket goes through this check.
            await CommonBusinessLogic.ValidateCustomer(item.NoncorporateReportedBy, false, false);

            if (item.ReviewedByFK.HasValue)
                await CommonBusinessLogic.ValidateCustomer(item.NoncorporateReviewedByFK, false, false);
        }

        public static async Task NotifyAfterPost(Support item, CrudAction actionValue, string tempId = "", bool sendMails = true)
        {
            var clientName = Utils.GetClientName();
            var toEmail = "";
            var phoneNumber = "";

            (toEmail, phoneNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, toEmail, phoneNumber);

            if (toEmail != "")
            {
                // The ticket number links back to the record through href. Each later field starts
                // with its own line break instead of ending with one.
                var body = $"SupportNumber: <a href='{item.href}'>{item.SupportNumber}</a>";
                body += $"{Environment.NewLine}SupportId: {item.EntryID}";

                if (actionValue == CrudAction.Create) body += $"{Environment.NewLine}CreatedBy: {item.CreatedBy}";
                if (actionValue == CrudAction.Edit) body += $"{Environment.NewLine}UpdatedBy: {item.UpdatedBy}";
                if (actionValue == CrudAction.Delete) body += $"{Environment.NewLine}DeletedBy: {item.UpdatedBy}";

                body += $"{Environment.NewLine}OpenDate: {item.OpenDate}";
                // A null ClosedDate or ClaimUpdateDate is written as an empty value after the
                // label, because interpolating null gives an empty string.
                body += $"{Environment.NewLine}ClosedDate: {item.ClosedDate}";
                body += $"{Environment.NewLine}StatusClaim: {item.StatusClaim}";
                body += $"{Environment.NewLine}Comments: {item.Comments}";
                body += $"{Environment.NewLine}ClaimUpdateDate: {item.ClaimUpdateDate}";
                body += $"{Environment.NewLine}CreatedDateTime: {item.CreatedDateTime}";

                var attachments = await item.SupportAttachmentSupportFKs("");

                if (attachments.Any())
                {
                    attachments = null;
                    // Ticket attachments use their own folder tree,
                    // DataFiles/SupportAttachments/{client}/{EntryID}, separate from the
                    // knowledge-base attachments.
                    var attachmentsFolder = HttpContext.Current.Server.MapPath($"~/../DataFiles/SupportAttachments/{clientName}/{item.EntryID}");

                    if (Directory.Exists(attachmentsFolder))
                    {
                        body += $"{Environment.NewLine}Attachments:{Environment.NewLine}";

                        var appMapPath = HttpContext.Current.Server.MapPath("~/");
                        var appPath = $"{HttpContext.Current.Request.Url.Scheme}://{HttpContext.Current.Request.Url.Authority}/";
                        var attachmentsFolderPath = attachmentsFolder.Replace(appMapPath, appPath).Replace("\\", "/");

                        foreach (var attachment in await item.SupportAttachmentSupportFKs(""))
                        {
                            if (attachment == null) continue;
                            // Entries whose file is missing on disk are skipped, so every link in
                            // the mail points to a file that existed when the mail was built.
                            if (!System.IO.File.Exists(Path.Combine(attachmentsFolder, attachment.Filename))) continue;

                            var attachmentUrl = $"{attachmentsFolderPath}/{HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20")}";

                            // Unlike the knowledge-base mail, each link here is followed by the
                            // attachment's Description in parentheses.
                            body += $"<a href='{attachmentUrl}' target='_blank'>{attachmentUrl}</a> ({attachment.Description}) {Environment.NewLine}";
                        }
                    }
                }

                var createdOrUpdatedBy = toEmail;
                var createdOrUpdatedUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(createdOrUpdatedBy, createdOrUpdatedUserEmail, "", "", body, $"#APPLICATION# #MOBILE#({clientName.ToUpper()}) Support notification", true, "");
            }

            if (phoneNumber != "")
            {
                await Utils.SendSMS(phoneNumber, $"Support notification({clientName})", "", "SUPPORT NOTIFY", "", "");
            }
        }
    }
}
