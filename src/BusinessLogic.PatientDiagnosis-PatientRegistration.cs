/*
 * Builds and sends confirmation notices after a create, edit or delete on patient diagnosis,
 * hospitality, profile and registration records. Each notifying method asks
 * Utils.GetEmailSmsAddress for an email and a phone number using the record's table name and
 * EntryID. A non-empty email gets an HTML summary of the record, passed to Utils.SendMail along
 * with the address from CommonBusinessLogic.GetUserEmail. A non-empty phone gets a fixed SMS. The
 * two-argument SendPatientProfile and SendPatientRegistration overloads run
 * CommonBusinessLogic.ValidateCustomer instead of notifying.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ERP = ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a PatientDiagnosis change. Email and cell are replaced by whatever the
        /// lookup returns, and each channel is skipped when its value is empty, so a record with
        /// only a phone number gets just the SMS.
        /// </summary>
        public async static Task SendSticternCheck(PatientDiagnosis t, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string cell = "";
            (email, cell) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, cell);

            if (email != "")
            {
                string msg = "<strong>一般信息</strong>";
                msg += "<br>数据ID：" + t.EntryID + "";
                // At most one of these three lines matches. Create shows CreatedBy, while Edit and
                // Delete show UpdatedBy, so any other CrudAction value adds no actor line.
                if (action == Utils.CrudAction.Create) msg += "<br>創建者：" + HttpUtility.HtmlEncode(t.CreatedBy) + "";
                if (action == Utils.CrudAction.Edit) msg += "<br>編輯者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                if (action == Utils.CrudAction.Delete) msg += "<br>删除者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                msg += "<br>病患编号：" + t.PatientFK + "";
                msg += "<br>诊断编号：" + t.DiagnosisFK + "";
                msg += "<br>诊断日期：" + t.DateDiagnosed.ToString("yyyy-MM-dd") + "";
                // A null SysRef omits the line, but an empty string still adds the label with
                // nothing after it.
                if (t.SysRef != null) msg += "<br>系统备注：" + HttpUtility.HtmlEncode(t.SysRef) + "";

                var memEmail = email;
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is a fixed prefix plus the upper-cased client name, so the client
                // name must be non-null here for ToUpper to succeed.
                await Utils.SendMail(memEmail, adminEmail, "", "", msg, "确认通知-" + clientName.ToUpper() + "最佳医护"); msg = null; email = null; adminEmail = null;
            }
            if (cell != "")
            {
                var countryCode = "60"; // country code for Malaysia
                // The SMS names the client but carries no record fields; the remaining arguments
                // are passed to Utils.SendSMS as they stand.
                await Utils.SendSMS(cell, "亲爱的会员您好： 您已成功确认您在" + clientName + "的治疗记录。 感谢您的配合。", countryCode, "9421", "SMS_USERNAME", "SMS_PASSWORD");
            }
        }

        public async static Task SendPatientService(PatientHospitality t, Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same email-then-SMS flow as the diagnosis notice, adding the hospitality
        /// type, the start date and, when set, the stop date and the billing item.
        /// </summary>
        public async static Task SendPatientHospitality(PatientHospitality t, Utils.CrudAction action, string clientCode, bool isUserEmail)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string cell = "";
            (email, cell) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, cell);

            if (email != "")
            {
                string msg = "<strong>一般信息</strong>";
                msg += "<br>数据ID：" + t.EntryID + "";
                if (action == Utils.CrudAction.Create) msg += "<br>創建者：" + HttpUtility.HtmlEncode(t.CreatedBy) + "";
                if (action == Utils.CrudAction.Edit) msg += "<br>編輯者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                if (action == Utils.CrudAction.Delete) msg += "<br>删除者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                msg += "<br>病患编号：" + t.PatientFK + "";
                msg += "<br>医护服务编号：" + t.HospitalityTypeFK + "";
                msg += "<br>开始日期：" + t.DateStarted.ToString("yyyy-MM-dd") + "";
                // Nullable fields appear only when they have a value; the HasValue checks guard
                // each .Value access.
                if (t.DateStopped.HasValue) msg += "<br>结束日期：" + t.DateStopped.Value.ToString("yyyy-MM-dd") + "";
                if (t.BillingServiceItemFK.HasValue) msg += "<br>收费服务编号：" + t.BillingServiceItemFK.Value.ToString("0") + "";
                if (t.SysRef != null) msg += "<br>系统备注：" + HttpUtility.HtmlEncode(t.SysRef) + "";

                var memEmail = email;
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(memEmail, adminEmail, "", "", msg, "确认通知-" + clientName.ToUpper() + "最佳医护"); msg = null; email = null; adminEmail = null;
            }
            if (cell != "")
            {
                var countryCode = "60"; // country code for Malaysia
                await Utils.SendSMS(cell, "亲爱的会员您好： 您已成功确认您在" + clientName + "的住院记录。 感谢您的配合。", countryCode, "9421", "SMS_USERNAME", "SMS_PASSWORD");
            }
        }

        public async static Task SendPatientProfile(PatientProfile t, Utils.CrudAction action)
        {
            // Runs the customer check only when LaboratoryFK has a value; this overload sends no
            // mail or SMS.
            if (t.LaboratoryFK.HasValue) await CommonBusinessLogic.ValidateCustomer(t.CorporateLaboratoryFK, false, false);
        }

        /// <summary>
        /// Builds the profile notice and, unlike the other senders, can embed attachment images
        /// that link to their files on this site.
        /// </summary>
        public async static Task SendPatientProfile(PatientProfile t, Utils.CrudAction action, string clientCode, bool isUserEmail)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string cell = "";
            (email, cell) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, cell);
            if (email != "")
            {
                var msg = "<strong>一般信息</strong>";
                msg += "<br>数据ID：" + t.EntryID + "";
                if (action == Utils.CrudAction.Create) msg += "<br>創建者：" + HttpUtility.HtmlEncode(t.CreatedBy) + "";
                if (action == Utils.CrudAction.Edit) msg += "<br>編輯者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                if (action == Utils.CrudAction.Delete) msg += "<br>删除者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                msg += "<br>病患编号：" + t.PatientFK + "";
                msg += "<br>健检项目编号：" + t.HealthProfileItemFK + "";
                msg += "<br>测量值：" + HttpUtility.HtmlEncode(t.PatientValue) + "";
                // The custom format "#" prints nothing for zero, so a LaboratoryFK of 0 shows an
                // empty value, while 15 prints as 15.
                if (t.LaboratoryFK.HasValue) msg += "<br>实验室编号：" + t.LaboratoryFK.Value.ToString("#") + "";
                if (t.Notes != null) msg += "<br>一般备注：" + HttpUtility.HtmlEncode(t.Notes) + "";
                if (t.BillingServiceItemFK.HasValue) msg += "<br>收费服务项目编号：" + t.BillingServiceItemFK.Value.ToString("#") + "";
                if (t.SysRef != null) msg += "<br>系统备注：" + HttpUtility.HtmlEncode(t.SysRef) + "";
                // DateTaken is nullable, and the null check guards the .Value access.
                if (t.DateTaken != null) msg += "<br>测量时间：" + t.DateTaken.Value.ToString("yyyy-MM-dd") + "";

                // Attachments are rendered only when this query returns any and the record's
                // upload folder exists on disk.
                IEnumerable<PatientProfileAttachment> attachments = await t.PatientProfileAttachmentPatientProfileFKs("1");
                if (attachments.Any())
                {
                    // The folder is ~/Uploads/PatientProfileAttachments/{client name}/{EntryID},
                    // mapped to a physical path under the application root.
                    string attachmentFolder = HttpContext.Current.Server.MapPath("~/Uploads/PatientProfileAttachments/" + clientName + "/" + t.EntryID.ToString());
                    if (Directory.Exists(attachmentFolder))
                    {
                        msg += "<br>";
                        string site = HttpContext.Current.Server.MapPath("~");
                        string scheme = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string path = attachmentFolder.Replace(site, scheme).Replace("\\", "/");
                        var Aattachments = (await t.PatientProfileAttachmentPatientProfileFKs("1")).ToList();
                        foreach (PatientProfileAttachment attachment in Aattachments)
                        {
                            // Null entries and files missing from the folder are skipped, so the
                            // mail links only files present when it is built.
                            if (attachment == null || !System.IO.File.Exists(System.IO.Path.Combine(attachmentFolder, attachment.Filename))) continue;
                            // UrlEncode writes spaces as '+', which is swapped for %20, so "scan
                            // 1.jpg" becomes scan%201.jpg in the link.
                            string FilePath = path + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            // The same encoded URL is used for both the link target and the image
                            // source, and the image is shown 320 pixels wide.
                            msg += "<a href='" + HttpUtility.HtmlAttributeEncode(FilePath) + "'><img src='" + HttpUtility.HtmlAttributeEncode(FilePath) + "' width='320'></a><br>";
                        }
                    }
                }

                string email1 = email;
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email1, adminEmail, "", "", msg, "确认通知-" + clientName.ToUpper() + "最佳医护"); msg = null; email = null; attachments = null;
            }
            if (cell != "")
            {
                var countryCode = "60"; // country code for Malaysia
                await Utils.SendSMS(cell, "亲爱的会员您好： 您已成功确认您在" + clientName + "的诊所记录。 感谢您的配合。", countryCode, "9421", "SMS_USERNAME", "SMS_PASSWORD");
            }
        }

        public async static Task SendPatientRegistration(PatientRegistration t, Utils.CrudAction action)
        {
            // Validates only the noncorporate patient key; nothing is sent.
            await CommonBusinessLogic.ValidateCustomer(t.NoncorporatePatientFK, false, false);
        }

        /// <summary>
        /// Takes the client name from the caller rather than from Utils.GetClientName, and is the
        /// only sender that reads isUserEmail.
        /// </summary>
        public async static Task SendPatientRegistration(PatientRegistration t, Utils.CrudAction action, string clientName, bool isUserEmail)
        {
            string email = "";
            string cell = "";
            (email, cell) = await Utils.GetEmailSmsAddress(t._TableName, t.EntryID, email, cell);
            if (email != "")
            {
                string msg = "<strong>一般信息</strong>";
                msg += "<br>数据ID：" + t.EntryID + "";
                if (action == Utils.CrudAction.Create) msg += "<br>創建者：" + HttpUtility.HtmlEncode(t.CreatedBy) + "";
                if (action == Utils.CrudAction.Edit) msg += "<br>編輯者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                if (action == Utils.CrudAction.Delete) msg += "<br>删除者：" + HttpUtility.HtmlEncode(t.UpdatedBy) + "";
                // A zero key is treated as unset, so only nonzero noncorporate and corporate
                // patient keys are listed.
                if (t.NoncorporatePatientFK != 0) msg += "<br>非企业客户编号：" + t.NoncorporatePatientFK + "";
                if (t.CorporatePatientFK != 0) msg += "<br>企业客户编号：" + t.CorporatePatientFK + "";
                if (t.CorporateFK.HasValue) msg += "<br>企业编号：" + t.CorporateFK.Value.ToString("0") + "";
                if (t.CorporateCorporatePlanFK.HasValue) msg += "<br>企业健检项目编号：" + t.CorporateCorporatePlanFK.Value.ToString("0") + "";
                msg += "<br>登记日期：" + t.RegistrationDate.ToString("yyyy-MM-dd") + "";
                // Schedule, arrival, item and status are always added after HTML encoding, with no
                // null check.
                msg += "<br>报到时间底：" + HttpUtility.HtmlEncode(t.ScheduleTime) + "";
                msg += "<br>上底时间：" + HttpUtility.HtmlEncode(t.ArrivalTime) + "";
                msg += "<br>登记细项：" + HttpUtility.HtmlEncode(t.RegistrationItem) + "";
                msg += "<br>状态：" + HttpUtility.HtmlEncode(t.RegistrationStatus) + "";
                if (t.AssignToDoctor.HasValue) msg += "<br>安排负责医生：" + t.AssignToDoctor.Value.ToString("0") + "";
                if (t.BillingServiceItemFK.HasValue) msg += "<br>收费服务编号：" + t.BillingServiceItemFK.Value.ToString("0") + "";
                if (t.SysRef != null) msg += "<br>系统备注：" + HttpUtility.HtmlEncode(t.SysRef) + "";
                var memEmail = email;
                var adminEmail = await CommonBusinessLogic.GetUserEmail();
                // When isUserEmail is false, the second address passed to SendMail becomes an
                // empty string instead of the GetUserEmail result.
                if (isUserEmail != true) adminEmail = "";
                await Utils.SendMail(memEmail, adminEmail, "", "", msg, "确认通知-" + clientName.ToUpper() + "最佳医护"); msg = null; email = null; adminEmail = null;
            }
            if (cell != "")
            {
                var countryCode = "60"; // country code for Malaysia
                // Uses the caller-supplied client name in the SMS, as it does in the subject.
                await Utils.SendSMS(cell, "亲爱的会员您好： 您已成功确认您在" + clientName + "的治疗记录。 感谢您的配合。", countryCode, "9421", "SMS_USERNAME", "SMS_PASSWORD");
            }
        }
    }
}
