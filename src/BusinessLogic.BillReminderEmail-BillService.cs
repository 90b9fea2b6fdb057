/*
 * After a bill reminder email, reminder SMS, repayment or bill service record is created, edited
 * or deleted, the matching OnAfter handler sends notifications about it. Each handler asks
 * Utils.GetEmailSmsAddress for contact details keyed by the record's table name and EntryID. If an
 * email address comes back, it builds an HTML-style summary of the record's fields and mails it,
 * with the current user's address on CC. If an SMS number comes back, it sends a short fixed text.
 * The two channels are checked separately, so a change can send both, one or neither.
 */
using System;
using System.Xml.Serialization;
using System.IO;

using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// This class is used to implement the related business logic.
    /// </summary>
    public partial class BusinessLogic
    {
        /// <summary>
        /// Handles the create, edit or delete action on a BillReminderEmail object.
        /// </summary>
        public static async Task OnBeforeBillReminderEmailChange(BillReminderEmail item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Executes after inserting or updating a BillReminderEmail object.
        /// </summary>
        public static async Task OnAfterBillReminderEmailChange(BillReminderEmail item, Utils.CrudAction crudAction, string extra, bool option)
        {
            ////Check if email, sms are contactable
            string uname = Utils.GetClientName();
            // Both contact strings start empty and are passed into the lookup, whose returned pair
            // replaces them; a channel left empty is skipped below.
            string email = "";
            string _Sms = "";
            (email, _Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, email, _Sms); /// Comment this out to Disable sending of email/SMS

            // Email goes out only when the lookup produced a non-empty address, whatever happens
            // with SMS.
            if (email != "") //SEND EMAIL
            {
                string body = "";
                // The body is HTML-style text, with each field on its own line separated by <br>
                // breaks.
                body = "<br>" + "Reminder Email Details:";
                body = body + "<br>" + "Intermediary's Entry ID: " + item.EntryID + "<br>";
                // Only one of these three lines can match a given crudAction; a delete reuses
                // UpdatedBy under a "Deleted By" label.
                if (crudAction == Utils.CrudAction.Create) body = body + "<br>" + "Created By: " + item.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "<br>" + "Updated By: " + item.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "<br>" + "Deleted By: " + item.UpdatedBy + "<br>";
                body = body + "<br>" + "BillTracker: " + item.BillTracker + "<br>";
                body = body + "<br>" + "ReminderEmailFK: " + item.ReminderEmailFK + "<br>";
                // ReminderCount is nullable, so its line is omitted when null; otherwise
                // "#,##0.00" adds group separators and two decimals, so 3 prints as 3.00 and
                // 1234.5 as 1,234.50 under comma grouping.
                if (item.ReminderCount != null)
                    body = body + "<br>" + "ReminderCount: " + item.ReminderCount?.ToString("#,##0.00") + "<br>";
                // "dd-MMM-yyyy" gives a two-digit day, an abbreviated month name from the current
                // culture and a four-digit year.
                body = body + "<br>" + "ReminderDate: " + item.ReminderDate.ToString("dd-MMM-yyyy") + "<br>";
                // The SysRef line is skipped only for null; an empty string still prints the
                // label.
                if (item.SysRef != null) body = body + "<br>" + "SysRef: " + item.SysRef + "<br>";

                string ToEmailList = email;
                // The acting user's own address is fetched and placed on CC, so they get a copy of
                // what the record's contacts receive.
                string CcEmailList = await CommonBusinessLogic.GetUserEmail();
                // The subject joins a fixed prefix, the client name in upper case and the entity
                // type; the blank string arguments leave the other slots empty.
                await Utils.SendMail(ToEmailList, CcEmailList, "", "", body, "PERSONAL FINANCE -> " + uname.ToUpper() + " -> Reminder Email Notification", true, "");
                ToEmailList = null;
                CcEmailList = null;
                body = null;
            }

            // The SMS text carries only the client name and the entity type, none of the record's
            // fields, and the name is not upper-cased here, unlike the email subject.
            if (_Sms != "") //SEND SMS
            {
                await Utils.SendSMS(_Sms, "PERSONAL FINANCE " + uname + " Reminder Email Notification ", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Handles the create, edit or delete action on a BillReminderSms object.
        /// </summary>
        public static async Task OnBeforeBillReminderSmsChange(BillReminderSms item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Executes after inserting or updating a BillReminderSms object.
        /// </summary>
        public static async Task OnAfterBillReminderSmsChange(BillReminderSms item, Utils.CrudAction crudAction, string extra, bool option)
        {
            ////Check if email, sms are contactable
            string uname = Utils.GetClientName();
            string email = "";
            string _Sms = "";
            (email, _Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, email, _Sms); /// Comment this out to Disable sending of email/SMS

            if (email != "") //SEND EMAIL
            {
                string body = "";
                // The layout matches the reminder email handler, except for this header and the
                // key on the line below, which is ReminderPhoneFK instead of ReminderEmailFK.
                body = "<br>" + "Reminder SMS Details:";
                body = body + "<br>" + "Intermediary's Entry ID: " + item.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) body = body + "<br>" + "Created By: " + item.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "<br>" + "Updated By: " + item.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "<br>" + "Deleted By: " + item.UpdatedBy + "<br>";
                body = body + "<br>" + "BillTracker: " + item.BillTracker + "<br>";
                body = body + "<br>" + "ReminderPhoneFK: " + item.ReminderPhoneFK + "<br>";
                // Same rule as for reminder emails: the line is omitted when null, and otherwise a
                // count of 2 prints as 2.00.
                if (item.ReminderCount != null)
                    body = body + "<br>" + "ReminderCount: " + item.ReminderCount?.ToString("#,##0.00") + "<br>";
                body = body + "<br>" + "ReminderDate: " + item.ReminderDate.ToString("dd-MMM-yyyy") + "<br>";
                if (item.SysRef != null) body = body + "<br>" + "SysRef: " + item.SysRef + "<br>";

                string ToEmailList = email;
                // The CC again goes to the acting user, so each SMS reminder change also reaches
                // them by email when the record has an email contact.
                string CcEmailList = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailList, CcEmailList, "", "", body, "PERSONAL FINANCE -> " + uname.ToUpper() + " -> Reminder SMS Notification", true, "");
                ToEmailList = null;
                CcEmailList = null;
                body = null;
            }

            // The SMS branch runs even when no email was sent, since the lookup can return a
            // number without an address.
            if (_Sms != "") //SEND SMS
            {
                await Utils.SendSMS(_Sms, "PERSONAL FINANCE " + uname + " Reminder SMS Notification ", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Handles the create, edit or delete action on a BillRePayment object.
        /// </summary>
        public static async Task OnBeforeBillRePaymentChange(BillRePayment item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Executes after inserting or updating a BillRePayment object.
        /// </summary>
        public static async Task OnAfterBillRePaymentChange(BillRePayment item, Utils.CrudAction crudAction, string extra, bool option)
        {
            ////Check if email, sms are contactable
            string uname = Utils.GetClientName();
            string email = "";
            string _Sms = "";
            (email, _Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, email, _Sms); /// Comment this out to Disable sending of email/SMS

            if (email != "") //SEND EMAIL
            {
                string body = "";
                // Repayments carry more fields than reminders, and amount, date and payer are
                // printed without a null check.
                body = "<br>" + "Re-Payment Details:";
                body = body + "<br>" + "Intermediary's Entry ID: " + item.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) body = body + "<br>" + "Created By: " + item.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "<br>" + "Updated By: " + item.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "<br>" + "Deleted By: " + item.UpdatedBy + "<br>";
                body = body + "<br>" + "BillPaymentFK: " + item.BillPaymentFK + "<br>";
                // AmountPaid is formatted directly with no null test, so 2500 appears as 2,500.00.
                body = body + "<br>" + "AmountPaid: " + item.AmountPaid.ToString("#,##0.00") + "<br>";
                // DatePaid is always printed, in the same day-month-year form as the reminder
                // dates.
                body = body + "<br>" + "DatePaid: " + item.DatePaid.ToString("dd-MMM-yyyy") + "<br>";
                body = body + "<br>" + "RePaidBy: " + item.RePaidBy + "<br>";
                // PmtCount is optional and uses the same two-decimal number format as AmountPaid.
                if (item.PmtCount != null)
                    body = body + "<br>" + "PmtCount: " + item.PmtCount?.ToString("#,##0.00") + "<br>";
                // PmtRef and SysRef each add a line only when they are not null.
                if (item.PmtRef != null) body = body + "<br>" + "PmtRef: " + item.PmtRef + "<br>";
                if (item.SysRef != null) body = body + "<br>" + "SysRef: " + item.SysRef + "<br>";

                string ToEmailList = email;
                // The CC address is looked up only inside the email branch, so an SMS-only change
                // makes no call for it.
                string CcEmailList = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailList, CcEmailList, "", "", body, "PERSONAL FINANCE -> " + uname.ToUpper() + " -> Re-Payment Notification", true, "");
                ToEmailList = null;
                CcEmailList = null;
                body = null;
            }

            if (_Sms != "") //SEND SMS
            {
                await Utils.SendSMS(_Sms, "PERSONAL FINANCE " + uname + " Re-Payment Notification ", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Handles the create, edit or delete action on a BillService object.
        /// </summary>
        public static async Task OnBeforeBillServiceChange(BillService item, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Executes after inserting or updating a BillService object.
        /// </summary>
        public static async Task OnAfterBillServiceChange(BillService item, Utils.CrudAction crudAction, string extra, bool option)
        {
            ////Check if email, sms are contactable
            string uname = Utils.GetClientName();
            string email = "";
            string _Sms = "";
            (email, _Sms) = await Utils.GetEmailSmsAddress(item._TableName, item.EntryID, email, _Sms); /// Comment this out to Disable sending of email/SMS

            if (email != "") //SEND EMAIL
            {
                string body = "";
                // A service summary is the shortest: the provider key, the service name and an
                // optional SysRef, with no amounts or dates.
                body = "<br>" + "Bill Service Details:";
                body = body + "<br>" + "Intermediary's Entry ID: " + item.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) body = body + "<br>" + "Created By: " + item.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) body = body + "<br>" + "Updated By: " + item.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) body = body + "<br>" + "Deleted By: " + item.UpdatedBy + "<br>";
                body = body + "<br>" + "BillProviderFK: " + item.BillProviderFK + "<br>";
                body = body + "<br>" + "ServiceName: " + item.ServiceName + "<br>";
                if (item.SysRef != null) body = body + "<br>" + "SysRef: " + item.SysRef + "<br>";

                string ToEmailList = email;
                string CcEmailList = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same prefix and upper-cased client name pattern, ending
                // in "Bill Service Notification".
                await Utils.SendMail(ToEmailList, CcEmailList, "", "", body, "PERSONAL FINANCE -> " + uname.ToUpper() + " -> Bill Service Notification", true, "");
                ToEmailList = null;
                CcEmailList = null;
                body = null;
            }

            // As in the other handlers, SMS sending depends only on the number returned by the
            // lookup at the top of the method.
            if (_Sms != "") //SEND SMS
            {
                await Utils.SendSMS(_Sms, "PERSONAL FINANCE " + uname + " Bill Service Notification ", "", "9421", "", "");
            }
        }
    }
}
