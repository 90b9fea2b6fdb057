/*
 * Sends email and SMS notifications for single-payment request and response records after a
 * create, edit or delete. Each overload looks up the recipients for the record's table name and
 * EntryID. If an email address comes back, it builds an HTML body of label = value lines ending in
 * <br> and mails it. If an SMS address comes back, it sends a short fixed SMS. Email runs before
 * SMS and both are awaited in turn, so an exception from the mail step stops the SMS from being
 * sent.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about an inbound payment request record, listing its debit and credit details,
        /// amount and posting data.
        /// </summary>
        public async Task sendEmailSms(WsRmtSinglePaymentReqIn NewRecord, Utils.CrudAction _Action)
        {
            #region Section Containing Code for Email & SMS
            string _Client = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsAddress = "";
            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(NewRecord._TableName, NewRecord.EntryID, _EmailAddress, _SmsAddress);
            // When there is no email address, the whole message build is skipped, so none of the
            // field formatting below runs.
            if (_EmailAddress != "")
            {
                string _Message = @"<b>ERP Notification</b><br><br>";
                _Message += @"Activity Reference = " + NewRecord.EntryID.ToString() + @"<br>";
                // Only one user line is added, chosen by the action; any other CrudAction value
                // adds no user line at all.
                if (_Action == Utils.CrudAction.Create) _Message += @"Logged By = " + NewRecord.CreatedBy.ToString() + @"<br>";
                if (_Action == Utils.CrudAction.Edit) _Message += @"Last Modified By = " + NewRecord.UpdatedBy.ToString() + @"<br>";
                // Delete uses the same label and UpdatedBy field as Edit, so a deleted record
                // names its last modifier.
                if (_Action == Utils.CrudAction.Delete) _Message += @"Last Modified By = " + NewRecord.UpdatedBy.ToString() + @"<br>";
                _Message += @"Reference Number = " + NewRecord.WsRmtSinglePaymentReqHdrFK.ToString() + @"<br>";
                _Message += @"DebitAccountToken = " + NewRecord.debitAccountToken + @"<br>";
                _Message += @"ToBank = " + NewRecord.toBank + @"<br>";
                _Message += @"CreditAccount = " + NewRecord.creditAccount + @"<br>";
                _Message += @"Narration = " + NewRecord.narration + @"<br>";
                // Amount is formatted with the shared decimal format so all notifications show it
                // the same way.
                _Message += @"Amount = " + NewRecord.amount.ToString(Constants.DecimalFormat) + @"<br>";
                _Message += @"TransRef = " + NewRecord.transRef + @"<br>";
                // DatePosted is nullable, so the line is left out entirely rather than printed
                // blank; the null check makes .Value safe.
                if (NewRecord.DatePosted != null)
                    _Message += @"DatePosted = " + NewRecord.DatePosted.Value.ToString(Constants.PreferredDateTimeFormat) + @"<br>";
                if (NewRecord.TransactionId != null) _Message += @"TransactionId = " + NewRecord.TransactionId + @"<br>";
                _Message += @"CustomerBankAccount = " + NewRecord.CustomerBankAccountFK.ToString() + @"<br>";
                if (NewRecord.SysRef != null) _Message += @"SysRef = " + NewRecord.SysRef + @"<br>";
                // The current user's email is passed as the second argument, and the subject
                // upper-cases the client name, for example client "acme" gives "ERP ACME
                // NOTIFICATION".
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, @"ERP " + _Client.ToUpper() + @" NOTIFICATION", true, "");
            }
            if (_SmsAddress != "")
            {
                // The SMS text is joined with no spaces and without ToUpper, so client "acme"
                // gives "ERPacmeNotification".
                await Utils.SendSMS(_SmsAddress, @"ERP" + _Client + @"Notification", "", "9421", "", "");
            }
            #endregion Section Containing Code for Email & SMS
        }

        /// <summary>
        /// Notifies about an outbound response record, listing its authorization, status and
        /// response fields under the same header lines as the request overload.
        /// </summary>
        public async Task sendEmailSms(WsRmtSinglePaymentReqOut NewRecord, Utils.CrudAction _Action)
        {
            #region Section Containing Code for Email & SMS
            string _Client = Utils.GetClientName();
            string _EmailAddress = "";
            string _SmsAddress = "";
            (_EmailAddress, _SmsAddress) = await Utils.GetEmailSmsAddress(NewRecord._TableName, NewRecord.EntryID, _EmailAddress, _SmsAddress);
            if (_EmailAddress != "")
            {
                string _Message = @"<b>ERP Notification</b><br><br>";
                _Message += @"Activity Reference = " + NewRecord.EntryID.ToString() + @"<br>";
                if (_Action == Utils.CrudAction.Create) _Message += @"Logged By = " + NewRecord.CreatedBy.ToString() + @"<br>";
                if (_Action == Utils.CrudAction.Edit) _Message += @"Last Modified By = " + NewRecord.UpdatedBy.ToString() + @"<br>";
                if (_Action == Utils.CrudAction.Delete) _Message += @"Last Modified By = " + NewRecord.UpdatedBy.ToString() + @"<br>";
                _Message += @"Reference Number = " + NewRecord.WsRmtSinglePaymentReqHdrFK.ToString() + @"<br>";
                _Message += @"AuthorizationId = " + NewRecord.authorizationId + @"<br>";
                _Message += @"TransRef = " + NewRecord.transRef + @"<br>";
                // transDate is formatted directly with no null check, while paymentDate below is
                // checked first and left out when null.
                _Message += @"TransDate = " + NewRecord.transDate.ToString(Constants.PreferredDateTimeFormat) + @"<br>";
                if (NewRecord.paymentDate != null)
                    _Message += @"PaymentDate = " + NewRecord.paymentDate.Value.ToString(Constants.PreferredDateTimeFormat) + @"<br>";
                _Message += @"ResponseId = " + NewRecord.responseId + @"<br>";
                _Message += @"ResponseCode = " + NewRecord.responseCode + @"<br>";
                _Message += @"Status = " + NewRecord.status + @"<br>";
                _Message += @"ResponseDescription = " + NewRecord.responseDescription + @"<br>";
                if (NewRecord.SysRef != null) _Message += @"SysRef = " + NewRecord.SysRef + @"<br>";
                // Sends with the same sender and subject pattern as the other overloads.
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, @"ERP " + _Client.ToUpper() + @" NOTIFICATION", true, "");
            }
            if (_SmsAddress != "")
            {
                // Sends the same fixed SMS as the request overload; no record field goes into the
                // SMS.
                await Utils.SendSMS(_SmsAddress, @"ERP" + _Client + @"Notification", "", "9421", "", "");
            }
            #endregion Section Containing Code for Email & SMS
        }
    }
}
