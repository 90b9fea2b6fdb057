/*
 * Sends email and SMS notices after UserData, UserDataAttachment, UserDataAttachmentType and
 * UserDevice records are saved, and runs a customer check for UserDevice. Each four-argument
 * overload asks Utils.GetEmailSmsAddress for addresses tied to the record's table and EntryID. A
 * non-empty email gets an HTML body with text fields HTML-encoded and passwords masked, and the
 * current user is added as BCC. A non-empty mobile number gets a fixed SMS. The two channels are
 * checked independently, so a save can send both, either or neither. The attachment overload
 * builds no body of its own and hands the parent UserData to the UserData overload.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Linq;
using System.Data.OleDb;
using System.Net.Mail;
using System.Web;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using System.IO;
using System.Net.Http;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the UserData notice in order: the header and actor line, then the fields, then
        /// links to any attachment files that still exist on disk under the client's upload folder.
        /// </summary>
        public static async Task NotifyAfterPost(UserData T, CrudAction Action, string message, bool SendMessageToChat)
        {
            // The client name is used three times: in the upload path, in the mail subject
            // (upper-cased) and in the SMS text.
            string ClientName = Utils.GetClientName();
            // Both start empty and are replaced by the lookup result; an empty string for either
            // one means that channel is skipped.
            string Email = "", Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(T._TableName, T.EntryID, Email, Mobile);
            if (Email != "")
            {
                string MailBody = "<p><strong>UserData :</strong></p>";
                MailBody = MailBody + "EntryID:" + T.EntryID + "<br/>";
                // Only the line matching the action is added, and a delete reports UpdatedBy as
                // the deleter; any other action value adds no actor line.
                if (Action == CrudAction.Create) MailBody = MailBody + "CreatedBy: " + HttpUtility.HtmlEncode(T.CreatedBy) + "<br/>";
                if (Action == CrudAction.Edit) MailBody = MailBody + "UpdatedBy: " + HttpUtility.HtmlEncode(T.UpdatedBy) + "<br/>";
                if (Action == CrudAction.Delete) MailBody = MailBody + "DeletedBy: " + HttpUtility.HtmlEncode(T.UpdatedBy) + "<br/>";
                MailBody = MailBody + "Email: " + HttpUtility.HtmlEncode(T.Email) + "<br/>";
                MailBody = MailBody + "FirstName: " + HttpUtility.HtmlEncode(T.FirstName) + "<br/>";
                // Optional text fields are added only when non-null, so absent values leave no
                // empty label.
                if (T.MiddleName != null) MailBody = MailBody + "MiddleName: " + HttpUtility.HtmlEncode(T.MiddleName) + "<br/>";
                MailBody = MailBody + "LastName: " + HttpUtility.HtmlEncode(T.LastName) + "<br/>";
                if (T.DisplayName != null) MailBody = MailBody + "DisplayName: " + HttpUtility.HtmlEncode(T.DisplayName) + "<br/>";
                // The "N0" format adds group separators and no decimals, so 1234 shows as "1,234"
                // under a culture that uses commas.
                if (T.TitleFK != null) MailBody = MailBody + "RecordTypeFK: " + T.TitleFK.Value.ToString("N0") + "<br/>";
                MailBody = MailBody + "BirthDate: " + T          .BirthDate.ToString("dd-MM-yyyy") + "<br/>";
                if (T.CompanyName != null) MailBody = MailBody + "CompanyName: " + HttpUtility.HtmlEncode(T.CompanyName) + "<br/>";
                // Booleans joined to a string render as "True" or "False".
                MailBody = MailBody + "IsAdmin: " + T            .IsAdmin + "<br/>";
                MailBody = MailBody + "IsActive: " + T           .IsActive + "<br/>";
                MailBody = MailBody + "IsEmailVerified: " + T    .IsEmailVerified + "<br/>";
                MailBody = MailBody + "IsSuspended: " + T        .IsSuspended + "<br/>";
                MailBody = MailBody + "IsAgreeWithTermsAndConditions: " + T.IsAgreeWithTermsAndConditions + "<br/>";
                MailBody = MailBody + "IsSubscribeToNewsLetter: " + T    .IsSubscribeToNewsLetter + "<br/>";
                if (T.EmailGuid != null) MailBody = MailBody + "EmailGuid: " + HttpUtility.HtmlEncode(T.EmailGuid) + "<br/>";
                // For password fields only their presence is shown; the stored value is never
                // written into the body.
                if (T.Password != null) MailBody = MailBody + "Password: " + "********" + "<br/>";
                if (T.ReadOnlyPassword != null) MailBody = MailBody + "ReadOnlyPassword: " + "********" + "<br/>";
                if (T.SmsPassword != null) MailBody = MailBody + "SmsPassword: " + "********" + "<br/>";
                if (T.ipAddress != null) MailBody = MailBody + "ipAddress: " + HttpUtility.HtmlEncode(T.ipAddress) + "<br/>";
                MailBody = MailBody + "IsEmployee: " + T         .IsEmployee + "<br/>";
                MailBody = MailBody + "IsCustomer: " + T         .IsCustomer + "<br/>";
                if (T.DeviceToken != null) MailBody = MailBody + "DeviceToken: " + HttpUtility.HtmlEncode(T.DeviceToken) + "<br/>";
                if (T.SysRef != null) MailBody = MailBody + "SysRef: " + HttpUtility.HtmlEncode(T.SysRef) + "<br/>";

                var T_UserDataAttachmentUserDataFKs = await T.UserDataAttachmentUserDataFKs();
                // The attachment section is built only when the record has at least one attachment
                // row.
                if (T_UserDataAttachmentUserDataFKs.Any())
                {
                    T_UserDataAttachmentUserDataFKs=null;
                    // MapPath needs a live request context, so this overload must run inside a web
                    // request when attachments exist.
                    string Path = HttpContext.Current.Server.MapPath("/Uploads/" + ClientName + "/" + T.EntryID);
                    // Without the folder there is no heading and no links, even though attachment
                    // rows exist.
                    if (Directory.Exists(Path))
                    {
                        MailBody = MailBody + "<p><strong>Attached Documents :</strong><br/>";
                        string FilePath = HttpContext.Current.Server.MapPath("/Uploads/");
                        string UrlPath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Uploads/";
                        string SharableLink = Path.Replace(FilePath, UrlPath).Replace(@"\", "/");

                        var T_UserDataAttachmentUserDataFKs2 = await T.UserDataAttachmentUserDataFKs();
                        foreach (var Item in T_UserDataAttachmentUserDataFKs2)
                        {
                            if(Item == null) continue;
                            // Rows whose file is gone from the folder are skipped, so every link
                            // points to a file that exists when the mail is built.
                            if (!File.Exists(System.IO.Path.Combine(Path, Item.Filename))) continue;
                            // UrlEncode turns spaces into "+", which a path does not read as a
                            // space, so they become %20: "my file.pdf" gives "my%20file.pdf".
                            string url = SharableLink + "/" + System.Web.HttpUtility.UrlEncode(Item.Filename).Replace("+", "%20");
                            // The link is attribute-encoded for href and HTML-encoded for the
                            // visible text, so a quote or angle bracket in a file name cannot
                            // break the markup.
                            MailBody = MailBody + @"<p>Filename : <a href='" + HttpUtility.HtmlAttributeEncode(url) + @"' target='_blank'>" + HttpUtility.HtmlEncode(url) + @"</a><p/>";
                            url = null;
                        }
                        FilePath = null;
                        UrlPath = null;
                        SharableLink = null;
                    }
                    Path = null;
                }
                string RecepintEmail = Email;
                // The signed-in user's address is added as BCC, so the actor gets a copy of every
                // notice.
                string BCCEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(RecepintEmail, BCCEmail, "", "", MailBody, "Notification - " + ClientName.ToUpper() + "-UserData", true);
                RecepintEmail = null;
                BCCEmail = null;
                MailBody = null;
            }
            // The SMS goes out whether or not an email was sent, and its text names no fields or
            // action.
            if(Mobile != "") //Mobile Check
            {
                await Utils.SendSMS(Mobile,"Dear Customer, Your UserData at " + ClientName + " is being updated. Thanks","","NorthwindSms", "", "");
            }
        }
        /// <summary>
        /// This two-argument overload does nothing, so a call that picks it sends no notice.
        /// </summary>
        public static async Task NotifyAfterPost(UserDataAttachment T, CrudAction Action)
        {
        }
        /// <summary>
        /// An attachment notice re-sends the parent UserData notice instead of describing the
        /// attachment itself.
        /// </summary>
        public static async Task NotifyAfterPost(UserDataAttachment T, CrudAction Action, string message, bool SendMessageToChat)
        {
            string ClientName = Utils.GetClientName();
            string Email = "", Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(T._TableName, T.EntryID, Email, Mobile);
            if (Email != "")
            {
                // The parent overload runs its own address lookup on the parent's table and
                // EntryID, so it may send another email and SMS besides the SMS below; a
                // UserDataFK of zero or less skips the parent notice.
                if (T.UserDataFK > 0) await NotifyAfterPost(T.UserDataUserDataFK, Action, message, SendMessageToChat);
            }
            if(Mobile != "") //Mobile Check
            {
                await Utils.SendSMS(Mobile,"Dear Customer, Your UserDataAttachment at " + ClientName + " is being updated. Thanks","","NorthwindSms", "", "");
            }
        }
        /// <summary>
        /// Same flow as UserData, but the body lists only the type name and IsRequired, with no
        /// attachment links.
        /// </summary>
        public static async Task NotifyAfterPost(UserDataAttachmentType T, CrudAction Action, string message, bool SendMessageToChat)
        {
            string ClientName = Utils.GetClientName();
            string Email = "", Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(T._TableName, T.EntryID, Email, Mobile);
            if (Email != "")
            {
                string MailBody = "<p><strong>UserDataAttachmentType :</strong></p>";
                MailBody = MailBody + "EntryID:" + T.EntryID + "<br/>";
                if (Action == CrudAction.Create) MailBody = MailBody + "CreatedBy: " + HttpUtility.HtmlEncode(T.CreatedBy) + "<br/>";
                if (Action == CrudAction.Edit) MailBody = MailBody + "UpdatedBy: " + HttpUtility.HtmlEncode(T.UpdatedBy) + "<br/>";
                if (Action == CrudAction.Delete) MailBody = MailBody + "DeletedBy: " + HttpUtility.HtmlEncode(T.UpdatedBy) + "<br/>";
                MailBody = MailBody + "UserDataAttachmentTypeName: " + HttpUtility.HtmlEncode(T.UserDataAttachmentTypeName) + "<br/>";
                MailBody = MailBody + "IsRequired: " + T.IsRequired + "<br/>";
                string RecepintEmail = Email;
                string BCCEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(RecepintEmail, BCCEmail, "", "", MailBody, "Notification - " + ClientName.ToUpper() + "-UserDataAttachmentType", true);
                RecepintEmail = null;
                BCCEmail = null;
                MailBody = null;
            }
            if(Mobile != "") //Mobile Check
            {
                await Utils.SendSMS(Mobile,"Dear Customer, Your UserDataAttachmentType at " + ClientName + " is being updated. Thanks","","NorthwindSms", "", "");
            }
        }
        public static async Task NotifyAfterPost(UserDataAttachmentType T, CrudAction Action)
        {
        }
        /// <summary>
        /// The only work done here is the customer check, and an exception from ValidateCustomer
        /// goes on to the caller.
        /// </summary>
        public static async Task NotifyAfterPost(UserDevice T, CrudAction Action)
        {
            await CommonBusinessLogic.ValidateCustomer(T.CustomerCustomerFK);
        }
        /// <summary>
        /// The UserDevice notice carries only EntryID and the actor, and the action name appears in
        /// both the subject and the SMS.
        /// </summary>
        public static async Task NotifyAfterPost(UserDevice T, CrudAction Action, string message, bool SendMessageToChat)
        {
            string ClientName = Utils.GetClientName();
            string Email = "", Mobile = "";
            (Email, Mobile) = await Utils.GetEmailSmsAddress(T._TableName, T.EntryID, Email, Mobile);
            if (Email != "")
            {
                string MailBody = "EntryID:" + T.EntryID + "<br/>";
                if (Action == CrudAction.Create) MailBody = MailBody + "CreatedBy: " + HttpUtility.HtmlEncode(T.CreatedBy) + "<br/>";
                if (Action == CrudAction.Edit) MailBody = MailBody + "UpdatedBy: " + HttpUtility.HtmlEncode(T.UpdatedBy) + "<br/>";
                if (Action == CrudAction.Delete) MailBody = MailBody + "DeletedBy: " + HttpUtility.HtmlEncode(T.UpdatedBy) + "<br/>";
                string RecepintEmail = Email;
                string BCCEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject prefix comes from the "EmailSubject" config value, and the enum name
                // goes at the end, e.g. prefix + "CLIENTA-UserDevice-Edit".
                await Utils.SendMail(RecepintEmail, BCCEmail, "", "", MailBody, Utils.GetConfigValue("EmailSubject") + ClientName.ToUpper() + "-UserDevice-"+ Action, true);
                RecepintEmail = null;
                BCCEmail = null;
                MailBody = null;
            }
            if(Mobile != "") //Mobile Check
            {
                // The enum name is put straight into the sentence, e.g. "is being Delete .
                // Thanks".
                await Utils.SendSMS(Mobile,"Dear Customer, Your UserDevice at " + ClientName + " is being "+ Action +" . Thanks","","NorthwindSms", "", "");
            }
            Email = null;
            Mobile = null;
        }
    }
}
