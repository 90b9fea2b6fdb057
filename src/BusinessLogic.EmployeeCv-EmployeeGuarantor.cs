using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region EmployeeCv

        /// <summary>
        /// Notify user after create/edit/delete EmployeeCv
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeCv EmployeeCv, Utils.CrudAction crudAction, string changedProperties = null, bool isPriorityUrgent = false)
        {
            // The client name sets the upload folder and appears in the subject and the SMS text.
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toPhone = "";
            (toEmail, toPhone) = await Utils.GetEmailSmsAddress(EmployeeCv._TableName, EmployeeCv.EntryID, toEmail, toPhone);

            if (toEmail != "")
            {
                string emailBody = $"<div dir='rtl' style='font-family: \"siemreg\", \"serif\";'><table dir='rtl' style='font-family: \"siemreg\", \"serif\";'>";
                emailBody += $"<tr><th>معرف</th><td>{EmployeeCv.EntryID}</td></tr>";
                // Exactly one "by" row is written, chosen by the action. A delete reports
                // UpdatedBy, since the record has no separate deleted-by field.
                if (crudAction == Utils.CrudAction.Create) emailBody += $"<tr><th>أنشئ بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeCv.CreatedBy)}</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) emailBody += $"<tr><th>عدل بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeCv.UpdatedBy)}</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) emailBody += $"<tr><th>حذف بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeCv.UpdatedBy)}</td></tr>";
                // The middle name carries its own trailing space and is left out when null, so a
                // missing middle name leaves no double space.
                emailBody += $"<tr><th>الموظف</th><td>{EmployeeCv.EmployeeFK}/{HttpUtility.HtmlEncode(EmployeeCv.EmployeeEmployeeFK.FirstName + " " + (EmployeeCv.EmployeeEmployeeFK.MiddleName != null ? EmployeeCv.EmployeeEmployeeFK.MiddleName + " " : "") + EmployeeCv.EmployeeEmployeeFK.LastName)}</td></tr>";
                // The format fixes day/month/year order, but the calendar still comes from the
                // current culture.
                emailBody += $"<tr><th>تاريخ السيرة الذاتية</th><td>{EmployeeCv.CvDate.ToString("dd/MM/yyyy")}</td></tr>";
                if (EmployeeCv.Notes != null) emailBody += $"<tr><th>ملاحظات</th><td>{HttpUtility.HtmlEncode(EmployeeCv.Notes)}</td></tr>";
                if (EmployeeCv.SysRef != null) emailBody += $"<tr><th>المرجع النظامي</th><td>{HttpUtility.HtmlEncode(EmployeeCv.SysRef)}</td></tr>";

                // attachments
                var employeeCvAttachments = await EmployeeCv.EmployeeCvAttachmentEmployeeCvFKs("");
                // The attachments section is added only when attachment records exist and the
                // upload folder exists. Otherwise the e-mail has no attachments heading.
                if (employeeCvAttachments.Any())
                {
                    employeeCvAttachments = null;

                    // CV files are looked up in a folder named by the CV's EntryID alone, under
                    // the client's upload folder.
                    var physicalFolder = HttpContext.Current.Server.MapPath("~/MyFiles/Upload/" + clientName + "/" + EmployeeCv.EntryID.ToString());
                    if (Directory.Exists(physicalFolder))
                    {
                        emailBody += $"<tr><th colspan=\"2\" style='text-align: center; background-color: #2A4B7C; color: white;'>المرفقات</th></tr>";

                        var sitePath = HttpContext.Current.Server.MapPath("~/");
                        var siteAddress = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var siteFolder = physicalFolder.Replace(sitePath, siteAddress).Replace(@"\", "/");

                        // EmployeeCv attachments
                        var EmployeeCvAttachments = await EmployeeCv.EmployeeCvAttachmentEmployeeCvFKs("");
                        foreach (var EmployeeCvAttachment in EmployeeCvAttachments)
                        {
                            // Null records and records whose file is not on disk are skipped, so
                            // the e-mail links only files that exist in the folder.
                            if (EmployeeCvAttachment == null || !File.Exists(Path.Combine(physicalFolder, EmployeeCvAttachment.Filename))) continue;

                            // UrlEncode writes spaces as '+', which is not read as a space in a
                            // path segment, so '+' is swapped for %20. For example, "cv scan.jpg"
                            // becomes "cv%20scan.jpg".
                            var fileLink = siteFolder + "/" + HttpUtility.UrlEncode(EmployeeCvAttachment.Filename).Replace("+", "%20");
                            // The link appears both as text and as an inline image. It is
                            // HTML-encoded because it sits inside an attribute.
                            emailBody += $"<tr><td colspan=\"2\">{HttpUtility.HtmlEncode(fileLink)}<br/><img src='{HttpUtility.HtmlEncode(fileLink)}'/></td></tr>";

                            fileLink = null;
                        }

                        sitePath = null;
                        siteAddress = null;
                        siteFolder = null;
                    }

                    physicalFolder = null;
                }

                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmail, senderEmail, "", "", emailBody, "إشعار " + clientName.ToUpper() + ": سيرة ذاتية لموظف", true, "");

                toEmail = null;
                senderEmail = null;
                emailBody = null;
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "تم تحديث سيرة ذاتية لموظف " + clientName + ".", "", "98", "", "");
            }
        }

        #endregion
        #region EmployeeCvAttachment

        public static async Task OnCreating(EmployeeCvAttachment EmployeeCvAttachment, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notify user after create/edit/delete EmployeeCvAttachment
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeCvAttachment EmployeeCvAttachment, Utils.CrudAction crudAction, string changedProperties = null, bool isPriorityUrgent = false)
        {
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toPhone = "";
            (toEmail, toPhone) = await Utils.GetEmailSmsAddress(EmployeeCvAttachment._TableName, EmployeeCvAttachment.EntryID, toEmail, toPhone);
            if (toEmail != "")
            {
                // The attachment has no e-mail of its own. When it belongs to a CV, the parent
                // CV's notice is sent, which looks up recipients by the CV's table and ID and
                // lists all of the CV's attachments.
                if (EmployeeCvAttachment.EmployeeCvFK > 0)
                {
                    // The attachment's action is passed on, so the "by" row shows the CV's
                    // CreatedBy or UpdatedBy under that action.
                    await NotifyAfterPost(EmployeeCvAttachment.EmployeeCvEmployeeCvFK, crudAction, changedProperties, isPriorityUrgent);
                }
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "تم تحديث مرفق سيرة ذاتية لموظف " + clientName + ".", "", "98", "", "");
            }
        }

        #endregion
        #region EmployeeCvAttachmentType

        public static async Task OnCreating(EmployeeCvAttachmentType EmployeeCvAttachmentType, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notify user after create/edit/delete EmployeeCvAttachmentType
        /// </summary>
        public static async Task NotifyAfterPost(EmployeeCvAttachmentType EmployeeCvAttachmentType, Utils.CrudAction crudAction, string changedProperties = null, bool isPriorityUrgent = false)
        {
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toPhone = "";
            (toEmail, toPhone) = await Utils.GetEmailSmsAddress(EmployeeCvAttachmentType._TableName, EmployeeCvAttachmentType.EntryID, toEmail, toPhone);
            if (toEmail != "")
            {
                string emailBody = $"<div dir='rtl' style='font-family: \"siemreg\", \"serif\";'><table dir='rtl' style='font-family: \"siemreg\", \"serif\";'>";
                emailBody += $"<tr><th>معرف</th><td>{EmployeeCvAttachmentType.EntryID}</td></tr>";
                if (crudAction == Utils.CrudAction.Create) emailBody += $"<tr><th>أنشئ بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeCvAttachmentType.CreatedBy)}</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) emailBody += $"<tr><th>عدل بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeCvAttachmentType.UpdatedBy)}</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) emailBody += $"<tr><th>حذف بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeCvAttachmentType.UpdatedBy)}</td></tr>";
                emailBody += $"<tr><th>اسم النوع</th><td>{HttpUtility.HtmlEncode(EmployeeCvAttachmentType.EmployeeCvAttachmentTypeName)}</td></tr>";
                emailBody += $"<tr><th>مطلوب</th><td>{EmployeeCvAttachmentType.IsRequired}</td></tr>";

                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toEmail, senderEmail, "", "", emailBody, "إشعار " + clientName.ToUpper() + ": نوع مرفق سيرة ذاتية لموظف", true, "");

                toEmail = null;
                senderEmail = null;
                emailBody = null;
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "تم تحديث نوع مرفق سيرة ذاتية لموظف " + clientName + ".", "", "98", "", "");
            }
        }

        #endregion
        #region EmployeeGuarantor

        /// <summary>
        /// Any exception thrown here stops the save. The guarantor's customer data and phone are
        /// always checked. The verification checks run only when a verifier is set.
        /// </summary>
        public static async Task OnCreating(EmployeeGuarantor EmployeeGuarantor, Utils.CrudAction crudAction)
        {
            // NoncorporateGuarantorFK
            await CommonBusinessLogic.ValidateCustomer(EmployeeGuarantor.NoncorporateGuarantor);
            CommonBusinessLogic.ValidatePhone(EmployeeGuarantor.NoncorporateGuarantor);

            // NoncorporateVerifiedByFK
            if (EmployeeGuarantor.VerifiedOn != null && EmployeeGuarantor.VerifiedBy == null)
            {
                throw new Exception("لا يمكن ادخال تاريخ التدقيق دون ادخال الشخص الذي قام بالتدقيق");
            }

            if (EmployeeGuarantor.VerifiedBy != null)
            {
                // This is the reverse case: a verifier without a date is rejected before any other
                // check.
                if (EmployeeGuarantor.VerifiedOn == null) throw new Exception("لا يمكن ادخال شخص التدقيق دون ادخال تاريخ التدقيق");
                await CommonBusinessLogic.ValidateCustomer(EmployeeGuarantor.NoncorporateVerifiedBy);

                // empCustomer
                var empCustomers = await EmployeeGuarantor.NoncorporateVerifiedBy.EmployeeNoncorporateFKs();
                // The verifier must be linked to at least one employee record.
                if (!empCustomers.Any()) { empCustomers = null; throw new Exception("لا يوجد موظف ضامن بعد"); }

                // employee
                var employees = await EmployeeGuarantor.NoncorporateVerifiedBy.EmployeeNoncorporateFKs();
                foreach (var employee in employees)
                {
                    // If any of the verifier's employee records is the guaranteed employee, the
                    // save is rejected, so an employee cannot verify their own guarantee.
                    if (employee.EntryID == EmployeeGuarantor.EmployeeEmployeeFK.EntryID) throw new Exception("لا يمكن ان يكون الموظف مدقق ضمان الخاص به");
                }
                employees = null;

                var EmployeeGuarantorAttachments = await EmployeeGuarantor.EmployeeGuarantorAttachmentEmployeeGuarantorFKs();
                // Verification is allowed only after at least one guarantor attachment has been
                // entered.
                if (!EmployeeGuarantorAttachments.Any()) { EmployeeGuarantorAttachments = null; throw new Exception("لا يمكن تدقيق الضمان قبل ادخال الملفات الثبوتية"); }
            }
        }

        /// <summary>
        /// Notify user after create/edit/delete EmployeeGuarantor
        /// </summary>
        #if REPEAT // built in BusinessLogic.EmployeeGuarantor-EmployeePencom.cs
        public static async Task NotifyAfterPost(EmployeeGuarantor EmployeeGuarantor, Utils.CrudAction crudAction, string changedProperties = null, bool isPriorityUrgent = false)
        {
            string clientName = Utils.GetClientName();
            string toEmail = "";
            string toPhone = "";
            (toEmail, toPhone) = await Utils.GetEmailSmsAddress(EmployeeGuarantor._TableName, EmployeeGuarantor.EntryID, toEmail, toPhone);
            if (toEmail != "")
            {
                string emailBody = $"<div dir='rtl' style='font-family: \"siemreg\", \"serif\";'>";
                emailBody += $"<table dir='rtl' style='font-family: \"siemreg\", \"serif\";'>";
                emailBody += $"<tr><th>معرف</th><td>{EmployeeGuarantor.EntryID}</td></tr>";
                if (crudAction == Utils.CrudAction.Create) emailBody += $"<tr><th>أنشئ بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeGuarantor.CreatedBy)}</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) emailBody += $"<tr><th>عدل بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeGuarantor.UpdatedBy)}</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) emailBody += $"<tr><th>حذف بواسطة</th><td>{HttpUtility.HtmlEncode(EmployeeGuarantor.UpdatedBy)}</td></tr>";
                emailBody += $"<tr><th>الموظف</th><td>{EmployeeGuarantor.EmployeeFK}: {HttpUtility.HtmlEncode(EmployeeGuarantor.EmployeeEmployeeFK.FirstName + " " + (EmployeeGuarantor.EmployeeEmployeeFK.MiddleName != null ? EmployeeGuarantor.EmployeeEmployeeFK.MiddleName + " " : "") + EmployeeGuarantor.EmployeeEmployeeFK.LastName)}</td></tr>";
                emailBody += $"<tr><th>الضامن</th><td>{EmployeeGuarantor.NoncorporateGuarantorFK}: {HttpUtility.HtmlEncode(EmployeeGuarantor.NoncorporateGuarantorNoncorporateGuarantorFK.FirstName + " " + (EmployeeGuarantor.NoncorporateGuarantorNoncorporateGuarantorFK.MiddleName != null ? EmployeeGuarantor.NoncorporateGuarantorNoncorporateGuarantorFK.MiddleName + " " : "") + EmployeeGuarantor.NoncorporateGuarantorNoncorporateGuarantorFK.LastName)}</td></tr>";
                emailBody += $"<tr><th>التصنيف</th><td>{EmployeeGuarantor.EmployeeGuarantorType.Value()}</td></tr>";
                emailBody += $"<tr><th>التاريخ</th><td>{EmployeeGuarantor.GuarantorDate.ToString("dd/MM/yyyy")}</td></tr>";
                if (EmployeeGuarantor.Notes != null) emailBody += $"<tr><th>ملاحظات</th><td>{HttpUtility.HtmlEncode(EmployeeGuarantor.Notes)}</td></tr>";
                if (EmployeeGuarantor.SysRef != null) emailBody += $"<tr><th>المرجع النظامي</th><td>{HttpUtility.HtmlEncode(EmployeeGuarantor.SysRef)}</td></tr>";

                // attachments
                var employeeGuarantorAttachments = await EmployeeGuarantor.EmployeeGuarantorAttachmentEmployeeGuarantorFKs("");
                if (employeeGuarantorAttachments.Any())
                {
                    employeeGuarantorAttachments = null;

                    // Guarantor files use a folder prefixed with "EmployeeGuarantor_", unlike CV
                    // folders, which use the bare EntryID.
                    var physicalFolder = HttpContext.Current.Server.MapPath("~/MyFiles/Upload/" + clientName + "/EmployeeGuarantor_" + EmployeeGuarantor.EntryID.ToString());
                    if (Directory.Exists(physicalFolder))
                    {
                        emailBody += $"<tr><th colspan=\"2\" style='text-align: center; background-color: #2A4B7C; color: white;'>المرفقات</th></tr>";

                        var sitePath = HttpContext.Current.Server.MapPath("~/");
                        var siteAddress = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var siteFolder = physicalFolder.Replace(sitePath, siteAddress).Replace(@"\", "/");

                        // EmployeeGuarantor attachments
                        var EmployeeGuarantorAttachments = await EmployeeGuarantor.EmployeeGuarantorAttachmentEmployeeGuarantorFKs("");
                        foreach (var EmployeeGuarantorAttachment in EmployeeGuarantorAttachments)
                        {
                            if (EmployeeGuarantorAttachment == null || !File.Exists(Path.Combine(physicalFolder, EmployeeGuarantorAttachment.Filename))) continue;

                            var fileLink = siteFolder + "/" + HttpUtility.UrlEncode(EmployeeGuarantorAttachment.Filename).Replace("+", "%20");
                            // Each row is headed by the attachment type name, so files of
                            // different types can be told apart.
                            emailBody += $"<tr><th>{HttpUtility.HtmlEncode(EmployeeGuarantorAttachment.EmployeeGuarantorAttachmentTypeFKName)}</th><td>{HttpUtility.HtmlEncode(fileLink)}<br/><img src='{HttpUtility.HtmlEncode(fileLink)}'/></td></tr>";

                            fileLink = null;
                        }

                        sitePath = null;
                        siteAddress = null;
                        siteFolder = null;
                    }

                    physicalFolder = null;
                }

                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject and the SMS text embed what Value() returns for the action, so the
                // wording follows the action.
                await Utils.SendMail(toEmail, senderEmail, "", "", emailBody, "تم " + crudAction.Value() + " ضامن موظف " + clientName, true, "");

                toEmail = null;
                senderEmail = null;
                emailBody = null;
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "تم " + crudAction.Value() + " ضامن موظف " + clientName, "", "98", "", "");
            }
        }
        #endif

        #endregion

    }
}
