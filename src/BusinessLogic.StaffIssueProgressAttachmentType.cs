/*
 * Sends notifications after a StaffIssueProgressAttachmentType record is committed. It looks up an
 * email address and a mobile number for the record's table and EntryID. A non-empty email gets a
 * short HTML body with EntryID, the audit user for the action, the type name and IsRequired. A
 * non-empty mobile gets a fixed SMS. No attachment links are built here.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    // StaffIssueProgressAttachmentType asynchronous methods to be called from Controllers
    {
        /// <summary>
        /// Send Email and SMS after commit.
        /// </summary>
        /// <param name="StaffIssueProgressAttachmentType"></param>
        /// <param name="action"></param>
        /// <param name="customMessage"></param>
        /// <param name="isCustomMessageHtml"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(StaffIssueProgressAttachmentType StaffIssueProgressAttachmentType, Utils.CrudAction action, string customMessage, bool isCustomMessageHtml)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(StaffIssueProgressAttachmentType._TableName, StaffIssueProgressAttachmentType.EntryID, email, mobile);

            // The email is built only when the lookup returned a non-empty address.
            if (email != "") /* send Email notification */
            {
                var emailMessage = "";

                emailMessage = emailMessage + "<br>" + "EntryID: " + StaffIssueProgressAttachmentType.EntryID.ToString() + "<br>";
                // CreatedBy is shown for Create and UpdatedBy for Edit or Delete; any other action
                // adds no audit line.
                if (action == Utils.CrudAction.Create) emailMessage = emailMessage + "CreatedBy: " + StaffIssueProgressAttachmentType.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) emailMessage = emailMessage + "UpdatedBy: " + StaffIssueProgressAttachmentType.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) emailMessage = emailMessage + "UpdatedBy: " + StaffIssueProgressAttachmentType.UpdatedBy.ToString() + "<br>";

                // The type name is HTML-encoded so markup in it shows as text, while IsRequired is
                // written through ToString with no condition.
                emailMessage = emailMessage + "StaffIssueProgressAttachmentTypeName: " + System.Web.HttpUtility.HtmlEncode(StaffIssueProgressAttachmentType.StaffIssueProgressAttachmentTypeName) + "<br>";
                emailMessage = emailMessage + "IsRequired: " + StaffIssueProgressAttachmentType.IsRequired.ToString() + "<br>";
                
                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the upper-cased client name before "Progress Attachment Type",
                // with spaces as %20.
                await Utils.SendMail(emailTo, emailFrom, "", "", emailMessage, "ISU1000%20-%20Staff%20Issue%20" + clientName.ToUpper() + "%20Progress%20Attachment%20Type", true, "");

                emailTo = null;
                emailFrom = null;

                emailMessage = null;
            }


            if (mobile != "") /* send SMS notification */
            {
                // The same fixed SMS text is sent, independent of the email branch.
                await Utils.SendSMS(mobile, "Notification%20From%20" + clientName + "%20-%20Staff%20Issue_AttachmentAssignment%20assignments");
            }
        }
    }
}
