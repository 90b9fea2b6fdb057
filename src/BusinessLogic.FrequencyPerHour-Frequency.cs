/*
 * Sends email and SMS notices when an hourly, per-minute, monthly or weekly schedule frequency
 * record is created, edited or deleted. Each overload that takes a frequency name looks up an
 * email address and a mobile number for the record's table and EntryID through GetEmailSmsAddress.
 * If an address comes back, it builds a plain-text body of labelled lines and mails it with the
 * current user's email as BCC. If a number comes back, it sends a short fixed SMS naming the
 * client. The two channels are checked separately, so a call may send both, either or neither.
 */
using ErpWeb.Services.MyCode;

using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about an hourly frequency record. Both contacts are resolved from the record's
        /// _TableName and EntryID before anything is sent, and the client name read first feeds
        /// both the email subject and the SMS text.
        /// </summary>
        public async Task SendScheduleNotification(FrequencyPerHour frequencyPerHour, CrudAction action, string frequencyName, bool IncludeSelf = false)
        {
            string toCompany = GetClientName();
            // Both contact values start as empty strings, and the checks below treat an empty
            // string as "no contact", so the lookup result decides which messages go out.
            string emailId = "";
            string mobile = "";
            (emailId, mobile) = await GetEmailSmsAddress(frequencyPerHour._TableName, frequencyPerHour.EntryID, emailId, mobile);
            // Email is skipped entirely when no address was found. SMS is still tried afterwards.
            if (emailId != "")
            {
                // The body is one "Label:value" pair per line. Each line ends with
                // Environment.NewLine, so the separator follows the server's platform.
                string mailBody = "EntryID:" + frequencyPerHour.EntryID + Environment.NewLine;

                // Only the audit line depends on the action. Create adds CreatedBy, while Edit and
                // Delete both add UpdatedBy. Any other action adds no audit line, and the rest of
                // the body is unchanged.
                if (action == CrudAction.Create)
                    mailBody += "CreatedBy:" + frequencyPerHour.CreatedBy + Environment.NewLine;
                else if (action == CrudAction.Edit)
                    mailBody += "UpdatedBy:" + frequencyPerHour.UpdatedBy + Environment.NewLine;
                else if (action == CrudAction.Delete)
                    mailBody += "UpdatedBy:" + frequencyPerHour.UpdatedBy + Environment.NewLine;


                // The record's FrequencyName is written under the label "Table name". For example,
                // HoursInterval 2, MinuteOfHour 15 and SecondOfMinute 0 append the lines "Hours
                // Interval:2", "Minute of Hour:15" and "Second of Minute:0".
                mailBody += "Table name:" + frequencyPerHour.FrequencyName + Environment.NewLine;
                mailBody += "Hours Interval:" + frequencyPerHour.HoursInterval + Environment.NewLine;
                mailBody += "Minute of Hour:" + frequencyPerHour.MinuteOfHour + Environment.NewLine;
                mailBody += "Second of Minute:" + frequencyPerHour.SecondOfMinute + Environment.NewLine;
                string toAddress = emailId;
                string bcc = await CommonBusinessLogic.GetUserEmail();//will always include the user as a recipient
                // The subject upper-cases the client name, so a client named "north" gives
                // "Scheduling Tool EMAIL NOTIFICATION - NORTH SCHEDULING SYSTEM". The same address
                // lookup result is the only To recipient.
                await SendMail(toAddress, bcc, "", "", mailBody, "Scheduling Tool EMAIL NOTIFICATION - " + toCompany.ToUpper() + " SCHEDULING SYSTEM", true);


                toAddress = null;
                bcc = null;
                mailBody = null;
            }
            // This runs whether or not an email went out. The SMS carries only the client name,
            // not the record's fields, so it reads the same for every action and record.
            if (mobile != "")
            {
                string smsText = "Here is a notification from " + toCompany + " regarding scheduling tool";
                await SendSMS(mobile, smsText);
            }

        }

        public async Task SendScheduleNotification(FrequencyPerMinute frequencyPerMinute, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Notifies about a per-minute frequency record. It follows the same lookup, email and SMS
        /// steps as the hourly overload, and differs only in the timing fields it writes.
        /// </summary>
        public async Task SendScheduleNotification(FrequencyPerMinute frequencyPerMinute, CrudAction action, string frequencyName, bool IncludeSelf = false)
        {
            string toCompany = GetClientName();
            string emailId = "";
            string mobile = "";
            (emailId, mobile) = await GetEmailSmsAddress(frequencyPerMinute._TableName, frequencyPerMinute.EntryID, emailId, mobile);
            if (emailId != "")
            {
                string mailBody = "EntryID:" + frequencyPerMinute.EntryID + Environment.NewLine;

                if (action == CrudAction.Create)
                    mailBody += "CreatedBy:" + frequencyPerMinute.CreatedBy + Environment.NewLine;
                else if (action == CrudAction.Edit)
                    mailBody += "UpdatedBy:" + frequencyPerMinute.UpdatedBy + Environment.NewLine;
                else if (action == CrudAction.Delete)
                    mailBody += "UpdatedBy:" + frequencyPerMinute.UpdatedBy + Environment.NewLine;
                // For example, MinutesInterval 5 and SecondOfMinute 30 append "Minutes Interval:5"
                // and "Second of Minute:30". There is no hour or minute-of-hour line, because this
                // record type is only interval plus second.
                mailBody += "Table name:" + frequencyPerMinute.FrequencyName + Environment.NewLine;
                mailBody += "Minutes Interval:" + frequencyPerMinute.MinutesInterval + Environment.NewLine;
                mailBody += "Second of Minute:" + frequencyPerMinute.SecondOfMinute + Environment.NewLine;
                string toAddress = emailId;
                // The current user's email goes in the BCC slot here as well, so the user gets a
                // copy alongside the looked-up address.
                string bcc = await CommonBusinessLogic.GetUserEmail();;
                await SendMail(toAddress, bcc, "", "", mailBody, "Scheduling Tool EMAIL NOTIFICATION - " + toCompany.ToUpper() + " SCHEDULING SYSTEM", true);


                toAddress = null;
                bcc = null;
                mailBody = null;
            }
            if (mobile != "")
            {
                string smsText = "Here is a notification from " + toCompany + " regarding scheduling tool";
                await SendSMS(mobile, smsText);
            }

        }

        public async Task SendScheduleNotification(FrequencyPerMonth frequencyPerMonth, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Notifies about a monthly frequency record. It uses the same contact lookup and
        /// independent email and SMS checks as the other full overloads, and its body carries the
        /// most timing fields of any of them.
        /// </summary>
        public async Task SendScheduleNotification(FrequencyPerMonth frequencyPerMonth, CrudAction action, string frequencyName, bool IncludeSelf = false)
        {
            string toCompany = GetClientName();
            string emailId = "";
            string mobile = "";
            (emailId, mobile) = await GetEmailSmsAddress(frequencyPerMonth._TableName, frequencyPerMonth.EntryID, emailId, mobile);
            if (emailId != "")
            {
                string mailBody = "EntryID:" + frequencyPerMonth.EntryID + Environment.NewLine;

                if (action == CrudAction.Create)
                    mailBody += "CreatedBy:" + frequencyPerMonth.CreatedBy + Environment.NewLine;
                else if (action == CrudAction.Edit)
                    mailBody += "UpdatedBy:" + frequencyPerMonth.UpdatedBy + Environment.NewLine;
                else if (action == CrudAction.Delete)
                    mailBody += "UpdatedBy:" + frequencyPerMonth.UpdatedBy + Environment.NewLine;

                mailBody += "Table name:" + frequencyPerMonth.FrequencyName + Environment.NewLine;
                // The fields run from coarsest to finest. For example, MonthsInterval 1,
                // DayOfMonth 10, HourOfDay 8, MinuteOfHour 0 and SecondOfMinute 0 give five lines,
                // from "Months Interval:1" down to "Second of Minute:0".
                mailBody += "Months Interval:" + frequencyPerMonth.MonthsInterval + Environment.NewLine;
                mailBody += "Day Of Month:" + frequencyPerMonth.DayOfMonth + Environment.NewLine;
                mailBody += "Hour Of Day:" + frequencyPerMonth.HourOfDay + Environment.NewLine;
                mailBody += "Minute of Hour:" + frequencyPerMonth.MinuteOfHour + Environment.NewLine;
                mailBody += "Second of Minute:" + frequencyPerMonth.SecondOfMinute + Environment.NewLine;
                string toAddress = emailId;
                string bcc = await CommonBusinessLogic.GetUserEmail();;//will always include the user as a recipient
                await SendMail(toAddress, bcc, "", "", mailBody, "Scheduling Tool EMAIL NOTIFICATION - " + toCompany.ToUpper() + " SCHEDULING SYSTEM", true);


                toAddress = null;
                bcc = null;
                mailBody = null;
            }
            if (mobile != "")
            {
                string smsText = "Here is a notification from " + toCompany + " regarding scheduling tool";
                await SendSMS(mobile, smsText);
            }

        }

        public async Task SendScheduleNotification(FrequencyPerWeek frequencyPerWeek, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Notifies about a weekly frequency record. It uses the same steps as the monthly
        /// overload, but has a week interval and a day of the week in place of the month interval
        /// and day of the month.
        /// </summary>
        public async Task SendScheduleNotification(FrequencyPerWeek frequencyPerWeek, CrudAction action, string frequencyName, bool IncludeSelf = false)
        {
            string toCompany = GetClientName();
            string emailId = "";
            string mobile = "";
            (emailId, mobile) = await GetEmailSmsAddress(frequencyPerWeek._TableName, frequencyPerWeek.EntryID, emailId, mobile);
            if (emailId != "")
            {
                string mailBody = "EntryID:" + frequencyPerWeek.EntryID + Environment.NewLine;

                if (action == CrudAction.Create)
                    mailBody += "CreatedBy:" + frequencyPerWeek.CreatedBy + Environment.NewLine;
                else if (action == CrudAction.Edit)
                    mailBody += "UpdatedBy:" + frequencyPerWeek.UpdatedBy + Environment.NewLine;
                else if (action == CrudAction.Delete)
                    mailBody += "UpdatedBy:" + frequencyPerWeek.UpdatedBy + Environment.NewLine;

                mailBody += "Table name:" + frequencyPerWeek.FrequencyName + Environment.NewLine;
                mailBody += "Weeks Interval:" + frequencyPerWeek.WeeksInterval + Environment.NewLine;
                // DayOfWeek is appended through string concatenation, which calls its ToString().
                // For a System.DayOfWeek value this prints the day's name, such as "Day Of
                // Week:Monday", not a number.
                mailBody += "Day Of Week:" + frequencyPerWeek.DayOfWeek + Environment.NewLine;
                mailBody += "Hour Of Day:" + frequencyPerWeek.HourOfDay + Environment.NewLine;
                mailBody += "Minute of Hour:" + frequencyPerWeek.MinuteOfHour + Environment.NewLine;
                mailBody += "Second of Minute:" + frequencyPerWeek.SecondOfMinute + Environment.NewLine;
                string toAddress = emailId;
                string bcc = await CommonBusinessLogic.GetUserEmail();;//will always include the user as a recipient
                await SendMail(toAddress, bcc, "", "", mailBody, "Scheduling Tool EMAIL NOTIFICATION - " + toCompany.ToUpper() + " SCHEDULING SYSTEM", true);


                toAddress = null;
                bcc = null;
                mailBody = null;
            }
            // As in the other overloads, the SMS depends only on whether a mobile number was
            // found. It is sent after the email step has completed.
            if (mobile != "")
            {
                string smsText = "Here is a notification from " + toCompany + " regarding scheduling tool";
                await SendSMS(mobile, smsText);
            }
        }

        public async Task SendScheduleNotification(Frequency frequency, CrudAction action)
        {
            if (action == CrudAction.Create)
            {
            }
            if (action == CrudAction.Edit)
            {
            }
            if (action == CrudAction.Delete)
            {
            }
        }
    }

}
