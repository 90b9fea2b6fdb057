/*
 * Sends support notifications by email and SMS for four kinds of record: phone call logs, phone
 * SMS logs, account balance requests and fund transfer requests. Each method passes the record's
 * table name and EntryID to Utils.GetEmailSmsAddress to get an email recipient string and an SMS
 * recipient string. If the email string is not empty, the method builds an HTML table from the
 * record's fields and mails it with a subject that carries the client name. If the SMS string is
 * not empty, it then sends a fixed SMS template. The methods share no state, and each call works
 * on its own.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;          
using Newtonsoft.Json;
using System.Net.Http;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

    #region Emails/SMSes Sent To Support

    /// <summary>
    /// Sends the phone call log notification. The record's fields go into the email body, while the
    /// SMS only carries the body template with the client name filled in. The email step runs and
    /// is awaited before the SMS step, so if SendMail throws, no SMS is sent.
    /// </summary>
    public async Task SendEmailSMSPhoneLogCallMail(PhoneLogCall PLC, Utils.CrudAction action)
    {
      // The client name is read once and used in both the email subject and the SMS body.
      string clientName = Utils.GetClientName();
      // These empty strings are only starting values passed to GetEmailSmsAddress; the returned
      // tuple replaces both of them.
      string emailers = "";
      string smsers = "";
      (emailers, smsers) = await Utils.GetEmailSmsAddress(PLC._TableName, PLC.EntryID, emailers, smsers);

      // A null or empty recipient string skips the email entirely, so no HTML is built and no user
      // email lookup is made.
      if (!string.IsNullOrEmpty(emailers))
      {

        // EntryID is put in without HTML encoding, while the free-text and user fields below are
        // encoded before they go into the markup.
        string message = @"<table><caption>PhoneLogCall</caption><tr><td>EntryID:</td><td>" + PLC.EntryID.ToString() + "</td></tr>";


        // At most one of these three rows is added, since the action can match only one branch. A
        // Delete shows UpdatedBy under the label "Deleted By", and any other action value adds no
        // user row at all.
        if (action == Utils.CrudAction.Create) message += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(PLC.CreatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Edit) message += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(PLC.UpdatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Delete) message += @"<tr><td>Deleted By:</td><td>" + HttpUtility.HtmlEncode(PLC.UpdatedBy.ToString()) + "</td></tr>";

        message += @"<tr><td>Calling Phone:</td><td>" + HttpUtility.HtmlEncode(PLC.CallingPhone.ToString()) + "</td></tr>";
        message += @"<tr><td>Receiving Phone:</td><td>" + HttpUtility.HtmlEncode(PLC.ReceivingPhone.ToString()) + "</td></tr>";
        // ActionDate is required, so it is always formatted. The nullable dates below are
        // formatted only when they have a value.
        message += @"<tr><td>Action Date:</td><td>" + PLC.ActionDate.ToString(Utils._ddmmyyyyhhmmss) + "</td></tr>";
        // Optional fields add a row only when they are not null, so a missing value leaves its row
        // out instead of showing an empty cell.
        if (PLC.MessageContent != null) message += @"<tr><td>Message Content:</td><td>" + HttpUtility.HtmlEncode(PLC.MessageContent) + "</td></tr>";
        // Nullable foreign keys are formatted through .Value with Utils._int, and only after the
        // null check above has passed.
        if (PLC.CallingCustomerFK != null) message += @"<tr><td>Calling Customer FK:</td><td>" + PLC.CallingCustomerFK.Value.ToString(Utils._int) + "</td></tr>";
        if (PLC.ReceivingCustomerFK != null) message += @"<tr><td>Receiving Customer FK:</td><td>" + PLC.ReceivingCustomerFK.Value.ToString(Utils._int) + "</td></tr>";
        if (PLC.DateProcessed != null) message += @"<tr><td>Date Processed:</td><td>" + PLC.DateProcessed.Value.ToString(Utils._ddmmyyyyhhmmss) + "</td></tr>";
        if (PLC.SysRef != null) message += @"<tr><td>Sys Ref:</td><td>" + HttpUtility.HtmlEncode(PLC.SysRef) + "</td></tr>";
        if (PLC.Notes != null) message += @"<tr><td>Notes:</td><td>" + HttpUtility.HtmlEncode(PLC.Notes) + "</td></tr>";

        // The email recipient string from GetEmailSmsAddress becomes the first argument of
        // SendMail, and the current user's email becomes the second.
        string senderMail = emailers;
        string senderEmail = await CommonBusinessLogic.GetUserEmail();
        // The {CLIENT} placeholder in the subject is filled with the client name in upper case.
        // For example, "acme" becomes "ACME". The final true flag goes along with the HTML body
        // built above.
        await Utils.SendMail(senderMail, senderEmail, "", "", message, Utils._PHONELOGCALLSUBJECT_.Replace("{CLIENT}", clientName.ToUpper()), true);
      }

      // The SMS check does not depend on the email branch, so a record can produce an SMS, an
      // email, both or neither.
      if (!string.IsNullOrEmpty(smsers))
      {
        // Unlike the subject, the SMS body gets the client name in its original case, and the
        // empty third argument and the default sender constant are passed along unchanged.
        await Utils.SendSMS(smsers,
                                   Utils._PHONELOGCALLBODY_.Replace("{CLIENT}", clientName), "", Utils._DEFSMSSENDER_);
      }
    }


    //End of Emails/SMSes Sent To Support
    #endregion


    #region Emails/SMSes Sent To Support

    public async Task SendEmailSMSPhoneLogSmsMail(PhoneLogSms PLS, Utils.CrudAction action, string extra, bool option)
    {
      // Works the same way as the call log method, but reads the SMS log's fields and uses the SMS
      // log subject and body templates.
      string clientName = Utils.GetClientName();
      string emailers = "";
      string smsers = "";
      (emailers, smsers) = await Utils.GetEmailSmsAddress(PLS._TableName, PLS.EntryID, emailers, smsers);

      if (!string.IsNullOrEmpty(emailers))
      {

        string message = @"<table><caption>PhoneLogSms</caption><tr><td>EntryID:</td><td>" + PLS.EntryID.ToString() + "</td></tr>";


        if (action == Utils.CrudAction.Create) message += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(PLS.CreatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Edit) message += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(PLS.UpdatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Delete) message += @"<tr><td>Deleted By:</td><td>" + HttpUtility.HtmlEncode(PLS.UpdatedBy.ToString()) + "</td></tr>";

        // For this record the sending and receiving phones are always listed. They are converted
        // with ToString and then HTML-encoded.
        message += @"<tr><td>Sending Phone:</td><td>" + HttpUtility.HtmlEncode(PLS.SendingPhone.ToString()) + "</td></tr>";
        message += @"<tr><td>Receiving Phone:</td><td>" + HttpUtility.HtmlEncode(PLS.ReceivingPhone.ToString()) + "</td></tr>";
        message += @"<tr><td>Action Date:</td><td>" + PLS.ActionDate.ToString(Utils._ddmmyyyyhhmmss) + "</td></tr>";
        // MessageContent is encoded without a null check here, while the call log method adds it
        // only when it is not null.
        message += @"<tr><td>Message Content:</td><td>" + HttpUtility.HtmlEncode(PLS.MessageContent) + "</td></tr>";
        if (PLS.SendingCustomerFK != null) message += @"<tr><td>Sending Customer FK:</td><td>" + PLS.SendingCustomerFK.Value.ToString(Utils._int) + "</td></tr>";
        if (PLS.ReceivingCustomerFK != null) message += @"<tr><td>Receiving Customer FK:</td><td>" + PLS.ReceivingCustomerFK.Value.ToString(Utils._int) + "</td></tr>";
        if (PLS.DateProcessed != null) message += @"<tr><td>Date Processed:</td><td>" + PLS.DateProcessed.Value.ToString(Utils._ddmmyyyyhhmmss) + "</td></tr>";
        if (PLS.SysRef != null) message += @"<tr><td>Sys Ref:</td><td>" + HttpUtility.HtmlEncode(PLS.SysRef) + "</td></tr>";
        if (PLS.Notes != null) message += @"<tr><td>Notes:</td><td>" + HttpUtility.HtmlEncode(PLS.Notes) + "</td></tr>";

        string senderMail = emailers;
        string senderEmail = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(senderMail, senderEmail, "", "", message, Utils._PHONELOGSMSSUBJECT_.Replace("{CLIENT}", clientName.ToUpper()), true);
      }

      if (!string.IsNullOrEmpty(smsers))
      {
        await Utils.SendSMS(smsers,
                                   Utils._PHONELOGSMSBODY_.Replace("{CLIENT}", clientName), "", Utils._DEFSMSSENDER_);
      }
    }


    //End of Emails/SMSes Sent To Support
    #endregion


    #region Emails/SMSes Sent To Support

    public async Task SendSynenexAccountBalanceMailandSMS(WsSynenexAccountBalance NAB, Utils.CrudAction action, string extra, bool option)
    {
      string clientName = Utils.GetClientName();
      string emailers = "";
      string smsers = "";
      (emailers, smsers) = await Utils.GetEmailSmsAddress(NAB._TableName, NAB.EntryID, emailers, smsers);

      if (!string.IsNullOrEmpty(emailers))
      {

        string message = @"<table><caption>WsSynenexAccountBalance</caption><tr><td>EntryID:</td><td>" + NAB.EntryID.ToString() + "</td></tr>";


        if (action == Utils.CrudAction.Create) message += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(NAB.CreatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Edit) message += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(NAB.UpdatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Delete) message += @"<tr><td>Deleted By:</td><td>" + HttpUtility.HtmlEncode(NAB.UpdatedBy.ToString()) + "</td></tr>";

        // The API foreign key is a plain value with no null check, so it always appears as a row.
        message += @"<tr><td>Ws Synenex PP Api FK:</td><td>" + NAB.WsNibssppApiFK.ToString() + "</td></tr>";
        message += @"<tr><td>Request ID:</td><td>" + HttpUtility.HtmlEncode(NAB.RequestID) + "</td></tr>";
        message += @"<tr><td>Username:</td><td>" + HttpUtility.HtmlEncode(NAB.Username) + "</td></tr>";
        // RequestDate uses the _yyMMddTHHmmssSSS format constant, while ResponseDate below uses
        // _ddmmyyyyhhmmss, so the two dates in one mail can look different.
        message += @"<tr><td>Request Date:</td><td>" + NAB.RequestDate.ToString(Utils._yyMMddTHHmmssSSS) + "</td></tr>";
        // The row prints a fixed mask in place of the value, so the hashed password is never
        // written into the email.
        message += @"<tr><td>Hashed Password:</td><td>" + "********" + "</td></tr>";
        if (NAB.WsSynenexChannelCodeFK != null) message += @"<tr><td>Ws Synenex Channel Code FK:</td><td>" + NAB.WsSynenexChannelCodeFK.Value.ToString(Utils._int) + "</td></tr>";
        if (NAB.ResponseCode != null) message += @"<tr><td>Response Code:</td><td>" + HttpUtility.HtmlEncode(NAB.ResponseCode) + "</td></tr>";
        if (NAB.ResponseDate != null) message += @"<tr><td>Response Date:</td><td>" + NAB.ResponseDate.Value.ToString(Utils._ddmmyyyyhhmmss) + "</td></tr>";
        // NumberOfRecords is added only when it has a value. In the fund transfer mail, which has
        // no such field, the last rows are written without null checks.
        if (NAB.NumberOfRecords != null) message += @"<tr><td>NumberOfRecords:</td><td>" + NAB.NumberOfRecords.Value.ToString(Utils._int) + "</td></tr>";
        if (NAB.SysRef != null) message += @"<tr><td>Sys Ref:</td><td>" + HttpUtility.HtmlEncode(NAB.SysRef) + "</td></tr>";

        string senderMail = emailers;
        string senderEmail = await CommonBusinessLogic.GetUserEmail();
        await Utils.SendMail(senderMail, senderEmail, "", "", message, Utils._NIBSSACCOUNTBALANCESUBJECT_.Replace("{CLIENT}", clientName.ToUpper()), true);
      }

      if (!string.IsNullOrEmpty(smsers))
      {
        await Utils.SendSMS(smsers,
                                   Utils._NIBSSACCOUNTBALANCEBODY_.Replace("{CLIENT}", clientName), "", Utils._DEFSMSSENDER_);
      }
    }


    //End of Emails/SMSes Sent To Support
    #endregion


    #region Emails/SMSes Sent To Support

    public async Task SendSynenexFundTransferMail(WsSynenexFundTransfer NFT, Utils.CrudAction action, string extra, bool option)
    {
      string clientName = Utils.GetClientName();
      string emailers = "";
      string smsers = "";
      (emailers, smsers) = await Utils.GetEmailSmsAddress(NFT._TableName, NFT.EntryID, emailers, smsers);

      if (!string.IsNullOrEmpty(emailers))
      {

                // This table is built the same way as the balance table. Its last row also appends
                // the closing table tag.
                string message = @"<table><caption>WsSynenexFundTransfer</caption><tr><td>EntryID:</td><td>" + NFT.EntryID.ToString() + "</td></tr>";


        if (action == Utils.CrudAction.Create) message += @"<tr><td>Created By:</td><td>" + HttpUtility.HtmlEncode(NFT.CreatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Edit) message += @"<tr><td>Updated By:</td><td>" + HttpUtility.HtmlEncode(NFT.UpdatedBy.ToString()) + "</td></tr>";
        if (action == Utils.CrudAction.Delete) message += @"<tr><td>Deleted By:</td><td>" + HttpUtility.HtmlEncode(NFT.UpdatedBy.ToString()) + "</td></tr>";

                message += @"<tr><td>Ws Synenex PP Api FK:</td><td>" + NFT.WsNibssppApiFK.ToString() + "</td></tr>";
                message += @"<tr><td>Request ID:</td><td>" + HttpUtility.HtmlEncode(NFT.RequestID) + "</td></tr>";
        message += @"<tr><td>Username:</td><td>" + HttpUtility.HtmlEncode(NFT.Username) + "</td></tr>";
                message += @"<tr><td>Request Date:</td><td>" + NFT.RequestDate.ToString(Utils._yyMMddTHHmmssSSS) + "</td></tr>";
        message += @"<tr><td>Hashed Password:</td><td>" + "********" + "</td></tr>";
                if (NFT.WsSynenexChannelCodeFK != null) message += @"<tr><td>Ws Synenex Channel Code FK:</td><td>" + NFT.WsSynenexChannelCodeFK.Value.ToString(Utils._int) + "</td></tr>";
        if (NFT.ResponseCode != null) message += @"<tr><td>Response Code:</td><td>" + HttpUtility.HtmlEncode(NFT.ResponseCode) + "</td></tr>";
                if (NFT.ResponseDate != null) message += @"<tr><td>Response Date:</td><td>" + NFT.ResponseDate.Value.ToString(Utils._ddmmyyyyhhmmss) + "</td></tr>";

        // IsDebitSuccessful is written with ToString and no null check, so it always appears as a
        // row.
        message += @"<tr><td>IsDebitSuccessful:</td><td>" + NFT.IsDebitSuccessful.ToString() + "</td></tr>";
        // SysRef is encoded and added without a null check, unlike the other methods, which add it
        // only when it is not null.
        message += @"<tr><td>SysRef:</td><td>" + HttpUtility.HtmlEncode(NFT.SysRef) + "</td></tr></table>";

        string senderMail = emailers;
        string senderEmail = await CommonBusinessLogic.GetUserEmail();
        // The subject template is stored in a local variable first, and its {CLIENT} placeholder
        // is filled in the SendMail call, just as in the other methods.
        var subject = Utils._NIBSSFUNDTRANSFERSUBJECT_;
        await Utils.SendMail(senderMail, senderEmail, "", "", message, subject.Replace("{CLIENT}", clientName.ToUpper()), true);
      }

      // The fund transfer SMS uses its own body template and the same default sender as the other
      // three methods.
      if (!string.IsNullOrEmpty(smsers))
      {
        await Utils.SendSMS(smsers,
                                   Utils._NIBSSFUNDTRANSFERBODY_.Replace("{CLIENT}", clientName), "", Utils._DEFSMSSENDER_);
      }
    }

    //End of Emails/SMSes Sent To Support
    #endregion

  }
}
