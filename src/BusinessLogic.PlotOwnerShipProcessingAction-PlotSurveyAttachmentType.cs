/*
 * Sends post-save notifications for three record kinds (processing actions, plot surveys and
 * survey attachments), alongside empty BeforePost hooks for the survey, attachment and
 * attachment-type records. Each NotifyAfterPost asks GetEmailSmsAddress for recipients by table
 * name and entry ID. A non-empty address gets an HTML mail summarising the record, and a non-empty
 * number gets a fixed short text. An attachment's email is produced by passing its parent survey
 * to the survey overload, whose mail lists the survey's fields and links to the files in the
 * survey's folder. The survey overload reads HttpContext.Current, so it needs a live request.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public async static Task NotifyAfterPost(PlotOwnerShipProcessingAction entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool flag = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            // Empty strings mean "no recipient"; the email and SMS branches below run only when
            // the lookup replaces them, and each runs independently of the other.
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                // Lines are joined with <br />, so text fields are HtmlEncoded before insertion;
                // numeric and boolean values are appended as they are.
                string body = "Portal Notification<br /><br />" + "Entry ID: " + entity.EntryID.ToString() + "<br />";

                // Only the audit line matching the action is added, and a delete reports
                // UpdatedBy; any other action value adds no audit line.
                if (action == MyCode.Utils.CrudAction.Create)
                    body += "CreatedBy: " + System.Web.HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + System.Web.HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + System.Web.HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br />";

                body += "ProcessingActionFK: " + entity.ProcessingActionFK.ToString() + "<br />";
                // Nullable fields appear only when set. The format "0.##" prints at most two
                // decimals and drops trailing zeros, so 12.50 becomes "12.5" and 7 becomes "7".
                if (entity.ParentFK != null)
                    body += "ParentFK: " + entity.ParentFK.Value.ToString("0.##") + "<br />";
                body += "ActionBy: " + System.Web.HttpUtility.HtmlEncode(entity.ActionBy.ToString()) + "<br />";
                if (entity.ActionRequired != null)
                    body += "ActionRequired: " + System.Web.HttpUtility.HtmlEncode(entity.ActionRequired.ToString()) + "<br />";
                body += "ExpectedDuration: " + entity.ExpectedDuration.ToString() + "<br />";
                body += "DurationUnit: " + System.Web.HttpUtility.HtmlEncode(entity.DurationUnit.ToString()) + "<br />";
                if (entity.SortOrder != null)
                    body += "SortOrder: " + System.Web.HttpUtility.HtmlEncode(entity.SortOrder.ToString()) + "<br />";
                body += "IsRequired: " + entity.IsRequired.ToString() + "<br />";
                if (entity.SysRef != null)
                    body += "SysRef: " + System.Web.HttpUtility.HtmlEncode(entity.SysRef.ToString()) + "<br />";

                string toAddress = emailAddress;
                // The sender is the current user's email address.
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client named "north" gives
                // "Notification: NORTH Portal".
                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, "Notification: " + clientName.ToUpper() + " Portal", true);
            }

            if (smsNumber != "")
            {
                // The SMS carries no record details, only the client name.
                await MyCode.Utils.SendSMS(smsNumber, "SMS Notification: New notice on " + clientName + " Portal.", "", "ERP", "", "");
            }
        }

        /// <summary>
        /// No work is done before a survey is posted.
        /// </summary>
        public async static Task BeforePost(PlotSurvey entity, MyCode.Utils.CrudAction action)
        {
        }

        public async static Task NotifyAfterPost(PlotSurvey entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool flag = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                string body = "Portal Notification<br /><br />" + "Entry ID: " + entity.EntryID.ToString() + "<br />";

                if (action == MyCode.Utils.CrudAction.Create)
                    body += "CreatedBy: " + System.Web.HttpUtility.HtmlEncode(entity.CreatedBy.ToString()) + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit)
                    body += "UpdatedBy: " + System.Web.HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete)
                    body += "UpdatedBy: " + System.Web.HttpUtility.HtmlEncode(entity.UpdatedBy.ToString()) + "<br />";
                if (entity.PlotFK != null)
                    body += "PlotFK: " + entity.PlotFK.Value.ToString("0.##") + "<br />";
                // SurveyDate is not nullable, so it is always written, in day/month/year order.
                body += "SurveyDate: " + entity.SurveyDate.ToString("dd/MM/yyyy") + "<br />";
                if (entity.LandSize != null)
                    body += "LandSize: " + entity.LandSize.Value.ToString("0.##") + "<br />";
                if (entity.LandSizeUnitFK != null)
                    body += "LandSizeUnitFK: " + entity.LandSizeUnitFK.Value.ToString("0.##") + "<br />";
                body += "IsGPSComplete: " + entity.IsGPSComplete.ToString() + "<br />";
                if (entity.SysRef != null)
                    body += "SysRef: " + System.Web.HttpUtility.HtmlEncode(entity.SysRef.ToString()) + "<br />";

                // The attachment section is added only when the survey has attachment rows and its
                // folder exists on disk.
                ICollection<PlotSurveyAttachment> attachments = await entity.PlotSurveyAttachmentPlotSurveyFKs("Filename");
                if (attachments.Any())
                {
                    // Files are stored per client and per survey entry under the site's DataFiles
                    // folder.
                    string folderPath = System.Web.HttpContext.Current.Server.MapPath("~/DataFiles/Plot/PlotSurvey/" + clientName + "/" + entity.EntryID);
                    if (System.IO.Directory.Exists(folderPath))
                    {
                        body += "<br />Attachment(s):<br />";
                        string rootPath = System.Web.HttpContext.Current.Server.MapPath("~/DataFiles");
                        // The link base comes from the scheme and host of the current request, so
                        // links point at whichever host served it.
                        string rootUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/DataFiles";
                        // The physical DataFiles root becomes the site's /DataFiles URL, so "DataFiles"
                        // stays in the link. Backslashes become forward slashes so the path can
                        // be used as a URL.
                        string folderUrl = folderPath.Replace(rootPath, rootUrl).Replace(@"\", "/");

                        ICollection<PlotSurveyAttachment> files = await entity.PlotSurveyAttachmentPlotSurveyFKs("Filename");

                        foreach (PlotSurveyAttachment fileItemObj in files)
                        {
                            // Null rows and rows whose file is missing from the folder are
                            // skipped, so only existing files get links.
                            if (fileItemObj == null || !System.IO.File.Exists(System.IO.Path.Combine(folderPath, fileItemObj.Filename)))
                                continue;
                            // The file name is URL-encoded so spaces or symbols in it do not break
                            // the link; UrlEncode turns spaces into "+", so they become %20.
                            string url = folderUrl + "/" + System.Web.HttpUtility.UrlEncode(fileItemObj.Filename).Replace("+", "%20");
                            // The URL is attribute-encoded inside href and HTML-encoded as the
                            // visible link text.
                            body += "<a href='" + System.Web.HttpUtility.HtmlAttributeEncode(url) + "'>" + System.Web.HttpUtility.HtmlEncode(url) + "</a><br />";
                        }
                    }
                }

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, fromAddress, "", "", body, "Notification: " + clientName.ToUpper() + " Portal", true);
            }

            if (smsNumber != "")
            {
                await MyCode.Utils.SendSMS(smsNumber, "SMS Notification: New notice on " + clientName + " Portal.", "", "ERP", "", "");
            }
        }

        public async static Task BeforePost(PlotSurveyAttachment entity, MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// An attachment has no mail of its own; its email is the parent survey's notification.
        /// </summary>
        public async static Task NotifyAfterPost(PlotSurveyAttachment entity, MyCode.Utils.CrudAction action, string extraInfo = null, bool flag = false)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";
            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                // The parent survey's notification is used only when the attachment points at a
                // survey (key above zero). That call resolves recipients for the survey record,
                // not for this attachment, and it sends the survey's own SMS if the survey has a
                // number. This attachment's address only decides whether that call is made.
                if (entity.PlotSurveyFK > 0)
                    await NotifyAfterPost(entity.PlotSurveyPlotSurveyFK, action, extraInfo, flag);
            }

            if (smsNumber != "")
            {
                // This SMS is sent for the attachment's own number, separate from any SMS the
                // parent survey call sends.
                await MyCode.Utils.SendSMS(smsNumber, "SMS Notification: New notice on " + clientName + " Portal.", "", "ERP", "", "");
            }
        }

        /// <summary>
        /// No work is done before an attachment type is posted.
        /// </summary>
        public async static Task BeforePost(PlotSurveyAttachmentType entity, MyCode.Utils.CrudAction action)
        {
        }
    }
}
