/*
 * Sends notifications for a create, edit or delete of a course and of a course attendance record,
 * with the same steps in both methods. Each looks up email and mobile targets for the record and
 * builds an HTML body from its fields. It appends links to attachment files found in the record's
 * folder, emails the body from the current user's address and texts a short title to the mobile.
 * The two methods differ in their folder layouts and in body markup. In the attendance method, the
 * SendMail flag gates the email but not the SMS.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using static System.Net.WebRequestMethods;
using System.Data.Entity.Migrations;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        public static async Task UpdateCourse(Course Course, Services.MyCode.Utils.CrudAction Action, string CreatorEmail = "", bool SendMail = true)
        {
            var CompanyName = Services.MyCode.Utils.GetClientName();

            #region "Notification"

            // Both targets start empty and are overwritten by the lookup for this course's table
            // name and entry; an empty result skips that channel.
            var Email = "";
            var Mobile = "";

            (Email, Mobile) = await Services.MyCode.Utils.GetEmailSmsAddress(Course._TableName, Course.EntryID, Email, Mobile);

            if (Email != "")
            {
                var Subject = "";

                // Only Create, Edit and Delete set a subject prefix, and any other action leaves
                // Subject empty; e.g. Create on entry 5 gives the add prefix, the course subject
                // text and "(<ID title> :5)".
                if (Action == Services.MyCode.Utils.CrudAction.Create) Subject = Resources.GeneralNotificationSubjectAdd + " " + Resources.CourseNotificationSubject + " (" + Resources.IDNumberTitle + " :" + Course.EntryID + ") ";
                if (Action == Services.MyCode.Utils.CrudAction.Edit) Subject = Resources.GeneralNotificationSubjectEdit + " " + Resources.CourseNotificationSubject + " (" + Resources.IDNumberTitle + " :" + Course.EntryID + ") ";
                if (Action == Services.MyCode.Utils.CrudAction.Delete) Subject = Resources.GeneralNotificationSubjectDelete + " " + Resources.CourseNotificationSubject + " (" + Resources.IDNumberTitle + " :" + Course.EntryID + ") ";

                // Course name and organiser are always written, so a null value leaves just the
                // label. Frequency is shown as key and name joined by "/", e.g. "3/<name>", and
                // the frequency object must be reachable whenever its key is set. A target group
                // key of 0 prints as an empty string under the "#" format. Delete reports
                // UpdatedBy as the deleting user.
                var MessageBody = Resources.GeneralNotificationBodyCreation.Replace("%x", Resources.CourseNotificationAction).Replace("%y", Services.MyCode.Utils.InternetSafe(CompanyName).ToUpper())
                    + "<p>" + Resources.IDNumberTitle + ": " + Course.EntryID + "</p>"
                    + (Action == Services.MyCode.Utils.CrudAction.Create ? "<p>" + Resources.NotificationCreatedBy + ": " + HttpUtility.HtmlEncode(Course.CreatedBy) + "</p>" : "")
                    + (Action == Services.MyCode.Utils.CrudAction.Edit ? "<p>" + Resources.NotificationUpdatedBy + ": " + HttpUtility.HtmlEncode(Course.UpdatedBy) + "</p>" : "")
                    + (Action == Services.MyCode.Utils.CrudAction.Delete ? "<p>" + Resources.NotificationDeletedBy + ": " + HttpUtility.HtmlEncode(Course.UpdatedBy) + "</p>" : "")
                    + "<p>" + Resources.CourseNameTitle + ": " + HttpUtility.HtmlEncode(Course.CourseName) + "</p>"
                    + "<p>" + Resources.OrganisedByTitle + ": " + HttpUtility.HtmlEncode(Course.OrganisedBy) + "</p>"
                    + (Course.TargetGroupFK != null ? "<p>" + Resources.TargetGroupNotification + ": " + Course.TargetGroupFK.Value.ToString(@"#") + "</p>" : "")
                    + (Course.FrequencyFK != null ? "<p>" + Resources.FrequencyCoursesNotification + ": " + Course.FrequencyFK + "/" + HttpUtility.HtmlEncode(Course.FrequencyFrequencyFK.FrequencyName) + "</p>" : "")
                    + (Course.SysRef != null ? "<p>" + Resources.SysRefTitle + ": " + HttpUtility.HtmlEncode(Course.SysRef) + "</p>" : "")
                    ;

                // The attachment rows only decide whether the folder is checked; they are read
                // again below to build the links.
                var Attachments = await Course.CourseAttachmentCourseFKs("false");
                if (Attachments.Any())
                {
                    Attachments = null;

                    // Course files live under CommonReportFolder/Temp/Courses/<client>/<EntryID>;
                    // if the folder is absent, no attachment section is written.
                    var AttachedFilesFolder = HttpContext.Current.Server.MapPath("~/CommonReportFolder/Temp/Courses/" + CompanyName + "/" + Course.EntryID);
                    if (Directory.Exists(AttachedFilesFolder))
                    {
                        MessageBody += "<p>" + Resources.AttachmentsTitle + ": </p>";

                        string RootDir = HttpContext.Current.Server.MapPath("~/");
                        string Protocol = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        string NewDir = AttachedFilesFolder.Replace(RootDir, Protocol).Replace(@"\", "/");

                        var Files = await Course.CourseAttachmentCourseFKs("false");
                        foreach (var file in Files)
                        {
                            // Null rows and rows whose file is not on disk produce no link.
                            if (file == null || !System.IO.File.Exists(Path.Combine(AttachedFilesFolder, file.Filename))) continue;
                            // The "+" that UrlEncode writes for a space is rewritten to %20, so "x
                            // y.doc" becomes "x%20y.doc"; the link is attribute-encoded for href
                            // and HTML-encoded for its text.
                            string lnk = NewDir + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            MessageBody += @" <p><u><a href='" + HttpUtility.HtmlAttributeEncode(lnk) + "' target='_blank'>" + HttpUtility.HtmlEncode(lnk) + "</a></u></p>";
                            lnk = null;
                        }

                        RootDir = null;
                        Protocol = null;
                        NewDir = null;
                    }
                    AttachedFilesFolder = null;
                }
                var Recipient = Email;

                var Sender = await CommonBusinessLogic.GetUserEmail();

                await Services.MyCode.Utils.SendMail(Recipient, Sender, "", "", MessageBody, Resources.GeneralNotificationTitle + " " + CompanyName.ToUpper() + " - " + Resources.ERPSoftwareTitle, true);

                Recipient = null;
                Sender = null;
                MessageBody = null;
            }

            if (Mobile != "")
            {
                // The SMS holds only the title, with the client name in its original case.
                await Services.MyCode.Utils.SendSMS(Mobile, Resources.GeneralNotificationTitle + " " + CompanyName + " - " + Resources.ERPSoftwareTitle, "", "CP", "", "");
            }
            #endregion
        }

        public static async Task UpdateCourseAttendance(CourseAttendance CourseAttendance, Services.MyCode.Utils.CrudAction Action, string CreatorEmail = "", bool SendMail = true)
        {
            var CompanyName = Services.MyCode.Utils.GetClientName();

            #region "Notification"

            var Email = "";
            var Mobile = "";

            (Email, Mobile) = await Services.MyCode.Utils.GetEmailSmsAddress(CourseAttendance._TableName, CourseAttendance.EntryID, Email, Mobile);

            // Email needs both a looked-up address and SendMail set to true; a false flag
            // suppresses the email, but the SMS below still goes out.
            if (Email != "" && SendMail)
            {
                var Subject = "";

                // Only Create, Edit and Delete set a subject prefix, and any other action leaves
                // Subject empty.
                if (Action == Services.MyCode.Utils.CrudAction.Create) Subject = Resources.GeneralNotificationSubjectAdd + " " + Resources.CourseAttendanceNotificationSubject + " (" + Resources.IDNumberTitle + " :" + CourseAttendance.EntryID + ") ";
                if (Action == Services.MyCode.Utils.CrudAction.Edit) Subject = Resources.GeneralNotificationSubjectEdit + " " + Resources.CourseAttendanceNotificationSubject + " (" + Resources.IDNumberTitle + " :" + CourseAttendance.EntryID + ") ";
                if (Action == Services.MyCode.Utils.CrudAction.Delete) Subject = Resources.GeneralNotificationSubjectDelete + " " + Resources.CourseAttendanceNotificationSubject + " (" + Resources.IDNumberTitle + " :" + CourseAttendance.EntryID + ") ";

                // Fields are joined with no paragraph tags, so they appear in one run of text. The
                // customer name is first, middle and last joined by single spaces, so a null
                // middle name leaves two spaces. Status is shown as key and description joined by
                // "-". Course key and rating go through "#", which prints 0 as an empty string,
                // and the entry date is formatted as dd/MM/yyyy.
                var MessageBody = Resources.GeneralNotificationBodyCreation.Replace("%x", Resources.CourseAttendanceNotificationAction).Replace("%y", Services.MyCode.Utils.InternetSafe(CompanyName).ToUpper())
                    + "" + Resources.IDNumberTitle + ": " + CourseAttendance.EntryID
                    + (Action == Services.MyCode.Utils.CrudAction.Create ? "" + Resources.NotificationCreatedBy + ": " + HttpUtility.HtmlEncode(CourseAttendance.CreatedBy) : "")
                    + (Action == Services.MyCode.Utils.CrudAction.Edit ? "" + Resources.NotificationUpdatedBy + ": " + HttpUtility.HtmlEncode(CourseAttendance.UpdatedBy) : "")
                    + (Action == Services.MyCode.Utils.CrudAction.Delete ? "" + Resources.NotificationDeletedBy + ": " + HttpUtility.HtmlEncode(CourseAttendance.UpdatedBy) : "")
                    + (CourseAttendance.CustomerFK != null ? "" + Resources.CustomerFKTitle + ": " + HttpUtility.HtmlEncode(CourseAttendance.CustomerFKCustomer.CustomerFirstName + " " + CourseAttendance.CustomerFKCustomer.CustomerMiddleName + " " + CourseAttendance.CustomerFKCustomer.CustomerLastName) : "")
                    + (CourseAttendance.CourseFK != null ? "" + Resources.CourseFKTitle + ": " + CourseAttendance.CourseFK.Value.ToString(@"#") : "")
                    + (CourseAttendance.EntryDate != null ? "" + Resources.EntryDateTitle + ": " + CourseAttendance.EntryDate.Value.ToString(@"dd/MM/yyyy") : "")
                    + (CourseAttendance.StatusFK != null ? "" + Resources.StatusFKTitle + ": " + CourseAttendance.StatusFK + "-" + HttpUtility.HtmlEncode(CourseAttendance.StatusTypeStatusFK.StatusTypeDescription) : "")
                    + (CourseAttendance.Rating != null ? "" + Resources.RatingTitle + ": " + CourseAttendance.Rating.Value.ToString(@"#") : "")
                    + (CourseAttendance.SysRef != null ? "" + Resources.SysRefTitle + ": " + HttpUtility.HtmlEncode(CourseAttendance.SysRef) : "")
                    ;

                var Attachments = await CourseAttendance.CourseAttendanceAttachmentCourseAttendanceFKs("false");
                if (Attachments.Any())
                {
                    Attachments = null;

                    // Attendance files use a different layout:
                    // CommonReportFolder/Temp/<client>/Courses Attendance/<EntryID>, with the
                    // client name read again rather than taken from CompanyName.
                    var AttachedFilesFolder = HttpContext.Current.Server.MapPath("~/CommonReportFolder/Temp/" + Services.MyCode.Utils.GetClientName() + "/Courses Attendance/" + CourseAttendance.EntryID);
                    if (Directory.Exists(AttachedFilesFolder))
                    {
                        MessageBody += "" + Resources.AttachmentsTitle + ": ";

                        string RootDir = HttpContext.Current.Server.MapPath("~/");
                        string Protocol = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // Only file names are URL-encoded later, so the space in the "Courses
                        // Attendance" folder name stays as-is in the links built from this base.
                        string NewDir = AttachedFilesFolder.Replace(RootDir, Protocol).Replace(@"\", "/");

                        var Files = await CourseAttendance.CourseAttendanceAttachmentCourseAttendanceFKs("false");
                        foreach (var file in Files)
                        {
                            // Null rows and rows whose file is missing from the folder are
                            // skipped.
                            if (file == null || !System.IO.File.Exists(Path.Combine(AttachedFilesFolder, file.Filename))) continue;
                            string lnk = NewDir + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            // Each link is added without paragraph tags, matching this method's
                            // body.
                            MessageBody += @" <u><a href='" + HttpUtility.HtmlAttributeEncode(lnk) + "' target='_blank'>" + HttpUtility.HtmlEncode(lnk) + "</a></u>";
                            lnk = null;
                        }

                        RootDir = null;
                        Protocol = null;
                        NewDir = null;
                    }
                    AttachedFilesFolder = null;
                }
                var Recipient = Email;

                var Sender = await CommonBusinessLogic.GetUserEmail();

                // The sender is the signed-in user's address, and the title combines the general
                // title, the upper-cased client name and the software title.
                await Services.MyCode.Utils.SendMail(Recipient, Sender, "", "", MessageBody, Resources.GeneralNotificationTitle + " " + CompanyName.ToUpper() + " - " + Resources.ERPSoftwareTitle, true);

                Recipient = null;
                Sender = null;
                MessageBody = null;
            }

            // This check is independent of SendMail, so a looked-up mobile number always receives
            // the title text.
            if (Mobile != "")
            {
                await Services.MyCode.Utils.SendSMS(Mobile, Resources.GeneralNotificationTitle + " " + CompanyName + " - " + Resources.ERPSoftwareTitle, "", "CP", "", "");
            }
            #endregion
        }
    }
}
