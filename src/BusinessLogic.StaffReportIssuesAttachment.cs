using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    // StaffReportIssuesAttachment asynchronous methods to be called from Controllers
    {
        /// <summary>
        /// Send Email and SMS after commit.
        /// </summary>
        /// <param name="StaffReportIssuesAttachment"></param>
        /// <param name="action"></param>
        /// <param name="customMessage"></param>
        /// <param name="isCustomMessageHtml"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(StaffReportIssuesAttachment StaffReportIssuesAttachment, Utils.CrudAction action, string customMessage, bool isCustomMessageHtml)
        {
            var clientName = Utils.GetClientName();
            var email = "";
            var mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(StaffReportIssuesAttachment._TableName, StaffReportIssuesAttachment.EntryID, email, mobile);

            if (email != "") /* send Email notification */
            {
                // A report attachment builds no body of its own. When its parent FK is above zero,
                // the parent report record's notice is sent instead, with addresses looked up for
                // that parent.
                if (StaffReportIssuesAttachment.StaffReportIssuesFK > 0)
                {
                    await NotifyAfterPost(StaffReportIssuesAttachment.StaffReportIssuesStaffReportIssuesFK, action, customMessage, isCustomMessageHtml);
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
