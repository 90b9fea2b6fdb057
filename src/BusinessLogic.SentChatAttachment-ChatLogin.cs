/*
 * Sends notifications after chat-related records are saved: sent chat attachments, attachment
 * types, chat users and chat logins. Each four-argument overload looks up email and SMS recipients
 * from the record's table name and entry ID, builds an HTML mail from the record's fields, and
 * sends it with the current user's email as sender. Each of these overloads then sends a short SMS
 * that points to the app. An empty recipient string skips that channel. The two-argument ChatUser
 * overload also validates the linked noncorporate customer.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds no mail of its own: when an email recipient exists, it passes the related
        /// SentChat record to that record's overload with the same arguments, so that overload's
        /// mail is sent. The SMS still goes to this attachment's own recipients.
        /// </summary>
        public static async Task NotifyAfterPost(SentChatAttachment obj, CrudAction Action, string EmailBody, bool SaveAttachment)
        {
            string ClientName = GetClientName();
            string EmailTo = "";
            string SMSTo = "";
            (EmailTo, SMSTo) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                // The key must be positive for the related record to be notified; zero or a
                // negative key skips it.
                if (obj.SentChatFK > 0)
                    await BusinessLogic.NotifyAfterPost(obj.SentChatSentChatFK, Action, EmailBody, SaveAttachment);
            }

            // SMS does not depend on the email branch, so one save can produce both messages.
            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, "Please use app to view " + ClientName + " notification.");
        }

        public static async Task NotifyAfterPost(SentChatAttachmentType obj, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit) { }
            if (Action == CrudAction.Delete) { }
        }

        public static async Task NotifyAfterPost(SentChatAttachmentType obj, CrudAction Action, string EmailBody, bool SaveAttachment)
        {
            string ClientName = GetClientName();
            string EmailTo = "";
            string SMSTo = "";
            (EmailTo, SMSTo) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }

                // nameof yields the literal type name, so the Table line reads
                // "SentChatAttachmentType".
                string Body = "<b>Table</b>: " + nameof(SentChatAttachmentType) + "<br/>";
                Body = Body + "<b>Entry ID</b>: " + obj.EntryID.ToString() + "<br/>";
                if (Action == CrudAction.Create) Body = Body + "<b>Created By</b>: " + obj.CreatedBy.ToString() + "<br/>";
                if (Action == CrudAction.Edit) Body = Body + "<b>Updated By</b>: " + obj.UpdatedBy.ToString() + "<br/>";
                // A delete reports UpdatedBy as the person who deleted the record, because the
                // record is read as last saved.
                if (Action == CrudAction.Delete) Body = Body + "<b>Deleted By</b>: " + obj.UpdatedBy.ToString() + "<br/>";
                // Free text is HTML-encoded so characters such as < or & show as text in the mail.
                // Numbers and booleans are appended without encoding.
                Body = Body + "<b>Attachment Type Name</b>: " + System.Web.HttpUtility.HtmlEncode(obj.SentChatAttachmentTypeName) + "<br/>";
                Body = Body + "<b>Is Required</b>: " + obj.IsRequired.ToString() + "<br/>";
                string MailTo = EmailTo;
                // The sender is the logged-in user's address, not a fixed system address.
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject is the uppercased client name plus fixed text: for client "acme" it
                // reads "ACME AppNotification Message".
                await Utils.SendMail(
                    MailTo,
                    EmailFrom, "", "", Body, ClientName.ToUpper() + " AppNotification Message",
                    true, "");
                MailTo = null;
                EmailFrom = null;
                Body = null;
            }

            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, "Please use app to view " + ClientName + " notification.");
        }

        public static async Task NotifyAfterPost(ChatUser obj, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit) { }
            if (Action == CrudAction.Delete) { }

            // The foreign key is nullable; a null key means there is no customer to validate.
            if (obj.NoncorporateFK != null)
                await CommonBusinessLogic.ValidateCustomer(obj.NoncorporateNoncorporateFK);
        }

        /// <summary>
        /// Optional fields are added only when they have a value. Links to the user's stored
        /// attachment files are appended, followed by the mail subject "Account Change
        /// Information".
        /// </summary>
        public static async Task NotifyAfterPost(ChatUser obj, CrudAction Action, string EmailBody, bool SaveAttachment)
        {
            string ClientName = GetClientName();
            string EmailTo = "";
            string SMSTo = "";
            (EmailTo, SMSTo) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Create) { }

                string Body = "<b>Table</b>: " + nameof(ChatUser) + "<br/>";
                Body = Body + "<b>Entry ID</b>: " + obj.EntryID.ToString() + "<br/>";
                if (Action == CrudAction.Create) Body = Body + "<b>Created By</b>: " + obj.CreatedBy.ToString() + "<br/>";
                if (Action == CrudAction.Edit) Body = Body + "<b>Updated By</b>: " + obj.UpdatedBy.ToString() + "<br/>";
                if (Action == CrudAction.Delete) Body = Body + "<b>Deleted By</b>: " + obj.UpdatedBy.ToString() + "<br/>";
                Body = Body + "<b>Username</b>: " + System.Web.HttpUtility.HtmlEncode(obj.Username) + "<br/>";
                Body = Body + "<b>Email</b>: " + System.Web.HttpUtility.HtmlEncode(obj.EmailAddress) + "<br/>";
                // The "G" format writes the key as a plain number, for example 42.
                if (obj.NoncorporateFK.HasValue)
                    Body = Body + "<b>Noncorporate FK</b>: " + obj.NoncorporateFK.Value.ToString("G") + "<br/>";
                if (obj.SysRef != null)
                    Body = Body + "<b>Sys Ref</b>: " + System.Web.HttpUtility.HtmlEncode(obj.SysRef) + "<br/>";
                if (obj.Gender != null)
                    Body = Body + "<b>Gender</b>: " + System.Web.HttpUtility.HtmlEncode(obj.Gender) + "<br/>";
                if (obj.Birthdate.HasValue)
                    Body = Body + "<b>Birthdate</b>: " + obj.Birthdate.Value.ToString("yyyy-MM-dd") + "<br/>";
                // The collection is fetched here only to check whether it has items. It is fetched
                // again for the loop below.
                ICollection<ChatUserAttachment> att = await obj.ChatUserAttachmentChatUserFKs();
                if (att.Any())
                {
                    att = null;
                    // MapPath turns the virtual folder /fs/data/<client>/<entry id> into a
                    // physical path. It needs HttpContext.Current, so this runs only inside a web
                    // request.
                    string ServerDir = System.Web.HttpContext.Current.Server.MapPath("/fs/data/" + ClientName + "/" + obj.EntryID.ToString());
                    // Without that folder, no Attachments heading or links are written, even
                    // though attachment records exist.
                    if (System.IO.Directory.Exists(ServerDir))
                    {
                        Body += "<h3>Attachments</h3><hr/>";
                        string ServerBaseDir = System.Web.HttpContext.Current.Server.MapPath("/");
                        string urlBase = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string baseUrl = ServerDir.Replace(ServerBaseDir, urlBase).Replace(@"\", "/");
                        foreach (ChatUserAttachment i in await obj.ChatUserAttachmentChatUserFKs())
                        {
                            // Null entries in the collection are skipped.
                            if (i == null)
                                continue;

                            // Only records whose file is actually on disk get a link; the rest are
                            // left out silently.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(ServerDir, i.Filename)))
                                continue;

                            // UrlEncode writes spaces as '+', which a URL path does not decode.
                            // They are changed to %20, so "my file.pdf" becomes "my%20file.pdf".
                            string fullDownloadLink = baseUrl + "/" + System.Web.HttpUtility.UrlEncode(i.Filename).Replace("+", "%20");

                            // The visible link text is the URL itself, and target _blank opens it
                            // in a new tab.
                            Body = Body
                                + @"<a href="""
                                + fullDownloadLink
                                + @""" target=""_blank"">"
                                + fullDownloadLink
                                + "</a><br />";

                            fullDownloadLink = null;
                        }
                        ServerBaseDir = null;
                        urlBase = null;
                        baseUrl = null;
                    }
                    ServerDir = null;
                }
                string MailTo = EmailTo;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    MailTo,
                    EmailFrom, "", "", Body, ClientName.ToUpper() + " Account Change Information",
                    true, "");
                MailTo = null;
                EmailFrom = null;
                Body = null;
            }

            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, "Please use app to view " + ClientName + " notification.");
        }

        public static async Task NotifyAfterPost(ChatLogin obj, CrudAction Action)
        {
            if (Action == CrudAction.Create) { }
            if (Action == CrudAction.Edit) { }
            if (Action == CrudAction.Delete) { }
        }

        public static async Task NotifyAfterPost(ChatLogin obj, CrudAction Action, string EmailBody, bool SaveAttachment)
        {
            string ClientName = GetClientName();
            string EmailTo = "";
            string SMSTo = "";
            (EmailTo, SMSTo) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailTo, SMSTo);

            if (EmailTo != "")
            {
                // The body is never filled, so this mail carries only its subject.
                string Body = "";
                if (Action == CrudAction.Create) { }
                if (Action == CrudAction.Edit) { }
                if (Action == CrudAction.Delete) { }

                string MailTo = EmailTo;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(
                    MailTo,
                    EmailFrom, "", "", Body, ClientName.ToUpper() + " AppNotification Message",
                    true, "");
                MailTo = null;
                EmailFrom = null;
                Body = null;
            }

            if (SMSTo != "")
                await Utils.SendSMS(SMSTo, ClientName + ": Please use app to view notification.");
        }
    }
}
