/*
 * Sends email and SMS notices after a change-of-corporate-name record, one of its attachments, an
 * attachment type or a charge type is created, edited or deleted. Each working overload asks
 * Utils.GetEmailSmsAddress for recipients using the record's table name and entry id. When an
 * email address comes back it builds an HTML body with Arabic labels, and when an SMS number comes
 * back it sends a fixed text. The change-of-name overload also appends links to attachment files
 * found on disk, and the attachment overload hands its email off to the parent change-of-name
 * record. The two-argument overloads for attachments, attachment types, charge types and
 * ClassAwarded have empty bodies.
 */
using System;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Data.SqlClient;
using Newtonsoft.Json;
using System.IO;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the change-of-name notice. Email and SMS are decided separately, so
        /// either, both or neither may go out.
        /// </summary>
        public static async Task NotifyAfterPost(ChangeOfNameCorporate cc, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();

            ////send mail & sms
            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, emailTo, smsTo);
            // Everything that builds the email, including the disk checks for attachments, runs
            // only when an email address was found.
            if (emailTo != "")
            {
                string body = "<b>تغيير إسم شركة</b>";
                body += "<br/><b>رقم:</b> " + cc.EntryID;
                // At most one of these three lines adds text, picked by the action. Any other
                // action adds no author line.
                if (crudAction == Utils.CrudAction.Create) body += "<br/><b>أنشئت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.CreatedBy);
                if (crudAction == Utils.CrudAction.Edit) body += "<br/><b>عدلت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.UpdatedBy);
                if (crudAction == Utils.CrudAction.Delete) body += "<br/><b>حذفت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.UpdatedBy);

                // Formats the date as a two-digit day, abbreviated month name and four-digit year.
                body += "<br/><b>تاريخ التغيير:</b> " + cc.DateOfChange.ToString("dd/MMM/yyyy");
                body += "<br/><b>ملاحظات:</b> " + HttpUtility.HtmlEncode(cc.Notes);
                // The line appears only when the bill reference is set. "#,##0" groups thousands,
                // so 12345 prints as "12,345", with the separator taken from the current culture.
                if (cc.BillDetailsFK != null) body += "<br/><b>سجل تجاري حسب الفاتورة:</b> " + cc.BillDetailsFK.Value.ToString("#,##0");
                body += "<br/><b>مقدم الطلب:</b> " + HttpUtility.HtmlEncode(cc.Applicant);
                body += "<br/><b>إنتهت صلاحية التقديم:</b> " + cc.IsExpired;
                body += "<br/><b>الإسم الجديد للشركة:</b> " + HttpUtility.HtmlEncode(cc.NewCorporateFullName);
                body += "<br/><b>الإسم القديم للشركة:</b> " + HttpUtility.HtmlEncode(cc.OldCorporateFullName);
                // Skipped only when SysRef is null. An empty string still adds the label.
                if (cc.SysRef != null) body += "<br/><b>رقم خارجي:</b> " + HttpUtility.HtmlEncode(cc.SysRef);


                //include attachments links
                var attachments = await cc.ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs();
                // The upload folder is looked up only when the record has attachment rows.
                if (attachments.Any())
                {
                    attachments = null;
                    // The folder is per client and per entry id, so each record's files sit in
                    // their own directory.
                    string uploadPath = HttpContext.Current.Server.MapPath("/Uploads/ChangeOfNameCorporateAttachment/" + clientName + "/" + cc.EntryID.ToString());
                    if (Directory.Exists(uploadPath))
                    {
                        body += "<br/>";
                        // mapPath and baseUrl both point at the same folder, one as a disk path
                        // and one as a URL, so that the replacement below can swap one for the
                        // other.
                        string mapPath = HttpContext.Current.Server.MapPath("~/Uploads/ChangeOfNameCorporateAttachment/"); //hold the server's rooted folder
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Uploads/ChangeOfNameCorporateAttachment/"; //hold the server's url address to use the links later on

                        // The part of uploadPath that matches mapPath becomes the same folder's URL,
                        // and backslashes become slashes so the result can be used as a link
                        // prefix.
                        string path = uploadPath.Replace(mapPath, baseUrl).Replace(@"\", "/");
                        // The attachment list is fetched again here because the variable was set
                        // to null above.
                        attachments = await cc.ChangeOfNameCorporateAttachmentChangeOfNameCorporateFKs();
                        foreach (var item in attachments)
                        {
                            if (item == null) { continue; }

                            // A link is added only when the file named by the row exists in the
                            // folder. Rows whose file is missing are passed over without notice.
                            if (File.Exists(Path.Combine(uploadPath, item.Filename)))
                            {
                                // UrlEncode turns spaces into "+", so they are changed to "%20" to
                                // read as spaces in a URL path. For example, "my file.pdf" becomes
                                // "my%20file.pdf".
                                var fileName = path + "/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                                body += "<br/><a href='" + fileName + "' target='_blank'>" + fileName + "</a>";
                                fileName = null;
                            }
                        }
                    }
                    uploadPath = null;
                }




                // The subject starts with the client name in upper case, so notices from different
                // clients can be told apart.
                string subject = clientName.ToUpper() + " - تغيير إسم شركة";
                // The current user's email address is passed as the sender.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, userEmail, "", "", body, subject, true);
            }

            //send sms
            if (smsTo != "")
            {
                // The SMS carries only fixed text and the client name, with no details of the
                // record.
                await Utils.SendSMS(smsTo, "تغيير إسم شركة - " + clientName + " - بناء على إقتراح الموظف - ", "", "", "", "");
            }
        }

        /// <summary>
        /// Does nothing. Its task completes without sending a notice.
        /// </summary>
        public static async Task NotifyAfterPost(ChangeOfNameCorporateAttachment cc, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Uses the attachment table's lookup only to decide whether to notify. The email itself
        /// comes from the parent change-of-name record's notice, so it describes the parent, not
        /// the attachment.
        /// </summary>
        public static async Task NotifyAfterPost(ChangeOfNameCorporateAttachment cc, Utils.CrudAction crudAction, string emailTo, bool overrideRecepientEmail)
        {
            string clientName = Utils.GetClientName();

            ////send mail & sms
            string emailToDB = "";
            string smsTo = "";
            (emailToDB, smsTo) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, emailToDB, smsTo);
            if (emailToDB != "")
            {
                //notify through the parent change of name record
                if (cc.ChangeOfNameCorporateFK > 0)
                    await NotifyAfterPost(cc.ChangeOfNameCorporateChangeOfNameCorporateFK, crudAction, emailTo, overrideRecepientEmail);
            }

            //send sms
            if (smsTo != "")
            {
                // The SMS is sent whether or not the parent email step ran.
                await Utils.SendSMS(smsTo, "مرفقات تغيير إسم شركة - " + clientName + " - بناء على إقتراح الموظف - ", "", "", "", "");
            }
        }

        public static async Task NotifyAfterPost(ChangeOfNameCorporateAttachmentType cc, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Builds the notice from the address found by the lookup. The emailTo and
        /// overrideRecepientEmail arguments are not read here.
        /// </summary>
        public static async Task NotifyAfterPost(ChangeOfNameCorporateAttachmentType cc, Utils.CrudAction crudAction, string emailTo, bool overrideRecepientEmail)
        {
            string clientName = Utils.GetClientName();

            ////send mail & sms
            string emailToDB = "";
            string smsTo = "";
            (emailToDB, smsTo) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, emailToDB, smsTo);
            if (emailToDB != "")
            {
                string body = "<b>أنواع المرفقات</b>";
                body += "<br/><b>رقم:</b> " + cc.EntryID;
                if (crudAction == Utils.CrudAction.Create) body += "<br/><b>أنشئت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.CreatedBy);
                if (crudAction == Utils.CrudAction.Edit) body += "<br/><b>عدلت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.UpdatedBy);
                if (crudAction == Utils.CrudAction.Delete) body += "<br/><b>حذفت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.UpdatedBy);

                body += "<br/><b>الإسم:</b> " + HttpUtility.HtmlEncode(cc.ChangeOfNameCorporateAttachmentTypeName);
                // Shows whether attachments of this type are marked as required.
                body += "<br/><b>مطلوب:</b> " + cc.IsRequired;




                string subject = clientName.ToUpper() + " - " + "أنواع المرفقات";
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The email goes to the address from the lookup.
                await Utils.SendMail(emailToDB, userEmail, "", "", body, subject, true);
            }

            //send sms
            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, "أنواع المرفقات - " + clientName + " - بناء على إقتراح الموظف - ", "", "", "", "");
            }
        }

        public static async Task NotifyAfterPost(ChargeType cc, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Works the same way as the attachment-type overload, but the body has only the id, the
        /// author line and the charge type's name.
        /// </summary>
        public static async Task NotifyAfterPost(ChargeType cc, Utils.CrudAction crudAction, string emailTo, bool overrideRecepientEmail)
        {
            string clientName = Utils.GetClientName();

            ////send mail & sms
            string emailToDB = "";
            string smsTo = "";
            (emailToDB, smsTo) = await Utils.GetEmailSmsAddress(cc._TableName, cc.EntryID, emailToDB, smsTo);
            if (emailToDB != "")
            {
                string body = "<b>أنواع الرسوم</b>";
                body += "<br/><b>رقم:</b> " + cc.EntryID;
                if (crudAction == Utils.CrudAction.Create) body += "<br/><b>أنشئت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.CreatedBy);
                if (crudAction == Utils.CrudAction.Edit) body += "<br/><b>عدلت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.UpdatedBy);
                if (crudAction == Utils.CrudAction.Delete) body += "<br/><b>حذفت بواسطة:</b> " + HttpUtility.HtmlEncode(cc.UpdatedBy);

                body += "<br/><b>الاسم:</b> " + HttpUtility.HtmlEncode(cc.ChargeTypeName);




                string subject = clientName.ToUpper() + " - " + "أنواع الرسوم";
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailToDB, userEmail, "", "", body, subject, true);
            }

            //send sms
            if (smsTo != "")
            {
                await Utils.SendSMS(smsTo, "أنواع الرسوم - " + clientName + " - بناء على إقتراح الموظف - ", "", "", "", "");
            }
        }

        /// <summary>
        /// Does nothing. No notice is sent for ClassAwarded records here.
        /// </summary>
        public static async Task NotifyAfterPost(ClassAwarded cc, Utils.CrudAction crudAction)
        {
        }
    }
}
