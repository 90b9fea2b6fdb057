/*
 * Builds and sends notification messages when compliance records are created, edited or deleted.
 * Each Send method takes an entity and the CRUD action and asks Utils.GetEmailSmsAddress for an
 * email address and an SMS number keyed by the entity's table name and EntryID. If an address
 * comes back, it builds a subject line of "Label:value;" pairs from the entity's fields and mails
 * it from the current user's address. If a number comes back, it sends a fixed SMS text. The email
 * and the SMS are decided separately, so a call may send both, one or neither.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using System.Data.Entity;
using System.Threading.Tasks;
using Microsoft.Win32;
using System.Linq.Dynamic;
using System.Web;
using System.Data.SqlClient;
using System.Net.Mail;
using System.IO;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the email and SMS for a reported attachment type record; the whole record summary
        /// travels in the subject, while the body is only a fixed line naming the client.
        /// </summary>
        async Task SendComplianceReportedAttachmentTypeNotification(ComplianceReportedAttachmentType entity, Utils.CrudAction action)
        {
            string clientName = Utils.GetClientName();
            // Both values start as empty strings and are passed into the lookup, whose returned
            // tuple then replaces both; an empty string afterwards means no recipient of that
            // kind.
            string emailAddress, smsNumber;
            emailAddress = "";
            smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, (emailAddress), (smsNumber));

            // The email is built only when the lookup returned a non-empty address; an empty
            // result skips the mail entirely.
            if (emailAddress != "")
            {
                // Each field is appended as "Label:value;". For example, a Create with EntryID 42
                // and CreatedBy 7 starts the subject as "Admin Activity Notification (Entry
                // ID:42;Created By:7;".
                string subject = "Admin Activity Notification (";
                subject += "Entry ID:" + entity.EntryID.ToString() + ";";
                // Only one of these three lines can match the single action value. Delete reports
                // UpdatedBy, the same field that Edit reports.
                if (action == Utils.CrudAction.Create) subject += "Created By:" + entity.CreatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Edit) subject += "Updated By:" + entity.UpdatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Delete) subject += "Deleted By:" + entity.UpdatedBy.ToString() + ";";
                subject += "Type Name:" + entity.ComplianceReportedAttachmentTypeName + ";";
                // bool.ToString renders the flag as "True" or "False".
                subject += "Is Required:" + entity.IsRequired.ToString() + ";";

                string email = emailAddress;
                // The sender is the signed-in user's address from CommonBusinessLogic, and the
                // recipient is the address from the lookup.
                string strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, strUserEmail, "", "", subject, "New Notification from " + clientName.ToUpper() + " System", true);
                email = null;
                strUserEmail = null;
                subject = null;
            }
            // The SMS check does not depend on the email branch, so both messages can go out for
            // one change.
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Thank you for using TakeOff (" + clientName + "), you have been added to (Admin - Compliance Reported Attachment Type) maintenance, Kindest Regards.",
                                                       "", "", "", "");
            }
        }

        async Task OnComplianceReportingChanged(ComplianceReporting entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Follows the same lookup, subject and send sequence as the attachment type notification,
        /// with reporting fields in the subject.
        /// </summary>
        async Task SendComplianceReportingNotification(ComplianceReporting entity, Utils.CrudAction action, string type = "", bool send = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress, smsNumber;
            emailAddress = "";
            smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, (emailAddress), (smsNumber));

            if (emailAddress != "")
            {
                string subject = "Bmms Verify Activity Notification (";
                subject += "Entry ID:" + entity.EntryID.ToString() + ";";
                if (action == Utils.CrudAction.Create) subject += "Created By:" + entity.CreatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Edit) subject += "Updated By:" + entity.UpdatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Delete) subject += "Deleted By:" + entity.UpdatedBy.ToString() + ";";
                // ComplianceReportFK and RequestedFrom are always written. Notes and SysRef are
                // added only when not null, so missing values leave their labels out rather than
                // showing them empty.
                subject += "Reporting FK:" + entity.ComplianceReportFK.ToString() + ";";
                subject += "Requested From:" + entity.RequestedFrom.ToString() + ";";
                if (entity.Notes != null) subject += "Notes:" + entity.Notes + ";";
                if (entity.SysRef != null) subject += "System Reference:" + entity.SysRef + ";";

                string email = emailAddress;
                string strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, strUserEmail, "", "", subject, "New Notification from " + clientName.ToUpper() + " System", true);
                email = null;
                strUserEmail = null;
                subject = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Thank you for using TakeOff (" + clientName + "), you have been added to (Bmms Verify) maintenance, Kindest Regards.",
                                                       "", "", "", "");
            }
        }
        async Task OnComplianceDocumentsRequestedChanged(ComplianceDocumentsRequested entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Same notification sequence for a requested document; the subject carries the visit link,
        /// the document name and the request and provide dates.
        /// </summary>
        async Task SendComplianceDocumentsRequestedNotification(ComplianceDocumentsRequested entity, Utils.CrudAction action, string type = "", bool send = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress, smsNumber;
            emailAddress = "";
            smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, (emailAddress), (smsNumber));

            if (emailAddress != "")
            {
                string subject = "Bmms Verify Activity Notification (";
                subject += "Entry ID:" + entity.EntryID.ToString() + ";";
                if (action == Utils.CrudAction.Create) subject += "Created By:" + entity.CreatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Edit) subject += "Updated By:" + entity.UpdatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Delete) subject += "Deleted By:" + entity.UpdatedBy.ToString() + ";";
                subject += "Visit FK:" + entity.ComplianceVisitFK.ToString() + ";";
                subject += "Document Name:" + entity.DocumentName + ";";
                // Dates use "yyyy/MM/dd HH:mm", which gives a four-digit year, a 24-hour clock and
                // no seconds.
                subject += "Date Requested:" + entity.DateRequested.ToString("yyyy/MM/dd HH:mm") + ";";
                // DateProvided is nullable, so .Value is read only after the null check; an
                // unprovided document simply has no "Date Provided" entry.
                if (entity.DateProvided != null) subject += "Date Provided:" + entity.DateProvided.Value.ToString("yyyy/MM/dd HH:mm") + ";";
                // The attachment key is formatted with "#,##0.00", so a value of 1234 appears as
                // "1,234.00". The separators follow the current culture.
                if (entity.ComplianceVisitAttachmentFK != null) subject += "Visit Attachment FK:" + entity.ComplianceVisitAttachmentFK.Value.ToString("#,##0.00") + ";";
                if (entity.SysRef != null) subject += "System Reference:" + entity.SysRef + ";";

                string email = emailAddress;
                string strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, strUserEmail, "", "", subject, "New Notification from " + clientName.ToUpper() + " System", true);
                email = null;
                strUserEmail = null;
                subject = null;
            }
            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, "Thank you for using TakeOff (" + clientName + "), you have been added to (Bmms Verify) maintenance, Kindest Regards.",
                                                       "", "", "", "");
            }
        }

        async Task OnComplianceExpenseChanged(ComplianceExpense entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
        }
        /// <summary>
        /// Same notification sequence for an expense claim; the subject includes the expense date,
        /// the amount, the purpose and the optional ledger links.
        /// </summary>
        async Task SendComplianceExpenseNotification(ComplianceExpense entity, Utils.CrudAction action, string type = "", bool send = false)
        {
            string clientName = Utils.GetClientName();
            string emailAddress, smsNumber;
            emailAddress = "";
            smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, (emailAddress), (smsNumber));

            if (emailAddress != "")
            {
                string subject = "Bmms Verify Activity Notification (";
                subject += "Entry ID:" + entity.EntryID.ToString() + ";";
                if (action == Utils.CrudAction.Create) subject += "Created By:" + entity.CreatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Edit) subject += "Updated By:" + entity.UpdatedBy.ToString() + ";";
                if (action == Utils.CrudAction.Delete) subject += "Deleted By:" + entity.UpdatedBy.ToString() + ";";
                subject += "Visit FK:" + entity.ComplianceVisitFK.ToString() + ";";
                subject += "Expense Date:" + entity.ExpenseDate.ToString("yyyy/MM/dd HH:mm") + ";";
                // The amount uses "#,##0.00", so 1234.5 becomes "1,234.50": thousands are grouped
                // and there are always two decimals.
                subject += "Expense Amount:" + entity.ExpenseAmount.ToString("#,##0.00") + ";";
                subject += "Purpose:" + entity.Purpose + ";";
                // CashFlowFK and PostingChartFK are nullable and use the same numeric format as
                // the amount. Each is appended only when it has a value.
                if (entity.CashFlowFK != null) subject += "Cashflow FK:" + entity.CashFlowFK.Value.ToString("#,##0.00") + ";";
                if (entity.PostingChartFK != null) subject += "Posting Chart FK:" + entity.PostingChartFK.Value.ToString("#,##0.00") + ";";
                if (entity.SysRef != null) subject += "System Reference:" + entity.SysRef + ";";

                string email = emailAddress;
                string strUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(email, strUserEmail, "", "", subject, "New Notification from " + clientName.ToUpper() + " System", true);
                email = null;
                strUserEmail = null;
                subject = null;
            }
            if (smsNumber != "")
            {
                // This SMS text differs from the other notifications in this class and names the
                // expense claims area, so changing one message leaves the others as they are.
                await Utils.SendSMS(smsNumber, "Thank you for using BmmsVerify (" + clientName + "), you have been added to (BMMS Verify Expenses Claims) maintenance, Kindest Regards.",
                                                       "", "", "", "");
            }
        }

        async Task OnComplianceRecommendationChanged(ComplianceRecommendation entity, Utils.CrudAction action)
        {
            if (action == Utils.CrudAction.Create)
            {
            }
            if (action == Utils.CrudAction.Edit)
            {
            }
            if (action == Utils.CrudAction.Delete)
            {
            }
        }
    }
}
