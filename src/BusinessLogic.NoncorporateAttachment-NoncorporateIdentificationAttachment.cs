/*
 * Post-save hooks for non-corporate attachments, attachment types, identifications and
 * identification attachments, each overload chosen by the row's type. Every NotifyAfterPost first
 * looks up an email target (Remarks) and an SMS number for the row's table and EntryID, then acts
 * only on the non-empty ones. The two attachment overloads send no mail of their own; instead they
 * forward to their parent record's NotifyAfterPost with the same action, date and import flag. The
 * identification overload builds an HTML mail that can include thumbnail links to files found in
 * its client attachment folder. The SMS text is the same generic notice in all four overloads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs the parent lookup only when NoncorporateFK is positive, so an attachment with no
        /// parent (0) sends no mail, though the SMS below still goes out.
        /// </summary>
        public async static Task NotifyAfterPost(NoncorporateAttachment row, MyCode.Utils.CrudAction crudAction, string EntryTransDate, bool IsAttachmentDataImported)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string Remarks = "";
            string MobileNo = "";
            (Remarks, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, Remarks, MobileNo);

            if (Remarks != "")
            {
                if (row.NoncorporateFK > 0)
                    await BusinessLogic.NotifyAfterPost(row.NoncorporateNoncorporateFK, crudAction, EntryTransDate, IsAttachmentDataImported);
            }

            if (MobileNo != "")
            {
                // The SMS is sent independently of the email branch, so one post can produce both
                // a mail and a text.
                await MyCode.Utils.SendSMS(MobileNo, "Just Now, there have been an entry at " + ClientName + ".", "", "SMS_SENDER_ID", "", "");
            }
        }
        /// <summary>
        /// Intentionally has no checks: attachment types are accepted as posted.
        /// </summary>
        public async static Task ValidateAfterPost(NoncorporateAttachmentType row, MyCode.Utils.CrudAction crudAction)
        {
        }
        public async static Task NotifyAfterPost(NoncorporateAttachmentType row, MyCode.Utils.CrudAction crudAction, string EntryTransDate, bool IsDataImported)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string Remarks = "";
            string MobileNo = "";
            (Remarks, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, Remarks, MobileNo);

            if (Remarks != "")
            {
                string Message = "<b>NONCORPORATE ATTACHMENT TYPE</b><br />";
                Message = Message + "Entry ID: " + row.EntryID.ToString() + "<br />";
                // Delete reports UpdatedBy, the same field as Edit, since the row carries no
                // separate deleter field here.
                if (crudAction == MyCode.Utils.CrudAction.Create) Message = Message + "Created By: " + row.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Message = Message + "Updated By: " + row.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Message = Message + "Deleted By: " + row.UpdatedBy.ToString() + "<br />";
                // User-entered text is HTML-encoded because the mail body is sent as HTML (the
                // true flag in SendMail).
                Message = Message + "Attachment Type Name: " + HttpUtility.HtmlEncode(row.NoncorporateAttachmentTypeName) + "<br />";
                Message = Message + "Is Required: " + row.IsRequired.ToString() + "<br />";

                // Remarks is the recipient and the current user's email the sender; the subject
                // upper-cases the client name.
                await MyCode.Utils.SendMail(Remarks, await CommonBusinessLogic.GetUserEmail(), "", "", Message, "Awaiting " + ClientName.ToUpper() + " Action (Noncorporate Attachment Type)", true, "", Array.Empty<string>());
            }

            if (MobileNo != "")
            {
                await MyCode.Utils.SendSMS(MobileNo, "Just Now, there have been an entry at " + ClientName + ".", "", "SMS_SENDER_ID", "", "");
            }
        }
        /// <summary>
        /// The issuing corporate is validated only when IssuedBy is set, while the owning
        /// noncorporate is always validated.
        /// </summary>
        public async static Task ValidateAfterPost(NoncorporateIdentification row, MyCode.Utils.CrudAction crudAction)
        {
            if (row.IssuedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(row.CorporateIssuedBy, false, false);

            await CommonBusinessLogic.ValidateCustomer(row.NoncorporateNoncorporateFK, false, false);
        }
        public async static Task NotifyAfterPost(NoncorporateIdentification row, MyCode.Utils.CrudAction crudAction, string EntryTransDate, bool IsIdentificationDataImported)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string Remarks = "";
            string MobileNo = "";
            (Remarks, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, Remarks, MobileNo);

            if (Remarks != "")
            {
                string Message = "<b>NONCORPORATE IDENTIFICATION</b><br />";
                Message = Message + "Entry ID: " + row.EntryID.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Create) Message = Message + "Created By: " + row.CreatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Edit) Message = Message + "Updated By: " + row.UpdatedBy.ToString() + "<br />";
                if (crudAction == MyCode.Utils.CrudAction.Delete) Message = Message + "Deleted By: " + row.UpdatedBy.ToString() + "<br />";
                Message = Message + "Noncorporate: " + row.NoncorporateFK.ToString() + "<br />";
                Message = Message + "Identification Type: " + row.IdentificationTypeFK.ToString() + "<br />";
                if (row.IssuedBy.HasValue)
                    Message = Message + "Issued By: " + row.IssuedBy.Value.ToString("0") + "<br />";
                if (row.RefCode != null)
                    Message = Message + "Ref Code: " + HttpUtility.HtmlEncode(row.RefCode) + "<br />";
                // Dates use day, abbreviated month and four-digit year.
                Message = Message + "Issued Date: " + row.IssuedDate.ToString("dd-MMM-yyyy") + "<br />";
                Message = Message + "Expiry Date: " + row.ExpiryDate.ToString("dd-MMM-yyyy") + "<br />";
                if (row.StateOfIssue.HasValue)
                    Message = Message + "State Of Issue: " + row.StateOfIssue.Value.ToString("0") + "<br />";
                if (row.SysRef != null)
                    Message = Message + "Sys Ref: " + HttpUtility.HtmlEncode(row.SysRef) + "<br />";

                // Queried newest first (EntryID descending) only to test whether any attachment
                // rows exist before touching the file system.
                ICollection<NoncorporateIdentificationAttachment>? noncorporateIdentificationAttachments = await row.NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs("ORDER BY EntryID DESC");

                if (noncorporateIdentificationAttachments.Any())
                {
                    noncorporateIdentificationAttachments = null;

                    // Attachments are looked up on disk under
                    // ~/ATTACHMENT/<client>/<identification EntryID>; without that folder the mail
                    // is sent with no attachment section.
                    string? TempTcodeFolderPath = HttpContext.Current.Server.MapPath("~/ATTACHMENT/" + ClientName + "/" + row.EntryID.ToString());
                    if (Directory.Exists(TempTcodeFolderPath))
                    {
                        Message += "<b>ATTACHMENTS:</b>";
                        string AttachmentDir = HttpContext.Current.Server.MapPath("~/");
                        string _imptPath_url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string WpFilePath = TempTcodeFolderPath.Replace(AttachmentDir, _imptPath_url).Replace("\\", "/");
                        ICollection<NoncorporateIdentificationAttachment> _noncorporateIdentificationAttachments = await row.NoncorporateIdentificationAttachmentNoncorporateIdentificationFKs("ORDER BY EntryID DESC");
                        foreach (var item in _noncorporateIdentificationAttachments)
                        {
                            // Rows whose file is not present in the folder are skipped, so the
                            // mail lists only files that exist on disk.
                            if (item == null || !File.Exists(Path.Combine(TempTcodeFolderPath, item.Filename))) continue;

                            //attachment path
                            string WpFullPath = WpFilePath + "/" + Uri.EscapeDataString(item.Filename).Replace("%2F", "/"); //i.e. this item.Filename is too a path/file_name
                            // Attribute-encoding keeps quotes in a filename from breaking out of
                            // the single-quoted src and href values.
                            string WpFullPathAttr = HttpUtility.HtmlAttributeEncode(WpFullPath);
                            // Each attachment is rendered as a 120x90 thumbnail plus a View link,
                            // both pointing at the same URL.
                            Message = Message + "<br /><a target='_blank'><img src='" + WpFullPathAttr + "' width='120' height='90' /></a><a target='_blank' href='" + WpFullPathAttr + "'>View</a>";
                        }
                    }
                }

                await MyCode.Utils.SendMail(Remarks, await CommonBusinessLogic.GetUserEmail(), "", "", Message, "Awaiting " + ClientName.ToUpper() + " Action (Noncorporate Identification)", true, "", Array.Empty<string>());
            }

            if (MobileNo != "")
            {
                await MyCode.Utils.SendSMS(MobileNo, "Just Now, there have been an entry at " + ClientName + ".", "", "SMS_SENDER_ID", "", "");
            }
        }
        /// <summary>
        /// No validation is applied to identification attachments.
        /// </summary>
        public async static Task ValidateAfterPost(NoncorporateIdentificationAttachment row, MyCode.Utils.CrudAction crudAction)
        {
        }
        public async static Task NotifyAfterPost(NoncorporateIdentificationAttachment row, MyCode.Utils.CrudAction crudAction, string EntryTransDate, bool IsAttachmentDataImported)
        {
            var ClientName = MyCode.Utils.GetClientName();

            string Remarks = "";
            string MobileNo = "";
            (Remarks, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, Remarks, MobileNo);

            if (Remarks != "")
            {
                // Only a positive NoncorporateIdentificationFK triggers the parent
                // identification's notification, which sends the full identification mail,
                // including the current attachment list, rather than a mail about this attachment
                // alone.
                if (row.NoncorporateIdentificationFK > 0)
                    await BusinessLogic.NotifyAfterPost(row.NoncorporateIdentificationNoncorporateIdentificationFK, crudAction, EntryTransDate, IsAttachmentDataImported);
            }

            if (MobileNo != "")
            {
                await MyCode.Utils.SendSMS(MobileNo, "Just Now, there have been an entry at " + ClientName + ".", "", "SMS_SENDER_ID", "", "");
            }
        }
    }

}
