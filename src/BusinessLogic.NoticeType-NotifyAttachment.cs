/*
 * Sends alerts by email and SMS after records of four types are saved. Each handler asks
 * MyCode.Utils.GetEmailSmsAddress for the addresses tied to the record's table and entry ID. When
 * an email address comes back, the handler builds a body naming the action, the actor and the
 * record's fields. When an SMS address comes back, it sends a short fixed SMS. The Notify handler
 * also appends links to attachment files that exist on disk. The NotifyAttachment handler builds
 * no email of its own and instead runs the Notify handler for its parent record.
 */
using System;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.IO;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NoticeTypeAfterPost(NoticeType r, MyCode.Utils.CrudAction p, string DatabaseName, bool useNoUser)
        {
            string PartnerName = MyCode.Utils.GetClientName();

            // Both addresses start empty and are only used if the lookup returns something other
            // than an empty string, so either channel can be skipped on its own.
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(r._TableName, r.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = "A NoticeType record is created or updated. ";
                body = body + "Entry ID is " + r.EntryID.ToString() + "; ";
                // At most one of these branches matches. Create names CreatedBy, while Edit and
                // Delete both name UpdatedBy. Any other action adds no actor text.
                if (p == MyCode.Utils.CrudAction.Create)
                    body = body + "Created by " + r.CreatedBy.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Edit)
                    body = body + "Edited by " + r.UpdatedBy.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Delete)
                    body = body + "Deleted by " + r.UpdatedBy.ToString() + "; ";

                body = body + "NoticeTypeName: " + r.NoticeTypeName + "; ";

                string currentuserEmail = emailAddress;
                // The mail goes to the looked-up address and, as the second recipient argument, to
                // the current user's email.
                string currentuserEmail2 = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name plus the type, for example "PARTNER:
                // NoticeType Alert".
                await MyCode.Utils.SendMail(currentuserEmail, currentuserEmail2, "", "", body, PartnerName.ToUpper() + ": NoticeType Alert", true);
            }

            if (smsAddress != "")
            {
                // The SMS carries only the record type and client name, with no field values,
                // whatever the action was.
                await MyCode.Utils.SendSMS(smsAddress, "A NoticeType record is created or updated" + " by " + PartnerName + ".");

            }
        }

        /// <summary>
        /// Follows the same pattern as the other handlers, with more fields and an attachment-link
        /// section. NotifyAttachmentAfterPost also calls it for a parent record.
        /// </summary>
        public static async Task NotifyAfterPost(Notify r, MyCode.Utils.CrudAction p, string DatabaseName, bool useNoUser)
        {
            string PartnerName = MyCode.Utils.GetClientName();

            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(r._TableName, r.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = "A Notify record is created or updated. ";
                body = body + "Entry ID is " + r.EntryID.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Create)
                    body = body + "Created by " + r.CreatedBy.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Edit)
                    body = body + "Edited by " + r.UpdatedBy.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Delete)
                    body = body + "Deleted by " + r.UpdatedBy.ToString() + "; ";

                body = body + "NotifyName: " + r.NotifyName + "; ";
                body = body + "Sender: " + r.Sender.ToString() + "; ";
                // The frequency appears only when FrequencyFK has a value, written as "id/name"
                // from the related frequency's FrequencyName.
                if (r.FrequencyFK.HasValue) body = body + "FrequencyFK: " + r.FrequencyFK.ToString() + "/" + r.FrequencyFrequencyFK.FrequencyName + "; ";
                body = body + "ByEmail: " + r.ByEmail.ToString() + "; ";
                body = body + "BySms: " + r.BySms.ToString() + "; ";
                body = body + "ByPush: " + r.ByPush.ToString() + "; ";
                if (r.SysRef != null) body = body + "SysRef: " + r.SysRef + "; ";
                // The attachment query runs here only to test for any rows and runs again below to
                // walk them.
                if ((await r.NotifyAttachmentNotifyFKs("EntryID,Filename")).Any())
                {
                    // Maps the virtual folder AttachedDocuments/<client name>/<EntryID> under the
                    // site root to a physical path. If that folder is missing, no links are added.
                    string x = System.Web.HttpContext.Current.Server.MapPath(@"~\AttachedDocuments\" + PartnerName + "/" + r.EntryID.ToString());
                    if (Directory.Exists(x))
                    {
                        body += "Attachment Links: ";
                        string x1 = System.Web.HttpContext.Current.Server.MapPath(@"~\");
                        string x2 = System.Web.HttpContext.Current.Request.Url.Scheme + @"://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string y = x.Replace(x1, x2).Replace(@"\", @"/");

                        var Docs = await r.NotifyAttachmentNotifyFKs("EntryID,Filename");
                        foreach (var doc in Docs)
                        {
                            // Null rows and rows whose file is not in the folder are skipped, so
                            // only files present on disk get links.
                            if (doc is null) continue;

                            if (!File.Exists(Path.Combine(x, doc.Filename))) continue;

                            // UrlEncode writes spaces as '+', which is replaced with %20. For
                            // example, "my file.pdf" becomes my%20file.pdf.
                            string l = y + @"/" + System.Web.HttpUtility.UrlEncode(doc.Filename).Replace(@"+", "%20");
                            // Each link starts on a new line via <br>, with the URL used as both
                            // target and text.
                            body = body + "<br><a href=\"" + l + "\">" + l + "</a>";
                        }
                    }
                }

                string currentuserEmail = emailAddress;
                string currentuserEmail2 = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(currentuserEmail, currentuserEmail2, "", "", body, PartnerName.ToUpper() + ": Notify Alert", true);
            }

            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "A Notify record is created or updated" + " by " + PartnerName + ".");

            }
        }

        /// <summary>
        /// Same pattern as NoticeTypeAfterPost, adding the IsRequired flag to the body.
        /// </summary>
        public static async Task NotifyAttachmentTypeAfterPost(NotifyAttachmentType r, MyCode.Utils.CrudAction p, string DatabaseName, bool useNoUser)
        {
            string PartnerName = MyCode.Utils.GetClientName();

            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(r._TableName, r.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = "A NotifyAttachmentType record is created or updated. ";
                body = body + "Entry ID is " + r.EntryID.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Create)
                    body = body + "Created by " + r.CreatedBy.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Edit)
                    body = body + "Edited by " + r.UpdatedBy.ToString() + "; ";
                if (p == MyCode.Utils.CrudAction.Delete)
                    body = body + "Deleted by " + r.UpdatedBy.ToString() + "; ";

                body = body + "NotifyAttachmentTypeName: " + r.NotifyAttachmentTypeName + "; ";
                body = body + "IsRequired: " + r.IsRequired.ToString() + "; ";

                string currentuserEmail = emailAddress;
                string currentuserEmail2 = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(currentuserEmail, currentuserEmail2, "", "", body, PartnerName.ToUpper() + ": NotifyAttachmentType Alert", true);
            }

            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "A NotifyAttachmentType record is created or updated" + " by " + PartnerName + ".");

            }
        }

        public static async Task NotifyAttachmentAfterPost(NotifyAttachment r, MyCode.Utils.CrudAction p, string DatabaseName, bool useNoUser)
        {
            string PartnerName = MyCode.Utils.GetClientName();

            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(r._TableName, r.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // Only a positive NotifyFK leads to the parent's alert. That alert uses the
                // parent's own address lookup and the same action value p, so it lists the
                // parent's attachment links.
                if (r.NotifyFK > 0)
                {
                    await NotifyAfterPost(r.NotifyNotifyFK, p, DatabaseName, useNoUser);
                }
            }

            // The attachment's own SMS is still sent, independent of whether the parent alert ran.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "A NotifyAttachment record is created or updated" + " by " + PartnerName + ".");

            }
        }

    }
}
