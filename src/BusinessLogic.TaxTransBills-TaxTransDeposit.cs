/*
 * Sends email and SMS notifications when a bill, bill payment, deduction or deposit record
 * changes. Each method asks Utils.GetEmailSmsAddress for recipients using the record's _TableName
 * and EntryID. If an email list comes back, it builds an HTML body of labelled field values and
 * passes it to Utils.SendMail with the current user's email as the second argument. If an SMS list
 * comes back, it sends a short fixed text naming the client. The two channels are checked
 * separately, so either, both or neither may fire. The extraInfo and extraFlag parameters are not
 * read in these methods.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the bill notification. Cruds picks the actor line in the email body.
        /// </summary>
        public async Task SendBillAction(TaxTransBills info, Utils.CrudAction Cruds, string extraInfo, bool extraFlag)
        {
            // The client name is used twice: upper-cased in the email subject and as-is in the SMS
            // text.
            var coyName = Utils.GetClientName();

            // Both lists start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns. A list that comes back as an empty string turns that channel off.
            var emailadds = "";
            string smsnums = "";
            (emailadds, smsnums) = await Utils.GetEmailSmsAddress(info._TableName, info.EntryID, emailadds, smsnums);

            // The email branch runs only when the returned address string is not exactly "".
            if (emailadds != "")
            {
                string pushTextMsg = "A new Bill with";
                pushTextMsg += "<br><br> <strong>EntryID</strong>: " + info.EntryID.ToString() + "<br>";
                // At most one actor line is added. Delete reports UpdatedBy as the deleter. Any
                // other Cruds value adds no actor line.
                if (Cruds == Utils.CrudAction.Create)
                    pushTextMsg += "<strong>Created by</strong>: " + info.CreatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Edit)
                    pushTextMsg += "<strong>Updated by</strong>: " + info.UpdatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Delete)
                    pushTextMsg += "<strong>Deleted by</strong>: " + info.UpdatedBy.ToString() + "<br>";

                pushTextMsg += "<strong>RegistrationID</strong>: " + info.TaxTransPayeeFK.ToString() + "<br>";
                pushTextMsg += "<strong>UsersRegistrationFK</strong>: " + info.CustomerEmailFK.ToString() + "<br>";
                // Nullable fields are written only when they have a value. A missing date or
                // amount drops its whole line instead of printing a blank.
                if (info.InvoiceDate != null)
                    pushTextMsg += "<strong>InvoiceDate</strong>: " + info.InvoiceDate.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (info.InvoiceAmount != null)
                    pushTextMsg += "<strong>InvoiceAmount</strong>: " + info.InvoiceAmount.Value.ToString("0.00") + "<br>";
                // Free-text fields are HTML-encoded so characters such as < or & show as text
                // instead of changing the markup. InvoiceRef has no null check, and HtmlEncode of
                // null concatenates as an empty value after the label.
                pushTextMsg += "<strong>InvoiceRef</strong>: " + HttpUtility.HtmlEncode(info.InvoiceRef) + "<br>";
                if (info.Notes != null)
                    pushTextMsg += "<strong>Notes</strong>: " + HttpUtility.HtmlEncode(info.Notes) + "<br>";
                if (info.SysRef != null)
                    pushTextMsg += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(info.SysRef) + "<br>";

                var toaddy = emailadds;
                // The current user's email is fetched only when an email will actually be sent.
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name plus " Notification Email".
                await Utils.SendMail(toaddy, userEmail, "", "", pushTextMsg, coyName.ToUpper() + " Notification Email", true, "");
            }
            if (smsnums != "")
            {
                // The SMS text is fixed and carries no record fields. It only names the client.
                await Utils.SendSMS(smsnums, "Hello, your Bill payment was received by " + coyName + ".", "", "+15555550100", "", "");
            }

        }

        /// <summary>
        /// Same flow as SendBillAction for a bill payment record, with payment fields in the email
        /// body.
        /// </summary>
        public async Task SendBillPaymentAction(TaxTransBillsPayments info, Utils.CrudAction Cruds, string extraInfo, bool extraFlag)
        {
            var coyName = Utils.GetClientName();

            var emailadds = "";
            string smsnums = "";
            (emailadds, smsnums) = await Utils.GetEmailSmsAddress(info._TableName, info.EntryID, emailadds, smsnums);

            if (emailadds != "")
            {
                // The body opens with a fixed lead-in, and each field that follows ends with <br>
                // so it renders on its own line.
                string pushTextMsg = "An Bills Payment, with field values of: ";
                pushTextMsg += "<br><br> <strong>EntryID</strong>: " + info.EntryID.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Create)
                    pushTextMsg += "<strong>Created by</strong>: " + info.CreatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Edit)
                    pushTextMsg += "<strong>Updated by</strong>: " + info.UpdatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Delete)
                    pushTextMsg += "<strong>Deleted by</strong>: " + info.UpdatedBy.ToString() + "<br>";

                pushTextMsg += "<strong>TaxTransBillsFK</strong>: " + info.TaxTransBillsFK.ToString() + "<br>";
                // PayerNuban and PayeeNuban are nullable numbers here. They go through the same
                // two-decimal format as AmountPaid, so a value such as 12 prints as 12.00.
                if (info.PayerNuban != null)
                    pushTextMsg += "<strong>PayerNuban</strong>: " + info.PayerNuban.Value.ToString("0.00") + "<br>";
                if (info.PayeeNuban != null)
                    pushTextMsg += "<strong>PayeeNuban</strong>: " + info.PayeeNuban.Value.ToString("0.00") + "<br>";
                if (info.AmountPaid != null)
                    pushTextMsg += "<strong>AmountPaid</strong>: " + info.AmountPaid.Value.ToString("0.00") + "<br>";
                if (info.DatePaid != null)
                    pushTextMsg += "<strong>DatePaid</strong>: " + info.DatePaid.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (info.PmtRef != null)
                    pushTextMsg += "<strong>PmtRef</strong>: " + HttpUtility.HtmlEncode(info.PmtRef) + "<br>";
                if (info.SysRef != null)
                    pushTextMsg += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(info.SysRef) + "<br>";

                var toaddy = emailadds;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toaddy, userEmail, "", "", pushTextMsg, coyName.ToUpper() + " Notification Email", true, "");
            }
            if (smsnums != "")
            {
                // The payment SMS, like the others, depends only on the SMS list being non-empty,
                // not on the email branch.
                await Utils.SendSMS(smsnums, "Hello, your Bills Payments was received by " + coyName + ".", "", "+15555550100", "", "");
            }

        }

        /// <summary>
        /// Same flow for a deduction record. Several of its fields are written without null checks.
        /// </summary>
        public async Task SendDeductionAction(TaxTransDeductions info, Utils.CrudAction Cruds, string extraInfo, bool extraFlag)
        {
            var coyName = Utils.GetClientName();

            var emailadds = "";
            string smsnums = "";
            (emailadds, smsnums) = await Utils.GetEmailSmsAddress(info._TableName, info.EntryID, emailadds, smsnums);

            if (emailadds != "")
            {
                string pushTextMsg = "A Deduction, with field values of: ";
                pushTextMsg += "<br><br> <strong>EntryID</strong>: " + info.EntryID.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Create)
                    pushTextMsg += "<strong>Created by</strong>: " + info.CreatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Edit)
                    pushTextMsg += "<strong>Updated by</strong>: " + info.UpdatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Delete)
                    pushTextMsg += "<strong>Deleted by</strong>: " + info.UpdatedBy.ToString() + "<br>";

                pushTextMsg += "<strong>TaxTransDepositFK</strong>: " + info.TaxTransDepositFK.ToString() + "<br>";
                pushTextMsg += "<strong>TaxTransTaxDetailsFK</strong>: " + info.TaxTransTaxDetailsFK.ToString() + "<br>";
                // TaxAmount is not nullable here, so it is always written with two decimals. For
                // example, 50 prints as 50.00.
                pushTextMsg += "<strong>TaxAmount</strong>: " + info.TaxAmount.ToString("0.00") + "<br>";
                pushTextMsg += "<strong>TaxTransTaxNubanFK</strong>: " + info.TaxTransTaxNubanFK.ToString() + "<br>";
                // DatePosted uses the day-abbreviated-month-year pattern, and the month name
                // follows the current culture.
                if (info.DatePosted != null)
                    pushTextMsg += "<strong>DatePosted</strong>: " + info.DatePosted.Value.ToString("dd-MMM-yyyy") + "<br>";
                // The bank reference is free text, so it is encoded like the other string fields.
                if (info.BankUniqueTransRef != null)
                    pushTextMsg += "<strong>BankUniqueTransRef</strong>: " + HttpUtility.HtmlEncode(info.BankUniqueTransRef) + "<br>";
                if (info.SysRef != null)
                    pushTextMsg += "<strong>SysRef</strong>: " + HttpUtility.HtmlEncode(info.SysRef) + "<br>";

                var toaddy = emailadds;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toaddy, userEmail, "", "", pushTextMsg, coyName.ToUpper() + " Notification Email", true, "");
            }
            if (smsnums != "")
            {
                await Utils.SendSMS(smsnums, "Hello, your Deduction was received by " + coyName + ".", "", "+15555550100", "", "");
            }

        }

        /// <summary>
        /// Same flow for a deposit record. Its email body carries only EntryID, the actor line and
        /// one foreign-key value.
        /// </summary>
        public async Task SendDepositAction(TaxTransDeposit info, Utils.CrudAction Cruds, string extraInfo, bool extraFlag)
        {
            var coyName = Utils.GetClientName();

            var emailadds = "";
            string smsnums = "";
            (emailadds, smsnums) = await Utils.GetEmailSmsAddress(info._TableName, info.EntryID, emailadds, smsnums);

            if (emailadds != "")
            {
                string pushTextMsg = "A Deposit, with field values of: ";
                pushTextMsg += "<br><br> <strong>EntryID</strong>: " + info.EntryID.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Create)
                    pushTextMsg += "<strong>Created by</strong>: " + info.CreatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Edit)
                    pushTextMsg += "<strong>Updated by</strong>: " + info.UpdatedBy.ToString() + "<br>";
                if (Cruds == Utils.CrudAction.Delete)
                    pushTextMsg += "<strong>Deleted by</strong>: " + info.UpdatedBy.ToString() + "<br>";

                // This is the only record field in the deposit email. Add further fields here,
                // before toaddy is assigned, if the body should show more.
                pushTextMsg += "<strong>TaxTransPayeeFK</strong>: " + info.TaxTransPayeeNubanFK.ToString() + "<br>";

                var toaddy = emailadds;
                var userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toaddy, userEmail, "", "", pushTextMsg, coyName.ToUpper() + " Notification Email", true, "");
            }
            if (smsnums != "")
            {
                // The deposit SMS is sent with the same fixed arguments as the other three
                // methods. Only the record word in the text differs.
                await Utils.SendSMS(smsnums, "Hello, your Deposit was received by " + coyName + ".", "", "+15555550100", "", "");
            }

        }

    }
}
