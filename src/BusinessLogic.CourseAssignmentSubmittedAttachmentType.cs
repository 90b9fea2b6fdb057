/*
 * Sends notices after an attachment type is saved. It mails the type's name, its IsRequired flag
 * and an audit field as "&key=value<br/>" pairs, and sends an SMS when a phone number is found. No
 * attachment links are built here.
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
        public static async Task NotifyAfterPost(CourseAssignmentSubmittedAttachmentType CourseAssignmentSubmittedAttachmentType, Utils.CrudAction CrudAction)
        {
        } // NotifyAfterPost

        public static async Task NotifyAfterPost(CourseAssignmentSubmittedAttachmentType CourseAssignmentSubmittedAttachmentType, Utils.CrudAction CrudAction, string EmailMsg, bool ErrorMsg)
        {
            string ClientName = Utils.GetClientName();
            string email = "", phoneNo = "";
            (email, phoneNo) = await Utils.GetEmailSmsAddress(CourseAssignmentSubmittedAttachmentType._TableName, CourseAssignmentSubmittedAttachmentType.EntryID, email, phoneNo);
            if (email != "")
            {
                string paramsdata = "CourseAssignmentSubmittedAttachmentType ";
                paramsdata = paramsdata + "&EntryID=" + CourseAssignmentSubmittedAttachmentType.EntryID.ToString() + "<br/>";

                // CreatedBy goes with Create and UpdatedBy goes with Edit or Delete. Any other
                // action adds neither.
                if (CrudAction == Utils.CrudAction.Create) paramsdata = paramsdata + "&CreatedBy=" + CourseAssignmentSubmittedAttachmentType.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) paramsdata = paramsdata + "&UpdatedBy=" + CourseAssignmentSubmittedAttachmentType.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) paramsdata = paramsdata + "&UpdatedBy=" + CourseAssignmentSubmittedAttachmentType.UpdatedBy.ToString() + "<br/>";

                // The name is appended as is, so a null name leaves the value empty.
                paramsdata = paramsdata + "&CourseAssignmentSubmittedAttachmentTypeName=" + CourseAssignmentSubmittedAttachmentType.CourseAssignmentSubmittedAttachmentTypeName + "<br/>";
                paramsdata = paramsdata + "&IsRequired=" + CourseAssignmentSubmittedAttachmentType.IsRequired.ToString() + "<br/>";
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in " page Email", unlike the submission notice's " org Email".
                await Utils.SendMail(email, UserEmail, "", "", paramsdata, IxtalinConstants.SenderInitials + ClientName.ToUpper() + " page Email", true);
            }
            // This check runs whether or not the email was sent.
            if (phoneNo != "")
            {
                await Utils.SendSMS(phoneNo, "New CourseAssignmentSubmittedAttachmentType Entry by " + ClientName + " Website", "", "Mobile", "", "");
            }
        } // NotifyAfterPost   


    }
}
