/*
 * Sends email and SMS notices after a record in one of five school tables changes. The tables are
 * class, course, course registration, degree and exit mode. Each Send…Notification method looks up
 * the recipients for the record's table and entry ID, then sends each channel independently.
 * Either, both or neither channel may fire, depending on which addresses come back non-empty. The
 * email is an HTML summary of the record's fields, and the SMS is a short fixed line naming the
 * client and table. The …CustomActions methods have empty bodies, so awaiting them finishes
 * without touching the record.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Emails and texts the recipients registered for this class record, describing the action
        /// taken on it; info and option do not affect the output here.
        /// </summary>
        private async Task SendSchoolClassNotification(SchoolClass item, Utils.CrudAction crudAction, string info, bool option)
        {
            // The client name goes into both the email subject, upper-cased, and the SMS text, as
            // returned.
            string str = Utils.GetClientName();
            string strUserEmail = "";
            string strUserPhone = "";
            (strUserEmail, strUserPhone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strUserEmail, strUserPhone);
            if (strUserEmail != "")
            {
                string mailBody;
                // crudAction.ToString() yields the enum member's name, so an edit produces
                // "SchoolClass has been Edit …" rather than a past-tense verb.
                mailBody = "Update Message : " + "SchoolClass has been " + crudAction.ToString() + " Sucessfully." + "<br />";
                mailBody = mailBody + "<w>EntryID" + "</b> : " + item.EntryID + "<br />";
                // Create adds the CreatedBy line, while Edit and Delete both add the UpdatedBy
                // line; any other CrudAction value adds neither line.
                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + "<w>CreatedBy" + "</b> : " + item.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                mailBody = mailBody + "<w>SchoolYearFK" + "</b> : " + item.SchoolYearFK + "<br />";
                mailBody = mailBody + "<w>ClassName" + "</b> : " + item.ClassName + "<br />";
                mailBody = mailBody + "<w>StudentCapacity" + "</b> : " + item.StudentCapacity + "<br />";
                // SysRef is left out only when it is null; an empty string still produces a line
                // with nothing after the colon.
                if (item.SysRef != null)
                    mailBody = mailBody + "<w>SysRef" + "</b> : " + item.SysRef + "<br />";
                string listToEmailAddress = strUserEmail;
                // The reply-to address is fetched only on the email path, so no user lookup
                // happens when there is no email recipient.
                string replyToEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The email is awaited before the SMS, so an exception thrown while sending mail
                // ends the method and no SMS is sent.
                await Utils.SendMail(listToEmailAddress, replyToEmailAddress, "", "", mailBody, "ERP - Tables Update " + str.ToUpper() + " - SchoolClass changes!", true, "");
            }
            if (strUserPhone != "")
            {
                // The SMS carries none of the record's fields. The message-type argument is the
                // SuccessMsg member's GetHashCode() value as a string, which for an int-backed
                // enum is its underlying number.
                await Utils.SendSMS(strUserPhone, "ERP - Tables Update " + str + " - SchoolClass changes!", "", SMSEmailTypesEnum.SuccessMsg.GetHashCode().ToString(), "", "");
            }
        }

        private async Task SchoolCourseCustomActions(SchoolCourse item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Same flow as the class notice, with a course-specific body in which several nullable
        /// fields appear only when they hold a value.
        /// </summary>
        private async Task SendSchoolCourseNotification(SchoolCourse item, Utils.CrudAction crudAction, string info, bool option)
        {
            string str = Utils.GetClientName();
            string strUserEmail = "";
            string strUserPhone = "";
            (strUserEmail, strUserPhone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strUserEmail, strUserPhone);
            if (strUserEmail != "")
            {
                string mailBody;
                mailBody = "Update Message : " + "SchoolCourse has been " + crudAction.ToString() + " Sucessfully." + "<br />";
                mailBody = mailBody + "<w>EntryID" + "</b> : " + item.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + "<w>CreatedBy" + "</b> : " + item.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                mailBody = mailBody + "<w>SchoolFK" + "</b> : " + item.SchoolFK + "<br />";
                mailBody = mailBody + "<w>CourseName" + "</b> : " + item.CourseName + "<br />";
                // The "N2" format gives two decimals with the current culture's group separator;
                // for example, a fee of 1234.5 prints as 1,234.50 under an en-US culture.
                if (item.CourseGradePoint.HasValue)
                    mailBody = mailBody + "<w>CourseGradePoint" + "</b> : " + item.CourseGradePoint.Value.ToString("N2") + "<br />";
                if (item.RegistrationFee.HasValue)
                    mailBody = mailBody + "<w>RegistrationFee" + "</b> : " + item.RegistrationFee.Value.ToString("N2") + "<br />";
                if (item.SchoolDegreeFK.HasValue)
                    mailBody = mailBody + "<w>SchoolDegreeFK" + "</b> : " + item.SchoolDegreeFK.Value.ToString("N2") + "<br />";
                if (item.SysRef != null)
                    mailBody = mailBody + "<w>SysRef" + "</b> : " + item.SysRef + "<br />";
                // ParentFK, like the other nullable fields, is printed only when it holds a value
                // and uses the same "N2" formatting.
                if (item.ParentFK.HasValue)
                    mailBody = mailBody + "<w>ParentFK" + "</b> : " + item.ParentFK.Value.ToString("N2") + "<br />";
                string listToEmailAddress = strUserEmail;
                string replyToEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(listToEmailAddress, replyToEmailAddress, "", "", mailBody, "ERP - Tables Update " + str.ToUpper() + " - SchoolCourse changes!", true, "");
            }
            if (strUserPhone != "")
            {
                // The SMS text differs from the email subject only in that the client name is not
                // upper-cased.
                await Utils.SendSMS(strUserPhone, "ERP - Tables Update " + str + " - SchoolCourse changes!", "", SMSEmailTypesEnum.SuccessMsg.GetHashCode().ToString(), "", "");
            }
        }

        private async Task SchoolCourseRegistrationCustomActions(SchoolCourseRegistration item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a student's course registration; the student, course and academic period
        /// keys are always listed, and the billing item only when present.
        /// </summary>
        private async Task SendSchoolCourseRegistrationNotification(SchoolCourseRegistration item, Utils.CrudAction crudAction, string info, bool option)
        {
            string str = Utils.GetClientName();
            string strUserEmail = "";
            string strUserPhone = "";
            (strUserEmail, strUserPhone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strUserEmail, strUserPhone);
            if (strUserEmail != "")
            {
                string mailBody;
                mailBody = "Update Message : " + "SchoolCourseRegistration has been " + crudAction.ToString() + " Sucessfully." + "<br />";
                mailBody = mailBody + "<w>EntryID" + "</b> : " + item.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + "<w>CreatedBy" + "</b> : " + item.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                // These three keys are printed without a null check or formatting, so they appear
                // in their default ToString form.
                mailBody = mailBody + "<w>StudentFK" + "</b> : " + item.StudentFK + "<br />";
                mailBody = mailBody + "<w>CourseFK" + "</b> : " + item.CourseFK + "<br />";
                mailBody = mailBody + "<w>AcademicPeriodFK" + "</b> : " + item.AcademicPeriodFK + "<br />";
                if (item.BillingServiceItemFK.HasValue)
                    mailBody = mailBody + "<w>BillingServiceItemFK" + "</b> : " + item.BillingServiceItemFK.Value.ToString("N2") + "<br />";
                if (item.SysRef != null)
                    mailBody = mailBody + "<w>SysRef" + "</b> : " + item.SysRef + "<br />";
                string listToEmailAddress = strUserEmail;
                string replyToEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in the table name, so recipients of several tables can tell the
                // messages apart.
                await Utils.SendMail(listToEmailAddress, replyToEmailAddress, "", "", mailBody, "ERP - Tables Update " + str.ToUpper() + " - SchoolCourseRegistration changes!", true, "");
            }
            if (strUserPhone != "")
            {
                await Utils.SendSMS(strUserPhone, "ERP - Tables Update " + str + " - SchoolCourseRegistration changes!", "", SMSEmailTypesEnum.SuccessMsg.GetHashCode().ToString(), "", "");
            }
        }

        private async Task SchoolDegreeCustomActions(SchoolDegree item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Degree notices carry only the entry ID, the audit user for the action and DegreeName,
        /// with no optional fields.
        /// </summary>
        private async Task SendSchoolDegreeNotification(SchoolDegree item, Utils.CrudAction crudAction, string info, bool option)
        {
            string str = Utils.GetClientName();
            string strUserEmail = "";
            string strUserPhone = "";
            (strUserEmail, strUserPhone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strUserEmail, strUserPhone);
            if (strUserEmail != "")
            {
                string mailBody;
                mailBody = "Update Message : " + "SchoolDegree has been " + crudAction.ToString() + " Sucessfully." + "<br />";
                mailBody = mailBody + "<w>EntryID" + "</b> : " + item.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + "<w>CreatedBy" + "</b> : " + item.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                // DegreeName is appended without a null check; a null value concatenates as an
                // empty string.
                mailBody = mailBody + "<w>DegreeName" + "</b> : " + item.DegreeName + "<br />";
                string listToEmailAddress = strUserEmail;
                string replyToEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(listToEmailAddress, replyToEmailAddress, "", "", mailBody, "ERP - Tables Update " + str.ToUpper() + " - SchoolDegree changes!", true, "");
            }
            if (strUserPhone != "")
            {
                await Utils.SendSMS(strUserPhone, "ERP - Tables Update " + str + " - SchoolDegree changes!", "", SMSEmailTypesEnum.SuccessMsg.GetHashCode().ToString(), "", "");
            }
        }

        private async Task StudentExitModeCustomActions(StudentExitMode item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Exit-mode notices follow the degree pattern, listing ExitModeName after the audit line.
        /// </summary>
        private async Task SendStudentExitModeNotification(StudentExitMode item, Utils.CrudAction crudAction, string info, bool option)
        {
            string str = Utils.GetClientName();
            string strUserEmail = "";
            string strUserPhone = "";
            (strUserEmail, strUserPhone) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, strUserEmail, strUserPhone);
            if (strUserEmail != "")
            {
                string mailBody;
                mailBody = "Update Message : " + "StudentExitMode has been " + crudAction.ToString() + " Sucessfully." + "<br />";
                mailBody = mailBody + "<w>EntryID" + "</b> : " + item.EntryID + "<br />";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + "<w>CreatedBy" + "</b> : " + item.CreatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + "<w>UpdatedBy" + "</b> : " + item.UpdatedBy + "<br />";
                // A null ExitModeName leaves the label with nothing after it, because string
                // concatenation treats null as empty.
                mailBody = mailBody + "<w>ExitModeName" + "</b> : " + item.ExitModeName + "<br />";
                string listToEmailAddress = strUserEmail;
                string replyToEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(listToEmailAddress, replyToEmailAddress, "", "", mailBody, "ERP - Tables Update " + str.ToUpper() + " - StudentExitMode changes!", true, "");
            }
            if (strUserPhone != "")
            {
                // As in every method here, the SMS is sent whenever a phone was found, whether or
                // not an email was also sent.
                await Utils.SendSMS(strUserPhone, "ERP - Tables Update " + str + " - StudentExitMode changes!", "", SMSEmailTypesEnum.SuccessMsg.GetHashCode().ToString(), "", "");
            }
        }
    }
}
