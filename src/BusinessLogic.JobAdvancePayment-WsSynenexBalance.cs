/*
 * Sends change notifications for three kinds of record: job advance payments, job contract
 * payments and balance inquiry records. Each method gets email and SMS recipients for the record's
 * table and EntryID from GetEmailSmsAddress. If an email address comes back, it builds an HTML
 * body of "Label: value<br>" lines and mails it, copying the current user. If an SMS address comes
 * back, it sends a short text. The two channels are checked separately, so either, both or neither
 * may fire, and the three methods differ only in the fields listed and the wording used.
 */
using System.Data.SqlClient;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Which user line appears depends on db_action, and optional fields appear only when they
        /// are non-null, so the body's length varies per record.
        /// </summary>
        public async Task EmailNoticeJobAdvancePayment(JobAdvancePayment i, CrudAction db_action)
        {
            string clientName = GetClientName();
            // Both start empty and are replaced by the pair GetEmailSmsAddress returns; an empty
            // string for a channel means that channel is skipped below.
            string email_to = "";
            string sms_to = "";
            (email_to, sms_to) = await GetEmailSmsAddress(i._TableName, i.EntryID, email_to, sms_to);
            // The whole body is built only when there is an email recipient, so nothing is
            // formatted for SMS-only notices.
            if (email_to != "")
            {
                string emailBody = "JOB ADVANCE PAYMENT<br>";
                emailBody = emailBody + "EntryID: " + i.EntryID.ToString() + "<br>";
                // At most one of these three lines is added; any db_action other than Create, Edit
                // or Delete adds no user line, and Delete shows UpdatedBy under the DeletedBy
                // label.
                if (db_action == CrudAction.Create)
                    emailBody = emailBody + "CreatedBy: " + HttpUtility.HtmlEncode(i.CreatedBy.ToString()) + "<br>";
                if (db_action == CrudAction.Edit)
                    emailBody = emailBody + "UpdatedBy: " + HttpUtility.HtmlEncode(i.UpdatedBy.ToString()) + "<br>";
                if (db_action == CrudAction.Delete)
                    emailBody = emailBody + "DeletedBy: " + HttpUtility.HtmlEncode(i.UpdatedBy.ToString()) + "<br>";
                emailBody = emailBody + "JobFK: " + i.JobFK.ToString() + "<br>";
                emailBody = emailBody + "DueDays: " + i.DueDays.ToString() + "<br>";
                // The "#,##0.00" pattern groups thousands and keeps two decimals, so 1234567.5
                // prints as 1,234,567.50 under a culture using comma grouping and dot decimals.
                emailBody = emailBody + "Amount: " + i.Amount.ToString("#,##0.00") + "<br>";
                // The currency name comes from the CurrencyCurrencyFK navigation object and is
                // read only when CurrencyFK is set.
                if (i.CurrencyFK != null)
                    emailBody = emailBody + "Currency: " + i.CurrencyFK.ToString() + " " + HttpUtility.HtmlEncode(i.CurrencyCurrencyFK.CurrencyName) + "<br>";
                // The date prints as two-digit day, two-digit month and four-digit year, separated
                // by slashes, with no time part.
                emailBody = emailBody + "TransDate: " + i.TransDate.ToString("dd/MM/yyyy") + "<br>";
                // Free-text values are HTML-encoded because the body is sent as HTML, so markup
                // typed into a field shows as text instead of being rendered.
                emailBody = emailBody + "Reference: " + HttpUtility.HtmlEncode(i.Reference) + "<br>";
                if (i.Notes != null)
                    emailBody = emailBody + "Notes: " + HttpUtility.HtmlEncode(i.Notes) + "<br>";
                // This value goes through the money pattern, so a value of 42 prints as 42.00.
                if (i.SettlementJobFK != null)
                    emailBody = emailBody + "SettlementJobFK: " + i.SettlementJobFK.Value.ToString("#,##0.00") + "<br>";
                if (i.SysRef != null)
                    emailBody = emailBody + "SysRef: " + HttpUtility.HtmlEncode(i.SysRef) + "<br>";
                if (i.CostAllocation != null)
                    emailBody = emailBody + "CostAllocation: " + i.CostAllocation.Value.ToString("#,##0.00") + "<br>";
                if (i.ItemCount != null)
                    emailBody = emailBody + "ItemCount: " + i.ItemCount.Value.ToString("#,##0.00") + "<br>";
                string emailTo = email_to;
                // The current user's email is used as the CC, so whoever made the change receives
                // a copy alongside the configured recipients.
                string cc = await CommonBusinessLogic.GetUserEmail();
                // The subject embeds the client name in upper case, matching the upper-case
                // heading at the top of the body.
                await SendMail(emailTo, cc, "", "", emailBody, "NEW " + clientName.ToUpper() + " JOB ADVANCE PAYMENT NOTIFICATIONS", true);
            }
            // The SMS carries only a fixed phrase and the client name, with no record details, and
            // is sent whether or not an email went out.
            if (sms_to != "")
            {
                await SendSMS(sms_to, "New job advance payment. " + clientName + ".");
            }
            return;
        }
        /// <summary>
        /// Follows the same flow as the advance payment notice. It lists ContractAwardMilestoneFK
        /// where that notice lists DueDays, and it has no SettlementJobFK line.
        /// </summary>
        public async Task EmailNoticeJobContractPayment(JobContractPayment i, CrudAction db_action)
        {
            string clientName = GetClientName();
            string email_to = "";
            string sms_to = "";
            (email_to, sms_to) = await GetEmailSmsAddress(i._TableName, i.EntryID, email_to, sms_to);
            if (email_to != "")
            {
                string emailBody = "JOB CONTRACT PAYMENT<br>";
                emailBody = emailBody + "EntryID: " + i.EntryID.ToString() + "<br>";
                if (db_action == CrudAction.Create)
                    emailBody = emailBody + "CreatedBy: " + HttpUtility.HtmlEncode(i.CreatedBy.ToString()) + "<br>";
                if (db_action == CrudAction.Edit)
                    emailBody = emailBody + "UpdatedBy: " + HttpUtility.HtmlEncode(i.UpdatedBy.ToString()) + "<br>";
                if (db_action == CrudAction.Delete)
                    emailBody = emailBody + "DeletedBy: " + HttpUtility.HtmlEncode(i.UpdatedBy.ToString()) + "<br>";
                emailBody = emailBody + "JobFK: " + i.JobFK.ToString() + "<br>";
                // ContractAwardMilestoneFK is always printed, with no null check, unlike the
                // optional fields below.
                emailBody = emailBody + "ContractAwardMilestoneFK: " + i.ContractAwardMilestoneFK.ToString() + "<br>";
                emailBody = emailBody + "Amount: " + i.Amount.ToString("#,##0.00") + "<br>";
                if (i.CurrencyFK != null)
                    emailBody = emailBody + "Currency: " + i.CurrencyFK.ToString() + " " + HttpUtility.HtmlEncode(i.CurrencyCurrencyFK.CurrencyName) + "<br>";
                emailBody = emailBody + "TransDate: " + i.TransDate.ToString("dd/MM/yyyy") + "<br>";
                emailBody = emailBody + "Reference: " + HttpUtility.HtmlEncode(i.Reference) + "<br>";
                if (i.Notes != null)
                    emailBody = emailBody + "Notes: " + HttpUtility.HtmlEncode(i.Notes) + "<br>";
                if (i.SysRef != null)
                    emailBody = emailBody + "SysRef: " + HttpUtility.HtmlEncode(i.SysRef) + "<br>";
                if (i.CostAllocation != null)
                    emailBody = emailBody + "CostAllocation: " + i.CostAllocation.Value.ToString("#,##0.00") + "<br>";
                if (i.ItemCount != null)
                    emailBody = emailBody + "ItemCount: " + i.ItemCount.Value.ToString("#,##0.00") + "<br>";
                string emailTo = email_to;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, cc, "", "", emailBody, "NEW " + clientName.ToUpper() + " JOB CONTRACT PAYMENT NOTIFICATIONS", true);
            }
            if (sms_to != "")
            {
                await SendSMS(sms_to, "New job contract payment. " + clientName + ".");
            }
            return;
        }
        /// <summary>
        /// Follows the same recipient lookup and channel checks for balance inquiry records. The
        /// body lists the bank account details, debit and credit amounts, status, reason and time
        /// stamp.
        /// </summary>
        public async Task EmailNoticeWsSynenexBalance(WsSynenexBalance i, CrudAction db_action)
        {
            string clientName = GetClientName();
            string email_to = "";
            string sms_to = "";
            (email_to, sms_to) = await GetEmailSmsAddress(i._TableName, i.EntryID, email_to, sms_to);
            if (email_to != "")
            {
                string emailBody = "SYNENEX BALANCE INQUIRY<br>";
                emailBody = emailBody + "EntryID: " + i.EntryID.ToString() + "<br>";
                if (db_action == CrudAction.Create)
                    emailBody = emailBody + "CreatedBy: " + HttpUtility.HtmlEncode(i.CreatedBy.ToString()) + "<br>";
                if (db_action == CrudAction.Edit)
                    emailBody = emailBody + "UpdatedBy: " + HttpUtility.HtmlEncode(i.UpdatedBy.ToString()) + "<br>";
                if (db_action == CrudAction.Delete)
                    emailBody = emailBody + "DeletedBy: " + HttpUtility.HtmlEncode(i.UpdatedBy.ToString()) + "<br>";
                // WsNibssppApiFK, AccountNumber, BalanceDate and CustomerBankAccountFK are printed
                // unconditionally; the other fields depend on their null checks.
                emailBody = emailBody + "WsNibssppApiFK: " + i.WsNibssppApiFK.ToString() + "<br>";
                if (i.ClientId != null)
                    emailBody = emailBody + "ClientId: " + HttpUtility.HtmlEncode(i.ClientId) + "<br>";
                if (i.BankSortCode != null)
                    emailBody = emailBody + "BankSortCode: " + HttpUtility.HtmlEncode(i.BankSortCode) + "<br>";
                emailBody = emailBody + "AccountNumber: " + HttpUtility.HtmlEncode(i.AccountNumber) + "<br>";
                if (i.AccountName != null)
                    emailBody = emailBody + "AccountName: " + HttpUtility.HtmlEncode(i.AccountName) + "<br>";
                emailBody = emailBody + "BalanceDate: " + i.BalanceDate.ToString("dd/MM/yyyy") + "<br>";
                if (i.DrAmount != null)
                    emailBody = emailBody + "DrAmount: " + i.DrAmount.Value.ToString("#,##0.00") + "<br>";
                if (i.Status != null)
                    emailBody = emailBody + "Status: " + HttpUtility.HtmlEncode(i.Status) + "<br>";
                if (i.Reason != null)
                    emailBody = emailBody + "Reason: " + HttpUtility.HtmlEncode(i.Reason) + "<br>";
                // Unlike BalanceDate, this stamp keeps the time in 24-hour hours and minutes, so
                // half past two in the afternoon shows as 14:30.
                if (i.DateStamp != null)
                    emailBody = emailBody + "DateStamp: " + i.DateStamp.Value.ToString("dd/MM/yyyy HH:mm") + "<br>";
                emailBody = emailBody + "CustomerBankAccountFK: " + i.CustomerBankAccountFK.ToString() + "<br>";
                if (i.SysRef != null)
                    emailBody = emailBody + "SysRef: " + HttpUtility.HtmlEncode(i.SysRef) + "<br>";
                // CrAmount is listed last, after SysRef, so it appears apart from DrAmount in the
                // body.
                if (i.CrAmount != null)
                    emailBody = emailBody + "CrAmount: " + i.CrAmount.Value.ToString("#,##0.00") + "<br>";
                string emailTo = email_to;
                string cc = await CommonBusinessLogic.GetUserEmail();
                await SendMail(emailTo, cc, "", "", emailBody, "NEW " + clientName.ToUpper() + " SYNENEX BALANCE INQUIRY NOTIFICATIONS", true);
            }
            if (sms_to != "")
            {
                // The wording says "new" even for edits and deletes, because db_action is not
                // consulted for the SMS.
                await SendSMS(sms_to, "New synenex balance inquiry. " + clientName + ".");
            }
            return;
        }
    }
}
