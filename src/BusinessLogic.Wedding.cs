/*
 * Holds the after-save hooks for wedding records, their attachments, attachment types and
 * witnesses. Each message-queue handler asks Utils.GetEmailSmsAddress for an email and an SMS
 * address, keyed by the record's table name and entry ID. A non-empty email sends an HTML summary
 * to the current user's address, and a non-empty SMS address sends a fixed text. An attachment
 * does not describe itself: it hands its parent wedding to NotifyAfterPost. The witness hook only
 * validates the witness as a customer.
 */
using ErpWeb.Services.MyCode;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Net.Mail;
using System;

namespace ErpWeb.Services.Models
{ 
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the wedding summary in a fixed field order, HTML-encoding free-text fields. Email
        /// and SMS are independent, so a record can trigger one, both or neither.
        /// </summary>
        public static async Task AfterPostedMessageQueue(Wedding pObject, Utils.CrudAction pCrudAction, string pMessageQueueID, bool pIsExternalMQ)
        {
            string lClientName = Utils.GetClientName();
            string mgEmail = "";
            string mgSms = "";
            (mgEmail, mgSms) = await Utils.GetEmailSmsAddress(pObject._TableName, pObject.EntryID, mgEmail, mgSms);
            if (mgEmail != "")
            {
                string lMailBody = "";

                lMailBody = "<b>WEDDING INFORMATION</b>" + "<br />";
                lMailBody += "EntryID:  " + pObject.EntryID.ToString() + "<br />";

                // At most one audit line is added. Create shows the creator, Edit and Delete both
                // show the updater, and any other action shows neither.
                if (pCrudAction == Utils.CrudAction.Create)
                    lMailBody += "CreatedBy:  " + pObject.CreatedBy.ToString() + "<br />";
                if (pCrudAction == Utils.CrudAction.Edit)
                    lMailBody += "UpdatedBy:  " + pObject.UpdatedBy.ToString() + "<br />";
                if (pCrudAction == Utils.CrudAction.Delete)
                    lMailBody += "UpdatedBy:  " + pObject.UpdatedBy.ToString() + "<br />";

                lMailBody += "Registry:  " + HttpUtility.HtmlEncode(pObject.Registry.ToString()) + "<br />";

                lMailBody += "Bride:  " + HttpUtility.HtmlEncode(pObject.Bride.ToString()) + "<br />";

                lMailBody += "Groom:  " + HttpUtility.HtmlEncode(pObject.Groom.ToString()) + "<br />";

                // The date uses a fixed year-month-day pattern, so the mailed text does not follow
                // the server's short-date setting.
                lMailBody += "WeddingDate:  " + pObject.WeddingDate.ToString("yyyy-MM-dd") + "<br />";

                lMailBody += "Officiating:  " + HttpUtility.HtmlEncode(pObject.Officiating.ToString()) + "<br />";

                // Notes, BillDetailsFK and SysRef are optional, so each line appears only when the
                // value is set.
                if (pObject.Notes != null)
                    lMailBody += "Notes:  " + HttpUtility.HtmlEncode(pObject.Notes) + "<br />";

                if (pObject.BillDetailsFK != null)
                {
                    // An empty format string gives the value's default formatting.
                    lMailBody += "BillDetailsFK:  " + pObject.BillDetailsFK.Value.ToString("") + "<br />";
                }

                lMailBody += "Applicant:  " + HttpUtility.HtmlEncode(pObject.Applicant.ToString()) + "<br />";

                if (pObject.SysRef != null)
                    lMailBody += "SysRef:  " + HttpUtility.HtmlEncode(pObject.SysRef) + "<br />";


                // This first query only decides whether to look for an attachment folder. The list
                // is fetched again below for the loop.
                var wedAttachments = await pObject.WeddingAttachmentWeddingFKs("");
                if (wedAttachments.Any())
                {
                    wedAttachments = null;

                    // Files sit in one folder per client and wedding entry. With attachment rows
                    // but no folder, the mail has no attachment section at all.
                    var uploadsPath = HttpContext.Current.Server.MapPath("~/Uploads/" + lClientName + "/" + pObject.EntryID);
                    if (System.IO.Directory.Exists(uploadsPath))
                    {
                        lMailBody += "<hr /><b>Attachments</b><br />";

                        var serverPath = HttpContext.Current.Server.MapPath("~");
                        var origin = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var serverPathReplaced = uploadsPath.Replace(serverPath, origin).Replace(@"\", "/");

                        var wedAttachmentEnum = await pObject.WeddingAttachmentWeddingFKs("");
                        foreach (var wedAttachment in wedAttachmentEnum)
                        {
                            // Null rows and rows whose file is missing from the folder are skipped
                            // with no note in the mail.
                            if (wedAttachment == null || !System.IO.File.Exists(System.IO.Path.Combine(uploadsPath, wedAttachment.Filename))) { }
                            else
                            {
                                // UrlEncode writes spaces as '+', which browsers keep literally in
                                // a path, so they become %20. For example, "my scan.pdf" links as
                                // my%20scan.pdf.
                                string fileLink = serverPathReplaced + "/" + HttpUtility.UrlEncode(wedAttachment.Filename).Replace(@"+", "%20");

                                // The same link is attribute-encoded inside href and HTML-encoded
                                // as the visible text.
                                lMailBody = lMailBody + "<a href=\"" + HttpUtility.HtmlAttributeEncode(fileLink) + "\">" + HttpUtility.HtmlEncode(fileLink) + "</a><br />";
                                fileLink = null;
                            }
                        }
                        wedAttachmentEnum = null;

                        serverPath = null;
                        origin = null;
                        serverPathReplaced = null;
                    }

                    uploadsPath = null;
                }

                // The address from the lookup is the sender, and the logged-in user's address is
                // the recipient.
                string mgFrom = mgEmail;
                string mgTo = await CommonBusinessLogic.GetUserEmail();
                // The subject carries the client name in upper case, so mails from different
                // clients can be told apart.
                await Utils.SendMail(mgFrom, mgTo, "", "", lMailBody, "BUBBLE: NEW SUBMISSION FROM " +lClientName.ToUpper()+" WEDDING", true, "");

                mgFrom = null;
                mgTo = null;
                lMailBody = null;
            }

            if (mgSms != "")
            {
                // Sends fixed text to the looked-up number, with no record fields in it.
                await Utils.SendSMS(mgSms, "BUBBLE - New Submission from " + lClientName + " Wedding System.. Get this SMS Reply Message to update the LOG Hours", "", "09000000000", "", "");
            }

            lClientName = null;
        }
        /// <summary>
        /// No work happens here when an attachment is saved. Its notification runs in the
        /// message-queue handler below.
        /// </summary>
        public static async Task AfterPost(WeddingAttachment pObject, Utils.CrudAction pCrudAction)
        {
        }
        /// <summary>
        /// The lookup is keyed by the attachment's own table and entry, but the mail that results
        /// describes the parent wedding.
        /// </summary>
        public static async Task AfterPostedMessageQueue(WeddingAttachment pObject, Utils.CrudAction pCrudAction, string pMessageQueueID, bool pIsExternalMQ)
        {
            string lClientName = Utils.GetClientName();
            string mgEmail = "";
            string mgSms = "";
            (mgEmail, mgSms) = await Utils.GetEmailSmsAddress(pObject._TableName, pObject.EntryID, mgEmail, mgSms);
            if (mgEmail != "")
            {
                // The parent wedding is notified only for a positive foreign key. With zero or a
                // negative key nothing is mailed, even when an email address is configured.
                if (pObject.WeddingFK > 0)
                    await NotifyAfterPost(pObject.WeddingWeddingFK, pCrudAction, pMessageQueueID, pIsExternalMQ);
            }

            // The SMS does not depend on the parent key check, so it goes out even for an
            // attachment with no parent.
            if (mgSms != "")
            {
                await Utils.SendSMS(mgSms, "BUBBLE - New Submission from " + lClientName + " Wedding System.. Get this SMS Reply Message to update the LOG Hours", "", "09000000000", "", "");
            }

            lClientName = null;
        }
        public static async Task AfterPost(WeddingAttachmentType pObject, Utils.CrudAction pCrudAction)
        {
        }
        /// <summary>
        /// Same pattern as the wedding handler, reporting only the type's name and whether it is
        /// required.
        /// </summary>
        public static async Task AfterPostedMessageQueue(WeddingAttachmentType pObject, Utils.CrudAction pCrudAction, string pMessageQueueID, bool pIsExternalMQ)
        {
            string lClientName = Utils.GetClientName();
            string mgEmail = "";
            string mgSms = "";
            (mgEmail, mgSms) = await Utils.GetEmailSmsAddress(pObject._TableName, pObject.EntryID, mgEmail, mgSms);
            if (mgEmail != "")
            {
                string lMailBody = "";

                lMailBody = "<b>BASIC INFORMATION</b>" + "<br />";
                lMailBody += "EntryID:  " + pObject.EntryID.ToString() + "<br />";

                if (pCrudAction == Utils.CrudAction.Create)
                    lMailBody += "CreatedBy:  " + pObject.CreatedBy.ToString() + "<br />";
                if (pCrudAction == Utils.CrudAction.Edit)
                    lMailBody += "UpdatedBy:  " + pObject.UpdatedBy.ToString() + "<br />";
                if (pCrudAction == Utils.CrudAction.Delete)
                    lMailBody += "UpdatedBy:  " + pObject.UpdatedBy.ToString() + "<br />";

                // The type name is encoded directly, without a ToString call on it.
                lMailBody += "WeddingAttachmentTypeName:  " + HttpUtility.HtmlEncode(pObject.WeddingAttachmentTypeName) + "<br />";

                lMailBody += "IsRequired:  " + pObject.IsRequired.ToString() + "<br />";

                string mgFrom = mgEmail;
                string mgTo = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(mgFrom, mgTo, "", "", lMailBody, "BUBBLE: NEW SUBMISSION FROM " + lClientName.ToUpper() + " WEDDING ATTACHMENT TYPE", true, "");

                mgFrom = null;
                mgTo = null;
                lMailBody = null;
            }

            if (mgSms != "")
            {
                await Utils.SendSMS(mgSms, "BUBBLE - New Submission from " + lClientName + " Wedding System.. Get this SMS Reply Message to update the LOG Hours", "", "09000000000", "", "");
            }

            lClientName = null;
        }
        public static async Task AfterPost(WeddingWitness pObject, Utils.CrudAction pCrudAction)
        {
            // Checks the non-corporate witness through the shared customer validation.
            await CommonBusinessLogic.ValidateCustomer(pObject.NoncorporateWitness, false, false);
        }
    }
}
