/*
 * Four overloads of NotifyAfterPost send an email and/or an SMS after a case registrar, case
 * judge, case ruling or case ruling attachment record is created, edited or deleted. Each one asks
 * GetEmailSmsAddress for an address and a mobile number keyed by the record's table name and
 * EntryID, and each non-empty result turns on its own channel. The email is an HTML summary sent
 * from the looked-up address to the current user's address. The SMS names the record type and the
 * client and is sent after the email. The ruling overload adds links to the ruling's files under
 * the uploads folder, and the attachment overload mails nothing itself but calls the ruling
 * overload for its parent ruling.
 */
using ErpWeb.Services.MyCode;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(CaseRegistrar entry, Utils.CrudAction crudAction, string remarks, bool isBatch)
        {
            string callerSystem = ErpWeb.Services.MyCode.Utils.GetClientName();

            // Both start empty and are replaced by the tuple the lookup returns; whichever comes
            // back empty skips its channel below.
            string emailAddress = "";
            string mobile = "";

            (emailAddress, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                string emailMessage = "<b>Case Registrar</b>";

                emailMessage += "<br /> Unique Ref. Code: " + entry.EntryID.ToString() + "<br/>";

                // At most one of these three lines is added. Delete reads UpdatedBy just as Edit
                // does, and any other action adds no user line.
                if (crudAction == Utils.CrudAction.Create)
                    emailMessage += "Created By: " + entry.CreatedBy.ToString() + "<br /> ";

                if (crudAction == Utils.CrudAction.Edit)
                    emailMessage += "Edited By: " + entry.UpdatedBy.ToString() + "<br /> ";

                if (crudAction == Utils.CrudAction.Delete)
                    emailMessage += "Deleted By: " + entry.UpdatedBy.ToString() + "<br /> ";

                emailMessage += "<b>Judicial Case:</b> " + entry.JudicialCaseFK.ToString() + " <br /> ";

                emailMessage += "<b>Registrar:</b> " + entry.RegistrarFK.ToString() + " <br /> ";

                // The "MMM d, yyyy" format gives an abbreviated month, the day without a leading
                // zero and a four-digit year, using the current culture.
                emailMessage += "<b>Date Started:</b> " + entry.DateStarted.ToString("MMM d, yyyy") + " <br /> ";

                // DateStopped is nullable, and the line is left out while it is unset.
                if (entry.DateStopped != null)
                    emailMessage += "<b>Date Stopped:</b> " + entry.DateStopped.Value.ToString("MMM d, yyyy") + " <br /> ";

                // Only a null SysRef is skipped, so an empty string still prints the label.
                if (entry.SysRef != null) emailMessage += "<b>Sys. Reference:</b> " + entry.SysRef + " <br /> ";

                // The looked-up address becomes the sender and the signed-in user's address
                // becomes the sole recipient, with no Cc or Bcc.
                string emailFrom = emailAddress;

                string emailTo = await CommonBusinessLogic.GetUserEmail();
                string emailCc = "";
                string emailBcc = "";

                // The subject upper-cases the client name, so a client "abc" gives "Dotnet ERP:
                // ABC - Notification".
                await ErpWeb.Services.MyCode.Utils.SendMail(emailFrom, emailTo, emailCc, emailBcc, emailMessage,
                    "Dotnet ERP: " + callerSystem.ToUpper() + " - Notification", true);
            }

            if (mobile != "")
            {
                // The SMS carries only the record type and the client, not the EntryID or any
                // field values.
                string smsMessage = "RE CASE REGISTRAR, " + callerSystem + " LODGED";

                await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, smsMessage, "", "YOUR_SMS_API_KEY", "", "");
            }
        }

        /// <summary>
        /// Same flow as the registrar overload, but it lists JudgeFK and IsChairman in place of
        /// RegistrarFK.
        /// </summary>
        public static async Task NotifyAfterPost(CaseJudge entry, Utils.CrudAction crudAction, string remarks, bool isBatch)
        {
            string callerSystem = ErpWeb.Services.MyCode.Utils.GetClientName();

            string emailAddress = "";
            string mobile = "";

            (emailAddress, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                string emailMessage = "<b>Case Judge</b>";

                emailMessage += "<br /> Unique Ref. Code: " + entry.EntryID.ToString() + "<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    emailMessage += "Created By: " + entry.CreatedBy.ToString() + "<br /> ";

                if (crudAction == Utils.CrudAction.Edit)
                    emailMessage += "Edited By: " + entry.UpdatedBy.ToString() + "<br /> ";

                if (crudAction == Utils.CrudAction.Delete)
                    emailMessage += "Deleted By: " + entry.UpdatedBy.ToString() + "<br /> ";

                emailMessage += "<b>Judicial Case:</b> " + entry.JudicialCaseFK.ToString() + " <br /> ";

                // The foreign keys are printed as raw values, not as looked-up names.
                emailMessage += "<b>Judge:</b> " + entry.JudgeFK.ToString() + " <br /> ";

                emailMessage += "<b>Date Started:</b> " + entry.DateStarted.ToString("MMM d, yyyy") + " <br /> ";

                if (entry.DateStopped != null)
                    emailMessage += "<b>Date Stopped:</b> " + entry.DateStopped.Value.ToString("MMM d, yyyy") + " <br /> ";

                emailMessage += "<b>Is Chairman:</b> " + entry.IsChairman.ToString() + " <br /> ";

                if (entry.SysRef != null) emailMessage += "<b>Sys. Reference:</b> " + entry.SysRef + " <br /> ";

                string emailFrom = emailAddress;

                string emailTo = await CommonBusinessLogic.GetUserEmail();
                string emailCc = "";
                string emailBcc = "";

                await ErpWeb.Services.MyCode.Utils.SendMail(emailFrom, emailTo, emailCc, emailBcc, emailMessage,
                    "Dotnet ERP: " + callerSystem.ToUpper() + " - Notification", true);
            }

            if (mobile != "")
            {
                string smsMessage = "RE CASE JUDGE, " + callerSystem + " LODGED";

                await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, smsMessage, "", "YOUR_SMS_API_KEY", "", "");
            }
        }

        /// <summary>
        /// Same flow again, but it adds ruling fields and links to attachment files.
        /// </summary>
        public static async Task NotifyAfterPost(CaseRuling entry, Utils.CrudAction crudAction, string remarks, bool isBatch)
        {
            string callerSystem = ErpWeb.Services.MyCode.Utils.GetClientName();

            string emailAddress = "";
            string mobile = "";

            (emailAddress, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                string emailMessage = "<b>Case Ruling</b>";

                emailMessage += "<br /> Unique Ref. Code: " + entry.EntryID.ToString() + "<br/>";

                if (crudAction == Utils.CrudAction.Create)
                    emailMessage += "Created By: " + entry.CreatedBy.ToString() + "<br /> ";

                if (crudAction == Utils.CrudAction.Edit)
                    emailMessage += "Edited By: " + entry.UpdatedBy.ToString() + "<br /> ";

                if (crudAction == Utils.CrudAction.Delete)
                    emailMessage += "Deleted By: " + entry.UpdatedBy.ToString() + "<br /> ";

                emailMessage += "<b>Judicial Case:</b> " + entry.JudicialCaseFK.ToString() + " <br /> ";

                // CaseFilingFK is printed with the "n2" number format, so a value of 1234 appears
                // as "1,234.00" under an en-US culture.
                if (entry.CaseFilingFK != null) emailMessage += "<b>Case Filing:</b> " + entry.CaseFilingFK.Value.ToString("n2") + " <br /> ";

                emailMessage += "<b>Ruling By:</b> " + entry.RulingBy.ToString() + " <br /> ";

                emailMessage += "<b>Is Majority Ruling:</b> " + entry.IsMajorityRuling.ToString() + " <br /> ";

                if (entry.SysRef != null) emailMessage += "<b>Sys. Reference:</b> " + entry.SysRef + " <br /> ";

                // The ruling's attachment rows are fetched with the "Filename" argument, and the
                // file section is built only if at least one row exists.
                var fileAttachments = await entry.CaseRulingAttachmentCaseRulingFKs("Filename");

                if (fileAttachments.Any())
                {
                    // MapPath turns the virtual folder ~/uploads/{client}/{EntryID} into a disk
                    // path. If that folder does not exist, no file section is added even when rows
                    // exist.
                    String filePath = HttpContext.Current.Server.MapPath("~/uploads/" + callerSystem + "/" + entry.EntryID.ToString());

                    if (System.IO.Directory.Exists(filePath))
                    {
                        emailMessage += "<br /> <b> File(s) Attachment: </b>";

                        string fileRootPath = HttpContext.Current.Server.MapPath("~/");

                        // The root URL is built from the scheme and host of the current request,
                        // so this step needs a live HttpContext and the links point at whichever
                        // host served the request.
                        string fileRootUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // Swapping the site's disk root for the root URL and backslashes for
                        // slashes turns the folder into its web address, e.g. uploads\abc\42 under
                        // the root becomes uploads/abc/42 after the root URL.
                        string fileFolderPath = filePath.Replace(fileRootPath, fileRootUrl).Replace(@"\", "/");

                        // The rows are fetched a second time here. Null rows are skipped, and any
                        // row whose file is missing from the folder produces no link.
                        foreach (var fileAttachment in await entry.CaseRulingAttachmentCaseRulingFKs("Filename"))
                        {
                            if (fileAttachment != null)
                            {
                                if (System.IO.File.Exists(System.IO.Path.Combine(filePath, fileAttachment.Filename)))
                                {
                                    // UrlEncode writes spaces as "+", and replacing "+" with "%20"
                                    // makes "my file.pdf" become "my%20file.pdf" in the path.
                                    string fileAttachmentLink = fileFolderPath + "/" + HttpUtility.UrlEncode(fileAttachment.Filename).Replace("+", "%20");

                                    // Each link shows its own URL as the visible text and is
                                    // followed by a horizontal rule.
                                    emailMessage += "<a href='" + fileAttachmentLink + "' target='_blank'>" + fileAttachmentLink + "</a><br /> <hr />";
                                }
                            }
                        }
                    }

                    filePath = null;
                }

                string emailFrom = emailAddress;

                string emailTo = await CommonBusinessLogic.GetUserEmail();
                string emailCc = "";
                string emailBcc = "";

                await ErpWeb.Services.MyCode.Utils.SendMail(emailFrom, emailTo, emailCc, emailBcc, emailMessage,
                    "Dotnet ERP: " + callerSystem.ToUpper() + " - Notification", true);
            }

            if (mobile != "")
            {
                string smsMessage = "RE CASE RULING, " + callerSystem + " LODGED";

                await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, smsMessage, "", "YOUR_SMS_API_KEY", "", "");
            }
        }

        /// <summary>
        /// The attachment's own lookup only decides whether a mail goes out; the mail content comes
        /// from the parent ruling.
        /// </summary>
        public static async Task NotifyAfterPost(CaseRulingAttachment entry, Utils.CrudAction crudAction, string remarks, bool isBatch)
        {
            string callerSystem = ErpWeb.Services.MyCode.Utils.GetClientName();

            string emailAddress = "";
            string mobile = "";

            (emailAddress, mobile) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, mobile);

            if (emailAddress != "")
            {
                // Only a positive parent id leads to a mail. The ruling overload then runs its own
                // lookup on the ruling's table, so the parent's addresses decide who receives the
                // mail and the attachment links. That lookup may also send the ruling's SMS.
                if (entry.CaseRulingFK > 0)
                {
                    await NotifyAfterPost(entry.CaseRulingCaseRulingFK, crudAction, remarks, isBatch);
                }
            }

            if (mobile != "")
            {
                // This SMS is sent whenever the attachment's own lookup returns a mobile number,
                // independent of the email branch above.
                string smsMessage = "RE CASE RULING ATTACHMENT, " + callerSystem + " LODGED";

                await ErpWeb.Services.MyCode.Utils.SendSMS(mobile, smsMessage, "", "YOUR_SMS_API_KEY", "", "");
            }
        }
    }
}
