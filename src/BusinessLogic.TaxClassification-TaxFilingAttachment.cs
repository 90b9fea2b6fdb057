/*
 * Sends change alerts for four tax record types. Each method looks up an email address and a
 * mobile number for the record's table and entry, builds an HTML summary of the entity, and mails
 * it to the current user's address. It then sends a short SMS if a mobile number came back. The
 * methods share no state, only the helpers in Utils and CommonBusinessLogic. The crud action only
 * chooses the audit line and, for attachments, the subject wording. The tax filing alert also adds
 * a table of the filing's processing actions and links to attachment files found under the
 * client's Temp folder.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region TaxClassification Emails

        /// <summary>
        /// Builds and sends the alert for a tax classification change. Optional fields are added
        /// only when they hold a value, and free-text fields are HTML-encoded before they go into
        /// the body.
        /// </summary>
        public static async System.Threading.Tasks.Task TaxClassificationEmails(TaxClassification entity, Utils.CrudAction crudAction)
        {
            string url = Utils.GetClientName();
            string email = "";
            // Both locals start empty and are passed in, then replaced by whatever
            // GetEmailSmsAddress returns for this table and entry.
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);
            // The email and SMS branches are tested separately, so an empty email still lets the
            // SMS below go out, and the reverse.
            if (email != "")
            {
                string strBodyHTML = "<b>Tax Classification Entry:</b><br/>";
                strBodyHTML = strBodyHTML + "<b>    Entry ID: </b>" + entity.EntryID + "<br/>";
                // At most one of these three audit lines matches; Delete reports UpdatedBy as the
                // deleter, and any other action value adds no audit line at all.
                if (crudAction == Utils.CrudAction.Create)
                    strBodyHTML = strBodyHTML + "<b>    Created By: </b>" + entity.CreatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Edit)
                    strBodyHTML = strBodyHTML + "<b>    Updated By: </b>" + entity.UpdatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Delete)
                    strBodyHTML = strBodyHTML + "<b>    Deleted By: </b>" + entity.UpdatedBy.ToString() + "<br/>";

                // The "#" format prints the number without decimals or grouping, so 42 prints as
                // "42", but a value of 0 prints as an empty string.
                if (entity.ParentFK != null)
                    strBodyHTML = strBodyHTML + "<b>    Parent FK: </b>" + entity.ParentFK.Value.ToString("#") + "<br/>";
                strBodyHTML = strBodyHTML + "<b>    Class Name: </b>" + HttpUtility.HtmlEncode(entity.ClassName) + "<br/>";
                if (entity.Notes != null)
                    strBodyHTML = strBodyHTML + "<b>    Notes: </b>" + HttpUtility.HtmlEncode(entity.Notes) + "<br/>";
                if (entity.SysRef != null)
                    strBodyHTML = strBodyHTML + "<b>    SysRef: </b>" + HttpUtility.HtmlEncode(entity.SysRef) + "<br/>";

                // The looked-up address becomes the sender, and the recipient is the address
                // returned for the current user.
                string mailFrom = email;
                string mailTo = await CommonBusinessLogic.GetUserEmail();

                // The subject carries the client name in upper case, so a client name of "abc"
                // gives "eTMS System Alert (ABC): …".
                await Utils.SendMail(mailFrom, mailTo, "", "", strBodyHTML, "eTMS System Alert (" + url.ToUpper() + "): Tax Classification Table has a change.", 
                                     true, "", new string[] { });
            }

            if (mobile != "")
            {
                // The SMS text keeps the client name in its original case.
                await Utils.SendSMS(mobile, "eTMS System Alert: Tax Classification Table (" + url + ") has a change.", "", "Easy Business", "", "");
            }
        }

        #endregion

        #region TaxCategory Emails

        /// <summary>
        /// Same flow as the classification alert, with the category name always shown and the
        /// parent key and SysRef only when present.
        /// </summary>
        public static async System.Threading.Tasks.Task TaxCategoryEmails(TaxCategory entity, Utils.CrudAction crudAction)
        {
            string url = Utils.GetClientName();
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);
            if (email != "")
            {
                string strBodyHTML = "<b>Tax Category Entry:</b><br/>";
                strBodyHTML = strBodyHTML + "<b>    Entry ID: </b>" + entity.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create)
                    strBodyHTML = strBodyHTML + "<b>    Created By: </b>" + entity.CreatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Edit)
                    strBodyHTML = strBodyHTML + "<b>    Updated By: </b>" + entity.UpdatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Delete)
                    strBodyHTML = strBodyHTML + "<b>    Deleted By: </b>" + entity.UpdatedBy.ToString() + "<br/>";
                
                strBodyHTML = strBodyHTML + "<b>    Tax Category Name: </b>" + HttpUtility.HtmlEncode(entity.TaxCategoryName) + "<br/>";
                // HasValue is the same test as comparing the nullable key with null.
                if (entity.ParentFK.HasValue)
                    strBodyHTML = strBodyHTML + "<b>    Parent FK: </b>" + entity.ParentFK.Value.ToString("#") + "<br/>";
                if (entity.SysRef != null)
                    strBodyHTML = strBodyHTML + "<b>    SysRef: </b>" + HttpUtility.HtmlEncode(entity.SysRef) + "<br/>";

                string mailFrom = email;
                string mailTo = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailFrom, mailTo, "", "", strBodyHTML, "eTMS System Alert (" + url.ToUpper() + "): Tax Category Table has a change.", 
                                     true, "", new string[] { });
            }

            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "eTMS System Alert: Tax Category Table (" + url + ") has a change.", "", "Easy Business", "", "");
            }
        }

        #endregion

        #region TaxFiling Emails

        /// <summary>
        /// Builds the richest alert: the filing's fields, then a table of processing actions, then
        /// links to attachment files that exist on disk.
        /// </summary>
        public static async System.Threading.Tasks.Task TaxFilingEmails(TaxFiling entity, Utils.CrudAction crudAction)
        {
            string url = Utils.GetClientName();
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);
            if (email != "")
            {
                string strBodyHTML = "<b>Tax Filing Entry:</b><br/>";
                strBodyHTML = strBodyHTML + "<b>    Entry ID: </b>" + entity.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create)
                    strBodyHTML = strBodyHTML + "<b>    Created By: </b>" + entity.CreatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Edit)
                    strBodyHTML = strBodyHTML + "<b>    Updated By: </b>" + entity.UpdatedBy.ToString() + "<br/>";
                if (crudAction == Utils.CrudAction.Delete)
                    strBodyHTML = strBodyHTML + "<b>    Deleted By: </b>" + entity.UpdatedBy.ToString() + "<br/>";
                
                // Both foreign keys are printed unconditionally with their default formatting.
                strBodyHTML = strBodyHTML + "<b>    Customer Tax Authority FK: </b>" + entity.CustomerTaxAuthorityFK.ToString() + "<br/>";
                strBodyHTML = strBodyHTML + "<b>    Filing Type FK: </b>" + entity.FilingTypeFK.ToString() + "<br/>";
                // Dates are written as the full month name, a two-digit day and a four-digit year,
                // under the current culture.
                strBodyHTML = strBodyHTML + "<b>    Period Covered Start: </b>" + entity.PeriodCoveredStart.ToString("MMMM dd, yyyy") + "<br/>";
                strBodyHTML = strBodyHTML + "<b>    Period Covered End: </b>" + entity.PeriodCoveredEnd.ToString("MMMM dd, yyyy") + "<br/>";
                // Only the due date is nullable here; the actual filing date below is always
                // printed.
                if (entity.FilingDueDate != null)
                    strBodyHTML = strBodyHTML + "<b>    Filing Due Date: </b>" + entity.FilingDueDate.Value.ToString("MMMM dd, yyyy") + "<br/>";
                strBodyHTML = strBodyHTML + "<b>    Actual Filing Date: </b>" + entity.ActualFilingDate.ToString("MMMM dd, yyyy") + "<br/>";
                if (entity.SysRef != null)
                    strBodyHTML = strBodyHTML + "<b>    SysRef: </b>" + HttpUtility.HtmlEncode(entity.SysRef) + "<br/>";
                if (entity.TaxClearanceFK != null)
                    strBodyHTML = strBodyHTML + "<b>    Tax Clearance FK: </b>" + entity.TaxClearanceFK.Value.ToString("#") + "<br/>";
                if (entity.AssessmentReference != null)
                    strBodyHTML = strBodyHTML + "<b>    Assessment Reference: </b>" + HttpUtility.HtmlEncode(entity.AssessmentReference) + "<br/>";
                if (entity.Notes != null)
                    strBodyHTML = strBodyHTML + "<b>    Notes: </b>" + HttpUtility.HtmlEncode(entity.Notes) + "<br/>";
                // Two line breaks separate the field list from the action table that follows.
                strBodyHTML = strBodyHTML + "<br/><br/>";

                // The filing's EntryID is concatenated into the query, which selects the actions
                // linked to this filing through tbTaxFilingProcessing.
                var processActions = await DTO.TaxFilingProcessingAction("SELECT * FROM tbTaxFilingProcessingAction WHERE EntryID IN (SELECT TaxFilingProcessingActionFK FROM tbTaxFilingProcessing WHERE TaxFilingFK = " + entity.EntryID + ")");
                // The projection limits the table to these four columns, in this order.
                var items = from p in processActions
                            select new
                            {
                                p.TaskName,
                                p.AssignedToUserName,
                                p.StatusFK,
                                p.CompletedDateTime,
                            };
                // The bold tags are handed to the table helper together with the projected rows.
                strBodyHTML = strBodyHTML + Utils.HtmlTableFromList(items, "<b>", "</b>");
                strBodyHTML = strBodyHTML + "<br/>";
                // This first fetch only decides whether any attachment rows exist; the list is
                // fetched again before the links are built.
                var attachments = await entity.TaxFilingAttachmentTaxFilingFKs("");
                if (attachments.Any())
                {
                    // Links are built only when the Temp folder for this client and entry exists;
                    // otherwise the attachment section is left out entirely.
                    string attachmentpath = HttpContext.Current.Server.MapPath("~/Temp/" + url + "/" + entity.EntryID.ToString());
                    if (System.IO.Directory.Exists(attachmentpath))
                    {
                        strBodyHTML = strBodyHTML + "<b>Attachements: </b>";
                        string root = HttpContext.Current.Server.MapPath("~/");
                        string baseurl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string siteurl = attachmentpath.Replace(root, baseurl).Replace("\\", "/");
                        var ffs = await entity.TaxFilingAttachmentTaxFilingFKs("");
                        foreach (var att in ffs)
                        {
                            // Null rows and rows whose file is not in the folder are skipped, so
                            // only files present on disk get a link.
                            if (att == null || !System.IO.File.Exists(Path.Combine(attachmentpath, att.Filename)))
                                continue;

                            // UrlEncode writes spaces as "+", which are then changed to "%20", so
                            // "tax return.pdf" becomes "tax%20return.pdf".
                            string originalurl = siteurl + "/" + HttpUtility.UrlEncode(att.Filename).Replace("+", "%20");
                            strBodyHTML = strBodyHTML + "<br/><a href=\"" + originalurl + "\" target=\"_blank\">" + originalurl + "</a>";
                        }
                    }
                }

                // Sender and recipient are chosen the same way as in the other alerts.
                string mailFrom = email;
                string mailTo = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailFrom, mailTo, "", "", strBodyHTML, "eTMS System Alert (" + url.ToUpper() + "): Tax Filing Table has a change.", 
                                     true, "", new string[] { });
            }

            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "eTMS System Alert: Tax Filing Table (" + url + ") has a change.", "", "Easy Business", "", "");
            }
        }

        #endregion

        #region TaxFilingAttachment Emails

        /// <summary>
        /// Alert for an attachment row. It lists only the entry ID, the audit line and the file
        /// name, and the subject names the action taken.
        /// </summary>
        public static async System.Threading.Tasks.Task TaxFilingAttachmentEmails(TaxFilingAttachment entity, Utils.CrudAction crudAction)
        {
            string url = Utils.GetClientName();
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, email, mobile);
            if (email != "")
            {
                // The action word goes into the subject; for any value outside the three cases it
                // stays empty, leaving "has a  action".
                string action = "";
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        action = "Create";
                        break;
                    case Utils.CrudAction.Edit:
                        action = "Edit";
                        break;
                    case Utils.CrudAction.Delete:
                        action = "Delete";
                        break;
                }

                // Unlike the other alerts, this body puts each break before its line rather than
                // after it.
                string strBodyHTML = "<b>Tax Filing Attachment Entry:</b>";
                strBodyHTML = strBodyHTML + "<br/><b>    Entry ID: </b>" + entity.EntryID;
                if (crudAction == Utils.CrudAction.Create)
                    strBodyHTML = strBodyHTML + "<br/><b>    Created By: </b>" + entity.CreatedBy.ToString();
                if (crudAction == Utils.CrudAction.Edit)
                    strBodyHTML = strBodyHTML + "<br/><b>    Updated By: </b>" + entity.UpdatedBy.ToString();
                if (crudAction == Utils.CrudAction.Delete)
                    strBodyHTML = strBodyHTML + "<br/><b>    Deleted By: </b>" + entity.UpdatedBy.ToString();

                // The file name is always shown, HTML-encoded.
                strBodyHTML = strBodyHTML + "<br/><b>    File Name: </b>" + HttpUtility.HtmlEncode(entity.Filename);

                string mailFrom = email;
                string mailTo = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(mailFrom, mailTo, "", "", strBodyHTML, "eTMS System Alert (" + url.ToUpper() + "): Tax Filing Attachment Table has a " + action + " action.", 
                                     true, "", new string[] { });
            }

            if (mobile != "")
            {
                // This SMS puts the client name in parentheses right after "Alert", where the
                // other SMS texts place it after the table name.
                await Utils.SendSMS(mobile, "eTMS System Alert (" + url + "): Tax Filing Attachment Table has a change.", "", "Easy Business", "", "");
            }
        }

        #endregion


  }
}
