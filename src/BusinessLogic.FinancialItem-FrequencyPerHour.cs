/*
 * Sends email and SMS notices when several record types are created, edited or deleted, and
 * declares empty CRUD hooks for others, inside the partial BusinessLogic class. Each
 * SendNotifications overload first asks Utils.GetEmailSmsAddress for recipients, using the
 * record's table name and entry id. It then builds an HTML body from the record's fields, mails it
 * from the current user's address and finally texts a one-line summary. The email step and the SMS
 * step are independent, and each is skipped when its recipient string comes back empty. The
 * OnCrudAction overloads shown have empty bodies and do nothing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Recipients must be fetched before anything else, because the two returned strings decide
        /// whether the email step, the SMS step, both or neither run. Any action that is neither
        /// Create nor Edit is worded as a deletion throughout.
        /// </summary>
        public static async Task SendNotifications(FinancialItem item, Utils.CrudAction action)
        {
            //This sends email and sms notifications if the client has specified them in SendEmailSmsNotifications table
            string clientName = Utils.GetClientName();
            // Both strings start empty and are passed in, then replaced by the tuple the lookup
            // returns. An empty string is the "no recipients" signal tested below.
            string EmailAddresses = "";
            string SmsNumbers = "";

            (EmailAddresses, SmsNumbers) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID,EmailAddresses,SmsNumbers);

            // Mail is built and sent only when the lookup returned at least one address.
            if (EmailAddresses != "")
            {
                string subject;
                string toAddresses;
                string body = null;
                #region create subject and body text
                // Create and Edit get their own subject, and every other action falls through to
                // the "deleted" wording.
                if (action == Utils.CrudAction.Create)
                    subject = "Financial Item was created in the system";
                else if (action == Utils.CrudAction.Edit)
                    subject = "Financial Item was edited in the system";
                else
                    subject = "Financial Item was deleted in the system";

                // The nested conditional repeats the subject's choice. For example, Edit produces
                // "has been edited:" after the greeting.
                body = "<p>Dear Sir/Madam</p><p>The following Financial Item has been " + ((action == Utils.CrudAction.Create)? "created": ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) +":</p>";
                body = body + "<p>Financial Item Id: " + item.EntryID.ToString()+"</p>";
                if (action == Utils.CrudAction.Create)
                    body = body + "<p>CreatedBy: " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit)
                    body = body + "<p>UpdatedBy: " + item.UpdatedBy.ToString() + "</p>";
                // For a deletion, the user shown is read from UpdatedBy under a DeletedBy label.
                // An action that is none of the three adds no user line, although the subject
                // still says deleted.
                if (action == Utils.CrudAction.Delete)
                    body = body + "<p>DeletedBy: " + item.UpdatedBy.ToString() + "</p>";
                // String concatenation turns a null name into nothing, so the paragraph still
                // appears with an empty value.
                body = body + "<p>FinancialItemName: " + item.FinancialItemName + "</p>";
                #endregion

                toAddresses = EmailAddresses;

                // The sender address is the current user's email, fetched only after the body is
                // complete.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                // The client name is upper-cased only in the subject. For a client named "east",
                // the subject becomes "Financial Item was created in the system from EAST". The
                // remaining arguments are empty strings and an empty array.
                await Utils.SendMail(toAddresses, fromAddress, "", "", body, subject + " from " + clientName.ToUpper(), true,"",new string[] {});
                toAddresses = null;
                fromAddress = null;
                body = null;
            }

            // SMS goes out whether or not an email was sent, and it uses the client name without
            // upper-casing.
            if (SmsNumbers != "")
            {

                // For an Edit by client "east", the text reads "Financial Item was edited in the
                // system from east."
                await Utils.SendSMS(SmsNumbers,  "Financial Item was " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) +" in the system from " + clientName + ".","","","","");
            }
        }

        /// <summary>
        /// With an empty body, awaiting this returns at once and nothing changes.
        /// </summary>
        public static async Task OnCrudAction(EmailReportHistory item, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same lookup, mail and SMS sequence as the FinancialItem overload, but adds
        /// optional fields that appear only when set. The id paragraph is labelled "Email Report
        /// Schedule Id" as written.
        /// </summary>
        public static async Task SendNotifications(EmailReportHistory item, Utils.CrudAction action)
        {
            //This sends email and sms notifications if the client has specified them in SendEmailSmsNotifications table
            string clientName = Utils.GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";

            (EmailAddresses, SmsNumbers) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddresses, SmsNumbers);

            if (EmailAddresses != "")
            {
                string subject;
                string toAddresses;
                string body = null;
                #region create subject and body text
                if (action == Utils.CrudAction.Create)
                    subject = "EmailReportHistory was created in the system";
                else if (action == Utils.CrudAction.Edit)
                    subject = "EmailReportHistory was edited in the system";
                else
                    subject = "EmailReportHistory was deleted in the system";

                body = "<p>Dear Sir/Madam</p><p>The following EmailReportHistory has been " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) + ":</p>";
                body = body + "<p>Email Report Schedule Id: " + item.EntryID.ToString() + "</p>";
                if (action == Utils.CrudAction.Create)
                    body = body + "<p>CreatedBy: " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit)
                    body = body + "<p>UpdatedBy: " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete)
                    body = body + "<p>DeletedBy: " + item.UpdatedBy.ToString() + "</p>";
                // The foreign key is printed only when it has a value, so the "?? 0" fallback is
                // never reached here. ToString("") gives the default number format, so a key of 42
                // prints as "42".
                if ((item.EmailReportScheduleFK) != null)
                    body = body + "<p>EmailReportScheduleFK: " + (item.EmailReportScheduleFK??0).ToString("") + "</p>";
                // LastRunTime is always printed, in 24-hour form. An hour of 14 and a minute of 5
                // show as "14:05:00" after the date part.
                body = body + "<p>LastRunTime: " + item.LastRunTime.ToString("yyyy-MM-dd HH:mm:ss") + "</p>";
                // Only null suppresses the paragraph. An empty message still produces an
                // "ErrorMessage: " line.
                if ((item.ErrorMessage) != null)
                    body = body + "<p>ErrorMessage: " + item.ErrorMessage + "</p>";
                if ((item.SysRef) != null)
                    body = body + "<p>SysRef: " + item.SysRef + "</p>";
                #endregion

                toAddresses = EmailAddresses;

                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toAddresses, fromAddress, "", "", body, subject + " from " + clientName.ToUpper(), true, "", new string[] { });
                toAddresses = null;
                fromAddress = null;
                body = null;
            }

            if (SmsNumbers != "")
            {

                await Utils.SendSMS(SmsNumbers, "EmailReportHistory was " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) + " in the system from " + clientName + ".", "", "", "", "");
            }
        }

        /// <summary>
        /// With an empty body, awaiting this returns at once and nothing changes.
        /// </summary>
        public static async Task OnCrudAction(EmailReportSchedule item, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Lists the schedule's settings: the report key, each optional frequency key, the start
        /// date, the flags and the test addresses. Optional values are skipped when null.
        /// </summary>
        public static async Task SendNotifications(EmailReportSchedule item, Utils.CrudAction action)
        {
            //This sends email and sms notifications if the client has specified them in SendEmailSmsNotifications table
            string clientName = Utils.GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";

            (EmailAddresses, SmsNumbers) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddresses, SmsNumbers);

            if (EmailAddresses != "")
            {
                string subject;
                string toAddresses;
                string body = null;
                #region create subject and body text
                if (action == Utils.CrudAction.Create)
                    subject = "EmailReportSchedule was created in the system";
                else if (action == Utils.CrudAction.Edit)
                    subject = "EmailReportSchedule was edited in the system";
                else
                    subject = "EmailReportSchedule was deleted in the system";

                body = "<p>Dear Sir/Madam</p><p>The following EmailReportSchedule has been " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) + ":</p>";
                body = body + "<p>Email Report Schedule Id: " + item.EntryID.ToString() + "</p>";
                if (action == Utils.CrudAction.Create)
                    body = body + "<p>CreatedBy: " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit)
                    body = body + "<p>UpdatedBy: " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete)
                    body = body + "<p>DeletedBy: " + item.UpdatedBy.ToString() + "</p>";
                // EmailReportFK is printed with no null check, unlike the frequency keys that
                // follow.
                body = body + "<p>EmailReportFK: " + item.EmailReportFK.ToString() + "</p>";
                // This key is concatenated directly instead of through "?? 0". For a non-null
                // value, the text comes out the same as for the other keys.
                if ((item.FrequencyPerMonthFK) != null)
                    body = body + "<p>FrequencyPerMonthFK: " + item.FrequencyPerMonthFK+ "</p>";
                if ((item.FrequencyPerWeekFK) != null)
                    body = body + "<p>FrequencyPerWeekFK: " + (item.FrequencyPerWeekFK??0).ToString("") + "</p>";
                if ((item.FrequencyPerDayFK) != null)
                    body = body + "<p>FrequencyPerDayFK: " + (item.FrequencyPerDayFK??0).ToString("") + "</p>";
                if ((item.FrequencyPerHourFK) != null)
                    body = body + "<p>FrequencyPerHourFK: " + (item.FrequencyPerHourFK??0).ToString("") + "</p>";
                if ((item.FrequencyPerMinuteFK) != null)
                    body = body + "<p>FrequencyPerMinuteFK: " + (item.FrequencyPerMinuteFK?? 0).ToString("") + "</p>";
                // Uses the same "yyyy-MM-dd HH:mm:ss" pattern as LastRunTime, so both kinds of
                // record show times alike.
                body = body + "<p>StartDate: " + item.StartDate.ToString("yyyy-MM-dd HH:mm:ss") + "</p>";
                // Boolean fields print as "True" or "False" via ToString.
                body = body + "<p>IsSuspended: " + item.IsSuspended.ToString() + "</p>";
                body = body + "<p>IsTesting: " + item.IsTesting.ToString() + "</p>";
                if ((item.TestEmails) != null)
                    body = body + "<p>TestEmails: " + item.TestEmails + "</p>";
                if ((item.SysRef) != null)
                    body = body + "<p>SysRef: " + item.SysRef + "</p>";
                // OnlyOnceAtStartDate is always included, after the optional TestEmails and SysRef
                // paragraphs.
                body = body + "<p>OnlyOnceAtStartDate: " + item.OnlyOnceAtStartDate.ToString() + "</p>";
                #endregion

                toAddresses = EmailAddresses;

                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toAddresses, fromAddress, "", "", body, subject + " from " + clientName.ToUpper(), true, "", new string[] { });
                toAddresses = null;
                fromAddress = null;
                body = null;
            }

            if (SmsNumbers != "")
            {

                await Utils.SendSMS(SmsNumbers, "EmailReportSchedule was " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) + " in the system from " + clientName + ".", "", "", "", "");
            }
        }

        /// <summary>
        /// With an empty body, awaiting this returns at once and nothing changes.
        /// </summary>
        public static async Task OnCrudAction(FrequencyPerDay item, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Every field of this record is printed without a null check: name, day interval and the
        /// hour, minute and second components.
        /// </summary>
        public static async Task SendNotifications(FrequencyPerDay item, Utils.CrudAction action)
        {
            //This sends email and sms notifications if the client has specified them in SendEmailSmsNotifications table
            string clientName = Utils.GetClientName();
            string EmailAddresses = "";
            string SmsNumbers = "";

            (EmailAddresses, SmsNumbers) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, EmailAddresses, SmsNumbers);

            if (EmailAddresses != "")
            {
                string subject;
                string toAddresses;
                string body = null;
                #region create subject and body text
                if (action == Utils.CrudAction.Create)
                    subject = "FrequencyPerDay was created in the system";
                else if (action == Utils.CrudAction.Edit)
                    subject = "FrequencyPerDay was edited in the system";
                else
                    subject = "FrequencyPerDay was deleted in the system";

                body = "<p>Dear Sir/Madam</p><p>The following FrequencyPerDay has been " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) + ":</p>";
                body = body + "<p>Frequency Per Day Id: " + item.EntryID.ToString() + "</p>";
                if (action == Utils.CrudAction.Create)
                    body = body + "<p>CreatedBy: " + item.CreatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Edit)
                    body = body + "<p>UpdatedBy: " + item.UpdatedBy.ToString() + "</p>";
                if (action == Utils.CrudAction.Delete)
                    body = body + "<p>DeletedBy: " + item.UpdatedBy.ToString() + "</p>";
                body = body + "<p>FrequencyName: " + item.FrequencyName + "</p>";
                // The numeric time parts are written with plain ToString. A record with HourOfDay
                // 9 and MinuteOfHour 30 shows "9" and "30", with no zero padding.
                body = body + "<p>DaysInterval: " + item.DaysInterval.ToString() + "</p>";
                body = body + "<p>HourOfDay: " + item.HourOfDay.ToString() + "</p>";
                body = body + "<p>MinuteOfHour: " + item.MinuteOfHour.ToString() + "</p>";
                body = body + "<p>SecondOfMinute: " + item.SecondOfMinute.ToString() + "</p>";
                #endregion

                toAddresses = EmailAddresses;

                string fromAddress = await CommonBusinessLogic.GetUserEmail();

                // The same sender lookup and subject suffix apply as in the other overloads.
                await Utils.SendMail(toAddresses, fromAddress, "", "", body, subject + " from " + clientName.ToUpper(), true, "", new string[] { });
                toAddresses = null;
                fromAddress = null;
                body = null;
            }

            // The SMS summary names only the record type and the action, never the field values
            // listed in the email.
            if (SmsNumbers != "")
            {

                await Utils.SendSMS(SmsNumbers, "FrequencyPerDay was " + ((action == Utils.CrudAction.Create) ? "created" : ((action == Utils.CrudAction.Edit) ? "edited" : "deleted")) + " in the system from " + clientName + ".", "", "", "", "");
            }
        }

        /// <summary>
        /// With an empty body, awaiting this returns at once and nothing changes.
        /// </summary>
        public static async Task OnCrudAction(FrequencyPerHour item, Utils.CrudAction action)
        {
        }
    }
}
