/*
 * Sends email and SMS notices after a pay grade, pay grade employee, employee staging or pay
 * history staging record is created, edited or deleted. Each method reads the client name, then
 * asks Utils.GetEmailSmsAddress for the recipients linked to the record's _TableName and EntryID.
 * It builds and sends an HTML email only when the email list is non-empty, and a fixed one-line
 * SMS only when the mobile list is non-empty. The two channels are independent, so a record with
 * only mobile numbers gets just the SMS.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the PayGrade notice. Optional fields are added only when set, and IsTaxFree is
        /// always added.
        /// </summary>
        public async Task PayGradeAction(PayGrade payGrade, Utils.CrudAction action)
        {
            string clntName = Utils.GetClientName();
            // Both lists start empty and are passed into the lookup, which returns the filled
            // pair. An empty string afterwards means nobody is subscribed on that channel.
            string ToEmails = "", ToMobiles = "";
            (ToEmails, ToMobiles) = await Utils.GetEmailSmsAddress(payGrade._TableName, payGrade.EntryID, ToEmails, ToMobiles);

            // An empty recipient list skips the body building and the GetUserEmail call entirely.
            if (ToEmails != "")
            {
                // The body is HTML, joined with <br> tags, so free-text values below are
                // HTML-encoded.
                string txt = "PayGrade Notification<br><br>"; //sets message body
                txt += $"EntryID: {payGrade.EntryID}<br>";

                // Create shows CreatedBy; Edit and Delete both show UpdatedBy. Any other action
                // adds no user line.
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        txt += $"CreatedBy: {payGrade.CreatedBy}<br>";
                        break;
                    case Utils.CrudAction.Edit:
                        txt += $"UpdatedBy: {payGrade.UpdatedBy}<br>";
                        break;
                    case Utils.CrudAction.Delete:
                        txt += $"UpdatedBy: {payGrade.UpdatedBy}<br>";
                        break;
                }

                // Each field is added only when it is not null, so unset columns leave no empty
                // label in the mail.
                if (payGrade.GradeName != null) txt += $"<b>GradeName:</b> {HttpUtility.HtmlEncode(payGrade.GradeName)}<br>";
                // The format puts group separators in the number and keeps one digit for zero. For
                // example, 1234567 becomes "1,234,567" and 0 becomes "0". Formatted numbers hold
                // no markup characters, so they are not HTML-encoded.
                if (payGrade.PayGroupFK != null) txt += $"<b>PayGroupFK:</b> {payGrade.PayGroupFK:#,###,###,##0}<br>";
                if (payGrade.SysRef != null) txt += $"<b>SysRef:</b> {HttpUtility.HtmlEncode(payGrade.SysRef)}<br>";
                if (payGrade.DepartmentFK != null) txt += $"<b>DepartmentFK:</b> {payGrade.DepartmentFK:#,###,###,##0}<br>";
                if (payGrade.UserdataFK != null) txt += $"<b>UserdataFK:</b> {payGrade.UserdataFK:#,###,###,##0}<br>";
                if (payGrade.NextHigherStepWithinGrade != null) txt += $"<b>NextHigherStepWithinGrade:</b> {payGrade.NextHigherStepWithinGrade:#,###,###,##0}<br>";
                if (payGrade.NextHigherGrade != null) txt += $"<b>NextHigherGrade:</b> {payGrade.NextHigherGrade:#,###,###,##0}<br>";
                if (payGrade.PaySalaryScaleFK != null) txt += $"<b>PaySalaryScaleFK:</b> {payGrade.PaySalaryScaleFK:#,###,###,##0}<br>";
                if (payGrade.GradeLevel != null) txt += $"<b>GradeLevel:</b> {payGrade.GradeLevel:#,###,###,##0}<br>";
                if (payGrade.GradeStep != null) txt += $"<b>GradeStep:</b> {payGrade.GradeStep:#,###,###,##0}<br>";
                if (payGrade.RankFK != null) txt += $"<b>RankFK:</b> {payGrade.RankFK:#,###,###,##0}<br>";
                // IsTaxFree has no null check, so its value appears in every PayGrade mail.
                txt += $"<b>IsTaxFree:</b> {payGrade.IsTaxFree.ToString()}<br>";

                // The recipient list goes in as the first argument of SendMail. The second
                // argument comes from CommonBusinessLogic.GetUserEmail.
                string fromAddress = ToEmails, fromPassword = await CommonBusinessLogic.GetUserEmail(), cc = "", bcc = "";
                // The subject names the client in upper case, and the body built above is sent as
                // the message.
                await Utils.SendMail(fromAddress, fromPassword, cc, bcc, txt, $"Notice From {clntName.ToUpper()}: PayGrade Notification", true, "");
                fromAddress = fromPassword = txt = null; // Release Email resources
            }
            // The SMS text is the same for every action and names only the client, not the record.
            if (ToMobiles != "")
            {
                //sends SMS//
                await Utils.SendSMS(ToMobiles, $"A PayGrade Has Been Created, Edited Or Deleted From '{clntName}'.");
            }
        }
        /// <summary>
        /// Works like PayGradeAction for PayGradeEmployee records. empNotification and isEmployee
        /// are accepted but not read here.
        /// </summary>
        public async Task PayGradeEmployeeAction(PayGradeEmployee payGradeEmployee, Utils.CrudAction action, string empNotification, bool isEmployee)
        {
            string clntName = Utils.GetClientName();
            string ToEmails = "", ToMobiles = "";
            (ToEmails, ToMobiles) = await Utils.GetEmailSmsAddress(payGradeEmployee._TableName, payGradeEmployee.EntryID, ToEmails, ToMobiles);

            if (ToEmails != "")
            {
                string txt = "PayGradeEmployee Notification<br><br>"; //sets message body
                txt += $"EntryID: {payGradeEmployee.EntryID}<br>";

                switch (action)
                {
                    case Utils.CrudAction.Create:
                        txt += $"CreatedBy: {payGradeEmployee.CreatedBy}<br>";
                        break;
                    case Utils.CrudAction.Edit:
                        txt += $"UpdatedBy: {payGradeEmployee.UpdatedBy}<br>";
                        break;
                    case Utils.CrudAction.Delete:
                        txt += $"UpdatedBy: {payGradeEmployee.UpdatedBy}<br>";
                        break;
                }
                // EmployeeEmployeeFK must be loaded, because FirstName and LastName are read from
                // it directly. A middle name adds its own trailing space, giving "First Middle
                // Last" or "First Last".
                txt += $"<b>EmployeeFK:</b> {payGradeEmployee.EmployeeFK}<br>" +
                    $"<b>EmployeeName:</b> {HttpUtility.HtmlEncode(payGradeEmployee.EmployeeEmployeeFK.FirstName)} {((payGradeEmployee.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(payGradeEmployee.EmployeeEmployeeFK.MiddleName) + " " : "")}{HttpUtility.HtmlEncode(payGradeEmployee.EmployeeEmployeeFK.LastName)}<br>";

                // PayGradeFK is written without a null check or number format, unlike the optional
                // keys below.
                txt += $"<b>PayGradeFK:</b> {payGradeEmployee.PayGradeFK}<br>";
                if (payGradeEmployee.GradeLevel != null) txt += $"<b>GradeLevel:</b> {HttpUtility.HtmlEncode(payGradeEmployee.GradeLevel)}<br>";

                // StartDate is always shown. The format gives the short day name, day, short
                // month, four-digit year, 24-hour time and UTC offset, such as +02:00.
                txt += $"<b>StartDate:</b> {payGradeEmployee.StartDate.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";
                // EndDate is optional, so it is shown through .Value only when it has a value.
                if (payGradeEmployee.EndDate != null) txt += $"<b>EndDate:</b> {payGradeEmployee.EndDate.Value.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";
                if (payGradeEmployee.SysRef != null) txt += $"<b>SysRef:</b> {HttpUtility.HtmlEncode(payGradeEmployee.SysRef)}<br>";
                if (payGradeEmployee.PayItemFK != null) txt += $"<b>PayItemFK:</b> {payGradeEmployee.PayItemFK:#,###,###,##0}<br>";
                if (payGradeEmployee.EmployeePromotionsFK != null) txt += $"<b>EmployeePromotionsFK:</b> {payGradeEmployee.EmployeePromotionsFK:#,###,###,##0}<br>";

                string fromAddress = ToEmails, fromPassword = await CommonBusinessLogic.GetUserEmail(), cc = "", bcc = "";
                await Utils.SendMail(fromAddress, fromPassword, cc, bcc, txt, $"Notice From {clntName.ToUpper()}: PayGradeEmployee Notification", true, "");
                fromAddress = fromPassword = txt = null; // Release Email resources
            }
            if (ToMobiles != "")
            {
                //sends SMS//
                await Utils.SendSMS(ToMobiles, $"A PayGradeEmployee Has Been Created, Edited Or Deleted From '{clntName}'.");
            }
        }
        /// <summary>
        /// Works like PayGradeEmployeeAction for EmployeeStaging records, including the same
        /// employee name line and date format.
        /// </summary>
        public async Task EmployeeStagingAction(EmployeeStaging employeeStaging, Utils.CrudAction action, string empNotification, bool isEmployee)
        {
            string clntName = Utils.GetClientName();
            string ToEmails = "", ToMobiles = "";
            (ToEmails, ToMobiles) = await Utils.GetEmailSmsAddress(employeeStaging._TableName, employeeStaging.EntryID, ToEmails, ToMobiles);

            if (ToEmails != "")
            {
                string txt = "EmployeeStaging Notification<br><br>"; //sets message body
                txt += $"EntryID: {employeeStaging.EntryID}<br>";

                switch (action)
                {
                    case Utils.CrudAction.Create:
                        txt += $"CreatedBy: {employeeStaging.CreatedBy}<br>";
                        break;
                    case Utils.CrudAction.Edit:
                        txt += $"UpdatedBy: {employeeStaging.UpdatedBy}<br>";
                        break;
                    case Utils.CrudAction.Delete:
                        txt += $"UpdatedBy: {employeeStaging.UpdatedBy}<br>";
                        break;
                }
                txt += $"<b>EmployeeFK:</b> {employeeStaging.EmployeeFK}<br>" +
                    $"<b>EmployeeName:</b> {HttpUtility.HtmlEncode(employeeStaging.EmployeeEmployeeFK.FirstName)} {((employeeStaging.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(employeeStaging.EmployeeEmployeeFK.MiddleName) + " " : "")}{HttpUtility.HtmlEncode(employeeStaging.EmployeeEmployeeFK.LastName)}<br>";

                // The pay grade employee key is optional here and formatted with group separators
                // when present.
                if (employeeStaging.PayGradeEmployeeFK != null) txt += $"<b>PayGradeEmployeeFK:</b> {employeeStaging.PayGradeEmployeeFK:#,###,###,##0}<br>";

                // Both pay grade employee dates are always printed. The pay item schedule dates
                // that follow are checked for null first.
                txt += $"<b>PayGradeEmployeeStartDate:</b> {employeeStaging.PayGradeEmployeeStartDate.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>" +
                    $"<b>PayGradeEmployeeEndDate:</b> {employeeStaging.PayGradeEmployeeEndDate.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";

                if (employeeStaging.PayItemScheduleFK != null) txt += $"<b>PayItemScheduleFK:</b> {employeeStaging.PayItemScheduleFK:#,###,###,##0}<br>";
                if (employeeStaging.PayItemScheduleStartDate != null) txt += $"<b>PayItemScheduleStartDate:</b> {employeeStaging.PayItemScheduleStartDate.Value.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";
                if (employeeStaging.PayItemScheduleEndDate != null) txt += $"<b>PayItemScheduleEndDate:</b> {employeeStaging.PayItemScheduleEndDate.Value.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";

                if (employeeStaging.SysRef != null) txt += $"<b>SysRef:</b> {HttpUtility.HtmlEncode(employeeStaging.SysRef)}<br>";
                if (employeeStaging.PayGradeFK != null) txt += $"<b>PayGradeFK:</b> {employeeStaging.PayGradeFK:#,###,###,##0}<br>";
                // Notes is free text, so it is HTML-encoded like SysRef before it goes into the
                // body.
                if (employeeStaging.Notes != null) txt += $"<b>Notes:</b> {HttpUtility.HtmlEncode(employeeStaging.Notes)}<br>";
                if (employeeStaging.SupportFK != null) txt += $"<b>SupportFK:</b> {employeeStaging.SupportFK:#,###,###,##0}<br>";

                string fromAddress = ToEmails, fromPassword = await CommonBusinessLogic.GetUserEmail(), cc = "", bcc = "";
                await Utils.SendMail(fromAddress, fromPassword, cc, bcc, txt, $"Notice From {clntName.ToUpper()}: EmployeeStaging Notification", true, "");
                fromAddress = fromPassword = txt = null; // Release Email resources
            }
            if (ToMobiles != "")
            {
                //sends SMS//
                await Utils.SendSMS(ToMobiles, $"A EmployeeStaging Has Been Created, Edited Or Deleted From '{clntName}'.");
            }
        }
        /// <summary>
        /// The pay history staging notice differs from the methods above. It opens with the system
        /// name and client, picks wording per action, and puts the EntryID in the mail subject.
        /// </summary>
        public async Task PayHistoryStagingAction(PayHistoryStaging payHistoryStaging, Utils.CrudAction action, string empNotification, bool isEmployee)
        {
            string clntName = Utils.GetClientName();
            string ToEmails = "", ToMobiles = "";
            (ToEmails, ToMobiles) = await Utils.GetEmailSmsAddress(payHistoryStaging._TableName, payHistoryStaging.EntryID, ToEmails, ToMobiles);

            if (ToEmails != "")
            {
                // The body starts with the system name and the quoted client name, then a blank
                // line, before any action-specific text.
                string subject, txt = $"{Utils.SystemName()}<br>Message From '{clntName}'<br><br>"; //sets message subject and message body
                // Each action sets its own subject text and opening sentence. This value of
                // subject is not passed to SendMail below.
                switch (action)
                {
                    case Utils.CrudAction.Create:
                        subject = "A NEW PayHistoryStaging HAS BEEN ADDED.";
                        txt += $"Added new PayHistoryStaging<br><br>EntryID: {payHistoryStaging.EntryID}<br>";
                        // A CreatedBy of 0 is treated as unknown and left out. The UpdatedBy
                        // checks in the Edit and Delete branches do the same.
                        if (payHistoryStaging.CreatedBy != 0) txt += $"CreatedBy: {payHistoryStaging.CreatedBy}<br>";
                        break;
                    case Utils.CrudAction.Edit:
                        subject = "A PayHistoryStaging HAS BEEN EDITED.";
                        txt += $"Modified PayHistoryStaging with EntryID: {payHistoryStaging.EntryID}<br>";
                        if (payHistoryStaging.UpdatedBy != 0) txt += $"UpdatedBy: {payHistoryStaging.UpdatedBy}<br>";
                        break;
                    case Utils.CrudAction.Delete:
                        subject = "A PayHistoryStaging HAS BEEN DELETED.";
                        txt += $"Deleted PayHistoryStaging with EntryID: {payHistoryStaging.EntryID}<br>";
                        if (payHistoryStaging.UpdatedBy != 0) txt += $"UpdatedBy: {payHistoryStaging.UpdatedBy}<br>";
                        break;
                }
                // Same employee name line as above, and EmployeeEmployeeFK must be loaded before
                // this runs.
                txt += $"<b>EmployeeFK:</b> {payHistoryStaging.EmployeeFK}<br>" +
                    $"<b>EmployeeName:</b> {HttpUtility.HtmlEncode(payHistoryStaging.EmployeeEmployeeFK.FirstName)} {((payHistoryStaging.EmployeeEmployeeFK.MiddleName != null) ? HttpUtility.HtmlEncode(payHistoryStaging.EmployeeEmployeeFK.MiddleName) + " " : "")}{HttpUtility.HtmlEncode(payHistoryStaging.EmployeeEmployeeFK.LastName)}<br>";

                if (payHistoryStaging.PayGradeEmployeeFK != null) txt += $"<b>PayGradeEmployeeFK:</b> {payHistoryStaging.PayGradeEmployeeFK:#,###,###,##0}<br>";
                // Both pay grade employee dates are printed without a null check, in the same
                // format as the other methods.
                txt += $"<b>PayGradeEmployeeStartDate:</b> {payHistoryStaging.PayGradeEmployeeStartDate.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>" +
                    $"<b>PayGradeEmployeeEndDate:</b> {payHistoryStaging.PayGradeEmployeeEndDate.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";

                if (payHistoryStaging.PayItemScheduleFK != null) txt += $"<b>PayItemScheduleFK:</b> {payHistoryStaging.PayItemScheduleFK:#,###,###,##0}<br>";
                if (payHistoryStaging.PayItemScheduleStartDate != null) txt += $"<b>PayItemScheduleStartDate:</b> {payHistoryStaging.PayItemScheduleStartDate.Value.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";
                if (payHistoryStaging.PayItemScheduleEndDate != null) txt += $"<b>PayItemScheduleEndDate:</b> {payHistoryStaging.PayItemScheduleEndDate.Value.ToString("ddd dd MMM yyyy HH:mm:ss zzz")}<br>";

                // Here the bold tag wraps both the label and the value, so SysRef, Notes and
                // SupportFK appear fully bold.
                if (payHistoryStaging.SysRef != null) txt += $"<b>SysRef: {HttpUtility.HtmlEncode(payHistoryStaging.SysRef)}</b><br>";
                if (payHistoryStaging.PayGradeFK != null) txt += $"<b>PayGradeFK:</b> {payHistoryStaging.PayGradeFK:#,###,###,##0}<br>";
                if (payHistoryStaging.Notes != null) txt += $"<b>Notes: {HttpUtility.HtmlEncode(payHistoryStaging.Notes)}</b><br>";
                if (payHistoryStaging.SupportFK != null) txt += $"<b>SupportFK: {payHistoryStaging.SupportFK:#,###,###,##0}</b><br>";

                string fromAddress = ToEmails, fromPassword = await CommonBusinessLogic.GetUserEmail(), cc = "", bcc = "";
                // The subject carries the EntryID. The last argument is null here, where the other
                // methods pass an empty string.
                await Utils.SendMail(fromAddress, fromPassword, cc, bcc, txt, $"Notice From {clntName.ToUpper()}: PayHistoryStaging With EntryID: {payHistoryStaging.EntryID}", true, null);
                fromAddress = fromPassword = txt = null; // Release Email resources
            }
            // This SMS call also passes the system name as a third argument, which the other
            // methods' SMS calls do not.
            if (ToMobiles != "")
            {
                //sends SMS//
                await Utils.SendSMS(ToMobiles, $"A PayHistoryStaging Has Been Created, Edited Or Deleted From '{clntName}'.", Utils.SystemName());
            }
        }
    }
}
