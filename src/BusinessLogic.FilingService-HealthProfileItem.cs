/*
 * Sends email and SMS notifications after filing services, their attachments and attachment types
 * are saved, and supplies empty before/after hooks for health profile items. Each notifying method
 * first asks Utils.GetEmailSmsAddress for recipients keyed by the record's table name and EntryID.
 * A non-empty email recipient leads to an HTML summary sent with Utils.SendMail, and a non-empty
 * SMS recipient leads to a short text sent with Utils.SendSMS. A FilingServiceAttachment forwards
 * to its parent FilingService's notification instead of building its own email. Attachment links
 * are built from HttpContext.Current, so link building needs a live request context.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region FilingService
        /// <summary>
        /// The changesString and CommitMode parameters are accepted but not read in this method.
        /// </summary>
        public static async Task NotifyAfterPost(FilingService obj, CrudAction act,
            string changesString, bool CommitMode)
        {
            string clientName = Utils.GetClientName();
            string sendNotif = "";
            string smsRec = "";
            (sendNotif, smsRec) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendNotif, smsRec);
            if (sendNotif != "")
            {
                // Every case only breaks, so the action affects the body only through the audit
                // line chosen below.
                switch (act)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                // The body is assembled by appending one labelled field per line with <br/>
                // separators, and free-text values are passed through HtmlEncode first.
                string message = "<span style='Courier New'>";
                message += "<b>Entity: </b>FilingService" + "<br/>";
                message += "<b>EntryID: </b>" + obj.EntryID.ToString() + "<br/>";
                if (act == CrudAction.Create)
                    message += "<b>Created By: </b>" + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (act == CrudAction.Edit)
                    message += "<b>Updated By: </b>" + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                // A delete reports UpdatedBy as the acting user, the same field an edit uses.
                if (act == CrudAction.Delete)
                    message += "<b>Deleted By: </b>" + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                message += "<b>CaseFiling: </b>" + HttpUtility.HtmlEncode(obj.CaseFilingFK) + "<br/>";
                message += "<b>ServedBy: </b>" + HttpUtility.HtmlEncode(obj.ServedBy) + "<br/>";
                message += "<b>DateServed: </b>" + obj.DateServed.ToString("yyyy-MM-dd") + "<br/>";
                // Each optional field is left out of the email when it is null rather than printed
                // as blank.
                if (obj.ApplicantServed != null)
                    message += "<b>ApplicantServed: </b>" + HttpUtility.HtmlEncode(obj.ApplicantServed.Value) + "<br/>";
                if (obj.DefendantServed != null)
                    message += "<b>DefendantServed: </b>" + HttpUtility.HtmlEncode(obj.DefendantServed.Value) + "<br/>";
                if (obj.ServiceAddress != null)
                    message += "<b>ServiceAddress: </b>" + HttpUtility.HtmlEncode(obj.ServiceAddress.Value) + "<br/>";
                if (obj.AcknowledgedBy != null)
                    message += "<b>AcknowledgedBy: </b>" + HttpUtility.HtmlEncode(obj.AcknowledgedBy.Value) + "<br/>";
                // Always printed through default formatting, so it shows as True or False.
                message += "<b>IsSubstitutedService: </b>" + obj.IsSubstitutedService + "<br/>";
                if (obj.SysRef != null)
                    message += "<b>SysRef: </b>" + HttpUtility.HtmlEncode(obj.SysRef) + "<br/>";

                // The result is used only to decide whether to look for a folder. The links are
                // built from a second call with the same argument.
                var atts = await obj.FilingServiceAttachmentFilingServiceFKs("FilingSvcAtt");
                if (atts.Any())
                {
                    atts = null;
                    // Physical folder App_Data/<client name>/<EntryID>, for example
                    // App_Data/abc/42 for client abc and entry 42. If the folder is missing, no
                    // attachment section appears even though attachment records exist.
                    string dir = HttpContext.Current.Server.MapPath("~/App_Data/" + clientName + "/" + obj.EntryID.ToString());
                    if (Directory.Exists(dir))
                    {
                        message += "<b>Has Attachment: </b>";
                        string web = HttpContext.Current.Server.MapPath("~");
                        string full = HttpContext.Current.Request.Url.Scheme + "://" +
                            HttpContext.Current.Request.Url.Authority + "/";
                        string baseDir = dir.Replace(web, full).Replace(@"\", "/");
                        foreach (var att in await obj.FilingServiceAttachmentFilingServiceFKs("FilingSvcAtt"))
                        {
                            if (att == null) continue;
                            // Links are produced only for records whose file actually exists in
                            // the folder. Null records and missing files are skipped silently.
                            if (!File.Exists(Path.Combine(dir, att.Filename))) continue;
                            // UrlEncode encodes spaces as '+', which are rewritten as %20 so the
                            // name works as a path segment. For example, "my file.pdf" becomes
                            // "my%20file.pdf".
                            var url = baseDir + "/" + HttpUtility.UrlEncode(att.Filename).Replace("+", "%20");

                            // The URL is attribute-encoded for the href and HTML-encoded for the
                            // visible link text.
                            message += "<a href='" + HttpUtility.HtmlAttributeEncode(url) + "' target='_blank'>"
                                + HttpUtility.HtmlEncode(url) + "</a>" + "<br/>";

                            url = null;
                        }
                        web = null;
                        full = null;
                        baseDir = null;
                    }
                    dir = null;
                }

                // The recipient from the lookup goes in as the first argument and the current
                // user's email as the second. The subject becomes "[ABC] Notification" for client
                // abc.
                var subj = sendNotif;
                string ccEmail2 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(subj, ccEmail2, "", "", message,
                    "[" + clientName.ToUpper() + "] Notification", true);
                subj = null;
                ccEmail2 = null;
                message = null;
            }
            // The SMS is independent of the email branch and is sent whenever an SMS recipient
            // exists, even if no email recipient does.
            if (smsRec != "")
            {
                var message = "You have new Process Serving for " + clientName + ".";
                await Utils.SendSMS(smsRec, message);
                message = null;
            }

            sendNotif = null;

            smsRec = null;
        }

        /// <summary>
        /// Before-post hook for attachments. It runs an empty switch on the thread pool and has no
        /// effect.
        /// </summary>
        public static async Task NotifyBeforePost(FilingServiceAttachment obj, CrudAction act)
        {
            await Task.Run(() =>
            {
                switch (act)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
            });
        }

        /// <summary>
        /// Recipients are looked up for the attachment's own table and EntryID, but the email
        /// content is the parent filing service's.
        /// </summary>
        public static async Task NotifyAfterAttachmentPost(FilingServiceAttachment obj,
            CrudAction act, string changesString, bool CommitMode)
        {
            string clientName = Utils.GetClientName();
            string sendNotif = "";
            string smsRec = "";
            (sendNotif, smsRec) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendNotif, smsRec);
            if (sendNotif != "")
            {
                switch (act)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                // Forwarding happens only when the attachment points at a parent (FK above zero).
                // The parent call repeats the recipient lookup for the parent's table. Its
                // recipients therefore receive the email, and the parent's SMS recipient may also
                // get the filing-service text besides the attachment text below.
                if (obj.FilingServiceFK > 0)
                    await NotifyAfterPost(obj.FilingServiceFilingServiceFK, act, changesString, CommitMode);
            }
            // Sent whether or not the email branch ran or forwarding took place.
            if (smsRec != "")
            {
                var message = "You have new Process Serving Attachment for " + clientName + ".";
                await Utils.SendSMS(smsRec, message);
                message = null;
            }

            sendNotif = null;
            smsRec = null;
        }

        /// <summary>
        /// Before-post hook for attachment types, which does nothing.
        /// </summary>
        public static async Task NotifyBeforePost(FilingServiceAttachmentType obj, CrudAction act)
        {
            await Task.Run(() =>
            {
                switch (act)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
            });
        }

        /// <summary>
        /// Builds its own email listing the type name and IsRequired flag, with no attachment
        /// links. The changesString and CommitMode parameters are not read.
        /// </summary>
        public static async Task NotifyAfterAttachmentPost(FilingServiceAttachmentType obj,
            CrudAction act, string changesString, bool CommitMode)
        {
            string clientName = Utils.GetClientName();
            string sendNotif = "";
            string smsRec = "";
            (sendNotif, smsRec) = await Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, sendNotif, smsRec);
            if (sendNotif != "")
            {
                switch (act)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
                string message = "<span style='Courier New'>";
                message += "<b>Entity: </b>FilingServiceAttachmentType" + "<br/>";
                message += "<b>EntryID: </b>" + obj.EntryID.ToString() + "<br/>";
                // As in the filing-service email, Create shows CreatedBy, while Edit and Delete
                // both show UpdatedBy.
                if (act == CrudAction.Create)
                    message += "<b>Created By: </b>" + HttpUtility.HtmlEncode(obj.CreatedBy.ToString()) + "<br/>";
                if (act == CrudAction.Edit)
                    message += "<b>Updated By: </b>" + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                if (act == CrudAction.Delete)
                    message += "<b>Deleted By: </b>" + HttpUtility.HtmlEncode(obj.UpdatedBy.ToString()) + "<br/>";
                message += "<b>FilingServiceAttachmentTypeName: </b>" + HttpUtility.HtmlEncode(obj.FilingServiceAttachmentTypeName) + "<br/>";
                message += "<b>IsRequired: </b>" + obj.IsRequired.ToString() + "<br/>";


                var subj = sendNotif;

                string ccEmail2 = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(subj, ccEmail2, "", "", message,
                    "[" + clientName.ToUpper() + "] Notification", true);

                subj = null;
                ccEmail2 = null;
                message = null;
            }
            // Independent of the email branch, the same as in the other notifying methods.
            if (smsRec != "")
            {
                var message = "You have new Process Serving Attachment Type for " + clientName + ".";
                await Utils.SendSMS(smsRec, message);
                message = null;
            }

            sendNotif = null;
            smsRec = null;
        }

        #endregion


        #region HealthProfileItem
        /// <summary>
        /// Health profile items have a before-post hook that only runs an empty switch.
        /// </summary>
        public static async Task NotifyBeforePost(HealthProfileItem obj, CrudAction act)
        {
            await Task.Run(() =>
            {
                switch (act)
                {
                    case CrudAction.Create:
                        break;
                    case CrudAction.Edit:
                        break;
                    case CrudAction.Delete:
                        break;
                }
            });
        }

        /// <summary>
        /// After-post hook for health profile items. It runs an empty task and sends no email or
        /// SMS.
        /// </summary>
        public static async Task NotifyAfterPost(HealthProfileItem obj, CrudAction act,
            string changesString, bool CommitMode)
        {
            await Task.Run(() =>
            {
            });
        }
        #endregion
    }
}
