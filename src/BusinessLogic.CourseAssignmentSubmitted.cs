/*
 * Builds and sends the notices that follow a save of a course assignment submission. It mails a
 * body of "&key=value<br/>" pairs describing the record, then texts a short message. When the
 * submission has attachments and its upload folder exists, each file still on disk is added as a
 * public URL built from the current request. The email and SMS branches are independent, so
 * either, both or neither may be sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async System.Threading.Tasks.Task NotifyAfterPost(CourseAssignmentSubmitted CourseAssignmentSubmitted, Utils.CrudAction CrudAction, string EmailMsg, bool ErrorMsg)
        {
            string ClientName = Utils.GetClientName();
            string email = "", phoneNo = "";
            (email, phoneNo) = await Utils.GetEmailSmsAddress(CourseAssignmentSubmitted._TableName, CourseAssignmentSubmitted.EntryID, email, phoneNo);
            if (email != "")
            {
                string paramsdata = "CourseAssignmentSubmitted ";
                paramsdata = paramsdata + "&EntryID=" + CourseAssignmentSubmitted.EntryID.ToString() + "<br/>";

                // Only one audit field is added: CreatedBy for Create, UpdatedBy for Edit or
                // Delete, and none for any other action.
                if (CrudAction == Utils.CrudAction.Create) paramsdata = paramsdata + "&CreatedBy=" + CourseAssignmentSubmitted.CreatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Edit) paramsdata = paramsdata + "&UpdatedBy=" + CourseAssignmentSubmitted.UpdatedBy.ToString() + "<br/>";
                if (CrudAction == Utils.CrudAction.Delete) paramsdata = paramsdata + "&UpdatedBy=" + CourseAssignmentSubmitted.UpdatedBy.ToString() + "<br/>";

                paramsdata = paramsdata + "&CourseAssignmentDetailsFK=" + CourseAssignmentSubmitted.CourseAssignmentDetailsFK.ToString() + "<br/>";
                paramsdata = paramsdata + "&StudentFK=" + CourseAssignmentSubmitted.StudentFK.ToString() + "<br/>";
                // SysRef and QuestionBankOptionFK are left out when null rather than sent empty.
                if (CourseAssignmentSubmitted.SysRef != null) paramsdata = paramsdata + "&SysRef=" + CourseAssignmentSubmitted.SysRef + "<br/>";
                if (CourseAssignmentSubmitted.QuestionBankOptionFK != null) paramsdata = paramsdata + "&QuestionBankOptionFK=" + CourseAssignmentSubmitted.QuestionBankOptionFK.Value.ToString("") + "<br/>";
                paramsdata = paramsdata + "&IsPending=" + CourseAssignmentSubmitted.IsPending.ToString() + "<br/>";
                if ((await CourseAssignmentSubmitted.CourseAssignmentSubmittedAttachmentCourseAssignmentSubmittedFKs()).Any())
                {
                    string FromPath;
                    string ToPath;
                    string MappedFromPath;
                    string MappedToPath;
                    // Links need HttpContext.Current, so this must run within a request. If the
                    // folder for this client and EntryID is absent, no links or AddedFile flag are
                    // added even though attachment rows exist.
                    MappedFromPath = HttpContext.Current.Server.MapPath("~/CourseAssignmentSubmittedAttachmentFiles/" + ClientName + @"/" + CourseAssignmentSubmitted.EntryID.ToString());
                    if (Directory.Exists(MappedFromPath))
                    {
                        paramsdata += "&AddedFile=Yes";
                        MappedToPath = HttpContext.Current.Server.MapPath("~/"); ;
                        FromPath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + @"/";
                        ToPath = MappedFromPath.Replace(MappedToPath, FromPath).Replace(@"\", "/");
                        foreach (CourseAssignmentSubmittedAttachment item in await CourseAssignmentSubmitted.CourseAssignmentSubmittedAttachmentCourseAssignmentSubmittedFKs())
                        {
                            // Null rows and files missing from disk get no link, so links can be
                            // fewer than rows.
                            if (item == null || !File.Exists(Path.Combine(MappedFromPath, item.Filename))) continue;
                            // UrlEncode turns spaces into '+', which becomes %20, so "my file.pdf"
                            // is sent as "my%20file.pdf". The same URL serves as both path and
                            // name.
                            string filepath = ToPath + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            paramsdata = paramsdata + "&filepath[]=" + filepath + "&filename[]=" + filepath + "&filecaption[]=" + "";
                        }
                    }

                }
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the sender initials, the upper-cased client name and " org
                // Email".
                await Utils.SendMail(email, UserEmail, "", "", paramsdata, IxtalinConstants.SenderInitials + ClientName.ToUpper() + " org Email", true);
            }
            if (phoneNo != "")
            {
                await Utils.SendSMS(phoneNo, "New CourseAssignmentSubmitted Entry by " + ClientName + " Website", "", "Mobile", "", "");
            }
        } // NotifyAfterPost


    }
}
