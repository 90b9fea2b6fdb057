/*
 * Builds and sends change notifications for four record types (invoice request quote rankings,
 * employee paypoints, cash flow mandates and cash flow notices) after a create, edit or delete.
 * Each Notify method asks Utils.GetEmailSmsAddress for an email address and a cell number tied to
 * the record's table name and EntryID. If the address is non-empty, it builds an HTML body of
 * label/value lines joined by <br /> and passes it to Utils.SendMail. If the cell number is
 * non-empty, it then sends a short SMS. The PreAction methods have empty bodies, and no state is
 * shared between calls.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the email first and the SMS second, each awaited in turn, so an exception from the
        /// email path ends the method before any SMS goes out.
        /// </summary>
        public static async System.Threading.Tasks.Task InvoiceRequestQuotesRankingNotify(
            InvoiceRequestQuotesRanking thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // The client name is used in the email subject and the SMS text, and ToUpper requires
            // it to be non-null.
            string clentName = ErpWeb.Services.MyCode.Utils.GetClientName();

            // Both start as empty strings and are passed into the lookup, which returns the pair
            // to use. Only an empty string skips a channel, so either channel can be sent on its
            // own.
            string emailAddress = "";
            string cellNo = "";

            (emailAddress, cellNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                thisRec._TableName,
                thisRec.EntryID,
                emailAddress,
                cellNo);

            ///Send Email 
            if (emailAddress != "")
            {
                // The body opens with the word Template and then the record type, so the first
                // line reads "Template @InvoiceRequestQuotesRanking<br />". The interpolated "@"
                // has no holes and adds a plain @.
                string messageBody = "Template ";

                messageBody = messageBody + $"@" + "InvoiceRequestQuotesRanking" + "<br />";
                messageBody = messageBody + "EntryID: " + thisRec.EntryID.ToString() + "<br />";
                // Exactly one actor line is added, chosen by the action. Any other CrudAction
                // value adds none.
                if (action == MyCode.Utils.CrudAction.Create) messageBody = messageBody + "CreatedBy: " + thisRec.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) messageBody = messageBody + "UpdatedBy: " + thisRec.UpdatedBy.ToString() + "<br />";
                // For a delete, the UpdatedBy value is shown under the DeletedBy label.
                if (action == MyCode.Utils.CrudAction.Delete) messageBody = messageBody + "DeletedBy: " + thisRec.UpdatedBy.ToString() + "<br />";

                messageBody = messageBody + "InvoiceRequestQuotesFK: " + thisRec.InvoiceRequestQuotesFK.ToString() + "<br />";
                messageBody = messageBody + "PriceRank: " + thisRec.PriceRank.ToString() + "<br />";
                messageBody = messageBody + "QualityRank: " + thisRec.QualityRank.ToString() + "<br />";
                messageBody = messageBody + "RelationshipRank: " + thisRec.RelationshipRank.ToString() + "<br />";
                // OtherRank is nullable, and its line is left out when it is null. The "#,##0"
                // format rounds to a whole number with group separators, so 1234.6 shows as 1,235
                // under a culture that groups with commas.
                if (thisRec.OtherRank != null) messageBody = messageBody + "OtherRank: " + thisRec.OtherRank?.ToString("#,##0") + "<br />";
                messageBody = messageBody + "RankedBy: " + thisRec.RankedBy.ToString() + "<br />";
                // The format gives the year, the full month name, the day, and a 12-hour time with
                // an AM/PM designator.
                messageBody = messageBody + "DateRanked: " + thisRec.DateRanked.ToString("yyyy-MMMM-dd hh:mm:ss tt") + "<br />";

                // Notes is added even when null, because concatenating null yields empty text, so
                // the label still appears with nothing after it.
                messageBody = messageBody + "Notes: " + thisRec.Notes + "<br />";
                if (thisRec.SysRef != null) messageBody = messageBody + "SysRef: " + thisRec.SysRef + "<br />";

                string strFromAddress = emailAddress;
                // The value from CommonBusinessLogic.GetUserEmail is passed as the second argument
                // to SendMail.
                string strFromPwd = await CommonBusinessLogic.GetUserEmail();
                
                // Arguments are positional: the looked-up address, the GetUserEmail value, two
                // empty strings, the body, and a subject-like line of "Alert from" plus the
                // upper-cased client name.
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    strFromAddress,
                    strFromPwd,
                    "",
                    "",
                    messageBody,
                    @"Alert from " + clentName.ToUpper() + @"<br />");

                strFromAddress = null;
                strFromPwd = null;
                messageBody = null;
            }

            /// Send sms 
            if (cellNo != "")
            {
                // The SMS carries only a fixed text with the client name, none of the record's
                // fields, plus the literal "9421" and three empty strings passed as they stand.
                await ErpWeb.Services.MyCode.Utils.SendSMS(
                    cellNo,
                    @"Your notification from " + clentName, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Has an empty body and does nothing, so awaiting it completes at once for every action.
        /// </summary>
        public static async System.Threading.Tasks.Task EmployeePaypointPreAction(
            EmployeePaypoint thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Follows the same lookup, email and SMS sequence as the ranking notifier, but the body
        /// also lists the employee's name.
        /// </summary>
        public static async System.Threading.Tasks.Task EmployeePaypointNotify(
            EmployeePaypoint thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clentName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string emailAddress = "";
            string cellNo = "";

            (emailAddress, cellNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                thisRec._TableName,
                thisRec.EntryID,
                emailAddress,
                cellNo);

            ///Send Email 
            if (emailAddress != "")
            {
                string messageBody = "Template ";

                messageBody = messageBody + $"@" + "EmployeePaypoint" + "<br />";
                messageBody = messageBody + "EntryID: " + thisRec.EntryID.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) messageBody = messageBody + "CreatedBy: " + thisRec.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) messageBody = messageBody + "UpdatedBy: " + thisRec.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) messageBody = messageBody + "DeletedBy: " + thisRec.UpdatedBy.ToString() + "<br />";

                // Reads the EmployeeEmployeeFK navigation object directly, so it must be non-null
                // or building the body throws. A null MiddleName is dropped with no extra space:
                // key 7 with names Ann and Lee gives "EmployeeFK: 7 Ann Lee<br />".
                messageBody = messageBody + "EmployeeFK: " + thisRec.EmployeeFK.ToString() + " " + thisRec.EmployeeEmployeeFK.FirstName + " " 
                    + (thisRec.EmployeeEmployeeFK.MiddleName == null ? "" : thisRec.EmployeeEmployeeFK.MiddleName + " ")
                    + thisRec.EmployeeEmployeeFK.LastName + "<br />";
                messageBody = messageBody + "PaypointFK: " + thisRec.PaypointFK.ToString() + "<br />";
                if (thisRec.SysRef != null) messageBody = messageBody + "SysRef: " + thisRec.SysRef + "<br />";

                string strFromAddress = emailAddress;
                string strFromPwd = await CommonBusinessLogic.GetUserEmail();

                // The trailing text " New Entry" is added for every action, including edits and
                // deletes.
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    strFromAddress,
                    strFromPwd,
                    "",
                    "",
                    messageBody,
                    @"Alert from " + clentName.ToUpper() + @" New Entry<br />");

                strFromAddress = null;
                strFromPwd = null;
                messageBody = null;
            }

            /// Send sms 
            if (cellNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(
                    cellNo,
                    "Your notification from " + clentName, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Has an empty body and does nothing for any action.
        /// </summary>
        public static async System.Threading.Tasks.Task CashFlowMandatePreAction(
            CashFlowMandate thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Uses the same flow as the other notifiers; its email line ends with " For Confirmation".
        /// </summary>
        public static async System.Threading.Tasks.Task CashFlowMandateNotify(
            CashFlowMandate thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clentName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string emailAddress = "";
            string cellNo = "";

            (emailAddress, cellNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                thisRec._TableName,
                thisRec.EntryID,
                emailAddress,
                cellNo);

            ///Send Email 
            if (emailAddress != "")
            {
                string messageBody = "Template ";

                messageBody = messageBody + $"@" + "CashFlowMandate" + "<br />";
                messageBody = messageBody + "EntryID: " + thisRec.EntryID.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) messageBody = messageBody + "CreatedBy: " + thisRec.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) messageBody = messageBody + "UpdatedBy: " + thisRec.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) messageBody = messageBody + "DeletedBy: " + thisRec.UpdatedBy.ToString() + "<br />";

                messageBody = messageBody + "CashFlowFK: " + thisRec.CashFlowFK.ToString() + "<br />";
                messageBody = messageBody + "CustomerMandateFK: " + thisRec.CustomerMandateFK.ToString() + "<br />";
                // Here DateConfirmed is formatted without a null check, unlike in
                // CashFlowNoticeNotify below, so it is treated as always having a value.
                messageBody = messageBody + "DateConfirmed: " + thisRec.DateConfirmed.ToString("yyyy-MMMM-dd hh:mm:ss tt") + "<br />";
                // RequestedAmount is rounded to whole units with group separators by "#,##0", so
                // any fractional part is not shown.
                messageBody = messageBody + "RequestedAmount: " + thisRec.RequestedAmount.ToString("#,##0") + "<br />";
                if (thisRec.SysRef != null) messageBody = messageBody + "SysRef: " + thisRec.SysRef + "<br />";

                string strFromAddress = emailAddress;
                string strFromPwd = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(
                    strFromAddress,
                    strFromPwd,
                    "",
                    "",
                    messageBody,
                    @"Alert from " + clentName.ToUpper() + @" For Confirmation<br />");

                strFromAddress = null;
                strFromPwd = null;
                messageBody = null;
            }

            /// Send sms 
            if (cellNo != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(
                    cellNo,
                    @"Your notification from " + clentName, "", "9421", "", "");
            }
        }

        /// <summary>
        /// Has an empty body and does nothing for any action.
        /// </summary>
        public static async System.Threading.Tasks.Task CashFlowNoticePreAction(
            CashFlowNotice thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }

        /// <summary>
        /// Differs from CashFlowMandateNotify by adding the CustomerNoticeFK line, by allowing a
        /// null DateConfirmed, and by a plain "Alert from" line with no suffix.
        /// </summary>
        public static async System.Threading.Tasks.Task CashFlowNoticeNotify(
            CashFlowNotice thisRec,
            ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            string clentName = ErpWeb.Services.MyCode.Utils.GetClientName();

            string emailAddress = "";
            string cellNo = "";

            (emailAddress, cellNo) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(
                thisRec._TableName,
                thisRec.EntryID,
                emailAddress,
                cellNo);

            ///Send Email 
            if (emailAddress != "")
            {
                string messageBody = "Template ";

                messageBody = messageBody + $"@" + "CashFlowNotice" + "<br />";
                messageBody = messageBody + "EntryID: " + thisRec.EntryID.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) messageBody = messageBody + "CreatedBy: " + thisRec.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) messageBody = messageBody + "UpdatedBy: " + thisRec.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) messageBody = messageBody + "DeletedBy: " + thisRec.UpdatedBy.ToString() + "<br />";

                messageBody = messageBody + "CashFlowFK: " + thisRec.CashFlowFK.ToString() + "<br />";
                messageBody = messageBody + "CustomerNoticeFK: " + thisRec.CustomerNoticeFK.ToString() + "<br />";
                messageBody = messageBody + "CustomerMandateFK: " + thisRec.CustomerMandateFK.ToString() + "<br />";
                // When DateConfirmed is null, the ?. call yields null, which concatenates as empty
                // text, so "DateConfirmed: <br />" is still written.
                messageBody = messageBody + "DateConfirmed: " + thisRec.DateConfirmed?.ToString("yyyy-MMMM-dd hh:mm:ss tt") + "<br />";
                messageBody = messageBody + "RequestedAmount: " + thisRec.RequestedAmount.ToString("#,##0") + "<br />";
                if (thisRec.SysRef != null) messageBody = messageBody + "SysRef: " + thisRec.SysRef + "<br />";

                string strFromAddress = emailAddress;
                string strFromPwd = await CommonBusinessLogic.GetUserEmail();

                // The last argument has no suffix after the upper-cased client name, unlike the
                // EmployeePaypoint and CashFlowMandate notifiers.
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    strFromAddress,
                    strFromPwd,
                    "",
                    "",
                    messageBody,
                    "Alert from " + clentName.ToUpper() + "<br />");

                strFromAddress = null;
                strFromPwd = null;
                messageBody = null;
            }

            /// Send sms 
            if (cellNo != "")
            {
                // This runs only after the email step has finished, or right away when no address
                // was returned.
                await ErpWeb.Services.MyCode.Utils.SendSMS(
                    cellNo,
                    @"Your notification from " + clentName, "", "9421", "", "");
            }
        }
    }
}
