using System;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region Engineering
        /// <summary>
        /// Builds an HTML e-mail listing the divorce record's fields and links to its files under
        /// Uploads/&lt;site&gt;/&lt;EntryID&gt;. The e-mail and the SMS are independent: either,
        /// both or neither may go out, depending on which address is non-empty.
        /// </summary>
        private static async Task NotifyAfterPost(Divorce Execution, Utils.CrudAction Action)
        {
            var SiteName = Utils.GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(Execution._TableName, Execution.EntryID, Email, SMS);
            // An empty address means this channel is not configured for the table and record, so
            // nothing is sent on it.
            if (Email != "")
            {
                string EmailBody = "";
                EmailBody = "" + "";
                EmailBody = EmailBody + "<b>التفاصيل :  </b>" + "";
                EmailBody = EmailBody + "<br /> <br />";
                EmailBody = EmailBody + "<b>رقم السجل :  </b>" + Execution.EntryID + "";
                // Exactly one user line is added per action. Edit and Delete both show UpdatedBy,
                // since the deleting user is recorded there.
                if (Action == Utils.CrudAction.Create) EmailBody = EmailBody + "<br /><b>المستخدم المنشئ :  </b>" + HttpUtility.HtmlEncode(Execution.CreatedBy) + "";
                if (Action == Utils.CrudAction.Edit) EmailBody = EmailBody + "<br /><b>المستخدم المعدل :  </b>" + HttpUtility.HtmlEncode(Execution.UpdatedBy) + "";
                if (Action == Utils.CrudAction.Delete) EmailBody = EmailBody + "<br /><b>المستخدم الحاذف :  </b>" + HttpUtility.HtmlEncode(Execution.UpdatedBy) + "";
                // Free-text fields are HTML-encoded because they go into an HTML body. EntryID and
                // formatted values are appended as they are.
                EmailBody = EmailBody + "<br /><b>الزوجة :  </b>" + HttpUtility.HtmlEncode(Execution.Wife) + "";
                EmailBody = EmailBody + "<br /><b>الزوج :  </b>" + HttpUtility.HtmlEncode(Execution.Husband) + "";
                if (Execution.WeddingFK != null) EmailBody = EmailBody + "<br /><b>عقد النكاح :  </b>" + Execution.WeddingFK.Value.ToString("n") + "";
                EmailBody = EmailBody + "<br /><b>رقم القضية :  </b>" + HttpUtility.HtmlEncode(Execution.LegalProceedingFK) + "";
                // A fixed pattern keeps the date the same whatever the server culture.
                EmailBody = EmailBody + "<br /><b>تاريخ الطلاق :  </b>" + Execution.DivorceDate.ToString("yyyy-MM-dd") + "";
                // Optional fields are skipped only when null; an empty string still adds its
                // label.
                if (Execution.Notes != null) EmailBody = EmailBody + "<br /><b>ملاحظات :  </b>" + HttpUtility.HtmlEncode(Execution.Notes) + "";
                if (Execution.BillDetailsFK != null) EmailBody = EmailBody + "<br /><b>تفاصيل بيان عمل :  </b>" + Execution.BillDetailsFK.Value.ToString("n") + "";
                EmailBody = EmailBody + "<br /><b>مقدم الطلب :  </b>" + HttpUtility.HtmlEncode(Execution.Applicant) + "";
                if (Execution.SysRef != null) EmailBody = EmailBody + "<br /><b>الإشارة :  </b>" + HttpUtility.HtmlEncode(Execution.SysRef) + "";

                var DivorceAttachments = await Execution.DivorceAttachmentDivorceFKs("000001");

                // Links are listed only when the record has at least one attachment and its upload
                // folder exists. Attachment rows whose file is missing on disk are skipped without
                // notice.
                if (DivorceAttachments.Any())
                {
                    DivorceAttachments = null;
                    var path = HttpContext.Current.Server.MapPath("~/Uploads/" + SiteName + "/" + Execution.EntryID);
                    if (Directory.Exists(path))
                    {
                        EmailBody += "<br />";

                        string ServerPath = HttpContext.Current.Server.MapPath("~/");
                        var host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string pPath = path.Replace(ServerPath, host).Replace(@"\", "/");

                        var divorceAttachments = await Execution.DivorceAttachmentDivorceFKs("000001");
                        foreach (var Rec in divorceAttachments)
                        {
                            // Path.Combine returns the stored name unchanged when it is an
                            // absolute path, so the existence check then looks outside the
                            // record's folder.
                            if (Rec is null || !File.Exists(Path.Combine(path, Rec.Filename)))
                                continue;
                            var PStr = pPath + "/" + HttpUtility.UrlEncode(Rec.Filename).Replace("+", "%20");
                            EmailBody = EmailBody + "<a href='" + PStr + "'>" + PStr + "</a>" + "<br />";
                        }
                    }
                }

                // The subject carries the upper-cased site name, so each client's mail can be told
                // apart.
                await Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "النظام الإلكتروني - " + SiteName.ToUpper() + "", true, "", new string[0]);
            }

            if (SMS != "")
            {
                await Utils.SendSMS(SMS, "طلب تنفيذ طلاق من " + SiteName + ".", "", "Divorce", "", "");
            }
        }


        private static async Task NotifyAfterPost(DivorceAttachment Execution, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// An attachment has no e-mail of its own; it forwards to its parent divorce's notice only
        /// when DivorceFK is positive. The SMS is sent on its own check.
        /// </summary>
        private static async Task NotifyAfterPost(DivorceAttachment Execution, Utils.CrudAction Action, string SubmitType, bool sendAfterInsert)
        {
            var SiteName = Utils.GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(Execution._TableName, Execution.EntryID, Email, SMS);
            if (Email != "")
            {
                // A zero or negative DivorceFK means no parent record, so no e-mail is sent for
                // this attachment.
                if (Execution.DivorceFK > 0)
                {
                    await NotifyAfterPost(Execution.DivorceDivorceFK, Action, SubmitType, sendAfterInsert);
                }
            }

            if (SMS != "")
            {
                await Utils.SendSMS(SMS, "تم إضافة مرفق طلاق في نظام " + SiteName + ".", "", "Divorce", "", "");
            }
        }


        private static async Task NotifyAfterPost(DivorceAttachmentType Execution, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Sends the type's name and required flag. Attachment types have no files, so no links are
        /// listed.
        /// </summary>
        private static async Task NotifyAfterPost(DivorceAttachmentType Execution, Utils.CrudAction Action, string SubmitType, bool sendAfterInsert)
        {
            var SiteName = Utils.GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(Execution._TableName, Execution.EntryID, Email, SMS);
            if (Email != "")
            {
                string EmailBody = "";
                EmailBody = "" + "";
                EmailBody = EmailBody + "<b>التفاصيل :  </b>" + "";
                EmailBody = EmailBody + "<br /> <br />";
                EmailBody = EmailBody + "<b>رقم السجل :  </b>" + Execution.EntryID + "";
                if (Action == Utils.CrudAction.Create) EmailBody = EmailBody + "<br /><b>المستخدم المنشئ :  </b>" + HttpUtility.HtmlEncode(Execution.CreatedBy) + "";
                if (Action == Utils.CrudAction.Edit) EmailBody = EmailBody + "<br /><b>المستخدم المعدل :  </b>" + HttpUtility.HtmlEncode(Execution.UpdatedBy) + "";
                if (Action == Utils.CrudAction.Delete) EmailBody = EmailBody + "<br /><b>المستخدم الحاذف :  </b>" + HttpUtility.HtmlEncode(Execution.UpdatedBy) + "";
                EmailBody = EmailBody + "<br /><b>اسم النوع :  </b>" + HttpUtility.HtmlEncode(Execution.DivorceAttachmentTypeName) + "";
                EmailBody = EmailBody + "<br /><b>إجباري :  </b>" + Execution.IsRequired.ToString() + "";

                await Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "النظام الإلكتروني - " + SiteName.ToUpper() + "", true, "", new string[0]);
            }

            if (SMS != "")
            {
                await Utils.SendSMS(SMS, "تم تسجيل فرع جديد في نظام " + SiteName + ".", "", "Divorce", "", "");
            }
        }


        private static async Task NotifyAfterPost(DownloadFolder Execution, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Same as the divorce notice, but files live under
        /// Uploads/&lt;site&gt;/DownloadFolder/&lt;EntryID&gt;.
        /// </summary>
        #if REPEAT // built in BusinessLogic.DownloadFolder-DrivingLicense.cs
        private static async Task NotifyAfterPost(DownloadFolder Execution, Utils.CrudAction Action, string SubmitType, bool sendAfterInsert)
        {
            var SiteName = Utils.GetClientName();
            var Email = "";
            var SMS = "";
            (Email, SMS) = await Utils.GetEmailSmsAddress(Execution._TableName, Execution.EntryID, Email, SMS);
            if (Email != "")
            {
                string EmailBody = "";
                EmailBody = "" + "";
                EmailBody = EmailBody + "<b>التفاصيل :  </b>" + "";
                EmailBody = EmailBody + "<br /> <br />";
                EmailBody = EmailBody + "<b>رقم السجل :  </b>" + Execution.EntryID + "";
                if (Action == Utils.CrudAction.Create) EmailBody = EmailBody + "<br /><b>المستخدم المنشئ :  </b>" + HttpUtility.HtmlEncode(Execution.CreatedBy) + "";
                if (Action == Utils.CrudAction.Edit) EmailBody = EmailBody + "<br /><b>المستخدم المعدل :  </b>" + HttpUtility.HtmlEncode(Execution.UpdatedBy) + "";
                if (Action == Utils.CrudAction.Delete) EmailBody = EmailBody + "<br /><b>المستخدم الحاذف :  </b>" + HttpUtility.HtmlEncode(Execution.UpdatedBy) + "";
                EmailBody = EmailBody + "<br /> <br />";

                var DownloadFolderAttachments = await Execution.DownloadFolderAttachmentDownloadFolderFKs("000001");

                if (DownloadFolderAttachments.Any())
                {
                    DownloadFolderAttachments = null;
                    var path = HttpContext.Current.Server.MapPath("~/Uploads/" + SiteName + "/DownloadFolder/" + Execution.EntryID);
                    if (Directory.Exists(path))
                    {
                        EmailBody += "<br />";

                        string ServerPath = HttpContext.Current.Server.MapPath("~/");
                        var host = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string pPath = path.Replace(ServerPath, host).Replace(@"\", "/");

                        var downloadFolderAttachments = await Execution.DownloadFolderAttachmentDownloadFolderFKs("000001");
                        foreach (var Rec in downloadFolderAttachments)
                        {
                            // Path.GetFileName drops any directory part of the stored name, so
                            // only files lying directly in this folder are linked.
                            if (Rec is null || !File.Exists((path + "/" + Path.GetFileName(Rec.Filename))))
                                continue;
                            var PStr = pPath + "/" + HttpUtility.UrlEncode(Rec.Filename).Replace("+", "%20");
                            EmailBody = EmailBody + "<a href='" + PStr + "'>" + PStr + "</a>" + "<br />";
                        }
                    }
                }

                await Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "النظام الإلكتروني - " + SiteName.ToUpper() + "", true, "", new string[0]);
            }

            if (SMS != "")
            {
                await Utils.SendSMS(SMS, "طلب الحصول على رمز التحقق للوصول الإلكتروني من " + SiteName + ".", "", "Divorce", "", "");
            }
        }
        #endif
        #endregion


    }
}
