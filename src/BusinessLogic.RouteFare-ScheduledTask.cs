/*
 * Sends change notifications for route fare, scheduled payment, scheduled report and scheduled
 * task records after a create, edit or delete. Each of the four static methods follows the same
 * path. It looks up an email address and a mobile number for the record's table and entry through
 * MyCode.Utils.GetEmailSmsAddress. When an address comes back, it builds an HTML body of labelled
 * fields and sends it with MyCode.Utils.SendMail. When a number comes back, it then sends a short
 * text through MyCode.Utils.SendSMS. The methods share no state: each call works only on the
 * record passed in, and the email step is awaited before the SMS step.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.UI.WebControls;
using Microsoft.SqlServer.Server;
using System.Net.Mail;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region ==========  RouteFare  ==========


        /// <summary>
        /// Notifies about one RouteFare record after the given CRUD action. The two channels are
        /// decided independently: an empty address skips the email and an empty number skips the
        /// SMS, so a record can produce none, one or both messages. The mail call is awaited first,
        /// so if it throws, the exception propagates and the SMS is not attempted.
        /// </summary>
        public static async Task NotifyRouteFareAsync(RouteFare oSrv, MyCode.Utils.CrudAction crudAction)
        {
            // The client name goes into the mail subject in upper case and into the SMS text as
            // returned.
            var clientCode = MyCode.Utils.GetClientName();
            // Both start as empty strings, which the checks below read as "no recipient". They are
            // passed into the lookup, and its tuple result replaces them.
            string address = "";
            string mobileno = "";
            (address, mobileno) = await MyCode.Utils.GetEmailSmsAddress(oSrv._TableName, oSrv.EntryID, address, mobileno);

            // The body is built only when an email recipient exists, so no formatting or
            // related-object reads happen otherwise.
            if (address != "")
            {
                #region Email Notification

                string Body = "";

                // Lines are appended as HTML with bold labels and <br/> breaks. Free-text values
                // go through HttpUtility.HtmlEncode, so characters such as < or & show as text
                // rather than markup.
                Body += "<b>TABLE ID: </b>" + oSrv.EntryID + "<br/>";
                // The three checks are independent. Create reports CreatedBy, while Edit and
                // Delete both report UpdatedBy; any other action value adds no author line.
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    Body += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(oSrv.CreatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    Body += "<b>EDITED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    Body += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";

                Body += "<b>ROUTE FARE NAME: </b>" + HttpUtility.HtmlEncode(oSrv.RouteFareName) + "<br/>";
                // Optional keys and amounts appear only when they hold a value. The "0.####"
                // format prints at most four decimals and drops trailing zeros, so 12.50 prints as
                // 12.5, 7 prints as 7, and 2.123456 rounds to 2.1235.
                if (oSrv.RouteFK != null)
                    Body += "<b>ROUTE: </b>" + oSrv.RouteFK.Value.ToString("0.####") + "<br/>";
                if (oSrv.FareTypeFK != null)
                    Body += "<b>FARE TYPE: </b>" + oSrv.FareTypeFK.Value.ToString("0.####") + "<br/>";
                if (oSrv.TicketTypeFK != null)
                    Body += "<b>TICKE TYPE: </b>" + oSrv.TicketTypeFK.Value.ToString("0.####") + "<br/>";
                if (oSrv.TicketTenorFK != null)
                    Body += "<b>TICKET TENOR: </b>" + oSrv.TicketTenorFK.Value.ToString("0.####") + "<br/>";
                if (oSrv.FareAmountFixed != null)
                    Body += "<b>FARE AMOUNT FIXED: </b>" + oSrv.FareAmountFixed.Value.ToString("0.####") + "<br/>";
                if (oSrv.FareAmountPerMinute != null)
                    Body += "<b>FARE AMOUNT PER MINUTE: </b>" + oSrv.FareAmountPerMinute.Value.ToString("0.####") + "<br/>";
                if (oSrv.FareAmountPerKilometre != null)
                    Body += "<b>FARE AMOUNT PER KILO: </b>" + oSrv.FareAmountPerKilometre.Value.ToString("0.####") + "<br/>";
                if (oSrv.FareCommissionPercent != null)
                    Body += "<b>FARE COMMISION PERCENT: </b>" + oSrv.FareCommissionPercent.Value.ToString("0.####") + "<br/>";
                // CurrencyCurrencyFK is read only inside the CurrencyFK check. The related
                // currency object must therefore be loaded whenever the key has a value, or
                // reading CurrencyName throws.
                if (oSrv.CurrencyFK != null)
                    Body += "<b>CURRENCY: </b>" + oSrv.CurrencyFK + " - " + HttpUtility.HtmlEncode(oSrv.CurrencyCurrencyFK.CurrencyName) + "<br/>";
                // DateStarted is always written, while DateStopped is optional. The pattern gives
                // day, short month name, four-digit year and a 12-hour time with an AM/PM
                // designator; the month name and designator follow the current culture.
                Body += "<b>DATE STARTED: </b>" + oSrv.DateStarted.ToString("dd MMM yyyy hh:mm tt") + "<br/>";
                if (oSrv.DateStopped != null)
                    Body += "<b>DATE STOPPED: </b>" + oSrv.DateStopped.Value.ToString("dd MMM yyyy hh:mm tt") + "<br/>";
                if (oSrv.SysRef != null)
                    Body += "<b>JOB REF: </b>" + HttpUtility.HtmlEncode(oSrv.SysRef) + "<br/>";

                // The looked-up address is passed as SendMail's first argument and the value from
                // CommonBusinessLogic.GetUserEmail as its second. The two empty strings fill the
                // next two arguments.
                var FromAddress = address;
                var FromAddressPassword = await CommonBusinessLogic.GetUserEmail();
                // With a client name of north, the subject reads Erp (NORTH): Route Fare.
                await MyCode.Utils.SendMail(FromAddress, FromAddressPassword, "", "", Body, "Erp (" + clientCode.ToUpper() + "): Route Fare.");

                // The locals are cleared once the awaited send has completed; nothing reads them
                // afterwards.
                FromAddress = null;
                FromAddressPassword = null;
                Body = null;
                #endregion

            }

            if (mobileno != "")
            {
                #region SMS Notification

                string smsBody = "";
                // The SMS carries only a fixed alert label and the client name, not any field of
                // the record.
                smsBody = "Route Fare Alert: " + clientCode + ".";

                await MyCode.Utils.SendSMS(mobileno, smsBody);

                #endregion SMS Notification
            }
        }

        #endregion


        #region ==========  ScheduledPayments  ==========


        /// <summary>
        /// Follows the same lookup and email-then-SMS order as NotifyRouteFareAsync, with the body
        /// built from ScheduledPayments fields. The last two parameters have defaults, so callers
        /// may pass only the record and the action.
        /// </summary>
        public static async Task NotifyScheduledPaymentsAsync(ScheduledPayments oSrv, MyCode.Utils.CrudAction crudAction, string autoGenerateCode = "", bool isAutogenerate = false)
        {
            var clientCode = MyCode.Utils.GetClientName();
            string address = "";
            string mobileno = "";
            (address, mobileno) = await MyCode.Utils.GetEmailSmsAddress(oSrv._TableName, oSrv.EntryID, address, mobileno);

            if (address != "")
            {
                #region Email Notification

                string Body = "";

                Body += "<b>TABLE ID: </b>" + oSrv.EntryID + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    Body += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(oSrv.CreatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    Body += "<b>EDITED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    Body += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";

                // AccountChartFK is always included and HTML-encoded as text, while PostingChartFK
                // further down is optional and formatted as a number with "0.####".
                Body += "<b>ACCOUNT: </b>" + HttpUtility.HtmlEncode(oSrv.AccountChartFK) + "<br/>";
                // Amount is printed without a null check; 1500.00 prints as 1500 and 99.125 as
                // 99.125.
                Body += "<b>AMOUNT: </b>" + oSrv.Amount.ToString("0.####") + "<br/>";
                // StartDate is optional and shown as a date only, with no time part.
                if (oSrv.StartDate != null)
                    Body += "<b>START DATE: </b>" + oSrv.StartDate.Value.ToString("dd MMM yyyy") + "<br/>";
                if (oSrv.ReminderFrequencyFK != null)
                    Body += "<b>REMINDER FREQUENCY: </b>" + oSrv.ReminderFrequencyFK.Value.ToString("0.####") + "<br/>";
                // IsActive is concatenated directly, so it prints as True or False.
                Body += "<b>IS ACTIVE?: </b>" + oSrv.IsActive + "<br/>";
                if (oSrv.PostingChartFK != null)
                    Body += "<b>POSTING ACCOUNT: </b>" + oSrv.PostingChartFK.Value.ToString("0.####") + "<br/>";
                if (oSrv.Notes != null)
                    Body += "<b>NARRATION: </b>" + HttpUtility.HtmlEncode(oSrv.Notes) + "<br/>";
                if (oSrv.SysRef != null)
                    Body += "<b>JOB REF: </b>" + HttpUtility.HtmlEncode(oSrv.SysRef) + "<br/>";

                var FromAddress = address;
                var FromAddressPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in Scheduled Payments. and carries the upper-cased client name
                // in parentheses, as in the route fare notifier.
                await MyCode.Utils.SendMail(FromAddress, FromAddressPassword, "", "", Body, "Erp (" + clientCode.ToUpper() + "): Scheduled Payments.");

                FromAddress = null;
                FromAddressPassword = null;
                Body = null;
                #endregion

            }

            if (mobileno != "")
            {
                #region SMS Notification

                string smsBody = "";
                // With a client name of north, the text is Scheduled Payment Alert: north.
                smsBody = "Scheduled Payment Alert: " + clientCode + ".";

                await MyCode.Utils.SendSMS(mobileno, smsBody);

                #endregion SMS Notification
            }
        }

        #endregion


        #region ==========  ScheduledReport  ==========


        /// <summary>
        /// Follows the same lookup and email-then-SMS order as NotifyRouteFareAsync, with a body
        /// describing a ScheduledReport's definition, recipients, templates and last run.
        /// </summary>
        public static async Task NotifyScheduledReportAsync(ScheduledReport oSrv, MyCode.Utils.CrudAction crudAction, string autoGenerateCode = "", bool isAutogenerate = false)
        {
            var clientCode = MyCode.Utils.GetClientName();
            string address = "";
            string mobileno = "";
            (address, mobileno) = await MyCode.Utils.GetEmailSmsAddress(oSrv._TableName, oSrv.EntryID, address, mobileno);

            if (address != "")
            {
                #region Email Notification

                string Body = "";

                Body += "<b>TABLE ID: </b>" + oSrv.EntryID + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    Body += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(oSrv.CreatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    Body += "<b>EDITED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    Body += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";

                Body += "<b>REPORT: </b>" + HttpUtility.HtmlEncode(oSrv.ReportName) + "<br/>";
                // FrequencyFrequencyFK is read without a null check, so the related frequency must
                // be loaded for every record passed here. The line shows the key, a dash and the
                // encoded frequency name.
                Body += "<b>FREQUENCY: </b>" + oSrv.FrequencyFK + " - " + HttpUtility.HtmlEncode(oSrv.FrequencyFrequencyFK.FrequencyName) + "<br/>";
                // ReportSQL is HTML-encoded, so the query text appears in the mail literally
                // rather than being rendered.
                Body += "<b>REPORT SQL: </b>" + HttpUtility.HtmlEncode(oSrv.ReportSQL) + "<br/>";
                if (oSrv.RowRecipient != null)
                    Body += "<b>ROW RECIPIENT(s): </b>" + HttpUtility.HtmlEncode(oSrv.RowRecipient) + "<br/>";
                if (oSrv.SummaryRecipient != null)
                    Body += "<b>SUMMARY RECIPIENT(s): </b>" + HttpUtility.HtmlEncode(oSrv.SummaryRecipient) + "<br/>";
                // The label itself contains a <br/>, so the group id shows on a line of its own
                // beneath GROUPED RECIPIENT.
                if (oSrv.GroupRecipientFK != null)
                    Body += "<b>GROUPED RECIPIENT<br/>ID: </b>" + oSrv.GroupRecipientFK.Value.ToString("0.####") + "<br/>";
                // IsColumnarFormat, IsEnabled and IsStopOnError are concatenated directly and
                // print as True or False.
                Body += "<b>AVAILABLE COLUMN(S)?: </b>" + oSrv.IsColumnarFormat + "<br/>";
                if (oSrv.FileFormat != null)
                    Body += "<b>FILE FORMAT: </b>" + HttpUtility.HtmlEncode(oSrv.FileFormat) + "<br/>";
                if (oSrv.RowReportTemplate != null)
                    Body += "<b>ROW REPORT TEMPLATE: </b>" + HttpUtility.HtmlEncode(oSrv.RowReportTemplate) + "<br/>";
                if (oSrv.SummaryReportTemplate != null)
                    Body += "<b>SUMMARY REPORT TEMPLATE: </b>" + HttpUtility.HtmlEncode(oSrv.SummaryReportTemplate) + "<br/>";
                if (oSrv.Notes != null)
                    Body += "<b>NARRATION: </b>" + HttpUtility.HtmlEncode(oSrv.Notes) + "<br/>";
                Body += "<b>IS ENABLED?: </b>" + oSrv.IsEnabled + "<br/>";
                Body += "<b>IS STOP ON ERROR?: </b>" + oSrv.IsStopOnError + "<br/>";
                // Last-run start and end dates are optional and, like the route fare dates,
                // include a 12-hour time with an AM/PM designator.
                if (oSrv.LastStartDate != null)
                    Body += "<b>LAST RUN START DATE: </b>" + oSrv.LastStartDate.Value.ToString("dd MMM yyyy hh:mm tt") + "<br/>";
                if (oSrv.LastEndDate != null)
                    Body += "<b>LAST RUN END DATE: </b>" + oSrv.LastEndDate.Value.ToString("dd MMM yyyy hh:mm tt") + "<br/>";
                if (oSrv.SysRef != null)
                    Body += "<b>JOB REF: </b>" + HttpUtility.HtmlEncode(oSrv.SysRef) + "<br/>";

                var FromAddress = address;
                var FromAddressPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in Scheduled Reports. after the upper-cased client name.
                await MyCode.Utils.SendMail(FromAddress, FromAddressPassword, "", "", Body, "Erp (" + clientCode.ToUpper() + "): Scheduled Reports.");

                FromAddress = null;
                FromAddressPassword = null;
                Body = null;
                #endregion

            }

            if (mobileno != "")
            {
                #region SMS Notification

                string smsBody = "";
                // The SMS holds only the alert label and the client name.
                smsBody = "Scheduled Report Alert: " + clientCode + ".";

                await MyCode.Utils.SendSMS(mobileno, smsBody);

                #endregion SMS Notification
            }
        }

        #endregion


        #region ==========  ScheduledTask  ==========


        /// <summary>
        /// Follows the same lookup and email-then-SMS order as the other notifiers. Unlike them, it
        /// puts the action itself into both the subject and the SMS text.
        /// </summary>
        public static async Task NotifyScheduledTaskAsync(ScheduledTask oSrv, MyCode.Utils.CrudAction crudAction, string autoGenerateCode = "", bool isAutogenerate = false)
        {
            var clientCode = MyCode.Utils.GetClientName();
            string address = "";
            string mobileno = "";
            (address, mobileno) = await MyCode.Utils.GetEmailSmsAddress(oSrv._TableName, oSrv.EntryID, address, mobileno);

            if (address != "")
            {
                #region Email Notification

                string Body = "";

                Body += "<b>TABLE ID: </b>" + oSrv.EntryID + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Create)
                    Body += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(oSrv.CreatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Edit)
                    Body += "<b>EDITED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == MyCode.Utils.CrudAction.Delete)
                    Body += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(oSrv.UpdatedBy.ToString()) + "<br/>";

                Body += "<b>TASK: </b>" + HttpUtility.HtmlEncode(oSrv.TaskName) + "<br/>";
                // As in the report notifier, the related frequency is read without a null check
                // and must be loaded.
                Body += "<b>FREQUENCY: </b>" + oSrv.FrequencyFK + " - " + HttpUtility.HtmlEncode(oSrv.FrequencyFrequencyFK.FrequencyName) + "<br/>";
                // Parameters is always written and HTML-encoded, so any markup-like characters in
                // it show as plain text.
                Body += "<b>PARAMETERS: </b>" + HttpUtility.HtmlEncode(oSrv.Parameters) + "<br/>";
                if (oSrv.GroupRecipientFK != null)
                    Body += "<b>GROUPED RECIPIENT<br/>ID: </b>" + oSrv.GroupRecipientFK.Value.ToString("0.####") + "<br/>";
                if (oSrv.SysRef != null)
                    Body += "<b>JOB REF: </b>" + HttpUtility.HtmlEncode(oSrv.SysRef) + "<br/>";
                Body += "<b>IS ENABLED?: </b>" + oSrv.IsEnabled + "<br/>";
                Body += "<b>IS STOP ON ERROR?: </b>" + oSrv.IsStopOnError + "<br/>";
                // Last-run dates here use the date-only pattern, while the scheduled report
                // notifier also prints the time.
                if (oSrv.LastStartDate != null)
                    Body += "<b>LAST RUN START DATE: </b>" + oSrv.LastStartDate.Value.ToString("dd MMM yyyy") + "<br/>";
                if (oSrv.LastEndDate != null)
                    Body += "<b>LAST RUN END DATE: </b>" + oSrv.LastEndDate.Value.ToString("dd MMM yyyy") + "<br/>";
                if (oSrv.Notes != null)
                    Body += "<b>NARRATION: </b>" + HttpUtility.HtmlEncode(oSrv.Notes) + "<br/>";
                if (oSrv.SysRef != null)
                    Body += "<b>JOB REF: </b>" + HttpUtility.HtmlEncode(oSrv.SysRef) + "<br/>";

                var FromAddress = address;
                var FromAddressPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject appends the enum name of crudAction followed by D. Create gives
                // Scheduled Task Has Been CreateD., and Delete gives Scheduled Task Has Been
                // DeleteD.
                await MyCode.Utils.SendMail(FromAddress, FromAddressPassword, "", "", Body, "Erp (" + clientCode.ToUpper() + "): Scheduled Task Has Been " + crudAction + "D.");

                FromAddress = null;
                FromAddressPassword = null;
                Body = null;
                #endregion

            }

            if (mobileno != "")
            {
                #region SMS Notification

                string smsBody = "";
                // The SMS puts the client name first, then the same action text as the subject.
                // With north and Edit, it reads north, Scheduled Task Has Been EditD.
                smsBody = clientCode + ", Scheduled Task Has Been " + crudAction + "D.";

                await MyCode.Utils.SendSMS(mobileno, smsBody);

                #endregion SMS Notification
            }
        }

        #endregion

    }
}
