/*
 * Sends change alerts for bank statement lines, account balances, statement transactions and
 * upload-service records by email and SMS. Each record type has an awaitable AlertChangeAsync
 * overload and a void AlertChangeAsyncCallback form, and overload resolution on the record's
 * static type picks the body. Both forms look up recipients from the record's table name and
 * EntryID. They build an HTML body only when an email address comes back, send it from the current
 * user's address, then send a fixed SMS when there is an SMS target. The forms differ only in the
 * line breaks around the actor text and in some number patterns. No state is shared between calls.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Threading.Tasks;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        #region "WsStanbicAccountStmtDetail"
        // You use this command when you do NOT need to wait for the async operation to complete
        // since you aren't using the result. This can have performace bonus.
        async public Task AlertChangeAsync(WsStanbicAccountStmtDetail obj, MyCode.Utils.CrudAction action)
        {
            // Alert BU Users
            string clientName = MyCode.Utils.GetClientName();

            // Both targets start empty and are overwritten by the lookup's tuple. An empty value
            // after the lookup is what suppresses that channel.
            string Email = "";
            string Sms = "";

            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);
            {



                // Send user email
                if (Email != "")
                {
                    // Create body of email body
                    // EMAIL BODY
                    string emailBody = "WsStanbicAccountStmtDetail [EntryID:" + obj.EntryID.ToString() + "]<br>";
                    // In this form the header already ends in <br>, so the actor text starts its
                    // own line with a leading space and is closed by another <br>. Create reports
                    // CreatedBy, Edit and Delete report UpdatedBy, and any other action adds no
                    // actor line.
                    if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString() + "<br>";
                    // The parent statement key is always written with no null check and starts the
                    // field list.
                    emailBody += "WsStanbicAccountStmtFK: " + obj.WsStanbicAccountStmtFK.ToString() + "<br>";
                    // PostingDate is always printed with hour and minute on a 24-hour clock, so an
                    // afternoon posting shows as 14:30 rather than 2:30 PM.
                    emailBody += "PostingDate: " + obj.PostingDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                    // Nullable dates and amounts are checked against null before .Value is read,
                    // so a missing ValueDate leaves out its line instead of throwing.
                    if (obj.ValueDate != null) emailBody += "ValueDate: " + obj.ValueDate.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                    emailBody += "Narration: " + obj.Narration + "<br>";
                    // The #,##0.## pattern keeps up to two decimals and drops trailing zeros. For
                    // example, 1500 prints as 1,500, 1500.5 prints as 1,500.5, and 1234.567 rounds
                    // to 1,234.57. The callback form uses #,##0.00 for these amounts instead.
                    if (obj.DebitAmount != null) emailBody += "DebitAmount: " + obj.DebitAmount.Value.ToString("#,##0.##") + "<br>";
                    if (obj.CreditAmount != null) emailBody += "CreditAmount: " + obj.CreditAmount.Value.ToString("#,##0.##") + "<br>";
                    if (obj.SysRef != null) emailBody += "SysRef: " + obj.SysRef + "<br>";
                    if (obj.TransPartyBankSortcode != null) emailBody += "TransPartyBankSortcode: " + obj.TransPartyBankSortcode + "<br>";
                    if (obj.TransPartyBankAccountNumber != null) emailBody += "TransPartyBankAccountNumber: " + obj.TransPartyBankAccountNumber + "<br>";
                    if (obj.TransPartyEmailCsv != null) emailBody += "TransPartyEmailCsv: " + obj.TransPartyEmailCsv + "<br>";
                    if (obj.TransPartyPhoneCsv != null) emailBody += "TransPartyPhoneCsv: " + obj.TransPartyPhoneCsv + "<br>";
                    if (obj.BankUniqueID != null) emailBody += "BankUniqueID: " + obj.BankUniqueID + "<br>";
                    // The account key uses the same amount pattern, so a key of 12345 prints with
                    // a group separator as 12,345.
                    if (obj.TransPartyBankAccountFK != null) emailBody += "TransPartyBankAccountFK: " + obj.TransPartyBankAccountFK.Value.ToString("#,##0.##") + "<br>";
                    if (obj.DrBalance != null) emailBody += "DrBalance: " + obj.DrBalance.Value.ToString("#,##0.##") + "<br>";
                    if (obj.CrBalance != null) emailBody += "CrBalance: " + obj.CrBalance.Value.ToString("#,##0.##") + "<br>";





                    // SEND EMAIL
                    await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "StatementFeed Data for " + clientName.ToUpper() + " Has Changed", true, "");

                }

                // Send user sms
                if (Sms != "")
                {
                    // The SMS goes out only after any email send has finished. Its text holds the
                    // client name but no record data, and it passes the configured SMS sender ID.
                    await MyCode.Utils.SendSMS(Sms, clientName + " StatementFeed Data Has Changed", "", WebConfig.SmsSenderId, "", "");
                }
            }
        }

        /// <summary>
        /// Same alert as the awaitable overload but declared async void. The caller gets no Task,
        /// so it cannot wait for the sends, and an exception raised after the first await does not
        /// come back through a returned result.
        /// </summary>
        async public void AlertChangeAsyncCallback(WsStanbicAccountStmtDetail obj, MyCode.Utils.CrudAction action, string callbackFunctionName)
        {
            // The client name is read once so the email text and the SMS text use the same value.
            string clientName = MyCode.Utils.GetClientName();

            // Both targets start empty, and the lookup's tuple replaces them before either check
            // runs.
            string Email = "";
            string Sms = "";
            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            // Send user email
            if (Email != "")
            {
                // Create body of email body
                // EMAIL BODY
                string emailBody = "WsStanbicAccountStmtDetail [EntryID:" + obj.EntryID.ToString() + "]";
                // Here the header has no trailing <br>, so the actor text stays on the header
                // line, giving for example WsStanbicAccountStmtDetail [EntryID:42] was Modified By
                // followed by the user value.
                if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString();
                if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString();
                if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString();
                // This leading <br> closes the header-and-actor line. Without it, the statement
                // key would run onto the same line.
                emailBody += "<br>WsStanbicAccountStmtFK: " + obj.WsStanbicAccountStmtFK.ToString() + "<br>";
                emailBody += "PostingDate: " + obj.PostingDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (obj.ValueDate != null) emailBody += "ValueDate: " + obj.ValueDate.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                emailBody += "Narration: " + obj.Narration + "<br>";
                // #,##0.00 always shows two decimals, so 1500 prints as 1,500.00, where the
                // awaitable overload prints 1,500.
                if (obj.DebitAmount != null) emailBody += "DebitAmount: " + obj.DebitAmount.Value.ToString("#,##0.00") + "<br>";
                if (obj.CreditAmount != null) emailBody += "CreditAmount: " + obj.CreditAmount.Value.ToString("#,##0.00") + "<br>";
                if (obj.SysRef != null) emailBody += "SysRef: " + obj.SysRef + "<br>";
                if (obj.TransPartyBankSortcode != null) emailBody += "TransPartyBankSortcode: " + obj.TransPartyBankSortcode + "<br>";
                if (obj.TransPartyBankAccountNumber != null) emailBody += "TransPartyBankAccountNumber: " + obj.TransPartyBankAccountNumber + "<br>";
                if (obj.TransPartyEmailCsv != null) emailBody += "TransPartyEmailCsv: " + obj.TransPartyEmailCsv + "<br>";
                if (obj.TransPartyPhoneCsv != null) emailBody += "TransPartyPhoneCsv: " + obj.TransPartyPhoneCsv + "<br>";
                if (obj.BankUniqueID != null) emailBody += "BankUniqueID: " + obj.BankUniqueID + "<br>";
                // The account key keeps the #,##0.## pattern even in this form, so whole-number
                // keys still print without decimals.
                if (obj.TransPartyBankAccountFK != null) emailBody += "TransPartyBankAccountFK: " + obj.TransPartyBankAccountFK.Value.ToString("#,##0.##") + "<br>";
                if (obj.DrBalance != null) emailBody += "DrBalance: " + obj.DrBalance.Value.ToString("#,##0.00") + "<br>";
                // The running balances follow the two-decimal pattern of the amounts above, so 0
                // prints as 0.00.
                if (obj.CrBalance != null) emailBody += "CrBalance: " + obj.CrBalance.Value.ToString("#,##0.00") + "<br>";






                // SEND EMAIL
                await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "StatementFeed Data for " + clientName.ToUpper() + " Has Changed", true, "");


            }



            // Send user sms
            if (Sms != "")
            {
                // SEND MESSAGE
                await MyCode.Utils.SendSMS(Sms, clientName + "StatementFeed Data Has Changed", "", WebConfig.SmsSenderId, "", "");


            }

        }

        #endregion
        #region "WsUnityAccountBalance"
        // You use this command when you do NOT need to wait for the async operation to complete
        // since you aren't using the result. This can have performace bonus.
        async public Task AlertChangeAsync(WsUnityAccountBalance obj, MyCode.Utils.CrudAction action)
        {
            // Alert BU Users
            string clientName = MyCode.Utils.GetClientName();

            // Recipient targets for the balance alert. Either one left empty after the lookup
            // means that channel is skipped.
            string Email = "";
            string Sms = "";

            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);
            {



                // Send user email
                if (Email != "")
                {
                    // Create body of email body
                    // EMAIL BODY
                    string emailBody = "WsUnityAccountBalance [EntryID:" + obj.EntryID.ToString() + "]<br>";
                    // Same actor-line layout as the statement detail overload: its own line, a
                    // leading space and a trailing <br>.
                    if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString() + "<br>";
                    // The API key, bank-account key and account number are always written. Only
                    // the response code, currency and balances below are conditional.
                    emailBody += "WsUnityApiFK: " + obj.WsUnityApiFK.ToString() + "<br>";
                    emailBody += "CustomerBankAccountFK: " + obj.CustomerBankAccountFK.ToString() + "<br>";
                    emailBody += "AccountNumber: " + obj.AccountNumber + "<br>";
                    // RequestDate and ResponseDate both use the dd-MMM-yyyy HH:mm pattern, so
                    // seconds are dropped from each.
                    emailBody += "RequestDate: " + obj.RequestDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                    if (obj.ResponseCode != null) emailBody += "ResponseCode: " + obj.ResponseCode + "<br>";
                    // Each balance side is optional and printed with up to two decimals, so a
                    // debit balance of 0 shows as 0 and one of 2500.75 shows as 2,500.75.
                    if (obj.DrBalance != null) emailBody += "DrBalance: " + obj.DrBalance.Value.ToString("#,##0.##") + "<br>";
                    if (obj.Currency != null) emailBody += "Currency: " + obj.Currency + "<br>";
                    if (obj.DrBookBalance != null) emailBody += "DrBookBalance: " + obj.DrBookBalance.Value.ToString("#,##0.##") + "<br>";
                    emailBody += "ResponseDate: " + obj.ResponseDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                    if (obj.SysRef != null) emailBody += "SysRef: " + obj.SysRef + "<br>";
                    if (obj.CrBalance != null) emailBody += "CrBalance: " + obj.CrBalance.Value.ToString("#,##0.##") + "<br>";
                    if (obj.CrBookBalance != null) emailBody += "CrBookBalance: " + obj.CrBookBalance.Value.ToString("#,##0.##") + "<br>";
                    if (obj.DrAvailableBalance != null) emailBody += "DrAvailableBalance: " + obj.DrAvailableBalance.Value.ToString("#,##0.##") + "<br>";
                    if (obj.CrAvailableBalance != null) emailBody += "CrAvailableBalance: " + obj.CrAvailableBalance.Value.ToString("#,##0.##") + "<br>";





                    // SEND EMAIL
                    await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "StatementFeed Data for " + clientName.ToUpper() + " Has Changed", true, "");

                }

                // Send user sms
                if (Sms != "")
                {
                    // The SMS text is the same as the statement alert's, so an SMS alone does not
                    // show whether a balance or a statement record changed.
                    await MyCode.Utils.SendSMS(Sms, clientName + " StatementFeed Data Has Changed", "", WebConfig.SmsSenderId, "", "");
                }
            }
        }

        /// <summary>
        /// void callback form of the balance alert. Callers cannot await it and get no Task for the
        /// sends.
        /// </summary>
        async public void AlertChangeAsyncCallback(WsUnityAccountBalance obj, MyCode.Utils.CrudAction action, string callbackFunctionName)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Both targets are set by the lookup before either channel is considered.
            string Email = "";
            string Sms = "";
            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            // Send user email
            if (Email != "")
            {
                // Create body of email body
                // EMAIL BODY
                string emailBody = "WsUnityAccountBalance [EntryID:" + obj.EntryID.ToString() + "]";
                // The actor text joins the header line here, and the <br> after it comes from the
                // next append.
                if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString();
                if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString();
                if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString();
                emailBody += "<br>WsUnityApiFK: " + obj.WsUnityApiFK.ToString() + "<br>";
                emailBody += "CustomerBankAccountFK: " + obj.CustomerBankAccountFK.ToString() + "<br>";
                emailBody += "AccountNumber: " + obj.AccountNumber + "<br>";
                emailBody += "RequestDate: " + obj.RequestDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (obj.ResponseCode != null) emailBody += "ResponseCode: " + obj.ResponseCode + "<br>";
                // Number patterns are mixed in this form. DrBalance and CrBalance use #,##0.00, so
                // 2500 prints as 2,500.00, while the book and available balances keep #,##0.##, so
                // 2500 prints as 2,500.
                if (obj.DrBalance != null) emailBody += "DrBalance: " + obj.DrBalance.Value.ToString("#,##0.00") + "<br>";
                if (obj.Currency != null) emailBody += "Currency: " + obj.Currency + "<br>";
                if (obj.DrBookBalance != null) emailBody += "DrBookBalance: " + obj.DrBookBalance.Value.ToString("#,##0.##") + "<br>";
                emailBody += "ResponseDate: " + obj.ResponseDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (obj.SysRef != null) emailBody += "SysRef: " + obj.SysRef + "<br>";
                if (obj.CrBalance != null) emailBody += "CrBalance: " + obj.CrBalance.Value.ToString("#,##0.00") + "<br>";
                if (obj.CrBookBalance != null) emailBody += "CrBookBalance: " + obj.CrBookBalance.Value.ToString("#,##0.##") + "<br>";
                if (obj.DrAvailableBalance != null) emailBody += "DrAvailableBalance: " + obj.DrAvailableBalance.Value.ToString("#,##0.##") + "<br>";
                if (obj.CrAvailableBalance != null) emailBody += "CrAvailableBalance: " + obj.CrAvailableBalance.Value.ToString("#,##0.##") + "<br>";






                // SEND EMAIL
                await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "StatementFeed Data for " + clientName.ToUpper() + " Has Changed", true, "");


            }



            // Send user sms
            if (Sms != "")
            {
                // SEND MESSAGE
                await MyCode.Utils.SendSMS(Sms, clientName + "StatementFeed Data Has Changed", "", WebConfig.SmsSenderId, "", "");


            }

        }

        #endregion
        #region "WsUnityAccountStmtTrans"
        // You use this command when you do NOT need to wait for the async operation to complete
        // since you aren't using the result. This can have performace bonus.
        async public Task AlertChangeAsync(WsUnityAccountStmtTrans obj, MyCode.Utils.CrudAction action)
        {
            // Alert BU Users
            string clientName = MyCode.Utils.GetClientName();

            // Targets for the transaction alert, filled by the lookup below.
            string Email = "";
            string Sms = "";

            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);
            {



                // Send user email
                if (Email != "")
                {
                    // Create body of email body
                    // EMAIL BODY
                    string emailBody = "WsUnityAccountStmtTrans [EntryID:" + obj.EntryID.ToString() + "]<br>";
                    // The actor line matches the other awaitable overloads: the header ends in
                    // <br> and the actor text sits on its own line.
                    if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString() + "<br>";
                    emailBody += "WsUnityAccountStmtFK: " + obj.WsUnityAccountStmtFK.ToString() + "<br>";
                    emailBody += "RefNumber: " + obj.RefNumber + "<br>";
                    // RefNumber, TransactionDate, Narration and TransactionType are always
                    // written, and TransactionDate includes hours and minutes.
                    emailBody += "TransactionDate: " + obj.TransactionDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                    if (obj.ValueDate != null) emailBody += "ValueDate: " + obj.ValueDate.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                    emailBody += "Narration: " + obj.Narration + "<br>";
                    emailBody += "TransactionType: " + obj.TransactionType + "<br>";
                    if (obj.SysRef != null) emailBody += "SysRef: " + obj.SysRef + "<br>";
                    if (obj.TransPartyBankSortcode != null) emailBody += "TransPartyBankSortcode: " + obj.TransPartyBankSortcode + "<br>";
                    if (obj.TransPartyBankAccountNumber != null) emailBody += "TransPartyBankAccountNumber: " + obj.TransPartyBankAccountNumber + "<br>";
                    if (obj.TransPartyEmailCsv != null) emailBody += "TransPartyEmailCsv: " + obj.TransPartyEmailCsv + "<br>";
                    if (obj.TransPartyPhoneCsv != null) emailBody += "TransPartyPhoneCsv: " + obj.TransPartyPhoneCsv + "<br>";
                    if (obj.BankUniqueID != null) emailBody += "BankUniqueID: " + obj.BankUniqueID + "<br>";
                    if (obj.TransPartyBankAccountFK != null) emailBody += "TransPartyBankAccountFK: " + obj.TransPartyBankAccountFK.Value.ToString("#,##0.##") + "<br>";
                    // Debit and credit amounts and the balances after the transaction are each
                    // optional. With #,##0.##, an amount of 100.10 shows as 100.1.
                    if (obj.DrAmount != null) emailBody += "DrAmount: " + obj.DrAmount.Value.ToString("#,##0.##") + "<br>";
                    if (obj.CrAmount != null) emailBody += "CrAmount: " + obj.CrAmount.Value.ToString("#,##0.##") + "<br>";
                    if (obj.DrBalanceAfterTransaction != null) emailBody += "DrBalanceAfterTransaction: " + obj.DrBalanceAfterTransaction.Value.ToString("#,##0.##") + "<br>";
                    if (obj.CrBalanceAfterTransaction != null) emailBody += "CrBalanceAfterTransaction: " + obj.CrBalanceAfterTransaction.Value.ToString("#,##0.##") + "<br>";





                    // SEND EMAIL
                    await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "StatementFeed Data for " + clientName.ToUpper() + " Has Changed", true, "");

                }

                // Send user sms
                if (Sms != "")
                {
                    // Only the client name and a fixed phrase go by SMS, so the transaction
                    // details reach recipients by email only.
                    await MyCode.Utils.SendSMS(Sms, clientName + " StatementFeed Data Has Changed", "", WebConfig.SmsSenderId, "", "");
                }
            }
        }

        /// <summary>
        /// void callback form of the transaction alert, using the same lookup and send order as its
        /// awaitable overload.
        /// </summary>
        async public void AlertChangeAsyncCallback(WsUnityAccountStmtTrans obj, MyCode.Utils.CrudAction action, string callbackFunctionName)
        {
            string clientName = MyCode.Utils.GetClientName();

            string Email = "";
            // The targets start empty, and the lookup decides which of the two sends below can
            // run.
            string Sms = "";
            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            // Send user email
            if (Email != "")
            {
                // Create body of email body
                // EMAIL BODY
                string emailBody = "WsUnityAccountStmtTrans [EntryID:" + obj.EntryID.ToString() + "]";
                // The actor text stays on the header line, and the next append starts with <br>.
                if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString();
                if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString();
                if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString();
                emailBody += "<br>WsUnityAccountStmtFK: " + obj.WsUnityAccountStmtFK.ToString() + "<br>";
                emailBody += "RefNumber: " + obj.RefNumber + "<br>";
                emailBody += "TransactionDate: " + obj.TransactionDate.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                if (obj.ValueDate != null) emailBody += "ValueDate: " + obj.ValueDate.Value.ToString("dd-MMM-yyyy HH:mm") + "<br>";
                emailBody += "Narration: " + obj.Narration + "<br>";
                emailBody += "TransactionType: " + obj.TransactionType + "<br>";
                if (obj.SysRef != null) emailBody += "SysRef: " + obj.SysRef + "<br>";
                if (obj.TransPartyBankSortcode != null) emailBody += "TransPartyBankSortcode: " + obj.TransPartyBankSortcode + "<br>";
                if (obj.TransPartyBankAccountNumber != null) emailBody += "TransPartyBankAccountNumber: " + obj.TransPartyBankAccountNumber + "<br>";
                if (obj.TransPartyEmailCsv != null) emailBody += "TransPartyEmailCsv: " + obj.TransPartyEmailCsv + "<br>";
                if (obj.TransPartyPhoneCsv != null) emailBody += "TransPartyPhoneCsv: " + obj.TransPartyPhoneCsv + "<br>";
                if (obj.BankUniqueID != null) emailBody += "BankUniqueID: " + obj.BankUniqueID + "<br>";
                if (obj.TransPartyBankAccountFK != null) emailBody += "TransPartyBankAccountFK: " + obj.TransPartyBankAccountFK.Value.ToString("#,##0.##") + "<br>";
                // Amounts and balances use #,##0.00 here, so 100.1 prints as 100.10, while
                // TransPartyBankAccountFK above keeps #,##0.##.
                if (obj.DrAmount != null) emailBody += "DrAmount: " + obj.DrAmount.Value.ToString("#,##0.00") + "<br>";
                if (obj.CrAmount != null) emailBody += "CrAmount: " + obj.CrAmount.Value.ToString("#,##0.00") + "<br>";
                if (obj.DrBalanceAfterTransaction != null) emailBody += "DrBalanceAfterTransaction: " + obj.DrBalanceAfterTransaction.Value.ToString("#,##0.00") + "<br>";
                if (obj.CrBalanceAfterTransaction != null) emailBody += "CrBalanceAfterTransaction: " + obj.CrBalanceAfterTransaction.Value.ToString("#,##0.00") + "<br>";






                // SEND EMAIL
                await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "StatementFeed Data for " + clientName.ToUpper() + " Has Changed", true, "");


            }



            // Send user sms
            if (Sms != "")
            {
                // SEND MESSAGE
                await MyCode.Utils.SendSMS(Sms, clientName + "StatementFeed Data Has Changed", "", WebConfig.SmsSenderId, "", "");


            }

        }

        #endregion
        #region "WsZbCibUploadService"
        // You use this command when you do NOT need to wait for the async operation to complete
        // since you aren't using the result. This can have performace bonus.
        async public Task AlertChangeAsync(WsZbCibUploadService obj, MyCode.Utils.CrudAction action)
        {
            // Alert BU Users
            string clientName = MyCode.Utils.GetClientName();

            // Targets for the upload-service alert, filled by the lookup below.
            string Email = "";
            string Sms = "";

            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);
            {



                // Send user email
                if (Email != "")
                {
                    // Create body of email body
                    // EMAIL BODY
                    string emailBody = "WsZbCibUploadService [EntryID:" + obj.EntryID.ToString() + "]<br>";
                    // The actor line is laid out as in the other awaitable overloads, and every
                    // field after it is optional.
                    if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString() + "<br>";
                    if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString() + "<br>";
                    // Every field in this body is null-checked, so a record holding only its
                    // EntryID and actor yields a two-line email.
                    if (obj.AccountNumber != null) emailBody += "AccountNumber: " + obj.AccountNumber + "<br>";
                    // Amount and the bank-account key use #,##0.##, so 1234.5 shows as 1,234.5.
                    if (obj.Amount != null) emailBody += "Amount: " + obj.Amount.Value.ToString("#,##0.##") + "<br>";
                    if (obj.BankAccountFK != null) emailBody += "BankAccountFK: " + obj.BankAccountFK.Value.ToString("#,##0.##") + "<br>";
                    if (obj.BeneficiaryEmail != null) emailBody += "BeneficiaryEmail: " + obj.BeneficiaryEmail + "<br>";
                    if (obj.BeneficiaryPhoneNumber != null) emailBody += "BeneficiaryPhoneNumber: " + obj.BeneficiaryPhoneNumber + "<br>";
                    if (obj.Channel != null) emailBody += "Channel: " + obj.Channel + "<br>";
                    if (obj.CurrencyCode != null) emailBody += "CurrencyCode: " + obj.CurrencyCode + "<br>";
                    if (obj.CustomerID != null) emailBody += "CustomerID: " + obj.CustomerID + "<br>";
                    if (obj.DonationCode != null) emailBody += "DonationCode: " + obj.DonationCode + "<br>";
                    if (obj.MerchantCode != null) emailBody += "MerchantCode: " + obj.MerchantCode + "<br>";
                    if (obj.Narration != null) emailBody += "Narration: " + obj.Narration + "<br>";
                    // When a password is present, its value is never written and only a fixed row
                    // of asterisks shows that one exists. A null password leaves no line.
                    if (obj.Password != null) emailBody += "Password: ********" + "<br>";
                    if (obj.RecipientAccountName != null) emailBody += "RecipientAccountName: " + obj.RecipientAccountName + "<br>";
                    if (obj.RecipientAccountNumber != null) emailBody += "RecipientAccountNumber: " + obj.RecipientAccountNumber + "<br>";
                    if (obj.RecipientBankSortCode != null) emailBody += "RecipientBankSortCode: " + obj.RecipientBankSortCode + "<br>";
                    if (obj.RecipientCurrency != null) emailBody += "RecipientCurrency: " + obj.RecipientCurrency + "<br>";
                    if (obj.ServiceType != null) emailBody += "ServiceType: " + obj.ServiceType + "<br>";
                    if (obj.TransactionReference != null) emailBody += "TransactionReference: " + obj.TransactionReference + "<br>";
                    if (obj.TransactionType != null) emailBody += "TransactionType: " + obj.TransactionType + "<br>";
                    if (obj.Username != null) emailBody += "Username: " + obj.Username + "<br>";
                    if (obj.WSStatus != null) emailBody += "WSStatus: " + obj.WSStatus + "<br>";
                    if (obj.WSMessage != null) emailBody += "WSMessage: " + obj.WSMessage + "<br>";
                    if (obj.WSTransactionRef != null) emailBody += "WSTransactionRef: " + obj.WSTransactionRef + "<br>";
                    if (obj.WSStatusCode != null) emailBody += "WSStatusCode: " + obj.WSStatusCode + "<br>";
                    if (obj.WSStatusDescription != null) emailBody += "WSStatusDescription: " + obj.WSStatusDescription + "<br>";
                    // The WS fields from here down are appended with no format pattern, so each
                    // appears in its default string form whatever its type.
                    if (obj.WSage != null) emailBody += "WSage: " + obj.WSage + "<br>";
                    if (obj.WSAmountRequested != null) emailBody += "WSAmountRequested: " + obj.WSAmountRequested + "<br>";
                    if (obj.WSClosingBalance != null) emailBody += "WSClosingBalance: " + obj.WSClosingBalance + "<br>";
                    if (obj.WSOpeningBalance != null) emailBody += "WSOpeningBalance: " + obj.WSOpeningBalance + "<br>";
                    if (obj.WSTransactionAmount != null) emailBody += "WSTransactionAmount: " + obj.WSTransactionAmount + "<br>";
                    // WSTransactionDate has no date pattern applied, so its text follows its own
                    // type's default form rather than the dd-MMM-yyyy layout used elsewhere.
                    if (obj.WSTransactionDate != null) emailBody += "WSTransactionDate: " + obj.WSTransactionDate + "<br>";
                    if (obj.WSNarration != null) emailBody += "WSNarration: " + obj.WSNarration + "<br>";
                    if (obj.WSRecepientAccountName != null) emailBody += "WSRecepientAccountName: " + obj.WSRecepientAccountName + "<br>";
                    if (obj.WSRecepientBankCode != null) emailBody += "WSRecepientBankCode: " + obj.WSRecepientBankCode + "<br>";
                    if (obj.WSRecepientCurrency != null) emailBody += "WSRecepientCurrency: " + obj.WSRecepientCurrency + "<br>";
                    if (obj.WSRecepientAccountNumber != null) emailBody += "WSRecepientAccountNumber: " + obj.WSRecepientAccountNumber + "<br>";





                    // SEND EMAIL
                    await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "WsZbCibUploadService Data for " + clientName.ToUpper() + " Has Changed", true, "");

                }

                // Send user sms
                if (Sms != "")
                {
                    // This SMS names the upload service rather than the statement feed, and like
                    // the others it carries no record data.
                    await MyCode.Utils.SendSMS(Sms, clientName + " WsZbCibUploadService Data Has Changed", "", WebConfig.SmsSenderId, "", "");
                }
            }
        }

        /// <summary>
        /// void callback form of the upload-service alert. Its body layout matches its awaitable
        /// overload line for line.
        /// </summary>
        async public void AlertChangeAsyncCallback(WsZbCibUploadService obj, MyCode.Utils.CrudAction action, string callbackFunctionName)
        {
            string clientName = MyCode.Utils.GetClientName();

            // Both targets start empty until the lookup's tuple replaces them.
            string Email = "";
            string Sms = "";
            ////GET USER EMAIL OR SMS
            (Email, Sms) = await MyCode.Utils.GetEmailSmsAddress(obj._TableName, obj.EntryID, Email, Sms);

            // Send user email
            if (Email != "")
            {
                // Create body of email body
                // EMAIL BODY
                string emailBody = "WsZbCibUploadService [EntryID:" + obj.EntryID.ToString() + "]<br>";
                // The header ends in <br> in this callback, so the actor text gets its own line,
                // the same as in AlertChangeAsync for this record.
                if (action == MyCode.Utils.CrudAction.Create) emailBody += " was Captured By " + obj.CreatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Edit) emailBody += " was Modified By " + obj.UpdatedBy.ToString() + "<br>";
                if (action == MyCode.Utils.CrudAction.Delete) emailBody += " was Deleted By " + obj.UpdatedBy.ToString() + "<br>";
                // The field order and the null checks mirror the awaitable overload, so both forms
                // produce the same body for the same record.
                if (obj.AccountNumber != null) emailBody += "AccountNumber: " + obj.AccountNumber + "<br>";
                if (obj.Amount != null) emailBody += "Amount: " + obj.Amount.Value.ToString("#,##0.##") + "<br>";
                if (obj.BankAccountFK != null) emailBody += "BankAccountFK: " + obj.BankAccountFK.Value.ToString("#,##0.##") + "<br>";
                if (obj.BeneficiaryEmail != null) emailBody += "BeneficiaryEmail: " + obj.BeneficiaryEmail + "<br>";
                if (obj.BeneficiaryPhoneNumber != null) emailBody += "BeneficiaryPhoneNumber: " + obj.BeneficiaryPhoneNumber + "<br>";
                if (obj.Channel != null) emailBody += "Channel: " + obj.Channel + "<br>";
                if (obj.CurrencyCode != null) emailBody += "CurrencyCode: " + obj.CurrencyCode + "<br>";
                if (obj.CustomerID != null) emailBody += "CustomerID: " + obj.CustomerID + "<br>";
                if (obj.DonationCode != null) emailBody += "DonationCode: " + obj.DonationCode + "<br>";
                if (obj.MerchantCode != null) emailBody += "MerchantCode: " + obj.MerchantCode + "<br>";
                if (obj.Narration != null) emailBody += "Narration: " + obj.Narration + "<br>";
                // The password value never reaches the body in this form either; only the fixed
                // mask is written when a password is present.
                if (obj.Password != null) emailBody += "Password: ********" + "<br>";
                if (obj.RecipientAccountName != null) emailBody += "RecipientAccountName: " + obj.RecipientAccountName + "<br>";
                if (obj.RecipientAccountNumber != null) emailBody += "RecipientAccountNumber: " + obj.RecipientAccountNumber + "<br>";
                if (obj.RecipientBankSortCode != null) emailBody += "RecipientBankSortCode: " + obj.RecipientBankSortCode + "<br>";
                if (obj.RecipientCurrency != null) emailBody += "RecipientCurrency: " + obj.RecipientCurrency + "<br>";
                if (obj.ServiceType != null) emailBody += "ServiceType: " + obj.ServiceType + "<br>";
                if (obj.TransactionReference != null) emailBody += "TransactionReference: " + obj.TransactionReference + "<br>";
                if (obj.TransactionType != null) emailBody += "TransactionType: " + obj.TransactionType + "<br>";
                if (obj.Username != null) emailBody += "Username: " + obj.Username + "<br>";
                if (obj.WSStatus != null) emailBody += "WSStatus: " + obj.WSStatus + "<br>";
                if (obj.WSMessage != null) emailBody += "WSMessage: " + obj.WSMessage + "<br>";
                if (obj.WSTransactionRef != null) emailBody += "WSTransactionRef: " + obj.WSTransactionRef + "<br>";
                if (obj.WSStatusCode != null) emailBody += "WSStatusCode: " + obj.WSStatusCode + "<br>";
                if (obj.WSStatusDescription != null) emailBody += "WSStatusDescription: " + obj.WSStatusDescription + "<br>";
                if (obj.WSage != null) emailBody += "WSage: " + obj.WSage + "<br>";
                if (obj.WSAmountRequested != null) emailBody += "WSAmountRequested: " + obj.WSAmountRequested + "<br>";
                if (obj.WSClosingBalance != null) emailBody += "WSClosingBalance: " + obj.WSClosingBalance + "<br>";
                if (obj.WSOpeningBalance != null) emailBody += "WSOpeningBalance: " + obj.WSOpeningBalance + "<br>";
                if (obj.WSTransactionAmount != null) emailBody += "WSTransactionAmount: " + obj.WSTransactionAmount + "<br>";
                if (obj.WSTransactionDate != null) emailBody += "WSTransactionDate: " + obj.WSTransactionDate + "<br>";
                if (obj.WSNarration != null) emailBody += "WSNarration: " + obj.WSNarration + "<br>";
                if (obj.WSRecepientAccountName != null) emailBody += "WSRecepientAccountName: " + obj.WSRecepientAccountName + "<br>";
                if (obj.WSRecepientBankCode != null) emailBody += "WSRecepientBankCode: " + obj.WSRecepientBankCode + "<br>";
                if (obj.WSRecepientCurrency != null) emailBody += "WSRecepientCurrency: " + obj.WSRecepientCurrency + "<br>";
                if (obj.WSRecepientAccountNumber != null) emailBody += "WSRecepientAccountNumber: " + obj.WSRecepientAccountNumber + "<br>";






                // SEND EMAIL
                await MyCode.Utils.SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", emailBody, "WsZbCibUploadService Data for " + clientName.ToUpper() + " Has Changed", true, "");


            }



            // Send user sms
            if (Sms != "")
            {
                // SEND MESSAGE
                await MyCode.Utils.SendSMS(Sms, clientName + "WsZbCibUploadService Data Has Changed", "", WebConfig.SmsSenderId, "", "");


            }

        }

        #endregion
    }
}
