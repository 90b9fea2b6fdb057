/*
 * Checks and announces changes to customer bank accounts, their monthly balances and customer
 * mandates, as overloads of the partial BusinessLogic class chosen by entity type. The DAV
 * overloads validate an entity before its change is accepted. A bank account must point to the
 * same bank through its bank-name record as through its own BankFK, and the linked customer is
 * passed to CommonBusinessLogic.ValidateCustomer. The EAUEC overloads run after a change. Each
 * looks up an email and an SMS address for the record's table and entry ID, then sends an HTML
 * summary of the record by mail and a fixed text by SMS, each only when its address is non-empty.
 */
using System;
using System.Linq;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>   
        /// Performs some validation on CustomerBankAccount.
        /// </summary>
        /// <param name="CustomerBankAccount">The CustomerBankAccount.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task DAV(CustomerBankAccount CustomerBankAccount, MyCode.Utils.CrudAction TransactionAction)
        {
            // Deletes skip every check below, so a bank account with a mismatched bank or an
            // invalid customer can still be deleted.
            if (TransactionAction == MyCode.Utils.CrudAction.Delete)
            {
                return;
            }

            // The bank reached through the selected bank-name record must equal the BankFK stored
            // on the account. For example, a bank name belonging to bank 3 saved with BankFK 5 is
            // rejected here.
            if (!(CustomerBankAccount.BankNameBankNameFK.BankFK == CustomerBankAccount.BankFK))
            {
                throw new Exception(CustomMessages.BankFKhasMisMatchWithBankTyped);
            }
            // Runs only after the bank check passes, so a bank mismatch is reported before any
            // customer problem.
            await CommonBusinessLogic.ValidateCustomer(CustomerBankAccount.CustomerCustomerFK);
        }

        /// <param name="CustomerBankAccount">The CustomerBankAccount.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task EAUEC(CustomerBankAccount CustomerBankAccount, MyCode.Utils.CrudAction TransactionAction, string EntryComment, bool isSilent)
        {
            // The client name goes into both the mail subject, in upper case, and the SMS text.
            var ClientName = GetClientName();

            // Both addresses start as empty strings and are replaced by the lookup's results.
            // Empty results mean no mail or SMS is sent.
            string Email = ""; string SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(CustomerBankAccount._TableName, CustomerBankAccount.EntryID, Email, SMS);
            // The mail and SMS branches are independent, so either, both or neither may be sent.
            if (Email != "")
            {
                // The body is built by appending "label + value + HTML line break" for each field,
                // in a fixed order.
                var mailbody = CustomMessages.NewCustomerBankAccountView;
                // The EntryID and other numeric or boolean values are appended as is. Text fields
                // below go through HttpUtility.HtmlEncode, so a value such as "A&B <Ltd>" shows
                // literally in the HTML mail instead of being read as markup.
                mailbody = mailbody + CustomMessages.EntryIDViewLabel + CustomerBankAccount.EntryID + CustomMessages.NewLineHTML;

                // Exactly one of these three lines matches for a Create, Edit or Delete action.
                // Other action values add no user line.
                if (TransactionAction == MyCode.Utils.CrudAction.Create) mailbody = mailbody + CustomMessages.CreatedByViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.CreatedBy) + CustomMessages.NewLineHTML;
                if (TransactionAction == MyCode.Utils.CrudAction.Edit) mailbody = mailbody + CustomMessages.UpdatedByViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.UpdatedBy) + CustomMessages.NewLineHTML;
                // A delete names the user from UpdatedBy, shown under the deleted-by label.
                if (TransactionAction == MyCode.Utils.CrudAction.Delete) mailbody = mailbody + CustomMessages.DeletedByViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.UpdatedBy) + CustomMessages.NewLineHTML;
                // These two lines follow the customer's navigation to a corporate or a
                // non-corporate record, whichever key is set. If both keys are set, both names are
                // listed.
                if (CustomerBankAccount.CustomerCustomerFK.CorporateFK != null) mailbody = mailbody + CustomMessages.CorporateViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.CustomerCustomerFK.NoncorporateFK != null) mailbody = mailbody + CustomMessages.NonCorporateViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + CustomMessages.NewLineHTML;
                // The bank name, account name and account number are always written. The fields
                // after them appear only when non-null.
                mailbody = mailbody + CustomMessages.BankNameFKViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.BankNameFK) + CustomMessages.NewLineHTML;

                mailbody = mailbody + CustomMessages.AccountNameViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.AccountName) + CustomMessages.NewLineHTML;
                mailbody = mailbody + CustomMessages.AccountNumberViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.AccountNumber) + CustomMessages.NewLineHTML;


                if (CustomerBankAccount.IBAN != null) mailbody = mailbody + CustomMessages.IBANViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.IBAN) + CustomMessages.NewLineHTML;

                // Shows the currency key, a space, then the currency's name from the linked
                // currency record.
                if (CustomerBankAccount.CurrencyFK != null) mailbody = mailbody + CustomMessages.CurrencyFKViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.CurrencyFK) + CustomMessages.Space + HttpUtility.HtmlEncode(CustomerBankAccount.CurrencyCurrencyFK.CurrencyName) + CustomMessages.NewLineHTML;
                // Dates are written as year-month-day without time, for example 2023-07-04.
                if (CustomerBankAccount.DateOpened != null) mailbody = mailbody + CustomMessages.DateOpenedViewLabel + CustomerBankAccount.DateOpened.Value.ToString("yyyy-MM-dd") + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.DateClosed != null) mailbody = mailbody + CustomMessages.DateClosedViewLabel + CustomerBankAccount.DateClosed.Value.ToString("yyyy-MM-dd") + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.BVN != null) mailbody = mailbody + CustomMessages.BVNViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.BVN) + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.AccountID != null) mailbody = mailbody + CustomMessages.AccountIDViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.AccountID) + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.Notes != null) mailbody = mailbody + CustomMessages.NotesViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.Notes) + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.SysRef != null) mailbody = mailbody + CustomMessages.SysRefViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.SysRef) + CustomMessages.NewLineHTML;
                // BankFK, IsInactive, AllowApi and IsNibbsVerified are always written. The flags
                // render as True or False.
                mailbody = mailbody + CustomMessages.BankFKViewLabel + CustomerBankAccount.BankFK + CustomMessages.NewLineHTML;


                mailbody = mailbody + CustomMessages.IsInactiveViewLabel + CustomerBankAccount.IsInactive + CustomMessages.NewLineHTML;
                // The "N0" format adds group separators and drops decimals, so under an English
                // culture a key of 12345 appears as 12,345.
                if (CustomerBankAccount.PostingChartFK != null) mailbody = mailbody + CustomMessages.PostingChartFKViewLabel + CustomerBankAccount.PostingChartFK.Value.ToString("N0") + CustomMessages.NewLineHTML;
                mailbody = mailbody + CustomMessages.AllowApiViewLabel + CustomerBankAccount.AllowApi + CustomMessages.NewLineHTML;
                mailbody = mailbody + CustomMessages.IsNibbsVerifiedViewLabel + CustomerBankAccount.IsNibbsVerified + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.KycLevel != null) mailbody = mailbody + CustomMessages.KycLevelViewLabel + HttpUtility.HtmlEncode(CustomerBankAccount.KycLevel) + CustomMessages.NewLineHTML;
                if (CustomerBankAccount.SettlementAccountFK != null) mailbody = mailbody + CustomMessages.SettlementAccountFKViewLabel + CustomerBankAccount.SettlementAccountFK.Value.ToString("N0") + CustomMessages.NewLineHTML;


                // The looked-up address is used as the sender. The recipient is the address
                // returned by CommonBusinessLogic.GetUserEmail.
                var from = Email;
                var to = await CommonBusinessLogic.GetUserEmail();
                // The subject is the message prefix, the upper-cased client name and a fixed
                // suffix naming the table. The body is sent with isHTML set, so the encoded values
                // and line-break markup render as HTML.
                await SendMail(from, to, "", "", mailbody, CustomMessages.NewCustomerBankAccount + ClientName.ToUpper() + " - customerbankaccount", isHTML: true);
                from = null;
                to = null;
                mailbody = null;
            }

            if (SMS != "")
            {
                // The SMS carries only the fixed summary texts around the client name, with none
                // of the record's fields.
                await SendSMS(SMS, CustomMessages.NewCustomerBankAccountSummary + ClientName + CustomMessages.NewCustomerBankAccountDetailsSummary, "", "", "", "");
            }
        }

        /// <param name="CustomerBankAccountBalance">The CustomerBankAccountBalance.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task DAV(CustomerBankAccountBalance CustomerBankAccountBalance, MyCode.Utils.CrudAction TransactionAction)
        {
        }

        /// <param name="CustomerBankAccountBalance">The CustomerBankAccountBalance.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task EAUEC(CustomerBankAccountBalance CustomerBankAccountBalance, MyCode.Utils.CrudAction TransactionAction, string EntryComment, bool isSilent)
        {
            var ClientName = GetClientName();

            // Same address lookup as for bank accounts, keyed by this balance record's table name
            // and entry ID.
            string Email = ""; string SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(CustomerBankAccountBalance._TableName, CustomerBankAccountBalance.EntryID, Email, SMS);
            if (Email != "")
            {
                // The balance mail follows the same pattern: a header, the entry ID, the acting
                // user, then the period and amounts.
                var mailbody = CustomMessages.NewCustomerBankAccountBalanceView;
                mailbody = mailbody + CustomMessages.EntryIDViewLabel + CustomerBankAccountBalance.EntryID + CustomMessages.NewLineHTML;

                if (TransactionAction == MyCode.Utils.CrudAction.Create) mailbody = mailbody + CustomMessages.CreatedByViewLabel + HttpUtility.HtmlEncode(CustomerBankAccountBalance.CreatedBy) + CustomMessages.NewLineHTML;
                if (TransactionAction == MyCode.Utils.CrudAction.Edit) mailbody = mailbody + CustomMessages.UpdatedByViewLabel + HttpUtility.HtmlEncode(CustomerBankAccountBalance.UpdatedBy) + CustomMessages.NewLineHTML;
                if (TransactionAction == MyCode.Utils.CrudAction.Delete) mailbody = mailbody + CustomMessages.DeletedByViewLabel + HttpUtility.HtmlEncode(CustomerBankAccountBalance.UpdatedBy) + CustomMessages.NewLineHTML;
                // The owning account's key and the year and month of the period are written
                // unformatted.
                mailbody = mailbody + CustomMessages.CustomerBankAccountFKViewLabel + CustomerBankAccountBalance.CustomerBankAccountFK + CustomMessages.NewLineHTML;
                mailbody = mailbody + CustomMessages.pYearViewLabel + CustomerBankAccountBalance.pYear + CustomMessages.NewLineHTML;
                mailbody = mailbody + CustomMessages.pMonthViewLabel + CustomerBankAccountBalance.pMonth + CustomMessages.NewLineHTML;

                // "N0" rounds to whole units with group separators, so an opening balance of
                // 1500.75 appears as 1,501 under an English culture.
                mailbody = mailbody + CustomMessages.OpeningBalanceViewLabel + CustomerBankAccountBalance.OpeningBalance.ToString("N0") + CustomMessages.NewLineHTML;
                mailbody = mailbody + CustomMessages.ClosingBalanceViewLabel + CustomerBankAccountBalance.ClosingBalance.ToString("N0") + CustomMessages.NewLineHTML;
                // Unlike the bank account dates, this timestamp keeps the time to the second, as
                // year-month-day hours:minutes:seconds.
                if (CustomerBankAccountBalance.LastIceDate != null) mailbody = mailbody + CustomMessages.LastIceDateViewLabel + CustomerBankAccountBalance.LastIceDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + CustomMessages.NewLineHTML;
                if (CustomerBankAccountBalance.SysRef != null) mailbody = mailbody + CustomMessages.SysRefViewLabel + HttpUtility.HtmlEncode(CustomerBankAccountBalance.SysRef) + CustomMessages.NewLineHTML;


                var from = Email;
                var to = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix differs from the bank account mail, so the two kinds of
                // notice can be told apart.
                await SendMail(from, to, "", "", mailbody, CustomMessages.NewCustomerBankAccountBalance + ClientName.ToUpper() + " - customerbankaccountbalance", isHTML: true);
                from = null;
                to = null;
                mailbody = null;
            }

            if (SMS != "")
            {
                // As with bank accounts, the SMS sends a fixed text built around the client name.
                await SendSMS(SMS, CustomMessages.NewCustomerBankAccountBalanceSummary + ClientName + CustomMessages.NewCustomerBankAccountBalanceDetailsSummary, "", "", "", "");
            }
        }

        /// <summary>
        /// Performs some validation on CustomerMandate.
        /// </summary>
        /// <param name="CustomerMandate">The CustomerMandate.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task DAV(CustomerMandate CustomerMandate, MyCode.Utils.CrudAction TransactionAction)
        {
            // Mandates have no early return for deletes, so the customer is validated for every
            // action, including Delete.
            await CommonBusinessLogic.ValidateCustomer(CustomerMandate.CustomerCustomerFK);
        }

        /// <param name="CustomerMandate">The CustomerMandate.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task EAUEC(CustomerMandate CustomerMandate, MyCode.Utils.CrudAction TransactionAction, string EntryComment, bool isSilent)
        {
            var ClientName = GetClientName();

            string Email = ""; string SMS = "";
            (Email, SMS) = await GetEmailSmsAddress(CustomerMandate._TableName, CustomerMandate.EntryID, Email, SMS);
            if (Email != "")
            {
                // The mandate mail lists the entry ID, the acting user, the customer's corporate
                // or non-corporate name, then the mandate's own fields.
                var mailbody = CustomMessages.NewCustomerMandateView;
                mailbody = mailbody + CustomMessages.EntryIDViewLabel + CustomerMandate.EntryID + CustomMessages.NewLineHTML;

                if (TransactionAction == MyCode.Utils.CrudAction.Create) mailbody = mailbody + CustomMessages.CreatedByViewLabel + HttpUtility.HtmlEncode(CustomerMandate.CreatedBy) + CustomMessages.NewLineHTML;
                if (TransactionAction == MyCode.Utils.CrudAction.Edit) mailbody = mailbody + CustomMessages.UpdatedByViewLabel + HttpUtility.HtmlEncode(CustomerMandate.UpdatedBy) + CustomMessages.NewLineHTML;
                if (TransactionAction == MyCode.Utils.CrudAction.Delete) mailbody = mailbody + CustomMessages.DeletedByViewLabel + HttpUtility.HtmlEncode(CustomerMandate.UpdatedBy) + CustomMessages.NewLineHTML;
                // The corporate and non-corporate names are added independently, the same way as
                // for bank accounts.
                if (CustomerMandate.CustomerCustomerFK.CorporateFK != null) mailbody = mailbody + CustomMessages.CorporateViewLabel + HttpUtility.HtmlEncode(CustomerMandate.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + CustomMessages.NewLineHTML;
                if (CustomerMandate.CustomerCustomerFK.NoncorporateFK != null) mailbody = mailbody + CustomMessages.NonCorporateViewLabel + HttpUtility.HtmlEncode(CustomerMandate.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + CustomMessages.NewLineHTML;
                // The linked bank account key is optional. When present, it is shown with "N0"
                // separators, for example 4821 as 4,821.
                if (CustomerMandate.CustomerBankAccountFK != null) mailbody = mailbody + CustomMessages.CustomerBankAccountFKViewLabel + CustomerMandate.CustomerBankAccountFK.Value.ToString("N0") + CustomMessages.NewLineHTML;

                // The mandate name is always written, HTML-encoded. SysRef follows only when set.
                mailbody = mailbody + CustomMessages.CustomerMandateNameViewLabel + HttpUtility.HtmlEncode(CustomerMandate.CustomerMandateName) + CustomMessages.NewLineHTML;
                if (CustomerMandate.SysRef != null) mailbody = mailbody + CustomMessages.SysRefViewLabel + HttpUtility.HtmlEncode(CustomerMandate.SysRef) + CustomMessages.NewLineHTML;


                var from = Email;
                var to = await CommonBusinessLogic.GetUserEmail();
                // The sender is the looked-up address and the recipient is the current user's
                // email, as in the other overloads.
                await SendMail(from, to, "", "", mailbody, CustomMessages.NewCustomerMandate + ClientName.ToUpper() + " - customermandate", isHTML: true);
                from = null;
                to = null;
                mailbody = null;
            }

            if (SMS != "")
            {
                // The SMS text uses the mandate-specific summary messages around the client name.
                await SendSMS(SMS, CustomMessages.NewCustomerMandateSummary + ClientName + CustomMessages.NewCustomerMandateDetailsSummary, "", "", "", "");
            }
        }

        /// <param name="CustomerMandateApproval">The CustomerMandateApproval.</param>
        /// <param name="TransactionAction">The Action.</param>
        /// <returns>A <see cref="System.Threading.Tasks.Task"/> representing the asynchronous operation.</returns>
        public static async System.Threading.Tasks.Task DAV(CustomerMandateApproval CustomerMandateApproval, MyCode.Utils.CrudAction TransactionAction)
        {
        }
    }
}
