/*
 * Sends email and SMS notifications about one saved record: a travel history entry, an account
 * balance enquiry or an account statement line. Each method passes the record's table name and
 * entry ID to Utils.GetEmailSmsAddress to get an email address and a phone number. If an address
 * comes back, it builds an HTML body of labelled fields and sends it with Utils.SendMail. If a
 * phone number comes back, it sends a short SMS with Utils.SendSMS. The methods share no state,
 * and each call stands on its own, so they can run in any order.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using System.Data.Entity;
using System.Data.Entity.Validation;
using ErpWeb.Services.MyCode;
using System.Net.Http;
using System.IO;
using System.Web.Mvc;
using DataTable = System.Data.DataTable;
using DataRow = System.Data.DataRow;
using System.Dynamic;
using System.Web;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs after a travel history record is created, edited or deleted; crudAction only
        /// decides which single audit line goes into the email, and everything else is the same for
        /// all three actions.
        /// </summary>
        public async Task NotifyTravelHistory(TravelHistory record, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();
            string LoginEmail = "";
            string LoginPhoneNo = "";

            (LoginEmail, LoginPhoneNo) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, LoginEmail, LoginPhoneNo);
            // The email is sent only when the lookup returns a non-empty address; both strings
            // start empty and the returned pair replaces them.
            if (LoginEmail != "")
            {
                string EmailBody = "<strong>Work History Record</strong> <br>";
                EmailBody += "<strong>Entry ID:</strong> " + record.EntryID + "<br>";
                // At most one of these three lines is added. A CrudAction value other than Create,
                // Edit or Delete adds none. Delete reports UpdatedBy, so that line names the
                // deleting user only if the caller has put that user in UpdatedBy first.
                if (crudAction == Utils.CrudAction.Create) EmailBody += "<strong>Entry Created By User ID:</strong> " + record.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) EmailBody += "<strong>Entry Updated By User ID:</strong> " + record.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) EmailBody += "<strong>Entry Deleted By User ID:</strong> " + record.UpdatedBy + "<br>";
                // These three keys are appended with no null check; C# string concatenation turns
                // a null into empty text, so the label would still appear with nothing after it.
                EmailBody += "<strong>Noncorporate FK:</strong> " + record.NoncorporateFK + "<br>";
                EmailBody += "<strong>Departure Town FK:</strong> " + record.DepartureTownFK + "<br>";
                EmailBody += "<strong>Destination Town FK:</strong> " + record.DestinationTownFK + "<br>";
                // The "yyyy-MM-dd" format keeps only the calendar date, so the time of day on
                // departure or arrival is not shown.
                EmailBody += "<strong>Dapurture Date:</strong> " + record.DapartureDate.ToString("yyyy-MM-dd") + "<br>";
                EmailBody += "<strong>Arrival Date:</strong> " + record.ArrivalDate.ToString("yyyy-MM-dd") + "<br>";
                // The optional fields from here on are added only when they are not null, so a
                // missing value leaves no empty label in the email.
                if (record.TransporterFK != null) EmailBody += "<strong>Transporter FK:</strong> " + record.TransporterFK + "<br>";
                if (record.TransporterTripRef != null) EmailBody += "<strong>Transporter Trip Ref:</strong> " + record.TransporterTripRef + "<br>";
                if (record.TravellingPassport != null) EmailBody += "<strong>Travelling: Passport:</strong> " + record.TravellingPassport + "<br>";
                if (record.DepartureResidence != null) EmailBody += "<strong>Departure Residence:</strong> " + record.DepartureResidence + "<br>";
                if (record.DestinationResidence != null) EmailBody += "<strong>Destination Residence:</strong> " + record.DestinationResidence + "<br>";
                if (record.ExpatriateQuotaFK != null) EmailBody += "<strong>Expatriate Quota FK:</strong> " + record.ExpatriateQuotaFK + "<br>";
                if (record.SysRef != null) EmailBody += "<strong>Sys Ref:</strong> " + record.SysRef + "<br>";
               
                // The mail goes to the address that the lookup returned for this table and entry.
                var ZalvalioRecipient = LoginEmail;
                // The current user's email is fetched only on this branch, so no lookup is made
                // when no notification email is due.
                var LoginUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject joins the upper-cased client name directly to "V1 ERP"; for client
                // "abc" it starts "ABCV1 ERP Email Notifcation". Because the call is awaited, an
                // exception from SendMail leaves the method before the SMS step.
                await Utils.SendMail(ZalvalioRecipient, LoginUserEmail, "", "", EmailBody, clientName.ToUpper() + "V1 ERP Email Notifcation: Work History Request", true, "");
            }
            // The SMS check does not depend on whether an email was sent; a phone number alone is
            // enough to trigger it.
            if (LoginPhoneNo != "")
            {
                // The client name is followed directly by "eRP", so client "abc" produces
                // "...Added on abceRP". The text says "Added" whatever crudAction was.
                await Utils.SendSMS(LoginPhoneNo, "New Work Histpory Added on " + clientName + "eRP", "", "NotifyGARSAVEX", "", "");
            }

        }

        /// <summary>
        /// Follows the same lookup, email and SMS path as the travel history method, for an account
        /// balance enquiry record; the body lists the returned balances and any response details.
        /// </summary>
        public async Task NotifyWsUbnAccountBalance(WsUbnAccountBalance record, Utils.CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            string clientName = Utils.GetClientName();
            string LoginEmail = "";
            string LoginPhoneNo = "";

            (LoginEmail, LoginPhoneNo) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, LoginEmail, LoginPhoneNo);
            if (LoginEmail != "")
            {
                // The first lines (heading, entry ID, audit user) follow the same rules as in the
                // travel history notification.
                string EmailBody = "<strong>WsUbn Account Balance Record</strong> <br>";
                EmailBody += "<strong>Entry ID:</strong> " + record.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) EmailBody += "<strong>Entry Created By User ID:</strong> " + record.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) EmailBody += "<strong>Entry Updated By User ID:</strong> " + record.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) EmailBody += "<strong>Entry Deleted By User ID:</strong> " + record.UpdatedBy + "<br>";
                EmailBody += "<strong>WsUbn Authorization Token FK:</strong> " + record.WsUbnAuthorizationTokenFK + "<br>";
                EmailBody += "<strong>Customer Bank Account FK:</strong> " + record.CustomerBankAccountFK + "<br>";
                // RequestDate is always formatted with a 24-hour time; ResponseDate is read
                // through .Value only after the null check, so a record without a response does
                // not throw here.
                EmailBody += "<strong>Request DatetIme:</strong> " + record.RequestDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                if (record.ResponseDate != null) EmailBody += "<strong>Response Datetime:</strong> " + record.ResponseDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                // Account details are optional and printed only when present, so a record without
                // a successful response shows only what was stored.
                if (record.AccountCurrency != null) EmailBody += "<strong>Account Currency:</strong> " + record.AccountCurrency + "<br>";
                if (record.AccountName != null) EmailBody += "<strong>Account Name:</strong> " + record.AccountName + "<br>";
                if (record.AccountNo != null) EmailBody += "<strong>Account No:</strong> " + record.AccountNo + "<br>";
                if (record.AccountProduct != null) EmailBody += "<strong>Account Product:</strong> " + record.AccountProduct + "<br>";
                if (record.AccountStatus != null) EmailBody += "<strong>Account Status:</strong> " + record.AccountStatus + "<br>";
                // Each amount is checked for null on its own, so any mix of present and missing
                // balances gives a body with just the present ones.
                if (record.AmountHold != null) EmailBody += "<strong>Amount Hold:</strong> " + record.AmountHold + "<br>";
                if (record.AvailableBalanceToWithdraw != null) EmailBody += "<strong>Available Balance To Withdraw:</strong> " + record.AvailableBalanceToWithdraw + "<br>";
                if (record.DrClearedBalance != null) EmailBody += "<strong>Dr Cleared Balance:</strong> " + record.DrClearedBalance + "<br>";
                if (record.CrClearedBalance != null) EmailBody += "<strong>Cr Cleared Balance:</strong> " + record.CrClearedBalance + "<br>";
                if (record.dAUE != null) EmailBody += "<strong>dAUE:</strong> " + record.dAUE + "<br>";
                // These four flags are written with no null check, so they appear in every balance
                // email.
                EmailBody += "<strong>Flag Staff:</strong> " + record.FlagStaff + "<br>";
                EmailBody += "<strong>Flg Employee Account:</strong> " + record.FlgEmployeeAccount + "<br>";
                EmailBody += "<strong>Has Cot:</strong> " + record.HasCot + "<br>";
                EmailBody += "<strong>Has Image:</strong> " + record.HasImage + "<br>";
                if (record.Lodgements != null) EmailBody += "<strong>Lodgements:</strong> " + record.Lodgements + "<br>";
                if (record.NetBalance != null) EmailBody += "<strong>Net Balance:</strong> " + record.NetBalance + "<br>";
                if (record.NoOfLodgements != null) EmailBody += "<strong>No Of Lodgements:</strong> " + record.NoOfLodgements + "<br>";
                if (record.NoOfWithdrawals != null) EmailBody += "<strong>No Of Withdrawals:</strong> " + record.NoOfWithdrawals + "<br>";
                if (record.OdLimit != null) EmailBody += "<strong>OD Limit:</strong> " + record.OdLimit + "<br>";
                if (record.TotalBalance != null) EmailBody += "<strong>Total Balance:</strong> " + record.TotalBalance + "<br>";
                if (record.UnclearedBalance != null) EmailBody += "<strong>Uncleared Balance:</strong> " + record.UnclearedBalance + "<br>";
                if (record.Withdrawals != null) EmailBody += "<strong>Withdrawals:</strong> " + record.Withdrawals + "<br>";
                // The response code and error message are appended when set, so a record that
                // carries them shows them alongside any balances.
                if (record.ResponseCode != null) EmailBody += "<strong>Response Code:</strong> " + record.ResponseCode + "<br>";
                if (record.ErrorMessage != null) EmailBody += "<strong>Error Message :</strong> " + record.ErrorMessage + "<br>";
                if (record.SysRef != null) EmailBody += "<strong>Sys Ref:</strong> " + record.SysRef + "<br>";
                // The opening and closing balances come last, after SysRef, in the order given
                // here.
                if (record.DrClosingBalance != null) EmailBody += "<strong>Dr Closing Balance:</strong> " + record.DrClosingBalance + "<br>";
                if (record.CrClosingBalance != null) EmailBody += "<strong>Cr Closing Balance:</strong> " + record.CrClosingBalance + "<br>";
                if (record.DrOpeningBalance != null) EmailBody += "<strong>Dr Opening Balance:</strong> " + record.DrOpeningBalance + "<br>";
                if (record.CrOpeningBalance != null) EmailBody += "<strong>Cr Opening Balance:</strong> " + record.CrOpeningBalance + "<br>";
                var ZalvalioRecipient = LoginEmail;
                var LoginUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in "WsUbn Account Balance Enquiry" and is built with the same
                // client-name prefix as the other notifications.
                await Utils.SendMail(ZalvalioRecipient, LoginUserEmail, "", "", EmailBody, clientName.ToUpper() + "V1 ERP Email Notifcation: WsUbn Account Balance Enquiry", true, "");
            }
            if (LoginPhoneNo != "")
            {
                // The SMS text is fixed apart from the client name and, as in the other methods,
                // says "Added" for every crudAction.
                await Utils.SendSMS(LoginPhoneNo, "New WsUbn tHIRPARTY Account Balance RECORD Added on " + clientName + "eRP", "", "NotifyGARSAVEX", "", "");
            }

        }

        /// <summary>
        /// Builds the same kind of notification for one account statement line. Many more fields
        /// are written without a null check here than in the balance method, so most labels appear
        /// even when their value is empty.
        /// </summary>
        public async Task NotifyWsUbnAccountStmt(WsUbnAccountStmt record, Utils.CrudAction crudAction, string extraInfo, bool extraFlag)
        {
            string clientName = Utils.GetClientName();
            string LoginEmail = "";
            string LoginPhoneNo = "";

            (LoginEmail, LoginPhoneNo) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, LoginEmail, LoginPhoneNo);
            if (LoginEmail != "")
            {
                // The heading, entry ID and audit lines follow the same crudAction rules as the
                // other two methods.
                string EmailBody = "<strong>WsUbn Account Statement Record</strong> <br>";
                EmailBody += "<strong>Entry ID:</strong> " + record.EntryID + "<br>";
                if (crudAction == Utils.CrudAction.Create) EmailBody += "<strong>Entry Created By User ID:</strong> " + record.CreatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Edit) EmailBody += "<strong>Entry Updated By User ID:</strong> " + record.UpdatedBy + "<br>";
                if (crudAction == Utils.CrudAction.Delete) EmailBody += "<strong>Entry Deleted By User ID:</strong> " + record.UpdatedBy + "<br>";
                // The trailing space after these two breaks does not change the rendered layout,
                // because HTML collapses whitespace.
                EmailBody += "<strong>WsUbn Authorization Token  FK:</strong> " + record.WsUbnAuthorizationTokenFK + "<br> ";
                EmailBody += "<strong>Customer Bank Account FK:</strong> " + record.CustomerBankAccountFK + "<br> ";
                // Both the transaction date and the value date are formatted with no null check,
                // as date and 24-hour time.
                EmailBody += "<strong>Transaction Date:</strong> " + record.TransactionDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                EmailBody += "<strong>Value Date:</strong> " + record.ValueDate.ToString("yyyy-MM-dd HH:mm:ss") + "<br>";
                EmailBody += "<strong>Account Currency:</strong> " + record.AccountCurrency + "<br>";
                EmailBody += "<strong>Account No:</strong> " + record.AccountNo + "<br>";
                EmailBody += "<strong>Account Product:</strong> " + record.AccountProduct + "<br>";
                // Amount and RunningBalance are always printed. AvailableBalanceToWithdraw, by
                // contrast, is checked for null first.
                EmailBody += "<strong>Amount:</strong> " + record.Amount + "<br>";
                if (record.AvailableBalanceToWithdraw != null) EmailBody += "<strong>Available Balance To Withdraw:</strong> " + record.AvailableBalanceToWithdraw + "<br>";
                EmailBody += "<strong>Cheque No:</strong> " + record.ChequeNo + "<br>";
                EmailBody += "<strong>Flg Employee Account:</strong> " + record.FlgEmployeeAccount + "<br>";
                EmailBody += "<strong>Has Cot:</strong> " + record.HasCot + "<br>";
                EmailBody += "<strong>Has Image:</strong> " + record.HasImage + "<br>";
                if (record.Lodgements != null) EmailBody += "<strong>Lodgements:</strong> " + record.Lodgements + "<br>";
                // Originator, Payee, Posted and TransactionDetails are concatenated as they are,
                // so a null turns into a label with nothing after it.
                EmailBody += "<strong>Originator:</strong> " + record.Originator + "<br>";
                EmailBody += "<strong>Payee:</strong> " + record.Payee + "<br>";
                EmailBody += "<strong>Posted:</strong> " + record.Posted + "<br>";
                EmailBody += "<strong>Running Balance:</strong> " + record.RunningBalance + "<br>";
                EmailBody += "<strong>Transaction Details:</strong> " + record.TransactionDetails + "<br>";
                // The sign, segment, line ID and reference fields are unconditional; together they
                // give the identifiers for this single statement line.
                EmailBody += "<strong>Cr Dr Sign:</strong> " + record.CrDrSign + "<br>";
                EmailBody += "<strong>Segment:</strong> " + record.Segment + "<br>";
                EmailBody += "<strong>Statement Line ID:</strong> " + record.StatementLineID + "<br>";
                EmailBody += "<strong>Txn Optimus Ref:</strong> " + record.TxnOptimusRef + "<br>";
                EmailBody += "<strong>Txn Ref:</strong> " + record.TxnRef + "<br>";
                EmailBody += "<strong>Serial No:</strong> " + record.SerialNo + "<br>";
                EmailBody += "<strong>xSpace:</strong> " + record.xSpace + "<br>";
                // Of the balance fields in this block, only NetBalance, TotalBalance and
                // UnclearedBalance are checked for null; the lodgement and withdrawal counts, the
                // OD limit and Withdrawals are always written.
                if (record.NetBalance != null) EmailBody += "<strong>Net Balance:</strong> " + record.NetBalance + "<br>";
                EmailBody += "<strong>No Of Lodgements:</strong> " + record.NoOfLodgements + "<br>";
                EmailBody += "<strong>No Of Withdrawals:</strong> " + record.NoOfWithdrawals + "<br>";
                EmailBody += "<strong>OD Limit:</strong> " + record.OdLimit + "<br>";
                if (record.TotalBalance != null) EmailBody += "<strong>Total Balance:</strong> " + record.TotalBalance + "<br>";
                if (record.UnclearedBalance != null) EmailBody += "<strong>Uncleared Balance:</strong> " + record.UnclearedBalance + "<br>";
                EmailBody += "<strong>Withdrawals:</strong> " + record.Withdrawals + "<br>";
                // As in the balance method, the response code and error message are shown only
                // when set.
                if (record.ResponseCode != null) EmailBody += "<strong>Response Code:</strong> " + record.ResponseCode + "<br>";
                if (record.ErrorMessage != null) EmailBody += "<strong>ErrorMessage :</strong> " + record.ErrorMessage + "<br>";



                var ZalvalioRecipient = LoginEmail;
                var LoginUserEmail = await CommonBusinessLogic.GetUserEmail();
                // This SendMail call passes one more argument, null, than the other two methods;
                // the subject ends in "WsUbn Account Statement Enquiry".
                await Utils.SendMail(ZalvalioRecipient, LoginUserEmail, "", "", EmailBody, clientName.ToUpper() + "V1 ERP Email Notifcation: WsUbn Account Statement Enquiry", true, "", null);
            }
            if (LoginPhoneNo != "")
            {
                // The SMS is sent whenever a phone number was found, and it still runs if no email
                // address came back.
                await Utils.SendSMS(LoginPhoneNo, "New WsUbn tHIRPARTY Account STatement RECORD Added on " + clientName + "eRP", "", "NotifyGARSAVEX", "", "");
            }

        }
    }
}
