/*
 * Sends a change notification for a SentChat record to the email address and mobile number looked
 * up for its table and EntryID. Each channel is used only when its value is not empty. The HTML
 * email shows the audit user for the CrudAction and the chat fields, followed by links to any
 * attachment files that exist in the record's folder under MyDocuments. Building those links reads
 * HttpContext.Current, so the method must run inside an ASP.NET request.
 */
using System;
using System.Linq;
using System.IO;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using System.Dynamic;

using System.Net.Mail;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task sendSentChatEmail(SentChat record, ErpWeb.Services.MyCode.Utils.CrudAction ca)
        {
            // This value feeds the attachment folder, the sender display name and the SMS text.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            //send notification email
            string emailAddr = "";
            string mobileNo = "";
            (emailAddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddr, mobileNo);
            if (emailAddr != "")
            {
                //send notification email
                string subject = "[ENTRYFORM] ";
                // The subject gains a verb only for Create, Edit or Delete, for example
                // "[ENTRYFORM] UPDATE SentChat" for Edit.
                if (ca == CrudAction.Create) subject += "NEW ";
                if (ca == CrudAction.Edit) subject += "UPDATE ";
                if (ca == CrudAction.Delete) subject += "DELETION ";
                subject += "SentChat";

                string body = "<b>Entryform: </b> SentChat<br/><br/>";
                body += "<b>EntryID: </b>" + record.EntryID.ToString() + "<br/>";
                // Only the audit line matching the action is written; other actions add no audit
                // line.
                if (ca==ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CreatedBy: </b>" + record.CreatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UpdatedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>DeletedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";
                
                // SenderFK, TimeSent and IsBroadcast are always listed. TimeSent uses a 24-hour
                // clock down to seconds, and the bool prints as True or False.
                body += "<b>SenderFK: </b>" + record.SenderFK.ToString() + "<br/>";
                body += "<b>TimeSent: </b>" + record.TimeSent.ToString("yyyy-MM-dd HH:mm:ss") + "<br/>";
                // The message text is HTML-encoded so any markup in it is shown as text, not
                // rendered.
                body += "<b>ChatMessage: </b>" + HttpUtility.HtmlEncode(record.ChatMessage) + "<br/>";
                if (record.SysRef != null) body += "<b>SysRef: </b>" + HttpUtility.HtmlEncode(record.SysRef) + "<br/>";
                // ParentFK is listed only when set, using format "0", so it has no decimal places.
                if (record.ParentFK.HasValue) body += "<b>ParentFK: </b>" + record.ParentFK.Value.ToString("0") + "<br/>";
                body += "<b>IsBroadcast: </b>" + record.IsBroadcast.ToString() + "<br/>";

                //attach files
                var childs = await record.SentChatAttachmentSentChatFKs("");
                // The child rows are used here only as a yes/no test; they are fetched again for
                // the loop.
                if (childs.Any())
                {
                    //clear child list to avoid re-entrance in processing child record
                    childs = null;

                    // Attachment files are looked for in ~/MyDocuments/<client>/<EntryID>; a
                    // missing folder means no Attachments heading and no links.
                    string serverFolder = System.Web.HttpContext.Current.Server.MapPath("~/MyDocuments/" + ClientName + "/" + record.EntryID.ToString());
                    if (System.IO.Directory.Exists(serverFolder))
                    {
                        body += "<br/><b>Attachments:</b><br/>";

                        string serverRootPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string webRootPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + ("/");
                        string webFolder = serverFolder.Replace(serverRootPath, webRootPath).Replace(@"\", @"/");

                        foreach (var child in await record.SentChatAttachmentSentChatFKs(""))
                        {
                            //check if file exists
                            if (child == null || !System.IO.File.Exists(Path.Combine(serverFolder, child.Filename)))
                                continue;

                            // Spaces that UrlEncode wrote as + are changed to %20, so "my
                            // note.txt" becomes "my%20note.txt" in the link.
                            string webFilePath = webFolder + "/" + HttpUtility.UrlEncode(child.Filename).Replace("+", "%20");
                            body += "<a href=\"" + webFilePath + "\" target=\"_blank\">" + webFilePath + "</a><br/>";
                        }

                        //cleanup
                        serverRootPath = null;
                        webRootPath = null;
                        webFolder = null;
                    }

                    //cleanup                    
                    serverFolder = null;
                }

                //do send email notification
                string toList = emailAddr;
                // The CC list comes from CommonBusinessLogic.GetUserEmail.
                string ccList = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toList, ccList, "", "", body,
                    "ENTRYFORM " + ClientName.ToUpper() + " <noreply@erp.example>",
                    true, "", new string[] { });

                toList = null;
                ccList = null;
                subject = null;
                body = null;
            }
            // This check is separate from the email branch, so a record can produce an SMS, an
            // email, both or neither.
            if (mobileNo != "")
            {
                //send sms notification 
                string smsMsg = "ERP: New SentChat#" + ClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, smsMsg, "", "SMART", "", "");

                smsMsg = null;
            }

            //cleanup
            emailAddr = null;
            mobileNo = null;
        }


    }
}
