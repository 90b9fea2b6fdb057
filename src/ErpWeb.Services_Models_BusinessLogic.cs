/*
 * Sends email and SMS notifications after legal proceeding, proceeding attachment, attachment type
 * and hearing detail records are posted. Each NotifyAfterPost asks MyCode.Utils.GetEmailSmsAddress
 * for the recipients registered for the record's table name and EntryID. It builds an HTML summary
 * of the record only when an email list comes back, and sends an SMS on its own branch when a
 * mobile list comes back. The attachment overload builds no email body itself; it calls the
 * LegalProceeding overload with its parent record, which looks up its own recipients and lists the
 * attachment links.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.UI.WebControls.WebParts;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Legal Proceeding
        /// <summary>
        /// Builds the proceeding summary with links to any attachment files found on disk, mails
        /// it, then texts the mobile list. The attachment overload also calls this for its parent
        /// record.
        /// </summary>
        public static async Task NotifyAfterPost(LegalProceeding rec, MyCode.Utils.CrudAction pAction,
                                                 string pAttachmentType, bool pIsAttachmentRequired)
        {
            // The client name is used three times: in the upload folder path, in the mail's title
            // argument (upper-cased) and in the SMS text.
            string _clientName = MyCode.Utils.GetClientName();

            // Both lists start empty and are replaced by the pair GetEmailSmsAddress returns. An
            // empty string afterwards means no recipients of that kind, so a record can get email,
            // SMS, both or neither.
            string emailToList = "";
            string mobileNoList = "";

            (emailToList, mobileNoList) = await MyCode.Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, emailToList, mobileNoList);

            // The HTML body, attachment scan and user email lookup happen only inside this branch,
            // so nothing is built when no email recipients exist.
            if (emailToList != "") //Email
            {
                string EmailSubject = "For your information";
                if (pAction == MyCode.Utils.CrudAction.Create) EmailSubject = "New Record";
                if (pAction == MyCode.Utils.CrudAction.Edit) EmailSubject = "Edited Record";
                if (pAction == MyCode.Utils.CrudAction.Delete) EmailSubject = "Deleted Record";

                string StrHtml = "<b>Legal Proceeding" + "</b>";
                // Only one of the Created/Updated/Deleted lines below is added, chosen by pAction.
                // Delete reports UpdatedBy, because the record carries no separate deleter field.
                StrHtml = StrHtml + "<br><b>EntryID: </b>" + rec.EntryID.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Create) StrHtml = StrHtml + "<b>Created By: </b>" + rec.CreatedBy.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Edit)   StrHtml = StrHtml + "<b>Updated By: </b>" + rec.UpdatedBy.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Delete) StrHtml = StrHtml + "<b>Deleted By: </b>" + rec.UpdatedBy.ToString() + "</ br>";

                // Optional foreign keys are shown only when set and use the "#,##0" format, so
                // 12345 shows as 12,345 under a culture that groups with commas.
                if (rec.ParentFK != null) StrHtml = StrHtml + "<b>Parent: </b>" + rec.ParentFK.Value.ToString("#,##0") + "</ br>";
                StrHtml = StrHtml + "<b>Initiated By: </b>" + rec.InitiatedBy.ToString() + "</ br>";
                StrHtml = StrHtml + "<b>Proceeding Type: </b>" + rec.ProceedingTypeFK.ToString() + "</ br>";
                if (rec.CourtFK != null) StrHtml = StrHtml + "<b>Court#: </b>" + rec.CourtFK.Value.ToString("#,##0") + "</ br>";
                if (rec.JudgeFK != null) StrHtml = StrHtml + "<b>Judge#: </b>" + rec.JudgeFK.Value.ToString("#,##0") + "</ br>";
                // Free-text fields are HTML-encoded before going into the body, while the numeric
                // keys above are written as they are. Unlike the hearing overload, Notes gets its
                // label here even when it is empty.
                StrHtml = StrHtml + "<b>File Ref: </b>" + System.Web.HttpUtility.HtmlEncode(rec.FileRef.ToString()) + "</ br>";
                StrHtml = StrHtml + "<b>Notes: </b>" + System.Web.HttpUtility.HtmlEncode(rec.Notes) + "</ br>";
                if (rec.SysRef != null) StrHtml = StrHtml + "<b>Ref: </b>" + System.Web.HttpUtility.HtmlEncode(rec.SysRef) + "</ br>";

                // The attachment rows only decide whether the upload folder is checked at all. The
                // loop below fetches the collection again to build the links.
                ICollection<LegalProceedingAttachment> records = await rec.LegalProceedingAttachmentLegalProceedingFKs();
                if (records.Any())
                {
                    records = null;
                    // The folder is expected at ~/Upload/<client>/<EntryID>. MapPath needs a
                    // current HTTP request to turn this into a physical path.
                    string folderPath = System.Web.HttpContext.Current.Server.MapPath("~/Upload/" + _clientName + "/" + rec.EntryID.ToString());
                    if (System.IO.Directory.Exists(folderPath))
                    {
                        StrHtml += "<br>Attachments:";
                        string applicationUrl = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string webUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        string attachmentsPath = folderPath.Replace(applicationUrl, webUrl).Replace(@"\", "/");
                        foreach (LegalProceedingAttachment attach in await rec.LegalProceedingAttachmentLegalProceedingFKs())
                        {
                            // Null entries are skipped. A file is linked only if it still exists
                            // in the folder, so rows whose file is gone add no link.
                            if (attach == null) continue;
                            if (System.IO.File.Exists(System.IO.Path.Combine(folderPath, attach.Filename)))
                            {
                                // UrlEncode writes spaces as "+", which is then changed to %20.
                                // For example, "my file.pdf" becomes "my%20file.pdf" in the link.
                                string filePath = attachmentsPath + "/" + System.Web.HttpUtility.UrlEncode(attach.Filename).Replace("+", "%20");
                                StrHtml = StrHtml + "&nbsp;<a href=\"" + filePath + "\" target=\"_blank\">" + filePath + "</a>" + "<br>";
                                filePath = null;
                            }
                        }
                        applicationUrl = null;
                        webUrl = null;
                        attachmentsPath = null;
                    }
                    folderPath = null;
                }

                // The looked-up list goes in the first address argument and the current user's
                // address in the second. The last-but-one argument is the upper-cased client name
                // plus the record type.
                string pCC = emailToList;
                string pBCC = await CommonBusinessLogic.GetUserEmail();

                 await MyCode.Utils.SendMail(pCC, pBCC, "", "", StrHtml, _clientName.ToUpper() + ": LegalProceeding", true);
                pCC = null;
                pBCC = null;
                StrHtml = null;
            }

            // The SMS carries only a fixed line with the client name, not the record details, and
            // it is sent whether or not an email went out.
            if (mobileNoList != "") //SMS
            {
                 await MyCode.Utils.SendSMS(mobileNoList, _clientName + ": Legal Proceeding Record Notification", "", "SaudiSMS", "", "");
            }
        }
        #endregion

        public static async Task NotifyBeforePost(LegalProceedingAttachment rec, MyCode.Utils.CrudAction pAction)
        {
            if (pAction == MyCode.Utils.CrudAction.Create)
            { }
            if (pAction == MyCode.Utils.CrudAction.Edit)
            { }
            if (pAction == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Attachment changes reach mail recipients only through the parent proceeding's
        /// notification.
        /// </summary>
        public static async Task NotifyAfterPost(LegalProceedingAttachment rec, MyCode.Utils.CrudAction pAction, string pAttachmentType, bool pIsAttachmentRequired)
        {
            string _clientName = MyCode.Utils.GetClientName();

            string emailToList = "";
            string mobileNoList = "";

            (emailToList, mobileNoList) = await MyCode.Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, emailToList, mobileNoList);

            if (emailToList != "") //Email
            {
                string EmailSubject = "For your information";
                if (pAction == MyCode.Utils.CrudAction.Create) EmailSubject = "New Record";
                if (pAction == MyCode.Utils.CrudAction.Edit) EmailSubject = "Edited Record";
                if (pAction == MyCode.Utils.CrudAction.Delete) EmailSubject = "Deleted Record";

                // The parent is notified only when its key is above zero, so an attachment with
                // key 0 or a negative key skips the email step. The call passes pAttachmentType
                // and pIsAttachmentRequired on unchanged. The parent run looks up its own email
                // and SMS lists, which may differ from this record's.
                if (rec.LegalProceedingFK > 0)
                {
                    await NotifyAfterPost(rec.LegalProceedingLegalProceedingFK, pAction, pAttachmentType, pIsAttachmentRequired);
                }
            }

            if (mobileNoList != "") //SMS
            {
                // This SMS goes to the attachment record's own mobile list, apart from any SMS the
                // parent call above has already sent.
                await MyCode.Utils.SendSMS(mobileNoList, _clientName + ": Legal Proceeding Attachment Record Notification", "", "SaudiSMS", "", "");
            }
        }

        public static async Task NotifyBeforePost(LegalProceedingAttachmentType rec, MyCode.Utils.CrudAction pAction)
        {
            if (pAction == MyCode.Utils.CrudAction.Create)
            { }
            if (pAction == MyCode.Utils.CrudAction.Edit)
            { }
            if (pAction == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Mails a short summary of an attachment type definition, then texts the mobile list.
        /// </summary>
        public static async Task NotifyAfterPost(LegalProceedingAttachmentType rec, MyCode.Utils.CrudAction pAction,
                                                 string pAttachmentType, bool pIsAttachmentRequired)
        {
            string _clientName = MyCode.Utils.GetClientName();

            string emailToList = "";
            string mobileNoList = "";

            (emailToList, mobileNoList) = await MyCode.Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, emailToList, mobileNoList);

            if (emailToList != "") //Email
            {
                string EmailSubject = "For your information";
                if (pAction == MyCode.Utils.CrudAction.Create) EmailSubject = "New Record";
                if (pAction == MyCode.Utils.CrudAction.Edit) EmailSubject = "Edited Record";
                if (pAction == MyCode.Utils.CrudAction.Delete) EmailSubject = "Deleted Record";

                string StrHtml = "<b>Proceeding Attachment Type" + "</b>";
                StrHtml = StrHtml + "<br><b>EntryID: </b>" + rec.EntryID.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Create) StrHtml = StrHtml + "<b>Created By: </b>" + rec.CreatedBy.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Edit) StrHtml = StrHtml + "<b>Updated By: </b>" + rec.UpdatedBy.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Delete) StrHtml = StrHtml + "<b>Deleted By: </b>" + rec.UpdatedBy.ToString() + "</ br>";

                // The type name is HTML-encoded. IsRequired is written through bool.ToString, so
                // it shows as True or False.
                StrHtml = StrHtml + "<b>Attachment Type: </b>" + System.Web.HttpUtility.HtmlEncode(rec.LegalProceedingAttachmentTypeName) + "</ br>";
                StrHtml = StrHtml + "<b>Is Required: </b>" + rec.IsRequired.ToString() + "</ br>";

                string pCC = emailToList;
                string pBCC = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(pCC, pBCC, "", "", StrHtml, _clientName.ToUpper() + ": LegalProceedingAttachmentType", true);
                pCC = null;
                pBCC = null;
                StrHtml = null;
            }

            if (mobileNoList != "") //SMS
            {
                await MyCode.Utils.SendSMS(mobileNoList, _clientName + ": Legal Proceeding Attachment Type Record Notification", "", "SaudiSMS", "", "");
            }
        }

        #region Legal Proceeding Details
        public static async Task NotifyBeforePost(LegalProceedingDetails rec, MyCode.Utils.CrudAction pAction)
        {
            if (pAction == MyCode.Utils.CrudAction.Create)
            { }
            if (pAction == MyCode.Utils.CrudAction.Edit)
            { }
            if (pAction == MyCode.Utils.CrudAction.Delete)
            { }
        }

        /// <summary>
        /// Mails a hearing summary for one proceeding, then texts the mobile list.
        /// </summary>
        public static async Task NotifyAfterPost(LegalProceedingDetails rec, MyCode.Utils.CrudAction pAction,
                                                 string pAttachmentType, bool pIsAttachmentRequired)
        {
            string _clientName = MyCode.Utils.GetClientName();

            string emailToList = "";
            string mobileNoList = "";

            (emailToList, mobileNoList) = await MyCode.Utils.GetEmailSmsAddress(rec._TableName, rec.EntryID, emailToList, mobileNoList);

            if (emailToList != "") //Email
            {
                string EmailSubject = "For your information";
                if (pAction == MyCode.Utils.CrudAction.Create) EmailSubject = "New Record";
                if (pAction == MyCode.Utils.CrudAction.Edit) EmailSubject = "Edited Record";
                if (pAction == MyCode.Utils.CrudAction.Delete) EmailSubject = "Deleted Record";

                string StrHtml = "<b>Hearing Details" + "</b>";
                StrHtml = StrHtml + "<br><b>EntryID: </b>" + rec.EntryID.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Create) StrHtml = StrHtml + "<b>Created By: </b>" + rec.CreatedBy.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Edit) StrHtml = StrHtml + "<b>Updated By: </b>" + rec.UpdatedBy.ToString() + "</ br>";
                if (pAction == MyCode.Utils.CrudAction.Delete) StrHtml = StrHtml + "<b>Deleted By: </b>" + rec.UpdatedBy.ToString() + "</ br>";

                // The parent proceeding key is written without the "#,##0" grouping used for the
                // keys in the proceeding overload.
                StrHtml = StrHtml + "<b>Legal Proceeding: </b>" + rec.LegalProceedingFK.ToString() + "</ br>";
                // Dates use "dd-MMM-yyyy": a two-digit day, an abbreviated month name from the
                // current culture and a four-digit year. The next adjourned date appears only when
                // it has a value.
                StrHtml = StrHtml + "<b>Hearing Date: </b>" + rec.HearingDate.ToString("dd-MMM-yyyy") + "</ br>";
                if (rec.NextAdjournedDate != null) StrHtml = StrHtml + "<b>Next Adjourned Date: </b>" + rec.NextAdjournedDate.Value.ToString("dd-MMM-yyyy") + "</ br>";
                StrHtml = StrHtml + "<b>Is Concluded: </b>" + rec.IsConcluded.ToString() + "</ br>";
                // Notes and Ref are added only when they are non-null, so an empty hearing note
                // leaves out the label entirely.
                if (rec.Notes != null) StrHtml = StrHtml + "<b>Notes: </b>" + System.Web.HttpUtility.HtmlEncode(rec.Notes) + "</ br>";
                if (rec.SysRef != null) StrHtml = StrHtml + "<b>Ref: </b>" + System.Web.HttpUtility.HtmlEncode(rec.SysRef) + "</ br>";

                string pCC = emailToList;
                string pBCC = await CommonBusinessLogic.GetUserEmail();

                await MyCode.Utils.SendMail(pCC, pBCC, "", "", StrHtml, _clientName.ToUpper() + ": LegalProceedingDetails", true);
                pCC = null;
                pBCC = null;
                StrHtml = null;
            }

            if (mobileNoList != "") //SMS
            {
                // The hearing SMS follows the same rule as the other overloads: it is sent
                // whenever the mobile list is non-empty, whatever happened on the email branch.
                await MyCode.Utils.SendSMS(mobileNoList, _clientName + ": Legal Proceeding Details Record Notification", "", "SaudiSMS", "", "");
            }
        }
        #endregion
    }
}
