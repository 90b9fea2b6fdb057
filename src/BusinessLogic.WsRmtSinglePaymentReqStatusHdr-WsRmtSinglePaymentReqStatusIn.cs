/*
 * Sends email and SMS notifications for single-payment status header and status detail records.
 * The flow matches the other sendEmailSms overloads: look up the addresses by table name and
 * EntryID, build an HTML body only when an email address exists, then send the fixed SMS when an
 * SMS address exists. Optional fields are added only when they are non-null, so the body's length
 * depends on which values the record holds.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Notifies about a status header record, listing its request identifiers, timestamp, hash
        /// and sender.
        /// </summary>
        public async Task sendEmailSms(WsRmtSinglePaymentReqStatusHdr NewRecord, Utils.CrudAction _Action)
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
                // Unlike the other overloads, the reference number here comes from the
                // gateway-functions foreign key, not from a payment header key.
                _Message += @"Reference Number = " + NewRecord.WsRmtGatewayFunctionsFK.ToString() + @"<br>";
                _Message += @"REQUEST_ID = " + NewRecord.REQUEST_ID + @"<br>";
                _Message += @"MERCHANT_ID = " + NewRecord.MERCHANT_ID + @"<br>";
                _Message += @"REQUEST_TS = " + NewRecord.REQUEST_TS + @"<br>";
                _Message += @"REQUEST_HASH = " + NewRecord.REQUEST_HASH + @"<br>";
                // SenderName and SenderId are each added only when set, but SenderFK below is
                // always printed.
                if (NewRecord.SenderName != null) _Message += @"SenderName = " + NewRecord.SenderName + @"<br>";
                if (NewRecord.SenderId != null) _Message += @"SenderId = " + NewRecord.SenderId + @"<br>";
                _Message += @"Sender = " + NewRecord.SenderFK.ToString() + @"<br>";
                if (NewRecord.SysRef != null) _Message += @"SysRef = " + NewRecord.SysRef + @"<br>";
                // The mail is awaited before the SMS check, so the SMS goes out only after the
                // send returns.
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, @"ERP " + _Client.ToUpper() + @" NOTIFICATION", true, "");
            }
            if (_SmsAddress != "")
            {
                // The SMS carries only the client-based text and the fixed arguments, never header
                // fields.
                await Utils.SendSMS(_SmsAddress, @"ERP" + _Client + @"Notification", "", "9421", "", "");
            }
            #endregion Section Containing Code for Email & SMS
        }


        /// <summary>
        /// Notifies about a status detail record, linking back to its status header through the
        /// reference number.
        /// </summary>
        public async Task sendEmailSms(WsRmtSinglePaymentReqStatusIn NewRecord, Utils.CrudAction _Action)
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
                // The reference number is the foreign key to the status header, which ties this
                // detail to the record in the overload above.
                _Message += @"Reference Number = " + NewRecord.WsRmtSinglePaymentReqStatusHdrFK.ToString() + @"<br>";
                _Message += @"TransRef = " + NewRecord.transRef + @"<br>";
                // DatePosted is checked for null before .Value is read, so a missing date drops
                // the line instead of throwing.
                if (NewRecord.DatePosted != null)
                    _Message += @"DatePosted = " + NewRecord.DatePosted.Value.ToString(Constants.PreferredDateTimeFormat) + @"<br>";
                if (NewRecord.SysRef != null) _Message += @"SysRef = " + NewRecord.SysRef + @"<br>";
                // TransactionId comes after SysRef here, the reverse of the order in the request
                // overload.
                if (NewRecord.TransactionId != null) _Message += @"TransactionId = " + NewRecord.TransactionId + @"<br>";
                await Utils.SendMail(_EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", _Message, @"ERP " + _Client.ToUpper() + @" NOTIFICATION", true, "");
            }
            if (_SmsAddress != "")
            {
                // The SMS is sent independently of email, so a record with only an SMS address
                // still gets this message.
                await Utils.SendSMS(_SmsAddress, @"ERP" + _Client + @"Notification", "", "9421", "", "");
            }
            #endregion Section Containing Code for Email & SMS
        }
    }
}
