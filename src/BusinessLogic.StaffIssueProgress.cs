/*
 * Sends notifications after a StaffIssueProgress record is committed. It first asks
 * Utils.GetEmailSmsAddress for an email address and a mobile number tied to the record's table and
 * EntryID. A non-empty email gets an HTML body listing the record's fields, plus links to any
 * attachment files found on disk under the client's attachment folder. A non-empty mobile gets a
 * fixed SMS text. The two branches are independent, so either, both or neither may run.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    // StaffIssueProgress asynchronous methods to be called from Controllers
    {
        /// <summary>
        /// Send Email and SMS after commit.
        /// </summary>
        /// <param name="StaffIssueProgress"></param>
        /// <param name="action"></param>
        /// <param name="customMessage"></param>
        /// <param name="isCustomMessageHtml"></param>
        /// <returns></returns>
        public async static Task NotifyAfterPost(StaffIssueProgress StaffIssueProgress, Utils.CrudAction action, string customMessage, bool isCustomMessageHtml)
        {
            // clientName feeds the attachment folder path, the email subject and the SMS text.
            var clientName = Utils.GetClientName();
            // email and mobile start as "" and are overwritten by the lookup; a value still equal
            // to "" afterwards skips that branch below.
            var email = "";
            var mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(StaffIssueProgress._TableName, StaffIssueProgress.EntryID, email, mobile);

            if (email != "") /* send Email notification */
            {
                var emailMessage = "";

                // The body opens with a line break, and every field line ends in <br>.
                emailMessage = emailMessage + "<br>" + "EntryID: " + StaffIssueProgress.EntryID.ToString() + "<br>";
                // At most one audit line is added: CreatedBy for Create, UpdatedBy for Edit or
                // Delete, and none for any other action.
                if (action == Utils.CrudAction.Create) emailMessage = emailMessage + "CreatedBy: " + StaffIssueProgress.CreatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Edit) emailMessage = emailMessage + "UpdatedBy: " + StaffIssueProgress.UpdatedBy.ToString() + "<br>";
                if (action == Utils.CrudAction.Delete) emailMessage = emailMessage + "UpdatedBy: " + StaffIssueProgress.UpdatedBy.ToString() + "<br>";

                emailMessage = emailMessage + "StaffIssueAssignmentFK: " + StaffIssueProgress.StaffIssueAssignmentFK.ToString() + "<br>";
                // Nullable fields appear only when they hold a value. The "0.##" format prints 2.5
                // as "2.5", 3.0 as "3" and 1.256 as "1.26".
                if (StaffIssueProgress.ActionCount != null)
                {
                    emailMessage = emailMessage + "ActionCount: " + StaffIssueProgress.ActionCount.Value.ToString("0.##") + "<br>";
                }
                // Free text is HTML-encoded, so a value such as "<b>" shows literally. A null
                // ActionTaken still writes its label, followed by nothing.
                emailMessage = emailMessage + "ActionTaken: " + System.Web.HttpUtility.HtmlEncode(StaffIssueProgress.ActionTaken) + "<br>";
                if (StaffIssueProgress.DateActionCompleted != null)
                {
                    // Dates print as the abbreviated day name, a two-digit day, the abbreviated
                    // month, a four-digit year and 24-hour time.
                    emailMessage = emailMessage + "DateActionCompleted: " + StaffIssueProgress.DateActionCompleted.Value.ToString("ddd dd-MMM-yyyy HH:mm") + "<br>";
                }
                if (StaffIssueProgress.DaysUsed != null)
                {
                    emailMessage = emailMessage + "DaysUsed: " + StaffIssueProgress.DaysUsed.Value.ToString("0.##") + "<br>";
                }
                if (StaffIssueProgress.HoursUsed != null)
                {
                    emailMessage = emailMessage + "HoursUsed: " + StaffIssueProgress.HoursUsed.Value.ToString("0.##") + "<br>";
                }
                if (StaffIssueProgress.NextActionDate != null)
                {
                    emailMessage = emailMessage + "NextActionDate: " + StaffIssueProgress.NextActionDate.Value.ToString("ddd dd-MMM-yyyy HH:mm") + "<br>";
                }
                if (StaffIssueProgress.SysRef != null) emailMessage = emailMessage + "SysRef: " + System.Web.HttpUtility.HtmlEncode(StaffIssueProgress.SysRef) + "<br>";

                // The links section is considered only when at least one attachment record exists.
                var lAttach = await StaffIssueProgress.StaffIssueProgressAttachmentStaffIssueProgressFKs("");
                if (lAttach.Any())
                {
                    // if has attachment send it
                    lAttach = null;

                    // Files are looked for under ~/Attachments/<clientName>/<EntryID>. If that
                    // folder is absent, the "Attached Files" heading is not written.
                    string folderpath = System.Web.HttpContext.Current.Server.MapPath("~/Attachments/" + clientName + "/" + StaffIssueProgress.EntryID);
                    
                    if (System.IO.Directory.Exists(folderpath))
                    {   
                        emailMessage += "<br><br>Attached Files:<br>";

                        var virtualRoot = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var hostURL = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var mainFrontFolderPath = folderpath.Replace(virtualRoot, hostURL).Replace("\\", "/");

                        var l = await StaffIssueProgress.StaffIssueProgressAttachmentStaffIssueProgressFKs("");

                        foreach (var StaffIssueProgressAttachment1 in l)
                        {
                            if (StaffIssueProgressAttachment1 == null) continue;

                            // A link is written only when the record's Filename exists as a file
                            // in that folder.
                            if (System.IO.File.Exists(System.IO.Path.Combine(folderpath, StaffIssueProgressAttachment1.Filename)))
                            {
                                // UrlEncode writes spaces as "+", which are replaced so that "my
                                // file.pdf" becomes "my%20file.pdf".
                                string fileToLoad = mainFrontFolderPath + "/" + System.Web.HttpUtility.UrlEncode(StaffIssueProgressAttachment1.Filename).Replace("+", "%20");
                                // The URL is attribute-encoded inside href and HTML-encoded as the
                                // visible link text.
                                emailMessage += "<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(fileToLoad) + "' target='_blank'>" + System.Web.HttpUtility.HtmlEncode(fileToLoad) + "</a><br>";
                                fileToLoad = null;
                            }
                        }
                        l = null;
                        virtualRoot = null;
                        hostURL = null;
                        mainFrontFolderPath = null;
                    }
                    folderpath = null;
                }
                
                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject already has its spaces written as %20, with the client name
                // upper-cased.
                await Utils.SendMail(emailTo, emailFrom, "", "", emailMessage, "ISU1000%20-%20Staff%20Issue%20" + clientName.ToUpper() + "%20Progress", true, "");

                emailTo = null;
                emailFrom = null;

                emailMessage = null;
            }


            if (mobile != "") /* send SMS notification */
            {
                // The SMS text contains no record fields and is sent whether or not an email went
                // out.
                await Utils.SendSMS(mobile, "Notification%20From%20" + clientName + "%20-%20Staff%20Issue_AttachmentAssignment%20assignments");
            }
        }
    }
}
