/*
 * Sends record-change notifications for web service API definitions, per-account access tokens,
 * chat messages and chat attachments. Each static method looks up email and SMS recipients for the
 * record's table and entry ID through GetEmailSmsAddress. When an email address exists, it builds
 * an HTML body with string.Format. It then sends that body with the current user's email as the
 * second address, under a subject built from the upper-cased client name. A separate SMS with
 * fixed text goes out whenever a mobile number exists, whatever the action.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Reports one API definition. The XML root names, notes and response endpoint appear only
        /// when non-null, and every text value is HTML-encoded before insertion.
        /// </summary>
        public static async Task Api_NotifyUser(WsAccessApi wsaccess, ErpWeb.Services.MyCode.Utils.CrudAction crudaction, string remarks, bool flag)
        {
            string client_name = ErpWeb.Services.MyCode.Utils.GetClientName();
            
            string emailTo = ""; string smsTo = "";
            (emailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(wsaccess._TableName, wsaccess.EntryID, emailTo, smsTo);
            
            if (emailTo != "")
            {
                string body = string.Format(@"<b>ERP Web Services table for credentials to API<b><br/>");
                body += string.Format("<br/>Entry ID: {0}", wsaccess.EntryID.ToString());
                // Only one actor line can match, and Delete reports UpdatedBy. Any other action
                // value leaves the actor out.
                if (crudaction == MyCode.Utils.CrudAction.Create) body += string.Format("<br/>Created By: {0}", HttpUtility.HtmlEncode(wsaccess.CreatedBy.ToString()));
                if (crudaction == MyCode.Utils.CrudAction.Edit) body += string.Format("<br/>Updated By: {0}", HttpUtility.HtmlEncode(wsaccess.UpdatedBy.ToString()));
                if (crudaction == MyCode.Utils.CrudAction.Delete) body += string.Format("<br/>Removed By: {0}", HttpUtility.HtmlEncode(wsaccess.UpdatedBy.ToString()));
                body += string.Format("<br/>function_name: {0}", HttpUtility.HtmlEncode(wsaccess.FunctionName));
                body += string.Format("<br/>http_end_point: {0}", HttpUtility.HtmlEncode(wsaccess.HttpEndPoint));
                body += string.Format("<br/>http_method: {0}", HttpUtility.HtmlEncode(wsaccess.HttpMethod));
                if (wsaccess.XmlRoot != null) body += string.Format("<br/>xml_root: {0}", HttpUtility.HtmlEncode(wsaccess.XmlRoot));
                if (wsaccess.XmlRootHdr != null) body += string.Format("<br/>xml_root_hdr: {0}", HttpUtility.HtmlEncode(wsaccess.XmlRootHdr));
                if (wsaccess.XmlRootIn != null) body += string.Format("<br/>xml_root_in: {0}", HttpUtility.HtmlEncode(wsaccess.XmlRootIn));
                if (wsaccess.XmlRootOut != null) body += string.Format("<br/>xml_root_out: {0}", HttpUtility.HtmlEncode(wsaccess.XmlRootOut));
                if (wsaccess.Notes != null) body += string.Format("<br/>notes: {0}", HttpUtility.HtmlEncode(wsaccess.Notes));
                if (wsaccess.HttpResponseEndPoint != null) body += string.Format("<br/>http_response_end_point: {0}", HttpUtility.HtmlEncode(wsaccess.HttpResponseEndPoint));
                string adminEmailAddress = emailTo;
                string ccMail = await CommonBusinessLogic.GetUserEmail();
                // SendMail is called here with eight arguments, without the attachment array that
                // the instance methods in this class pass. The third and fourth arguments are
                // empty strings.
                await ErpWeb.Services.MyCode.Utils.SendMail(adminEmailAddress, ccMail, "", "", body, client_name.ToUpper() + " ERP Record Notification", true, "");
                adminEmailAddress = null; ccMail = null; body = null;
            }

            // Send an SMS
            if (smsTo != "")
            {
                // All four methods use the same fixed SMS text and the same fourth argument,
                // whatever the CrudAction.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsTo, client_name + " - A new record has been created", "", "19892", "", "");
            }
        }

        /// <summary>
        /// Reports one account access token record. The password value never enters the body; when
        /// it is non-null, only a masked marker is shown.
        /// </summary>
        public static async Task Api_NotifyAccount(WsAccessAuthorizationToken wsaccess, ErpWeb.Services.MyCode.Utils.CrudAction crudaction, string remarks, bool flag)
        {
            string client_name = ErpWeb.Services.MyCode.Utils.GetClientName();
            
            string emailTo = ""; string smsTo = "";
            (emailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(wsaccess._TableName, wsaccess.EntryID, emailTo, smsTo);
            
            if (emailTo != "")
            {
                string body = string.Format(@"<b>ERP Web Services table for ws access to each account<b><br/>");
                body += string.Format("<br/>Entry ID: {0}", wsaccess.EntryID.ToString());
                if (crudaction == MyCode.Utils.CrudAction.Create) body += string.Format("<br/>Created By: {0}", HttpUtility.HtmlEncode(wsaccess.CreatedBy.ToString()));
                if (crudaction == MyCode.Utils.CrudAction.Edit) body += string.Format("<br/>Updated By: {0}", HttpUtility.HtmlEncode(wsaccess.UpdatedBy.ToString()));
                if (crudaction == MyCode.Utils.CrudAction.Delete) body += string.Format("<br/>Removed By: {0}", HttpUtility.HtmlEncode(wsaccess.UpdatedBy.ToString()));
                body += string.Format("<br/>ws_access_api_fk: {0}", wsaccess.WsAccessApiFK.ToString());
                body += string.Format("<br/>customer_id: {0}", HttpUtility.HtmlEncode(wsaccess.CustomerID));
                body += string.Format("<br/>user_name: {0}", HttpUtility.HtmlEncode(wsaccess.UserName));
                if (wsaccess.Password != null) body += string.Format("<br/>password: {0}", "********");
                if (wsaccess.AppId != null) body += string.Format("<br/>app_id: {0}", HttpUtility.HtmlEncode(wsaccess.AppId));
                if (wsaccess.ResponseCode != null) body += string.Format("<br/>response_code: {0}", HttpUtility.HtmlEncode(wsaccess.ResponseCode));
                if (wsaccess.ErrorMessage != null) body += string.Format("<br/>error_message: {0}", HttpUtility.HtmlEncode(wsaccess.ErrorMessage));
                if (wsaccess.SysRef != null) body += string.Format("<br/>sys_ref: {0}", HttpUtility.HtmlEncode(wsaccess.SysRef));
                string adminEmailAddress = emailTo;
                string ccMail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(adminEmailAddress, ccMail, "", "", body, client_name.ToUpper() + " ERP Record Notification", true, "");
                adminEmailAddress = null; ccMail = null; body = null;
            }

            // Send an SMS
            if (smsTo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsTo, client_name + " - A new record has been created", "", "19892", "", "");
            }
        }

        /// <summary>
        /// Reports a chat message. When the message has recorded attachments whose files exist on
        /// disk, it appends them to the body as inline images.
        /// </summary>
        public static async Task Api_NotifyChatter(SentChat wsaccess, ErpWeb.Services.MyCode.Utils.CrudAction crudaction, string remarks, bool flag)
        {
            string client_name = ErpWeb.Services.MyCode.Utils.GetClientName();
            
            string emailTo = ""; string smsTo = "";
            (emailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(wsaccess._TableName, wsaccess.EntryID, emailTo, smsTo);
            
            if (emailTo != "")
            {
                string body = string.Format(@"<b>ERP Web Services table for Chatter<b><br/>");
                body += string.Format("<br/>Entry ID: {0}", wsaccess.EntryID.ToString());
                if (crudaction == MyCode.Utils.CrudAction.Create) body += string.Format("<br/>Created By: {0}", HttpUtility.HtmlEncode(wsaccess.CreatedBy.ToString()));
                if (crudaction == MyCode.Utils.CrudAction.Edit) body += string.Format("<br/>Updated By: {0}", HttpUtility.HtmlEncode(wsaccess.UpdatedBy.ToString()));
                if (crudaction == MyCode.Utils.CrudAction.Delete) body += string.Format("<br/>Removed By: {0}", HttpUtility.HtmlEncode(wsaccess.UpdatedBy.ToString()));
                body += string.Format("<br/>sender_fk: {0}", wsaccess.SenderFK.ToString());
                // TimeSent shows only day, month and two-digit year, so the time of day is
                // dropped.
                body += string.Format("<br/>time_sent: {0}", wsaccess.TimeSent.ToString("dd-MMM-yy"));
                body += string.Format("<br/>chat_message: {0}", HttpUtility.HtmlEncode(wsaccess.ChatMessage));
                if (wsaccess.SysRef != null) body += string.Format("<br/>sys_ref: {0}", HttpUtility.HtmlEncode(wsaccess.SysRef));
                // The format "0" prints the whole number with no group separators.
                if (wsaccess.ParentFK != null) body += string.Format("<br/>parent_fk: {0}", wsaccess.ParentFK.Value.ToString("0"));
                body += string.Format("<br/>is_broadcast: {0}", wsaccess.IsBroadcast.ToString());
                // SentChatAttachmentSentChatFKs is awaited here for the Any check and called again
                // for the loop below.
                if ((await wsaccess.SentChatAttachmentSentChatFKs("EntryID")).Any())
                {
                    // Relies on HttpContext.Current, which is set only while a request is being
                    // handled. Files are looked up under Attachments, then the client name, then
                    // the entry ID. If that folder is missing, the image section is skipped even
                    // when attachments are recorded.
                    var attachmentRootPath = HttpContext.Current.Server.MapPath($"~/Attachments/{client_name}/{wsaccess.EntryID}");
                    if (Directory.Exists(attachmentRootPath))
                    {
                        body += $"<br/>attachment_sub_heading:<br />";
                        var appRootPath = HttpContext.Current.Server.MapPath($"~/Attachments");
                        var baseUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Attachments";
                        var photoUrlTemplate = attachmentRootPath.Replace(appRootPath, baseUrl).Replace(@"\", "/");

                        foreach (var attachment in (await wsaccess.SentChatAttachmentSentChatFKs("EntryID")))
                        {
                            // Null entries and entries whose file is missing from the folder are
                            // skipped, so fewer images can appear than attachments are recorded.
                            if (attachment == null) continue;
                            if (File.Exists(Path.Combine(attachmentRootPath, attachment.Filename)) == false) continue;

                            // UrlEncode writes spaces as "+", which is turned back into %20 so "my
                            // photo.jpg" becomes "my%20photo.jpg". The full URL is then
                            // attribute-encoded because it sits inside quoted src and alt
                            // attributes.
                            var attachedPhotoUrl = photoUrlTemplate + "/" + HttpUtility.UrlEncode(attachment.Filename).Replace("+", "%20");
                            var encodedPhotoUrl = HttpUtility.HtmlAttributeEncode(attachedPhotoUrl);
                            body += $"<img src='{encodedPhotoUrl}' alt='{encodedPhotoUrl}' /><br />";
                            encodedPhotoUrl = null;
                            attachedPhotoUrl = null;
                        }

                        appRootPath = null;
                        baseUrl = null;
                        photoUrlTemplate = null;
                    }
                    attachmentRootPath = null;
                }
                string adminEmailAddress = emailTo;
                string ccMail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(adminEmailAddress, ccMail, "", "", body, client_name.ToUpper() + " ERP Record Notification", true, "");
                adminEmailAddress = null; ccMail = null; body = null;
            }

            // Send an SMS
            if (smsTo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsTo, client_name + " - A new record has been created", "", "19892", "", "");
            }
        }

        public static async Task Api_NotifyAttachment(SentChatAttachment wsaccess, ErpWeb.Services.MyCode.Utils.CrudAction crudaction, string remarks, bool flag)
        {
            string client_name = ErpWeb.Services.MyCode.Utils.GetClientName();
            
            string emailTo = ""; string smsTo = "";
            (emailTo, smsTo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(wsaccess._TableName, wsaccess.EntryID, emailTo, smsTo);
            
            if (emailTo != "")
            {
                string body = string.Format(@"<b>ERP Web Services table for attachment of messages in SentChat table<b><br/>");
                body += string.Format("<br/>Entry ID: {0}", wsaccess.EntryID.ToString());
                if (crudaction == MyCode.Utils.CrudAction.Create) body += string.Format("<br/>Created By: {0}", wsaccess.CreatedBy.ToString());
                if (crudaction == MyCode.Utils.CrudAction.Edit) body += string.Format("<br/>Updated By: {0}", wsaccess.UpdatedBy.ToString());
                if (crudaction == MyCode.Utils.CrudAction.Delete) body += string.Format("<br/>Removed By: {0}", wsaccess.UpdatedBy.ToString());
                string adminEmailAddress = emailTo;
                adminEmailAddress = null; body = null;
            }

            // Send an SMS
            if (smsTo != "")
            {
                // Sent whenever GetEmailSmsAddress returned a mobile number, independent of the
                // email branch above.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsTo, client_name + " - A new record has been created", "", "19892", "", "");
            }
        }
    }
}
