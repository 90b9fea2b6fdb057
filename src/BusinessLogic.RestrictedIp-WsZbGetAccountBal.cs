/*
 * Builds debugging alerts for four kinds of records after a create, edit or delete, and sends them
 * by email and SMS. Each method first asks a utility for the email and SMS destinations configured
 * for the record's table and entry. If the email destination is non-empty, the method builds an
 * HTML body of "Name = value" lines separated by `<br/>` tags and mails it, copying in the current
 * user's email. A non-empty SMS destination gets a short fixed text, whatever the email outcome.
 * Only the last method catches exceptions; the other three let errors from the lookup or the send
 * reach the caller.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models

{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the alert for a RestrictedIp record. The Action value decides which actor line is
        /// written, and the user and customer lines appear only when their keys are set.
        /// </summary>
        public async Task OriginFundEmailSms(RestrictedIp _RestrictedIp, 
            MyCode.Utils.CrudAction Action)
        {
            // The client name appears twice: upper-cased in the email subject and unchanged in the
            // SMS text.
            string clientname = MyCode.Utils.GetClientName();
            // Both destinations start as empty strings and go into the lookup, and the returned
            // tuple replaces them. Only a result that differs from "" causes a send.
            string email = "", sms = "";
            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_RestrictedIp._TableName, _RestrictedIp.EntryID, email, sms);
            string msgBody = "", emailAddress, phoneno;
            // The email branch and the SMS branch below are decided separately, so a record can
            // send an email, an SMS, both or neither.
            if (email != "")
            {
                msgBody = "RestrictedIp<br/>";
                msgBody += "Entry=" + _RestrictedIp.EntryID + "<br/>";
                // At most one of these three lines matches. A Delete reports UpdatedBy, because
                // the record has no separate deleted-by field here. Any other CrudAction value
                // adds no actor line.
                if (Action == MyCode.Utils.CrudAction.Create) msgBody += "Created By = " + _RestrictedIp.CreatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Edit) msgBody += "Updated By = " + _RestrictedIp.UpdatedBy + "<br/>"; 
                if (Action == MyCode.Utils.CrudAction.Delete) msgBody += "Deleted By = " + _RestrictedIp.UpdatedBy + "<br/>";
               
                // Optional keys are added only when they have a value, so an absent key leaves no
                // line at all rather than an empty one.
                if (_RestrictedIp.UserDataFK != null)
                {
                // "D5" pads the integer to five digits, so a key of 42 shows as "00042".
                msgBody += "User = " + _RestrictedIp.UserDataFK.Value.ToString("D5") + "<br/>";
                }
                // When the key is set, the code reads CustomerCustomerFK and then its corporate or
                // noncorporate object. Those objects must be non-null, or a NullReferenceException
                // is thrown.
                if (_RestrictedIp.CustomerFK != null)
                {
                    // If both the corporate and noncorporate keys are set, two "Customer" lines
                    // are written. If neither is set, no line is written.
                    if (_RestrictedIp.CustomerCustomerFK.CorporateFK != null)
                        msgBody += "Customer = " + _RestrictedIp.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
                    if (_RestrictedIp.CustomerCustomerFK.NoncorporateFK != null)
                        msgBody += "Customer = " + _RestrictedIp.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";
                }
                // IP and CIDR are always added. A null value joins as an empty string, which gives
                // "IP = " followed by the break.
                msgBody += "IP = " + _RestrictedIp.IpAddress + "<br/>";
                msgBody += "CIDR = " + _RestrictedIp.Cidr + "<br/>";
                if (_RestrictedIp.SysRef != null) msgBody += "Ref = " + _RestrictedIp.SysRef + "<br/>";
                if (_RestrictedIp.EntryCount != null)
                msgBody += "EntryCount = " + _RestrictedIp.EntryCount.Value.ToString("D5") + "<br/>";
                if (_RestrictedIp.NoncorporateFK != null)
                msgBody += "NonCrp = " + _RestrictedIp.NoncorporateFK.Value.ToString("D5") + "<br/>";
                // The configured address is the main recipient, and the current user's email goes
                // in the second argument of SendMail.
                emailAddress = email;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is "Alert -  " plus the upper-cased client name plus " debugging -
                // RestrictedIp". The email is sent only after the body has been fully built.
                await MyCode.Utils.SendMail(emailAddress, _UserEmail, "", "", msgBody, "Alert -  " + clientname.ToUpper() + " debugging - RestrictedIp", true, "");
                emailAddress = null;
                _UserEmail = null;
                msgBody = null;
            }
            // The SMS does not include the body. It sends one fixed line to the looked-up number.
            if (sms != "")
            {
                phoneno = sms;
                // The text says "DB Entry Created" for every Action, including edits and deletes.
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneno, "RestrictedIp - " + clientname + " Debugging -  DB Entry Created", "", "1"
, "", "");
            }
        }

        /// <summary>
        /// Sends the alert for a statement request record. It follows the same lookup, build and
        /// send order as the method above, with the request's own fields.
        /// </summary>
        public async Task FtTransEmailSms(WsZbGetStatement _WsZbGetStatement,
            MyCode.Utils.CrudAction Action, string Note, bool Flag)
        {
            string clientname = MyCode.Utils.GetClientName();
            string email = "", sms = "";
            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_WsZbGetStatement._TableName, _WsZbGetStatement.EntryID, email, sms);
            string msgBody = "", emailAddress, phoneno;
            if (email != "")
            {
                msgBody = "WsZbGetStatement<br/>";
                msgBody += "Entry=" + _WsZbGetStatement.EntryID + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Create) msgBody += "Created By = " + _WsZbGetStatement.CreatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Edit) msgBody += "Updated By = " + _WsZbGetStatement.UpdatedBy + "<br/>"; 
                if (Action == MyCode.Utils.CrudAction.Delete) msgBody += "Deleted By = " + _WsZbGetStatement.UpdatedBy + "<br/>";
               
                // WsZbApiFK is always added with ToString(), because this field is never
                // null-checked here.
                msgBody += "WsZbApiFK = " + _WsZbGetStatement.WsZbApiFK.ToString() + "<br/>";
                if(_WsZbGetStatement.BatchId != null) msgBody += "BatchId = " + _WsZbGetStatement.BatchId + "<br/>";
                msgBody += "AccountNumber = " + _WsZbGetStatement.AccountNumber + "<br/>";
                if(_WsZbGetStatement.CustomerID != null) msgBody += "CustomerID = " + _WsZbGetStatement.CustomerID + "<br/>";
                if(_WsZbGetStatement.Username != null) msgBody += "Username = " + _WsZbGetStatement.Username + "<br/>";
                // Only the presence of a password is shown. The real value is replaced by "****"
                // and never copied into the body.
                if(_WsZbGetStatement.Password != null) msgBody += "Password = " + "****" + "<br/>";
                // "d" is the current culture's short date pattern, so the time part of each
                // request date is dropped.
                msgBody += "FromTransactionDate = " + _WsZbGetStatement.fromTransactionDate.ToString("d") + "<br/>";
                msgBody += "ToTransactionDate = " + _WsZbGetStatement.toTransactionDate.ToString("d") + "<br/>";
                msgBody += "RequestDate = " + _WsZbGetStatement.RequestDate.ToString("d") + "<br/>";
                if(_WsZbGetStatement.ResponseCode != null) msgBody += "ResponseCode = " + _WsZbGetStatement.ResponseCode + "<br/>";
                if(_WsZbGetStatement.ResponseDesc != null) msgBody += "ResponseDesc = " + _WsZbGetStatement.ResponseDesc + "<br/>";
                // CustomerBankAccountFK is always added, even when the optional keys below are
                // missing.
                msgBody += "CustomerBankAccountFK = " + _WsZbGetStatement.CustomerBankAccountFK.ToString() + "<br/>";
                if (_WsZbGetStatement.SysRef != null) msgBody += "Ref = " + _WsZbGetStatement.SysRef + "<br/>";
                if (_WsZbGetStatement.DateConfirmed != null)
                msgBody += "DateConfirmed = " + _WsZbGetStatement.DateConfirmed.Value.ToString("g") + "<br/>";
                if (_WsZbGetStatement.CustomerMandateFK != null)
                msgBody += "CusMan = " + _WsZbGetStatement.CustomerMandateFK.Value.ToString("D5") + "<br/>";
                if (_WsZbGetStatement.IppFundingAccountFK != null)
                msgBody += "FundAcc = " + _WsZbGetStatement.IppFundingAccountFK.Value.ToString("D5") + "<br/>";
                emailAddress = email;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(emailAddress, _UserEmail, "", "", msgBody, "Alert -  " + clientname.ToUpper() + " debugging - WsZbGetStatement", true, "");
                emailAddress = null;
                _UserEmail = null;
                msgBody = null;
            }
            if (sms != "")
            {
                phoneno = sms;
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneno, "WsZbGetStatement - " + clientname + " Debugging -  DB Entry Created", "", "1"
, "", "");
            }
        }

        /// <summary>
        /// Sends the alert for one transaction line of a statement. It has the longest body, with
        /// every non-null field of the line added in a fixed order.
        /// </summary>
        public async Task FtTransTransEmailSms(WsZbGetStatementTrans _WsZbGetStatementTrans,
            MyCode.Utils.CrudAction Action, string Note, bool Flag)
        {
            string clientname = MyCode.Utils.GetClientName();
            string email = "", sms = "";
            (email, sms) = await MyCode.Utils.GetEmailSmsAddress(_WsZbGetStatementTrans._TableName, _WsZbGetStatementTrans.EntryID, email, sms);
            string msgBody = "", emailAddress, phoneno;
            if (email != "")
            {
                msgBody = "WsZbGetStatementTrans<br/>";
                msgBody += "Entry=" + _WsZbGetStatementTrans.EntryID + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Create) msgBody += "Created By = " + _WsZbGetStatementTrans.CreatedBy + "<br/>";
                if (Action == MyCode.Utils.CrudAction.Edit) msgBody += "Updated By = " + _WsZbGetStatementTrans.UpdatedBy + "<br/>"; 
                if (Action == MyCode.Utils.CrudAction.Delete) msgBody += "Deleted By = " + _WsZbGetStatementTrans.UpdatedBy + "<br/>";
               
                // The parent statement key is always added, which links this line to its statement
                // request.
                msgBody += "WsZbGetStatementFK = " + _WsZbGetStatementTrans.WsZbGetStatementFK.ToString() + "<br/>";
                if(_WsZbGetStatementTrans.ReferenceNo != null) msgBody += "ReferenceNo = " + _WsZbGetStatementTrans.ReferenceNo + "<br/>";
                // Transaction, value and posting times use the "g" format, so each keeps both its
                // date and its time.
                if (_WsZbGetStatementTrans.TransDate != null)
                    msgBody += "TransDate = " + _WsZbGetStatementTrans.TransDate.Value.ToString("g") + "<br/>";
                if (_WsZbGetStatementTrans.ValueDate != null)
                    msgBody += "ValueDate = " + _WsZbGetStatementTrans.ValueDate.Value.ToString("g") + "<br/>";
                if(_WsZbGetStatementTrans.DrCr != null) msgBody += "DrCr = " + _WsZbGetStatementTrans.DrCr + "<br/>";
                if (_WsZbGetStatementTrans.Amt != null)
                msgBody += "Amt = " + _WsZbGetStatementTrans.Amt.Value.ToString("N2") + "<br/>";
                if (_WsZbGetStatementTrans.DebitAmt != null)
                msgBody += "DebitAmt = " + _WsZbGetStatementTrans.DebitAmt.Value.ToString("N2") + "<br/>";
                if (_WsZbGetStatementTrans.CreditAmt != null)
                msgBody += "CreditAmt = " + _WsZbGetStatementTrans.CreditAmt.Value.ToString("N2") + "<br/>";
                // Balance and uncleared amounts go through the same null check and "N2" format as
                // the amounts above. A zero amount still writes a line, as "0.00".
                if (_WsZbGetStatementTrans.Uncleared != null)
                msgBody += "Uncleared = " + _WsZbGetStatementTrans.Uncleared.Value.ToString("N2") + "<br/>";
                if (_WsZbGetStatementTrans.DrBalance != null)
                msgBody += "DrBalance = " + _WsZbGetStatementTrans.DrBalance.Value.ToString("N2") + "<br/>";
                if (_WsZbGetStatementTrans.CrBalance != null)
                msgBody += "CrBalance = " + _WsZbGetStatementTrans.CrBalance.Value.ToString("N2") + "<br/>";
                // The text fields are added as they are, with no HTML encoding, so any markup in
                // them becomes part of the email body.
                if(_WsZbGetStatementTrans.Description != null) msgBody += "Description = " + _WsZbGetStatementTrans.Description + "<br/>";
                if(_WsZbGetStatementTrans.Ptid != null) msgBody += "Ptid = " + _WsZbGetStatementTrans.Ptid + "<br/>";
                if(_WsZbGetStatementTrans.PosterID != null) msgBody += "PosterID = " + _WsZbGetStatementTrans.PosterID + "<br/>";
                if(_WsZbGetStatementTrans.PosterName != null) msgBody += "PosterName = " + _WsZbGetStatementTrans.PosterName + "<br/>";
                if(_WsZbGetStatementTrans.TranCode != null) msgBody += "TranCode = " + _WsZbGetStatementTrans.TranCode + "<br/>";
                if(_WsZbGetStatementTrans.ItemType != null) msgBody += "ItemType = " + _WsZbGetStatementTrans.ItemType + "<br/>";
                if(_WsZbGetStatementTrans.OriginID != null) msgBody += "OriginID = " + _WsZbGetStatementTrans.OriginID + "<br/>";
                if(_WsZbGetStatementTrans.CheckNo != null) msgBody += "CheckNo = " + _WsZbGetStatementTrans.CheckNo + "<br/>";
                if(_WsZbGetStatementTrans.ParentPtid != null) msgBody += "ParentPtid = " + _WsZbGetStatementTrans.ParentPtid + "<br/>";
                if(_WsZbGetStatementTrans.SupervisorID != null) msgBody += "SupervisorID = " + _WsZbGetStatementTrans.SupervisorID + "<br/>";
                if(_WsZbGetStatementTrans.TfrAcctNo != null) msgBody += "TfrAcctNo = " + _WsZbGetStatementTrans.TfrAcctNo + "<br/>";
                if(_WsZbGetStatementTrans.TfrAcctType != null) msgBody += "TfrAcctType = " + _WsZbGetStatementTrans.TfrAcctType + "<br/>";
                if(_WsZbGetStatementTrans.PostingBranchNo != null) msgBody += "PostingBranchNo = " + _WsZbGetStatementTrans.PostingBranchNo + "<br/>";
                if(_WsZbGetStatementTrans.PostingBranchName != null) msgBody += "PostingBranchName = " + _WsZbGetStatementTrans.PostingBranchName + "<br/>";
                if (_WsZbGetStatementTrans.PostingTime != null)
                    msgBody += "PostingTime = " + _WsZbGetStatementTrans.PostingTime.Value.ToString("g") + "<br/>";
                if(_WsZbGetStatementTrans.ChannelID != null) msgBody += "ChannelID = " + _WsZbGetStatementTrans.ChannelID + "<br/>";
                if(_WsZbGetStatementTrans.TransPartyBankSortcode != null) msgBody += "TransPartyBankSortcode = " + _WsZbGetStatementTrans.TransPartyBankSortcode + "<br/>";
                if(_WsZbGetStatementTrans.TransPartyBankAccountNumber != null) msgBody += "TransPartyBankAccountNumber = " + _WsZbGetStatementTrans.TransPartyBankAccountNumber + "<br/>";
                // The counterparty email and phone values are added as single CSV strings, not
                // split into lines.
                if(_WsZbGetStatementTrans.TransPartyEmailCsv != null) msgBody += "TransPartyEmailCsv = " + _WsZbGetStatementTrans.TransPartyEmailCsv + "<br/>";
                if(_WsZbGetStatementTrans.TransPartyPhoneCsv != null) msgBody += "TransPartyPhoneCsv = " + _WsZbGetStatementTrans.TransPartyPhoneCsv + "<br/>";
                if (_WsZbGetStatementTrans.TransPartyBankAccountFK != null)
                msgBody += "TransPartyBankAcc = " + _WsZbGetStatementTrans.TransPartyBankAccountFK.Value.ToString("D5") + "<br/>";
                if (_WsZbGetStatementTrans.SysRef != null) msgBody += "Ref = " + _WsZbGetStatementTrans.SysRef + "<br/>";
                emailAddress = email;
                string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject ends with the type name so each alert can be told apart. The SMS
                // below uses the same fixed wording as the other methods.
                await MyCode.Utils.SendMail(emailAddress, _UserEmail, "", "", msgBody, "Alert -  " + clientname.ToUpper() + " debugging - WsZbGetStatementTrans", true, "");
                emailAddress = null;
                _UserEmail = null;
                msgBody = null;
            }
            if (sms != "")
            {
                phoneno = sms;
                await ErpWeb.Services.MyCode.Utils.SendSMS(phoneno, "WsZbGetStatementTrans - " + clientname + " Debugging -  DB Entry Created", "", "1"
, "", "");
            }
        }

        /// <summary>
        /// Sends the alert for an account balance request record. The whole body of this method
        /// runs inside a try block.
        /// </summary>
        public async Task FtTransBalEmailSms(WsZbGetAccountBal _WsZbGetAccountBal,
            MyCode.Utils.CrudAction Action, string Note, bool Flag)
        {
            // The empty catch discards any exception, from the lookup, from building the body or
            // from either send. The caller therefore always sees the task finish with no error.
            try
            {
                string clientname = MyCode.Utils.GetClientName();
                string email = "", sms = "";
                (email, sms) = await MyCode.Utils.GetEmailSmsAddress("WsZbGetAccountBal", _WsZbGetAccountBal.EntryID, email, sms);
                string msgBody = "", emailAddress, phoneno;
                if (email != "")
                {
                    // The body starts straight with the Entry line, with no type-name header. The
                    // break after it is followed by a space.
                    msgBody = "Entry=" + _WsZbGetAccountBal.EntryID + "<br/> ";
                    if (Action == MyCode.Utils.CrudAction.Create) msgBody += "Created By = " + _WsZbGetAccountBal.CreatedBy + "<br/>";
                    if (Action == MyCode.Utils.CrudAction.Edit) msgBody += "Updated By = " + _WsZbGetAccountBal.UpdatedBy + "<br/>"; 
                    if (Action == MyCode.Utils.CrudAction.Delete) msgBody += "Deleted By = " + _WsZbGetAccountBal.UpdatedBy + "<br/>";
                   
                    msgBody += "WsZbApiFK = " + _WsZbGetAccountBal.WsZbApiFK.ToString() + "<br/>";
                    if(_WsZbGetAccountBal.BatchId != null) msgBody += "BatchId = " + _WsZbGetAccountBal.BatchId + "<br/>";
                    msgBody += "AccountNumber = " + _WsZbGetAccountBal.AccountNumber + "<br/>";
                    if(_WsZbGetAccountBal.CustomerID != null) msgBody += "CustomerID = " + _WsZbGetAccountBal.CustomerID + "<br/>";
                    if(_WsZbGetAccountBal.Username != null) msgBody += "Username = " + _WsZbGetAccountBal.Username + "<br/>";
                    // As with the statement request, only the password's presence is shown, masked
                    // as "****".
                    if(_WsZbGetAccountBal.Password != null) msgBody += "Password = " + "****" + "<br/>";
                    msgBody += "RequestDate = " + _WsZbGetAccountBal.RequestDate.ToString("d") + "<br/>";
                    if(_WsZbGetAccountBal.ResponseCode != null) msgBody += "ResponseCode = " + _WsZbGetAccountBal.ResponseCode + "<br/>";
                    // The source field is ResponseDescription, but the line is labelled
                    // "ResponseDesc", the same label the statement alert uses.
                    if(_WsZbGetAccountBal.ResponseDescription != null) msgBody += "ResponseDesc = " + _WsZbGetAccountBal.ResponseDescription + "<br/>";
                    // The "CustomerBankAccountFK" label shows the value of SenderFK, which is
                    // added with no null check.
                    msgBody += "CustomerBankAccountFK = " + _WsZbGetAccountBal.SenderFK.ToString() + "<br/>";
                    if (_WsZbGetAccountBal.SysRef != null) msgBody += "Ref = " + _WsZbGetAccountBal.SysRef + "<br/>";
                    emailAddress = email;
                    string _UserEmail = await CommonBusinessLogic.GetUserEmail();
                    // The subject ends at "debugging" with no type name, unlike the three subjects
                    // above.
                    await MyCode.Utils.SendMail(emailAddress, _UserEmail, "", "", msgBody, "Alert -  " + clientname.ToUpper() + " debugging", true, "");
                    emailAddress = null;
                    _UserEmail = null;
                    msgBody = null;
                }
                if (sms != "")
                {
                    phoneno = sms;
                    // The SMS text is "<client> Debugging -  ACC Bals Entry Created", whatever the
                    // Action.
                    await ErpWeb.Services.MyCode.Utils.SendSMS(phoneno, clientname + " Debugging -  ACC Bals Entry Created", "", "1"
, "", "");
                }
            }
            catch (Exception)
            {
            }
        }

    }
}
