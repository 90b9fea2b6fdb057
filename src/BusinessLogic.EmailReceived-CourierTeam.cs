/*
 * Sends CRUD notifications after a received email, an email attachment, an attachment type or a
 * courier team is posted. Each NotifyAfterPost overload asks GetEmailSmsAddress for an email
 * address and a mobile number for the record's table and EntryID. It mails an HTML summary when
 * the address is non-empty and sends a fixed SMS line when the number is non-empty; the two
 * channels do not depend on each other. The attachment overload writes no summary of its own and
 * forwards to the EmailReceived overload for its parent email. Attachment links are built from the
 * current HTTP request, so a live HttpContext is required.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {        
        #region -- EmailReceived Notify --

        /// <summary>
        /// The mail body lists labelled fields, one per line. Nullable text fields are skipped when
        /// null, and all free text is HTML-encoded except a body that is not plaintext.
        /// </summary>
        public async static System.Threading.Tasks.Task NotifyAfterPost(EmailReceived MyView, Utils.CrudAction CrudAction, string NumberOfCopies, bool IsNotPending)
        {
            // The client name is used both in the attachment folder path and in the mail and SMS
            // subject text.
            var myClientName = GetClientName();

            // Both values start empty and are replaced by the tuple from GetEmailSmsAddress. A
            // value that is still empty after the call means that channel is not used.
            var EmailTo = "";
            var MobilePhoneNumber = "";
            (EmailTo, MobilePhoneNumber) = await GetEmailSmsAddress(MyView._TableName, MyView.EntryID, EmailTo, MobilePhoneNumber);

            if (!EmailTo.Equals(""))
            {
                var MailMessage = "";
                MailMessage += "<b>EntryID: </b>" + MyView.EntryID.ToString() + "<br />";
                // At most one audit line is added: CreatedBy on Create, or UpdatedBy on Edit or
                // Delete. Any other action adds neither line.
                if (CrudAction == CrudAction.Create) MailMessage += "<b>CreatedBy: </b>" + MyView.CreatedBy.ToString() + "<br />";
                if (CrudAction == CrudAction.Edit) MailMessage += "<b>UpdatedBy: </b>" + MyView.UpdatedBy.ToString() + "<br />";
                if (CrudAction == CrudAction.Delete) MailMessage += "<b>UpdatedBy: </b>" + MyView.UpdatedBy.ToString() + "<br />";
                MailMessage += "<b>NoncorporateFK: </b>" + MyView.NoncorporateFK.ToString() + "<br />";
                MailMessage += "<b>EmailID: </b>" + HttpUtility.HtmlEncode(MyView.EmailID) + "<br />";
                if (MyView.EmailTo != null) MailMessage += "<b>EmailTo: </b>" + HttpUtility.HtmlEncode(MyView.EmailTo) + "<br />";
                if (MyView.EmailFrom != null) MailMessage += "<b>EmailFrom: </b>" + HttpUtility.HtmlEncode(MyView.EmailFrom) + "<br />";
                if (MyView.EmailCc != null) MailMessage += "<b>EmailCc: </b>" + HttpUtility.HtmlEncode(MyView.EmailCc) + "<br />";
                if (MyView.EmailBcc != null) MailMessage += "<b>EmailBcc: </b>" + HttpUtility.HtmlEncode(MyView.EmailBcc) + "<br />";
                // Uses a 12-hour clock with an AM/PM marker, so a time of 14:05:09 prints as
                // 02:05:09 PM.
                if (MyView.ReceivedOn.HasValue) MailMessage += "<b>ReceivedOn: </b>" + MyView.ReceivedOn.Value.ToString("dd/MM/yyyy hh:mm:ss tt") + "<br />";
                if (MyView.Subject != null) MailMessage += "<b>Subject: </b>" + HttpUtility.HtmlEncode(MyView.Subject) + "<br />";
                // When IsPlaintext is exactly true, the body is encoded so it shows as literal
                // text. For any other value it is inserted raw, and its HTML markup renders in the
                // mail.
                MailMessage += "<b>Body: </b>" + (MyView.IsPlaintext == true ? HttpUtility.HtmlEncode(MyView.Body) : MyView.Body) + "<br />";
                MailMessage += "<b>IsPlaintext: </b>" + MyView.IsPlaintext.ToString() + "<br />";
                MailMessage += "<b>IsOpened: </b>" + MyView.IsOpened.ToString() + "<br />";
                // The "#,###0" format groups thousands, so 1234567 prints as 1,234,567 and 0
                // prints as 0.
                if (MyView.EmailFolderFK.HasValue) MailMessage += "<b>EmailFolderFK: </b>" + MyView.EmailFolderFK.Value.ToString("#,###0") + "<br />";
                if (MyView.SysRef != null) MailMessage += "<b>SysRef: </b>" + HttpUtility.HtmlEncode(MyView.SysRef) + "<br />";

                // This first query only tests whether any attachment rows exist. The list is then
                // discarded.
                var EmailReceivedAttachmentEmailReceivedFKs = await MyView.EmailReceivedAttachmentEmailReceivedFKs("Others");
                if (EmailReceivedAttachmentEmailReceivedFKs.Any())
                {
                    EmailReceivedAttachmentEmailReceivedFKs = null;

                    // Files are looked for on disk under the client's folder and the email's
                    // EntryID. If that folder is absent, no attachment heading or links are
                    // written.
                    var filePath = HttpContext.Current.Server.MapPath("~/Content/_UserFiles/" + myClientName + "/" + MyView.EntryID.ToString());
                    if (System.IO.Directory.Exists(filePath))
                    {
                        MailMessage += "<b>Attachment(s): </b>";

                        var rootLocalPath = HttpContext.Current.Server.MapPath("~/");
                        // The external root is the request's scheme plus its host and port, ending
                        // in a slash.
                        var rootExternalPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // Replacing the local application root with the external root turns the
                        // folder's disk path into a URL, and backslashes become URL slashes. This
                        // only works when filePath begins with exactly the string MapPath returns
                        // for the root.
                        var attachmentLink = filePath.Replace(rootLocalPath, rootExternalPath).Replace(@"\", "/");

                        // The rows are fetched again here because the earlier list was set to
                        // null.
                        var AttachmentListing = await MyView.EmailReceivedAttachmentEmailReceivedFKs("Others");
                        foreach (var myItem in AttachmentListing)
                        {
                            if (myItem == null) continue;
                            // Null rows and rows with no matching file on disk are skipped, so
                            // only files that exist get a link.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(filePath, myItem.Filename))) continue;

                            // UrlEncode turns spaces into '+', which is swapped for %20 so the
                            // name is a valid path segment. For example, 'my file.pdf' becomes
                            // 'my%20file.pdf'.
                            var myAttachmentLink = attachmentLink + "/" + HttpUtility.UrlEncode(myItem.Filename).Replace("+", "%20");
                            // The link is attribute-encoded inside href and HTML-encoded as the
                            // visible text.
                            MailMessage += "<a href=\"" + HttpUtility.HtmlAttributeEncode(myAttachmentLink) + "\" target=\"_blank\">" + HttpUtility.HtmlEncode(myAttachmentLink) + "</a><br />";
                        }
                    }
                }

                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The sender is the current user's email address, and the subject uses the client
                // name in upper case.
                await SendMail(EmailTo, UserEmail, "", "", MailMessage, "CRUD Information - " + myClientName.ToUpper() + " System", true, "");
            }

            if (!MobilePhoneNumber.Equals(""))
            {
                // The SMS carries only fixed text and the client name in its original case, with
                // no record details.
                await SendSMS(MobilePhoneNumber, "CRUD Information - " + myClientName + " System");
            }
        }

        #endregion

        #region -- EmailReceivedAttachment Notify --

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmailReceivedAttachment MyView, Utils.CrudAction CrudAction, string NumberOfCopies, bool IsNotPending)
        {
            var myClientName = GetClientName();

            var EmailTo = "";
            var MobilePhoneNumber = "";
            (EmailTo, MobilePhoneNumber) = await GetEmailSmsAddress(MyView._TableName, MyView.EntryID, EmailTo, MobilePhoneNumber);

            if (!EmailTo.Equals(""))
            {
                // Forwarding happens only for a positive parent key. The parent overload then does
                // its own address lookup with the parent's table and EntryID, so the mail goes to
                // the parent's recipients. The address found here only decides whether to forward.
                if (MyView.EmailReceivedFK > 0)
                {
                    // The parent overload may also send its own SMS, so one call can produce two
                    // text messages.
                    await NotifyAfterPost(MyView.EmailReceivedEmailReceivedFK, CrudAction, NumberOfCopies, IsNotPending);
                }
            }

            if (!MobilePhoneNumber.Equals(""))
            {
                await SendSMS(MobilePhoneNumber, "CRUD Information - " + myClientName + " System");
            }
        }

        #endregion

		#region -- EmailReceivedAttachmentType Notify --

        public async static System.Threading.Tasks.Task NotifyAfterPost(EmailReceivedAttachmentType MyView, Utils.CrudAction CrudAction, string NumberOfCopies, bool IsNotPending)
        {
            var myClientName = GetClientName();

            var EmailTo = "";
            var MobilePhoneNumber = "";
            (EmailTo, MobilePhoneNumber) = await GetEmailSmsAddress(MyView._TableName, MyView.EntryID, EmailTo, MobilePhoneNumber);

            if (!EmailTo.Equals(""))
            {
                var MailMessage = "";
                MailMessage += "<b>EntryID: </b>" + MyView.EntryID.ToString() + "<br />";
                if (CrudAction == CrudAction.Create) MailMessage += "<b>CreatedBy: </b>" + MyView.CreatedBy.ToString() + "<br />";
                if (CrudAction == CrudAction.Edit) MailMessage += "<b>UpdatedBy: </b>" + MyView.UpdatedBy.ToString() + "<br />";
                if (CrudAction == CrudAction.Delete) MailMessage += "<b>UpdatedBy: </b>" + MyView.UpdatedBy.ToString() + "<br />";
                // The type name is always printed and HTML-encoded; there is no null check on it.
                MailMessage += "<b>EmailReceivedAttachmentTypeName: </b>" + HttpUtility.HtmlEncode(MyView.EmailReceivedAttachmentTypeName) + "<br />";
                MailMessage += "<b>IsRequired: </b>" + MyView.IsRequired.ToString() + "<br />";
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(EmailTo, UserEmail, "", "", MailMessage, "CRUD Information - " + myClientName.ToUpper() + " System", true, "");
            }

            if (!MobilePhoneNumber.Equals(""))
            {
                await SendSMS(MobilePhoneNumber, "CRUD Information - " + myClientName + " System");
            }
        }

        #endregion

        #region -- CourierTeam Notify --

        public async static System.Threading.Tasks.Task NotifyAfterPost(CourierTeam MyView, Utils.CrudAction CrudAction, string NumberOfCopies, bool IsNotPending)
        {
            var myClientName = GetClientName();

            var EmailTo = "";
            var MobilePhoneNumber = "";
            (EmailTo, MobilePhoneNumber) = await GetEmailSmsAddress(MyView._TableName, MyView.EntryID, EmailTo, MobilePhoneNumber);

            if (!EmailTo.Equals(""))
            {
                // An Edit returns here, before the mail is built. An edit with a mail address
                // therefore sends neither the mail nor the SMS, while Create and Delete continue.
                if (CrudAction == CrudAction.Edit) return;
                var myItem = MyView;
                var MailMessage = "";
                MailMessage += "<b>EntryID: </b>" + myItem.EntryID.ToString() + "<br />";
                if (CrudAction == CrudAction.Create) MailMessage += "<b>CreatedBy: </b>" + myItem.CreatedBy.ToString() + "<br />";
                if (CrudAction == CrudAction.Edit) MailMessage += "<b>UpdatedBy: </b>" + myItem.UpdatedBy.ToString() + "<br />";
                if (CrudAction == CrudAction.Delete) MailMessage += "<b>UpdatedBy: </b>" + myItem.UpdatedBy.ToString() + "<br />";
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(EmailTo, UserEmail, "", "", MailMessage, "CRUD Information - " + myClientName.ToUpper() + " System", true, "");
            }

            if (!MobilePhoneNumber.Equals(""))
            {
                await SendSMS(MobilePhoneNumber, "CRUD Information - " + myClientName + " System");
            }
        }

        #endregion
    }
}
