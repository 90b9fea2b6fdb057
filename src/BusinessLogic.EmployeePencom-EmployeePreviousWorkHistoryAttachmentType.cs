/*
 * Builds and sends the email and SMS notifications that follow a create, edit or delete on
 * employee pension records, previous work history, its attachments and attachment types, and holds
 * the per-entity custom validation hooks for the last three. Each NotifyAfterPost overload asks
 * Utils.GetEmailSmsAddress for the addresses configured for the record's table and entry. It then
 * sends an HTML email when an address comes back and an SMS when a number comes back, each
 * independently. The attachment overload builds no email of its own and sends the parent work
 * history notification in its place.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the pension record notification, with an HTML summary of the record's fields by
        /// email and a short fixed SMS text.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeePencom EmployeePencom, Utils.CrudAction Action)
        {
            string name = Utils.GetClientName();
            // Empty strings mean no channel; the lookup below overwrites both and each later
            // branch runs only on a non-empty result.
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(EmployeePencom._TableName, EmployeePencom.EntryID, email, mobile);
            if (email != "")
            {

                string mailBody = "Auto Generated Email From The Human Resource Data Management System<br /><br />";

                mailBody += "<b>Record ID:</b> " + EmployeePencom.EntryID.ToString() + "<br />";
                // Actions other than these three add no actor line. Delete reports UpdatedBy
                // because the record carries no separate deleting-user field here.
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) mailBody += "<b>Created By:</b> " + EmployeePencom.CreatedBy.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) mailBody += "<b>Updated By:</b> " + EmployeePencom.UpdatedBy.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) mailBody += "<b>Deleted By:</b> " + EmployeePencom.UpdatedBy.ToString() + "<br />";

                mailBody += "<br />";
                // Renders the employee as key, a slash, then the names, so a null middle name
                // gives "17/First Last" with no double space.
                mailBody += "<b>Employee:</b> " + EmployeePencom.EmployeeFK.ToString() + "/" + EmployeePencom.EmployeeEmployeeFK.FirstName + " " + (EmployeePencom.EmployeeEmployeeFK.MiddleName != null ? EmployeePencom.EmployeeEmployeeFK.MiddleName + " " : "") + EmployeePencom.EmployeeEmployeeFK.LastName + "<br />";
                mailBody += "<b>Pencom Manager:</b> " + EmployeePencom.PencomManagerFK.ToString() + "<br />";
                mailBody += "<b>Date Started:</b> " + EmployeePencom.DateStarted.ToString("dd/MMM/yyyy") + "<br />";
                // Optional fields add a line only when set, so absent values leave no empty
                // labels.
                if (EmployeePencom.DateStopped != null) mailBody += "<b>Date Stopped:</b> " + EmployeePencom.DateStopped.Value.ToString("dd/MMM/yyyy") + "<br />";
                if (EmployeePencom.SysRef != null) mailBody += "<b>SysRef:</b> " + EmployeePencom.SysRef + "<br />";
                if (EmployeePencom.PencomID != null) mailBody += "<b>Pencom ID:</b> " + EmployeePencom.PencomID + "<br />";



                string m = email;
                // The current user's address is passed as the second SendMail argument next to the
                // recipient.
                string repl = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the upper-cased client name with the table name, so
                // recipients can tell which entity raised the message.
                await Utils.SendMail(m, repl, "", "", mailBody, "Auto Generated Email From " + name.ToUpper() + " HRMS " + " - " + EmployeePencom._TableName + " System Notification", true, "");

            }

            if (mobile != "")
            {
                // The SMS carries only the client and table names, not the record's details.
                await Utils.SendSMS(mobile, "Auto Generated SMS From " + name + " HRMS, System Notification created on " + EmployeePencom._TableName + "", "", "eltafen", "", "");
            }
        }

        /// <summary>
        /// Sends the previous work history notification. It is reached directly and also from the
        /// attachment overload, and it adds download links for stored attachment files. It accepts
        /// secondaryEmail and sendClientMail but does not pass them on to SendMail.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeePreviousWorkHistory EmployeePreviousWorkHistory, Utils.CrudAction Action, string secondaryEmail = "", bool sendClientMail = true)
        {
            string name = Utils.GetClientName();
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(EmployeePreviousWorkHistory._TableName, EmployeePreviousWorkHistory.EntryID, email, mobile);
            if (email != "")
            {

                string mailBody = "Auto Generated Email From The Human Resource Data Management System<br /><br />";

                mailBody += "<b>Record ID:</b> " + EmployeePreviousWorkHistory.EntryID.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) mailBody += "<b>Created By:</b> " + EmployeePreviousWorkHistory.CreatedBy.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) mailBody += "<b>Updated By:</b> " + EmployeePreviousWorkHistory.UpdatedBy.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) mailBody += "<b>Deleted By:</b> " + EmployeePreviousWorkHistory.UpdatedBy.ToString() + "<br />";

                mailBody += "<br />";
                mailBody += "<b>Employee:</b> " + EmployeePreviousWorkHistory.EmployeeFK.ToString() + "/" + EmployeePreviousWorkHistory.EmployeeEmployeeFK.FirstName + " " + (EmployeePreviousWorkHistory.EmployeeEmployeeFK.MiddleName != null ? EmployeePreviousWorkHistory.EmployeeEmployeeFK.MiddleName + " " : "") + EmployeePreviousWorkHistory.EmployeeEmployeeFK.LastName + "<br />";
                mailBody += "<b>Corporate Company:</b> " + EmployeePreviousWorkHistory.Company.ToString() + "<br />";
                mailBody += "<b>Start Date:</b> " + EmployeePreviousWorkHistory.StartDate.ToString("dd/MMM/yyyy") + "<br />";
                // Unlike the optional fields below, the End Date label is always written; a null
                // EndDate leaves the value empty through the null-conditional.
                mailBody += "<b>End Date:</b> " + EmployeePreviousWorkHistory.EndDate?.ToString("dd/MMM/yyyy") + "<br />";
                if (EmployeePreviousWorkHistory.PositionAtLeaving != null) mailBody += "<b>Position At Leaving:</b> " + EmployeePreviousWorkHistory.PositionAtLeaving + "<br />";
                if (EmployeePreviousWorkHistory.DateReferenceRequested != null) mailBody += "<b>Employee Reference Requested Date:</b> " + EmployeePreviousWorkHistory.DateReferenceRequested.Value.ToString("dd/MMM/yyyy") + "<br />";
                if (EmployeePreviousWorkHistory.DateReferenceReceived != null) mailBody += "<b>Employee Reference Received:</b> " + EmployeePreviousWorkHistory.DateReferenceReceived.Value.ToString("dd/MMM/yyyy") + "<br />";
                // The boolean is written through ToString, so it appears as True or False.
                mailBody += "<b>Is Employer Reference Attached:</b> " + EmployeePreviousWorkHistory.IsEmployerReferenceAttached.ToString() + "<br />";
                if (EmployeePreviousWorkHistory.SysRef != null) mailBody += "<b>SysRef:</b> " + EmployeePreviousWorkHistory.SysRef + "<br />";

                // The attachment list is fetched with "Filename" here only to test whether any
                // exist; it is fetched again for the loop below.
                if ((await EmployeePreviousWorkHistory.EmployeePreviousWorkHistoryAttachmentEmployeePreviousWorkHistoryFKs("Filename")).Any())
                {
                     // Attachments are expected under ~/Documents/{client name}/{EntryID}. If that
                     // folder is missing, no link section is added even when attachment rows
                     // exist.
                     string folder = HttpContext.Current.Server.MapPath("~/Documents/" + name + "/" + EmployeePreviousWorkHistory.EntryID.ToString());
                    if (System.IO.Directory.Exists(folder))
                    {
                        mailBody += "<br /><br /><b>Click to download document attachments:</b><br/>";
                        var pathToMap = HttpContext.Current.Server.MapPath("~/Documents/");
                        string currWeb = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/Documents/";
                        string currLink = folder.Replace(pathToMap, currWeb).Replace(@"\", "/");
                        foreach (var item in (await EmployeePreviousWorkHistory.EmployeePreviousWorkHistoryAttachmentEmployeePreviousWorkHistoryFKs("Filename")))
                        {
                            // Skips null rows and rows whose file is not on disk, so links are
                            // only produced for files that exist.
                            if (item == null || !System.IO.File.Exists(System.IO.Path.Combine(folder, item.Filename))) continue;

                            // UrlEncode encodes spaces as "+", which is replaced with "%20", so
                            // "my file.pdf" becomes ".../my%20file.pdf".
                            var fileLink = currLink + @"/" + HttpUtility.UrlEncode(item.Filename).Replace("+", "%20");
                             // Each link is an li element appended straight after the heading,
                             // with no surrounding list element.
                             mailBody += "<li><a href='" + fileLink + "'>" + fileLink + "</a></li>";
                        }
                    }
                }

                string m = email;
                string repl = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(m, repl, "", "", mailBody, "Auto Generated Email From " + name.ToUpper() + " HRMS " + " - " + EmployeePreviousWorkHistory._TableName + " System Notification", true, "");

            }

            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Auto Generated SMS From " + name + " HRMS, System Notification created on " + EmployeePreviousWorkHistory._TableName + "", "", "eltafen", "", "");
            }
        }

        /// <summary>
        /// Notifies for an attachment change. The email branch only decides whether the parent work
        /// history notification is sent; that notification then looks up its own addresses from the
        /// parent's table and entry.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeePreviousWorkHistoryAttachment EmployeePreviousWorkHistoryAttachment, Utils.CrudAction Action, string secondaryEmail = "", bool sendClientMail = true)
        {
            string name = Utils.GetClientName();
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(EmployeePreviousWorkHistoryAttachment._TableName, EmployeePreviousWorkHistoryAttachment.EntryID, email, mobile);
            if (email != "")
            {
                // A foreign key of zero or less means there is no parent to report, so no email of
                // any kind is sent for the attachment.
                if (EmployeePreviousWorkHistoryAttachment.EmployeePreviousWorkHistoryFK > 0) await BusinessLogic.NotifyAfterPost(EmployeePreviousWorkHistoryAttachment.EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK, Action, secondaryEmail, sendClientMail);
            }
            // The SMS is still sent for the attachment's own table, independently of whether the
            // parent was notified.
            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Auto Generated SMS From " + name + " HRMS, System Notification created on " + EmployeePreviousWorkHistoryAttachment._TableName + "", "", "eltafen", "", "");
            }
        }

        /// <summary>
        /// Sends the notification for an attachment type record. Its email lists only the action,
        /// who performed it and the record ID.
        /// </summary>
        public static async Task NotifyAfterPost(EmployeePreviousWorkHistoryAttachmentType EmployeePreviousWorkHistoryAttachmentType, Utils.CrudAction Action, string secondaryEmail = "", bool isCustomerNotification = false)
        {
            string name = Utils.GetClientName();
            string email = "";
            string mobile = "";
            (email, mobile) = await Utils.GetEmailSmsAddress(EmployeePreviousWorkHistoryAttachmentType._TableName, EmployeePreviousWorkHistoryAttachmentType.EntryID, email, mobile);
            if (email != "")
            {
                string mailBody = "Auto Generated Email From " +name?.ToUpper()+ " Human Resource Data Management System<br /><br />";

                // Action.ToString writes the enum member name, for example Create.
                mailBody += "<b>System Action:</b> " + Action.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) mailBody += "<b>Created By:</b> " + EmployeePreviousWorkHistoryAttachmentType.CreatedBy.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) mailBody += "<b>Updated By:</b> " + EmployeePreviousWorkHistoryAttachmentType.UpdatedBy.ToString() + "<br />";
                if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) mailBody += "<b>Deleted By:</b> " + EmployeePreviousWorkHistoryAttachmentType.UpdatedBy.ToString() + "<br />";
                mailBody += "<b>Record ID:</b> " + EmployeePreviousWorkHistoryAttachmentType.EntryID.ToString() + "<br />";


                string m = email;
                // For customer notifications the reply address is left empty, so the current
                // user's address is not included.
                string repl = isCustomerNotification ? "" : await CommonBusinessLogic.GetUserEmail();
                // Unlike the other overloads, secondaryEmail is forwarded to SendMail as its last
                // argument.
                await Utils.SendMail(m, repl, "", "", mailBody, "Auto Generated Email From " + name.ToUpper() + " HRMS " + " - " + EmployeePreviousWorkHistoryAttachmentType._TableName + " System Notification", true, secondaryEmail);

            }

            if (mobile != "")
            {
                await Utils.SendSMS(mobile, "Auto Generated SMS From " + name?.ToUpper() + " HRMS, System Notification created on " + EmployeePreviousWorkHistoryAttachmentType._TableName + "", "", "eltafen", "", "");
            }
        }

        /// <summary>
        /// Custom validation for previous work history. The per-action branches are empty, so every
        /// action runs the same check on CorporateCompany.
        /// </summary>
        public static async Task ValidateCustomBusiness(EmployeePreviousWorkHistory EmployeePreviousWorkHistory, Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
            // Passes CorporateCompany, not the Company value shown in the email, to the shared
            // customer validation.
            await CommonBusinessLogic.ValidateCustomer(EmployeePreviousWorkHistory.CorporateCompany, false, false);
        }

        /// <summary>
        /// Validation hook for attachments. Every branch is empty, so no rule is applied for any
        /// action.
        /// </summary>
        public static async Task ValidateCustomBusiness(EmployeePreviousWorkHistoryAttachment EmployeePreviousWorkHistoryAttachment, Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Validation hook for attachment types. Every branch is empty, so no rule is applied for
        /// any action.
        /// </summary>
        public static async Task ValidateCustomBusiness(EmployeePreviousWorkHistoryAttachmentType EmployeePreviousWorkHistoryAttachmentType, Utils.CrudAction Action)
        {
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Create) { }
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) { }
            if (Action == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) { }
        }
    }
}
