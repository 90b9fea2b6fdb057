/*
 * Sends change notifications for spare-part records by email and SMS. Each
 * SendEmailSmsNotification overload first asks Utils.GetEmailSmsAddress for an address and a
 * number, using the record's table name and entry id. It then builds an HTML summary of the record
 * and the CRUD action and mails it, and separately texts a one-line header. The two channels are
 * checked independently, so a call may send both, one or neither. The Sparepart overload also adds
 * links to any uploaded files it finds in that record's upload folder.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Reports a category-to-attachment-type link. Its details come from two related records
        /// rather than from the link itself.
        /// </summary>
        public static async Task SendEmailSmsNotification(SparePartCategoryAttachment item, Utils.CrudAction action, string message = null, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            // An empty address skips the whole email block. The SMS check further down does not
            // depend on it, so a record can be notified by SMS alone.
            if (emailAddress != "")
            {
                string body = "<h2><b>Sparepart Category Attachment</b></h2>";
                body = body + "<b>Entry ID :</b> " + item.EntryID.ToString() + "<br>";

                // At most one audit line is added, chosen by action; any other action value adds
                // none. A delete reports the user from UpdatedBy.
                if (action == Utils.CrudAction.Create) body = body + "<b>Created By :</b> " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) body = body + "<b>Updated By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) body = body + "<b>Deleted By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";

                // Both navigation properties are dereferenced without null checks, so they must be
                // loaded and non-null before this call or it throws.
                body = body + "<b>Sparepart Category Name :</b> " + HttpUtility.HtmlEncode(item.SparePartCategorySparePartCategoryFK.CategoryName) + "<br>";
                // The bool prints as "True" or "False".
                body = body + "<b>Is Required :</b> " + item.SparePartCategoryAttachmentTypeAttachmentType.IsRequired.ToString() + "<br>";

                string recipient = emailAddress;

                string sender = await CommonBusinessLogic.GetUserEmail();

                // The email subject carries the client name in upper case, while the SMS below
                // uses it unchanged.
                await Utils.SendMail(recipient, sender, "", "", body, "[LANNEREN ERP - " + clientName.ToUpper() + "] Sparepart Category Attachment", true, "");

                recipient = null;
                sender = null;
                body = null;
            }

            if (smsNumber != "")
            {
                // The SMS holds only the bracketed header and the entity title, none of the
                // record's fields.
                await Utils.SendSMS(smsNumber, "[LANNEREN ERP - " + clientName + "]\nSparepart Category Attachment", "", "6280000000000", "", "");
            }
        }

        /// <summary>
        /// Reports a spare part. Only the optional fields that have a value appear, followed by a
        /// list of links to the files uploaded for that part.
        /// </summary>
        public static async Task SendEmailSmsNotification(Sparepart item, Utils.CrudAction action, string message = null, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "<h2><b>Sparepart</b></h2>";
                body = body + "<b>Entry ID :</b> " + item.EntryID.ToString() + "<br>";

                if (action == Utils.CrudAction.Create) body = body + "<b>Created By :</b> " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) body = body + "<b>Updated By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) body = body + "<b>Deleted By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";

                body = body + "<b>Sparepart Name :</b> " + HttpUtility.HtmlEncode(item.SparepartName) + "<br>";
                // "N0" adds group separators and no decimals, so 12345 renders as "12,345" under
                // an en-US culture.
                if (item.ColorFK.HasValue) body = body + "<b>Color FK :</b> " + item.ColorFK.Value.ToString("N0") + "<br>";
                if (item.ItemSizeFK.HasValue) body = body + "<b>Item Size FK :</b> " + item.ItemSizeFK.Value.ToString("N0") + "<br>";
                if (item.Weight.HasValue) body = body + "<b>Weight :</b> " + item.Weight.Value.ToString("N0") + "<br>";
                // This one uses plain ToString instead of N0, so a year such as 2015 stays "2015"
                // rather than "2,015".
                if (item.YearOfManufacture.HasValue) body = body + "<b>Year Of Manufacture :</b> " + item.YearOfManufacture.ToString() + "<br>";
                // A null string is omitted, but an empty string still prints its label with
                // nothing after it.
                if (item.Reference != null) body = body + "<b>Reference :</b> " + HttpUtility.HtmlEncode(item.Reference) + "<br>";
                if (item.Notes != null) body = body + "<b>Notes :</b> " + HttpUtility.HtmlEncode(item.Notes) + "<br>";
                if (item.ParentFK.HasValue) body = body + "<b>Parent FK :</b> " + item.ParentFK.Value.ToString("N0") + "<br>";
                if (item.SysRef != null) body = body + "<b>Sys Ref :</b> " + HttpUtility.HtmlEncode(item.SysRef) + "<br>";
                if (item.VehicleModelFK.HasValue) body = body + "<b>Vehicle Model FK :</b> " + item.VehicleModelFK.Value.ToString("N0") + "<br>";

                // The attachment records only decide whether the disk is checked at all; with
                // none, the email goes out without a file list.
                ICollection<SparepartAttachment> attachments = await item.SparepartAttachmentSparepartFKs("");

                if (attachments.Any())
                {
                    attachments = null;

                    // Files live in a folder per client and entry under the site root, e.g. client
                    // "north" and entry 42 map to ~/Upload/north/42. This needs a live
                    // HttpContext, so calling it outside a web request fails.
                    string uploadFolder = HttpContext.Current.Server.MapPath("~/Upload/" + clientName + "/" + item.EntryID.ToString());

                    // When the folder is missing, the list is skipped and the email is still sent.
                    if (Directory.Exists(uploadFolder))
                    {
                        body += "<ol>";

                        string rootFolder = HttpContext.Current.Server.MapPath("~/");
                        string rootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string folderUrl = uploadFolder.Replace(rootFolder, rootUrl).Replace(@"\", "/");

                        ICollection<SparepartAttachment> files = await item.SparepartAttachmentSparepartFKs("");

                        foreach (SparepartAttachment file in files)
                        {
                            // Only records whose file still exists on disk are listed. A record
                            // whose file is gone is dropped without notice.
                            if (file != null && File.Exists(Path.Combine(uploadFolder, file.Filename)))
                            {
                                // UrlEncode turns spaces into "+", which is then rewritten to
                                // "%20", so "front panel.pdf" becomes "front%20panel.pdf".
                                string fileUrl = folderUrl + "/" + HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                                // The same encoded URL serves as both the link target and its
                                // visible text.
                                body += "<li><a href=\"" + fileUrl + "\">" + fileUrl + "</a></li>";

                                fileUrl = null;
                            }
                        }

                        rootFolder = null;
                        rootUrl = null;
                        folderUrl = null;
                    }

                    uploadFolder = null;
                }

                string recipient = emailAddress;

                string sender = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(recipient, sender, "", "", body, "[LANNEREN ERP - " + clientName.ToUpper() + "] Sparepart", true, "");

                recipient = null;
                sender = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "[LANNEREN ERP - " + clientName + "]\nSparepart", "", "6280000000000", "", "");
            }
        }

        /// <summary>
        /// Reports a spare-part combination. Its two required keys are always listed, and the
        /// optional ones appear only when set.
        /// </summary>
        public static async Task SendEmailSmsNotification(SparepartCombo item, Utils.CrudAction action, string message = null, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "<h2><b>Sparepart Combo</b></h2>";
                body = body + "<b>Entry ID :</b> " + item.EntryID.ToString() + "<br>";

                if (action == Utils.CrudAction.Create) body = body + "<b>Created By :</b> " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) body = body + "<b>Updated By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) body = body + "<b>Deleted By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";

                // These two keys are concatenated with default formatting, so 12345 shows as
                // "12345". The N0 fields below would show it as "12,345".
                body = body + "<b>Sparepart FK :</b> " + item.SparepartFK + "<br>";
                body = body + "<b>Color FK :</b> " + item.ColorFK + "<br>";
                if (item.ItemSizeFK.HasValue) body = body + "<b>Item Size FK :</b> " + item.ItemSizeFK.Value.ToString("N0") + "<br>";
                if (item.SysRef != null) body = body + "<b>Sys Ref :</b> " + HttpUtility.HtmlEncode(item.SysRef) + "<br>";
                if (item.Notes != null) body = body + "<b>Notes :</b> " + HttpUtility.HtmlEncode(item.Notes) + "<br>";
                if (item.SparepartAttachmentFK.HasValue) body = body + "<b>Sparepart Attachment FK :</b> " + item.SparepartAttachmentFK.Value.ToString("N0") + "<br>";

                string recipient = emailAddress;

                string sender = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(recipient, sender, "", "", body, "[LANNEREN ERP - " + clientName.ToUpper() + "] Sparepart Combo", true, "");

                recipient = null;
                sender = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "[LANNEREN ERP - " + clientName + "]\nSparepart Combo", "", "6280000000000", "", "");
            }
        }

        public static async Task SendUserNotification(SparepartAttachmentType item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            
            if (action == Utils.CrudAction.Edit)
            {
            }
            
            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        public static async Task SendUserNotification(SparePartCategoryAttachment item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            
            if (action == Utils.CrudAction.Edit)
            {
            }
            
            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        public static async Task SendUserNotification(Sparepart item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            
            if (action == Utils.CrudAction.Edit)
            {
            }
            
            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        public static async Task SendUserNotification(SparepartCombo item, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            
            if (action == Utils.CrudAction.Edit)
            {
            }
            
            if (action == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// Reports an attachment type. The name and IsRequired are read straight from the item, so
        /// no related records need to be loaded.
        /// </summary>
        public static async Task SendEmailSmsNotification(SparepartAttachmentType item, Utils.CrudAction action, string message = null, bool silent = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "<h2><b>Sparepart Attachment Type</b></h2>";
                body = body + "<b>Entry ID :</b> " + item.EntryID.ToString() + "<br>";

                if (action == Utils.CrudAction.Create) body = body + "<b>Created By :</b> " + HttpUtility.HtmlEncode(item.CreatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Edit) body = body + "<b>Updated By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";
                if (action == Utils.CrudAction.Delete) body = body + "<b>Deleted By :</b> " + HttpUtility.HtmlEncode(item.UpdatedBy.ToString()) + "<br>";

                body = body + "<b>Sparepart Attachment Type Name :</b> " + HttpUtility.HtmlEncode(item.SparepartAttachmentTypeName) + "<br>";
                // The flag appears as "True" or "False", the same as in the category-attachment
                // email.
                body = body + "<b>Is Required :</b> " + item.IsRequired.ToString() + "<br>";

                string recipient = emailAddress;

                string sender = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(recipient, sender, "", "", body, "[LANNEREN ERP - " + clientName.ToUpper() + "] Sparepart Attachment Type", true, "");

                recipient = null;
                sender = null;
                body = null;
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "[LANNEREN ERP - " + clientName + "]\nSparepart Attachment Type", "", "6280000000000", "", "");
            }
        }
    }
}
