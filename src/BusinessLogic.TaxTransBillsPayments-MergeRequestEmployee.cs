/*
 * Sends notification alerts after a create, edit or delete on four record kinds: tax bill payments
 * and three kinds of merge request. Each overload follows the same path: it looks up an email and
 * phone target from the record's table name and entry id, builds an HTML body of "label = value
 * <br/>" lines from the record's fields, sends it by mail, then sends a short fixed SMS text. The
 * mail step and the SMS step each run only when their looked-up target is a non-empty string. The
 * SMS is awaited after the mail, so an exception thrown while mailing means no SMS is sent. The
 * overloads share no state; each call reads the client name afresh.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region TaxTransBillsPayments
        /// <summary>
        /// Overload for payment records. The client name read here goes into both the mail subject
        /// (upper-cased) and the SMS text.
        /// </summary>
        public static async Task InitiateEmailAndSMSAlerts(TaxTransBillsPayments input, CrudAction action, string msg, bool sendSMS)
        {

            string clientName = GetClientName();   // need for email

            // Both targets start as empty strings and are replaced by the tuple the lookup
            // returns. The checks below compare against "", so an empty result skips that channel.
            string toAddr = "";
            string toPhone = "";
            (toAddr, toPhone) = await Utils.GetEmailSmsAddress(input._TableName, input.EntryID, toAddr, toPhone);

            // The body starts with the record's singular name. Every field after that is one "
            // label = value <br/>" fragment, so the text renders as separate lines when sent as
            // HTML.
            if (toAddr != "")
            {
                string mailBody = TaxTransBillsPayments._SingularName + " ";

                mailBody = mailBody + " EntryId = " + input.EntryID.ToString() + " <br/>";
                // Only one "by" line is added. Create shows CreatedBy, while both Edit and Delete
                // show UpdatedBy. Any other action adds no "by" line.
                if (action == Utils.CrudAction.Create)
                    mailBody = mailBody + " Created by " + input.CreatedBy.ToString() + " <br/>";
                if (action == Utils.CrudAction.Edit)
                    mailBody = mailBody + " Updated by " + input.UpdatedBy.ToString() + " <br/>";
                if (action == Utils.CrudAction.Delete)
                    mailBody = mailBody + " Deleted by " + input.UpdatedBy.ToString() + " <br/>";
                mailBody = mailBody + " TaxTransBillsFK = " + input.TaxTransBillsFK.ToString() + " <br/>";
                // Nullable fields are added only when they hold a value, so .Value is never read
                // on null. The "000000000" format zero-pads to at least nine digits: 12345 becomes
                // "000012345".
                if (input.PayerNuban != null) mailBody = mailBody + " Payer Name (NUBAN) = " + input.PayerNuban.Value.ToString("000000000") + " <br/>";
                if (input.PayeeNuban != null) mailBody = mailBody + " Payee Name (NUBAN) = " + input.PayeeNuban.Value.ToString("000000000") + " <br/>";
                if (input.AmountPaid != null) mailBody = mailBody + " Amount Paid = " + input.AmountPaid.Value.ToString() + " <br/>";
                // Dates are written as a two-digit day, abbreviated month name, four-digit year
                // and 24-hour time with seconds.
                if (input.DatePaid != null) mailBody = mailBody + " Date Paid = " + input.DatePaid.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.PmtRef != null) mailBody = mailBody + " PaymentReference = " + input.PmtRef + " <br/>";
                if (input.SysRef != null) mailBody = mailBody + " SysRef = " + input.SysRef + " <br/>";

                // The looked-up address is passed as the first mail argument, and the value from
                // GetUserEmail as the second. The empty strings and the true flag fill the
                // remaining parameters unchanged in every overload.
                string sendEmailFrom = toAddr;
                string sendEmailFromPw = await CommonBusinessLogic.GetUserEmail();

                // The subject reads "Erp ", then the upper-cased client name, then the singular
                // name, then " Updated". It says " Updated" for create and delete actions too.
                await Utils.SendMail(sendEmailFrom, sendEmailFromPw, "", "", mailBody, "Erp " + clientName.ToUpper() + " " + TaxTransBillsPayments._SingularName + " Updated", true, "");

                sendEmailFrom = null;
                sendEmailFromPw = null;
                mailBody = null;
            }

            // The SMS step does not depend on whether a mail was sent; it runs whenever a phone
            // target was found.
            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "ErpSales " + TaxTransBillsPayments._SingularName + " " + clientName + " Activity");
            }


        }
        #endregion


        #region MergeRequestCorporate
        /// <summary>
        /// Overload for corporate merge requests. It follows the same lookup, mail and SMS path as
        /// the payment overload, with merge-specific fields in the body.
        /// </summary>
        public static async Task InitiateEmailAndSMSAlerts(MergeRequestCorporate input, CrudAction action, string msg, bool sendSMS)
        {

            string clientName = GetClientName();   // need for email

            string toAddr = "";
            string toPhone = "";
            (toAddr, toPhone) = await Utils.GetEmailSmsAddress(input._TableName, input.EntryID, toAddr, toPhone);

            if (toAddr != "")
            {
                string mailBody = MergeRequestCorporate._SingularName + " ";

                mailBody = mailBody + " EntryId = " + input.EntryID.ToString() + " <br/>";
                if (action == Utils.CrudAction.Create)
                    mailBody = mailBody + " Created by " + input.CreatedBy.ToString() + " <br/>";
                if (action == Utils.CrudAction.Edit)
                    mailBody = mailBody + " Updated by " + input.UpdatedBy.ToString() + " <br/>";
                if (action == Utils.CrudAction.Delete)
                    mailBody = mailBody + " Deleted by " + input.UpdatedBy.ToString() + " <br/>";
                // The name, entry-id and reason lines are always added without a null check. In
                // C#, concatenating a null string adds nothing, so an unset name yields " Name to
                // Retain (Old) =  <br/>".
                mailBody = mailBody + " Name to Retain (Old) = " + input.OldCorporateFullName + " <br/>";
                mailBody = mailBody + " Name to Change To (New) = " + input.NewCorporateFullName + " <br/>";
                mailBody = mailBody + " OldEntryId = " + input.OldEntryId.ToString() + " <br/>";
                mailBody = mailBody + " NewEntryId = " + input.NewEntryId.ToString() + " <br/>";
                mailBody = mailBody + " ReasonForMerge = " + input.ReasonForMerge + " <br/>";
                // The reviewer and approver ids are zero-padded to nine digits when present. Their
                // timestamps use the same date pattern as the payment dates.
                if (input.ReviewedBy != null) mailBody = mailBody + " ReviewedBy = " + input.ReviewedBy.Value.ToString("000000000") + " <br/>";
                if (input.ReviewedOn != null) mailBody = mailBody + " ReviewedOn = " + input.ReviewedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.ApprovedBy != null) mailBody = mailBody + " ApprovedBy = " + input.ApprovedBy.Value.ToString("000000000") + " <br/>";
                if (input.ApprovedOn != null) mailBody = mailBody + " ApprovedOn = " + input.ApprovedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.SysRef != null) mailBody = mailBody + " SysRef = " + input.SysRef + " <br/>";
                if (input.EmployeeQueriesFK != null) mailBody = mailBody + " EmployeeQueriesFK = " + input.EmployeeQueriesFK.Value.ToString("000000000") + " <br/>";

                string sendEmailFrom = toAddr;
                string sendEmailFromPw = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(sendEmailFrom, sendEmailFromPw, "", "", mailBody, "Erp " + clientName.ToUpper() + " " + MergeRequestCorporate._SingularName + " Updated", true, "");

                sendEmailFrom = null;
                sendEmailFromPw = null;
                mailBody = null;
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "ErpSales " + MergeRequestCorporate._SingularName + " " + clientName + " Activity");
            }


        }
        #endregion


        #region MergeRequestOthers
        /// <summary>
        /// Overload for merge requests on other objects. It adds ObjectsFK and the raw old and new
        /// values, and places SysRef after EmployeeQueriesFK rather than before it.
        /// </summary>
        public static async Task InitiateEmailAndSMSAlerts(MergeRequestOthers input, CrudAction action, string msg, bool sendSMS)
        {

            string clientName = GetClientName();   // need for email

            string toAddr = "";
            string toPhone = "";
            (toAddr, toPhone) = await Utils.GetEmailSmsAddress(input._TableName, input.EntryID, toAddr, toPhone);

            if (toAddr != "")
            {
                string mailBody = MergeRequestOthers._SingularName + " ";

                mailBody = mailBody + " EntryId = " + input.EntryID.ToString() + " <br/>";
                if (action == Utils.CrudAction.Create)
                    mailBody = mailBody + " Created by " + input.CreatedBy.ToString() + " <br/>";
                if (action == Utils.CrudAction.Edit)
                    mailBody = mailBody + " Updated by " + input.UpdatedBy.ToString() + " <br/>";
                if (action == Utils.CrudAction.Delete)
                    mailBody = mailBody + " Deleted by " + input.UpdatedBy.ToString() + " <br/>";
                // ObjectsFK is always written. The optional lines further down only appear when
                // their nullable value is set.
                mailBody = mailBody + " ObjectsFK = " + input.ObjectsFK.ToString() + " <br/>";
                mailBody = mailBody + " OldValue = " + input.OldValue + " <br/>";
                mailBody = mailBody + " NewValue = " + input.NewValue + " <br/>";
                mailBody = mailBody + " OldEntryId = " + input.OldEntryId.ToString() + " <br/>";
                mailBody = mailBody + " NewEntryId = " + input.NewEntryId.ToString() + " <br/>";
                mailBody = mailBody + " ReasonForMerge = " + input.ReasonForMerge + " <br/>";
                if (input.ReviewedBy != null) mailBody = mailBody + " ReviewedBy = " + input.ReviewedBy.Value.ToString("000000000") + " <br/>";
                if (input.ReviewedOn != null) mailBody = mailBody + " ReviewedOn = " + input.ReviewedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.ApprovedBy != null) mailBody = mailBody + " ApprovedBy = " + input.ApprovedBy.Value.ToString("000000000") + " <br/>";
                if (input.ApprovedOn != null) mailBody = mailBody + " ApprovedOn = " + input.ApprovedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.EmployeeQueriesFK != null) mailBody = mailBody + " EmployeeQueriesFK = " + input.EmployeeQueriesFK.Value.ToString("000000000") + " <br/>";
                if (input.SysRef != null) mailBody = mailBody + " SysRef = " + input.SysRef + " <br/>";

                string sendEmailFrom = toAddr;
                string sendEmailFromPw = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(sendEmailFrom, sendEmailFromPw, "", "", mailBody, "Erp " + clientName.ToUpper() + " " + MergeRequestOthers._SingularName + " Updated", true, "");

                sendEmailFrom = null;
                sendEmailFromPw = null;
                mailBody = null;
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "ErpSales " + MergeRequestOthers._SingularName + " " + clientName + " Activity");
            }


        }
        #endregion

        #region MergeRequestEmployee
        /// <summary>
        /// Overload for employee merge requests. Its body and SMS differ in layout from the other
        /// three overloads.
        /// </summary>
        public static async Task InitiateEmailAndSMSAlerts(MergeRequestEmployee input, CrudAction action, string msg, bool sendSMS)
        {

            string clientName = GetClientName();   // need for email

            string toAddr = "";
            string toPhone = "";
            (toAddr, toPhone) = await Utils.GetEmailSmsAddress(input._TableName, input.EntryID, toAddr, toPhone);

            if (toAddr != "")
            {
                string mailBody = MergeRequestEmployee._SingularName + " ";

                // Only the action phrase is appended, with no user id after it. For Create with
                // EntryID 7, the body begins "<singular name> Created by  EntryId = 7 <br/>".
                if (action == Utils.CrudAction.Create)
                    mailBody = mailBody + "Created by ";
                if (action == Utils.CrudAction.Edit)
                    mailBody = mailBody + "Updated by ";
                if (action == Utils.CrudAction.Delete)
                    mailBody = mailBody + "Deleted by ";

                // There is no foreign-key line in this body, and none for EmployeeQueriesFK.
                mailBody = mailBody + " EntryId = " + input.EntryID.ToString() + " <br/>";
                mailBody = mailBody + " OldValue = " + input.OldValue + " <br/>";
                mailBody = mailBody + " NewValue = " + input.NewValue + " <br/>";
                mailBody = mailBody + " OldEntryId = " + input.OldEntryId.ToString() + " <br/>";
                mailBody = mailBody + " NewEntryId = " + input.NewEntryId.ToString() + " <br/>";
                mailBody = mailBody + " ReasonForMerge = " + input.ReasonForMerge + " <br/>";
                // Here ReviewedBy and ApprovedBy use plain ToString with no nine-digit padding, so
                // 42 stays "42".
                if (input.ReviewedBy != null) mailBody = mailBody + " ReviewedBy = " + input.ReviewedBy.Value.ToString() + " <br/>";
                if (input.ReviewedOn != null) mailBody = mailBody + " ReviewedOn = " + input.ReviewedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.ApprovedBy != null) mailBody = mailBody + " ApprovedBy = " + input.ApprovedBy.Value.ToString() + " <br/>";
                if (input.ApprovedOn != null) mailBody = mailBody + " ApprovedOn = " + input.ApprovedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + " <br/>";
                if (input.SysRef != null) mailBody = mailBody + " SysRef = " + input.SysRef + " <br/>";

                string sendEmailFrom = toAddr;
                string sendEmailFromPw = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(sendEmailFrom, sendEmailFromPw, "", "", mailBody, "Erp " + clientName.ToUpper() + " " + MergeRequestEmployee._SingularName + " Updated", true, "");

                sendEmailFrom = null;
                sendEmailFromPw = null;
                mailBody = null;
            }

            // In this overload the SMS text puts the client name before the singular name, the
            // reverse of the order in the other overloads.
            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "ErpSales " + clientName + " " + MergeRequestEmployee._SingularName + " Activity");
            }


        }
        #endregion


    }
}
