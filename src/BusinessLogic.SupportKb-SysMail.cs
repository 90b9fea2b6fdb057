/*
 * Builds and sends notification messages for three kinds of record: knowledge-base entries,
 * support requests and system mail records. Each method first asks MyCode.Utils.GetEmailSmsAddress
 * for the email and SMS recipients of the record's table and entry ID. When an email recipient
 * comes back, the method assembles an HTML body of labelled fields, HTML-encoding free text, and
 * mails it with the current user's address as Bcc. The KB and Support methods also add links to
 * attachment files found on disk, which needs HttpContext.Current for the server path and request
 * URL. A separate fixed-text SMS goes out whenever an SMS recipient is returned, whether or not an
 * email was sent.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region SupportKb

        /// <summary>
        /// The action picks the author line: Create shows CreatedBy, while Edit and Delete both
        /// show UpdatedBy. Any other action shows no author line.
        /// </summary>
        public async Task SupportKbNotification(SupportKb supportKb, MyCode.Utils.CrudAction action)
        {
            var clientName = MyCode.Utils.GetClientName();

            // Both recipients start empty and go into the lookup, whose returned pair replaces
            // them.
            string mailTo = "";
            string smsTo = "";
            (mailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(supportKb._TableName, supportKb.EntryID, mailTo, smsTo);

            // Email is skipped when the returned address equals DBNull.Value.ToString(), which is
            // the empty string.
            if (mailTo != DBNull.Value.ToString())
            {
                string body = "<b>KB</b><br />";
                body += "<b>Entry ID: </b>" + supportKb.EntryID + "<br />";
                if (action == MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b>" + System.Web.HttpUtility.HtmlEncode(supportKb.CreatedBy) + "<br />";

                if (action == MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b>" + System.Web.HttpUtility.HtmlEncode(supportKb.UpdatedBy) + "<br />";

                if (action == MyCode.Utils.CrudAction.Delete)
                    body += "<b>Updated By: </b>" + System.Web.HttpUtility.HtmlEncode(supportKb.UpdatedBy) + "<br />";

                // The error message is always labelled, even when empty. HttpUtility.HtmlEncode
                // returns null for null input, and concatenating null adds nothing.
                body += "<b>Error Message: </b>" + System.Web.HttpUtility.HtmlEncode(supportKb.ErrorMessage) + "<br />";

                // These lines appear only for non-null values, so an empty string still prints the
                // label.
                if (supportKb.ErrorMessageDetail != null) body += "<b>Error Message Detail: </b>" + System.Web.HttpUtility.HtmlEncode(supportKb.ErrorMessageDetail) + "<br />";
                if (supportKb.Resolution != null) body += "<b>Resolution: </b>" + System.Web.HttpUtility.HtmlEncode(supportKb.Resolution) + "<br />";

                //Attachments
                var attachments = await supportKb.SupportKbAttachmentSupportKbFKs(Constants.SelectAllDetails);
                // Attachment records only decide whether the upload folder is checked. The list is
                // fetched again below for the loop.
                if (attachments.Any())
                {
                    attachments = null;
                    // Files are expected under ~/Uploads/SupportKb/{client}/{EntryID}. If that
                    // folder is absent, no Attachments heading is written at all.
                    var attachmentPath = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/SupportKb/" +
                                                                    $"{clientName}/" +
                                                                    $"{supportKb.EntryID}");
                    if (Directory.Exists(attachmentPath))
                    {
                        body += "<br /><b>Attachments:</b><br />";
                        var urlRoot = System.Web.HttpContext.Current.Server.MapPath("~/"); //Physical path to root
                        var urlRootDomain = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var urlPath = attachmentPath.Replace(urlRoot, urlRootDomain).Replace("\\", "/");
                        var attachmentsF = await supportKb.SupportKbAttachmentSupportKbFKs(Constants.SelectAllDetails);
                        foreach (var file in attachmentsF)
                        {
                            // Null records and records whose file is missing from the folder are
                            // skipped, so only files present when the body is built get a link.
                            if (file == null) continue;
                            if (!File.Exists(Path.Combine(attachmentPath, file.Filename)))
                            {
                                continue;
                            }
                            // UrlEncode writes spaces as '+', which a URL path does not read as a
                            // space, so they become %20. For example, "my report.pdf" becomes
                            // "my%20report.pdf".
                            var url = urlPath + "/" + System.Web.HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            body += $"<a href=\"{url}\">{url}</a><br />";
                        }
                    }
                }

                // Appending an empty string leaves an address unchanged and turns a null into an
                // empty string.
                mailTo = mailTo + "";
                // The current user's email is passed as the Bcc argument, so the user gets a copy
                // of each notification.
                var emailBcc = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name. For example, client "north" gives "ERP:
                // NORTH - KB".
                await MyCode.Utils.SendMail(mailTo, emailBcc, "", "", body, "ERP: " + clientName.ToUpper() + " - KB", true);
            }

            // This check is independent of the email branch. The text says "Created" for every
            // action and keeps the client name's original case.
            if (smsTo != DBNull.Value.ToString())
            {
                smsTo = smsTo + "";
                await MyCode.Utils.SendSMS(smsTo, "ERP: " + clientName + " - New KB Record Created.", "", "international", "", "");
            }
        }

        #endregion
        #region Support

        /// <summary>
        /// Recipients come only from the table lookup. The body follows the same pattern as the KB
        /// method but carries the request's fields and its own upload folder.
        /// </summary>
        public async Task SupportNotification(Support support, MyCode.Utils.CrudAction action, string mailTo, bool sendCc)
        {
            var clientName = MyCode.Utils.GetClientName();

            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(support._TableName, support.EntryID, emailTo, smsTo);

            if (emailTo != DBNull.Value.ToString())
            {
                string body = "<b>Support</b><br />";
                body += "<b>Entry ID: </b>" + support.EntryID + "<br />";
                if (action == MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b>" + System.Web.HttpUtility.HtmlEncode(support.CreatedBy) + "<br />";

                if (action == MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b>" + System.Web.HttpUtility.HtmlEncode(support.UpdatedBy) + "<br />";

                if (action == MyCode.Utils.CrudAction.Delete)
                    body += "<b>Updated By: </b>" + System.Web.HttpUtility.HtmlEncode(support.UpdatedBy) + "<br />";

                // Reported By, Category, Issue Summary and Issue Details are always written,
                // whatever their values.
                body += "<b>Reported By: </b>" + System.Web.HttpUtility.HtmlEncode(support.ReportedBy) + "<br />";
                if (support.CustomerAffectedFK.HasValue) body += "<b>Customer Affected: </b>" + support.CustomerAffectedFK.Value.ToString("n") + "<br />";
                // The issue category navigation is read without a null check, so it must be loaded
                // before this call.
                body += "<b>Category: </b>" + System.Web.HttpUtility.HtmlEncode(support.IssueCategoryIssueCategoryFK.IssueCategoryName) + "<br />";
                body += "<b>Issue Summary: </b>" + System.Web.HttpUtility.HtmlEncode(support.IssueSummary) + "<br />";
                body += "<b>Issue Details: </b>" + System.Web.HttpUtility.HtmlEncode(support.IssueDetails) + "<br />";
                // Each navigation here is read only when its foreign key has a value, so the
                // related record must be loaded whenever the key is set.
                if (support.ParentFK.HasValue) body += "<b>Parent Request: </b>" + System.Web.HttpUtility.HtmlEncode(support.SupportParentFK.IssueSummary) + "<br />";
                if (support.PriorityFK.HasValue) body +="<b>Priority: </b>" + System.Web.HttpUtility.HtmlEncode(support.PriorityPriorityFK.PriorityName) + "<br />"; //Priority FK
                if (support.ChatGroupFK.HasValue) body += "<b>Chat Group: </b>" + System.Web.HttpUtility.HtmlEncode(support.ChatGroupChatGroupFK.ChatGroupName) + "<br />"; //ChatGroup FK
                // The custom format gives a two-digit month and day, a four-digit year and a
                // 24-hour hour without a leading zero. The '/' is the current culture's date
                // separator.
                if (support.DateResolved.HasValue) body += "<b>Date Resolved: </b>" + support.DateResolved.Value.ToString("MM/dd/yyyy H:mm") + "<br />";
                if (support.ReviewedByFK.HasValue) body += "<b>Reviewed By: </b>" + support.ReviewedByFK.Value.ToString("n") + "<br />";
                if (support.DateReviewed.HasValue) body += "<b>Date Reviewed: </b>" + support.DateReviewed.Value.ToString("MM/dd/yyyy H:mm") + "<br />";
                if (support.ConfirmedBy.HasValue) body += "<b>Confirmed By: </b>" + support.ConfirmedBy.Value.ToString("n") + "<br />";
                if (support.DateConfirmed.HasValue) body += "<b>Date Confirmed: </b>" + support.DateConfirmed.Value.ToString("MM/dd/yyyy H:mm") + "<br />";
                if (support.ProjectFK.HasValue) body += "<b>Project: </b>" + support.ProjectFK.Value.ToString("n") + "<br />";
                if (support.SysRef != null) body += "<b>System Reference: </b>" + System.Web.HttpUtility.HtmlEncode(support.SysRef) + "<br />";
                // The address line is always written: the raw key, then a slash, then whatever
                // GetAddressLocation returns for the loaded address record.
                body += "<b>Address Location: </b>" + support.AddressLocationFK + "/" + System.Web.HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(support.AddressLocationAddressLocationFK)) + "<br />";
                if (support.ClientFK.HasValue) body += "<b>Client: </b>" + support.ClientFK.Value.ToString("n") + "<br />";
                if (support.BillDetailsFK.HasValue) body += "<b>Bill Details: </b>" + support.BillDetailsFK.Value.ToString("n") + "<br />";

                //Attachments
                var attachments = await support.SupportAttachmentSupportFKs(Constants.SelectAllDetails);
                // The attachment handling matches the KB method but reads from
                // ~/Uploads/Support/{client}/{EntryID}.
                if (attachments.Any())
                {
                    attachments = null;
                    var attachmentPath = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/Support/" +
                                                                    $"{clientName}/" +
                                                                    $"{support.EntryID}");
                    if (Directory.Exists(attachmentPath))
                    {
                        body += "<br /><b>Attachments:</b><br />";
                        //get file path to convert to url
                        var urlRoot = System.Web.HttpContext.Current.Server.MapPath("~/"); //Physical path to root
                        var urlRootDomain = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        // The folder path becomes a URL by replacing the physical root with the
                        // request's scheme and authority, then turning backslashes into forward
                        // slashes.
                        var urlPath = attachmentPath.Replace(urlRoot, urlRootDomain).Replace("\\", "/");
                        var attachmentsF = await support.SupportAttachmentSupportFKs(Constants.SelectAllDetails);
                        foreach (var file in attachmentsF)
                        {
                            if (file == null) continue;
                            // Only records whose file still exists in the folder are linked. Null
                            // records are skipped before the path is combined.
                            if (!File.Exists(Path.Combine(attachmentPath, file.Filename)))
                            {
                                continue;
                            }
                            // Filenames are URL-encoded with '+' turned back into %20 so that
                            // spaces survive in the link path.
                            var url = urlPath + "/" + System.Web.HttpUtility.UrlEncode(file.Filename).Replace("+", "%20");
                            body += $"<a href=\"{url}\">{url}</a><br />";
                        }
                    }
                }

                emailTo = emailTo + "";
                // The current user's email is again the Bcc recipient. The subject ends in
                // "Support".
                var emailBcc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailTo, emailBcc, "", "", body, "ERP: " + clientName.ToUpper() + " - Support", true);
            }

            // The SMS is sent when a phone recipient exists, even if no email went out.
            if (smsTo != DBNull.Value.ToString())
            {
                smsTo = smsTo + "";
                await MyCode.Utils.SendSMS(smsTo, "ERP: " + clientName + " - New Support Request Created.", "", "international", "", "");
            }
        }

        #endregion
        #region SysMail

        /// <summary>
        /// SysMail notifications list the stored message's fields and have no attachment section.
        /// </summary>
        public async Task SysMailNotification(SysMail sysMail, MyCode.Utils.CrudAction action, string mailTo, bool sendCc)
        {
            var clientName = MyCode.Utils.GetClientName();

            string emailTo = "";
            string smsTo = "";
            (emailTo, smsTo) = await MyCode.Utils.GetEmailSmsAddress(sysMail._TableName, sysMail.EntryID, emailTo, smsTo);

            if (emailTo != DBNull.Value.ToString())
            {
                string body = "<b>SysMail</b><br />";
                body += "<b>Entry ID: </b>" + sysMail.EntryID + "<br />";
                if (action == MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.CreatedBy) + "<br />";

                if (action == MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.UpdatedBy) + "<br />";

                if (action == MyCode.Utils.CrudAction.Delete)
                    body += "<b>Updated By: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.UpdatedBy) + "<br />";

                // Source table, table entry ID and sender are always written. The recipient, Cc,
                // Bcc and subject lines appear only when non-null.
                body += "<b>Source Table: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.SourceTable) + "<br />";
                body += "<b>Table EntryID: </b>" + sysMail.TableEntryID + "<br />";
                body += "<b>Email From: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.EmailFrom) + "<br />";
                if (sysMail.EmailTo != null) body += "<b>Email To: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.EmailTo) + "<br />";
                if (sysMail.EmailCc != null) body += "<b>Email Cc: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.EmailCc) + "<br />";
                if (sysMail.EmailBcc != null) body += "<b>Email Bcc: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.EmailBcc) + "<br />";
                if (sysMail.Subject != null) body += "<b>Subject: </b>" + System.Web.HttpUtility.HtmlEncode(sysMail.Subject) + "<br />";
                // The stored body is inserted raw only when IsBodyHtml is true, so saved HTML
                // renders in the notification. Any other value gets HTML-encoded and shows as
                // plain text.
                body += "<b>Body: </b>" + (sysMail.IsBodyHtml == true ? sysMail.Body : System.Web.HttpUtility.HtmlEncode(sysMail.Body)) + "<br />";
                // The flag prints with its default ToString, for example "True" or "False".
                body += "<b>Is Body HTML: </b>" + sysMail.IsBodyHtml + "<br />";
                // The sent time adds seconds and milliseconds, with a colon before the three-digit
                // millisecond part.
                if (sysMail.SmtpSentDate.HasValue) body += "<b>SMTP Sent Date: </b>" + sysMail.SmtpSentDate.Value.ToString("MM/dd/yyyy H:mm:ss:fff") + "<br />"; //SysMail DateTime

                emailTo = emailTo + "";
                var emailBcc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailTo, emailBcc, "", "", body, "ERP: " + clientName.ToUpper() + " - SysMail", true);
            }

            // The SMS wording is fixed to "New SysMail Record Created" regardless of the action
            // passed in.
            if (smsTo != DBNull.Value.ToString())
            {
                smsTo = smsTo + "";
                await MyCode.Utils.SendSMS(smsTo, "ERP: " + clientName + " - New SysMail Record Created.", "", "international", "", "");
            }
        }

        #endregion
    }
}
