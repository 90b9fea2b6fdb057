/*
 * Builds and sends change alerts for database rows. Each SentLNB overload takes one entity of a
 * given kind and the CRUD action just performed, asks GetEmailSmsAddress for the email and SMS
 * recipients keyed by the entity's table name and ID, and then sends through each channel whose
 * address string is non-empty. The email body is an HTML string of "<br>"-separated label and
 * value lines for the entity's fields. The subject and SMS text name the client from
 * GetClientName. The overloads share no state beyond these static helpers and can be called in any
 * order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Runtime.Remoting;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http.Results;
using System.Xml.Serialization;
using static ErpWeb.Services.MyCode.Utils;
using static System.Net.Mime.MediaTypeNames;
using Newtonsoft.Json.Converters;
using System.Data.SqlClient;
using Newtonsoft.Json.Serialization;
using System.Security.Policy;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Alert for a course timetable row; the email lists its course, teacher, optional period,
        /// day and start/end times, while the SMS carries only the subject-style text, not the
        /// field details.
        /// </summary>
        public static async Task SentLNB(CourseTimetable _Entry, CrudAction _FormAction)
        {
            // Fetched once so the email subject (uppercased) and the SMS text (as returned) name
            // the same client.
            string ClientName = GetClientName();

            // Both start empty and are passed in; the returned tuple overwrites them, so a channel
            // left as an empty string is simply not used.
            string eml = "", sms = ""; 
            (eml, sms) = await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, eml, sms);

            // Only a non-empty address triggers the email, and all body building happens inside
            // this block.
            if (eml != "") //prepare and send email
            {
                var WebTitle = "AlertDbUpdate(CourseTimetable)";
                var bodytxt = WebTitle;
                bodytxt += "<br>Entry ID= " + _Entry.EntryID.ToString() + "<br>";
                // At most one of these three lines is added; Create reports CreatedBy, Edit and
                // Delete both report UpdatedBy, and any other action adds no user line.
                if (_FormAction == CrudAction.Create) bodytxt += "<br>Saved By- user ID = " + _Entry.CreatedBy.ToString() + "<br>";
                if (_FormAction == CrudAction.Edit) bodytxt += "<br>Updated By- user ID = " + _Entry.UpdatedBy.ToString() + "<br>";
                if (_FormAction == CrudAction.Delete) bodytxt += "<br>DELETED By- user ID = " + _Entry.UpdatedBy.ToString() + "<br>";
                bodytxt += "<br>School Course FK = " + _Entry.SchoolCourseFK.ToString() + "<br>";
                bodytxt += "<br>Course Teacher FK = " + _Entry.CourseTeacherFK.ToString() + "<br>";
                // The period key is nullable, so its line appears only when set, formatted with
                // "G0".
                if (_Entry.SchoolTimetableFK != null) bodytxt += "<br>School Periods FK = " + _Entry.SchoolTimetableFK.Value.ToString("G0") + "<br>";
                bodytxt += "<br>Day Of Week FK = " + _Entry.DaysOfWeekFK.ToString() + "<br>";
                // Times are shown as 24-hour hours and minutes, e.g. 14:05, without seconds.
                bodytxt += "<br>Start Time = " + _Entry.StartTime.ToString("HH:mm") + "<br>";
                bodytxt += "<br>End Time = " + _Entry.EndTime.ToString("HH:mm") + "<br>";
                // SysRef is optional and is appended last, only when not null.
                if (_Entry.SysRef != null) bodytxt += "<br>SysRef = " + _Entry.SysRef + "<br>";

                string e = eml;
                // The logged-in user's address is fetched for each email and passed as SendMail's
                // second argument; the two empty strings fill the next two parameters, and the SMS
                // path passes an empty string in its place.
                var LoginEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(e, LoginEmailAddress, "", "", bodytxt, "Alert Db Update by " + ClientName.ToUpper() + " @Notdefined");
            }
            // SMS is checked independently of email, so a row can raise both alerts, either one,
            // or none.
            if (sms != "") //prepare and send sms
            {
                var LoginEmailAddress = ""; //as there is no bcc with sms so it is empty
                await SendSMS(sms, "Alert Db Update by " + ClientName + " @Notdefined", LoginEmailAddress);
            }
        }
        /// <summary>
        /// Alert for a venue unavailability row; the email lists the venue key, the start of the
        /// unavailable period and, when set, its end, each formatted as hours and minutes.
        /// </summary>
        public static async Task SentLNB(CourseVenueAvailability _Entry, CrudAction _FormAction)
        {
            string ClientName = GetClientName();

            string eml = "", sms = ""; await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, eml, sms);
            if (eml != "") //prepare and send email
            {
                var WebTitle = "AlertDbUpdate (CourseVenueAvailability)";
                var bodytxt = WebTitle;
                bodytxt += "<br>Entry ID= " + _Entry.EntryID.ToString() + "<br>";
                if (_FormAction == CrudAction.Create) bodytxt += "<br>Saved By- user ID = " + _Entry.CreatedBy.ToString() + "<br>";
                if (_FormAction == CrudAction.Edit) bodytxt += "<br>Updated By- user ID = " + _Entry.UpdatedBy.ToString() + "<br>";
                if (_FormAction == CrudAction.Delete) bodytxt += "<br>DELETED By- user ID = " + _Entry.UpdatedBy.ToString() + "<br>";
                bodytxt += "<br>Course Venue FK = " + _Entry.CourseVenueFK.ToString() + "<br>";
                bodytxt += "<br>Date From = " + _Entry.UnavailableFrom.ToString("HH:mm") + "<br>";
                // The end of the period is nullable, so its line is omitted for an open-ended
                // entry.
                if (_Entry.UnavailableTo != null) bodytxt += "<br>Date To = " + _Entry.UnavailableTo.Value.ToString("HH:mm") + "<br>";
                if (_Entry.SysRef != null) bodytxt += "<br>SysRef = " + _Entry.SysRef + "<br>";

                string e = eml;
                var LoginEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(e, LoginEmailAddress, "", "", bodytxt, "Alert Db Update by " + ClientName.ToUpper() + " @Notdefined");
            }
            if (sms != "") //prepare and send sms
            {
                var LoginEmailAddress = ""; //as there is no bcc with sms so it is empty
                await SendSMS(sms, "Alert Db Update by " + ClientName + " @Notdefined", LoginEmailAddress);
            }
        }
        /// <summary>
        /// Alert for a dashboard procedure row, which carries refresh flags, schedule times,
        /// message templates and delay settings.
        /// </summary>
        public static async Task SentLNB(DashboardProcedures _Entry, CrudAction _FormAction)
        {
            string ClientName = GetClientName();

            string eml = "", sms = ""; 
            (eml, sms) = await GetEmailSmsAddress(_Entry._TableName, _Entry.EntryID, eml, sms);

            if (eml != "") //prepare and send email
            {
                var WebTitle = "AlertDbUpdate(DashboardProcedures)";
                var bodytxt = WebTitle;
                bodytxt += "<br>Entry ID= " + _Entry.EntryID.ToString() + "<br>";
                if (_FormAction == CrudAction.Create) bodytxt += "<br>Saved By- user ID = " + _Entry.CreatedBy.ToString() + "<br>";
                if (_FormAction == CrudAction.Edit) bodytxt += "<br>Updated By- user ID = " + _Entry.UpdatedBy.ToString() + "<br>";
                if (_FormAction == CrudAction.Delete) bodytxt += "<br>DELETED By- user ID = " + _Entry.UpdatedBy.ToString() + "<br>";
                bodytxt += "<br>Object Menu FK = " + _Entry.ObjectMenuFK.ToString() + "<br>";
                // The four refresh flags are always written, as True or False.
                bodytxt += "<br>Refresh On Update = " + _Entry.IsRefreshOnUpdate.ToString() + "<br>";
                bodytxt += "<br>Refresh Daily = " + _Entry.IsRefreshDaily.ToString() + "<br>";
                bodytxt += "<br>Refresh Weekly = " + _Entry.IsRefreshWeekly.ToString() + "<br>";
                bodytxt += "<br>Refresh Monthly = " + _Entry.IsRefreshMonthly.ToString() + "<br>";
                // From here on every field is optional and appears only when it is not null, so
                // the body length varies with how much of the schedule is filled in.
                if (_Entry.StartTime != null) bodytxt += "<br>Start Time = " + _Entry.StartTime.Value.ToString("HH:mm") + "<br>";
                if (_Entry.StartDayOfWeek != null) bodytxt += "<br>Start Day Of Week = " + _Entry.StartDayOfWeek.Value.ToString("G0") + "<br>";
                if (_Entry.StartDayOfMonth != null) bodytxt += "<br>Start Day Of Month = " + _Entry.StartDayOfMonth.ToString() + "<br>";
                if (_Entry.LastStartTimeForRefresh != null) bodytxt += "<br>Last Start Time For Refresh = " + _Entry.LastStartTimeForRefresh.Value.ToString("HH:mm") + "<br>";
                if (_Entry.LastStartTimeForDaily != null) bodytxt += "<br>Last Start Time For Daily = " + _Entry.LastStartTimeForDaily.Value.ToString("HH:mm") + "<br>";
                if (_Entry.LastStartDateForWeekly != null) bodytxt += "<br>Last Start Date For Weekly = " + _Entry.LastStartDateForWeekly.Value.ToString("HH:mm") + "<br>";
                if (_Entry.LastStartDateForMonthly != null) bodytxt += "<br>Last Start Date For Monthly = " + _Entry.LastStartDateForMonthly.Value.ToString("HH:mm") + "<br>";
                if (_Entry.UpdateTemplate != null) bodytxt += "<br>Update Template = " + _Entry.UpdateTemplate + "<br>";
                if (_Entry.DailyTemplate != null) bodytxt += "<br>Daily Template = " + _Entry.DailyTemplate + "<br>";
                if (_Entry.WeeklyTemplate != null) bodytxt += "<br>Weekly Template = " + _Entry.WeeklyTemplate + "<br>";
                if (_Entry.MonthlyTemplate != null) bodytxt += "<br>Monthly Template = " + _Entry.MonthlyTemplate + "<br>";
                // Delay minutes are written with "G0", e.g. 15 gives "15".
                if (_Entry.SmsDelayMinutes != null) bodytxt += "<br>Sms Delay Minutes = " + _Entry.SmsDelayMinutes.Value.ToString("G0") + "<br>";
                if (_Entry.EmailDelayMinutes != null) bodytxt += "<br>Email Delay Minutes = " + _Entry.EmailDelayMinutes.Value.ToString("G0") + "<br>";
                if (_Entry.DashboardDelayMinutes != null) bodytxt += "<br>Dashboard Delay Minutes = " + _Entry.DashboardDelayMinutes.Value.ToString("G0") + "<br>";
                if (_Entry.Notes != null) bodytxt += "<br>Notes = " + _Entry.Notes + "<br>";
                if (_Entry.SysRef != null) bodytxt += "<br>SysRef = " + _Entry.SysRef + "<br>";

                string e = eml;
                var LoginEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(e, LoginEmailAddress, "", "", bodytxt, "Alert Db Update by " + ClientName.ToUpper() + " @Notdefined");
            }
            if (sms != "") //prepare and send sms
            {
                var LoginEmailAddress = ""; //as there is no bcc with sms so it is empty
                await SendSMS(sms, "Alert Db Update by " + ClientName + " @Notdefined", LoginEmailAddress);
            }
        }
        /// <summary>
        /// Alert for a degree award row; its key is DegreeAwardID rather than EntryID, used both
        /// for the address lookup and in the body.
        /// </summary>
        public static async Task SentLNB(DegreeAward _Entry, CrudAction _FormAction)
        {
            string ClientName = GetClientName();

            string eml = "", sms = ""; 
            (eml, sms) = await GetEmailSmsAddress(_Entry._TableName, _Entry.DegreeAwardID, eml, sms);

            if (eml != "") //prepare and send email
            {
                var WebTitle = "AlertDbUpdate(DegreeAward)";
                var bodytxt = WebTitle;
                // Unlike the other overloads, these lines end without a trailing "<br>", so each
                // field follows the previous one on the next line rather than after a blank line.
                bodytxt += "<br>Entry ID= " + _Entry.DegreeAwardID.ToString();
                if (_FormAction == CrudAction.Create) bodytxt += "<br>Saved By- user ID = " + _Entry.CreatedBy.ToString();
                if (_FormAction == CrudAction.Edit) bodytxt += "<br>Updated By- user ID = " + _Entry.UpdatedBy.ToString();
                if (_FormAction == CrudAction.Delete) bodytxt += "<br>DELETED By- user ID = " + _Entry.UpdatedBy.ToString();
                bodytxt += "<br>Degree Award Name = " + _Entry.DegreeAwardName.ToString();
                // Only SysRef keeps the trailing "<br>" in this overload.
                if (_Entry.SysRef != null) bodytxt += "<br>SysRef = " + _Entry.SysRef + "<br>";

                string e = eml;
                var LoginEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await SendMail(e, LoginEmailAddress, "", "", bodytxt, "Alert Db Update by " + ClientName.ToUpper() + " @Notdefined");
            }
            // Same SMS path as the other overloads: only the client-named text is sent, with no
            // entity fields.
            if (sms != "") //prepare and send sms
            {
                var LoginEmailAddress = ""; //as there is no bcc with sms so it is empty
                await SendSMS(sms, "Alert Db Update by " + ClientName + " @Notdefined", LoginEmailAddress);
            }
        }
    }
}
