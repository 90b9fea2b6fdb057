/*
 * Builds and sends change notifications for investment, investment-return and invoice records
 * after they are created, edited or deleted. Each method first asks Utils.GetEmailSmsAddress for
 * an email address and a mobile number keyed on the record's table name and entry ID. When an
 * address comes back, it builds an HTML body of bold field labels separated by line breaks and
 * passes it to Utils.SendMail with the current user's email. When a number comes back, it sends a
 * fixed SMS text with Utils.SendSMS. Free-text fields pass through EncodeMailText before they go
 * into the HTML.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.Entity;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Reports a change to an Investment record; exceptions from the lookup, mail or SMS calls
        /// are not caught here and reach the caller.
        /// </summary>
        public static async Task InvestmentCRUDEmail(Investment Investment, Utils.CrudAction Action)
        {
            // Used in both the email subject, in upper case, and the SMS text, unchanged.
            var ClientName = Utils.GetClientName();
            // Both values start empty and are passed into the lookup, then overwritten by the
            // tuple it returns; an empty result means that channel is skipped.
            var Address = "";
            var MobileNumber = "";
            (Address, MobileNumber) = await Utils.GetEmailSmsAddress(Investment._TableName, Investment.EntryID, Address, MobileNumber);
            // An empty address skips the whole email block, but the SMS check below still runs.
            if (Address != "")
            {
                //Mail body
                var Body = "";
                Body += "<b>InvoiceEntryID: </b>" + Investment.EntryID + "</br>";
                // Only Create, Edit and Delete add an author line; Edit and Delete both report
                // UpdatedBy, and any other action value adds none.
                if (Action == Utils.CrudAction.Create) Body += "<b>CreatedBy: </b>" + EncodeMailText(Investment.CreatedBy) + "</br>";
                if (Action == Utils.CrudAction.Edit) Body += "<b>UpdatedBy: </b>" + EncodeMailText(Investment.UpdatedBy) + "</br>";
                if (Action == Utils.CrudAction.Delete) Body += "<b>UpdatedBy: </b>" + EncodeMailText(Investment.UpdatedBy) + "</br>";

                // Nullable keys and amounts are added only when set; "N0" prints whole numbers
                // with the culture's group separator, so 1234567 becomes "1,234,567" under a
                // comma-grouping culture.
                if (Investment.BankFK != null) Body += "<b>BankFK: </b>" + Investment.BankFK.Value.ToString("N0") + "</br>";
                if (Investment.DebtorFK != null) Body += "<b>DebtorFK: </b>" + Investment.DebtorFK.Value.ToString("N0") + "</br>";
                if (Investment.DaysTenor != null) Body += "<b>DaysTenor: </b>" + Investment.DaysTenor.Value.ToString("N0") + "</br>";
                // These fields are appended unconditionally, so they always appear in the mail.
                Body += "<b>InvestmentAmount: </b>" + Investment.InvestmentAmount.ToString("N0") + "</br>";
                // For a null date the null-conditional call yields null and concatenation treats
                // it as empty, giving "<b>StartDate: </b></br>" with the label kept and no value.
                Body += "<b>StartDate: </b>" + Investment.StartDate?.ToString("yyyy-MM-dd") + "</br>";
                Body += "<b>MaturityDate: </b>" + Investment.MaturityDate?.ToString("yyyy-MM-dd") + "</br>";
                Body += "<b>InterestRate: </b>" + Investment.InterestRate.ToString() + "</br>";
                Body += "<b>IsUpfrontInterest: </b>" + Investment.IsUpfrontInterest.ToString() + "</br>";
                if (Investment.ReturnsFrequencyFK != null) Body += "<b>ReturnsFrequencyFK: </b>" + Investment.ReturnsFrequencyFK.Value.ToString("N0") + "</br>";
                Body += "<b>InvestmentTypeFK: </b>" + Investment.InvestmentTypeFK.ToString() + "</br>";

                if (Investment.InvestmentPrincipalPostingFK != null) Body += "<b>InvestmentPrincipalPostingFK: </b>" + Investment.InvestmentPrincipalPostingFK.Value.ToString("N0") + "</br>";
                if (Investment.InvestmentRepaymentPostingFK != null) Body += "<b>InvestmentRepaymentPostingFK: </b>" + Investment.InvestmentRepaymentPostingFK.Value.ToString("N0") + "</br>";
                if (Investment.InvestmentReturnsPostingFK != null) Body += "<b>InvestmentReturnsPostingFK: </b>" + Investment.InvestmentReturnsPostingFK.Value.ToString("N0") + "</br>";
                // Free text is HTML-encoded so characters such as "<" or "&" in notes show as text
                // instead of being read as markup in the mail body.
                if (Investment.Notes != null) Body += "<b>Notes: </b>" + EncodeMailText(Investment.Notes) + "</br>";
                Body += "<b>InvestorFK: </b>" + Investment.InvestorFK.ToString() + "</br>";
                if (Investment.SysRef != null) Body += "<b>SysRef: </b>" + EncodeMailText(Investment.SysRef) + "</br>";

                // The looked-up address goes in as the first argument to SendMail and the current
                // user's email as the second.
                var From = Address;
                var Username = await CommonBusinessLogic.GetUserEmail(); // always get the username performing this action.
                await Utils.SendMail(From, Username, "", "", Body, "N64 Mobile BNPL - " + ClientName.ToUpper() + " - INVESTMENT DATA CHANGE", true);

                From = null;
                Username = null;
                Body = null;
            }
            // The SMS is sent independently of the email, so a record with only a mobile number
            // still gets a text.
            if (MobileNumber != "")
            {
                // The SMS text is the same whatever Action is.
                await Utils.SendSMS(MobileNumber, "N64 Mobile BNPL - Investment DATA CHANGE - " + ClientName + " - " + "Record Created", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Same flow as InvestmentCRUDEmail, but for an InvestmentReturns row; the TableName and
        /// IsRefund parameters are not read here, since the lookup uses the entity's own
        /// _TableName.
        /// </summary>
        public static async Task InvestmentReturnsCRUDEmail(InvestmentReturns InvestmentReturns, Utils.CrudAction Action, string TableName, bool IsRefund = false)
        {
            var ClientName = Utils.GetClientName();
            var Address = "";
            var MobileNumber = "";
            (Address, MobileNumber) = await Utils.GetEmailSmsAddress(InvestmentReturns._TableName, InvestmentReturns.EntryID, Address, MobileNumber);
            if (Address != "")
            {

                //Mail body
                var Body = "";
                // The body starts from the entry ID, then the author line chosen by Action, then
                // the schedule fields.
                Body += "<b>InvoiceEntryID: </b>" + InvestmentReturns.EntryID + "</br>";
                if (Action == Utils.CrudAction.Create) Body += "<b>CreatedBy: </b>" + EncodeMailText(InvestmentReturns.CreatedBy) + "</br>";
                if (Action == Utils.CrudAction.Edit) Body += "<b>UpdatedBy: </b>" + EncodeMailText(InvestmentReturns.UpdatedBy) + "</br>";
                if (Action == Utils.CrudAction.Delete) Body += "<b>UpdatedBy: </b>" + EncodeMailText(InvestmentReturns.UpdatedBy) + "</br>";

                Body += "<b>InvestmentFK: </b>" + InvestmentReturns.InvestmentFK.ToString() + "</br>";
                // DateDue and PrincipalAmountDue are formatted directly with no null check, unlike
                // the optional amounts that follow.
                Body += "<b>DateDue: </b>" + InvestmentReturns.DateDue.ToString("yyyy-MM-dd") + "</br>";
                Body += "<b>PrincipalAmountDue: </b>" + InvestmentReturns.PrincipalAmountDue.ToString("N0") + "</br>";
                if (InvestmentReturns.InterestAmountDue != null) Body += "<b>InterestAmountDue: </b>" + InvestmentReturns.InterestAmountDue.Value.ToString("N0") + "</br>";
                Body += "<b>PrincipalAmountReceived: </b>" + InvestmentReturns.PrincipalAmountReceived.ToString("N0") + "</br>";
                if (InvestmentReturns.InterestAmountReceived != null) Body += "<b>InterestAmountReceived: </b>" + InvestmentReturns.InterestAmountReceived.Value.ToString("N0") + "</br>";
                if (InvestmentReturns.RunningBalance != null) Body += "<b>RunningBalance: </b>" + InvestmentReturns.RunningBalance.Value.ToString("N0") + "</br>";
                if (InvestmentReturns.PostingChartFK != null) Body += "<b>PostingChartFK: </b>" + InvestmentReturns.PostingChartFK.Value.ToString("N0") + "</br>";
                // Notes is appended without a null check; a null value goes through EncodeMailText
                // as null and leaves the label with an empty value.
                Body += "<b>Notes: </b>" + EncodeMailText(InvestmentReturns.Notes) + "</br>";
                if (InvestmentReturns.SysRef != null) Body += "<b>SysRef: </b>" + EncodeMailText(InvestmentReturns.SysRef) + "</br>";

                var From = Address;
                var Username = await CommonBusinessLogic.GetUserEmail(); // always get the username performing this action.
                // The subject differs from the investment mail only in naming returns data.
                await Utils.SendMail(From, Username, "", "", Body, "N64 Mobile BNPL - " + ClientName.ToUpper() + " - INVESTMENT RETURNS DATA CHANGE", true);

                From = null;
                Username = null;
                Body = null;
            }
            if (MobileNumber != "")
            {
                // This SMS text matches the one sent for investments.
                await Utils.SendSMS(MobileNumber, "N64 Mobile BNPL - Investment DATA CHANGE - " + ClientName + " - " + "Record Created", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Reports a change to an Invoice record; unlike the investment methods, every failure
        /// inside is caught and ends the method quietly.
        /// </summary>
        public static async Task InvoiceCRUDEmail(Invoice Invoice, Utils.CrudAction Action, string TableName, bool IsRefund = false)
        {
            // The debtor check runs before the try block, so a matching invoice causes no address
            // lookup and no messages at all.
            if (Invoice.DebtorFK != 27)
            {
                /*
                 * Do not send email and SMS for this buyer*/
                try
                {
                    // Everything from here on is inside the try, so an exception at any step also
                    // stops every later step.
                    var ClientName = Utils.GetClientName();
                    var Address = "";
                    var MobileNumber = "";
                    (Address, MobileNumber) = await Utils.GetEmailSmsAddress(Invoice._TableName, Invoice.EntryID, Address, MobileNumber);
                    if (Address != "")
                    {
                        //Mail body
                        var Body = "";
                        // Assignment rather than append, which gives the same result because Body
                        // was just set to empty.
                        Body = "<b>InvoiceEntryID: </b>" + Invoice.EntryID + "</br>";
                        if (Action == Utils.CrudAction.Create) Body += "<b>CreatedBy: </b>" + EncodeMailText(Invoice.CreatedBy) + "</br>";
                        if (Action == Utils.CrudAction.Edit) Body += "<b>UpdatedBy: </b>" + EncodeMailText(Invoice.UpdatedBy) + "</br>";
                        if (Action == Utils.CrudAction.Delete) Body += "<b>UpdatedBy: </b>" + EncodeMailText(Invoice.UpdatedBy) + "</br>";

                        Body += "<b>DateCreated: </b>" + Invoice.DateCreated?.ToString("yyyy-MM-dd") + "</br>";
                        Body += "<b>DebtorFK: </b>" + Invoice.DebtorFK.ToString() + "</br>";

                        if (Invoice.PurchaseOrderRef != null) Body += "<b>PurchaseOrderRef: </b>" + EncodeMailText(Invoice.PurchaseOrderRef) + "</br>";
                        if (Invoice.ReferenceRef != null) Body += "<b>ReferenceRef: </b>" + EncodeMailText(Invoice.ReferenceRef) + "</br>";
                        Body += "<b>Amount: </b>" + Invoice.Amount.ToString("N0") + "</br>";

                        if (Invoice.DueDate != null) Body += "<b>DueDate: </b>" + Invoice.DueDate.Value.ToString("yyyy-MM-dd") + "</br>";
                        Body += "<b>DocumentType: </b>" + Invoice.DocumentType.ToString() + "</br>";
                        if (Invoice.Notes != null) Body += "<b>Notes: </b>" + EncodeMailText(Invoice.Notes) + "</br>";

                        if (Invoice.PostingChartFK != null) Body += "<b>PostingChartFK: </b>" + Invoice.PostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.BankChargesPostingChartFK != null) Body += "<b>BankChargesPostingChartFK: </b>" + Invoice.BankChargesPostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.BankChargesAmount != null) Body += "<b>BankChargesAmount: </b>" + Invoice.BankChargesAmount.Value.ToString("N0") + "</br>";
                        if (Invoice.ProcessingFeeEarnedPostingChartFK != null) Body += "<b>ProcessingFeeEarnedPostingChartFK: </b>" + Invoice.ProcessingFeeEarnedPostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.ProcessingFeeEarnedAmount != null) Body += "<b>ProcessingFeeEarnedAmount: </b>" + Invoice.ProcessingFeeEarnedAmount.Value.ToString("N0") + "</br>";
                        if (Invoice.DiscountAllowedPostingChartFK != null) Body += "<b>DiscountAllowedPostingChartFK: </b>" + Invoice.DiscountAllowedPostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.DiscountAllowedAmount != null) Body += "<b>DiscountAllowedAmount: </b>" + Invoice.DiscountAllowedAmount.Value.ToString("N0") + "</br>";
                        if (Invoice.AgencyCommissionPaymentFK != null) Body += "<b>AgencyCommissionPaymentFK: </b>" + Invoice.AgencyCommissionPaymentFK.Value.ToString("N0") + "</br>";
                        if (Invoice.AgencyCommissionPostingChartFK != null) Body += "<b>AgencyCommissionPostingChartFK: </b>" + Invoice.AgencyCommissionPostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.AgencyCommissionPayable != null) Body += "<b>AgencyCommissionPayable: </b>" + Invoice.AgencyCommissionPayable.Value.ToString("N0") + "</br>";
                        if (Invoice.AgencyCommissionPayablePostingChartFK != null) Body += "<b>AgencyCommissionPayablePostingChartFK: </b>" + Invoice.AgencyCommissionPayablePostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.AgencyCommisionPaymentAmount != null) Body += "<b>AgencyCommisionPaymentAmount: </b>" + Invoice.AgencyCommisionPaymentAmount.Value.ToString("N0") + "</br>";
                        if (Invoice.ClawbackCommissionPostingChart != null) Body += "<b>ClawbackCommissionPostingChart: </b>" + Invoice.ClawbackCommissionPostingChart.Value.ToString("N0") + "</br>";
                        if (Invoice.ClawbackCommissionAmount != null) Body += "<b>ClawbackCommissionAmount: </b>" + Invoice.ClawbackCommissionAmount.Value.ToString("N0") + "</br>";

                        if (Invoice.SystemRef != null) Body += "<b>SystemRef: </b>" + EncodeMailText(Invoice.SystemRef) + "</br>";
                        if (Invoice.SettlementReferenceFK != null) Body += "<b>SettlementReferenceFK: </b>" + Invoice.SettlementReferenceFK.Value.ToString("N0") + "</br>";
                        if (Invoice.SettlementPostingChartFK != null) Body += "<b>SettlementPostingChartFK: </b>" + Invoice.SettlementPostingChartFK.Value.ToString("N0") + "</br>";
                        if (Invoice.ActualPaymentDate != null) Body += "<b>ActualPaymentDate: </b>" + Invoice.ActualPaymentDate.Value.ToString("yyyy-MM-dd") + "</br>";
                        if (Invoice.SettlementAmount != null) Body += "<b>SettlementAmount: </b>" + Invoice.SettlementAmount.Value.ToString("N0") + "</br>";
                        if (Invoice.SettlementNotes != null) Body += "<b>SettlementNotes: </b>" + EncodeMailText(Invoice.SettlementNotes) + "</br>";
                        if (Invoice.BankLedgerFK != null) Body += "<b>BankLedgerFK: </b>" + Invoice.BankLedgerFK.Value.ToString("N0") + "</br>";
                        if (Invoice.PaymentTypeFK != null) Body += "<b>PaymentTypeFK: </b>" + Invoice.PaymentTypeFK.Value.ToString("N0") + "</br>";

                        // Pre-refund values are added only when the caller passes IsRefund as
                        // true.
                        if (IsRefund == true)
                        {
                            // If the pre-refund amount is null, the label is printed with an empty
                            // value rather than being skipped.
                            Body += "<b>InvoiceAmtBeforeRefund: </b>" + Invoice.InvoiceAmtBeforeRefund?.ToString("N0") + "</br>";
                            Body += "<b>DocumentTypeBeforeRefund: </b>" + Invoice.DocumentTypeBeforeRefund.ToString() + "</br>";
                        }

                        var From = Address;
                        var Username = await CommonBusinessLogic.GetUserEmail(); // always get the username performing this action.
                        // Here the client name comes after the fixed subject text, not before it
                        // as in the investment subjects.
                        await Utils.SendMail(From, Username, "", "", Body, "N64 Mobile BNPL - INVOICE DATA CHANGE - " + ClientName.ToUpper(), true);

                        From = null;
                        Username = null;
                        Body = null;
                    }
                    // This SMS is sent only if the email part above did not throw, since both
                    // share the same try block.
                    if (MobileNumber != "")
                    {
                        await Utils.SendSMS(MobileNumber, "N64 Mobile BNPL - INVOICE DATA CHANGE - " + ClientName + " - Invoice Record Created", "", "9421", "", "");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the lookup, body building, SendMail or SendSMS ends the
                    // method with no message and no rethrow; if the email send fails, the SMS is
                    // not attempted.
                    return;
                }
            }
        }

        /// <summary>
        /// Returns null for null input, which concatenation then treats as empty; otherwise it
        /// calls ToString and HTML-encodes the result with WebUtility.HtmlEncode, so "A&amp;B
        /// &lt;x&gt;" becomes "A&amp;amp;B &amp;lt;x&amp;gt;".
        /// </summary>
        private static string EncodeMailText(object value)
        {
            return value == null ? null : WebUtility.HtmlEncode(value.ToString());
        }
    }
}
