/*
 * Each of the four static methods notifies the user who originated a record. It looks up that
 * user's email address and mobile number through Utils.GetEmailSmsAddress, keyed by the record's
 * table name and EntryID. It then builds an HTML email body from the record's fields, sends it
 * from the current user's address, and sends a short SMS. Each channel is skipped when its lookup
 * result is an empty string. Most text fields go through HttpUtility.HtmlEncode, while keys,
 * numbers and dates are appended as they are, and optional fields appear only when they are not
 * null. Only the statement-detail method catches and discards exceptions from building and
 * sending; in the other three, a failure goes back to the caller and the SMS is not sent.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Net.Http;
using System.Net.Http.Headers;
using System.IO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Security.Cryptography;
using System.Net.Sockets;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        //Send email and sms to the originator of a PayItem Deduction Beneficiary request
        public static async Task SendEmailToDeductionBeneficiaryGroup(PayItemDeductionBeneficiary value, MyCode. Utils.CrudAction Action)
        {
            // The client name is used twice: upper-cased in the email subject, and as is in the
            // SMS text.
            string ClientName = Utils.GetClientName();
            // Both start empty and are fed into the lookup; an empty string afterwards means "no
            // address", which is what the checks below test for.
            string EmailAddress = "";
            string MobileNo = ""; 

            //Get the email address and Sms number of the user who originated the transaction request
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(value._TableName, value.EntryID, EmailAddress, MobileNo);
            
            // The email is built only when the lookup produced an address; the SMS further down is
            // decided separately.
            if (EmailAddress != "")
            {
                //Email Body
                string Message = "";
                // The body is an HTML fragment: a bold, underlined title, then one "<br>Label:
                // value" line per field.
                Message = "<b><u>PayItem Deduction Beneficiary</u></b>";
                Message = Message + "<br>EntryID: " + value.EntryID;
                // At most one of these three lines fires, matching the action. For any other
                // CrudAction value no actor line is written at all.
                if (Action == MyCode.Utils.CrudAction.Create) Message = Message + "<br>Created By: " + HttpUtility.HtmlEncode(value.CreatedBy);
                if (Action == MyCode.Utils.CrudAction.Edit) Message = Message + "<br>Updated By: " + HttpUtility.HtmlEncode(value.UpdatedBy);
                // A delete is attributed to UpdatedBy, so that field must hold the deleting user
                // when this is called.
                if (Action == MyCode.Utils.CrudAction.Delete) Message = Message + "<br>Deleted By: " + HttpUtility.HtmlEncode(value.UpdatedBy); //We use UpdatedBy here because CRUD is not available for this table

                Message = Message + "<br>PayItemFK: " + value.PayItemFK;
                // value.EmployeeEmployeeFK must be loaded here, since its properties are read
                // without a null check. The middle name and its trailing space are added only when
                // present. For example, EmployeeFK 12 with names Ann, null, Lee gives "12-Ann
                // Lee".
                Message = Message + "<br>EmployeeFK: " + value.EmployeeFK + "-" + HttpUtility.HtmlEncode(value.EmployeeEmployeeFK.FirstName) + " " + (value.EmployeeEmployeeFK.MiddleName != null ? HttpUtility.HtmlEncode(value.EmployeeEmployeeFK.MiddleName) + " " : "") + HttpUtility.HtmlEncode(value.EmployeeEmployeeFK.LastName) + "";
                Message = Message + "<br>DeductionBeneficiaryFK: " + value.DeductionBeneficiaryFK;
                // DateStarted is always printed as day, abbreviated month, four-digit year.
                // DateStopped is optional, and .Value is read only after the null check.
                Message = Message + "<br>DateStarted: " + value.DateStarted.ToString("dd-MMM-yyyy"); if (value.DateStopped != null) Message = Message + "<br>DateStopped: " + value.DateStopped.Value.ToString("dd-MMM-yyyy");

                // From here on, each optional field is appended only when it has a value, so a
                // missing field leaves no empty label in the email.
                if (value.SysRef != null) Message = Message + "<br>SysRef: " + HttpUtility.HtmlEncode(value.SysRef);
                if (value.DeductionID != null) Message = Message + "<br>DeductionID: " + HttpUtility.HtmlEncode(value.DeductionID);
                if (value.DeductionBeneficiaryAccountFK != null) Message = Message + "<br>DeductionBeneficiaryAccountFK: " + value.DeductionBeneficiaryAccountFK;
                if (value.FixedAmount != null) Message = Message + "<br>FixedAmount: " + value.FixedAmount;
                if (value.ParentPercent != null) Message = Message + "<br>ParentPercent: " + value.ParentPercent;
                if (value.ParentPayItemFK != null) Message = Message + "<br>ParentPayItemFK: " + value.ParentPayItemFK;
                if (value.Notes != null) Message = Message + "<br>Notes: " + HttpUtility.HtmlEncode(value.Notes);
                if (value.PayGradeFK != null) Message = Message + "<br>PayGradeFK: " + value.PayGradeFK;
                if (value.StaffLoanRequestFK != null) Message = Message + "<br>StaffLoanRequestFK: " + value.StaffLoanRequestFK;

                // The notice goes back to the originator found by the lookup, not to the current
                // user.
                string Recipient = EmailAddress; //Notify originator of action
                // The From address is the signed-in user's email, so the originator sees who acted
                // on the record.
                string Sender = await CommonBusinessLogic.GetUserEmail();

                // The subject is "ERP " plus the upper-cased client name plus a fixed suffix; the
                // remaining string arguments are passed empty.
                await Utils.SendMail(Recipient, Sender, "", "", Message, $"ERP {ClientName.ToUpper()} Deduction Beneficiary Notication", true, "");
            }

            // The SMS goes out even when no email address was found, and the reverse also holds.
            if (MobileNo != "")
            {
                // The SMS carries no record fields, only an acknowledgement naming the client.
                string smsMessage = $"Hello your request for PayItem Deduction Beneficiary has been received by {ClientName}";
                await Utils.SendSMS(MobileNo, smsMessage, "", Utils.Company, "", "");
            }
        } 

        //Send email and sms to the originator of a WS AccountBalance request
        public static async Task SendEmailToWsAccountBalanceGroup(WsStanbicAccountBalance value, MyCode.Utils.CrudAction Action, string Response, bool Multi)
        {
            // The same notify-the-originator flow runs here for a balance-enquiry record; only the
            // body fields and subject differ.
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = ""; 

            //Get the email address of the user who originated the transaction request
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(value._TableName, value.EntryID, EmailAddress, MobileNo);
            
            // As above, an empty address after the lookup skips the email entirely.
            if (EmailAddress != "")
            {
                //Email Body
                string Message = "";
                Message = "<b><u>WS AccountBalance</u></b>";
                Message = Message + "<br>EntryID: " + value.EntryID;
                // Exactly one actor line is written for Create, Edit or Delete, and none for other
                // actions. Delete again reports UpdatedBy.
                if (Action == MyCode.Utils.CrudAction.Create) Message = Message + "<br>Created By: " + HttpUtility.HtmlEncode(value.CreatedBy);
                if (Action == MyCode.Utils.CrudAction.Edit) Message = Message + "<br>Updated By: " + HttpUtility.HtmlEncode(value.UpdatedBy);
                if (Action == MyCode.Utils.CrudAction.Delete) Message = Message + "<br>Deleted By: " + HttpUtility.HtmlEncode(value.UpdatedBy); //We use UpdatedBy here because CRUD is not available for this table

                // The API key, bank-account key, account number and request date are always
                // printed. The response fields below are printed only when set, so a record that
                // has not yet been answered shows just the request part.
                Message = Message + "<br>WsStanbicApiFK: " + value.WsStanbicApiFK;
                Message = Message + "<br>CustomerBankAccountFK: " + value.CustomerBankAccountFK;
                Message = Message + "<br>AccountNumber: " + HttpUtility.HtmlEncode(value.AccountNumber);
                // RequestDate is formatted directly, without a null check, in day-month-year form.
                Message = Message + "<br>RequestDate: " + value.RequestDate.ToString("dd-MMM-yyyy");
                if (value.ModuleTranReferenceId != null) Message = Message + "<br>ModuleTranReferenceId: " + HttpUtility.HtmlEncode(value.ModuleTranReferenceId);
                // ShowDetailedBalances is always printed, using its default string form.
                Message = Message + "<br>ShowDetailedBalances: " + value.ShowDetailedBalances;
                if (value.ResponseCode != null) Message = Message + "<br>ResponseCode: " + HttpUtility.HtmlEncode(value.ResponseCode);
                if (value.ResponseStatus != null) Message = Message + "<br>ResponseStatus: " + HttpUtility.HtmlEncode(value.ResponseStatus);
                if (value.ResponseDescription != null) Message = Message + "<br>ResponseDescription: " + HttpUtility.HtmlEncode(value.ResponseDescription);
                if (value.SinkTransactionRef != null) Message = Message + "<br>SinkTransactionRef: " + HttpUtility.HtmlEncode(value.SinkTransactionRef);
                // Balances are appended with default number formatting, with no currency symbol or
                // rounding applied here.
                if (value.DrAvailableBalance != null) Message = Message + "<br>DrAvailableBalance: " + value.DrAvailableBalance;
                if (value.AccountStatus != null) Message = Message + "<br>AccountStatus: " + HttpUtility.HtmlEncode(value.AccountStatus);
                if (value.CurrencyCode != null) Message = Message + "<br>CurrencyCode: " + HttpUtility.HtmlEncode(value.CurrencyCode);
                if (value.SysRef != null) Message = Message + "<br>SysRef: " + HttpUtility.HtmlEncode(value.SysRef);
                if (value.CrAvailableBalance != null) Message = Message + "<br>CrAvailableBalance: " + value.CrAvailableBalance;

                // The recipient is the originator of the record, as in the other methods.
                string Recipient = EmailAddress; //Notify originator of action
                string Sender = await CommonBusinessLogic.GetUserEmail();

                // The subject differs from the deduction notice by the word "New" and the record
                // name.
                await Utils.SendMail(Recipient, Sender, "", "", Message, $"ERP {ClientName.ToUpper()} New WS AccountBalance Notication", true, "");
            }

            // The SMS is independent of the email and needs only a non-empty mobile number.
            if (MobileNo != "")
            {
                string smsMessage = $"Hello your request for WS AccountBalance has been received by {ClientName}";
                await Utils.SendSMS(MobileNo, smsMessage, "", Utils.Company, "", "");
            }
        }

        //Send email and sms to the originator of a WS AccountStmt request
        public static async Task SendEmailToWsAccountStmtGroup(WsStanbicAccountStmt value, MyCode.Utils.CrudAction Action, string Response, bool Multi)
        {
            // The same flow serves a statement header record; its body carries the request range
            // and the summary balances.
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = ""; 

            //Get the email address of the user who originated the transaction request
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(value._TableName, value.EntryID, EmailAddress, MobileNo);
            
            // The email is skipped when no address was found.
            if (EmailAddress != "")
            {
                //Email Body
                string Message = "";
                Message = "<b><u>WS AccountStmt Header</u></b>";
                Message = Message + "<br>EntryID: " + value.EntryID;
                // At most one actor line is added, chosen by Action; Delete uses UpdatedBy.
                if (Action == MyCode.Utils.CrudAction.Create) Message = Message + "<br>Created By: " + HttpUtility.HtmlEncode(value.CreatedBy);
                if (Action == MyCode.Utils.CrudAction.Edit) Message = Message + "<br>Updated By: " + HttpUtility.HtmlEncode(value.UpdatedBy);
                if (Action == MyCode.Utils.CrudAction.Delete) Message = Message + "<br>Deleted By: " + HttpUtility.HtmlEncode(value.UpdatedBy); //We use UpdatedBy here because CRUD is not available for this table

                Message = Message + "<br>WsStanbicApiFK: " + value.WsStanbicApiFK;
                Message = Message + "<br>CustomerBankAccountFK: " + value.CustomerBankAccountFK;
                if (value.ModuleTranReferenceId != null) Message = Message + "<br>ModuleTranReferenceId: " + HttpUtility.HtmlEncode(value.ModuleTranReferenceId);
                Message = Message + "<br>AccountNumber: " + HttpUtility.HtmlEncode(value.AccountNumber);
                // The start and end dates of the statement range are always printed, in the same
                // date-only format.
                Message = Message + "<br>StatementStartDate: " + value.StatementStartDate.ToString("dd-MMM-yyyy");
                Message = Message + "<br>StatementEndDate: " + value.StatementEndDate.ToString("dd-MMM-yyyy");
                // The sort-order flag is always printed in its default string form.
                Message = Message + "<br>IsTransactionListAscending: " + value.IsTransactionListAscending;
                Message = Message + "<br>RequestDate: " + value.RequestDate.ToString("dd-MMM-yyyy");
                // The response fields below appear only once the record carries them.
                if (value.ResponseCode != null) Message = Message + "<br>ResponseCode: " + HttpUtility.HtmlEncode(value.ResponseCode);
                if (value.ResponseStatus != null) Message = Message + "<br>ResponseStatus: " + HttpUtility.HtmlEncode(value.ResponseStatus);
                if (value.ResponseDescription != null) Message = Message + "<br>ResponseDescription: " + HttpUtility.HtmlEncode(value.ResponseDescription);
                if (value.SinkTransactionRef != null) Message = Message + "<br>SinkTransactionRef: " + HttpUtility.HtmlEncode(value.SinkTransactionRef);
                if (value.AccountName != null) Message = Message + "<br>AccountName: " + HttpUtility.HtmlEncode(value.AccountName);
                if (value.AccountCurrency != null) Message = Message + "<br>AccountCurrency: " + HttpUtility.HtmlEncode(value.AccountCurrency);
                if (value.BranchID != null) Message = Message + "<br>BranchID: " + HttpUtility.HtmlEncode(value.BranchID);
                if (value.BranchName != null) Message = Message + "<br>BranchName: " + HttpUtility.HtmlEncode(value.BranchName);
                // StatementDatime is the only field in this body printed with a 24-hour time, as
                // hours, minutes and seconds.
                if (value.StatementDatime != null) Message = Message + "<br>StatementDatime: " + value.StatementDatime.Value.ToString("dd-MMM-yyyy HH:mm:ss");
                // The opening, sum, available and closing balance lines each appear only when set,
                // in the order written here rather than grouped by debit and credit.
                if (value.DrOpeningBalance != null) Message = Message + "<br>DrOpeningBalance: " + value.DrOpeningBalance;
                if (value.SumDebitEntries != null) Message = Message + "<br>SumDebitEntries: " + value.SumDebitEntries;
                if (value.SumCreditEntries != null) Message = Message + "<br>SumCreditEntries: " + value.SumCreditEntries;
                if (value.SumLienEntries != null) Message = Message + "<br>SumLienEntries: " + value.SumLienEntries;
                if (value.SumUnclearedBalance != null) Message = Message + "<br>SumUnclearedBalance: " + value.SumUnclearedBalance;
                if (value.DrAvailableBalance != null) Message = Message + "<br>DrAvailableBalance: " + value.DrAvailableBalance;
                if (value.AccountStatus != null) Message = Message + "<br>AccountStatus: " + HttpUtility.HtmlEncode(value.AccountStatus);
                if (value.CurrencyCode != null) Message = Message + "<br>CurrencyCode: " + HttpUtility.HtmlEncode(value.CurrencyCode);
                if (value.SysRef != null) Message = Message + "<br>SysRef: " + HttpUtility.HtmlEncode(value.SysRef);
                if (value.CrOpeningBalance != null) Message = Message + "<br>CrOpeningBalance: " + value.CrOpeningBalance;
                if (value.CrAvailableBalance != null) Message = Message + "<br>CrAvailableBalance: " + value.CrAvailableBalance;
                if (value.DrClosingBalance != null) Message = Message + "<br>DrClosingBalance: " + value.DrClosingBalance;
                if (value.CrClosingBalance != null) Message = Message + "<br>CrClosingBalance: " + value.CrClosingBalance;

                // The notice goes to the originator, and the sender is the current user.
                string Recipient = EmailAddress; //Notify originator of action
                string Sender = await CommonBusinessLogic.GetUserEmail();

                // The subject names this as a header notice, which keeps it apart from the detail
                // notice below.
                await Utils.SendMail(Recipient, Sender, "", "", Message, $"ERP {ClientName.ToUpper()} New WS AccountStmt Header Notication", true, "");
            }

            // The SMS is sent whenever a mobile number was found.
            if (MobileNo != "")
            {
                string smsMessage = $"Hello your request for WS AccountStmt Header has been received by {ClientName}";
                await Utils.SendSMS(MobileNo, smsMessage, "", Utils.Company, "", "");
            }
        }

        //Send email and sms to the originator of a WS AccountStmt Details request
        public static async Task SendEmailToWsAccountStmtDetailGroup(WsStanbicAccountStmtDetail value, MyCode.Utils.CrudAction Action, string Response, bool Multi)
        {
            // This method serves individual statement lines. Unlike the three above, its sends run
            // inside a try block.
            string ClientName = Utils.GetClientName();
            string EmailAddress = "";
            string MobileNo = ""; 

            //Get the email address of the user who originated the transaction request
            (EmailAddress, MobileNo) = await Utils.GetEmailSmsAddress(value._TableName, value.EntryID, EmailAddress, MobileNo);
            
            // Any exception from building the body, fetching the sender or sending is swallowed,
            // so the caller sees the call finish normally. The address lookup just above sits
            // outside this block, so its failures still propagate.
            try
            {
                // An empty address skips the email; the SMS below is checked on its own.
                if (EmailAddress != "")
                {
                    //Email Body
                    string Message = "";
                    Message = "<b><u>WS AccountStmt Details</u></b>";
                    Message = Message + "<br>EntryID: " + value.EntryID;
                    // One actor line is added per action, with Delete reporting UpdatedBy.
                    if (Action == MyCode.Utils.CrudAction.Create) Message = Message + "<br>Created By: " + HttpUtility.HtmlEncode(value.CreatedBy);
                    if (Action == MyCode.Utils.CrudAction.Edit) Message = Message + "<br>Updated By: " + HttpUtility.HtmlEncode(value.UpdatedBy);
                    if (Action == MyCode.Utils.CrudAction.Delete) Message = Message + "<br>Deleted By: " + HttpUtility.HtmlEncode(value.UpdatedBy); //We use UpdatedBy here because CRUD is not available for this table
                    
                    // TransactionDateTime is null-checked, but only its date part is printed,
                    // because the format has no time component.
                    if (value.TransactionDateTime != null) Message = Message + "<br>TransactionDateTime: " + value.TransactionDateTime.ToString("dd-MMM-yyyy");
                    // The amount is appended with default number formatting and no currency
                    // formatting.
                    if (value.TransactionAmount != null) Message = Message + "<br>TransactionAmount: " + value.TransactionAmount;
                    if (value.TransactionCurrency != null) Message = Message + "<br>TransactionCurrency: " + HttpUtility.HtmlEncode(value.TransactionCurrency);
                    if (value.TransactionChannel != null) Message = Message + "<br>TransactionChannel: " + HttpUtility.HtmlEncode(value.TransactionChannel);
                    if (value.TransactionType != null) Message = Message + "<br>TransactionType: " + HttpUtility.HtmlEncode(value.TransactionType);
                    if (value.TransactionNarrative != null) Message = Message + "<br>TransactionNarrative: " + HttpUtility.HtmlEncode(value.TransactionNarrative);
                    if (value.TransactionReference != null) Message = Message + "<br>TransactionReference: " + HttpUtility.HtmlEncode(value.TransactionReference);
                    if (value.TransactionStatus != null) Message = Message + "<br>TransactionStatus: " + HttpUtility.HtmlEncode(value.TransactionStatus);
                    // ActivityDateTime is passed to HtmlEncode without a date format, unlike the
                    // other date fields, so it appears in its default string form.
                    if (value.ActivityDateTime != null) Message = Message + "<br>ActivityDateTime: " + HttpUtility.HtmlEncode(value.ActivityDateTime);
                    if (value.DebitCreditIndicator != null) Message = Message + "<br>DebitCreditIndicator: " + HttpUtility.HtmlEncode(value.DebitCreditIndicator);
                    // The remote-party name, account number, bank ID and bank name are each shown
                    // only when present.
                    if (value.RemoteEntityAccName != null) Message = Message + "<br>RemoteEntityAccName: " + HttpUtility.HtmlEncode(value.RemoteEntityAccName);
                    if (value.RemoteEntityAccNumber != null) Message = Message + "<br>RemoteEntityAccNumber: " + HttpUtility.HtmlEncode(value.RemoteEntityAccNumber);
                    if (value.RemoteEntityBankID != null) Message = Message + "<br>RemoteEntityBankID: " + HttpUtility.HtmlEncode(value.RemoteEntityBankID);
                    if (value.RemoteEntityBankName != null) Message = Message + "<br>RemoteEntityBankName: " + HttpUtility.HtmlEncode(value.RemoteEntityBankName);

                    // The recipient is the originator found by the lookup.
                    string Recipient = EmailAddress; //Notify originator of action
                    string Sender = await CommonBusinessLogic.GetUserEmail();

                    // If this send throws, control jumps to the catch and the SMS below is never
                    // attempted.
                    await Utils.SendMail(Recipient, Sender, "", "", Message, $"ERP {ClientName.ToUpper()} New WS AccountStmt Details Added Notication", true, "");
                }

                // The SMS is reached only when the email step either was skipped or finished
                // without error.
                if (MobileNo != "")
                {
                    // The SMS is a fixed acknowledgement naming the client, with no transaction
                    // details.
                    string smsMessage = $"Hello your request for WS AccountStmt Details has been received by {ClientName}";
                    await Utils.SendSMS(MobileNo, smsMessage, "", Utils.Company, "", "");
                }
            }
            catch (Exception)
            {
            }
        }
    }
} 
