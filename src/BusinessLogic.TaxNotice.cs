/*
 * Sends notifications after tax notices and their attachment, attachment-type and delivery records
 * are saved, and holds validation hooks for the latter three. Each NotifyAfterPost asks
 * Utils.GetEmailSmsAddress for an email address and phone number tied to the record's table name
 * and EntryID. An empty string skips that channel. Otherwise an HTML email about the record and
 * the acting user is sent, and a fixed SMS text naming the client is sent. Attachment
 * notifications build no email of their own and instead re-run the parent tax notice's
 * notification, whose body links to files found in that notice's upload folder.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region ValidateTaxNotice
        /// <summary>
        /// Builds one HTML email describing a tax notice and the user who acted on it, then sends
        /// the email and the SMS independently, so either, both or neither may go out.
        /// </summary>
        public static async Task NotifyAfterPost(TaxNotice _TaxNotice, CrudAction _Action)
        {

            // The client name is used three times: as the upload subfolder name, in the uppercased
            // mail subject and in the SMS text.
            var ClientName = Utils.GetClientName();
            var SendMailAddress = "";
            var SendSMSPhoneNumber = "";
            (SendMailAddress, SendSMSPhoneNumber) = await Utils.GetEmailSmsAddress(_TaxNotice._TableName, _TaxNotice.EntryID, SendMailAddress, SendSMSPhoneNumber);
            if (SendMailAddress != "")
            {

                var mailMessageBody = "<p>Hi Jordan Smith,</p>";
                mailMessageBody = mailMessageBody + "<p>Record ID: " + _TaxNotice.EntryID.ToString() + "</p>";

                // Only one of the three action checks can match. Any other CrudAction value adds
                // no who-did-it line. A delete reports UpdatedBy, because there is no separate
                // deleted-by field in use here.
                if (_Action == CrudAction.Create)
                    mailMessageBody = mailMessageBody + "<p>Created By: " + _TaxNotice.CreatedBy.ToString() + "</p>";

                if (_Action == CrudAction.Edit)
                    mailMessageBody = mailMessageBody + "<p>Updated By: " + _TaxNotice.UpdatedBy.ToString() + "</p>";

                if (_Action == CrudAction.Delete)
                    mailMessageBody = mailMessageBody + "<p>Deleted By: " + _TaxNotice.UpdatedBy.ToString() + "</p>";

                mailMessageBody = mailMessageBody + "<p>Customer Tax Authority FK: " + _TaxNotice.CustomerTaxAuthorityFK.ToString() + "</p>";
                mailMessageBody = mailMessageBody + "<p>Notice Type FK: " + _TaxNotice.NoticeTypeFK.ToString() + "</p>";
                // The "g" format gives the culture's short date plus short time, so the text
                // depends on the server's current culture.
                mailMessageBody = mailMessageBody + "<p>Date Issued: " + _TaxNotice.DateIssued.ToString("g") + "</p>";

                // Optional free-text fields are added only when present and are HTML-encoded, so
                // characters such as < and & show as text in the HTML body instead of being read
                // as markup.
                if (_TaxNotice.Notes != null)
                    mailMessageBody = mailMessageBody + "<p>Notes: " + System.Web.HttpUtility.HtmlEncode(_TaxNotice.Notes) + "</p>";

                if (_TaxNotice.SysRef != null)
                    mailMessageBody = mailMessageBody + "<p>SysRef (to be deleted): " + System.Web.HttpUtility.HtmlEncode(_TaxNotice.SysRef) + "</p>";

                //attachment
                var _TaxNoticeAttachmentCollection = await _TaxNotice.TaxNoticeAttachmentTaxNoticeFKs("Read");

                // The attachment rows are checked before the file system is touched. When there
                // are no rows, the email has no link section at all.
                if (_TaxNoticeAttachmentCollection.Any())
                {
                    _TaxNoticeAttachmentCollection = null;

                    // MapPath turns the app-relative path into a physical folder. This needs
                    // HttpContext.Current, so the method must run inside a web request, or this
                    // line throws.
                    string filePath = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/" + ClientName + "/" + _TaxNotice.EntryID.ToString());

                    if (System.IO.Directory.Exists(filePath))
                    {
                        mailMessageBody = mailMessageBody + "<p><u>Uploaded file links:</u></p>";

                        var rootPath = System.Web.HttpContext.Current.Server.MapPath("~/Uploads");
                        // Links are built from the scheme and host of the request being handled,
                        // so they point at whatever host the user reached the site on.
                        var mapUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/Uploads";
                        var filePathToUrl = filePath.Replace(rootPath, mapUrl).Replace(@"\", "/");

                        _TaxNoticeAttachmentCollection = await _TaxNotice.TaxNoticeAttachmentTaxNoticeFKs("Read");

                        foreach (var _r in _TaxNoticeAttachmentCollection)
                        {
                            if (_r != null)
                            {
                                // A row is linked only if its file really exists in the notice
                                // folder. Rows whose file is missing are left out without any
                                // message.
                                if (System.IO.File.Exists(System.IO.Path.Combine(filePath, _r.Filename)))
                                {
                                    // UrlEncode writes spaces as "+", which is swapped for "%20"
                                    // so the path segment decodes correctly. For example, "tax
                                    // notice.pdf" becomes "tax%20notice.pdf". A literal "+" in a
                                    // name is already encoded as %2b, so it is not affected.
                                    var _fileUrl = filePathToUrl + "/" + System.Web.HttpUtility.UrlEncode(_r.Filename).Replace("+", "%20");
                                    mailMessageBody = mailMessageBody + "<p><a href=\"" + _fileUrl + "\">" + _fileUrl + "</a></p>";
                                }
                            }
                        }
                    }
                }

                // The subject is built from the uppercased client name. For example, client "acme"
                // gives "ERP - ACME - TaxNotice". The current user's email is fetched just before
                // sending.
                await Utils.SendMail(SendMailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", mailMessageBody, "ERP - " + ClientName.ToUpper() + " - TaxNotice", true, "");


            }
            if (SendSMSPhoneNumber != "")
            {
                // The SMS text is the same whatever the action and does not describe the record.
                await Utils.SendSMS(SendSMSPhoneNumber, "Throw an error if string is too long is not allowed. " + ClientName + " SMSFirst.", "", "demo", "", "");
            }
        }
        #endregion

        #region ValidateTaxNoticeAttachment
        /// <summary>
        /// Returns a completed task without inspecting the attachment or the action.
        /// </summary>
        public static async Task Validate(TaxNoticeAttachment _TaxNoticeAttachment, CrudAction _Action)
        {
        }
        #endregion
        #region TaxNoticeAttachmentPolicy

        /// <summary>
        /// Sends the SMS for an attachment on its own. When an address exists, it re-sends the
        /// parent tax notice email with the same action, so the recipient sees the full notice and
        /// its current file links.
        /// </summary>
        public static async Task NotifyAfterPost(TaxNoticeAttachment _TaxNoticeAttachment, CrudAction _Action, string BypassRootFolder, bool BypassValidation)
        {

            var ClientName = Utils.GetClientName();

            var SendMailAddress = "";
            var SendSMSPhoneNumber = "";

            (SendMailAddress, SendSMSPhoneNumber) = await Utils.GetEmailSmsAddress(_TaxNoticeAttachment._TableName, _TaxNoticeAttachment.EntryID, SendMailAddress, SendSMSPhoneNumber);
            if (SendMailAddress != "")
            {

                // A foreign key of zero or less is treated as having no parent notice, so no email
                // is sent in that case.
                if (_TaxNoticeAttachment.TaxNoticeFK > 0)
                    await BusinessLogic.NotifyAfterPost(_TaxNoticeAttachment.TaxNoticeTaxNoticeFK, _Action);

            }
            if (SendSMSPhoneNumber != "")
            {
                await Utils.SendSMS(SendSMSPhoneNumber, "Throw an error if string is too long is not allowed. " + ClientName + " SMSFirst.", "", "demo", "", "");
            }
        }
        #endregion
        #region TaxNoticeAttachmentTypePolicy
        /// <summary>
        /// Returns a completed task without inspecting the attachment type or the action.
        /// </summary>
        public static async Task Validate(TaxNoticeAttachmentType _TaxNoticeAttachmentType, CrudAction _Action)
        {
        }

        /// <summary>
        /// Follows the same steps as the tax notice notification, but the body carries the type's
        /// name and required flag and has no attachment section.
        /// </summary>
        public static async Task NotifyAfterPost(TaxNoticeAttachmentType _TaxNoticeAttachmentType, CrudAction _Action, string BypassRootFolder, bool BypassValidation)
        {

            var ClientName = Utils.GetClientName();

            var SendMailAddress = "";
            var SendSMSPhoneNumber = "";

            (SendMailAddress, SendSMSPhoneNumber) = await Utils.GetEmailSmsAddress(_TaxNoticeAttachmentType._TableName, _TaxNoticeAttachmentType.EntryID, SendMailAddress, SendSMSPhoneNumber);
            if (SendMailAddress != "")
            {

                var mailMessageBody = "<p>Hi Jordan Smith,</p>";
                mailMessageBody = mailMessageBody + "<p>Record ID: " + _TaxNoticeAttachmentType.EntryID.ToString() + "</p>";

                if (_Action == CrudAction.Create)
                    mailMessageBody = mailMessageBody + "<p>Created By: " + _TaxNoticeAttachmentType.CreatedBy.ToString() + "</p>";

                if (_Action == CrudAction.Edit)
                    mailMessageBody = mailMessageBody + "<p>Updated By: " + _TaxNoticeAttachmentType.UpdatedBy.ToString() + "</p>";

                if (_Action == CrudAction.Delete)
                    mailMessageBody = mailMessageBody + "<p>Deleted By: " + _TaxNoticeAttachmentType.UpdatedBy.ToString() + "</p>";

                // The type name is HTML-encoded before going into the body. The IsRequired flag
                // prints as True or False.
                mailMessageBody = mailMessageBody + "<p>Tax Notice Attachment Type Name: " + System.Web.HttpUtility.HtmlEncode(_TaxNoticeAttachmentType.TaxNoticeAttachmentTypeName) + "</p>";
                mailMessageBody = mailMessageBody + "<p>Is Required: " + _TaxNoticeAttachmentType.IsRequired.ToString() + "</p>";

                await Utils.SendMail(SendMailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", mailMessageBody, "ERP - " + ClientName.ToUpper() + " - TaxNoticeAttachmentType", true, "");

            }
            if (SendSMSPhoneNumber != "")
            {
                await Utils.SendSMS(SendSMSPhoneNumber, "Throw an error if string is too long is not allowed. " + ClientName + " SMSFirst.", "", "demo", "", "");
            }
        }
        #endregion

        #region TaxNoticeDeliveryPolicy
        /// <summary>
        /// The receiving customer is optional and is validated only when ReceivedBy has a value.
        /// The delivering customer is validated on every call, whatever the action.
        /// </summary>
        public static async Task Validate(TaxNoticeDelivery _TaxNoticeDelivery, CrudAction _Action)
        {
            if (_TaxNoticeDelivery.ReceivedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(_TaxNoticeDelivery.CustomerReceivedBy);

            await CommonBusinessLogic.ValidateCustomer(_TaxNoticeDelivery.CustomerDeliveredBy);
        }

        /// <summary>
        /// Sends a minimal email for a delivery record that holds only the record ID and the acting
        /// user, plus the same fixed SMS.
        /// </summary>
        public static async Task NotifyAfterPost(TaxNoticeDelivery _TaxNoticeDelivery, CrudAction _Action, string BypassRootFolder, bool BypassValidation)
        {

            var ClientName = Utils.GetClientName();

            var SendMailAddress = "";
            var SendSMSPhoneNumber = "";

            (SendMailAddress, SendSMSPhoneNumber) = await Utils.GetEmailSmsAddress(_TaxNoticeDelivery._TableName, _TaxNoticeDelivery.EntryID, SendMailAddress, SendSMSPhoneNumber);
            if (SendMailAddress != "")
            {

                var mailMessageBody = "<p>Hi Jordan Smith,</p>";
                mailMessageBody = mailMessageBody + "<p>Record ID: " + _TaxNoticeDelivery.EntryID.ToString() + "</p>";

                if (_Action == CrudAction.Create)
                    mailMessageBody = mailMessageBody + "<p>Created By: " + _TaxNoticeDelivery.CreatedBy.ToString() + "</p>";

                if (_Action == CrudAction.Edit)
                    mailMessageBody = mailMessageBody + "<p>Updated By: " + _TaxNoticeDelivery.UpdatedBy.ToString() + "</p>";

                if (_Action == CrudAction.Delete)
                    mailMessageBody = mailMessageBody + "<p>Deleted By: " + _TaxNoticeDelivery.UpdatedBy.ToString() + "</p>";

                // The subject uses the same pattern as the other notifications, ending in
                // TaxNoticeDelivery so recipients can tell the record kinds apart.
                await Utils.SendMail(SendMailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", mailMessageBody, "ERP - " + ClientName.ToUpper() + " - TaxNoticeDelivery", true, "");

            }
            if (SendSMSPhoneNumber != "")
            {
                await Utils.SendSMS(SendSMSPhoneNumber, "Throw an error if string is too long is not allowed. " + ClientName + " SMSFirst.", "", "demo", "", "");
            }

        }
        #endregion
    }



}
