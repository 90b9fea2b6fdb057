/*
 * Sends notifications after a vehicle alert, billing service attachment, attachment type, class
 * timetable or course teacher record is posted. Each overload first asks Utils.GetEmailSmsAddress
 * for an email address and a mobile number tied to the record's table and EntryID. A non-empty
 * email normally triggers an HTML summary of the record, sent with the current user's email as CC.
 * A non-empty mobile gets a short SMS carrying only the client name. The two channels run
 * independently, so a record can get both, either or neither.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //Complete Entity: VehicleAlert
        public static async Task LogChangesAfterPost(VehicleAlert _VehicleAlert, Utils.CrudAction _Action, string _NotificationMessage, bool _SendNotification)
        {
            // The subject line uses ClientName upper-cased, while the SMS text uses it unchanged.
            string ClientName = Utils.GetClientName();

            // Both start empty and are replaced by the lookup's result; a channel whose value
            // comes back as an empty string is skipped below.
            string Email = "";
            string DefaultMobile = "";

            (Email, DefaultMobile) = await Utils.GetEmailSmsAddress(_VehicleAlert._TableName, _VehicleAlert.EntryID, Email, DefaultMobile);

            if (Email != "")
            {
                string EmailBody = "";

                // Each field becomes one "Label:value<br />" line, so the body is HTML with one
                // field per line.
                EmailBody += String.Format("Record ID (EntryID):{0}<br />", _VehicleAlert.EntryID.ToString());
                // At most one audit line is added, chosen by the action; any other action value
                // adds none.
                if (_Action == Utils.CrudAction.Create) EmailBody += String.Format("Created By:{0}<br />", _VehicleAlert.CreatedBy.ToString());
                if (_Action == Utils.CrudAction.Edit) EmailBody += String.Format("Updated By:{0}<br />", _VehicleAlert.UpdatedBy.ToString());
                // A delete reports the user from UpdatedBy, since the record has no separate
                // deleted-by field here.
                if (_Action == Utils.CrudAction.Delete) EmailBody += String.Format("Deleted By:{0}<br />", _VehicleAlert.UpdatedBy.ToString());

                EmailBody += String.Format("VehicleFK:{0}<br />", _VehicleAlert.VehicleFK.ToString());
                EmailBody += String.Format("AlertTypeFK:{0}<br />", _VehicleAlert.AlertTypeFK.ToString());
                // The pattern gives a two-digit day, the month's abbreviated name in the current
                // culture, and a four-digit year.
                EmailBody += String.Format("DateRaised:{0}<br />", _VehicleAlert.DateRaised.ToString("dd/MMM/yyyy"));
                // DateCleared is nullable, so its line appears only once the alert has a cleared
                // date.
                if (_VehicleAlert.DateCleared.HasValue) EmailBody += String.Format("DateCleared:{0}<br />", _VehicleAlert.DateCleared.Value.ToString("dd/MMM/yyyy"));
                // Free text is HTML-encoded so characters such as "<" show as text instead of
                // breaking the HTML body.
                if (_VehicleAlert.AlertDetails != null) EmailBody += String.Format("AlertDetails:{0}<br />", HttpUtility.HtmlEncode(_VehicleAlert.AlertDetails));


                if (_VehicleAlert.SysRef != null) EmailBody += String.Format("SysRef:{0}<br />", HttpUtility.HtmlEncode(_VehicleAlert.SysRef));

                // The current user's address is copied on every email this overload sends.
                string EmailCC = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name followed by a label for the entity
                // type.
                await Utils.SendMail(Email, EmailCC, "", "", EmailBody, String.Format("{0}: Vehicles Alert", ClientName.ToUpper()), true);
                EmailCC = null;
                EmailBody = null;
            }

            // The SMS says only "ClientName: Signal" and carries no record details, so it acts as
            // a prompt to check the system.
            if (DefaultMobile != "")
            {
                await Utils.SendSMS(DefaultMobile, String.Format("{0}: Signal", ClientName), "", "INFO", "", "");
            }

        }

        //Complete Entity: BillingServiceAttachment
        public static async Task LogChangesAfterPost(BillingServiceAttachment _BillingServiceAttachment, Utils.CrudAction _Action, string _NotificationMessage, bool _SendNotification)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string DefaultMobile = "";

            (Email, DefaultMobile) = await Utils.GetEmailSmsAddress(_BillingServiceAttachment._TableName, _BillingServiceAttachment.EntryID, Email, DefaultMobile);

            if (Email != "")
            {
                // This overload builds no email of its own; it hands off to NotifyAfterPost, but
                // only when an email address was found and BillingServiceFK is greater than zero.
                if (_BillingServiceAttachment.BillingServiceFK > 0)
                {
                    // The value passed is BillingServiceBillingServiceFK, not BillingServiceFK,
                    // together with the unchanged action, message and send flag.
                    await NotifyAfterPost(_BillingServiceAttachment.BillingServiceBillingServiceFK, _Action, _NotificationMessage, _SendNotification);
                }
            }

            if (DefaultMobile != "")
            {
                // The SMS still goes out whether or not the email branch above called
                // NotifyAfterPost.
                await Utils.SendSMS(DefaultMobile, String.Format("{0}: Signal", ClientName), "", "INFO", "", "");
            }

        }

        //Complete Entity: BillingServiceAttachmentType
        public static async Task LogChangesAfterPost(BillingServiceAttachmentType _BillingServiceAttachmentType, Utils.CrudAction _Action, string _NotificationMessage, bool _SendNotification)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string DefaultMobile = "";

            (Email, DefaultMobile) = await Utils.GetEmailSmsAddress(_BillingServiceAttachmentType._TableName, _BillingServiceAttachmentType.EntryID, Email, DefaultMobile);

            if (Email != "")
            {
                string EmailBody = "";

                EmailBody += String.Format("Record ID (EntryID):{0}<br />", _BillingServiceAttachmentType.EntryID.ToString());
                // The same action-to-audit-line choice as the other overloads: create reads
                // CreatedBy, while edit and delete both read UpdatedBy.
                if (_Action == Utils.CrudAction.Create) EmailBody += String.Format("Created By:{0}<br />", _BillingServiceAttachmentType.CreatedBy.ToString());
                if (_Action == Utils.CrudAction.Edit) EmailBody += String.Format("Updated By:{0}<br />", _BillingServiceAttachmentType.UpdatedBy.ToString());
                if (_Action == Utils.CrudAction.Delete) EmailBody += String.Format("Deleted By:{0}<br />", _BillingServiceAttachmentType.UpdatedBy.ToString());

                // The type name is always encoded and added, with no null check like the one
                // SysRef gets elsewhere.
                EmailBody += String.Format("BillingServiceAttachmentTypeName:{0}<br />", HttpUtility.HtmlEncode(_BillingServiceAttachmentType.BillingServiceAttachmentTypeName));
                // IsRequired is written with ToString, so it appears as the value's text form, for
                // example "True".
                EmailBody += String.Format("IsRequired:{0}<br />", _BillingServiceAttachmentType.IsRequired.ToString());


                string EmailCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Email, EmailCC, "", "", EmailBody, String.Format("{0}: Billing Service Attachment Types", ClientName.ToUpper()), true);
                EmailCC = null;
                EmailBody = null;
            }

            if (DefaultMobile != "")
            {
                await Utils.SendSMS(DefaultMobile, String.Format("{0}: Signal", ClientName), "", "INFO", "", "");
            }

        }

        //Complete Entity: ClassTimetable
        public static async Task LogChangesAfterPost(ClassTimetable _ClassTimetable, Utils.CrudAction _Action, string _NotificationMessage, bool _SendNotification)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string DefaultMobile = "";

            (Email, DefaultMobile) = await Utils.GetEmailSmsAddress(_ClassTimetable._TableName, _ClassTimetable.EntryID, Email, DefaultMobile);

            if (Email != "")
            {
                string EmailBody = "";

                EmailBody += String.Format("Record ID (EntryID):{0}<br />", _ClassTimetable.EntryID.ToString());
                if (_Action == Utils.CrudAction.Create) EmailBody += String.Format("Created By:{0}<br />", _ClassTimetable.CreatedBy.ToString());
                if (_Action == Utils.CrudAction.Edit) EmailBody += String.Format("Updated By:{0}<br />", _ClassTimetable.UpdatedBy.ToString());
                if (_Action == Utils.CrudAction.Delete) EmailBody += String.Format("Deleted By:{0}<br />", _ClassTimetable.UpdatedBy.ToString());

                // These three values are passed straight to String.Format, which converts them to
                // text itself.
                EmailBody += String.Format("SchoolCourseFK:{0}<br />", _ClassTimetable.SchoolCourseFK);
                EmailBody += String.Format("SchoolClassFK:{0}<br />", _ClassTimetable.SchoolClassFK);
                EmailBody += String.Format("ClassTeacherFK:{0}<br />", _ClassTimetable.ClassTeacherFK);
                // The timetable link is optional and appears only when SchoolTimetableFK has a
                // value.
                if (_ClassTimetable.SchoolTimetableFK.HasValue) EmailBody += String.Format("SchoolTimetableFK:{0}<br />", _ClassTimetable.SchoolTimetableFK.Value.ToString());
                EmailBody += String.Format("DaysOfWeekFK:{0}<br />", _ClassTimetable.DaysOfWeekFK.ToString());
                // Times use the pattern "hh:mm tt": a 12-hour hour, minutes and an AM/PM
                // designator.
                EmailBody += String.Format("StartTime:{0}<br />", _ClassTimetable.StartTime.ToString("hh:mm tt"));
                // When EndTime is null, the null-conditional yields null and String.Format writes
                // nothing, so the line still appears as "EndTime:<br />".
                EmailBody += String.Format("EndTime:{0}<br />", _ClassTimetable.EndTime?.ToString("hh:mm tt"));


                if (_ClassTimetable.SysRef != null) EmailBody += String.Format("SysRef:{0}<br />", HttpUtility.HtmlEncode(_ClassTimetable.SysRef));

                string EmailCC = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(Email, EmailCC, "", "", EmailBody, String.Format("{0}: Timetables", ClientName.ToUpper()), true);
                EmailCC = null;
                EmailBody = null;
            }

            if (DefaultMobile != "")
            {
                await Utils.SendSMS(DefaultMobile, String.Format("{0}: Signal", ClientName), "", "INFO", "", "");
            }

        }

        //Complete Entity: CourseTeacher
        public static async Task LogChangesAfterPost(CourseTeacher _CourseTeacher, Utils.CrudAction _Action, string _NotificationMessage, bool _SendNotification)
        {
            string ClientName = Utils.GetClientName();

            string Email = "";
            string DefaultMobile = "";

            (Email, DefaultMobile) = await Utils.GetEmailSmsAddress(_CourseTeacher._TableName, _CourseTeacher.EntryID, Email, DefaultMobile);

            if (Email != "")
            {
                string EmailBody = "";

                // Only the ID, the audit line and SysRef are reported for course teachers; no
                // other fields are added.
                EmailBody += String.Format("Record ID (EntryID):{0}<br />", _CourseTeacher.EntryID.ToString());
                if (_Action == Utils.CrudAction.Create) EmailBody += String.Format("Created By:{0}<br />", _CourseTeacher.CreatedBy.ToString());
                if (_Action == Utils.CrudAction.Edit) EmailBody += String.Format("Updated By:{0}<br />", _CourseTeacher.UpdatedBy.ToString());
                if (_Action == Utils.CrudAction.Delete) EmailBody += String.Format("Deleted By:{0}<br />", _CourseTeacher.UpdatedBy.ToString());



                if (_CourseTeacher.SysRef != null) EmailBody += String.Format("SysRef:{0}<br />", HttpUtility.HtmlEncode(_CourseTeacher.SysRef));

                string EmailCC = await CommonBusinessLogic.GetUserEmail();
                // The subject reads "CLIENTNAME: Course Teachers", using the upper-cased client
                // name.
                await Utils.SendMail(Email, EmailCC, "", "", EmailBody, String.Format("{0}: Course Teachers", ClientName.ToUpper()), true);
                EmailCC = null;
                EmailBody = null;
            }

            if (DefaultMobile != "")
            {
                // The same generic SMS as the other overloads, sent only when the lookup returned
                // a mobile number.
                await Utils.SendSMS(DefaultMobile, String.Format("{0}: Signal", ClientName), "", "INFO", "", "");
            }

        }

    }//end-of-businesslogic
}//end-of-namespace
