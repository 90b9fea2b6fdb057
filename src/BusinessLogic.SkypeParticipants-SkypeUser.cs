/*
 * Sends notifications after create, edit or delete on participant, topic and user records, and
 * guards user creation against a session mismatch. Each SendMailNotification method looks up an
 * email address and an SMS address for the record's table name and entry id. It builds an HTML
 * body from the record's fields, escaping values through ToEmailHtml, and mails it to the
 * looked-up address with the current user's email as CC. It then sends a fixed SMS when an SMS
 * address was found. The two channels are independent, so an empty address skips only its own
 * channel.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region new feature

        /// <summary>
        /// Builds the participant notification from the topic and user keys, the date added and the
        /// participant id, then sends the email and the SMS.
        /// </summary>
        public static async Task SendMailNotificationSkypeParticipants(SkypeParticipants OBJECT, Utils.CrudAction Action, string Moreinfo = "", bool DM = true)
        {
            // The client name appears both in the email subject and in the SMS text.
            string sClient = Utils.GetClientName();
            string EmailFrom = "";
            string SMSFrom = "";

            (EmailFrom, SMSFrom) = await Utils.GetEmailSmsAddress(OBJECT._TableName, OBJECT.EntryID, EmailFrom, SMSFrom);

            // An empty EmailFrom means no email recipient was resolved for this table and entry,
            // so the email is skipped, but the SMS check below still runs.
            if (EmailFrom != "")
            {
                string EmailMessage;

                EmailMessage = "A new Transaction was created on the platform with the following information: <br />";
                EmailMessage += "EntryID: " + OBJECT.EntryID + "<br />";
                // At most one actor line is added. Delete reports UpdatedBy under the "Updated By"
                // label, and any other action value adds no actor line.
                if (Action == Utils.CrudAction.Create) EmailMessage += "Created By: " + ToEmailHtml(OBJECT.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) EmailMessage += "Updated By: " + ToEmailHtml(OBJECT.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) EmailMessage += "Updated By: " + ToEmailHtml(OBJECT.UpdatedBy) + "<br />";
                EmailMessage += "SkypeTopicFK: " + ToEmailHtml(OBJECT.SkypeTopicFK) + "<br />";
                EmailMessage += "SkypeUserFK: " + ToEmailHtml(OBJECT.SkypeUserFK) + "<br />";
                // The "yyy" specifier pads the year to at least three digits, so four-digit years
                // print in full next to the abbreviated month name.
                EmailMessage += "DateAdded: " + OBJECT.DateAdded.ToString("dd-MMM-yyy") + "<br />";
                EmailMessage += "ParticipantsID: " + ToEmailHtml(OBJECT.ParticipantsID) + "<br />";
                // SysRef is the only field omitted when null. Other null fields still get their
                // label, because ToEmailHtml turns null into an empty string.
                if (OBJECT.SysRef != null) EmailMessage += "SysRef: " + ToEmailHtml(OBJECT.SysRef) + "<br />";
                var emailTo = EmailFrom;
                // The current user's email goes in CC, so whoever made the change also receives
                // the notification.
                var emailCc = await CommonBusinessLogic.GetUserEmail();


                // The subject wraps the upper-cased client name in brackets: a client name of
                // "demo" gives "[DEMO] Notification".
                await Utils.SendMail(emailTo, emailCc, "", "", EmailMessage, "[" + sClient.ToUpper() + "] Notification", true, "");

                emailTo = null;
                emailCc = null;
                EmailMessage = null;
            }
            // The SMS text is fixed and carries no record fields. Only the client name varies.
            if (SMSFrom != "")
            {
                await Utils.SendSMS(SMSFrom, "Hello, transaction was carried out on the " + sClient + " platform. Kindly confirm.",
                   "", "00000000000", "", "");
            }

        }
        public static async Task SendMailNotificationTopicCase(SkypeTopic OBJECT, Utils.CrudAction Action)
        {
        }
        /// <summary>
        /// Follows the same flow as the participant notification with topic fields. IsExternal goes
        /// through Convert.ToString, so a boolean renders as "True" or "False".
        /// </summary>
        public static async Task SendMailNotificationSkypeTopic(SkypeTopic OBJECT, Utils.CrudAction Action, string Moreinfo = "", bool DM = true)
        {

            string sClient = Utils.GetClientName();
            string EmailFrom = "";
            string SMSFrom = "";
            (EmailFrom, SMSFrom) = await Utils.GetEmailSmsAddress(OBJECT._TableName, OBJECT.EntryID, EmailFrom, SMSFrom);

            if (EmailFrom != "")
            {
                string EmailMessage;

                EmailMessage = "A new Transaction was created on the platform with the following information: <br />";
                EmailMessage += "EntryID: " + OBJECT.EntryID + "<br />";
                if (Action == Utils.CrudAction.Create) EmailMessage += "Created By: " + ToEmailHtml(OBJECT.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) EmailMessage += "Updated By: " + ToEmailHtml(OBJECT.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) EmailMessage += "Updated By: " + ToEmailHtml(OBJECT.UpdatedBy) + "<br />";
                EmailMessage += "TopicName: " + ToEmailHtml(OBJECT.TopicName) + "<br />";
                EmailMessage += "StartedBy: " + ToEmailHtml(OBJECT.StartedBy) + "<br />";
                EmailMessage += "DateStarted: " + OBJECT.DateStarted.ToString("dd-MMM-yyy") + "<br />";
                EmailMessage += "ConversationsID: " + ToEmailHtml(OBJECT.ConversationsID) + "<br />";
                EmailMessage += "IsExternal: " + ToEmailHtml(OBJECT.IsExternal) + "<br />";
                if (OBJECT.SysRef != null) EmailMessage += "SysRef: " + ToEmailHtml(OBJECT.SysRef) + "<br />";
                var emailTo = EmailFrom;
                var emailCc = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(emailTo, emailCc, "", "", EmailMessage, "[" + sClient.ToUpper() + "] Notification", true, "");

                emailTo = null;
                emailCc = null;
                EmailMessage = null;
            }
            if (SMSFrom != "")
            {
                await Utils.SendSMS(SMSFrom, "Hello, transaction was carried out on the " + sClient + " platform. Kindly confirm.",
                   "", "00000000000", "", "");
            }

        }
        /// <summary>
        /// Acts as a guard rather than a notifier. The session user id defaults to "0" when absent,
        /// and only Create is checked. A null UserDataFK never equals the int id, so a Create with
        /// no UserDataFK throws. Edit and Delete always pass.
        /// </summary>
        public static async Task SendMailNotificationUserCase(SkypeUser OBJECT, Utils.CrudAction Action)
        {
            int UserID = Convert.ToInt32(Utils.GetSessionValue(Sessions.UserEntryID, "0"));
            if (OBJECT.UserDataFK != UserID && Action == Utils.CrudAction.Create)
            {
                throw new Exception("Access Denied, please sign out then login again");
            }
        }
        /// <summary>
        /// Follows the same flow as the other notifiers with the user's SkypeId and UserDataFK.
        /// </summary>
        public static async Task SendMailNotificationSkypeUser(SkypeUser OBJECT, Utils.CrudAction Action, string Moreinfo = "", bool DM = true)
        {

            string sClient = Utils.GetClientName();
            string EmailFrom = "";
            string SMSFrom = "";
            (EmailFrom, SMSFrom) = await Utils.GetEmailSmsAddress(OBJECT._TableName, OBJECT.EntryID, EmailFrom, SMSFrom);

            if (EmailFrom != "")
            {
                string EmailMessage;

                EmailMessage = "A new Transaction was created on the platform with the following information: <br />";
                EmailMessage += "EntryID: " + OBJECT.EntryID + "<br />";
                if (Action == Utils.CrudAction.Create) EmailMessage += "Created By: " + ToEmailHtml(OBJECT.CreatedBy) + "<br />";
                if (Action == Utils.CrudAction.Edit) EmailMessage += "Updated By: " + ToEmailHtml(OBJECT.UpdatedBy) + "<br />";
                if (Action == Utils.CrudAction.Delete) EmailMessage += "Updated By: " + ToEmailHtml(OBJECT.UpdatedBy) + "<br />";
                EmailMessage += "SkypeId: " + ToEmailHtml(OBJECT.SkypeId) + "<br />";
                // UserDataFK is printed only when it has a value and is not HTML-escaped. The "n0"
                // format adds group separators and no decimals, so 12345 prints as "12,345" under
                // an en-US culture.
                if (OBJECT.UserDataFK.HasValue) EmailMessage += "UserDataFK: " + OBJECT.UserDataFK.Value.ToString("n0") + "<br />";
                if (OBJECT.SysRef != null) EmailMessage += "SysRef: " + ToEmailHtml(OBJECT.SysRef) + "<br />";
                var emailTo = EmailFrom;
                var emailCc = await CommonBusinessLogic.GetUserEmail();


                await Utils.SendMail(emailTo, emailCc, "", "", EmailMessage, "[" + sClient.ToUpper() + "] Notification", true, "");

                emailTo = null;
                emailCc = null;
                EmailMessage = null;
            }
            if (SMSFrom != "")
            {
                await Utils.SendSMS(SMSFrom, "Hello, transaction was carried out on the " + sClient + " platform. Kindly confirm.",
                   "", "00000000000", "", "");
            }

        }
        #endregion

        /// <summary>
        /// Converts any value to text and HTML-encodes it, so a value such as "&lt;b&gt;" shows
        /// literally as "&amp;lt;b&amp;gt;" in the mail body instead of becoming markup.
        /// Convert.ToString maps null to an empty string.
        /// </summary>
        private static string ToEmailHtml(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

    }
}
