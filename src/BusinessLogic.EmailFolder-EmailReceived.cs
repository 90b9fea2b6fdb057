/*
 * Builds and sends notification messages after create, edit or delete actions on folder, report
 * list, report and user records. Each EmailTrigger overload looks up an email and an SMS address
 * for the record's table name and entry ID. If an email address comes back, it assembles an HTML
 * body from the record's fields and sends it with a subject that carries the upper-cased client
 * name. If an SMS address comes back, it sends a short generic text; the two sends do not depend
 * on each other. The AuditTrigger overloads branch on the action but do nothing in any branch, and
 * CustValidUserLogin runs a customer validation for a received email.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.ViewModels;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    //emails and SMS alerts for CRUD actions.
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the folder notification. The body is assembled only inside the email branch, so
        /// when the lookup finds no email address, no body is built and only the SMS check remains.
        /// </summary>
        private async Task EmailTrigger(EmailFolder Folder, CrudAction crudAction)
        {
            //client name
            string ClientName = GetClientName();

            // Empty strings are the defaults handed to the lookup; if the record has no address of
            // its own they come back unchanged, and the empty checks below then skip that channel.
            string _UserEmail = "";
            string _SmsAddress = "";

            //get emails for this entryID and user (changes nothing if record does not have its own email)
            (_UserEmail, _SmsAddress) = await GetEmailSmsAddress(Folder._TableName, Folder.EntryID, _UserEmail, _SmsAddress);

            // Guards the whole email path, including the body build and the call to
            // CommonBusinessLogic.GetUserEmail.
            if (_UserEmail != "")
            {
                //email blocks here
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                //body
                string message;
                message = "A new Folder has been created on the ERP.<br /><br />";
                // The body opens with the heading and the entry ID for every action; the next
                // three lines then add exactly one by-line chosen by the action.
                message = message + "Entry ID: " + Folder.EntryID.ToString() + "<br />"; ;
                if (crudAction == CrudAction.Create) message = message + "Created By: " + Folder.CreatedBy.ToString() + "<br />";
                // Edit and Delete both read UpdatedBy, so a delete by user 7 produces "Deleted By:
                // 7".
                if (crudAction == CrudAction.Edit) message = message + "Updated By: " + Folder.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) message = message + "Deleted By: " + Folder.UpdatedBy.ToString() + "<br />";
                message = message + "Folder Name: " + Folder.FolderName + "<br />";
                // ParentFK is nullable, so the parent line appears only when it has a value; "F0"
                // prints it with no decimal places, so 15 shows as "15".
                if (Folder.ParentFK != null) { message = message + "Parent ID: " + Folder.ParentFK.Value.ToString("F0") + "<br />"; }
                message = message + "Noncorporate ID: " + Folder.NoncorporateFK.ToString() + "<br />";
                // SysRef is optional, and its line is left out when it is null.
                if (Folder.SysRef != null) message = message + "SysRef: " + Folder.SysRef + "<br />";

                //send email
                string emailSender = _UserEmail; string emailSenderPassword = await CommonBusinessLogic.GetUserEmail();
                // A client name of "abc" gives the subject "ERP GENERATED - ABC - Folder
                // Transaction". The sender is the looked-up record address, and the second
                // argument comes from CommonBusinessLogic.GetUserEmail.
                await SendMail(emailSender, emailSenderPassword, "", "", message, "ERP GENERATED - " + ClientName.ToUpper() + " - Folder Transaction", true);
                emailSender = null; emailSenderPassword = null; message = null;
            }

            // The SMS is checked separately from the email, so a record with only an SMS address
            // still gets a text. The text names the client but carries no record fields.
            if (_SmsAddress != "")
            {
                await SendSMS(_SmsAddress, "A transaction has been completed by " + ClientName + " ERP.", "", "ClubERP", "", "");
            }
        }

        /// <summary>
        /// Every action branch is empty, so awaiting this completes with no effect for any action.
        /// </summary>
        private async Task AuditTrigger(EmailUser User, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Like the user overload, each branch is empty and the call has no effect.
        /// </summary>
        private async Task AuditTrigger(EmailReportList ReportList, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS flow as the folder trigger, but for report list
        /// entries.
        /// </summary>
        private async Task EmailTrigger(EmailReportList ReportList, CrudAction crudAction, string msgStatus, bool msgFlag)
        {
            //client name
            string ClientName = GetClientName();

            string _UserEmail = "";
            string _SmsAddress = "";

            //get emails for this entryID and user (changes nothing if record does not have its own email)
            (_UserEmail, _SmsAddress) = await GetEmailSmsAddress(ReportList._TableName, ReportList.EntryID, _UserEmail, _SmsAddress);

            if (_UserEmail != "")
            {
                //email blocks here
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                //body
                string message;
                message = "A new transaction has been created on the ERP.<br /><br />";
                message = message + "Entry ID: " + ReportList.EntryID.ToString() + "<br />"; ;
                if (crudAction == CrudAction.Create) message = message + "Created By: " + ReportList.CreatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Edit) message = message + "Updated By: " + ReportList.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) message = message + "Deleted By: " + ReportList.UpdatedBy.ToString() + "<br />";
                // The body lists the report key, then SysRef only when it is not null, then the
                // user key. With keys 3 and 9 this gives "EmailReport ID: 3" and "User ID: 9".
                message = message + "EmailReport ID: " + ReportList.EmailReportFK.ToString() + "<br />";
                if (ReportList.SysRef != null) message = message + "SysRef: " + ReportList.SysRef + "<br />";
                message = message + "User ID: " + ReportList.EmailUserFK.ToString() + "<br />";

                string emailSender = _UserEmail; string emailSenderPassword = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailSender, emailSenderPassword, "", "", message, "ERP GENERATED - " + ClientName.ToUpper() + " - Email Report List Transaction", true);
                emailSender = null; emailSenderPassword = null; message = null;
            }

            if (_SmsAddress != "")
            {
                await SendSMS(_SmsAddress, "A transaction has been completed by " + ClientName + " ERP.", "", "ClubERP", "", "");
            }
        }

        /// <summary>
        /// Each branch is empty, so report audits currently change nothing.
        /// </summary>
        private async Task AuditTrigger(EmailReport Report, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the same flow for reports. Beyond the entry ID, by-line and report name, each
        /// descriptive field gets its own line only when it is not null.
        /// </summary>
        private async Task EmailTrigger(EmailReport Report, CrudAction crudAction, string msgStatus, bool msgFlag)
        {
            //client name
            string ClientName = GetClientName();

            string _UserEmail = "";
            string _SmsAddress = "";

            //get emails for this entryID and user (changes nothing if record does not have its own email)
            (_UserEmail, _SmsAddress) = await GetEmailSmsAddress(Report._TableName, Report.EntryID, _UserEmail, _SmsAddress);

            if (_UserEmail != "")
            {
                //email blocks here
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                //body
                string message;
                message = "A new transaction has been created on the ERP.<br /><br />";
                message = message + "Entry ID: " + Report.EntryID.ToString() + "<br />"; ;
                if (crudAction == CrudAction.Create) message = message + "Created By: " + Report.CreatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Edit) message = message + "Updated By: " + Report.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) message = message + "Deleted By: " + Report.UpdatedBy.ToString() + "<br />";
                message = message + "Report Name: " + Report.ReportName + "<br />";
                // This is the record's own ClientName property, not the local ClientName from
                // GetClientName that goes into the subject.
                if (Report.ClientName != null) message = message + "Client Name: " + Report.ClientName + "<br />";
                if (Report.SolutionProjectName != null) message = message + "Solution Project: " + Report.SolutionProjectName + "<br />";
                if (Report.ProjectNamespace != null) message = message + "Project Namespace: " + Report.ProjectNamespace + "<br />";
                if (Report.ProjectClassName != null) message = message + "Project Class: " + Report.ProjectClassName + "<br />";
                if (Report.ClassMethod != null) message = message + "Class Method: " + Report.ClassMethod + "<br />";

                string emailSender = _UserEmail; string emailSenderPassword = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailSender, emailSenderPassword, "", "", message, "ERP GENERATED - " + ClientName.ToUpper() + " - Email Report Transaction", true);
                emailSender = null; emailSenderPassword = null; message = null;
            }

            if (_SmsAddress != "")
            {
                await SendSMS(_SmsAddress, "A transaction has been completed by " + ClientName + " ERP.", "", "ClubERP", "", "");
            }
        }

        /// <summary>
        /// Follows the same flow for email users.
        /// </summary>
        private async Task EmailTrigger(EmailUser User, CrudAction crudAction, string msgStatus, bool msgFlag)
        {
            //client name
            string ClientName = GetClientName();

            string _UserEmail = "";
            string _SmsAddress = "";

            //get emails for this entryID and user (changes nothing if record does not have its own email)
            (_UserEmail, _SmsAddress) = await GetEmailSmsAddress(User._TableName, User.EntryID, _UserEmail, _SmsAddress);

            if (_UserEmail != "")
            {
                //email blocks here
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                //body
                string message;
                message = "A new transaction has been created on the ERP.<br /><br />";
                message = message + "Entry ID: " + User.EntryID.ToString() + "<br />"; ;
                if (crudAction == CrudAction.Create) message = message + "Created By: " + User.CreatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Edit) message = message + "Updated By: " + User.UpdatedBy.ToString() + "<br />";
                if (crudAction == CrudAction.Delete) message = message + "Deleted By: " + User.UpdatedBy.ToString() + "<br />";
                // EmailAddress is always appended, so a null value still produces the label
                // followed by an empty value. UserRole is appended only when it is set.
                message = message + "Email Address: " + User.EmailAddress + "<br />";
                if (User.UserRole != null) message = message + "User Role: " + User.UserRole + "<br />";

                string emailSender = _UserEmail; string emailSenderPassword = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix "Email User Transaction" is what tells these mails apart from
                // the folder, report and report list notices.
                await SendMail(emailSender, emailSenderPassword, "", "", message, "ERP GENERATED - " + ClientName.ToUpper() + " - Email User Transaction", true);
                emailSender = null; emailSenderPassword = null; message = null;
            }

            if (_SmsAddress != "")
            {
                await SendSMS(_SmsAddress, "A transaction has been completed by " + ClientName + " ERP.", "", "ClubERP", "", "");
            }
        }

        /// <summary>
        /// The action branches are empty, so for Create, Edit and Delete alike, the only effect is
        /// the customer validation below.
        /// </summary>
        public async Task CustValidUserLogin(EmailReceived Received, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }

            // Passes the received email's noncorporate key with both flags false. Any failure
            // raised by ValidateCustomer propagates out of this method to its caller.
            await CommonBusinessLogic.ValidateCustomer(Received.NoncorporateNoncorporateFK, false, false);
        }
    }
}
