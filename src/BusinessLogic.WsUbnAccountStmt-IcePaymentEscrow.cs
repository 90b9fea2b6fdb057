/*
 * Builds and sends change notifications for four record kinds: account statements, statement
 * transactions, payment checks and escrow payments. Each handler first looks up an email address
 * and a phone number for the row's table and entry ID. If an email address comes back, it builds
 * an HTML body with one "Label: value<br>" line per field, adds a subject carrying the upper-cased
 * client name, and sends it with the current user's email as the second address argument. If a
 * phone number comes back, it sends a short SMS, independent of the email branch. The escrow
 * handler also lists attachment links and sends its email only when alsoSendEmail is true.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Threading.Tasks;
    using ErpWeb.Services.MyCode;
    using Newtonsoft.Json;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Notification handler for a statement row; crudAction picks which actor field goes into
        /// the body, and the recipients come entirely from the lookup by table name and EntryID.
        /// </summary>
        public async Task AfterWsUbnAccountStmtUpdate(WsUbnAccountStmt row, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            // The client name is read once and reused in both the mail subject and the SMS text.
            var clientName = MyCode.Utils.GetClientName();

            // Both start empty and are passed into the lookup; the returned tuple replaces them,
            // and an empty result for either channel skips that channel.
            string email = "";
            string phone = "";

            (email, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, email, phone);

            // No email address means no body, no subject and no user-email lookup; the SMS branch
            // below still runs on its own.
            if (email != "")
            {
                string message; string subject;

                // The body is HTML built by plain concatenation, so "<br>" ends each line; field
                // values are inserted as-is, without HTML encoding.
                message = "An entry with the following details was added:<br>";
                message = message + "EntryID: " + row.EntryID.ToString() + "<br>";
                // These three checks are exclusive, so at most one actor line is added; an action
                // other than Create, Edit or Delete adds none. For Delete the value shown is taken
                // from UpdatedBy.
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message = message + "CreatedBy: " + row.CreatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message = message + "UpdatedBy: " + row.UpdatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message = message + "DeletedBy: " + row.UpdatedBy.ToString() + "<br>";
 
                // The key values are printed with plain ToString, so the number appears as stored
                // and no related record is loaded here.
                message = message + "Wsubnauthorizationtoken CompanyName: " + row.WsUbnAuthorizationTokenFK.ToString() + "<br>" ;
                message = message + "CustomerBankAccount CompanyName: " + row.CustomerBankAccountFK.ToString() + "<br>" ;
 
                // AccountNumber is appended without a null check; C# concatenation turns a null
                // string into empty text, so the line still appears with nothing after the colon.
                message = message + "AccountNumber: " + row.AccountNumber + "<br>" ;
 
                // This pattern gives a two-digit day, the current culture's short month name, a
                // four-digit year and a 24-hour time with seconds.
                message = message + "StartDate: " + row.StartDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
 
                message = message + "EndDate: " + row.EndDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
 
                // Optional amounts are added only when present; "#,##0.00" groups thousands and
                // keeps two decimals, so 1234567.5 becomes "1,234,567.50" and 0 becomes "0.00".
                if (row.DrOpeningBalance != null) 
                {
                    message = message + "DrOpeningBalance: " + row.DrOpeningBalance.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.CrOpeningBalance != null) 
                {
                    message = message + "CrOpeningBalance: " + row.CrOpeningBalance.Value.ToString("#,##0.00") + "<br>" ;
                }

                message = message + "RequestDate: " + row.RequestDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
 
                // Optional text fields are skipped only when null; an empty string still produces
                // a line with an empty value.
                if (row.Branchid  != null) message = message + "Branchid: " + row.Branchid  + "<br>" ;
 
                if (row.Branchname  != null) message = message + "Branchname: " + row.Branchname  + "<br>" ;
 
                if (row.ResponseCode  != null) message = message + "ResponseCode: " + row.ResponseCode  + "<br>" ;
 
                if (row.ErrorMessage  != null) message = message + "ErrorMessage: " + row.ErrorMessage  + "<br>" ;
 
                if (row.SysRef  != null) message = message + "SysRef: " + row.SysRef  + "<br>" ;
 
                if (row.DrClosingBalance != null) 
                {
                    message = message + "DrClosingBalance: " + row.DrClosingBalance.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.CrClosingBalance != null) 
                {
                    message = message + "CrClosingBalance: " + row.CrClosingBalance.Value.ToString("#,##0.00") + "<br>" ;
                }

                // With a client name of "demo" this yields "[System Generated Mail] DEMO -
                // WsUbnAccountStmt Notification"; ToUpper follows the current culture.
                subject = "[System Generated Mail] " + clientName.ToUpper() + " - WsUbnAccountStmt Notification";

                // The current user's email is fetched only on the email path and passed as the
                // second address argument; the two empty strings fill the next two address
                // parameters.
                string bccName   = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(email, bccName, "", "", message, subject);
            }

            // The SMS text is fixed and carries no row data, so it reads the same for every action
            // and record.
            if (phone != "")
            {
                // Because the email is awaited first, an exception from sending it propagates
                // before this SMS is attempted.
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, "An entry has been updated on the " + clientName + " backoffice system.");
            }

  
        }
   

    
        /// <summary>
        /// Same flow as the statement handler, applied to one transaction row; the body lists the
        /// parent statement key, amounts, dates and the counterparty details.
        /// </summary>
        public async Task AfterWsUbnAccountStmtTransUpdate(WsUbnAccountStmtTrans row, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string debug, bool alsoSendEmail)
        {
            var clientName = MyCode.Utils.GetClientName();

            string email = "";
            string phone = "";

            (email, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, email, phone);

            if (email != "")
            {
                string message; string subject;

                message = "An entry with the following details was added:<br>";
                message = message + "EntryID: " + row.EntryID.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message = message + "CreatedBy: " + row.CreatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message = message + "UpdatedBy: " + row.UpdatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message = message + "DeletedBy: " + row.UpdatedBy.ToString() + "<br>";
 
                // The parent statement key is printed as a plain value.
                message = message + "Wsubnaccountstmt CompanyName: " + row.WsUbnAccountStmtFK.ToString() + "<br>" ;
 
                message = message + "RefNo: " + row.RefNo + "<br>" ;
 
                // Lodgement and Withdraw are each optional, so a row can show either, both or
                // neither amount line.
                if (row.Lodgement != null) 
                {
                    message = message + "Lodgement: " + row.Lodgement.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.Withdraw != null) 
                {
                    message = message + "Withdraw: " + row.Withdraw.Value.ToString("#,##0.00") + "<br>" ;
                }

                // Narration has no null check; a null value gives an empty line rather than
                // omitting it.
                message = message + "Narration: " + row.Narration + "<br>" ;
 
                message = message + "TxnDate: " + row.TxnDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
 
                message = message + "ValueDate: " + row.ValueDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
 
                // Nullable numeric fields here all pass through the same grouped two-decimal
                // format as the amounts.
                if (row.xrownumber != null) 
                {
                    message = message + "xrownumber: " + row.xrownumber.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.DrXybalance != null) 
                {
                    message = message + "DrXybalance: " + row.DrXybalance.Value.ToString("#,##0.00") + "<br>" ;
                }

                // The counterparty sort code, account number, email list and phone list are
                // printed as stored; the CSV fields are not split into separate lines.
                if (row.TransPartyBankSortcode != null) message = message + "TransPartyBankSortcode: " + row.TransPartyBankSortcode + "<br>" ;
 
                if (row.TransPartyBankAccountNumber != null) message = message + "TransPartyBankAccountNumber: " + row.TransPartyBankAccountNumber + "<br>" ;
 
                if (row.TransPartyEmailCsv != null) message = message + "TransPartyEmailCsv: " + row.TransPartyEmailCsv + "<br>" ;
 
                if (row.TransPartyPhoneCsv != null) message = message + "TransPartyPhoneCsv: " + row.TransPartyPhoneCsv + "<br>" ;
 
                if (row.SysRef  != null) message = message + "SysRef: " + row.SysRef  + "<br>" ;
 
                if (row.BankUniqueID  != null) message = message + "BankUniqueID: " + row.BankUniqueID  + "<br>" ;
 
                if (row.TransPartyBankAccountFK != null) 
                {
                    message = message + "TransPartyBankAccountFK: " + row.TransPartyBankAccountFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.CrXybalance != null) 
                {
                    message = message + "CrXybalance: " + row.CrXybalance.Value.ToString("#,##0.00") + "<br>" ;
                }

                // The subject differs from the statement handler only in the record-kind suffix.
                subject = "[System Generated Mail] " + clientName.ToUpper() + " - WsUbnAccountStmtTrans Notification";

                string bccName   = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(email, bccName, "", "", message, subject);
            }

            if (phone != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, "An entry has been updated on the " + clientName + " backoffice system.");
            }

  
        }
   

    
        /// <summary>
        /// Notification handler for a payment check row; the body covers payment, bank, payer and
        /// confirmation fields.
        /// </summary>
        public async Task AfterIceCheckUpdate(IceCheck row, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string debug, bool alsoSendEmail)
        {
            var clientName = MyCode.Utils.GetClientName();

            string email = "";
            string phone = "";

            (email, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, email, phone);

            if (email != "")
            {
                string message; string subject;

                message = "An entry with the following details was added:<br>";
                message = message + "EntryID: " + row.EntryID.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message = message + "CreatedBy: " + row.CreatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message = message + "UpdatedBy: " + row.UpdatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message = message + "DeletedBy: " + row.UpdatedBy.ToString() + "<br>";
 
                message = message + "PaymentModeFK: " + row.PaymentModeFK.ToString() + "<br>";
 
                message = message + "PaymentDate: " + row.PaymentDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
 
                // AmountPaid is non-nullable here, so it is always printed, for example 2500 as
                // "2,500.00".
                message = message + "AmountPaid: " + row.AmountPaid.ToString("#,##0.00") + "<br>" ;

                // Whenever CurrencyFK is set, the related currency object must already be
                // populated on the row, because its name is read directly alongside the key.
                if (row.CurrencyFK != null) message = message + "CurrencyFK: " + row.CurrencyFK.ToString() + ", " + row.CurrencyCurrencyFK.CurrencyName + "<br>" ;
 
                message = message + "BankPaidIntoFK: " + row.BankPaidIntoFK.ToString() + "<br>";
 
                message = message + "PaymentReference: " + row.PaymentReference + "<br>" ;
 
                // Optional key values here go through the grouped two-decimal format, so the
                // number is shown with separators and decimals.
                if (row.PayerAccountFK != null) 
                {
                    message = message + "PayerAccountFK: " + row.PayerAccountFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.PayerFK != null) 
                {
                    message = message + "PayerFK: " + row.PayerFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.ApiCheckDate != null) 
                {
                    // ApiCheckDate keeps seconds in its format, while the two confirmation dates
                    // below stop at minutes.
                    message = message + "ApiCheckDate: " + row.ApiCheckDate.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
                }

                if (row.ApiConfirmedDate != null) 
                {
                    message = message + "ApiConfirmedDate: " + row.ApiConfirmedDate.Value.ToString("dd MMM yyyy HH:mm") + "<br>" ;
                }

                if (row.BankUniqueID  != null) message = message + "BankUniqueID: " + row.BankUniqueID  + "<br>" ;
 
                // These keys are non-nullable and always appear, printed with plain ToString.
                message = message + "AccountPaidIntoFK: " + row.AccountPaidIntoFK.ToString() + "<br>";
 
                message = message + "ObjectsFK: " + row.ObjectsFK.ToString() + "<br>";
 
                message = message + "Eid: " + row.Eid.ToString() + "<br>";
 
                if (row.SysRef  != null) message = message + "SysRef: " + row.SysRef  + "<br>" ;
 
                if (row.IppFundingAccountFK != null) 
                {
                    message = message + "IppFundingAccountFK: " + row.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.IcePaymentFK != null) 
                {
                    message = message + "IcePaymentFK: " + row.IcePaymentFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.DateConfirmed != null) 
                {
                    message = message + "DateConfirmed: " + row.DateConfirmed.Value.ToString("dd MMM yyyy HH:mm") + "<br>" ;
                }

                if (row.CustomerMandateFK != null) 
                {
                    message = message + "CustomerMandateFK: " + row.CustomerMandateFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                // A bool prints as "True" or "False".
                message = message + "IsWithdrawal: " + row.IsWithdrawal.ToString() + "<br>";
 
                if (row.PostedBy != null) 
                {
                    message = message + "PostedBy: " + row.PostedBy.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.ipAddress  != null) message = message + "ipAddress: " + row.ipAddress  + "<br>" ;
 
                if (row.BalanceFromBank != null) 
                {
                    message = message + "BalanceFromBank: " + row.BalanceFromBank.Value.ToString("#,##0.00") + "<br>" ;
                }

                // Clientname is a row field printed only when non-null; it is separate from the
                // clientName used in the subject.
                if (row.Clientname  != null) message = message + "Clientname: " + row.Clientname  + "<br>" ;
 
                subject = "[System Generated Mail] " + clientName.ToUpper() + " - IceCheck Notification";

                string bccName   = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(email, bccName, "", "", message, subject);
            }

            if (phone != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, "An entry has been updated on the " + clientName + " backoffice system.");
            }

  
        }
   

    
        /// <summary>
        /// Escrow payment handler; it matches the check handler's fields but prints optional keys
        /// without number formatting, appends attachment links, and sends the email only when
        /// alsoSendEmail is true.
        /// </summary>
        public async Task AfterIcePaymentEscrowUpdate(IcePaymentEscrow row, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string debug, bool alsoSendEmail)
        {
            var clientName = MyCode.Utils.GetClientName();

            string email = "";
            string phone = "";

            (email, phone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(row._TableName, row.EntryID, email, phone);

            if (email != "")
            {
                string message; string subject;

                message = "An entry with the following details was added:<br>";
                message = message + "EntryID: " + row.EntryID.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) message = message + "CreatedBy: " + row.CreatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) message = message + "UpdatedBy: " + row.UpdatedBy.ToString() + "<br>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) message = message + "DeletedBy: " + row.UpdatedBy.ToString() + "<br>";
 
                message = message + "PaymentModeFK: " + row.PaymentModeFK.ToString() + "<br>";
 
                message = message + "PaymentDate: " + row.PaymentDate.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
                // AmountPaid uses the grouped two-decimal format.
                message = message + "AmountPaid: " + row.AmountPaid.ToString("#,##0.00") + "<br>" ;

                // As in the check handler, the currency object must be populated whenever
                // CurrencyFK is set, since its name is read without a check.
                if (row.CurrencyFK != null) message = message + "CurrencyFK: " + row.CurrencyFK.ToString() + ", " + row.CurrencyCurrencyFK.CurrencyName + "<br>" ;
 
                message = message + "BankPaidIntoFK: " + row.BankPaidIntoFK.ToString() + "<br>";
 
                message = message + "PaymentReference: " + row.PaymentReference + "<br>" ;
 
                if (row.PayerAccountFK != null) 
                {
                    message = message + "PayerAccountFK: " + row.PayerAccountFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.PayerFK != null) 
                {
                    message = message + "PayerFK: " + row.PayerFK.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.ApiCheckDate != null) 
                {
                    message = message + "ApiCheckDate: " + row.ApiCheckDate.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
                }

                if (row.ApiConfirmedDate != null) 
                {
                    // Both confirmation dates here include seconds, unlike the check handler.
                    message = message + "ApiConfirmedDate: " + row.ApiConfirmedDate.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
                }

                if (row.BankUniqueID  != null) message = message + "BankUniqueID: " + row.BankUniqueID  + "<br>" ;
 
                message = message + "AccountPaidIntoFK: " + row.AccountPaidIntoFK.ToString() + "<br>";
 
                message = message + "ObjectsFK: " + row.ObjectsFK.ToString() + "<br>";
 
                message = message + "Eid: " + row.Eid.ToString() + "<br>";
 
                if (row.SysRef  != null) message = message + "SysRef: " + row.SysRef  + "<br>" ;
 
                // Optional keys in this handler use plain ToString, so a value of 42 prints as
                // "42".
                if (row.IppFundingAccountFK != null) 
                {
                    message = message + "IppFundingAccountFK: " + row.IppFundingAccountFK.Value.ToString() + "<br>" ;
                }

                if (row.IcePaymentFK != null) 
                {
                    message = message + "IcePaymentFK: " + row.IcePaymentFK.Value.ToString() + "<br>" ;
                }

                if (row.DateConfirmed != null) 
                {
                    message = message + "DateConfirmed: " + row.DateConfirmed.Value.ToString("dd MMM yyyy HH:mm:ss") + "<br>" ;
                }

                if (row.CustomerMandateFK != null) 
                {
                    message = message + "CustomerMandateFK: " + row.CustomerMandateFK.Value.ToString() + "<br>" ;
                }

                message = message + "IsWithdrawal: " + row.IsWithdrawal.ToString() + "<br>";
 
                if (row.PostedBy != null) 
                {
                    message = message + "PostedBy: " + row.PostedBy.Value.ToString() + "<br>" ;
                }

                if (row.ipAddress  != null) message = message + "ipAddress: " + row.ipAddress  + "<br>" ;
 
                if (row.BalanceFromBank != null) 
                {
                    // BalanceFromBank is the one optional value here that keeps the grouped
                    // two-decimal format.
                    message = message + "BalanceFromBank: " + row.BalanceFromBank.Value.ToString("#,##0.00") + "<br>" ;
                }

                if (row.Clientname  != null) message = message + "Clientname: " + row.Clientname  + "<br>" ;
 
                // Attachments are fetched by this escrow row's EntryID before the alsoSendEmail
                // check, so the lookup runs even when no mail is sent.
                var attachments = await IcePaymentEscrow_Attachments.GetByIcePaymentEscrowFK(row.EntryID);
                // An empty list gives a single "No attachment available" line instead of a
                // heading.
                if (attachments.Count==0) message = message + "No attachment available<br>";
                else
                {
                    message = message + "Attachments:<br>";
                    foreach (var attachment in attachments)
                    {
                        // Each link is the domain resolved from the table name, then the core URL
                        // path, then the ShowAttachment route with the attachment's ID, its token
                        // and rtn=mail as query values, so each link points at one specific
                        // attachment.
                        string link   = MyCode.Utils.GetDomainNameFromKey(row._TableName) + MyCode.Utils.GetDomainUrlCore + "IcePaymentEscrow/ShowAttachment?attachmentId=" + attachment.EntryID + "&tok=" + attachment.StaffResponseToken + "&rtn=mail";
                        // Only the file name is shown, with any directory part stripped, so
                        // "files/receipt.pdf" displays as "receipt.pdf".
                        var    fileName = System.IO.Path.GetFileName(attachment.FileUpload);

                        // One line per attachment, in the order the lookup returns them.
                        message      = message + "Showing " + fileName + ": " + link + "<br>";
                    }
                }

                subject = "[System Generated Mail] " + clientName.ToUpper() + " - IcePaymentEscrow Notification";

                // The user email is fetched even when alsoSendEmail is false, because the flag is
                // checked only on the send call.
                string bccName   = await CommonBusinessLogic.GetUserEmail();
                // This flag gates only the email; the body and subject are still built when it is
                // false.
                if (alsoSendEmail) await MyCode.Utils.SendMail(email, bccName, "", "", message, subject);
            }

            // The SMS is not affected by alsoSendEmail and is sent whenever a phone number was
            // returned.
            if (phone != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(phone, "An entry has been updated on the " + clientName + " backoffice system.");
            }
        }
    }
}
