/*
 * Builds and sends change notifications for four record kinds: maintenance entries, maintenance
 * progress steps, payment gateway API definitions and payment gateway requests. Each method
 * follows the same path. It resolves the current client name, asks Utils.GetEmailSmsAddress for
 * two recipient strings keyed by the record's table name and EntryID, and, when the first is
 * non-empty, assembles a <Fields> markup body from the record's properties and mails it from the
 * current user's address. When the second is non-empty it also sends a short SMS. The methods
 * share no state, and each can be awaited on its own after a create, edit or delete.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies recipients about a Maintenance change. Beyond the scalar fields, it appends
        /// links to attachment files found on disk under the client's maintPics folder. The action
        /// decides which audit user is reported.
        /// </summary>
        public static async Task InsertMaintenanceLog(Maintenance maint, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            // Both addresses start empty and are overwritten by the tuple GetEmailSmsAddress
            // returns; an empty string means that channel is skipped.
            string smsToAddress = "";
            string ediToAddress = "";
            (smsToAddress, ediToAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(maint._TableName, maint.EntryID, smsToAddress, ediToAddress);

            // The first returned value, smsToAddress, gates the email branch. The second,
            // ediToAddress, gates the SMS below.
            if (smsToAddress != "")
            {
                string xmlFields = "<Fields>";
                xmlFields += $"<Id>{maint.EntryID}</Id>";
                // Only one of these three checks can match. Create reports CreatedBy, while Edit
                // and Delete report UpdatedBy; any other action adds no UpdatedBy element.
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(maint.CreatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(maint.UpdatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(maint.UpdatedBy)}</UpdatedBy>";
                xmlFields += $"<ChatUserFK>{maint.ChatUserFK}</ChatUserFK>";
                xmlFields += $"<CourierAddressFK>{maint.CourierAddressFK}</CourierAddressFK>";
                xmlFields += $"<MaintenanceTypeFK>{maint.MaintenanceTypeFK}</MaintenanceTypeFK>";
                // The date is written with a month/day/two-digit-year custom pattern, so the time
                // of day is dropped.
                xmlFields += $"<DateReported>{maint.DateReported.ToString("MM/dd/yy")}</DateReported>";
                // Nullable numeric fields are added only when they have a value and are formatted
                // with N2, so a value of 1234 becomes 1,234.00 under an en-US culture.
                if (maint.ReportCount.HasValue) xmlFields += $"<ReportCount>{maint.ReportCount.Value.ToString("N2")}</ReportCount>";
                if (maint.UrgencyFK.HasValue) xmlFields += $"<UrgencyFK>{maint.UrgencyFK.Value.ToString("N2")}</UrgencyFK>";
                // Free-text fields are HTML-encoded so that characters such as < or & in user text
                // do not alter the surrounding markup.
                if (maint.Notes != null) xmlFields += $"<Notes>{HttpUtility.HtmlEncode(maint.Notes)}</Notes>";
                if (maint.SysRef != null) xmlFields += $"<SysRef>{HttpUtility.HtmlEncode(maint.SysRef)}</SysRef>";

                // The attachment list is loaded only to test whether any exist; the loop below
                // loads it again.
                ICollection<MaintenanceAttachment> attachments = await maint.MaintenanceAttachmentMaintenanceFKs("");

                if (attachments.Any())
                {
                    attachments = null;

                    // Attachment files are expected in a per-client, per-entry folder under the
                    // site's Images/maintPics path, mapped to a physical path on the server.
                    string absolutePath = HttpContext.Current.Server.MapPath($"~/Images/maintPics/{clientName}/{maint.EntryID}");
                    if (System.IO.Directory.Exists(absolutePath))
                    {
                        // The closing </Fields> tag is appended here, before the attachment items,
                        // and only when the folder exists.
                        xmlFields += "</Fields>";

                        string webRoot = HttpContext.Current.Server.MapPath("~/");
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string webAbsolutePath = absolutePath.Replace(webRoot, baseUrl).Replace(@"\", "/");

                        var attach = await maint.MaintenanceAttachmentMaintenanceFKs("");

                        foreach (var attch in attach)
                        {
                            // Null entries and records whose file is missing from the folder are
                            // skipped, so only files present on disk are linked.
                            if (attch == null) continue;

                            if (!System.IO.File.Exists(System.IO.Path.Combine(absolutePath, attch.Filename))) continue;

                            // The file name is percent-escaped for use in a URL, and any lowercase
                            // %5f sequence is turned back into an underscore.
                            string fullWebPath = webAbsolutePath + "/" +
                                System.Uri.EscapeDataString(attch.Filename).Replace("%5f", "_");

                            // Each link is encoded twice over: attribute encoding for the href and
                            // HTML encoding for the visible text, which is the same URL.
                            xmlFields += $"<item><div><a target='_blank' href='{HttpUtility.HtmlAttributeEncode(fullWebPath)}'>{HttpUtility.HtmlEncode(fullWebPath)}</a></div></item>";
                            fullWebPath = null;
                        }

                        webRoot = null;
                        baseUrl = null;
                        webAbsolutePath = null;
                    }

                    absolutePath = null;
                }

                string emailTo = smsToAddress;
                // The sender is the current user's email as returned by
                // CommonBusinessLogic.GetUserEmail.
                string smsEdiFrom = await CommonBusinessLogic.GetUserEmail();

                // Passes the built markup and a subject prefixed with the upper-cased client name
                // in angle brackets.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, smsEdiFrom, "", "", xmlFields, $"<{clientName.ToUpper()}>Maintenance Updated", true, "", System.Array.Empty<string>());

                emailTo = null;
                smsEdiFrom = null;
                xmlFields = null;
            }

            // The SMS is independent of the email branch and is sent even when no email address
            // was found.
            if (ediToAddress != "")
            {
                // The SMS text uses the client name as returned, without upper-casing, and the
                // fourth argument labels the record kind.
                await ErpWeb.Services.MyCode.Utils.SendSMS(ediToAddress, $"<{clientName}>You have an edi", "", "Maintenance", "", "");
            }
        }

        /// <summary>
        /// Notifies recipients about a MaintenanceProgress change. The flow is the same as for
        /// maintenance entries, but there is no attachment handling.
        /// </summary>
        public static async Task InsertMaintenanceProgressLog(MaintenanceProgress progress, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string smsToAddress = "";
            string ediToAddress = "";
            (smsToAddress, ediToAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(progress._TableName, progress.EntryID, smsToAddress, ediToAddress);

            if (smsToAddress != "")
            {
                string xmlFields = "<Fields>";
                xmlFields += $"<Id>{progress.EntryID}</Id>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(progress.CreatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(progress.UpdatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(progress.UpdatedBy)}</UpdatedBy>";
                xmlFields += $"<MaintenanceFK>{progress.MaintenanceFK}</MaintenanceFK>";
                xmlFields += $"<MaintenanceActionFK>{progress.MaintenanceActionFK}</MaintenanceActionFK>";
                // ActionOn and the optional CompletedOn are written with the same
                // month/day/two-digit-year pattern.
                xmlFields += $"<ActionOn>{progress.ActionOn.ToString("MM/dd/yy")}</ActionOn>";
                if (progress.Notes != null) xmlFields += $"<Notes>{HttpUtility.HtmlEncode(progress.Notes)}</Notes>";
                // ActionBy and CompletedBy are added only when they have a value and are formatted
                // with N2, like other nullable numbers here.
                if (progress.ActionBy.HasValue) xmlFields += $"<ActionBy>{progress.ActionBy.Value.ToString("N2")}</ActionBy>";
                if (progress.CompletedOn.HasValue) xmlFields += $"<CompletedOn>{progress.CompletedOn.Value.ToString("MM/dd/yy")}</CompletedOn>";
                if (progress.CompletedBy.HasValue) xmlFields += $"<CompletedBy>{progress.CompletedBy.Value.ToString("N2")}</CompletedBy>";
                if (progress.SysRef != null) xmlFields += $"<SysRef>{HttpUtility.HtmlEncode(progress.SysRef)}</SysRef>";

                // The body is passed to SendMail as built so far, with no closing </Fields>
                // appended in this method.
                string emailTo = smsToAddress;
                var smsEdiFrom = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, smsEdiFrom, "", "", xmlFields, $"<{clientName.ToUpper()}>Maintenance Updated", true, "", System.Array.Empty<string>());

                emailTo = null;
                smsEdiFrom = null;
                xmlFields = null;
            }

            if (ediToAddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(ediToAddress, $"<{clientName}>You have an edi", "", "MaintenanceAction", "", "");
            }
        }

        /// <summary>
        /// Notifies recipients about a WsPmtGateWayApi definition change. ProviderNameFK,
        /// FunctionName, HttpEndPoint and HttpMethod are always written, and the XmlRoot* family,
        /// Notes, HttpResponseEndPoint and SysRef are written only when non-null.
        /// </summary>
        public static async Task InsertWsPmtGateWayLog(WsPmtGateWayApi apiLog, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string smsToAddress = "";
            string ediToAddress = "";
            (smsToAddress, ediToAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(apiLog._TableName, apiLog.EntryID, smsToAddress, ediToAddress);

            if (smsToAddress != "")
            {
                string xmlFields = "<Fields>";
                xmlFields += $"<Id>{apiLog.EntryID}</Id>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(apiLog.CreatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(apiLog.UpdatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(apiLog.UpdatedBy)}</UpdatedBy>";
                // Unlike the numeric foreign keys in the other methods, ProviderNameFK is passed
                // through HtmlEncode.
                xmlFields += $"<ProviderNameFK>{HttpUtility.HtmlEncode(apiLog.ProviderNameFK)}</ProviderNameFK>";
                xmlFields += $"<FunctionName>{HttpUtility.HtmlEncode(apiLog.FunctionName)}</FunctionName>";
                xmlFields += $"<HttpEndPoint>{HttpUtility.HtmlEncode(apiLog.HttpEndPoint)}</HttpEndPoint>";
                xmlFields += $"<HttpMethod>{HttpUtility.HtmlEncode(apiLog.HttpMethod)}</HttpMethod>";
                // Stored XML fragments are HTML-encoded, so they appear in the body as escaped
                // text rather than nested elements.
                if (apiLog.XmlRoot != null) xmlFields += $"<XmlRoot>{HttpUtility.HtmlEncode(apiLog.XmlRoot)}</XmlRoot>";
                if (apiLog.XmlRootUser != null) xmlFields += $"<XmlRootUser>{HttpUtility.HtmlEncode(apiLog.XmlRootUser)}</XmlRootUser>";
                if (apiLog.XmlRootTrans != null) xmlFields += $"<XmlRootTrans>{HttpUtility.HtmlEncode(apiLog.XmlRootTrans)}</XmlRootTrans>";
                if (apiLog.XmlRootHdr != null) xmlFields += $"<XmlRootHdr>{HttpUtility.HtmlEncode(apiLog.XmlRootHdr)}</XmlRootHdr>";
                if (apiLog.XmlRootIn != null) xmlFields += $"<XmlRootIn>{HttpUtility.HtmlEncode(apiLog.XmlRootIn)}</XmlRootIn>";
                if (apiLog.XmlRootOut != null) xmlFields += $"<XmlRootOut>{HttpUtility.HtmlEncode(apiLog.XmlRootOut)}</XmlRootOut>";
                if (apiLog.Notes != null) xmlFields += $"<Notes>{HttpUtility.HtmlEncode(apiLog.Notes)}</Notes>";
                if (apiLog.HttpResponseEndPoint != null) xmlFields += $"<HttpResponseEndPoint>{HttpUtility.HtmlEncode(apiLog.HttpResponseEndPoint)}</HttpResponseEndPoint>";
                if (apiLog.SysRef != null) xmlFields += $"<SysRef>{HttpUtility.HtmlEncode(apiLog.SysRef)}</SysRef>";

                string emailTo = smsToAddress;
                var smsEdiFrom = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix names WsPmtGateWayApi so recipients can tell this
                // notification apart from the maintenance ones.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, smsEdiFrom, "", "", xmlFields, $"<{clientName.ToUpper()}>WsPmtGateWayApi Updated", true, "", System.Array.Empty<string>());

                emailTo = null;
                smsEdiFrom = null;
                xmlFields = null;
            }

            if (ediToAddress != "")
            {
                // The label passed for this record kind is WsPmtGateWayApi.
                await ErpWeb.Services.MyCode.Utils.SendSMS(ediToAddress, $"<{clientName}>You have an edi", "", "WsPmtGateWayApi", "", "");
            }
        }

        /// <summary>
        /// Notifies recipients about a WsPmtGateWayRequest change. It includes the linked API key,
        /// the entry name and request date, and any stored request or response payloads and
        /// messages.
        /// </summary>
        public static async Task InsertWsPmtGateWayRequestLog(WsPmtGateWayRequest request, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string smsToAddress = "";
            string ediToAddress = "";
            (smsToAddress, ediToAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(request._TableName, request.EntryID, smsToAddress, ediToAddress);

            if (smsToAddress != "")
            {
                string xmlFields = "<Fields>";
                xmlFields += $"<Id>{request.EntryID}</Id>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(request.CreatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(request.UpdatedBy)}</UpdatedBy>";
                if (action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) xmlFields += $"<UpdatedBy>{HttpUtility.HtmlEncode(request.UpdatedBy)}</UpdatedBy>";
                xmlFields += $"<WsPmtGateWayApiFK>{request.WsPmtGateWayApiFK}</WsPmtGateWayApiFK>";
                xmlFields += $"<EntryName>{HttpUtility.HtmlEncode(request.EntryName)}</EntryName>";
                // Only the date part of RequestTime is kept, in month/day/two-digit-year form.
                xmlFields += $"<RequestTime>{request.RequestTime.ToString("MM/dd/yy")}</RequestTime>";
                // XML, JSON and variable payloads are each optional and HTML-encoded, so raw JSON
                // braces and XML tags arrive as escaped text.
                if (request.XmlEntryRequest != null) xmlFields += $"<XmlEntryRequest>{HttpUtility.HtmlEncode(request.XmlEntryRequest)}</XmlEntryRequest>";
                if (request.JsonEntryRequest != null) xmlFields += $"<JsonEntryRequest>{HttpUtility.HtmlEncode(request.JsonEntryRequest)}</JsonEntryRequest>";
                if (request.VarsEntryRequest != null) xmlFields += $"<VarsEntryRequest>{HttpUtility.HtmlEncode(request.VarsEntryRequest)}</VarsEntryRequest>";
                if (request.XmlResponse != null) xmlFields += $"<XmlResponse>{HttpUtility.HtmlEncode(request.XmlResponse)}</XmlResponse>";
                if (request.JsonResponse != null) xmlFields += $"<JsonResponse>{HttpUtility.HtmlEncode(request.JsonResponse)}</JsonResponse>";
                if (request.Message != null) xmlFields += $"<Message>{HttpUtility.HtmlEncode(request.Message)}</Message>";
                if (request.Notes != null) xmlFields += $"<Notes>{HttpUtility.HtmlEncode(request.Notes)}</Notes>";
                if (request.HttpResponseEndPoint != null) xmlFields += $"<HttpResponseEndPoint>{HttpUtility.HtmlEncode(request.HttpResponseEndPoint)}</HttpResponseEndPoint>";
                if (request.SysRef != null) xmlFields += $"<SysRef>{HttpUtility.HtmlEncode(request.SysRef)}</SysRef>";

                string emailTo = smsToAddress;
                var smsEdiFrom = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix names WsPmtGateWayRequest.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailTo, smsEdiFrom, "", "", xmlFields, $"<{clientName.ToUpper()}>WsPmtGateWayRequest Updated", true, "", System.Array.Empty<string>());

                emailTo = null;
                smsEdiFrom = null;
                xmlFields = null;
            }

            if (ediToAddress != "")
            {
                // The SMS label here is WsPmtGateWayApiRequest, which differs from the
                // WsPmtGateWayRequest subject used in the email.
                await ErpWeb.Services.MyCode.Utils.SendSMS(ediToAddress, $"<{clientName}>You have an edi", "", "WsPmtGateWayApiRequest", "", "");
            }
        }
    }
}
