/*
 * Sends change notifications and runs validation for four record types: class teachers, course
 * prerequisites, course results and course timetables. Each type has two static methods. The
 * OnCRUD method validates the entry, and only the class teacher one does any work. The CoreLogic
 * method looks up the email and SMS recipients stored for the entry's table and ID, builds an HTML
 * summary of the entry, mails it from the current user's address and then sends a short SMS. The
 * methods share no state; all four CoreLogic methods follow the same steps and differ only in the
 * fields they list.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Class Teacher

        /// <summary>
        /// Validates a class teacher entry on create, edit and delete
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static async Task ClassTeacherOnCRUD(ClassTeacher entry, Utils.CrudAction action)
        {
            #region Validate Foreign Key Contraints

            // The call returns no value, so it can only block a bad teacher reference by throwing
            // or through its own side effects. Nothing here inspects its outcome, and the action
            // argument does not change which check runs.
            await CommonBusinessLogic.ValidateCustomer(entry.NoncorporateTeacherFK); // validate is 'person' is a school customer

            #endregion
        }

        /// <summary>
        /// Send an email and sms when updated
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <param name="userName"></param>
        /// <param name="sendMail"></param>
        /// <returns></returns>
        public static async Task ClassTeacherCoreLogic(ClassTeacher entry, Utils.CrudAction action, string userName, bool sendMail)
        {
            // The client name is used twice: upper-cased in the email subject and as it stands in
            // the SMS text.
            var clientName = Utils.GetClientName();

            #region send email and sms

            // Both addresses start empty and are replaced by the tuple returned from the lookup.
            // An empty string is what the checks below treat as "no recipient" for that channel.
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);

            // Email and SMS are decided separately, so an entry can trigger either one, both or
            // neither.
            if (emailAddress != "")
            {
                #region Send email

                #region email body

                // The body is built as HTML lines, each ending in a <br /> break, with a heading
                // naming the record type.
                string emailBody = "Class Teacher<br />";
                emailBody += "Entry ID: " + entry.EntryID.ToString() + "<br />";

                // At most one audit line is added. Create reports CreatedBy, while Edit and Delete
                // both report UpdatedBy. Any other action value adds no audit line.
                if (action == Utils.CrudAction.Create)
                    emailBody += "Entry created by: " + entry.CreatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Edit)
                    emailBody += "Entry last updated by: " + entry.UpdatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Delete)
                    emailBody += "Entry deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                // The foreign keys are printed as their raw key values, not as looked-up names.
                emailBody += "School Class: " + entry.SchoolClassFK.ToString() + "<br />";
                emailBody += "Teacher: " + entry.TeacherFK.ToString() + "<br />";
                // With the "ddd, dd MMM yyyy" format, the date shows as abbreviated weekday,
                // two-digit day, abbreviated month and four-digit year, using the current thread's
                // culture.
                emailBody += "Date Started: " + entry.DateStarted.ToString("ddd, dd MMM yyyy") + "<br />";

                // An entry with no stop date leaves this line out rather than printing an empty
                // value.
                if (entry.DateStopped.HasValue)
                    emailBody += "Date Stopped: " + entry.DateStopped.Value.ToString("ddd, dd MMM yyyy") + "<br />";

                // Only a null SysRef is skipped; an empty string still produces a "Sys Ref: "
                // line.
                if (entry.SysRef != null)
                    emailBody += "Sys Ref: " + entry.SysRef + "<br />";

                // A bool prints as "True" or "False", so this line always appears.
                emailBody += "Is Principal: " + entry.IsPrincipal.ToString() + "<br />";

                #endregion

                #region send notification

                // The looked-up address string is passed through unchanged as the recipient list.
                string attendees = emailAddress;

                // The current user's email is fetched only when there is an email to send, and it
                // goes to SendMail as the second argument.
                string userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject joins the upper-cased client name and the record type; a client
                // named "north" gives "Notification - NORTH: Class Teacher".
                await Utils.SendMail(attendees, userEmail, "", "", emailBody, "Notification - " + clientName.ToUpper() + ": Class Teacher", true, "");

                #endregion

                #endregion
            }

            // The SMS step runs after the email send has been awaited. If that send throws, the
            // exception leaves the method and no SMS goes out.
            if (smsAddress != "")
            {
                // The SMS text holds only the record type and client name, with no entry details.
                await Utils.SendSMS(smsAddress, "Class Teacher entry changed - " + clientName + ".", "", "Notification", "", "");
            }
            #endregion

        }

        #endregion 


        #region Course Prerequisite

        /// <summary>
        /// Validates a course prerequisite entry on create, edit and delete
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static async Task CoursePrerequisiteOnCRUD(CoursePrerequisite entry, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Send an email and sms when updated
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <param name="userName"></param>
        /// <param name="sendMail"></param>
        /// <returns></returns>
        public static async Task CoursePrerequisiteCoreLogic(CoursePrerequisite entry, Utils.CrudAction action, string userName, bool sendMail)
        {
            // Follows the same lookup, email and SMS sequence as the class teacher notification;
            // only the body fields differ.
            var clientName = Utils.GetClientName();

            #region send email and sms

            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                #region Send email

                #region email body

                string emailBody = "Course Prerequisite<br />";
                emailBody += "Entry ID: " + entry.EntryID.ToString() + "<br />";

                if (action == Utils.CrudAction.Create)
                    emailBody += "Entry created by: " + entry.CreatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Edit)
                    emailBody += "Entry last updated by: " + entry.UpdatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Delete)
                    emailBody += "Entry deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                // Course and prerequisite are both printed as raw foreign key values.
                emailBody += "Course: " + entry.CourseFK.ToString() + "<br />";
                emailBody += "Prerequisite: " + entry.PrerequisiteFK.ToString() + "<br />";

                // The line is added only when a month limit is set. Calling ToString on the
                // nullable value then prints just the number, so a limit of 12 gives "Max Elapsed
                // Months: 12".
                if (entry.MaxElapsedMonths.HasValue)
                    emailBody += "Max Elapsed Months: " + entry.MaxElapsedMonths.ToString() + "<br />";

                if (entry.SysRef != null)
                    emailBody += "Sys Ref: " + entry.SysRef + "<br />";

                #endregion

                #region send notification

                string attendees = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject follows the same pattern, ending in ": Course Prerequisite".
                await Utils.SendMail(attendees, userEmail, "", "", emailBody, "Notification - " + clientName.ToUpper() + ": Course Prerequisite", true, "");

                #endregion

                #endregion
            }

            if (smsAddress != "")
            {
                // The SMS is independent of the email branch and depends only on an SMS address
                // being found.
                await Utils.SendSMS(smsAddress, "Course Prerequisite entry changed - " + clientName + ".", "", "Notification", "", "");
            }
            #endregion

        }

        #endregion 


        #region Course Results

        /// <summary>
        /// Validates a course results entry on create, edit and delete
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static async Task CourseResultsOnCRUD(CourseResults entry, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Send an email and sms when updated
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <param name="userName"></param>
        /// <param name="sendMail"></param>
        /// <returns></returns>
        public static async Task CourseResultsCoreLogic(CourseResults entry, Utils.CrudAction action, string userName, bool sendMail)
        {
            // Same notification sequence as above, with the body listing the registration, exam
            // date and mark.
            var clientName = Utils.GetClientName();

            #region send email and sms

            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                #region Send email

                #region email body

                string emailBody = "Course Results<br />";
                emailBody += "Entry ID: " + entry.EntryID.ToString() + "<br />";

                if (action == Utils.CrudAction.Create)
                    emailBody += "Entry created by: " + entry.CreatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Edit)
                    emailBody += "Entry last updated by: " + entry.UpdatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Delete)
                    emailBody += "Entry deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                // The body points to the registration by key only, not to a student or course.
                emailBody += "School Course Registration: " + entry.SchoolCourseRegistrationFK.ToString() + "<br />";
                // The exam date uses the same day-month-year format as the other dates in this
                // file, and unlike the stop date it is printed without a null check.
                emailBody += "Exam Date: " + entry.ExamDate.ToString("ddd, dd MMM yyyy") + "<br />";
                // The mark is always printed using its default ToString form.
                emailBody += "Mark Scored: " + entry.MarkScored.ToString() + "<br />";

                if (entry.SysRef != null)
                    emailBody += "Sys Ref: " + entry.SysRef + "<br />";

                #endregion

                #region send notification

                string attendees = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject ends in ": Course Results" after the upper-cased client name.
                await Utils.SendMail(attendees, userEmail, "", "", emailBody, "Notification - " + clientName.ToUpper() + ": Course Results", true, "");

                #endregion

                #endregion
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, "Course Results entry changed - " + clientName + ".", "", "Notification", "", "");
            }
            #endregion

        }

        #endregion 


        #region Course Timetable

        /// <summary>
        /// Validates a course timetable entry on create, edit and delete
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public static async Task CourseTimetableOnCRUD(CourseTimetable entry, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Send an email and sms when updated
        /// </summary>
        /// <param name="entry"></param>
        /// <param name="action"></param>
        /// <param name="userName"></param>
        /// <param name="sendMail"></param>
        /// <returns></returns>
        public static async Task CourseTimetableCoreLogic(CourseTimetable entry, Utils.CrudAction action, string userName, bool sendMail)
        {
            // Same notification sequence again; this variant adds no entity fields to the body.
            var clientName = Utils.GetClientName();

            #region send email and sms

            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                #region Send email

                #region email body

                // The body holds only the heading, the entry ID and the audit line, so recipients
                // see which timetable entry changed but not its contents.
                string emailBody = "Course Timetable<br />";
                emailBody += "Entry ID: " + entry.EntryID.ToString() + "<br />";

                if (action == Utils.CrudAction.Create)
                    emailBody += "Entry created by: " + entry.CreatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Edit)
                    emailBody += "Entry last updated by: " + entry.UpdatedBy.ToString() + "<br />";

                if (action == Utils.CrudAction.Delete)
                    emailBody += "Entry deleted by: " + entry.UpdatedBy.ToString() + "<br />";

                #endregion

                #region send notification

                string attendees = emailAddress;

                string userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject ends in ": Course Timetable"; the same user email lookup supplies
                // the second SendMail argument.
                await Utils.SendMail(attendees, userEmail, "", "", emailBody, "Notification - " + clientName.ToUpper() + ": Course Timetable", true, "");

                #endregion

                #endregion
            }

            if (smsAddress != "")
            {
                // As in the other record types, the SMS needs only an SMS address and carries the
                // record type and client name.
                await Utils.SendSMS(smsAddress, "Course Timetable entry changed - " + clientName + ".", "", "Notification", "", "");
            }
            #endregion

        }

        #endregion 

    }
}
