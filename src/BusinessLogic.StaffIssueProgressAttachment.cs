using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    // StaffIssueProgressAttachment asynchronous methods to be called from Controllers
    {
        /// <summary>
        /// Send Email and SMS after commit.
        /// </summary>
        /// <param name="StaffIssueProgressAttachment"></param>
        /// <param name="action"></param>
        /// <param name="customMessage"></param>
        /// <param name="isCustomMessageHtml"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(StaffIssueProgressAttachment StaffIssueProgressAttachment, Utils.CrudAction action, string customMessage, bool isCustomMessageHtml)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(StaffIssueProgressAttachment._TableName, StaffIssueProgressAttachment.EntryID, email, mobile);

            if (email != "") /* send Email notification */
            {
                // An attachment has no body of its own. When it points to a parent progress record
                // (FK above zero), the parent's notice, with its file links, is sent instead,
                // using the parent's own address lookup.
                if (StaffIssueProgressAttachment.StaffIssueProgressFK > 0)
                {
                    await NotifyAfterPost(StaffIssueProgressAttachment.StaffIssueProgressStaffIssueProgressFK, action, customMessage, isCustomMessageHtml);
                }
            }


            if (mobile != "") /* send SMS notification */
            {
                // This SMS uses this attachment's own lookup and is separate from any SMS the
                // parent call sends.
                await Utils.SendSMS(mobile, "Notification%20From%20" + clientName + "%20-%20Staff%20Issue_AttachmentAssignment%20assignments");
            }
        }
    }
}
