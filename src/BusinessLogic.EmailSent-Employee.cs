/*
 * Sends CRUD notifications for sent emails, email templates, emergency reports and employees. Each
 * method gets a mail address and a mobile number for the record's table and EntryID from
 * GetEmailSmsAddress. When the address is non-empty, it builds an HTML summary, picks a subject
 * from the action and mails it from the current user's address. It separately sends a fixed SMS
 * when the number is non-empty. Three of the methods add links to attachment files found in a
 * per-client folder keyed by EntryID, and map the disk path to a URL from the current request, so
 * they need a live HttpContext.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

using System.Web.UI;
using System.Web.Security;
using ErpWeb.Services.MyCode;
using System.Web;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the summary for a sent email, including the sent time and links to attachment
        /// files that exist on disk.
        /// </summary>
        public async static Task EmailSent(EmailSent EmailSent, MyCode.Utils.CrudAction Action)
        {
            string ClientName = MyCode.Utils.GetClientName(); string EmailTo = ""; string MobileNo = "";
            (EmailTo, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(EmailSent._TableName, EmailSent.EntryID, EmailTo, MobileNo);
            // An empty address after the lookup skips the whole mail block. The SMS check below
            // still runs.
            if (EmailTo != "")
            {
                string Subject = "";
                // Create, Edit and Delete each set their own subject suffix. Any other action
                // leaves the subject empty.
                if (Action == MyCode.Utils.CrudAction.Create) { Subject = "NEW EMAIL RECIEVED"; };
                if (Action == MyCode.Utils.CrudAction.Edit) { Subject = "EMAIL UPDATED"; };
                if (Action == MyCode.Utils.CrudAction.Delete) { Subject = "EMAIL DELETED"; };

                // Create the HTML Body
                string SBodHTML = "";

                // Basic Details
                SBodHTML += "<b>PRIMARY KEY:</b> " + EmailSent.EntryID.ToString() + "<br>";
                // Only one audit line is written. Edit and Delete both read UpdatedBy and differ
                // only in the label.
                if (Action == MyCode.Utils.CrudAction.Create) SBodHTML += "<b>ENTRY BY:</b> " + EmailSent.CreatedBy.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Edit) SBodHTML += "<b>UPDATE BY:</b> " + EmailSent.UpdatedBy.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Delete) SBodHTML += "<b>DELETED BY:</b> " + EmailSent.UpdatedBy.ToString() + "<br>";

                // Field Frieldly Display
                SBodHTML += "<b>TENANTFK:</b> " + EmailSent.NoncorporateFK.ToString() + "<br>";
                // EmailID is always printed. The other address fields below appear only when they
                // are non-null, and each is HTML-encoded.
                SBodHTML += "<b>EMAIL ID:</b> " + HttpUtility.HtmlEncode(EmailSent.EmailID) + "<br>";
                if (EmailSent.EmailTo != null) SBodHTML += "<b>EMAIL TO:</b> " + HttpUtility.HtmlEncode(EmailSent.EmailTo) + "<br>";
                if (EmailSent.EmailFrom != null) SBodHTML += "<b>EMAIL FROM:</b> " + HttpUtility.HtmlEncode(EmailSent.EmailFrom) + "<br>";
                if (EmailSent.EmailCc != null) SBodHTML += "<b>EMAIL CC:</b> " + HttpUtility.HtmlEncode(EmailSent.EmailCc) + "<br>";
                if (EmailSent.EmailBcc != null) SBodHTML += "<b>EMAIL BCC:</b> " + HttpUtility.HtmlEncode(EmailSent.EmailBcc) + "<br>";
                // The format mixes a 24-hour hour with an AM/PM marker, so 14:05:09 prints as
                // 14:05:09 PM.
                if (EmailSent.SentOn != null) SBodHTML += "<b>SENT ON:</b> " + EmailSent.SentOn.Value.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br>";
                SBodHTML += "<b>EMAIL SUBJECT:</b> " + HttpUtility.HtmlEncode(EmailSent.Subject) + "<br>";
                // The body is added as-is, without encoding and whatever IsPlaintext says, so any
                // markup in it renders in the notification.
                if (EmailSent.Body != null) SBodHTML += "<b>EMAIL BODY:</b> " + EmailSent.Body + "<br>";
                SBodHTML += "<b>IS PLAINTEXT:</b> " + EmailSent.IsPlaintext.ToString() + "<br>";
                if (EmailSent.EmailFolderFK != null) SBodHTML += "<b>EMAIL FOLDER:</b> " + EmailSent.EmailFolderFK.Value.ToString("d") + "<br>";
                if (EmailSent.SysRef != null) SBodHTML += "<b>SYS REF:</b> " + HttpUtility.HtmlEncode(EmailSent.SysRef) + "<br>";


                // Update Attachments
                var Attachments = await EmailSent.EmailSentAttachmentEmailSentFKs();
                // The first fetch only decides whether attachments exist. The heading is added
                // whenever rows exist, even if no folder is found on disk.
                if (Attachments.Any())
                {
                    SBodHTML += "<div style='background-color: #888888; color: #FFFFFF;'></br></br><center><b>ATTACHMENTS</b></center>";
                    Attachments = null;

                    // Generate the Application Referance URL
                    var FolderSavePath = HttpContext.Current.Server.MapPath("/Images/" + ClientName + "/Attachments/Email/" + EmailSent.EntryID);
                    if (System.IO.Directory.Exists(FolderSavePath))
                    {
                        SBodHTML += "</div>";
                        var MapPath = HttpContext.Current.Server.MapPath("~/");
                        var ApplicationRef = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // Replacing the mapped application root with the request's scheme and
                        // authority turns the disk path into a URL, and backslashes become
                        // slashes. This only works when the folder path starts with exactly the
                        // mapped root string.
                        var FolderUrl = FolderSavePath.Replace(MapPath, ApplicationRef).Replace(@"\", "/");
                        // The rows are fetched again because the first list was set to null.
                        foreach (var File in await EmailSent.EmailSentAttachmentEmailSentFKs())
                        {
                            // A null row or a file that is no longer on disk is skipped without
                            // any message.
                            if (File == null || !System.IO.File.Exists(System.IO.Path.Combine(FolderSavePath, File.Filename))) continue;
                            // UrlEncode writes spaces as '+'; replacing them with %20 keeps the
                            // file name valid in a URL path.
                            string fileurl = FolderUrl + "/" + HttpUtility.UrlEncode(File.Filename).Replace("+", "%20");
                            // Each existing file adds one line, with the same URL used as both the
                            // link target and the visible text.
                            SBodHTML = SBodHTML + "1. '<a href='" + fileurl + "'>'" + fileurl + "'</a>''</br>";
                            fileurl = null;
                        }
                        MapPath = null; ApplicationRef = null; FolderUrl = null;
                    }
                    FolderSavePath = null;
                }

                // Send Nofication
                await MyCode.Utils.SendMail(EmailTo, await CommonBusinessLogic.GetUserEmail(), "", "", SBodHTML, "ERPP-ANDROID: " + ClientName.ToUpper() + " " + Subject, true);
                // The locals are cleared once the mail has been sent.
                EmailTo = null; Subject = null; SBodHTML = null;
            }

            // The SMS sends fixed text with the client name plus
            // Global.GlobalLocalMobileNoNotRecordHaveMobileNo and empty strings as extra
            // arguments. No record fields are included.
            if (MobileNo != "")
            {
                // SMS Template
                await MyCode.Utils.SendSMS(MobileNo, "SMS is pushed to SMS Gateway for testing by " + ClientName + ".", "", Global.GlobalLocalMobileNoNotRecordHaveMobileNo, "", "");
            }
            ClientName = null; MobileNo = null;
        }

        /// <summary>
        /// Works the same way as EmailSent with the same subject texts, but prints the template
        /// name instead of a sent time and adds no attachment links.
        /// </summary>
        public async static Task EmailTemplate(EmailTemplate EmailTemplate, MyCode.Utils.CrudAction Action, string BodyMsg = "", bool BodyRaw = false)
        {
            string ClientName = MyCode.Utils.GetClientName(); string EmailTo = ""; string MobileNo = "";
            (EmailTo, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(EmailTemplate._TableName, EmailTemplate.EntryID, EmailTo, MobileNo);
            if (EmailTo != "")
            {
                string Subject = "";
                if (Action == MyCode.Utils.CrudAction.Create) { Subject = "NEW EMAIL RECIEVED"; };
                if (Action == MyCode.Utils.CrudAction.Edit) { Subject = "EMAIL UPDATED"; };
                if (Action == MyCode.Utils.CrudAction.Delete) { Subject = "EMAIL DELETED"; };

                // Create the HTML Body
                string SBodHTML = "";

                // Basic Details
                SBodHTML += "<b>PRIMARY KEY:</b> " + EmailTemplate.EntryID.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Create) SBodHTML += "<b>ENTRY BY:</b> " + EmailTemplate.CreatedBy.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Edit) SBodHTML += "<b>UPDATE BY:</b> " + EmailTemplate.UpdatedBy.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Delete) SBodHTML += "<b>DELETED BY:</b> " + EmailTemplate.UpdatedBy.ToString() + "<br>";

                // Field Frieldly Display
                SBodHTML += "<b>TENANTFK:</b> " + EmailTemplate.NoncorporateFK.ToString() + "<br>";
                SBodHTML += "<b>EMAIL ID:</b> " + HttpUtility.HtmlEncode(EmailTemplate.EmailID) + "<br>";
                if (EmailTemplate.EmailTo != null) SBodHTML += "<b>EMAIL TO:</b> " + HttpUtility.HtmlEncode(EmailTemplate.EmailTo) + "<br>";
                if (EmailTemplate.EmailFrom != null) SBodHTML += "<b>EMAIL FROM:</b> " + HttpUtility.HtmlEncode(EmailTemplate.EmailFrom) + "<br>";
                if (EmailTemplate.EmailCc != null) SBodHTML += "<b>EMAIL CC:</b> " + HttpUtility.HtmlEncode(EmailTemplate.EmailCc) + "<br>";
                if (EmailTemplate.EmailBcc != null) SBodHTML += "<b>EMAIL BCC:</b> " + HttpUtility.HtmlEncode(EmailTemplate.EmailBcc) + "<br>";
                SBodHTML += "<b>EMAIL SUBJECT:</b> " + HttpUtility.HtmlEncode(EmailTemplate.Subject) + "<br>";
                if (EmailTemplate.Body != null) SBodHTML += "<b>EMAIL BODY:</b> " + EmailTemplate.Body + "<br>";
                SBodHTML += "<b>IS PLAINTEXT:</b> " + EmailTemplate.IsPlaintext.ToString() + "<br>";
                if (EmailTemplate.EmailFolderFK != null) SBodHTML += "<b>EMAIL FOLDER:</b> " + EmailTemplate.EmailFolderFK.Value.ToString("d") + "<br>";
                // The template name is always printed and HTML-encoded, and is placed after the
                // folder key.
                SBodHTML += "<b>TEMPLATE NAME:</b> " + HttpUtility.HtmlEncode(EmailTemplate.TemplateName) + "<br>";
                if (EmailTemplate.SysRef != null) SBodHTML += "<b>SYS REF:</b> " + HttpUtility.HtmlEncode(EmailTemplate.SysRef) + "<br>";

                // Send Nofication
                await MyCode.Utils.SendMail(EmailTo, await CommonBusinessLogic.GetUserEmail(), "", "", SBodHTML, "ERPP-ANDROID: " + ClientName.ToUpper() + " " + Subject, true);
                EmailTo = null; Subject = null; SBodHTML = null;
            }

            if (MobileNo != "")
            {
                // SMS Template
                await MyCode.Utils.SendSMS(MobileNo, "SMS is pushed to SMS Gateway for testing by " + ClientName + ".", "", Global.GlobalLocalMobileNoNotRecordHaveMobileNo, "", "");
            }
            ClientName = null; MobileNo = null;
        }

        /// <summary>
        /// Summarises an emergency report and links its attachment files, using the report
        /// subjects.
        /// </summary>
        public async static Task EmergencyReport(EmergencyReport EmergencyReport, MyCode.Utils.CrudAction Action, string BodyMsg = "", bool BodyRaw = false)
        {
            string ClientName = MyCode.Utils.GetClientName(); string EmailTo = ""; string MobileNo = "";
            (EmailTo, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(EmergencyReport._TableName, EmergencyReport.EntryID, EmailTo, MobileNo);
            if (EmailTo != "")
            {
                string Subject = "";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { Subject = "NEW REPORT"; };
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { Subject = "REPORT UPDATED"; };
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { Subject = "REPORT DELETED"; };

                // Create the HTML Body
                string SBodHTML = "";

                // Basic Details
                SBodHTML += "<b>PRIMARY KEY:</b> " + EmergencyReport.EntryID.ToString() + "<br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) SBodHTML += "<b>ENTRY BY:</b> " + EmergencyReport.CreatedBy.ToString() + "<br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) SBodHTML += "<b>UPDATE BY:</b> " + EmergencyReport.UpdatedBy.ToString() + "<br>";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) SBodHTML += "<b>DELETED BY:</b> " + EmergencyReport.UpdatedBy.ToString() + "<br>";

                // Field Frieldly Display
                SBodHTML += "<b>TENANTFK:</b> " + EmergencyReport.NonCorporateFK.ToString() + "<br>";
                // ReportedBy and EmergencyLocation are turned into text with ToString before
                // encoding, so they print whatever their ToString returns.
                SBodHTML += "<b>REPORTED BY:</b> " + HttpUtility.HtmlEncode(EmergencyReport.ReportedBy.ToString()) + "<br>";
                // The emergency date is read with no null check, so it always prints. The police
                // report date below prints only when it has a value.
                SBodHTML += "<b>EMERGENCY DATE:</b> " + EmergencyReport.EmergencyDate.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br>";
                SBodHTML += "<b>EMERGENCY LOCATION:</b> " + HttpUtility.HtmlEncode(EmergencyReport.EmergencyLocation.ToString()) + "<br>";
                if (EmergencyReport.PoliceReportDate != null) SBodHTML += "<b>POLICE REPORT DATE:</b> " + EmergencyReport.PoliceReportDate.Value.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br>";
                if (EmergencyReport.SysRef != null) SBodHTML += "<b>SYS REF:</b> " + HttpUtility.HtmlEncode(EmergencyReport.SysRef) + "<br>";


                // Update Attachments
                var Attachments = await EmergencyReport.EmergencyReportAttachmentEmergencyReportFKs();
                if (Attachments.Any())
                {
                    SBodHTML += "<div style='background-color: #888888; color: #FFFFFF;'></br></br><center><b>ATTACHMENTS</b></center>";
                    Attachments = null;

                    // Generate the Application Referance URL
                    var FolderSavePath = HttpContext.Current.Server.MapPath(Global.ConstIMGFolder + ClientName + @"/Attachments/EmergencyReport/" + EmergencyReport.EntryID.ToString());
                    if (System.IO.Directory.Exists(FolderSavePath))
                    {
                        SBodHTML += "</div>";
                        var MapPath = HttpContext.Current.Server.MapPath("~/");
                        var ApplicationRef = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var FolderUrl = FolderSavePath.Replace(MapPath, ApplicationRef).Replace(@"\", "/");
                        // The rows are fetched again here because the earlier list was set to
                        // null.
                        foreach (var File in await EmergencyReport.EmergencyReportAttachmentEmergencyReportFKs())
                        {
                            if (File == null || !System.IO.File.Exists(System.IO.Path.Combine(FolderSavePath, File.Filename))) continue;
                            string fileurl = FolderUrl + "/" + HttpUtility.UrlEncode(File.Filename).Replace("+", "%20");
                            SBodHTML = SBodHTML + "1. '<a href='" + fileurl + "'>'" + fileurl + "'</a>''</br>";
                            fileurl = null;
                        }
                        MapPath = null; ApplicationRef = null; FolderUrl = null;
                    }
                    FolderSavePath = null;
                }

                // Send Nofication
                await MyCode.Utils.SendMail(EmailTo, await CommonBusinessLogic.GetUserEmail(), "", "", SBodHTML,  "ERPP-ANDROID: " + ClientName.ToUpper() + Subject, true);
                EmailTo = null; Subject = null; SBodHTML = null;
            }

            if (MobileNo != "")
            {
                // SMS Template
                await MyCode.Utils.SendSMS(MobileNo, "SMS is pushed to SMS Gateway for testing by " + ClientName + ".", "", Global.GlobalLocalMobileNoNotRecordHaveMobileNo, "", "");
            }
            ClientName = null; MobileNo = null;
        }

        /// <summary>
        /// Summarises an employee record and links its attachment files, using the employee
        /// subjects.
        /// </summary>
        public async static Task Employee(Employee Employee, MyCode.Utils.CrudAction Action, string BodyMsg = "", bool BodyRaw = false)
        {
            string ClientName = MyCode.Utils.GetClientName(); string EmailTo = ""; string MobileNo = "";
            (EmailTo, MobileNo) = await MyCode.Utils.GetEmailSmsAddress(Employee._TableName, Employee.EntryID, EmailTo, MobileNo);
            if (EmailTo != "")
            {
                string Subject = "";
                // Any action other than Create, Edit or Delete leaves Subject empty, so the mail
                // subject ends right after the client name.
                if (Action == MyCode.Utils.CrudAction.Create) { Subject = "NEW Employee RECIEVED"; };
                if (Action == MyCode.Utils.CrudAction.Edit) { Subject = "Employee UPDATED"; };
                if (Action == MyCode.Utils.CrudAction.Delete) { Subject = "Employee DELETED"; };

                // Create the HTML Body
                string SBodHTML = "";

                // Basic Details
                SBodHTML += "<b>PRIMARY KEY:</b> " + Employee.EntryID.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Create) SBodHTML += "<b>ENTRY BY:</b> " + Employee.CreatedBy.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Edit) SBodHTML += "<b>UPDATE BY:</b> " + Employee.UpdatedBy.ToString() + "<br>";
                if (Action == MyCode.Utils.CrudAction.Delete) SBodHTML += "<b>DELETED BY:</b> " + Employee.UpdatedBy.ToString() + "<br>";

                // Field Frieldly Display
                SBodHTML += "<b>TENANTFK:</b> " + Employee.NonCorporateFK.ToString() + "<br>";
                SBodHTML += "<b>FIRST NAME:</b> " + HttpUtility.HtmlEncode(Employee.FirstName) + "<br>";
                SBodHTML += "<b>LAST NAME:</b> " + HttpUtility.HtmlEncode(Employee.LastName) + "<br>";
                // A null DOB yields an empty value through the null-conditional call, but the
                // label is still printed.
                SBodHTML += "<b>DOB:</b> " + Employee.DOB?.ToString("yyyy-MM-dd HH:mm:ss tt") + "<br>";
                // The mobile number is turned into text with ToString before encoding and is
                // always printed.
                SBodHTML += "<b>MOBILE NO:</b> " + HttpUtility.HtmlEncode(Employee.MobileNo.ToString()) + "<br>";
                if (Employee.StaffID != null) SBodHTML += "<b>STAFF ID:</b> " + HttpUtility.HtmlEncode(Employee.StaffID) + "<br>";
                if (Employee.Address != null) SBodHTML += "<b>ADDRESS:</b> " + HttpUtility.HtmlEncode(Employee.Address) + "<br>";
                if (Employee.EmailAddress != null) SBodHTML += "<b>EMAIL ADDRESS:</b> " + HttpUtility.HtmlEncode(Employee.EmailAddress) + "<br>";
                if (Employee.SysRef != null) SBodHTML += "<b>SYS REF:</b> " + HttpUtility.HtmlEncode(Employee.SysRef) + "<br>";


                // Update Attachments
                var Attachments = await Employee.EmployeeAttachmentEmployeeFKs();
                if (Attachments.Any())
                {
                    SBodHTML += "<div style='background-color: #888888; color: #FFFFFF;'></br></br><center><b>ATTACHMENTS</b></center>";
                    Attachments = null;

                    // Generate the Application Referance URL
                    var FolderSavePath = HttpContext.Current.Server.MapPath("/Images/" + ClientName + "/Attachments/Employee/" + Employee.EntryID);
                    if (System.IO.Directory.Exists(FolderSavePath))
                    {
                        SBodHTML += "</div>";
                        var MapPath = HttpContext.Current.Server.MapPath("~/");
                        var ApplicationRef = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        var FolderUrl = FolderSavePath.Replace(MapPath, ApplicationRef).Replace(@"\", "/");
                        // The rows are fetched again because the first list was set to null, and
                        // only files present on disk are listed.
                        foreach (var File in await Employee.EmployeeAttachmentEmployeeFKs())
                        {
                            if (File == null || !System.IO.File.Exists(System.IO.Path.Combine(FolderSavePath, File.Filename))) continue;
                            string fileurl = FolderUrl + "/" + HttpUtility.UrlEncode(File.Filename).Replace("+", "%20");
                            SBodHTML = SBodHTML + "1. '<a href='" + fileurl + "'>'" + fileurl + "'</a>''</br>";
                            fileurl = null;
                        }
                        MapPath = null; ApplicationRef = null; FolderUrl = null;
                    }
                    FolderSavePath = null;
                }

                // Send Nofication
                await MyCode.Utils.SendMail(EmailTo, await CommonBusinessLogic.GetUserEmail(), "", "", SBodHTML, "ERPP-ANDROID: " + ClientName.ToUpper() + Subject, true);
                EmailTo = null; Subject = null; SBodHTML = null;
            }

            // The SMS is sent whenever a number was found, even when no mail address was returned.
            if (MobileNo != "")
            {
                // SMS Template
                await MyCode.Utils.SendSMS(MobileNo, "SMS is pushed to SMS Gateway for testing by " + ClientName + ".", "", Global.GlobalLocalMobileNoNotRecordHaveMobileNo, "", "");
            }
            ClientName = null; MobileNo = null;
        }
    }
}
