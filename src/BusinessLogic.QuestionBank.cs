using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(QuestionBank QuestionBank, Utils.CrudAction CrudAction)
        {
        } // NotifyAfterPost

        /// <summary>
        /// Unlike the other notices, pairs carry no "&lt;br/&gt;" separator and the body begins
        /// with action flags. The "QuestionBank " prefix is added only after the body is built.
        /// </summary>
        #if REPEAT // built in BusinessLogic.QuestionBank-StudentAppraisalCriteria.cs
        public static async Task NotifyAfterPost(QuestionBank QuestionBank, Utils.CrudAction CrudAction, string EmailMsg, bool ErrorMsg)
        {
            string ClientName = Utils.GetClientName();
            string email = "", phoneNo = "";
            (email, phoneNo) = await Utils.GetEmailSmsAddress(QuestionBank._TableName, QuestionBank.EntryID, email, phoneNo);
            if (email != "")
            {
                string paramsdata = "";

                // Create adds AddedRecord=Yes and sets ChMaster and ChDtMaster to Insert. Edit
                // sets them to Update, and Delete uses the DelMaster and DelDtMaster keys instead.
                if (CrudAction == Utils.CrudAction.Create) paramsdata = paramsdata + "&AddedRecord=" + "Yes";
                if (CrudAction == Utils.CrudAction.Create) paramsdata = paramsdata + "&ChMaster=" + "Insert";
                if (CrudAction == Utils.CrudAction.Create) paramsdata = paramsdata + "&ChDtMaster=" + "Insert";
                if (CrudAction == Utils.CrudAction.Edit) paramsdata = paramsdata + "&ChMaster=" + "Update";
                if (CrudAction == Utils.CrudAction.Edit) paramsdata = paramsdata + "&ChDtMaster=" + "Update";
                if (CrudAction == Utils.CrudAction.Delete) paramsdata = paramsdata + "&DelMaster=" + "Delete";
                if (CrudAction == Utils.CrudAction.Delete) paramsdata = paramsdata + "&DelDtMaster=" + "Delete";
                paramsdata = paramsdata + "&EntryID=" + QuestionBank.EntryID.ToString();

                if (CrudAction == Utils.CrudAction.Create) paramsdata = paramsdata + "&CreatedBy=" + QuestionBank.CreatedBy.ToString();
                if (CrudAction == Utils.CrudAction.Edit) paramsdata = paramsdata + "&UpdatedBy=" + QuestionBank.UpdatedBy.ToString();
                if (CrudAction == Utils.CrudAction.Delete) paramsdata = paramsdata + "&UpdatedBy=" + QuestionBank.UpdatedBy.ToString();

                paramsdata = paramsdata + "&CourseFK=" + QuestionBank.CourseFK.ToString();
                paramsdata = paramsdata + "&QuestionBankTypeFK=" + QuestionBank.QuestionBankTypeFK.ToString();
                // Question is always appended, with a null giving an empty value. ExpectedAnswer
                // is dropped when null.
                paramsdata = paramsdata + "&Question=" + QuestionBank.Question;
                if (QuestionBank.ExpectedAnswer != null) paramsdata = paramsdata + "&ExpectedAnswer=" + QuestionBank.ExpectedAnswer;
                if ((await QuestionBank.QuestionBankAttachmentQuestionBankFKs()).Any())
                {
                    string FromPath;
                    string ToPath;
                    string MappedFromPath;
                    string MappedToPath;
                    MappedFromPath = HttpContext.Current.Server.MapPath("~/QuestionBankAttachmentFiles/" + ClientName + @"/" + QuestionBank.EntryID.ToString());
                    // Links are added only when this entry's folder exists; AddedFile=Yes marks
                    // that case.
                    if (Directory.Exists(MappedFromPath))
                    {
                        paramsdata += "&AddedFile=Yes";
                        MappedToPath = MappedFromPath;
                        // This base URL already ends in the entry's own folder, unlike the one
                        // built for submissions.
                        FromPath = HttpContext.Current.Request.Url.Scheme + @"://" + HttpContext.Current.Request.Url.Authority + "/QuestionBankAttachmentFiles/" + ClientName + @"/" + QuestionBank.EntryID.ToString();
                        ToPath = MappedFromPath.Replace(MappedToPath, FromPath).Replace(@"\", "/");
                        foreach (QuestionBankAttachment item in await QuestionBank.QuestionBankAttachmentQuestionBankFKs())
                        {
                            // Null items and files missing from disk get no link. Spaces in a name
                            // are sent as %20 rather than '+'.
                            if (item == null || !File.Exists(Path.Combine(MappedFromPath, item.Filename))) continue;
                            string filepath = ToPath + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                            paramsdata = paramsdata + "&filepath[]=" + filepath + "&filename[]=" + filepath + "&filecaption[]=" + "";
                        }
                    }

                }
                // The prefix goes on last, so the body starts with the entity name followed by the
                // flags.
                string UserEmailMsg = "QuestionBank " + paramsdata;
                string UserEmail = await CommonBusinessLogic.GetUserEmail();
                // This subject ends in " recr Email".
                await Utils.SendMail(email, UserEmail, "", "", UserEmailMsg, IxtalinConstants.SenderInitials + ClientName.ToUpper() + " recr Email", true);
            }
            if (phoneNo != "")
            {
                await Utils.SendSMS(phoneNo, "New QuestionBank Entry by " + ClientName + " Website", "", "Mobile", "", "");
            }
        } // NotifyAfterPost
        #endif


    }
}
