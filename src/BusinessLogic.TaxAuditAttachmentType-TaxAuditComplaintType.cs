/*
 * Sends email and SMS notifications after tax-audit records are saved, as part of the shared
 * BusinessLogic class. Each four-argument NotifyAfterPost overload first asks
 * MyCode.Utils.GetEmailSmsAddress for recipients, keyed on the record's table name and entry id. A
 * non-empty email address produces an HTML summary of the record, and a non-empty SMS number
 * produces a short text naming the client. The complaint-notes overload also adds download links
 * for matching files found in a per-client, per-entry upload folder. The attachment overload
 * builds no email of its own and passes its parent note to the complaint-notes overload instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

using System.Web.Mvc;
using System.Web.Security;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        /// <summary>
        /// Notifies about a saved attachment-type record. The action decides only which "by" line
        /// the email shows, while the recipient lookup and the SMS ignore it.
        /// </summary>
        public static async Task NotifyAfterPost(TaxAuditAttachmentType mode, MyCode.Utils.CrudAction myAction, string myRecordIdpk, bool foreachDetail)
        {
            // The client name goes into both messages: upper-cased in the email subject (e.g.
            // "acme" becomes "ACME") and as written in the SMS text.
            string clientId = MyCode.Utils.GetClientName();

            // Both start empty and are passed into the lookup. An empty value after the lookup
            // means that channel is not sent.
            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(mode._TableName, mode.EntryID, emailAddress, smsNumber);

            // Email and SMS are decided separately, so a record may trigger both, either or
            // neither.
            if (emailAddress != "")
            {
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                string strBody = "";
                strBody += "<strong>Entry ID: </strong>" + mode.EntryID + "<br />";
                // Edit and Delete both read UpdatedBy, so a delete reports the last updater as the
                // deleter. Text fields go through HtmlEncode so that markup inside them shows as
                // text in the HTML body.
                if (myAction == MyCode.Utils.CrudAction.Create) strBody += "<strong>Created By:</strong> " + HttpUtility.HtmlEncode(mode.CreatedBy) + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Edit) strBody += "<strong>Updated By:</strong> " + HttpUtility.HtmlEncode(mode.UpdatedBy) + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Delete) strBody += "<strong>Deleted By:</strong> " + HttpUtility.HtmlEncode(mode.UpdatedBy) + "<br />";
                strBody += "<strong>Employee Name: </strong>" + HttpUtility.HtmlEncode(mode.TaxAuditAttachmentTypeName) + "<br />";
                strBody += "<strong>Is Required: </strong>" + mode.IsRequired + "<br />";

                string toAddress = emailAddress;
                // The current user's email is passed as the second argument to SendMail, after the
                // recipient.
                string myUserEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, myUserEmail, "", "", strBody, "Audit Record Notification for " + clientId.ToUpper() + "", true, "", new string[] { });

                toAddress = null; myUserEmail = null; strBody = null;
            }

            if (smsNumber != "")
            {
                // The SMS carries no record fields, only the client name.
                await MyCode.Utils.SendSMS(smsNumber, "Audit Record Notification for " + clientId + " is saved on ERP Portal.", "", "0", "", "");
            }


        }

        public static async Task NotifyAfterPost(TaxAuditComplaintNotes mode, MyCode.Utils.CrudAction myAction)
        {
            if (myAction == MyCode.Utils.CrudAction.Create) { }
            if (myAction == MyCode.Utils.CrudAction.Edit) { }
            if (myAction == MyCode.Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notifies about a complaint note. The body lists the note's fields, then adds links for
        /// any uploaded files that still exist on disk.
        /// </summary>
        public static async Task NotifyAfterPost(TaxAuditComplaintNotes mode, MyCode.Utils.CrudAction myAction, string myRecordIdpk, bool foreachDetail)
        {
            string clientId = MyCode.Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(mode._TableName, mode.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                string strBody = "";
                strBody += "<strong>Entry ID: </strong>" + mode.EntryID + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Create) strBody += "<strong>Created By:</strong> " + HttpUtility.HtmlEncode(mode.CreatedBy) + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Edit) strBody += "<strong>Updated By:</strong> " + HttpUtility.HtmlEncode(mode.UpdatedBy) + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Delete) strBody += "<strong>Deleted By:</strong> " + HttpUtility.HtmlEncode(mode.UpdatedBy) + "<br />";
                strBody += "<strong>Tax Audit Complaints FK: </strong>" + mode.TaxAuditComplaintsFK + "<br />";
                strBody += "<strong>Complaint Title: </strong>" + HttpUtility.HtmlEncode(mode.ComplaintTitle) + "<br />";
                strBody += "<strong>Complaint Details: </strong>" + HttpUtility.HtmlEncode(mode.ComplaintDetails) + "<br />";
                // SysRef is optional and its line is left out when it is null, while the other
                // fields are always written.
                if (mode.SysRef != null) strBody += "<strong>Sys Ref: </strong>" + HttpUtility.HtmlEncode(mode.SysRef) + "<br />";

                // This first fetch only tests whether any attachment rows exist. With none, the
                // file section is skipped entirely.
                ICollection<TaxAuditComplaintNotesAttachment> myModeChild = await mode.TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs("");
                if (myModeChild.Any<TaxAuditComplaintNotesAttachment>())
                {
                    myModeChild = null;
                    // Files are expected under
                    // Uploads\PRIVATE_FILES\TaxAuditComplaintNotesAttachment\{client}/{note
                    // EntryID}. The folder is keyed by the note's id, not by the attachment's id.
                    string serverMapPath = HttpContext.Current.Server.MapPath(@"~\Uploads\PRIVATE_FILES\TaxAuditComplaintNotesAttachment\" + clientId + @"/" + mode.EntryID.ToString());
                    // A missing folder means no file section at all, even though attachment rows
                    // exist.
                    if (Directory.Exists(serverMapPath))
                    {
                        // The heading is written once the folder exists, even if no listed file is
                        // found inside it.
                        strBody += @"<p class=""strong"">Files attached:</p><p style=""max-width:320px"">";

                        string tempFilesPath = HttpContext.Current.Server.MapPath("~/");
                        string completeFilePath = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + VirtualPathUtility.ToAbsolute("~/");
                        // Any part of the physical path equal to the application root's path is swapped
                        // for the site's base URL. Backslashes become forward slashes
                        // so the result can serve as a link path.
                        string addedPath = serverMapPath.Replace(tempFilesPath, completeFilePath).Replace(@"\", "/");

                        // The attachment rows are fetched again here. Each row's Filename is
                        // resolved against the folder above.
                        ICollection<TaxAuditComplaintNotesAttachment> myModeTaxAuditComplaintNotesAttachmentList = await mode.TaxAuditComplaintNotesAttachmentTaxAuditComplaintNotesFKs("");

                        foreach (TaxAuditComplaintNotesAttachment strFile in myModeTaxAuditComplaintNotesAttachmentList)
                        {
                            // Null rows and rows whose file is not on disk are skipped silently,
                            // so the email lists only files that can be downloaded.
                            if (strFile == null) continue;
                            if (!File.Exists(System.IO.Path.Combine(serverMapPath, strFile.Filename)))
                            {
                                continue;
                            }
                            // The name is URL-encoded and each resulting '%' is then turned into
                            // "%25". For example, "a&b.pdf" becomes "a%26b.pdf" and then
                            // "a%2526b.pdf", while "my file.pdf" becomes "my+file.pdf".
                            string strLink = addedPath + @"/" + HttpUtility.UrlEncode(strFile.Filename).Replace(@"%", "%25");
                            {
                                // Each file becomes one styled anchor with the download attribute,
                                // and the full URL doubles as the link text.
                                strBody += @"<a href=""" + strLink + @""" download style=""background:#66CCFF;color:#fff;padding:5px 10px;text-decoration:none!important;border-radius:3px;display:inline-block"">" + strLink + "</a>";
                            }
                            strLink = null;

                        }

                        myModeTaxAuditComplaintNotesAttachmentList = null;
                        addedPath = null;
                        completeFilePath = null;
                        tempFilesPath = null;
                    }

                    serverMapPath = null;
                }

                string toAddress = emailAddress;
                string myUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the client in upper case. The body holds the note fields plus
                // any file links built above.
                await MyCode.Utils.SendMail(toAddress, myUserEmail, "", "", strBody, "New Complaints Notes Posted for " + clientId.ToUpper() + "", true, "", new string[] { });

                toAddress = null; myUserEmail = null; strBody = null;
            }

            if (smsNumber != "")
            {
                // This SMS is sent whether or not the email branch ran.
                await MyCode.Utils.SendSMS(smsNumber, "New Complaints Notes posted for " + clientId + " posted on ERP Portal.", "", "0", "", "");
            }


        }

        public static async Task NotifyAfterPost(TaxAuditComplaintNotesAttachment mode, MyCode.Utils.CrudAction myAction)
        {
            if (myAction == MyCode.Utils.CrudAction.Create) { }
            if (myAction == MyCode.Utils.CrudAction.Edit) { }
            if (myAction == MyCode.Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notifies about a saved note attachment. Its email is the parent note's full
        /// notification, which is sent only when this attachment's own lookup yields an email
        /// address.
        /// </summary>
        public static async Task NotifyAfterPost(TaxAuditComplaintNotesAttachment mode, MyCode.Utils.CrudAction myAction, string myRecordIdpk, bool foreachDetail)
        {
            string clientId = MyCode.Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(mode._TableName, mode.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                // A foreign key of zero or below means there is no parent note, so no email is
                // built for the attachment.
                if (mode.TaxAuditComplaintNotesFK > 0)
                {
                    // The parent note's overload runs its own recipient lookup with the note's
                    // table and id, so the email goes to the note's recipients. That call may also
                    // send the note's SMS, so a single attachment save can produce two texts.
                    await NotifyAfterPost(mode.TaxAuditComplaintNotesTaxAuditComplaintNotesFK, myAction, myRecordIdpk, foreachDetail);
                }
            }

            if (smsNumber != "")
            {
                // The attachment's own SMS is sent even when the foreign key check skipped the
                // email.
                await MyCode.Utils.SendSMS(smsNumber, "New Complaints Notes Attachments posted for " + clientId + " posted on ERP Portal.", "", "0", "", "");
            }


        }

        public static async Task NotifyAfterPost(TaxAuditComplaintNotesAttachmentType mode, MyCode.Utils.CrudAction myAction)
        {
            if (myAction == MyCode.Utils.CrudAction.Create) { }
            if (myAction == MyCode.Utils.CrudAction.Edit) { }
            if (myAction == MyCode.Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Notifies about a saved complaint-notes attachment-type record, following the same
        /// email-then-SMS steps as the other overloads.
        /// </summary>
        public static async Task NotifyAfterPost(TaxAuditComplaintNotesAttachmentType mode, MyCode.Utils.CrudAction myAction, string myRecordIdpk, bool foreachDetail)
        {
            string clientId = MyCode.Utils.GetClientName();

            string emailAddress = "";
            string smsNumber = "";

            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(mode._TableName, mode.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                if (myAction == MyCode.Utils.CrudAction.Create) { }
                string strBody = "";
                strBody += "<strong>Entry ID: </strong>" + mode.EntryID + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Create) strBody += "<strong>Created By:</strong> " + HttpUtility.HtmlEncode(mode.CreatedBy) + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Edit) strBody += "<strong>Updated By:</strong> " + HttpUtility.HtmlEncode(mode.UpdatedBy) + "<br />";
                if (myAction == MyCode.Utils.CrudAction.Delete) strBody += "<strong>Deleted By:</strong> " + HttpUtility.HtmlEncode(mode.UpdatedBy) + "<br />";
                // The type's name and its IsRequired flag are the only record fields besides the
                // entry id and who acted.
                strBody += "<strong>Department Name: </strong>" + HttpUtility.HtmlEncode(mode.TaxAuditComplaintNotesAttachmentTypeName) + "<br />";
                strBody += "<strong>Is Required: </strong>" + mode.IsRequired + "<br />";

                string toAddress = emailAddress;
                string myUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject and the SMS text share the same phrase, but only the subject
                // upper-cases the client name.
                await MyCode.Utils.SendMail(toAddress, myUserEmail, "", "", strBody, "Complaints Notes Attachment Type Notification for " + clientId.ToUpper() + "", true, "", new string[] { });

                toAddress = null; myUserEmail = null; strBody = null;
            }

            if (smsNumber != "")
            {
                await MyCode.Utils.SendSMS(smsNumber, "Complaints Notes Attachment Type Notification for " + clientId + " is saved on ERP Portal.", "", "0", "", "");
            }


        }

        public static async Task NotifyAfterPost(TaxAuditComplaintType mode, MyCode.Utils.CrudAction myAction)
        {
            if (myAction == MyCode.Utils.CrudAction.Create) { }
            if (myAction == MyCode.Utils.CrudAction.Edit) { }
            if (myAction == MyCode.Utils.CrudAction.Delete) { }
        }

    }


}
