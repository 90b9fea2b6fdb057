/*
 * Runs before-save checks and after-save notifications for corporate identification records, their
 * attachments, attachment types and industry classifications. Pre-processing hooks pass the
 * referenced customers to ValidateCustomer. Each notifier looks up email and SMS recipients for
 * the record's table and EntryID, builds an HTML summary that it mails with the current user in
 * cc, and sends a fixed SMS line. An attachment notification does not build its own email; it
 * re-runs the identification notifier for the parent record. The message and flag parameters are
 * passed along but never read here.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CorporateIdentification
        /// <summary>
        /// The Create, Edit and Delete branches are empty, so every action runs the same checks.
        /// The corporate customer is checked first, and the issuer second. The second check only
        /// runs when IssuedBy has a value, so a record with no issuer gets a single
        /// ValidateCustomer call.
        /// </summary>
        async private static Task PreProcessingCorporateIdentificationInfo(
            CorporateIdentification corporateIdentification, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }

            if (crudAction == Utils.CrudAction.Edit) { }

            if (crudAction == Utils.CrudAction.Delete) { }

            await CommonBusinessLogic.ValidateCustomer(corporateIdentification.CorporateCorporateFK, false, false);

            if (corporateIdentification.IssuedBy != null)
                await CommonBusinessLogic.ValidateCustomer(corporateIdentification.CorporateIssuedBy, false, false);
        }
        #endregion

        #region CorporateIdentificationNotification_Composition_User_Emails
        /// <summary>
        /// Builds and sends the identification email, including inline images of any attachment
        /// files found on disk. It needs HttpContext.Current for MapPath and the request URL. The
        /// attachment notifier also calls it, passing the parent record.
        /// </summary>
        public static async Task NotifyAfterPost(CorporateIdentification corporateIdentification, Utils.CrudAction crudAction,
            string message, bool flag)
        {
            var clientName = Utils.GetClientName();
            // Both lists start as empty strings and are replaced by the tuple from
            // GetEmailSmsAddress. An empty string means no recipients, which is why each channel
            // below is gated on != "".
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(corporateIdentification._TableName, corporateIdentification.EntryID,
                emailAddress, smsAddress);
            // The email and SMS blocks are independent, so a record can trigger both, either or
            // neither, depending on which lists the lookup returns.
            if (emailAddress != "")
            {
                // process email address list
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                {
                    // atachment and embed log
                    var logEmbedded = "";
                    // The first row is a large green bold header showing EntryID. The rows that
                    // follow are label/value pairs in single-cell rows.
                    logEmbedded += "<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">";
                    logEmbedded += "<tr style=\"color:green; font-size:24px; font-weight:bold;\"><td style=\"padding:4px;\">";
                    logEmbedded += "ID: " + corporateIdentification.EntryID + "</td></tr>";
                    // Only one of these three rows is added, chosen by crudAction. Create shows
                    // CreatedBy, while Edit and Delete both show UpdatedBy.
                    if (crudAction == Utils.CrudAction.Create) logEmbedded += "<tr><td style=\"padding:4px;\">Create: " + corporateIdentification.CreatedBy + "</td></tr>";
                    if (crudAction == Utils.CrudAction.Edit) logEmbedded += "<tr><td style=\"padding:4px;\">Edit: " + corporateIdentification.UpdatedBy + "</td></tr>";
                    if (crudAction == Utils.CrudAction.Delete) logEmbedded += "<tr><td style=\"padding:4px;\">Delete: " + corporateIdentification.UpdatedBy + "</td></tr>";
                    logEmbedded += "<tr><td style=\"padding:4px;\">Corporate: " + corporateIdentification.CorporateFK + "</td></tr>";
                    logEmbedded += "<tr><td style=\"padding:4px;\">Type: " + corporateIdentification.IdentificationTypeFK + "</td></tr>";
                    // The "n2" format renders a number with group separators and two decimals.
                    // Under an en-US culture, an IssuedBy of 1234 appears as "1,234.00".
                    if (corporateIdentification.IssuedBy != null) logEmbedded += "<tr><td style=\"padding:4px;\">Issued By: " + corporateIdentification.IssuedBy.Value.ToString("n2") + "</td></tr>";
                    if (corporateIdentification.RefCode != null) logEmbedded += "<tr><td style=\"padding:4px;\">Ref. No.: " + corporateIdentification.RefCode + "</td></tr>";
                    // The null-conditional call means a missing date leaves the label with an
                    // empty value instead of throwing, so both date rows are always present. The
                    // format is the day without a leading zero, the full month name and a
                    // four-digit year.
                    logEmbedded += "<tr><td style=\"padding:4px;\">Issued Date: " + corporateIdentification.IssuedDate?.ToString("d MMMM yyyy") + "</td></tr>";
                    logEmbedded += "<tr><td style=\"padding:4px;\">Expiry Date: " + corporateIdentification.ExpiryDate?.ToString("d MMMM yyyy") + "</td></tr>";
                    // StateOfIssue uses the same "n2" numeric formatting as IssuedBy. The row is
                    // skipped when the value is null.
                    if (corporateIdentification.StateOfIssue != null) logEmbedded += "<tr><td style=\"padding:4px;\">State Of Issue: " + corporateIdentification.StateOfIssue.Value.ToString("n2") + "</td></tr>";
                    if (corporateIdentification.SysRef != null) logEmbedded += "<tr><td style=\"padding:4px;\">Remarks: " + corporateIdentification.SysRef + "</td></tr>";

                    // This first fetch only decides whether to try embedding images. The list is
                    // then dropped, and a second fetch at the embed step supplies the entries to
                    // loop over.
                    var corporateIdentificationAttachments = await corporateIdentification.CorporateIdentificationAttachmentCorporateIdentificationFKs("");
                    if (corporateIdentificationAttachments.Any())
                    {
                        corporateIdentificationAttachments = null;
                        // for displaying embedded images which we have just attached
                        var filenameToBeDisplayed = HttpContext.Current.Server.MapPath(@"~/Files/corporateIdentification/" + clientName +
                            @"/" + corporateIdentification.EntryID);
                        // If the folder does not exist, no image cell is added, even though
                        // attachment rows exist in the data.
                        if (System.IO.Directory.Exists(filenameToBeDisplayed))
                        {
                            logEmbedded += "<tr><td style=\"padding:4px;\">";
                            var publicDirectory = HttpContext.Current.Server.MapPath(@"~/");
                            var urlBaseAddress = HttpContext.Current.Request.Url.Scheme + @"://" +
                                HttpContext.Current.Request.Url.Authority + @"/";
                            var urlBaseFileLocation = filenameToBeDisplayed.Replace(publicDirectory, urlBaseAddress).
                                Replace(@"\", @"/");
                            var corporateIdentificationAttachmentsBagForEmbed = await corporateIdentification
                                .CorporateIdentificationAttachmentCorporateIdentificationFKs("");
                            foreach (var corporateIdentificationAttachment in corporateIdentificationAttachmentsBagForEmbed)
                            {
                                // Null entries, and entries whose Filename has no matching file in
                                // the folder, are skipped. Only files that exist on disk become
                                // images.
                                if (corporateIdentificationAttachment == null ||
                                    !System.IO.File.Exists(System.IO.Path.Combine(filenameToBeDisplayed,
                                    corporateIdentificationAttachment.Filename))) continue;
                                // use HttpUtility.UrlEncode for converting %2F for directory encoding and %2E for dot encoding to supprot html5/css3 "content" attribute
                                var file = urlBaseFileLocation + @"/" + HttpUtility
                                    .UrlEncode(corporateIdentificationAttachment.Filename)
                                    .Replace("+", "%20")
                                    .Replace("%2E", "%252E"); // %2E is encoded as %252E, will be decoded back to %2E by email browser (%25 is encoding of percent sign)
                                // Each image links to the live site URL, which serves as both src
                                // and alt, and is capped at 320px wide. Recipients see the image
                                // only if they can reach the server. The encoding above turns
                                // "scan 1.png" into "scan+1.png" and then into "scan%201.png".
                                logEmbedded += @"<img src=""" + file + @""" " +
                                    @"alt=""" + file + @""" style=""max-width:320px""><br />";
                            }
                            publicDirectory = null;
                            urlBaseAddress = null;
                            urlBaseFileLocation = null;
                        }
                        filenameToBeDisplayed = null;
                    }
                    // Mail goes to the looked-up list, with the current user's email in cc and an
                    // empty bcc. The subject is the upper-cased client name followed by ": ", with
                    // nothing after it.
                    var to = emailAddress;
                    var cc = await CommonBusinessLogic.GetUserEmail();
                    var bcc = "";
                    var body = logEmbedded;
                    var subject = "CORPORATE IDENTIFICATION FOR " + clientName.ToUpper() + ": ";
                    var attachToLogs = true;
                    var mailPriority = "";
                    // SendMail is awaited with an empty fourth argument and attachToLogs set to
                    // true. Any exception it throws propagates to the caller, and the SMS block is
                    // then skipped.
                    await Utils.SendMail(to, cc, bcc, "", body, subject, attachToLogs, mailPriority);
                    to = null;
                    cc = null;
                    logEmbedded = null;
                }
            }

            // The SMS text names only the client and says "new" for every crudAction. It carries
            // no record details.
            if (smsAddress != "")
            {
                // process sms address list
                // send sms
                var longText = @"A new Corporate Identification has been submitted to " + clientName;
                // The expiry, sender alias and app values are passed to SendSMS as strings. The
                // fixed values here are the same for every notifier in this class.
                var expiryInMinutes = "0";
                var aliasAsSender = "";
                var app = "";

                await Utils.SendSMS(smsAddress, longText, "", expiryInMinutes, aliasAsSender, app);
            }
        }
        #endregion

        #region CorporateIdentificationAttachment
        /// <summary>
        /// Does nothing for any action. Because it never awaits, it runs synchronously and returns
        /// a completed task.
        /// </summary>
        async private static Task PreProcessingCorporateIdentificationAttachmentInfo(
            CorporateIdentificationAttachment corporateIdentificationAttachment, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }

            if (crudAction == Utils.CrudAction.Edit) { }

            if (crudAction == Utils.CrudAction.Delete) { }
        }
        #endregion

        #region CorporateIdentificationAttachmentNotification_Composition_User_Emails
        /// <summary>
        /// The attachment's own recipient lists are looked up first, but the email list only acts
        /// as a trigger. The email itself is produced by NotifyAfterPost for the parent
        /// identification.
        /// </summary>
        public static async Task NotifyCorporateIdentificationAttachmentAfterPost(
            CorporateIdentificationAttachment corporateIdentificationAttachment, Utils.CrudAction crudAction,
            string message, bool flag)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(corporateIdentificationAttachment._TableName, corporateIdentificationAttachment.EntryID,
                emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // process email address list
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                // A CorporateIdentificationFK of 0 or less means there is no linked parent, so no
                // email is sent at all. When a parent exists, NotifyAfterPost looks up recipients
                // again for the parent's table and EntryID. If the parent's list is empty, nothing
                // is mailed, even though this attachment had email recipients.
                if (corporateIdentificationAttachment.CorporateIdentificationFK > 0)
                {
                    // NotifyAfterPost also sends its own SMS when the parent has SMS recipients.
                    // Together with the SMS block below, a single attachment post can send two
                    // texts.
                    await NotifyAfterPost(corporateIdentificationAttachment.CorporateIdentificationCorporateIdentificationFK,
                        crudAction, message, flag);
                }
            }

            if (smsAddress != "")
            {
                // process sms address list
                // send sms
                var longText = @"A new Corporate Identification Attachment has been submitted to " + clientName;
                var expiryInMinutes = "0";
                var aliasAsSender = "";
                var app = "";

                await Utils.SendSMS(smsAddress, longText, "", expiryInMinutes, aliasAsSender, app);
            }
        }
        #endregion

        #region CorporateIdentificationAttachmentType
        /// <summary>
        /// This hook is empty for all actions and performs no validation on attachment types.
        /// </summary>
        async private static Task PreProcessingCorporateIdentificationAttachmentTypeInfo(
            CorporateIdentificationAttachmentType corporateIdentificationAttachmentType, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }

            if (crudAction == Utils.CrudAction.Edit) { }

            if (crudAction == Utils.CrudAction.Delete) { }
        }
        #endregion

        #region CorporateIdentificationAttachmentTypeNotification_Composition_User_Emails
        /// <summary>
        /// Mails a summary of an attachment type. It has no image or file handling, so it works
        /// without the attachment folder.
        /// </summary>
        public static async Task NotifyCorporateIdentificationAttachmentTypeAfterPost(
            CorporateIdentificationAttachmentType corporateIdentificationAttachmentType, Utils.CrudAction crudAction,
            string message, bool flag)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(corporateIdentificationAttachmentType._TableName,
                corporateIdentificationAttachmentType.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // process email address list
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                var logEmbedded = "";
                logEmbedded += "<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">";
                logEmbedded += "<tr style=\"color:green; font-size:24px; font-weight:bold;\"><td style=\"padding:4px;\">";
                logEmbedded += "ID: " + corporateIdentificationAttachmentType.EntryID + "</td></tr>";
                if (crudAction == Utils.CrudAction.Create) logEmbedded += "<tr><td style=\"padding:4px;\">Create: " + corporateIdentificationAttachmentType.CreatedBy + "</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) logEmbedded += "<tr><td style=\"padding:4px;\">Edit: " + corporateIdentificationAttachmentType.UpdatedBy + "</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) logEmbedded += "<tr><td style=\"padding:4px;\">Delete: " + corporateIdentificationAttachmentType.UpdatedBy + "</td></tr>";
                logEmbedded += "<tr><td style=\"padding:4px;\">Name: " + corporateIdentificationAttachmentType.CorporateIdentificationAttachmentTypeName + "</td></tr>";
                // IsRequired is concatenated with its default ToString, so a bool shows as "True"
                // or "False".
                logEmbedded += "<tr><td style=\"padding:4px;\">Required: " + corporateIdentificationAttachmentType.IsRequired + "</td></tr>";
                var to = emailAddress;
                var cc = await CommonBusinessLogic.GetUserEmail();
                var bcc = "";
                var body = logEmbedded;
                // The subject follows the same pattern as the other notifiers: an upper-cased
                // client name and a trailing ": ".
                var subject = "CORPORATE IDENTIFICATION ATTACHMENT TYPE FOR " + clientName.ToUpper() + ": ";
                var attachToLogs = true;
                var mailPriority = "";
                await Utils.SendMail(to, cc, bcc, "", body, subject, attachToLogs, mailPriority);
                to = null;
                cc = null;
                logEmbedded = null;
            }

            if (smsAddress != "")
            {
                // process sms address list
                // send sms
                var longText = @"A new Corporate Identification Attachment Type has been submitted to " + clientName;
                var expiryInMinutes = "0";
                var aliasAsSender = "";
                var app = "";

                await Utils.SendSMS(smsAddress, longText, "", expiryInMinutes, aliasAsSender, app);
            }
        }
        #endregion

        #region CorporateIndustryClassification
        /// <summary>
        /// Only the corporate customer is validated, with the same false, false flags as the
        /// identification hook. The action branches are empty, so every action runs this one check.
        /// </summary>
        async private static Task PreProcessingCorporateIndustryClassificationInfo(
            CorporateIndustryClassification corporateIndustryClassification, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }

            if (crudAction == Utils.CrudAction.Edit) { }

            if (crudAction == Utils.CrudAction.Delete) { }

            await CommonBusinessLogic.ValidateCustomer(corporateIndustryClassification.CorporateCorporateFK, false, false);
        }
        #endregion

        #region CorporateIndustryClassificationNotification_Composition_User_Emails
        /// <summary>
        /// The email follows the same recipient lookup, header and action-row pattern as
        /// NotifyAfterPost. The classification details are the raw CorporateFK, MainFK and SubFK
        /// values, with no name lookup.
        /// </summary>
        public static async Task Notify(CorporateIndustryClassification corporateIndustryClassification, Utils.CrudAction crudAction,
            string message, bool flag)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(corporateIndustryClassification._TableName,
                corporateIndustryClassification.EntryID, emailAddress, smsAddress);
            if (emailAddress != "")
            {
                // process email address list
                if (crudAction == Utils.CrudAction.Create) { }
                if (crudAction == Utils.CrudAction.Edit) { }
                if (crudAction == Utils.CrudAction.Delete) { }

                var logEmbedded = "";
                logEmbedded += "<table cellpadding=\"0\" cellspacing=\"0\" border=\"1\">";
                logEmbedded += "<tr style=\"color:green; font-size:24px; font-weight:bold;\"><td style=\"padding:4px;\">";
                logEmbedded += "ID: " + corporateIndustryClassification.EntryID + "</td></tr>";
                if (crudAction == Utils.CrudAction.Create) logEmbedded += "<tr><td style=\"padding:4px;\">Create: " + corporateIndustryClassification.CreatedBy + "</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) logEmbedded += "<tr><td style=\"padding:4px;\">Edit: " + corporateIndustryClassification.UpdatedBy + "</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) logEmbedded += "<tr><td style=\"padding:4px;\">Delete: " + corporateIndustryClassification.UpdatedBy + "</td></tr>";
                logEmbedded += "<tr><td style=\"padding:4px;\">Corporate: " + corporateIndustryClassification.CorporateFK + "</td></tr>";
                logEmbedded += "<tr><td style=\"padding:4px;\">Main: " + corporateIndustryClassification.MainFK + "</td></tr>";
                logEmbedded += "<tr><td style=\"padding:4px;\">Sub: " + corporateIndustryClassification.SubFK + "</td></tr>";
                var to = emailAddress;
                var cc = await CommonBusinessLogic.GetUserEmail();
                var bcc = "";
                var body = logEmbedded;
                var subject = "CORPORATE INDUSTRY CLASSIFICATION FOR " + clientName.ToUpper() + ": ";
                var attachToLogs = true;
                var mailPriority = "";
                await Utils.SendMail(to, cc, bcc, "", body, subject, attachToLogs, mailPriority);
                to = null;
                cc = null;
                logEmbedded = null;
            }

            if (smsAddress != "")
            {
                // process sms address list
                // send sms
                var longText = @"A new Corporate Identification has been submitted to " + clientName;
                var expiryInMinutes = "0";
                var aliasAsSender = "";
                var app = "";

                await Utils.SendSMS(smsAddress, longText, "", expiryInMinutes, aliasAsSender, app);
            }
        }
        #endregion
    }
}
