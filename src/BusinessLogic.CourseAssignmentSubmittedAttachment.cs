/*
 * Handles notices for a submission attachment by reusing the submission's notice instead of
 * mailing the attachment's own fields. It sends its own SMS when a phone number is found.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// This overload completes without sending anything.
        /// </summary>
        public static async Task NotifyAfterPost(CourseAssignmentSubmittedAttachment CourseAssignmentSubmittedAttachment, Utils.CrudAction CrudAction)
        {
        } // NotifyAfterPost

        public static async Task NotifyAfterPost(CourseAssignmentSubmittedAttachment CourseAssignmentSubmittedAttachment, Utils.CrudAction CrudAction, string EmailMsg, bool ErrorMsg)
        {
            string ClientName = Utils.GetClientName();
            string email = "", phoneNo = "";
            (email, phoneNo) = await Utils.GetEmailSmsAddress(CourseAssignmentSubmittedAttachment._TableName, CourseAssignmentSubmittedAttachment.EntryID, email, phoneNo);
            if (email != "")
            {
                if (CourseAssignmentSubmittedAttachment.CourseAssignmentSubmittedFK > 0)
                {
                    // The parent submission's notice does its own address lookup, so it may also
                    // text the parent's number besides the SMS below.
                    await NotifyAfterPost(CourseAssignmentSubmittedAttachment.CourseAssignmentSubmittedCourseAssignmentSubmittedFK, CrudAction, EmailMsg, ErrorMsg);
                }
            }
            if (phoneNo != "")
            {
                await Utils.SendSMS(phoneNo, "New CourseAssignmentSubmittedAttachment Entry by " + ClientName + " Website", "", "Mobile", "", "");
            }
        } // NotifyAfterPost


    }
}
