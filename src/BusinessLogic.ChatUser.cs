/*
 * Sends a change notification for a ChatUser record. It first looks up an email address and a
 * mobile number for the record's table and EntryID. If the email address is not empty, it builds
 * an HTML email; if the mobile number is not empty, it sends a short SMS, and each check is made
 * on its own. The email lists the audit user for the CrudAction, the record's fields, and links to
 * any attachment files found on disk. Paths and URLs are read from HttpContext.Current, so the
 * method needs a live ASP.NET request.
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
        public static async Task sendChatUserEmail(ChatUser record, ErpWeb.Services.MyCode.Utils.CrudAction ca, string password, bool sendLoginInformation)
        {
            // The client name is used in three places: the attachment folder path, the sender
            // string and the SMS text.
            string ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();

            //send notification email
            string emailAddr = "";
            string mobileNo = "";
            (emailAddr, mobileNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddr, mobileNo);
            if (emailAddr != "")
            {
                //send notification email
                string subject = "[ENTRYFORM] ";
                // At most one of these checks matches, so Create gives "[ENTRYFORM] NEW ChatUser",
                // and any other action leaves no verb in the subject.
                if (ca == CrudAction.Create) subject += "NEW ";
                if (ca == CrudAction.Edit) subject += "UPDATE ";
                if (ca == CrudAction.Delete) subject += "DELETION ";
                subject += "ChatUser";

                string body = "<b>Entryform: </b> ChatUser<br/><br/>";
                body += "<b>EntryID: </b>" + record.EntryID.ToString() + "<br/>";
                // One audit line is added for Create, Edit or Delete, and none for any other
                // action.
                if (ca==ErpWeb.Services.MyCode.Utils.CrudAction.Create) body += "<b>CreatedBy: </b>" + record.CreatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) body += "<b>UpdatedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";
                if (ca == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) body += "<b>DeletedBy: </b>" + record.UpdatedBy.ToString() + "<br/>";

                // Free-text values are HTML-encoded so characters such as < or & show as text in
                // the HTML body, while numbers and dates are formatted and need no encoding.
                body += "<b>Username: </b>" + HttpUtility.HtmlEncode(record.Username) + "<br/>";
                body += "<b>EmailAddress: </b>" + HttpUtility.HtmlEncode(record.EmailAddress) + "<br/>";

                // Optional fields are listed only when set; format "0" prints a number with no
                // decimal places.
                if (record.NoncorporateFK.HasValue) body += "<b>NoncorporateFK: </b>" + record.NoncorporateFK.Value.ToString("0") + "<br/>";
                if (record.SysRef != null) body += "<b>SysRef: </b>" + HttpUtility.HtmlEncode(record.SysRef) + "<br/>";
                if (record.Gender != null) body += "<b>Gender: </b>" + HttpUtility.HtmlEncode(record.Gender) + "<br/>";
                if (record.Birthdate.HasValue) body += "<b>Birthdate: </b>" + record.Birthdate.Value.ToString("yyyy-MM-dd") + "<br/>";

                //attach files
                var childs = await record.ChatUserAttachmentChatUserFKs("");
                // This query only decides whether to look for files; the same query runs again
                // below to drive the loop.
                if (childs.Any())
                {
                    //clear child list to avoid re-entrance in processing child record
                    childs = null;

                    // Files are expected in ~/MyDocuments/<client>/<EntryID>; if that folder does
                    // not exist, no Attachments section is written even when child rows exist.
                    string serverFolder = System.Web.HttpContext.Current.Server.MapPath("~/MyDocuments/" + ClientName + "/" + record.EntryID.ToString());
                    if (System.IO.Directory.Exists(serverFolder))
                    {
                        body += "<br/><b>Attachments:</b><br/>";

                        string serverRootPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        string webRootPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + ("/");
                        string webFolder = serverFolder.Replace(serverRootPath, webRootPath).Replace(@"\", @"/");

                        foreach (var child in await record.ChatUserAttachmentChatUserFKs(""))
                        {
                            //check if file exists
                            if (child == null || !System.IO.File.Exists(Path.Combine(serverFolder, child.Filename)))
                                continue;

                            // UrlEncode writes a space as +, which is replaced by %20 for use in a
                            // path, so "a b.pdf" becomes "a%20b.pdf"; a literal + in a name was
                            // already encoded as %2b and is left alone.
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
                // The address returned by CommonBusinessLogic.GetUserEmail goes on the CC line
                // next to the looked-up recipient.
                string ccList = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(toList, ccList, "", "", body,
                    "ENTRYFORM " + ClientName.ToUpper() + " <noreply@erp.example>",
                    true, "", new string[] { });

                toList = null;
                ccList = null;
                subject = null;
                body = null;
            }
            // The SMS carries only the entity name and the client name, not the record's fields.
            if (mobileNo != "")
            {
                //send sms notification 
                string smsMsg = "ERP: New ChatUser#" + ClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(mobileNo, smsMsg, "", "SMART", "", "");

                smsMsg = null;
            }

            //cleanup
            emailAddr = null;
            mobileNo = null;
        }


    }
}
