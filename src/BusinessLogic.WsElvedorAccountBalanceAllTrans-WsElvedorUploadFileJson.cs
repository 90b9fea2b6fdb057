/*
 * Sends e-mail and SMS notices after an action on one of four kinds of record: account balances,
 * account statements, statement transactions and uploaded file entries. Each InteractResponseLogs
 * overload asks Utils.GetEmailSmsAddress for the addresses tied to the record's table name and
 * entry ID. It sends only on a channel whose returned address is not the empty string. The e-mail
 * body is an HTML fragment built one field at a time, with text values HTML-encoded and numbers
 * and dates formatted. It goes from the looked-up address to the current user's address. The
 * overloads share no state and can be called in any order, and within each one the e-mail is
 * awaited before the SMS.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about an account balance row. Nullable balances, currency and system reference
        /// are listed only when they hold a value, while the parent key, account number and balance
        /// date are always written. The action adds at most one "by user" line: CreatedBy for
        /// Create, UpdatedBy for Edit or Delete, and nothing for any other action.
        /// </summary>
        public async Task InteractResponseLogs(WsElvedorAccountBalanceAllTrans model, Utils.CrudAction action)
        {
            // Both address locals start empty, are passed to the lookup and are then overwritten
            // by the tuple it returns. eB holds the client name, which feeds the subject and the
            // SMS text.
            string emailAddress = ""; string smssAddress = ""; string m = ""; string eB = Utils.GetClientName();
            (emailAddress, smssAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smssAddress);

            // The whole e-mail step, including the recipient lookup, is skipped when the lookup
            // returned an empty e-mail address.
            if (emailAddress != "")
            {
                m = "<b><u>Account Balances</u></b><br />";
                m = m + "Request #" + model.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) m = m + " (Created By User #" + model.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) m = m + " (Updated By User #" + model.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) m = m + " (Deleted By User #" + model.UpdatedBy + "<br />";
                // The key is formatted like money, so in a culture with comma grouping and period
                // decimals a key of 1234 prints as 1,234.00.
                m = m + "WsElvedorAccountBalanceAll Fk: " + model.WsElvedorAccountBalanceAllFK.ToString("#,##0.00") + "<br />";
                if (model.DrLedgerBal != null) m = m + " Dr Ledger Bal: " + model.DrLedgerBal.Value.ToString("#,##0.00") + "<br />";
                if (model.CrLedgerBal != null) m = m + " Cr Ledger Bal: " + model.CrLedgerBal.Value.ToString("#,##0.00") + "<br />";
                // Free-text values are HTML-encoded because the body is HTML, so "A&B" reads as
                // text rather than markup. Formatted numbers and dates are appended without
                // encoding.
                if (model.Ccy != null) m = m + " Ccy: " + HttpUtility.HtmlEncode(model.Ccy) + "<br />";
                m = m + "Account Number: " + HttpUtility.HtmlEncode(model.AccountNumber) + "<br />";
                // The custom format uses a 24-hour clock, so two in the afternoon prints as
                // 14:00:00.
                m = m + "Bal Date: " + model.BalDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                if (model.SysRef != null) m = m + "Sys Ref: " + HttpUtility.HtmlEncode(model.SysRef) + "<br />";
                if (model.DrAvailBal != null) m = m + " Dr Avail Bal: " + model.DrAvailBal.Value.ToString("#,##0.00") + "<br />";
                if (model.CrAvailBal != null) m = m + " Cr Avail Bal: " + model.CrAvailBal.Value.ToString("#,##0.00") + "<br />";

                // The looked-up notification address becomes the sender, not the recipient.
                string from = emailAddress;

                // The recipient is the current user's own address.
                var toEmailAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject upper-cases the client name, so a client "abc" gives "ABC Admin:
                // Notification: Account Balances".
                await Utils.SendMail(from, toEmailAddress, "", "", m, @"" + eB.ToUpper() + @" Admin: Notification: Account Balances", true);
                // These assignments only drop references as the block ends, and nothing reads
                // these locals afterwards.
                from = null;
                toEmailAddress = null;
                m = null;
            }

            // SMS is decided apart from e-mail, so a record with only an SMS address still gets a
            // notice. The text names the record kind and the client but carries no field values.
            if (smssAddress != "")
            {
                await Utils.SendSMS(smssAddress, @"Account Balances - " + eB + ": New Notification", "", "SMS_SENDER_ID", "", "");

            }
        }

        /// <summary>
        /// Notifies about an account statement request. It follows the same lookup, body, e-mail
        /// and SMS sequence as the balance overload, with statement fields in the body.
        /// </summary>
        public async Task InteractResponseLogs(WsElvedorAccountStmt model, Utils.CrudAction action, string t, bool isAuto)
        {
            string emailAddress = ""; string smssAddress = ""; string m = ""; string eB = Utils.GetClientName();
            (emailAddress, smssAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smssAddress);

            if (emailAddress != "")
            {
                m = "<b><u>Account Statements</u></b><br />";
                m = m + "Request #" + model.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) m = m + " (Created By User #" + model.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) m = m + " (Updated By User #" + model.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) m = m + " (Deleted By User #" + model.UpdatedBy + "<br />";
                // Keys here are concatenated with their default formatting, so 1234 prints as 1234
                // without grouping.
                m = m + "WsElvedorApi Fk: " + model.WsElvedorApiFK + "<br />";
                m = m + "Batch Id: " + HttpUtility.HtmlEncode(model.BatchId) + "<br />";
                m = m + "Customer Id: " + HttpUtility.HtmlEncode(model.CustomerId) + "<br />";
                m = m + "Username: " + HttpUtility.HtmlEncode(model.Username) + "<br />";
                // The password value never enters the body; a fixed mask only shows that one is
                // set.
                if (model.Password != null) m = m + "Password: ********" + "<br />";
                if (model.AccountNumber != null) m = m + "Account Number: " + HttpUtility.HtmlEncode(model.AccountNumber) + "<br />";
                // Start and end dates are written without a time part.
                if (model.StartDate != null) m = m + "Start Date: " + model.StartDate.Value.ToString("yyyy-MM-dd") + "<br />";
                if (model.EndDate != null) m = m + "End Date: " + model.EndDate.Value.ToString("yyyy-MM-dd") + "<br />";
                if (model.Hash != null) m = m + "Hash: " + HttpUtility.HtmlEncode(model.Hash) + "<br />";
                if (model.Responsecode != null) m = m + "Responsecode: " + HttpUtility.HtmlEncode(model.Responsecode) + "<br />";
                if (model.Responsedesc != null) m = m + "Responsedesc: " + HttpUtility.HtmlEncode(model.Responsedesc) + "<br />";
                m = m + "Ws Sender Fk: " + model.SenderFK + "<br />";
                if (model.SysRef != null) m = m + "Sys Ref: " + HttpUtility.HtmlEncode(model.SysRef) + "<br />";
                if (model.DateConfirmed != null) m = m + "Date Confirmed: " + model.DateConfirmed.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // Nullable keys get money formatting here, so 42 prints as 42.00.
                if (model.CustomerMandateFK != null) m = m + "Customer Mandate Fk: " + model.CustomerMandateFK.Value.ToString("#,##0.00") + "<br />";
                if (model.IppFundingAccountFK != null) m = m + "Ipp Funding Account Fk: " + model.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br />";


                string from = emailAddress;

                var toEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(from, toEmailAddress, "", "", m, @"" + eB.ToUpper() + @" Admin: Notification: Account Statements", true);
                from = null;
                toEmailAddress = null;
                m = null;
            }

            if (smssAddress != "")
            {
                await Utils.SendSMS(smssAddress, @"Account Statements - " + eB + ": New Notification", "", "SMS_SENDER_ID", "", "");

            }
        }

        /// <summary>
        /// Notifies about one statement transaction, with the same flow as the other overloads and
        /// a transaction-specific body and subject.
        /// </summary>
        public async Task InteractResponseLogs(WsElvedorAccountStmtTrans model, Utils.CrudAction action, string t, bool isAuto)
        {
            string emailAddress = ""; string smssAddress = ""; string m = ""; string eB = Utils.GetClientName();
            (emailAddress, smssAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smssAddress);

            if (emailAddress != "")
            {
                m = "<b><u>Account Statements - Transactions</u></b><br />";
                m = m + "Request #" + model.EntryID + "<br />";
                if (action == Utils.CrudAction.Create) m = m + " (Created By User #" + model.CreatedBy + "<br />";
                if (action == Utils.CrudAction.Edit) m = m + " (Updated By User #" + model.UpdatedBy + "<br />";
                if (action == Utils.CrudAction.Delete) m = m + " (Deleted By User #" + model.UpdatedBy + "<br />";
                m = m + "WsElvedorAccountStmt Fk: " + model.WsElvedorAccountStmtFK.ToString() + "<br />";
                m = m + "Trans Date: " + model.TransDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // Unlike the guarded fields, the Value Date label is always written. When
                // ValueDate is null, the ?. operator yields null, which concatenates as nothing,
                // leaving "Value Date: " with no value.
                m = m + "Value Date: " + model.ValueDate?.ToString("yyyy-MM-dd HH:mm:ss") + "<br />";
                // Debit and credit are each listed only when present, so a row usually shows just
                // one of them.
                if (model.Debit != null) m = m + " Debit: " + model.Debit.Value.ToString("#,##0.00") + "<br />";
                if (model.Credit != null) m = m + " Credit: " + model.Credit.Value.ToString("#,##0.00") + "<br />";
                m = m + "Remarks: " + HttpUtility.HtmlEncode(model.Remarks) + "<br />";
                if (model.Reference != null) m = m + "Reference: " + HttpUtility.HtmlEncode(model.Reference) + "<br />";
                if (model.SysRef != null) m = m + "Sys Ref: " + HttpUtility.HtmlEncode(model.SysRef) + "<br />";
                if (model.TransPartyBankSortcode != null) m = m + "Trans Party Bank Sortcode: " + HttpUtility.HtmlEncode(model.TransPartyBankSortcode) + "<br />";
                if (model.TransPartyBankAccountNumber != null) m = m + "Trans Party Bank Account Number: " + HttpUtility.HtmlEncode(model.TransPartyBankAccountNumber) + "<br />";
                if (model.TransPartyEmailCsv != null) m = m + "Trans Party Email Csv: " + HttpUtility.HtmlEncode(model.TransPartyEmailCsv) + "<br />";
                if (model.TransPartyPhoneCsv != null) m = m + "Trans Party Phone Csv: " + HttpUtility.HtmlEncode(model.TransPartyPhoneCsv) + "<br />";
                if (model.BankUniqueID != null) m = m + "Bank Unique Id: " + HttpUtility.HtmlEncode(model.BankUniqueID) + "<br />";
                // This key is formatted with two decimals, like the amounts around it.
                if (model.TransPartyBankAccountFK != null) m = m + "Trans Party Bank Account Fk: " + model.TransPartyBankAccountFK.Value.ToString("#,##0.00") + "<br />";
                if (model.DrBalance != null) m = m + " Dr Balance: " + model.DrBalance.Value.ToString("#,##0.00") + "<br />";
                if (model.CrBalance != null) m = m + " Cr Balance: " + model.CrBalance.Value.ToString("#,##0.00") + "<br />";

                string from = emailAddress;

                var toEmailAddress = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(from, toEmailAddress, "", "", m, @"" + eB.ToUpper() + @" Admin: Notification: Account Statements - Transactions", true);
                from = null;
                toEmailAddress = null;
                m = null;
            }
            // SMS runs whether or not an e-mail was sent.
            if (smssAddress != "")
            {
                await Utils.SendSMS(smssAddress, @"Account Statements - Transactions - " + eB + ": New Notification", "", "SMS_SENDER_ID", "", "");

            }
        }

        /// <summary>
        /// Notifies about an uploaded file entry. Unlike the other overloads, it builds the subject
        /// suffix from the action into t, replacing whatever value was passed in.
        /// </summary>
        public async Task InteractResponseLogs(WsElvedorUploadFileJson model, Utils.CrudAction action, string t, bool isAuto)
        {
            string emailAddress = ""; string smssAddress = ""; string m = ""; string eB = Utils.GetClientName();
            (emailAddress, smssAddress) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailAddress, smssAddress);
            // Each recognised action gets its own tag: Read gets "(NEW SMS)" and Confirm gets the
            // literal "(RECONSILE NOW)". Any other action gets no tag. For Edit with client "abc",
            // t becomes "(UPDATE) abc's File uploaded: Account Balance List".
            if (action == Utils.CrudAction.Create) t = "(NEW) " + eB + "'s File uploaded: Account Balance List";
            else if (action == Utils.CrudAction.Edit) t = "(UPDATE) " + eB + "'s File uploaded: Account Balance List";
            else if (action == Utils.CrudAction.Delete) t = "(DELETE) " + eB + "'s File uploaded: Account Balance List";
            else if (action == Utils.CrudAction.Read) t = "(NEW SMS) " + eB + "'s File uploaded: Account Balance List";
            else if (action == Utils.CrudAction.Cancel) t = "(CANCEL) " + eB + "'s File uploaded: Account Balance List";
            else if (action == Utils.CrudAction.Confirm) t = "(RECONSILE NOW) " + eB + "'s File uploaded: Account Balance List";
            else t = eB + "'s File uploaded: Account Balance List";

            if (emailAddress != "")
            {
                // m is still empty here, so this starts the body. The user suffix is appended with
                // no break, and the next statement opens with the break, so the request number and
                // user share one line.
                m = m + "<b><u><i0>'>Request #" + model.EntryID;
                if (action == Utils.CrudAction.Create) m = m + " (Created By User #" + model.CreatedBy + ")";
                if (action == Utils.CrudAction.Edit) m = m + " (Updated By User #" + model.UpdatedBy + ")";
                if (action == Utils.CrudAction.Delete) m = m + " (Deleted By User #" + model.UpdatedBy + ")";
                m = m + "<br />" + "UploadSource: " + HttpUtility.HtmlEncode(model.UploadSource) + "<br />";
                m = m + "UploadName: " + HttpUtility.HtmlEncode(model.UploadName) + "<br />";
                // The designation, file date and linked table and key appear only when set.
                // Source, name, title and file name are always written.
                if (model.UploadUserDesignation != null) m = m + "UploadUserDesignation: " + HttpUtility.HtmlEncode(model.UploadUserDesignation) + "<br />";
                m = m + "File Title: " + HttpUtility.HtmlEncode(model.FileTitle) + "<br />";
                m = m + "File Name: " + HttpUtility.HtmlEncode(model.FileName) + "<br />";
                if (model.FileDate.HasValue) m = m + "File Date: " + model.FileDate.Value.ToString("yyyy-MM-dd") + "<br />";
                if (model.LinkedTable != null) m = m + "LinkedTable: " + HttpUtility.HtmlEncode(model.LinkedTable) + "<br />";
                // The key is formatted without decimals, so 1234 prints as 1,234.
                if (model.LinkedFk.HasValue) m = m + " LinkedFk: " + model.LinkedFk.Value.ToString("#,##0") + "<br />";

                string from = emailAddress;

                var toEmailAddress = await CommonBusinessLogic.GetUserEmail();

                // The subject is the upper-cased client name, " Admin: " and t. The Edit example
                // above gives "ABC Admin: (UPDATE) abc's File uploaded: Account Balance List".
                await Utils.SendMail(from, toEmailAddress, "", "", m, @"" + eB.ToUpper() + @" Admin: " + t, true);
                from = null;
                toEmailAddress = null;
                m = null;
            }

            if (smssAddress != "")
            {
                // The SMS text is the same for every action; only the e-mail subject shows which
                // action occurred.
                await Utils.SendSMS(smssAddress, @"" + eB + ": New File uploaded: Account Balance List Notification", "", "SMS_SENDER_ID", "", "");

            }
        }

    }

}
