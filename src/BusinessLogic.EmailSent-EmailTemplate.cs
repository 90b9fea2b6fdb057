/*
 * Sends notifications after email-related records (sent emails, their attachments, attachment
 * types and templates) are saved, and checks a template's customer before it is saved. Each
 * after-handler first asks Utils.GetEmailSmsAddress for an email and an SMS target for the
 * record's table and entry ID; an empty string skips that channel. The email path builds one
 * markup string from labelled record fields, HTML-encoding free text, and mails it from the
 * current user's address under a subject built from the client name. The SMS path sends a short
 * fixed text with the client name. Attachment changes are handed to NotifyAfterPost on the parent
 * sent-email record.
 */
using System;
using System.Linq;
using System.Web;

using System.Data.SqlClient;


using System.IO;
using ErpWeb.Services.MyCode;

using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    using A;
    public partial class BusinessLogic
    {
        #region EmailSent

        /// <summary>
        /// Runs after a sent-email record is saved. Both targets start as empty strings and go into
        /// GetEmailSmsAddress, whose returned pair decides which of the two notifications are sent.
        /// </summary>
        public static async Task EmailSentAfterProc(EmailSent record, Utils.CrudAction crudAction)
        {
            var username = Utils.GetClientName();
            var recipientEmail = "";
            var recipientSMS = "";
            (recipientEmail, recipientSMS) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, recipientEmail, recipientSMS);

            if (recipientEmail != "")
            {
                // Despite its name, email_subject accumulates the whole message body; it is copied
                // into email_body before sending, and the real subject is built separately in the
                // SendMail call.
                string email_subject = A.OTWB.B(3587788);
                email_subject += A.OTWB.B(2951020) + record.EntryID.ToString() + A.OTWB.B(1490130);
                // At most one actor line is added, chosen by crudAction: Create reports CreatedBy,
                // while Edit and Delete both report UpdatedBy. Any other action value adds no
                // actor line.
                if (crudAction == Utils.CrudAction.Create) email_subject += A.OTWB.B(2951041) + record.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) email_subject += A.OTWB.B(2951066) + record.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) email_subject += A.OTWB.B(2951089) + record.UpdatedBy.ToString() + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(2971987) + record.NoncorporateFK.ToString() + A.OTWB.B(1490130);
                // Free-text fields are HTML-encoded so their content cannot change the markup of
                // the message; the optional fields below are appended only when they are not null.
                email_subject += A.OTWB.B(3585871) + HttpUtility.HtmlEncode(record.EmailID) + A.OTWB.B(1490130);
                if (record.EmailTo != null) email_subject += A.OTWB.B(3585892) + HttpUtility.HtmlEncode(record.EmailTo) + A.OTWB.B(1490130);
                if (record.EmailFrom != null) email_subject += A.OTWB.B(3585913) + HttpUtility.HtmlEncode(record.EmailFrom) + A.OTWB.B(1490130);
                if (record.EmailCc != null) email_subject += A.OTWB.B(3585938) + HttpUtility.HtmlEncode(record.EmailCc) + A.OTWB.B(1490130);
                if (record.EmailBcc != null) email_subject += A.OTWB.B(3585959) + HttpUtility.HtmlEncode(record.EmailBcc) + A.OTWB.B(1490130);
                // SentOn and EmailFolderFK are nullable, so .Value is read only after the null
                // check, and each is formatted with its own format string.
                if (record.SentOn != null) email_subject += A.OTWB.B(3587922) + record.SentOn.Value.ToString(A.OTWB.B(2954571)) + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(3085551) + HttpUtility.HtmlEncode(record.Subject) + A.OTWB.B(1490130);
                // The body is encoded only when IsPlaintext is true; when it is false or null the
                // body is inserted unchanged, so its own markup renders inside the notification.
                if (record.Body != null) email_subject += A.OTWB.B(3549292) + (record.IsPlaintext == true ? HttpUtility.HtmlEncode(record.Body) : record.Body) + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(3586009) + record.IsPlaintext.ToString() + A.OTWB.B(1490130);
                if (record.EmailFolderFK != null) email_subject += A.OTWB.B(3586053) + record.EmailFolderFK.Value.ToString(A.OTWB.B(1485974)) + A.OTWB.B(1490130);
                if (record.SysRef != null) email_subject += A.OTWB.B(2951187) + HttpUtility.HtmlEncode(record.SysRef) + A.OTWB.B(1490130);
                // An attachment list section is considered only when the record has at least one
                // attachment row; the files themselves are then looked for on disk.
                var emailsentattachment_s = await record.EmailSentAttachmentEmailSentFKs(A.OTWB.B(2954852));
                if (emailsentattachment_s.Any())
                {
                    emailsentattachment_s = null;
                    #region Add attachments

                    // The folder holding this record's uploaded files is derived from the client
                    // name and the entry ID, and MapPath turns it into a physical path.
                    var attachment_path = HttpContext.Current.Server.MapPath(A.OTWB.B(3587941) + username + A.OTWB.B(9524) + record.EntryID.ToString());
                    // If the folder does not exist, the whole attachment section, including its
                    // heading, is left out.
                    if (Directory.Exists(attachment_path))
                    {
                        email_subject += A.OTWB.B(2954964);

                        var uploaded_root = HttpContext.Current.Server.MapPath(A.OTWB.B(2955067));
                        // The base URL comes from the current request's scheme and authority, so
                        // links point at the host that handled this request.
                        var uploaded_root_url = HttpContext.Current.Request.Url.Scheme + A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + A.OTWB.B(9524);
                        // The physical folder becomes a URL by replacing the uploaded-files root
                        // with the base URL and then swapping path separators. This depends on
                        // attachment_path lying under uploaded_root; otherwise the first Replace
                        // changes nothing.
                        var attachment_url = attachment_path.Replace(uploaded_root, uploaded_root_url).Replace(A.OTWB.B(7656), A.OTWB.B(9524));

                        var emailsentattachment__s = await record.EmailSentAttachmentEmailSentFKs(A.OTWB.B(2954852));

                        foreach (var emailsentattachment in emailsentattachment__s)
                        {
                            // Null entries and rows whose file is absent from the folder are
                            // skipped, so a link is written only for a file that exists when the
                            // mail is built.
                            if (emailsentattachment == null) continue;
                            if (!System.IO.File.Exists(Path.Combine(attachment_path, emailsentattachment.Filename))) continue;

                            // The filename is URL-encoded and one sequence in the encoded form is
                            // then replaced; the resulting URL is used twice in the appended
                            // fragment.
                            var file_url = attachment_url + A.OTWB.B(9524) + HttpUtility.UrlEncode(emailsentattachment.Filename).Replace(A.OTWB.B(7514), A.OTWB.B(2955070));
                            email_subject += A.OTWB.B(2955077) + file_url + A.OTWB.B(2955096) + file_url + A.OTWB.B(2955101);
                        }
                    }

                    #endregion
                }
                var email_body = email_subject;
                // The sender address comes from GetUserEmail, and the subject wraps the
                // upper-cased client name. Files appear in the message only as links built above.
                await Utils.SendMail(recipientEmail, await CommonBusinessLogic.GetUserEmail(), "", "", email_body, A.OTWB.B(1490557) + username.ToUpper() + A.OTWB.B(3588028), true, "", new string[] { });
            }
            if (recipientSMS != "")
            {
                // The SMS carries only the client name between fixed pieces, with no record
                // details.
                await Utils.SendSMS(recipientSMS, A.OTWB.B(3588049) + username + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region EmailSentAttachment

        public static async Task EmailSentAttachmentBeforeProc(EmailSentAttachment record, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Runs after an attachment row is saved. Instead of describing the attachment, it forwards
        /// crudAction, instanceId and isSucceded to NotifyAfterPost together with the parent
        /// sent-email record.
        /// </summary>
        public static async Task EmailSentAttachmentAfterProc(EmailSentAttachment record, Utils.CrudAction crudAction, string instanceId, bool isSucceded)
        {
            var username = Utils.GetClientName();
            var recipientEmail = "";
            var recipientSMS = "";
            (recipientEmail, recipientSMS) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, recipientEmail, recipientSMS);

            if (recipientEmail != "")
            {
                // A foreign key of zero or less means there is no parent record to report on, so
                // no email is triggered even when an address was found.
                if (record.EmailSentFK > 0) await NotifyAfterPost(record.EmailSentEmailSentFK, crudAction, instanceId, isSucceded);
            }
            if (recipientSMS != "")
            {
                await Utils.SendSMS(recipientSMS, A.OTWB.B(3588122) + username + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region EmailSentAttachmentType

        public static async Task EmailSentAttachmentTypeBeforeProc(EmailSentAttachmentType record, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the sent-email handler's pattern with a shorter body: entry ID, the actor for
        /// the action, the encoded type name and IsRequired.
        /// </summary>
        public static async Task EmailSentAttachmentTypeAfterProc(EmailSentAttachmentType record, Utils.CrudAction crudAction, string instanceId, bool isSucceded)
        {
            var username = Utils.GetClientName();
            var recipientEmail = "";
            var recipientSMS = "";
            (recipientEmail, recipientSMS) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, recipientEmail, recipientSMS);

            if (recipientEmail != "")
            {
                string email_subject = A.OTWB.B(3588217);
                email_subject += A.OTWB.B(2951020) + record.EntryID.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) email_subject += A.OTWB.B(2951041) + record.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) email_subject += A.OTWB.B(2951066) + record.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) email_subject += A.OTWB.B(2951089) + record.UpdatedBy.ToString() + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(3588383) + HttpUtility.HtmlEncode(record.EmailSentAttachmentTypeName) + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(2955534) + record.IsRequired.ToString() + A.OTWB.B(1490130);

                var email_body = email_subject;
                await Utils.SendMail(recipientEmail, await CommonBusinessLogic.GetUserEmail(), "", "", email_body, A.OTWB.B(1490557) + username.ToUpper() + A.OTWB.B(3588450), true, "", new string[] { });
            }
            if (recipientSMS != "")
            {
                await Utils.SendSMS(recipientSMS, A.OTWB.B(3588499) + username + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region EmailTemplate

        /// <summary>
        /// Before a template is saved, the customer referenced by the record is validated. The
        /// per-action branches are empty, so the same check runs for create, edit and delete.
        /// </summary>
        public static async Task EmailTemplateBeforeProc(EmailTemplate record, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { }
            if (crudAction == Utils.CrudAction.Edit) { }
            if (crudAction == Utils.CrudAction.Delete) { }
            // The two false flags are passed straight through to ValidateCustomer, which decides
            // what they switch.
            await CommonBusinessLogic.ValidateCustomer(record.NoncorporateNoncorporateFK, false, false);
            return;
        }

        public static async Task EmailTemplateAfterProc(EmailTemplate record, Utils.CrudAction crudAction, string instanceId, bool isSucceded)
        {
            var username = Utils.GetClientName();
            var recipientEmail = "";
            var recipientSMS = "";
            (recipientEmail, recipientSMS) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, recipientEmail, recipientSMS);

            if (recipientEmail != "")
            {
                string email_subject = A.OTWB.B(3588536);
                // Here the entry ID line is added only on Create, so edit and delete notices for
                // templates leave it out.
                if (crudAction == Utils.CrudAction.Create) email_subject += A.OTWB.B(2951020) + record.EntryID.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Create) email_subject += A.OTWB.B(2951041) + record.CreatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Edit) email_subject += A.OTWB.B(2951066) + record.UpdatedBy.ToString() + A.OTWB.B(1490130);
                if (crudAction == Utils.CrudAction.Delete) email_subject += A.OTWB.B(2951089) + record.UpdatedBy.ToString() + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(2971987) + record.NoncorporateFK.ToString() + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(3586115) + HttpUtility.HtmlEncode(record.Name) + A.OTWB.B(1490130);
                if (record.Subject != null) email_subject += A.OTWB.B(3085551) + HttpUtility.HtmlEncode(record.Subject) + A.OTWB.B(1490130);
                // Uses the same encoding rule as the sent-email body: encoded only when
                // IsPlaintext is true.
                if (record.Body != null) email_subject += A.OTWB.B(3549292) + (record.IsPlaintext == true ? HttpUtility.HtmlEncode(record.Body) : record.Body) + A.OTWB.B(1490130);
                email_subject += A.OTWB.B(3586009) + record.IsPlaintext.ToString() + A.OTWB.B(1490130);
                if (record.SysRef != null) email_subject += A.OTWB.B(2951187) + HttpUtility.HtmlEncode(record.SysRef) + A.OTWB.B(1490130);
                var email_body = email_subject;
                await Utils.SendMail(recipientEmail, await CommonBusinessLogic.GetUserEmail(), "", "", email_body, A.OTWB.B(1490557) + username.ToUpper() + A.OTWB.B(3588564), true, "", new string[] { });
            }
            if (recipientSMS != "")
            {
                // Template changes also produce an SMS with only the client name, independent of
                // whether an email was sent.
                await Utils.SendSMS(recipientSMS, A.OTWB.B(3588583) + username + A.OTWB.B(2951288), "", A.OTWB.B(9421), "", "");
            }
        }

        #endregion
    }
}
