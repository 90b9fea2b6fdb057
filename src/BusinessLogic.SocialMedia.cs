/*
 * Sends email and SMS notices after a social media record, an account, an attachment or an
 * attachment type is created, edited or deleted. Each NotifyAfterPost overload asks
 * Utils.GetEmailSmsAddress for the recipients tied to the record's table name and entry id, and
 * skips any channel whose address comes back empty. Email bodies are joined from fixed text pieces
 * and HTML-encoded field values, then passed to Utils.SendMail with the address from
 * CommonBusinessLogic.GetUserEmail as the second argument. An attachment's email comes from
 * re-running the owning account's overload, whose mail lists attachment links. The AfterPost
 * overloads do nothing.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds one email describing a social media record and one short SMS naming the client.
        /// Each is sent only when a recipient was found for this record.
        /// </summary>
        public static async Task NotifyAfterPost(SocialMedia entity, Utils.CrudAction action, string userName, bool fromApi)
        {
            string clientName = Utils.GetClientName();
            // Both addresses start empty and are replaced by the tuple GetEmailSmsAddress returns.
            // An empty result turns that channel off.
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                string body = global::A.OTWB.B(3105057);
                body = body + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Exactly one actor line is added per action: Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other action adds no actor line.
                if (action == Utils.CrudAction.Create) body = body + global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + global::A.OTWB.B(1490130);
                // Free text goes through HtmlEncode, so characters such as < or & in a name show
                // as text instead of changing the markup.
                body = body + global::A.OTWB.B(3105195) + HttpUtility.HtmlEncode(entity.SocialMediaName) + global::A.OTWB.B(1490130);
                // Optional fields are added only when not null, so an unset URL leaves no empty
                // label.
                if (entity.SocialMediaUrl != null) body = body + global::A.OTWB.B(3105234) + HttpUtility.HtmlEncode(entity.SocialMediaUrl) + global::A.OTWB.B(1490130);

                // Runs only after the whole body is built. The subject puts fixed text around the
                // upper-cased client name.
                await Utils.SendMail(emailTo, await CommonBusinessLogic.GetUserEmail(), "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3105271), true, "", Array.Empty<string>());
            }

            if (smsTo != "")
            {
                // The SMS holds only the client name and fixed text, never record details. It is
                // sent whether or not an email went out.
                await Utils.SendSMS(smsTo, global::A.OTWB.B(3105296) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        public static async Task AfterPost(SocialMediaAccount entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Works like the record overload, but with more optional fields. When attachments exist
        /// and their folder is on disk, it also adds one link per stored file.
        /// </summary>
        public static async Task NotifyAfterPost(SocialMediaAccount entity, Utils.CrudAction action, string userName, bool fromApi)
        {
            string clientName = Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                string body = global::A.OTWB.B(3105373);
                body = body + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body = body + global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + global::A.OTWB.B(1490130);
                // SocialMediaFK is numeric, so it is written raw without encoding.
                body = body + global::A.OTWB.B(3105527) + entity.SocialMediaFK.ToString() + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3079952) + HttpUtility.HtmlEncode(entity.AccountName) + global::A.OTWB.B(1490130);
                if (entity.AccountUrl != null) body = body + global::A.OTWB.B(3105556) + HttpUtility.HtmlEncode(entity.AccountUrl) + global::A.OTWB.B(1490130);
                if (entity.FirstName != null) body = body + global::A.OTWB.B(3034094) + HttpUtility.HtmlEncode(entity.FirstName) + global::A.OTWB.B(1490130);
                if (entity.LastName != null) body = body + global::A.OTWB.B(3034071) + HttpUtility.HtmlEncode(entity.LastName) + global::A.OTWB.B(1490130);
                // BirthDate is nullable, and only a set value is formatted.
                if (entity.BirthDate.HasValue) body = body + global::A.OTWB.B(3105583) + entity.BirthDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // The stored password is never written. A set password shows only as a fixed mask
                // of eight asterisks.
                if (entity.Password != null) body = body + global::A.OTWB.B(2961725) + "********" + global::A.OTWB.B(1490130);
                if (entity.Notes != null) body = body + global::A.OTWB.B(2953118) + HttpUtility.HtmlEncode(entity.Notes) + global::A.OTWB.B(1490130);
                if (entity.SysRef != null) body = body + global::A.OTWB.B(2951187) + HttpUtility.HtmlEncode(entity.SysRef) + global::A.OTWB.B(1490130);

                // The attachment query runs with a fixed filter argument and is used here only to
                // test for at least one row. The same query runs again below for the loop.
                if ((await entity.SocialMediaTalneViotachmentSocialMediaAccountFKs(global::A.OTWB.B(2954852))).Any())
                {
                    // Physical folder for this account's files, keyed by client name and account
                    // entry id. Links are listed only if the folder exists.
                    string folder = HttpContext.Current.Server.MapPath(global::A.OTWB.B(3105608) + clientName + global::A.OTWB.B(9524) + entity.EntryID.ToString());
                    if (Directory.Exists(folder))
                    {
                        body += global::A.OTWB.B(2954964);
                        string rootPath = HttpContext.Current.Server.MapPath(global::A.OTWB.B(2955067));
                        // The folder URL is derived by swapping the mapped physical root prefix
                        // for a URL root built from the request's scheme and authority, followed
                        // by one more text replacement. If the root prefix does not match the
                        // folder path exactly, the path is left unchanged.
                        string rootUrl = HttpContext.Current.Request.Url.Scheme + global::A.OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + global::A.OTWB.B(9524);
                        string folderUrl = folder.Replace(rootPath, rootUrl).Replace(global::A.OTWB.B(7656), global::A.OTWB.B(9524));

                        foreach (SocialMediaTalneViotachment attachment in await entity.SocialMediaTalneViotachmentSocialMediaAccountFKs(global::A.OTWB.B(2954852)))
                        {
                            // Null rows and files missing on disk are skipped, so every listed
                            // link names a file that existed when the mail was built.
                            if (attachment != null && File.Exists(Path.Combine(folder, attachment.Filename)))
                            {
                                // The filename is URL-encoded so that a name with symbols forms
                                // one path segment. The encoded text then gets one further
                                // replacement.
                                string fileUrl = folderUrl + global::A.OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(global::A.OTWB.B(7514), global::A.OTWB.B(2955070));
                                // The URL is attribute-encoded for the href and HTML-encoded for
                                // the visible text.
                                body = body + global::A.OTWB.B(2955077) + HttpUtility.HtmlAttributeEncode(fileUrl) + global::A.OTWB.B(2955096) + HttpUtility.HtmlEncode(fileUrl) + global::A.OTWB.B(2955101);
                            }
                        }
                    }
                }

                await Utils.SendMail(emailTo, await CommonBusinessLogic.GetUserEmail(), "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3105713), true, "", Array.Empty<string>());
            }

            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, global::A.OTWB.B(3105752) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        public static async Task AfterPost(SocialMediaTalneViotachment entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Has no email body of its own. When an email recipient exists for the attachment and it
        /// belongs to an account, the account overload runs with the same action. That overload
        /// mails the account's own recipients and may also send a second SMS.
        /// </summary>
        public static async Task NotifyAfterPost(SocialMediaTalneViotachment entity, Utils.CrudAction action, string userName, bool fromApi)
        {
            string clientName = Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                // An FK of zero or below means there is no owning account, and the navigation
                // property is then not read.
                if (entity.SocialMediaAccountFK > 0)
                {
                    await NotifyAfterPost(entity.SocialMediaAccountSocialMediaAccountFK, action, userName, fromApi);
                }
            }

            if (smsTo != "")
            {
                // This SMS is sent whether or not the account notice ran.
                await Utils.SendSMS(smsTo, global::A.OTWB.B(3105845) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        public static async Task AfterPost(SocialMediaTalneViotachmentType entity, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Builds an email with the attachment type's name and required flag, plus a short SMS
        /// naming the client.
        /// </summary>
        public static async Task NotifyAfterPost(SocialMediaTalneViotachmentType entity, Utils.CrudAction action, string userName, bool fromApi)
        {
            string clientName = Utils.GetClientName();
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailTo, smsTo);

            if (emailTo != "")
            {
                string body = global::A.OTWB.B(3105960);
                body = body + global::A.OTWB.B(2951020) + entity.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body = body + global::A.OTWB.B(2951041) + HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + global::A.OTWB.B(2951066) + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + global::A.OTWB.B(2951089) + HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3106146) + HttpUtility.HtmlEncode(entity.SocialMediaTalneViotachmentTypeName) + global::A.OTWB.B(1490130);
                // IsRequired prints through bool.ToString, giving True or False.
                body = body + global::A.OTWB.B(2955534) + entity.IsRequired.ToString() + global::A.OTWB.B(1490130);

                // Follows the same sending path as the other overloads; only the fixed subject
                // text differs.
                await Utils.SendMail(emailTo, await CommonBusinessLogic.GetUserEmail(), "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3106233), true, "", Array.Empty<string>());
            }

            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, global::A.OTWB.B(3106300) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
    }
}
