/*
 * Sends email and SMS notices when a WebServiceLogging, ErrorLogging, Events, EventsActivity or
 * EventsFare record is created, edited or deleted. Each SendEmailSms_ method first asks
 * Utils.GetEmailSmsAddress for an email address and a cellphone number keyed by the record's
 * _TableName and EntryID. It then builds an HTML-style body from the record's fields and mails it
 * with a subject made from the upper-cased client name, and separately sends a short SMS. The
 * methods share no state; each one reads the client name and the current user's email afresh on
 * every call.
 */
using ErpWeb.Services.MyCode;

using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Net;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Only one actor line is added to the body, chosen by crudAction: Create reports
        /// CreatedBy, while Edit and Delete both report UpdatedBy under different labels. For
        /// example, a Delete with UpdatedBy 7 adds "Deleted By: 7".
        /// </summary>
        static async Task SendEmailSms_WebServiceLogging(WebServiceLogging cmd, Utils.CrudAction crudAction)
        {

            string clientName;
            // The client name is read once and used twice: upper-cased in the email subject and as
            // it stands in the SMS text.
            clientName = MyCode.Utils.GetClientName();
            var emailAdd = "";
            // Both values start as empty strings and are passed into the lookup, which returns the
            // pair that replaces them.
            var cellphoneNo = "";
            (emailAdd, cellphoneNo) = await Utils.GetEmailSmsAddress(cmd._TableName, cmd.EntryID,
                emailAdd, cellphoneNo);

            // Email goes out only when the lookup returned a non-empty address. The SMS check
            // below is independent, so a record can trigger an email, an SMS, both or neither.
            if (emailAdd != "")
            {
                #region Email

                string body = "A WebServiceLogging has been created/updated/deleted.";

                body += "<br />ID: " + cmd.EntryID.ToString();
                if (crudAction == CrudAction.Create)
                    body += "<br />Created By: " + cmd.CreatedBy.ToString();
                if (crudAction == CrudAction.Edit)
                    body += "<br />Updated By: " + cmd.UpdatedBy.ToString();
                if (crudAction == CrudAction.Delete)
                    body += "<br />Deleted By: " + cmd.UpdatedBy.ToString();
                // Lines are joined with <br /> tags, so free-text fields go through
                // WebUtility.HtmlEncode, which turns characters such as < and & into entities;
                // "a<b" becomes "a&lt;b" and cannot break the markup. IDs and dates are appended
                // unencoded.
                body += "<br />Source Url: " + WebUtility.HtmlEncode(cmd.SourceUrl);
                body += "<br />Destination Url: " + WebUtility.HtmlEncode(cmd.DestinationUrl);
                // This format uses the 24-hour clock, so 2:05:09 PM prints as 14:05:09.
                body += "<br />Time Sent: " + cmd.TimeSent.ToString("yyyy-MM-dd HH:mm:ss");
                // Username and ResponseDump get a line only when they are non-null, but
                // RequestDump always gets its labelled line.
                if (cmd.Username != null)
                    body += "<br />Username: " + WebUtility.HtmlEncode(cmd.Username);
                body += "<br />Request Dump: " + WebUtility.HtmlEncode(cmd.RequestDump);
                if (cmd.ResponseDump != null)
                    body += "<br />Response Dump: " + WebUtility.HtmlEncode(cmd.ResponseDump);
                var email = "";
                email = emailAdd;

                // The current user's address from CommonBusinessLogic.GetUserEmail is the second
                // SendMail argument, next to the looked-up address. The subject is the upper-cased
                // client name plus the type name, so a client name "demo" gives "DEMO -
                // WebServiceLogging".
                string uEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, uEmail, "", "",
                     body, clientName.ToUpper() + " - WebServiceLogging", true);

                #endregion
            }
            if (cellphoneNo != "")
            {
                #region SMS

                // The SMS carries only the type name and the client name, none of the record's
                // fields. Apart from the looked-up number, every other argument is a fixed
                // literal.
                await Utils.SendSMS(cellphoneNo, "A WebServiceLogging has been created/updated/deleted on " + clientName + ". ", "", "+65", "", "");

                #endregion
            }
        }


        static async Task CustomActions_ErrorLogging(ErrorLogging cmd, Utils.CrudAction crudAction)
        {
        }


        /// <summary>
        /// Follows the same lookup, email and SMS pattern as the WebServiceLogging method, with a
        /// body built from the error record's fields.
        /// </summary>
        static async Task SendEmailSms_ErrorLogging(ErrorLogging cmd, Utils.CrudAction crudAction, string extraMessage, bool notify)
        {

            string clientName;
            clientName = MyCode.Utils.GetClientName();
            var emailAdd = "";
            var cellphoneNo = "";
            (emailAdd, cellphoneNo) = await Utils.GetEmailSmsAddress(cmd._TableName, cmd.EntryID,
                emailAdd, cellphoneNo);

            if (emailAdd != "")
            {
                #region Email

                string body = "A ErrorLogging has been created/updated/deleted.";

                body += "<br />ID: " + cmd.EntryID.ToString();
                if (crudAction == CrudAction.Create)
                    body += "<br />Created By: " + cmd.CreatedBy.ToString();
                if (crudAction == CrudAction.Edit)
                    body += "<br />Updated By: " + cmd.UpdatedBy.ToString();
                if (crudAction == CrudAction.Delete)
                    body += "<br />Deleted By: " + cmd.UpdatedBy.ToString();
                // UserDataFK is always printed, while MenuName and SysRef are printed only when
                // they are non-null.
                body += "<br />User Data FK: " + cmd.UserDataFK.ToString();
                body += "<br />Error date: " + cmd.Errordate.ToString("yyyy-MM-dd HH:mm:ss");
                if (cmd.MenuName != null)
                    body += "<br />Menu Name: " + WebUtility.HtmlEncode(cmd.MenuName);
                body += "<br />Error Message: " + WebUtility.HtmlEncode(cmd.ErrorMessage);
                // DateResolved is optional and printed only when it has a value. It uses a
                // day-first, 12-hour format with an AM/PM designator, unlike the 24-hour Errordate
                // above, so the two times in one email read differently.
                if (cmd.DateResolved.HasValue)
                    body += "<br />Date Resolved: " + cmd.DateResolved.Value.ToString("d/MM/yyyy h:mm:ss tt + z:00");
                if (cmd.SysRef != null)
                    body += "<br />Sys Ref: " + WebUtility.HtmlEncode(cmd.SysRef);
                var email = "";
                email = emailAdd;

                string uEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, uEmail, "", "",
                     body, clientName.ToUpper() + " - ErrorLogging", true);

                #endregion
            }
            if (cellphoneNo != "")
            {
                #region SMS

                await Utils.SendSMS(cellphoneNo, "A ErrorLogging has been created/updated/deleted on " + clientName + ". ", "", "+65", "", "");

                #endregion
            }
        }


        static async Task CustomActions_Events(Events cmd, Utils.CrudAction crudAction)
        {
        }


        /// <summary>
        /// The body for an event holds only the ID, the actor line chosen by crudAction and the
        /// HTML-encoded EventName.
        /// </summary>
        static async Task SendEmailSms_Events(Events cmd, Utils.CrudAction crudAction, string extraMessage, bool notify)
        {

            string clientName;
            clientName = MyCode.Utils.GetClientName();
            var emailAdd = "";
            var cellphoneNo = "";
            (emailAdd, cellphoneNo) = await Utils.GetEmailSmsAddress(cmd._TableName, cmd.EntryID,
                emailAdd, cellphoneNo);

            if (emailAdd != "")
            {
                #region Email

                string body = "A Events has been created/updated/deleted.";

                body += "<br />ID: " + cmd.EntryID.ToString();
                if (crudAction == CrudAction.Create)
                    body += "<br />Created By: " + cmd.CreatedBy.ToString();
                if (crudAction == CrudAction.Edit)
                    body += "<br />Updated By: " + cmd.UpdatedBy.ToString();
                if (crudAction == CrudAction.Delete)
                    body += "<br />Deleted By: " + cmd.UpdatedBy.ToString();
                // EventName is appended without a null check; a null value leaves the label with
                // nothing after it.
                body += "<br />Event Name: " + WebUtility.HtmlEncode(cmd.EventName);
                var email = "";
                email = emailAdd;

                string uEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, uEmail, "", "",
                     body, clientName.ToUpper() + " - Events", true);

                #endregion
            }
            if (cellphoneNo != "")
            {
                #region SMS

                await Utils.SendSMS(cellphoneNo, "A Events has been created/updated/deleted on " + clientName + ". ", "", "+65", "", "");

                #endregion
            }
        }


        static async Task CustomActions_EventsActivity(EventsActivity cmd, Utils.CrudAction crudAction)
        {
        }


        /// <summary>
        /// An activity's body always includes EventsFK, the number of the event it belongs to.
        /// EventDate and SysRef appear only when they are present.
        /// </summary>
        static async Task SendEmailSms_EventsActivity(EventsActivity cmd, Utils.CrudAction crudAction, string extraMessage, bool notify)
        {

            string clientName;
            clientName = MyCode.Utils.GetClientName();
            var emailAdd = "";
            var cellphoneNo = "";
            (emailAdd, cellphoneNo) = await Utils.GetEmailSmsAddress(cmd._TableName, cmd.EntryID,
                emailAdd, cellphoneNo);

            if (emailAdd != "")
            {
                #region Email

                string body = "A EventsActivity has been created/updated/deleted.";

                body += "<br />ID: " + cmd.EntryID.ToString();
                if (crudAction == CrudAction.Create)
                    body += "<br />Created By: " + cmd.CreatedBy.ToString();
                if (crudAction == CrudAction.Edit)
                    body += "<br />Updated By: " + cmd.UpdatedBy.ToString();
                if (crudAction == CrudAction.Delete)
                    body += "<br />Deleted By: " + cmd.UpdatedBy.ToString();
                body += "<br />Events FK: " + cmd.EventsFK.ToString();
                // EventDate is nullable, so .Value is read only inside the HasValue check; it uses
                // the same 24-hour format as the other logging dates.
                if (cmd.EventDate.HasValue)
                    body += "<br />Event Date: " + cmd.EventDate.Value.ToString("yyyy-MM-dd HH:mm:ss");
                if (cmd.SysRef != null)
                    body += "<br />Sys Ref: " + WebUtility.HtmlEncode(cmd.SysRef);
                var email = "";
                email = emailAdd;

                string uEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, uEmail, "", "",
                     body, clientName.ToUpper() + " - EventsActivity", true);

                #endregion
            }
            if (cellphoneNo != "")
            {
                #region SMS

                await Utils.SendSMS(cellphoneNo, "A EventsActivity has been created/updated/deleted on " + clientName + ". ", "", "+65", "", "");

                #endregion
            }
        }


        static async Task CustomActions_EventsFare(EventsFare cmd, Utils.CrudAction crudAction)
        {
        }


        /// <summary>
        /// A fare's email body holds only the ID and the actor line chosen by crudAction; none of
        /// the fare's own fields are written out.
        /// </summary>
        static async Task SendEmailSms_EventsFare(EventsFare cmd, Utils.CrudAction crudAction, string extraMessage, bool notify)
        {

            string clientName;
            clientName = MyCode.Utils.GetClientName();
            var emailAdd = "";
            var cellphoneNo = "";
            (emailAdd, cellphoneNo) = await Utils.GetEmailSmsAddress(cmd._TableName, cmd.EntryID,
                emailAdd, cellphoneNo);

            // As in the other methods, an empty address skips the email while the SMS branch below
            // still runs on its own check.
            if (emailAdd != "")
            {
                #region Email

                string body = "A EventsFare has been created/updated/deleted.";

                body += "<br />ID: " + cmd.EntryID.ToString();
                if (crudAction == CrudAction.Create)
                    body += "<br />Created By: " + cmd.CreatedBy.ToString();
                if (crudAction == CrudAction.Edit)
                    body += "<br />Updated By: " + cmd.UpdatedBy.ToString();
                if (crudAction == CrudAction.Delete)
                    body += "<br />Deleted By: " + cmd.UpdatedBy.ToString();


                var email = "";
                email = emailAdd;

                string uEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix "EventsFare" matches the type name used in the body's first
                // sentence and in the SMS.
                await Utils.SendMail(email, uEmail, "", "",
                     body, clientName.ToUpper() + " - EventsFare", true);

                #endregion
            }
            if (cellphoneNo != "")
            {
                #region SMS

                // Sends the same fixed-text SMS as the other types, naming only EventsFare and the
                // client.
                await Utils.SendSMS(cellphoneNo, "A EventsFare has been created/updated/deleted on " + clientName + ". ", "", "+65", "", "");

                #endregion
            }
        }

    }
}
