/*
 * Four static async methods, one each for WsEcoGetBalance, WsEcoGetStatement,
 * WsEcoGetStatementTrans and BilledPreviousYearsArrears records, send notifications about a
 * record. They all follow the same path. First they look up email and SMS targets from the
 * record's table name and entry id through GetEmailSmsAddress. Next, if an email target exists,
 * they build a comma-separated "Field:value" text from the record's fields and send it with
 * SendMail. Last, if an SMS target exists, they send a short SMS naming the client. The methods
 * share no state and have no required call order; each reads the client name from GetClientName on
 * every call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /*******************************************************/
    /// <summary>
    /// Business logic for the entities
    /// </summary>
    public partial class BusinessLogic
    {
        #region WsEcoGetBalance
        /// <summary>
        /// Send Mail
        /// </summary>
        /// <returns></returns>
        async public static Task SendWsEcoGetBalanceMail(WsEcoGetBalance model, CrudAction action)
        {
            // The client name appears upper-cased in each mail subject and unchanged in the SMS
            // text.
            var ClientName = GetClientName();
            string EmailTo = "";
            string SmsTo = "";
            (EmailTo, SmsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, SmsTo);

            // An empty string from the lookup means no mail target, so the body is never built.
            // The SMS check below is independent, so a record can produce an SMS without a mail
            // and the reverse.
            if (EmailTo != "")
            {
                // The header text is the same for every action, so Edit and Delete mails start
                // with "Created" too. The action shows only through the CreatedBy, EditedBy or
                // DeletedBy field added next.
                string body = "WsEcoGetBalance Created";
                body += $", ID:{model.EntryID}";

                // At most one of these three lines matches. Edit and Delete both report UpdatedBy,
                // and any other CrudAction value adds no user field.
                if (action == CrudAction.Create) body += $", CreatedBy:{model.CreatedBy}";
                if (action == CrudAction.Edit) body += $", EditedBy:{model.UpdatedBy}";
                if (action == CrudAction.Delete) body += $", DeletedBy:{model.UpdatedBy}";

                body += $", WsEcoApiFK:{model.WsEcoApiFK}";

                if (model.AppId != null) body += $", AppId:{model.AppId}";
                // The AppKey value is never written; only its presence is shown, as "***".
                if (model.AppKey != null) body += ", AppKey:***";
                body += $", AccountNumber:{model.AccountNumber}";

                // BalanceDate is always appended. The nullable dates and amounts further down are
                // appended only when they hold a value, and they are read through .Value.
                body += $", BalanceDate:{model.BalanceDate.ToString(RequestDate)}";

                if (model.StatusCode != null) body += $", StatusCode:{model.StatusCode}";
                if (model.StatusMessage != null) body += $", StatusMessage:{model.StatusMessage}";

                // Amounts are formatted with the Money1 format string, and dates with RequestDate.
                if (model.DrAvailableBalance != null) body += $", DrAvailableBalance:{model.DrAvailableBalance.Value.ToString(Money1)}";
                if (model.CrAvailableBalance != null) body += $", CrAvailableBalance:{model.CrAvailableBalance.Value.ToString(Money1)}";

                if (model.AccountName != null) body += $", AccountName:{model.AccountName}";
                if (model.Nuban != null) body += $", Nuban:{model.Nuban}";
                if (model.BankSortCode != null) body += $", BankSortCode:{model.BankSortCode}";
                if (model.AccountCurrency != null) body += $", AccountCurrency:{model.AccountCurrency}";

                if (model.DateOfBalance != null) body += $", DateOfBalance:{model.DateOfBalance.Value.ToString(RequestDate)}";

                if (model.DrBookBalance != null) body += $", DrBookBalance:{model.DrBookBalance.Value.ToString(Money1)}";
                if (model.CrBookBalance != null) body += $", CrBookBalance:{model.CrBookBalance.Value.ToString(Money1)}";

                // CustomerBankAccountFK is always written, even when it holds its default value.
                body += $", CustomerBankAccountFK:{model.CustomerBankAccountFK}";

                if (model.SysRef != null) body += $", SysRef:{model.SysRef}";

                // The looked-up address goes in the first SendMail argument and the current user's
                // email from GetUserEmail in the second. The two empty strings fill the next two
                // arguments, then come the body and the subject.
                string emailFrom = EmailTo;
                string emal2 = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailFrom, emal2, "", "", body, $"In {ClientName.ToUpper()}: WsEcoGetBalance Created");
                emailFrom = null;
                emal2 = null;
                body = null;
            }

            // The SMS text always says "created", whatever the action.
            if (SmsTo != "")
            {
                await MyCode.Utils.SendSMS(SmsTo, $"WsEcoGetBalance created in {ClientName}");
            }

            return;
        }

        #endregion

        #region WsEcoGetStatement
        /// <summary>
        /// Send Mail
        /// </summary>
        /// <returns></returns>
        async public static Task SendWsEcoGetStatementMail(WsEcoGetStatement model, CrudAction action, string btnCaption, bool showRejectedOnly)
        {
            // This method follows the same flow as the balance mail, with statement fields instead
            // of balance fields.
            var ClientName = GetClientName();
            string EmailTo = "";
            string SmsTo = "";
            (EmailTo, SmsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, SmsTo);

            if (EmailTo != "")
            {
                // Unlike the balance mail, this header has no "Created", so the text reads the
                // same for every action.
                string body = "WsEcoGetStatement";
                body += $", ID:{model.EntryID}";

                if (action == CrudAction.Create) body += $", CreatedBy:{model.CreatedBy}";
                if (action == CrudAction.Edit) body += $", EditedBy:{model.UpdatedBy}";
                if (action == CrudAction.Delete) body += $", DeletedBy:{model.UpdatedBy}";

                body += $", WsEcoApiFK:{model.WsEcoApiFK}";

                if (model.AppId != null) body += $", AppId:{model.AppId}";
                if (model.AppKey != null) body += ", AppKey:***";
                body += $", AccountNumber:{model.AccountNumber}";

                // The statement period is always written, with both dates in the RequestDate
                // format.
                body += $", StartDate:{model.StartDate.ToString(RequestDate)}";
                body += $", EndDate:{model.EndDate.ToString(RequestDate)}";

                if (model.StatusCode != null) body += $", StatusCode:{model.StatusCode}";
                if (model.StatusMessage != null) body += $", StatusMessage:{model.StatusMessage}";

                body += $", CustomerBankAccountFK:{model.CustomerBankAccountFK}";

                if (model.SysRef != null) body += $", SysRef:{model.SysRef}";



                string emailFrom = EmailTo;
                string emal2 = await CommonBusinessLogic.GetUserEmail();
                // The subject is "In CLIENT: WsEcoGetStatement", with the client name upper-cased.
                await MyCode.Utils.SendMail(emailFrom, emal2, "", "", body, $"In {ClientName.ToUpper()}: WsEcoGetStatement");
                emailFrom = null;
                emal2 = null;
                body = null;
            }

            if (SmsTo != "")
            {
                // The SMS is sent even when the mail was skipped, as long as the lookup returned
                // an SMS target.
                await MyCode.Utils.SendSMS(SmsTo, $"WsEcoGetStatement created in {ClientName}");
            }

            return;
        }

        #endregion

        #region WsEcoGetStatementTrans
        /// <summary>
        /// Send Mail
        /// </summary>
        /// <returns></returns>
        async public static Task SendWsEcoGetStatementTransMail(WsEcoGetStatementTrans model, CrudAction action, string btnCaption, bool showRejectedOnly)
        {
            // This method uses the same lookup and send steps for a single statement transaction
            // line.
            var ClientName = GetClientName();
            string EmailTo = "";
            string SmsTo = "";
            (EmailTo, SmsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, SmsTo);

            if (EmailTo != "")
            {
                string body = "WsEcoGetStatementTrans";
                body += $", ID:{model.EntryID}";

                if (action == CrudAction.Create) body += $", CreatedBy:{model.CreatedBy}";
                if (action == CrudAction.Edit) body += $", EditedBy:{model.UpdatedBy}";
                if (action == CrudAction.Delete) body += $", DeletedBy:{model.UpdatedBy}";

                // WsEcoGetStatementFK links this transaction to its parent statement and is always
                // written.
                body += $", WsEcoGetStatementFK:{model.WsEcoGetStatementFK}";

                // TransAmount, TransType, TransactionDate and Balance are always written; the
                // other fields are appended only when not null.
                body += $", TransAmount:{model.TransAmount.ToString(Money1)}";

                if (model.Narration != null) body += $", Narration:{model.Narration}";

                body += $", TransType:{model.TransType}";
                body += $", TransactionDate:{model.TransactionDate.ToString(RequestDate)}";

                if (model.ValueDate != null) body += $", ValueDate:{model.ValueDate.Value.ToString(RequestDate)}";

                body += $", Balance:{model.Balance.ToString(Money1)}";

                if (model.TransactionReference != null) body += $", TransactionReference:{model.TransactionReference}";

                if (model.TransPartyBankSortcode != null) body += $", TransPartyBankSortcode:{model.TransPartyBankSortcode}";

                if (model.TransPartyBankAccountNumber != null) body += $", TransPartyBankAccountNumber:{model.TransPartyBankAccountNumber}";

                if (model.TransPartyEmailCsv != null) body += $", TransPartyEmailCsv:{model.TransPartyEmailCsv}";

                if (model.TransPartyPhoneCsv != null) body += $", TransPartyPhoneCsv:{model.TransPartyPhoneCsv}";

                if (model.BankUniqueID != null) body += $", BankUniqueID:{model.BankUniqueID}";

                if (model.TransPartyBankAccountFK != null) body += $", TransPartyBankAccountFK:{model.TransPartyBankAccountFK.Value.ToString(Money1)}";

                if (model.SysRef != null) body += $", SysRef:{model.SysRef}";



                string emailFrom = EmailTo;
                string emal2 = await CommonBusinessLogic.GetUserEmail();
                // The subject uses the same "In CLIENT: name" layout as the other two WsEco mails.
                await MyCode.Utils.SendMail(emailFrom, emal2, "", "", body, $"In {ClientName.ToUpper()}: WsEcoGetStatementTrans");
                emailFrom = null;
                emal2 = null;
                body = null;
            }

            if (SmsTo != "")
            {
                await MyCode.Utils.SendSMS(SmsTo, $"WsEcoGetStatementTrans created in {ClientName}");
            }

            return;
        }

        #endregion
        #region BilledPreviousYearsArrears
        /// <summary>
        /// Send Mail
        /// </summary>
        /// <returns></returns>
        async public static Task SendBilledPreviousYearsArrearsMail(BilledPreviousYearsArrears model, CrudAction action, string btnCaption, bool showRejectedOnly)
        {
            try
            {
                // Everything after the lookup happens inside the try, and the catch rethrows, so
                // any failure in the lookup, mail or SMS step reaches the caller unchanged.
                var ClientName = GetClientName();
                string EmailTo = "";
                string SmsTo = "";
                (EmailTo, SmsTo) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, EmailTo, SmsTo);

                if (EmailTo != "")
                {
                    // The subject starts as the action name, for example "Edit", and may be
                    // replaced below. btnCaption must be non-null because Contains is called on
                    // it.
                    string subject = action.ToString();

                    // The condition is the constant true, so both subject overrides are always
                    // checked.
                    if (true)//All
                    {
                        // For example, btnCaption "ApproveVote" with table "T" and EntryID 7 gives
                        // the subject "ApproveVote T #7".
                        if (btnCaption.Contains("ApproveVote")) subject = $"{btnCaption} {model._TableName} #{model.EntryID}";

                        // This check runs second, so when showRejectedOnly is set, "Rejected T #7"
                        // replaces any ApproveVote subject.
                        if (showRejectedOnly) subject = $"Rejected {model._TableName} #{model.EntryID}";
                    }


                    // The body opens with the subject, so the first words of the mail match its
                    // subject line.
                    string body = subject;
                    body += $", ID:{model.EntryID}";

                    if (action == CrudAction.Create) body += $", CreatedBy:{model.CreatedBy}";
                    if (action == CrudAction.Edit) body += $", EditedBy:{model.UpdatedBy}";
                    if (action == CrudAction.Delete) body += $", DeletedBy:{model.UpdatedBy}";

                    if (model.AccountNumber != null) body += $", AccountNumber:{model.AccountNumber}";

                    // AccountID and Amount are always written and both use the Money1 format.
                    body += $", AccountID:{model.AccountID.ToString(Money1)}";
                    body += $", Amount:{model.Amount.ToString(Money1)}";

                    if (model.BilledList != null) body += $", BilledList:{model.BilledList}";

                    if (model.Email != null) body += $", Email:{model.Email}";

                    if (model.ContactPerson != null) body += $", ContactPerson:{model.ContactPerson}";

                    if (model.Authorized != null) body += $", Authorized:{model.Authorized}";

                    if (model.Phone != null) body += $", Phone:{model.Phone}";

                    if (model.IsSMS != null) body += $", IsSMS:{model.IsSMS}";

                    if (model.IsDraft != null) body += $", IsDraft:{model.IsDraft}";

                    if (model.AmountInWords != null) body += $", AmountInWords:{model.AmountInWords}";

                    if (model.TotalLines != null) body += $", TotalLines:{model.TotalLines}";

                    // Balance is nullable here, unlike in the transaction mail, so it is formatted
                    // through .Value only when present.
                    if (model.Balance != null) body += $", Balance:{model.Balance.Value.ToString(Money1)}";

                    if (model.SysRef != null) body += $", SysRef:{model.SysRef}";



                    string emailFrom = EmailTo;
                    string emal2 = await CommonBusinessLogic.GetUserEmail();
                    // Unlike the other three methods, the subject puts the client last: for
                    // example "Edit in CLIENT".
                    await MyCode.Utils.SendMail(emailFrom, emal2, "", "", body, $"{subject} in {ClientName.ToUpper()}");
                    emailFrom = null;
                    emal2 = null;
                    body = null;
                }

                if (SmsTo != "")
                {
                    // The SMS wording is fixed and ignores the subject, so approvals and
                    // rejections still say "created".
                    await MyCode.Utils.SendSMS(SmsTo, $"BilledPreviousYearsArrears created in {ClientName}");
                }


            }
            catch (Exception) { throw; }

            return;
        }
        #endregion
    }
    /*******************************************************/
}
