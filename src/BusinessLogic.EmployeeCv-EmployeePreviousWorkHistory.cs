/*
 * Builds and sends notifications when an employee CV, guarantor or previous work history record is
 * created, edited or deleted. Each of the three methods looks up an email address and an SMS
 * number for the record's table and entry ID, and builds an HTML email body from the record's
 * fields. It then appends links to those attachment files that exist on disk and sends the mail
 * together with the current user's email. A short fixed SMS goes out separately when a number is
 * found. The methods share no state, but each reads HttpContext.Current to map folders and form
 * links, so they need a live web request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using _Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The crudAction only decides which audit line appears. Create shows CreatedBy, while Edit
        /// and Delete both show UpdatedBy, labelled differently.
        /// </summary>
        public static async Task EmailSmsOnDetailsCvChangeAsync(EmployeeCv o, _Utils.CrudAction crudAction)
        {
            // The client name is used three times: in the attachment folder path, in the email
            // subject (upper-cased) and in the SMS text.
            string client_ = _Utils.GetClientName();

            // Fetch Details
            string emailAddress = "", smsNo = "";
            (emailAddress, smsNo) = await _Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, smsNo);

            // The email and SMS branches are independent. Either, both or neither may run,
            // depending on what the lookup returned.
            if (emailAddress != "")
            {
                // Send Email
                string body = "";

                body = "<b>Employee CV Record Details</b><br><br>";
                body = body + "<b>Entry ID:</b> " + o.EntryID.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Create) body = body + "<b>Created By:</b> " + o.CreatedBy.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Edit) body = body + "<b>Updated By:</b> " + o.UpdatedBy.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Delete) body = body + "<b>Deleted By:</b> " + o.UpdatedBy.ToString() + "<br>";
                // The employee is shown as the foreign key and the name, separated by "/". The
                // middle name and its trailing space are added only when MiddleName is non-null,
                // so a missing middle name leaves a single space between the first and last names.
                // Each name part is HTML-encoded because the body is sent as HTML.
                body = body + "<b>Employee:</b> " + o.EmployeeFK.ToString() + "/" + HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.FirstName) + " " + (o.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.LastName) + "<br>";
                body = body + "<b>CV Date:</b> " + o.CvDate.ToString("dd-MM-yyyy") + "<br>";
                // Notes and SysRef lines are omitted entirely when null, rather than printed
                // empty.
                if (o.Notes != null) body = body + "<b>Notes:</b> " + HttpUtility.HtmlEncode(o.Notes) + "<br>";
                if (o.SysRef != null) body = body + "<b>Document Reference:</b> " + HttpUtility.HtmlEncode(o.SysRef) + "<br>";

                // This first fetch only tests whether any attachment records exist. The list is
                // fetched again inside the folder check before it is iterated.
                ICollection<Models.EmployeeCvAttachment> oAttachment_C = await o.EmployeeCvAttachmentEmployeeCvFKs();

                if (oAttachment_C.Any())
                {
                    oAttachment_C = null;

                    // Attachment files are looked for in a per-record folder built from the client
                    // name and the entry ID under the site's attachment root.
                    var folderPath = HttpContext.Current.Server.MapPath(@"~/300_Attachments/855/" + client_ + "/" + o.EntryID.ToString());

                    // If the folder is missing, no Attachments heading is written, even when
                    // attachment records exist.
                    if (Directory.Exists(folderPath))
                    {
                        body += "<br><b><u>Attachments</u></b>";

                        var folderPath_MapPath = HttpContext.Current.Server.MapPath(@"~");

                        string now_url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var folderPath_Url = folderPath.Replace(folderPath_MapPath, now_url).Replace(@"\", "/");

                        ICollection<Models.EmployeeCvAttachment> oAttachment = await o.EmployeeCvAttachmentEmployeeCvFKs();

                        foreach (var item in oAttachment)
                        {
                            if (item == null) continue;

                            // Records whose file is not present in the folder are skipped
                            // silently, so the email lists only files that can actually be served.
                            if (!System.IO.File.Exists(Path.Combine(folderPath, item.Filename))) continue;

                            // UrlEncode writes spaces as "+" and a literal "+" as "%2b", so
                            // swapping "+" for "%20" afterwards yields path-style spaces. For
                            // example, "my file+1.pdf" becomes "my+file%2b1.pdf" and then
                            // "my%20file%2b1.pdf".
                            var filePath = folderPath_Url + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                            // The same URL is used as the href, the tooltip and the visible link
                            // text.
                            body = body + "<br><a href=\"" + filePath + "\" title=\"" + filePath + "\">" + filePath + "</a>";

                            filePath = null;
                        }

                        folderPath_MapPath = null;

                        now_url = null;

                        folderPath_Url = null;
                    }

                    folderPath = null;
                }

                string _EMail = emailAddress;

                string TranEmail_ = await CommonBusinessLogic.GetUserEmail();

                // The body is HTML, and the subject ends with the entity name so recipients can
                // tell the three notification types apart.
                await _Utils.SendMail(_EMail, TranEmail_, "", "", body, "ERP Notifications - Tran - " + client_.ToUpper() + " - EMPLOYEE CV", true, "", Array.Empty<string>());

                _EMail = null;

                TranEmail_ = null;

                body = null;
            }

            // The SMS carries only the client and entity name, not any record details.
            if (smsNo != "")
            {
                // Send SMS
                await _Utils.SendSMS(smsNo, "ERP Notifications - " + client_ + " - Employee CV", "", "TRANSFER", "", "");
            }
        }

        /// <summary>
        /// This follows the same steps as the CV notification but adds guarantor and verification
        /// lines, and uses the guarantor attachment folder and records.
        /// </summary>
        public static async Task EmailSmsOnDetailsGuarantorChangeAsync(EmployeeGuarantor o, _Utils.CrudAction crudAction, string VerifiedStatus, bool VerifiedInd)
        {
            string client_ = _Utils.GetClientName();

            // Fetch Details
            string emailAddress = "", smsNo = "";
            (emailAddress, smsNo) = await _Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, smsNo);

            if (emailAddress != "")
            {
                // Send Email
                string body = "";

                body = "<b>Employee Guarantor Record Details</b><br><br>";
                body = body + "<b>Entry ID:</b> " + o.EntryID.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Create) body = body + "<b>Created By:</b> " + o.CreatedBy.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Edit) body = body + "<b>Updated By:</b> " + o.UpdatedBy.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Delete) body = body + "<b>Deleted By:</b> " + o.UpdatedBy.ToString() + "<br>";
                body = body + "<b>Employee:</b> " + o.EmployeeFK.ToString() + "/" + HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.FirstName) + " " + (o.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.LastName) + "<br>";
                // The guarantor's display name comes from CommonBusinessLogic.CustomerFullName on
                // the NoncorporateGuarantor navigation. It is encoded before it is inserted into
                // the HTML.
                body = body + "<b>Guarantor:</b> " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(o.NoncorporateGuarantor)) + "<br>";
                // The line appears only when the VerifiedBy key is set. The name itself is taken
                // from the NoncorporateVerifiedBy navigation.
                if (o.VerifiedBy != null) body = body + "<b>Verified By:</b> " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(o.NoncorporateVerifiedBy)) + "<br>";
                // VerifiedOn is nullable. After the null check, it is formatted as two-digit day,
                // two-digit month and four-digit year.
                if (o.VerifiedOn != null) body = body + "<b>Verified On:</b> " + o.VerifiedOn?.ToString("dd-MM-yyyy") + "<br>";
                if (o.SysRef != null) body = body + "<b>Document Reference:</b> " + HttpUtility.HtmlEncode(o.SysRef) + "<br>";

                ICollection<Models.EmployeeGuarantorAttachment> oAttachment_G = await o.EmployeeGuarantorAttachmentEmployeeGuarantorFKs();

                if (oAttachment_G.Any())
                {
                    oAttachment_G = null;

                    // Guarantor attachments use their own numbered subfolder, followed by the
                    // client name and entry ID.
                    var folderPath = HttpContext.Current.Server.MapPath(@"~/300_Attachments/835/" + client_ + "/" + o.EntryID.ToString());

                    if (Directory.Exists(folderPath))
                    {
                        body += "<br><b><u>Attachments</u></b>";

                        var folderPath_MapPath = HttpContext.Current.Server.MapPath(@"~");

                        string now_url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        var folderPath_Url = folderPath.Replace(folderPath_MapPath, now_url).Replace(@"\", "/");

                        ICollection<Models.EmployeeGuarantorAttachment> oAttachment = await o.EmployeeGuarantorAttachmentEmployeeGuarantorFKs();

                        foreach (var item in oAttachment)
                        {
                            if (item == null) continue;

                            // As with CV attachments, records without a matching file on disk add
                            // no link.
                            if (!System.IO.File.Exists(Path.Combine(folderPath, item.Filename))) continue;

                            var filePath = folderPath_Url + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                            body = body + "<br><a href=\"" + filePath + "\" title=\"" + filePath + "\">" + filePath + "</a>";

                            filePath = null;
                        }

                        folderPath_MapPath = null;

                        now_url = null;

                        folderPath_Url = null;
                    }

                    folderPath = null;
                }

                string _EMail = emailAddress;

                string TranEmail_ = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix identifies guarantor notifications.
                await _Utils.SendMail(_EMail, TranEmail_, "", "", body, "ERP Notifications - Tran - " + client_.ToUpper() + " - EMPLOYEE GUARANTOR", true, "", Array.Empty<string>());

                _EMail = null;

                TranEmail_ = null;

                body = null;
            }

            if (smsNo != "")
            {
                // Send SMS
                await _Utils.SendSMS(smsNo, "ERP Notifications - " + client_ + " - Employee Guarantor", "", "TRANSFER", "", "");
            }
        }

        /// <summary>
        /// This mirrors the guarantor notification for previous work history records, without a
        /// guarantor line, and reads previous work history attachments.
        /// </summary>
        public static async Task EmailSmsOnDetailsPreviousWorkHistoryChangeAsync(EmployeePreviousWorkHistory o, _Utils.CrudAction crudAction, string VerifiedStatus, bool VerifiedInd)
        {
            string client_ = _Utils.GetClientName();

            // Fetch Details
            string emailAddress = "", smsNo = "";
            (emailAddress, smsNo) = await _Utils.GetEmailSmsAddress(o._TableName, o.EntryID, emailAddress, smsNo);

            if (emailAddress != "")
            {
                // Send Email
                string body = "";

                body = "<b>Employee Previous Work History Record Details</b><br><br>";
                body = body + "<b>Entry ID:</b> " + o.EntryID.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Create) body = body + "<b>Created By:</b> " + o.CreatedBy.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Edit) body = body + "<b>Updated By:</b> " + o.UpdatedBy.ToString() + "<br>";
                if (crudAction == _Utils.CrudAction.Delete) body = body + "<b>Deleted By:</b> " + o.UpdatedBy.ToString() + "<br>";
                // Here the employee key and name are separated by " - " instead of "/".
                body = body + "<b>Employee:</b> " + o.EmployeeFK.ToString() + " - " + HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.FirstName) + " " + (o.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(o.EmployeeEmployeeFK.LastName) + "<br>";
                if (o.VerifiedBy != null) body = body + "<b>Verified By:</b> " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(o.NoncorporateVerifiedBy)) + "<br>";
                if (o.VerifiedOn != null) body = body + "<b>Verified On:</b> " + o.VerifiedOn?.ToString("dd-MM-yyyy") + "<br>";
                if (o.SysRef != null) body = body + "<b>Document Reference:</b> " + HttpUtility.HtmlEncode(o.SysRef) + "<br>";

                // The presence check and the later iteration each fetch the attachment records
                // separately.
                ICollection<Models.EmployeePreviousWorkHistoryAttachment> oAttachment_I = await o.EmployeePreviousWorkHistoryAttachmentEmployeePreviousWorkHistoryFKs();

                if (oAttachment_I.Any())
                {
                    oAttachment_I = null;

                    // This folder path is built in a different arrangement from the CV and
                    // guarantor paths, so any links produced follow whatever physical path this
                    // expression yields.
                    var folderPath = HttpContext.Current.Server.MapPath(@"~/300_Attachments/" + client_ + @"/843" + o.EntryID.ToString());

                    if (Directory.Exists(folderPath))
                    {
                        body += "<br><b><u>Attachments</u></b>";

                        var folderPath_MapPath = HttpContext.Current.Server.MapPath(@"~");

                        string now_url = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        // The URL is derived from the mapped folder path in the same way as for
                        // the other record types.
                        var folderPath_Url = folderPath.Replace(folderPath_MapPath, now_url).Replace(@"\", "/");

                        ICollection<Models.EmployeePreviousWorkHistoryAttachment> oAttachment = await o.EmployeePreviousWorkHistoryAttachmentEmployeePreviousWorkHistoryFKs();

                        foreach (var item in oAttachment)
                        {
                            if (item == null) continue;

                            if (!System.IO.File.Exists(Path.Combine(folderPath, item.Filename))) continue;

                            // Filenames are encoded the same way, with "+" replaced by "%20" after
                            // UrlEncode.
                            var filePath = folderPath_Url + "/" + System.Web.HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");

                            body = body + "<br><a href=\"" + filePath + "\" title=\"" + filePath + "\">" + filePath + "</a>";

                            filePath = null;
                        }

                        folderPath_MapPath = null;

                        now_url = null;

                        folderPath_Url = null;
                    }

                    folderPath = null;
                }

                string _EMail = emailAddress;

                string TranEmail_ = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix identifies previous work history notifications.
                await _Utils.SendMail(_EMail, TranEmail_, "", "", body, "ERP Notifications - Tran - " + client_.ToUpper() + " - EMPLOYEE PREVIOUS WORK HISTORY", true, "", Array.Empty<string>());

                _EMail = null;

                TranEmail_ = null;

                body = null;
            }

            // The SMS is sent even when no email address was found, as long as a number was
            // returned.
            if (smsNo != "")
            {
                // Send SMS
                await _Utils.SendSMS(smsNo, "ERP Notifications - " + client_ + " - Employee Previous Work History", "", "TRANSFER", "", "");
            }
        }
    }
}
