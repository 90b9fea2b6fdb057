/*
 * Sends notification e-mails and SMS messages after a create, edit or delete on a bank
 * transaction, a staff benefit in kind or a benefit type, and holds the validation hooks for the
 * last two. Each emailer passes the record's table name and entry ID to Utils.GetEmailSmsAddress
 * to get an e-mail address and a mobile number. If the address is non-empty, it builds an HTML
 * table of the record's fields and mails it. If the number is non-empty, it sends a short text.
 * The two checks are independent, so the mail, the SMS, both or neither may be sent. The sender is
 * the address from CommonBusinessLogic.GetUserEmail, and the subject ends with the upper-cased
 * client name.
 */
using System;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Net;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task TransactionEmailer(BankTransaction bankTransaction, Utils.CrudAction crudAction)
        {
            string ClientName = Utils.GetClientName();
            // Both start empty and are passed in, and the returned tuple overwrites them. An empty
            // string means "no recipient" for the checks below.
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(bankTransaction._TableName, bankTransaction.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
                string EmailBody = "<table>";
                EmailBody = EmailBody + "<tr><td>Entry ID</td><td>" + bankTransaction.EntryID + "</td></tr>";
                // Only one audit row is added. Create shows CreatedBy, while Edit and Delete both
                // show UpdatedBy; any other action adds no audit row.
                if (crudAction == Utils.CrudAction.Create) EmailBody += "<tr><td>Created By</td><td>" + bankTransaction.CreatedBy + "</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) EmailBody += "<tr><td>Modified By</td><td>" + bankTransaction.UpdatedBy + "</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) EmailBody += "<tr><td>Deleted By</td><td>" + bankTransaction.UpdatedBy + "</td></tr>";
                // Optional keys get a row only when they are non-null, so the table's length
                // varies by record. The sender and recipient account rows are always added; a null
                // value there gives an empty cell.
                if (bankTransaction.SenderFK != null) EmailBody += "<tr><td>Sender</td><td>" + bankTransaction.SenderFK + "</td></tr>";
                EmailBody += "<tr><td>Sender Account</td><td>" + bankTransaction.SenderBankAccountFK + "</td></tr>";
                // Gives a two-digit day, the abbreviated month name under the current culture and
                // a four-digit year, joined by hyphens, with no time of day.
                EmailBody += "<tr><td>Transaction Date</td><td>" + bankTransaction.TransDate.ToString("dd-MMM-yyyy") + "</td></tr>";
                // Free-text fields (TransRef, Notes, SysRef, GatewayReference) are HTML-encoded,
                // so characters such as < or & show as text in the mail instead of being read as
                // markup. Numeric keys are added as they are.
                EmailBody += "<tr><td>Reference</td><td>" + WebUtility.HtmlEncode(bankTransaction.TransRef) + "</td></tr>";
                if (bankTransaction.JobFK != null) EmailBody += "<tr><td>Job</td><td>" + bankTransaction.JobFK + "</td></tr>";
                EmailBody += "<tr><td> Amount</td><td>" + bankTransaction.Amount + "</td></tr>";
                if (bankTransaction.ValueDate != null) EmailBody += "<tr><td>Value Date</td><td>" + bankTransaction.ValueDate.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (bankTransaction.RecipientFK != null) EmailBody += "<tr><td>Recipient</td><td>" + bankTransaction.RecipientFK + "</td></tr>";
                EmailBody += "<tr><td>Recipient Account</td><td>" + bankTransaction.RecipientBankAccountFK + "</td></tr>";
                if (bankTransaction.Quantity != null) EmailBody += "<tr><td>Quantity</td><td>" + bankTransaction.Quantity + "</td></tr>";
                if (bankTransaction.UnitsOfMeasureFK != null) EmailBody += "<tr><td>Unit of Measure</td><td>" + bankTransaction.UnitsOfMeasureFK + "</td></tr>";
                if (bankTransaction.Notes != null) EmailBody += "<tr><td>Notes</td><td>" + WebUtility.HtmlEncode(bankTransaction.Notes) + "</td></tr>";
                // Approval and settlement stamps keep the time of day in 24-hour form, unlike the
                // date-only transaction and value dates.
                if (bankTransaction.DateApproved != null) EmailBody += "<tr><td>Date Approved</td><td>" + bankTransaction.DateApproved.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "</td></tr>";
                if (bankTransaction.DateSettled != null) EmailBody += "<tr><td>Date Settled</td><td>" + bankTransaction.DateSettled.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "</td></tr>";
                if (bankTransaction.PayrollProcessFK != null) EmailBody += "<tr><td>Payroll Process</td><td>" + bankTransaction.PayrollProcessFK + "</td></tr>";
                if (bankTransaction.InvoiceFK != null) EmailBody += "<tr><td>Invoice</td><td>" + bankTransaction.InvoiceFK + "</td></tr>";
                if (bankTransaction.InvoiceRequestFK != null) EmailBody += "<tr><td>Invoice Request</td><td>" + bankTransaction.InvoiceRequestFK + "</td></tr>";
                if (bankTransaction.PaymentCount != null) EmailBody += "<tr><td>Payment Count</td><td>" + bankTransaction.PaymentCount + "</td></tr>";
                if (bankTransaction.BillHeaderFK != null) EmailBody += "<tr><td>Bill</td><td>" + bankTransaction.BillHeaderFK + "</td></tr>";
                if (bankTransaction.BillDetailsFK != null) EmailBody += "<tr><td>Bill Details</td><td>" + bankTransaction.BillDetailsFK + "</td></tr>";
                if (bankTransaction.PostingChartFK != null) EmailBody += "<tr><td>Charts Of Account</td><td>" + bankTransaction.PostingChartFK + "</td></tr>";
                if (bankTransaction.SenderBankAccountBalanceFK != null) EmailBody += "<tr><td>Sender Account Balance</td><td>" + bankTransaction.SenderBankAccountBalanceFK + "</td></tr>";
                if (bankTransaction.RecipientBankAccountBalanceFK != null) EmailBody += "<tr><td>Recipient Account Balance</td><td>" + bankTransaction.RecipientBankAccountBalanceFK + "</td></tr>";
                if (bankTransaction.ParentFK != null) EmailBody += "<tr><td>Parent</td><td>" + bankTransaction.ParentFK + "</td></tr>";
                if (bankTransaction.SysRef != null) EmailBody += "<tr><td>System Reference</td><td>" + WebUtility.HtmlEncode(bankTransaction.SysRef) + "</td></tr>";
                if (bankTransaction.BillingServiceFK != null) EmailBody += "<tr><td>Billing Service</td><td>" + bankTransaction.BillingServiceFK + "</td></tr>";
                if (bankTransaction.PayrollServiceFK != null) EmailBody += "<tr><td>Payroll Service</td><td>" + bankTransaction.PayrollServiceFK + "</td></tr>";
                if (bankTransaction.PaymentGatewayFK != null) EmailBody += "<tr><td>Payment Gateway</td><td>" + bankTransaction.PaymentGatewayFK + "</td></tr>";
                if (bankTransaction.GatewayReference != null) EmailBody += "<tr><td>Gateway Reference</td><td>" + WebUtility.HtmlEncode(bankTransaction.GatewayReference) + "</td></tr>";
                string ToAddress = EmailAddress;
                string FromAddress = await CommonBusinessLogic.GetUserEmail();
                // The arguments are: recipient, sender, two empty strings, body, subject. For a
                // client named "north", the subject becomes "Bank Transaction NORTH " with a
                // trailing space.
                await Utils.SendMail(ToAddress, FromAddress, "", "", EmailBody, "Bank Transaction " + ClientName.ToUpper() + " ");

            }
            // Runs after any mail has been sent, and whether or not it was. The text names only
            // the record kind and the client, with no field values.
            if (MobileNo != "")
            {
                string Message = "Bank Transaction, " + ClientName + " ";
                await Utils.SendSMS(MobileNo, Message,"","","","");

            }
               
        }

        /// <summary>
        /// Validation for benefits in kind comes down to passing the NoncorporateStaff reference to
        /// CommonBusinessLogic.ValidateCustomer. The same check runs for every crud action.
        /// </summary>
        public static async Task StaffBenefitsValidator(BenefitInKind benefitInKind, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(benefitInKind.NoncorporateStaff);
        }

        /// <summary>
        /// Follows the bank-transaction emailer's pattern of lookup, optional mail, then optional
        /// SMS, with a shorter, fixed set of fields. Remarks and Notify are accepted with defaults,
        /// so callers may leave them out.
        /// </summary>
        public static async Task StaffBenefitsEmailer(BenefitInKind  benefitInKind, Utils.CrudAction crudAction, string Remarks = "", bool Notify = false)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(benefitInKind._TableName, benefitInKind.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
                string EmailBody = "<table>";
                EmailBody = EmailBody + "<tr><td>Entry ID</td><td>" + benefitInKind.EntryID.ToString() + "</td></tr>";
                // Fields here are turned into text with explicit ToString calls, which format the
                // same way as implicit concatenation.
                if (crudAction == Utils.CrudAction.Create) EmailBody = EmailBody + "<tr><td>Created By</td><td>" + benefitInKind.CreatedBy.ToString() + "</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) EmailBody = EmailBody + "<tr><td>Modified By</td><td>" + benefitInKind.UpdatedBy.ToString() + "</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) EmailBody = EmailBody + "<tr><td>Deleted By</td><td>" + benefitInKind.UpdatedBy.ToString() + "</td></tr>";
                // Tax authority, staff and benefit type are always listed, with no null checks.
                EmailBody = EmailBody + "<tr><td>Tax Authority</td><td>" + benefitInKind.CustomerTaxAuthorityFK.ToString() + "</td></tr>";
                EmailBody = EmailBody + "<tr><td>Staff</td><td>" + benefitInKind.Staff.ToString() + "</td></tr>";
                EmailBody = EmailBody + "<tr><td>Benefit Type</td><td>" + benefitInKind.BenefitTypeFK.ToString() + "</td></tr>";
                // DateStarted includes the time of day, while DateStopped is listed only once it
                // has a value.
                EmailBody = EmailBody + "<tr><td>DateStarted</td><td>" + benefitInKind.DateStarted.ToString("dd-MMM-yyyy HH:mm:ss") + "</td></tr>";
                if (benefitInKind.DateStopped != null) EmailBody = EmailBody + "<tr><td>DateStopped</td><td>" + benefitInKind.DateStopped.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "</td></tr>";
                // The monthly value is written with the current culture's default number format
                // and no currency symbol.
                EmailBody = EmailBody + "<tr><td>Monthly Monetary Value</td><td>" + benefitInKind.MonthlyMonetaryEquivalent.ToString() + "</td></tr>";
                // Only SysRef is free text in this table, so it is the only field HTML-encoded.
                if (benefitInKind.SysRef != null) EmailBody = EmailBody + "<tr><td>System Reference</td><td>" + WebUtility.HtmlEncode(benefitInKind.SysRef) + "</td></tr>";
                string ToAddress = EmailAddress;
                string FromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToAddress, FromAddress, "", "", EmailBody, "Benefits In Kind " + ClientName.ToUpper() + " ");

            }
            // The SMS branch is independent of the mail branch above.
            if (MobileNo != "")
            {
                string Message = "Staff Benefit In Kind, " + ClientName + " ";
                // The four trailing empty strings are passed exactly as in the other emailers.
                await Utils.SendSMS(MobileNo, Message, "", "", "", "");

            }
        }

        /// <summary>
        /// The body is empty, so the returned task is already complete when awaited, and no rule is
        /// checked for benefit types.
        /// </summary>
        public static async Task BenefitTypeValidator(BenefitType benefitType, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Builds the smallest table of the three: entry ID, the audit row for the action, and the
        /// encoded benefit type name.
        /// </summary>
        public static async Task BenefitTypeEmailer(BenefitType benefitType, Utils.CrudAction crudAction, string Remarks = "", bool Notify = false)
        {
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = "";
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(benefitType  ._TableName, benefitType.EntryID, EmailAddress, MobileNo);
            if (EmailAddress != "")
            {
                string EmailBody = "<table>";
                EmailBody = EmailBody + "<tr><td>Entry ID</td><td>" + benefitType.EntryID.ToString() + "</td></tr>";
                if (crudAction == Utils.CrudAction.Create) EmailBody = EmailBody + "<tr><td>Created By</td><td>" + benefitType.CreatedBy.ToString() + "</td></tr>";
                if (crudAction == Utils.CrudAction.Edit) EmailBody = EmailBody + "<tr><td>Modified By</td><td>" + benefitType.UpdatedBy.ToString() + "</td></tr>";
                if (crudAction == Utils.CrudAction.Delete) EmailBody = EmailBody + "<tr><td>Deleted By</td><td>" + benefitType.UpdatedBy.ToString() + "</td></tr>";
                // The name is user text, so it is encoded like the other free-text fields.
                EmailBody = EmailBody + "<tr><td>Benefit Type Name</td><td>" + WebUtility.HtmlEncode(benefitType.BenefitTypeName) + "</td></tr>";
                string ToAddress = EmailAddress;
                string FromAddress = await CommonBusinessLogic.GetUserEmail();
                // This subject prefix is fully upper-case, unlike the mixed-case prefixes used by
                // the other two emailers.
                await Utils.SendMail(ToAddress, FromAddress, "", "", EmailBody, "BENEFIT TYPE " + ClientName.ToUpper() + " ");
            }
            if (MobileNo != "")
            {
                // As elsewhere, the text names only the record kind and the client, followed by a
                // trailing space.
                string Message = "Benefit Type, " + ClientName + " ";
                await Utils.SendSMS(MobileNo, Message, "", "", "", "");
            }
        }
    }
}
