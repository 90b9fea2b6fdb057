/*
 * Builds and sends the after-change notifications for maintenance records, maintenance actions,
 * maintenance attachments and attachment types. Each after-change method resolves the record's
 * recipients through Utils.GetEmailSmsAddress using the record's table name and EntryID, then
 * handles email and SMS separately. The maintenance, action and attachment-type methods assemble
 * an HTML email body from the record's fields and send it from the current user's address. The
 * attachment method sends no email of its own and instead forwards to NotifyAfterPost for the
 * parent maintenance record. The before-change methods run synchronously and send nothing.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyBeforeMaintenanceProgress(MaintenanceProgress maintenanceprogress, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { };
            if (crudAction == Utils.CrudAction.Edit) { };
            if (crudAction == Utils.CrudAction.Delete) { };
        }

        /// <summary>
        /// Sends the notification for a Maintenance record after a create, edit or delete. It
        /// returns without sending anything when both resolved addresses are empty.
        /// </summary>
        public static async Task NotifyAfterMaintenance(Maintenance maintenance, Utils.CrudAction crudAction, string notifyTo = "", bool sendEmailTask = false)
        {
            // The client name is used three times below: in the email subject, in the attachment
            // folder path, and in the SMS text.
            var clientName = Utils.GetClientName();

            var sendTo = "";
            string sendSMS = "";
            (sendTo, sendSMS) = await Utils.GetEmailSmsAddress(maintenance._TableName, maintenance.EntryID, sendTo, sendSMS);
            // Email and SMS are handled independently, so a record can trigger an email only, an
            // SMS only, both, or neither. The email is sent before the SMS.
            if (sendTo != "")
            {
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                var mailBody = $"<b>INI ADALAH PEMBERITAHUAN OTOMATIS DARI SISTEM. JANGAN MEMBALAS EMAIL INI.</b><br>";
                mailBody += $"<br>Anda menerima notifikasi ini karena Anda mendapatkan hak akses pada event Maintenance sebagai berikut :<br>";

                // Only one actor line is added, and which one depends on crudAction. Create shows
                // CreatedBy, while Edit and Delete both show UpdatedBy. Any other action value
                // adds no actor line.
                mailBody += $"<br>ID : {maintenance.EntryID}";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody += $"<br>Dikirim Oleh : {HttpUtility.HtmlEncode(maintenance.CreatedBy)}";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody += $"<br>Dirubah Oleh : {HttpUtility.HtmlEncode(maintenance.UpdatedBy)}";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody += $"<br>Dihapus Olah : {HttpUtility.HtmlEncode(maintenance.UpdatedBy)}";
                // The foreign-key fields are printed as raw key values. They are not looked up, so
                // the reader sees IDs rather than names.
                mailBody += $"<br>ChatUser : {maintenance.ChatUserFK}";
                mailBody += $"<br>Courier : {maintenance.CourierAddressFK}";
                mailBody += $"<br>Maintenance Type : {maintenance.MaintenanceTypeFK}";
                // DateReported is non-nullable here and always appears, in day-month-year order
                // with a 24-hour time.
                mailBody += $"<br>Tanggal Lapor : {maintenance.DateReported.ToString("dd-MM-yyyy HH:mm:ss")}";
                // ReportCount and UrgencyFK are nullable and are added only when they have a
                // value. The N0 format adds group separators for the current culture and shows no
                // decimals.
                if (maintenance.ReportCount != null)
                    mailBody += $"<br>Hitung : {maintenance.ReportCount.Value.ToString("N0")}";
                if (maintenance.UrgencyFK != null)
                    mailBody += $"<br>Urgensi : {maintenance.UrgencyFK.Value.ToString("N0")}";
                // Free-text fields are HTML-encoded because the body is sent as HTML. This stops
                // characters such as < or & in user text from breaking the markup.
                if (maintenance.Notes != null)
                    mailBody += $"<br>Keterangan : {HttpUtility.HtmlEncode(maintenance.Notes)}";
                if (maintenance.SysRef != null)
                    mailBody += $"<br>Sys Ref : {HttpUtility.HtmlEncode(maintenance.SysRef)}";

                // The attachment section appears only when the record has at least one attachment
                // row.
                var maintenanceattachmentsMaintenanceFK = await maintenance.MaintenanceAttachmentMaintenanceFKs("");
                if (maintenanceattachmentsMaintenanceFK.Any())
                {
                    mailBody += "<br>Dengan File terlampir :";
                    {
                        // Attachment files are expected under
                        // Resources/UploadedFiles/Maintenance/{client}/{EntryID}, relative to the
                        // application root.
                        string thisPath = HttpContext.Current.Server.MapPath("~/Resources/UploadedFiles/Maintenance/" + clientName + "/" + maintenance.EntryID.ToString());
                        // If the folder does not exist, the body still contains the attachment
                        // heading but no links.
                        if (Directory.Exists(thisPath))
                        {
                            mailBody += "<ui>";
                            string rootPath = HttpContext.Current.Server.MapPath("~");
                            // The base URL is rebuilt from the current request's scheme and
                            // authority, so the links point at whichever host served this request.
                            string baseurl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                            string url = thisPath.Replace(rootPath, baseurl).Replace(@"\", "/");

                            foreach (var maintenanceattachmentMaintenanceFK in await maintenance.MaintenanceAttachmentMaintenanceFKs(""))
                            {
                                // Null entries, and rows whose file is not on disk, are skipped
                                // silently. As a result the list can be shorter than the
                                // attachment count.
                                if (maintenanceattachmentMaintenanceFK == null) continue;
                                
                                string filename = maintenanceattachmentMaintenanceFK.Filename;
                                string fullFilePath = Path.Combine(thisPath, filename);
                                if (!File.Exists(fullFilePath)) continue;

                                // UrlEncode turns spaces into +, and the Replace converts them to
                                // %20 for a path segment. For example, "my report.pdf" becomes
                                // my%20report.pdf, while a literal plus sign was already encoded
                                // as %2b and is left alone.
                                string link = url + "/" + HttpUtility.UrlEncode(filename).Replace("+", "%20");
                                // The link is attribute-encoded inside href and HTML-encoded as
                                // the visible text, so each context gets the escaping it needs.
                                mailBody += "<li>" + "<a href='" + HttpUtility.HtmlAttributeEncode(link) + "'>" + HttpUtility.HtmlEncode(link) + "</a></li>";

                                link = null;
                                filename = null;
                            }
                            
                            rootPath = null;
                            baseurl = null;
                            url = null;
                        }
                        thisPath = null;

                        maintenanceattachmentsMaintenanceFK = null;

                    }
                }

                // The message is sent from the email address of the user making the change, not
                // from a fixed system address.
                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                // The two empty arguments are passed straight to SendMail. The subject combines
                // the upper-cased client name with the entity label.
                await Utils.SendMail(sendTo, senderEmail, "", "", mailBody,
                    $"SPEED {clientName.ToUpper()} - Maintenance");
                
                mailBody = null;

                senderEmail = null;
            }
            // The SMS carries only the entity label and the client name, with no record details.
            // It points the recipient to their email.
            if (sendSMS != "")
            {
                await Utils.SendSMS(sendSMS, $"INFORMASI\n\n\nAnda mendapatkan hak akses pada event Maintenance {clientName}.\nPeriksa email masuk untuk mendapatkan akun dan password.");
            }

            clientName = null;

            sendTo = null;
            sendSMS = null;

        }


        #region MaintenanceAction
        public static async Task NotifyBeforeMaintenanceAction(MaintenanceAction maintenanceaction, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { };
            if (crudAction == Utils.CrudAction.Edit) { };
            if (crudAction == Utils.CrudAction.Delete) { };
        }

        /// <summary>
        /// Follows the same flow as the maintenance notification, but the body lists only ID, actor
        /// and name. It has no attachments section.
        /// </summary>
        public static async Task NotifyAfterMaintenanceAction(MaintenanceAction maintenanceaction, Utils.CrudAction crudAction, string notifyTo = "", bool sendEmailTask = false)
        {
            var clientName = Utils.GetClientName();

            var sendTo = "";
            var sendSMS = "";
            (sendTo, sendSMS) = await Utils.GetEmailSmsAddress(maintenanceaction._TableName, maintenanceaction.EntryID, sendTo, sendSMS);
            if (sendTo != "")
            {
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                var mailBody = $"<b>INI ADALAH PEMBERITAHUAN OTOMATIS DARI SISTEM. JANGAN MEMBALAS EMAIL INI.</b><br>";
                mailBody += $"<br>Anda menerima notifikasi ini karena Anda mendapatkan hak akses pada event MaintenanceAction sebagai berikut :<br>";

                mailBody += $"<br>ID : {maintenanceaction.EntryID}";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody += $"<br>Dikirim Oleh : {HttpUtility.HtmlEncode(maintenanceaction.CreatedBy)}";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody += $"<br>Dirubah Oleh : {HttpUtility.HtmlEncode(maintenanceaction.UpdatedBy)}";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody += $"<br>Dihapus Olah : {HttpUtility.HtmlEncode(maintenanceaction.UpdatedBy)}";
                // The action name is HTML-encoded because it is free text placed into the HTML
                // body.
                mailBody += $"<br>Nama : {HttpUtility.HtmlEncode(maintenanceaction.MaintenanceActionName)}";

                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendTo, senderEmail, "", "", mailBody,
                    $"SPEED {clientName.ToUpper()} - MaintenanceAction");
                
                mailBody = null;

                senderEmail = null;
            }
            if (sendSMS != "")
            {
                await Utils.SendSMS(sendSMS, $"INFORMASI\n\n\nAnda mendapatkan hak akses pada event MaintenanceAction {clientName}.\nPeriksa email masuk untuk mendapatkan akun dan password.");
            }

            clientName = null;

            sendTo = null;
            sendSMS = null;

        }
        #endregion MaintenanceAction

        #region MaintenanceAttachment
        public static async Task NotifyBeforeMaintenanceAttachment(MaintenanceAttachment maintenanceattachment, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { };
            if (crudAction == Utils.CrudAction.Edit) { };
            if (crudAction == Utils.CrudAction.Delete) { };
        }

        /// <summary>
        /// Follows the same recipient lookup as the other after-change methods, but builds no email
        /// body for the attachment itself.
        /// </summary>
        public static async Task NotifyAfterMaintenanceAttachment(MaintenanceAttachment maintenanceattachment, Utils.CrudAction crudAction, string notifyTo = "", bool sendEmailTask = false)
        {
            var clientName = Utils.GetClientName();

            var sendTo = "";
            var sendSMS = "";
            (sendTo, sendSMS) = await Utils.GetEmailSmsAddress(maintenanceattachment._TableName, maintenanceattachment.EntryID, sendTo, sendSMS);
            if (sendTo != "")
            {
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };

                // Forwarding happens only when the email address is non-empty and the attachment
                // points at a parent. A MaintenanceFK of zero or less means there is no parent to
                // notify about.
                if (maintenanceattachment.MaintenanceFK > 0)
                {
                    // The same crudAction, notifyTo and sendEmailTask values are passed through to
                    // NotifyAfterPost, together with the parent record from
                    // MaintenanceMaintenanceFK.
                    await BusinessLogic.NotifyAfterPost(maintenanceattachment.MaintenanceMaintenanceFK, crudAction, notifyTo, sendEmailTask);
                }
            }

            // The SMS is still sent when the email address is empty or when there is no parent
            // record, because this check is separate from the forwarding branch.
            if (sendSMS != "")
            {
                await Utils.SendSMS(sendSMS, $"INFORMASI\n\n\nAnda mendapatkan hak akses pada event MaintenanceAttachment {clientName}.\nPeriksa email masuk untuk mendapatkan akun dan password.");
            }

            clientName = null;

            sendTo = null;
            sendSMS = null;

        }
        #endregion MaintenanceAttachment

        #region MaintenanceAttachmentType
        public static async Task NotifyBeforeMaintenanceAttachmentType(MaintenanceAttachmentType maintenanceattachmenttype, Utils.CrudAction crudAction)
        {
            if (crudAction == Utils.CrudAction.Create) { };
            if (crudAction == Utils.CrudAction.Edit) { };
            if (crudAction == Utils.CrudAction.Delete) { };
        }

        /// <summary>
        /// Follows the same flow as the other entity notifications, with a body that lists the
        /// attachment type's name and whether it is required.
        /// </summary>
        public static async Task NotifyAfterMaintenanceAttachmentType(MaintenanceAttachmentType maintenanceattachmenttype, Utils.CrudAction crudAction, string notifyTo = "", bool sendEmailTask = false)
        {
            var clientName = Utils.GetClientName();

            var sendTo = "";
            var sendSMS = "";
            (sendTo, sendSMS) = await Utils.GetEmailSmsAddress(maintenanceattachmenttype._TableName, maintenanceattachmenttype.EntryID, sendTo, sendSMS);
            if (sendTo != "")
            {
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                if (crudAction == Utils.CrudAction.Create) { };
                var mailBody = $"<b>INI ADALAH PEMBERITAHUAN OTOMATIS DARI SISTEM. JANGAN MEMBALAS EMAIL INI.</b><br>";
                mailBody += $"<br>Anda menerima notifikasi ini karena Anda mendapatkan hak akses pada event MaintenanceAttachmentType sebagai berikut :<br>";

                mailBody += $"<br>ID : {maintenanceattachmenttype.EntryID}";
                if (crudAction == Utils.CrudAction.Create)
                    mailBody += $"<br>Dikirim Oleh : {HttpUtility.HtmlEncode(maintenanceattachmenttype.CreatedBy)}";
                if (crudAction == Utils.CrudAction.Edit)
                    mailBody += $"<br>Dirubah Oleh : {HttpUtility.HtmlEncode(maintenanceattachmenttype.UpdatedBy)}";
                if (crudAction == Utils.CrudAction.Delete)
                    mailBody += $"<br>Dihapus Olah : {HttpUtility.HtmlEncode(maintenanceattachmenttype.UpdatedBy)}";
                mailBody += $"<br>Nama : {HttpUtility.HtmlEncode(maintenanceattachmenttype.MaintenanceAttachmentTypeName)}";
                // IsRequired is interpolated without a format, so it appears as the boolean's
                // default text, such as True or False.
                mailBody += $"<br>Wajib : {maintenanceattachmenttype.IsRequired}";

                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(sendTo, senderEmail, "", "", mailBody,
                    $"SPEED {clientName.ToUpper()} - MaintenanceAttachmentType");
                
                mailBody = null;

                senderEmail = null;
            }
            if (sendSMS != "")
            {
                await Utils.SendSMS(sendSMS, $"INFORMASI\n\n\nAnda mendapatkan hak akses pada event MaintenanceAttachmentType {clientName}.\nPeriksa email masuk untuk mendapatkan akun dan password.");
            }

            clientName = null;

            sendTo = null;
            sendSMS = null;

        }
        #endregion MaintenanceAttachmentType
    }
}
