/*
 * Sends create, edit and delete notifications for four record types, with one method per type and
 * no state shared between them. Each method looks up recipients from the record's table name and
 * EntryID. If an email address comes back, it builds a body from the record's fields and mails it
 * from the current user's address. Then, if a phone number comes back, it sends a short SMS naming
 * the client. The two steps are awaited in order, so an exception from the mail step stops the SMS
 * from being sent. The action argument only decides which actor line goes into the email.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the email from the statement-transaction fields, so adding a column to the record
        /// means adding a matching line here, or it won't appear in the mail.
        /// </summary>
        public async Task NotifyWsUbaAccountStmtTrans(WsUbaAccountStmtTrans record, Utils.CrudAction action) 
        {
            // Used twice: uppercased in the email subject and unchanged in the SMS text, so it
            // must be non-null when the email branch runs.
            string clientName = Utils.GetClientName();
            // Both start empty and are passed into the lookup, which returns the pair that
            // replaces them; an empty result for either one skips that channel.
            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);

            #region 1. Send Email
            
            // Without an email recipient the body isn't built and the sender address isn't
            // fetched.
            if (emailAddress != "")
            {
                // Every field is added as opening piece, then value, then the same closing piece,
                // so all fields share one layout; the first piece differs per method and marks the
                // record type.
                string body = global::A.OTWB.B(3026254);
                body = body + global::A.OTWB.B(2951020) + record.EntryID.ToString() + global::A.OTWB.B(1490130);
                // Only one of these three checks can match, because action holds a single value.
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy; any other
                // action adds no actor line.
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + record.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + record.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + record.UpdatedBy + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3026418) + record.WsUbaAccountStmtFK + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3026461) + record.RefNumber + global::A.OTWB.B(1490130);
                // DatePosted and ValueDate share one format key, and TranDateTime uses another, so
                // changing a key changes every date written with it.
                body = body + global::A.OTWB.B(3026486) + record.DatePosted.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // Nullable fields are written only when HasValue is true, so a missing
                // TranDateTime leaves out the whole line, label included, rather than printing an
                // empty value.
                if (record.TranDateTime.HasValue) body = body + global::A.OTWB.B(3026513) + record.TranDateTime.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (record.ValueDate.HasValue) body = body + global::A.OTWB.B(2969197) + record.ValueDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // All numbers here use the same format key, so debit, credit, balance, Id and
                // foreign-key values render alike.
                if (record.DrAmount.HasValue) body = body + global::A.OTWB.B(3026546) + record.DrAmount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.CrAmount.HasValue) body = body + global::A.OTWB.B(3026569) + record.CrAmount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2969249) + record.Narration + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3026592) + record.TransactionType + global::A.OTWB.B(1490130);
                if (record.DrBalanceAfterTransaction.HasValue) body = body + global::A.OTWB.B(3026629) + record.DrBalanceAfterTransaction.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.CrBalanceAfterTransaction.HasValue) body = body + global::A.OTWB.B(3026690) + record.CrBalanceAfterTransaction.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.Id.HasValue) body = body + global::A.OTWB.B(3013202) + record.Id.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // String-like fields are skipped when null; fields without a guard, such as
                // Narration above, are always written with their label.
                if (record.PartTranType != null) body = body + global::A.OTWB.B(3026751) + record.PartTranType + global::A.OTWB.B(1490130);
                if (record.TranSnum.HasValue) body = body + global::A.OTWB.B(3026784) + record.TranSnum.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.TranSubType != null) body = body + global::A.OTWB.B(3026807) + record.TranSubType + global::A.OTWB.B(1490130);
                if (record.TransPartyBankSortcode != null) body = body + global::A.OTWB.B(3025015) + record.TransPartyBankSortcode + global::A.OTWB.B(1490130);
                if (record.TransPartyBankAccountNumber != null) body = body + global::A.OTWB.B(3025070) + record.TransPartyBankAccountNumber + global::A.OTWB.B(1490130);
                if (record.TransPartyEmailCsv != null) body = body + global::A.OTWB.B(3025137) + record.TransPartyEmailCsv + global::A.OTWB.B(1490130);
                if (record.TransPartyPhoneCsv != null) body = body + global::A.OTWB.B(3025184) + record.TransPartyPhoneCsv + global::A.OTWB.B(1490130);
                if (record.BankUniqueID != null) body = body + global::A.OTWB.B(3025231) + record.BankUniqueID + global::A.OTWB.B(1490130);
                if (record.TransPartyBankAccountFK.HasValue) body = body + global::A.OTWB.B(3025264) + record.TransPartyBankAccountFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.SysRef != null) body = body + global::A.OTWB.B(2951187) + record.SysRef + global::A.OTWB.B(1490130);

                // The recipient comes straight from the lookup; the sender is resolved afresh on
                // each call and only when an email is actually sent.
                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is a shared prefix, then the client name in upper case, then a
                // suffix that differs for each record type.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3026838));
            }

            #endregion

            #region 2. Send Sms
            
            // The SMS step runs after the email step, whether or not an email was sent, and is
            // skipped when no phone number was found.
            if (phoneNumber != "")
            {
                // The SMS carries only the client name between fixed pieces and no record fields,
                // so it just tells the recipient that something changed.
                string smsMessage = global::A.OTWB.B(3026883) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(phoneNumber, smsMessage, "", global::A.OTWB.B(9421));
            }

            #endregion
        }

        /// <summary>
        /// Builds the email from the bulk-transfer header fields, using the same recipient lookup,
        /// actor lines and send order as the method above.
        /// </summary>
        public async Task NotifyWsCalrariaBulkTransfer(WsCalrariaBulkTransfer record, Utils.CrudAction action, string comment, bool option) 
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);

            #region 1. Send Email
            
            // The email branch is skipped when no address is returned for this table and entry.
            if (emailAddress != "")
            {
                string body = global::A.OTWB.B(3027212);
                body = body + global::A.OTWB.B(2951020) + record.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + record.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + record.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + record.UpdatedBy + global::A.OTWB.B(1490130);
                // WsCalrariaApiFK, ScheduleReference, ScheduleDescription, EffectiveDate,
                // DebitAccountNumber, Username and SenderFK have no null check and are always
                // written.
                body = body + global::A.OTWB.B(3027368) + record.WsCalrariaApiFK + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3027395) + record.ScheduleReference + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3027436) + record.ScheduleDescription + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3027481) + record.EffectiveDate.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3027514) + record.DebitAccountNumber + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3024033) + record.Username + global::A.OTWB.B(1490130);
                // The stored password never goes into the body; when it is present, a fixed run of
                // asterisks is written in its place, and when it is null the line is left out.
                if (record.Password != null) body = body + global::A.OTWB.B(2961725) + "********" + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2961554) + record.SenderFK + global::A.OTWB.B(1490130);
                if (record.BulkPaymentDebitType != null) body = body + global::A.OTWB.B(3027559) + record.BulkPaymentDebitType + global::A.OTWB.B(1490130);
                if (record.MatrixId != null) body = body + global::A.OTWB.B(3027610) + record.MatrixId + global::A.OTWB.B(1490130);
                if (record.ResponseCode != null) body = body + global::A.OTWB.B(3013297) + record.ResponseCode + global::A.OTWB.B(1490130);
                if (record.ResponseMessage != null) body = body + global::A.OTWB.B(3027633) + record.ResponseMessage + global::A.OTWB.B(1490130);
                // IsSuccessful is concatenated directly, so the boolean appears as its default
                // string form, True or False.
                body = body + global::A.OTWB.B(3027670) + record.IsSuccessful + global::A.OTWB.B(1490130);
                if (record.SysRef != null) body = body + global::A.OTWB.B(2951187) + record.SysRef + global::A.OTWB.B(1490130);
                if (record.IcePaymentFK.HasValue) body = body + global::A.OTWB.B(2969975) + record.IcePaymentFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // DateConfirmed uses the same date-time format key as EffectiveDate.
                if (record.DateConfirmed.HasValue) body = body + global::A.OTWB.B(2959328) + record.DateConfirmed.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (record.CustomerMandateFK.HasValue) body = body + global::A.OTWB.B(2967378) + record.CustomerMandateFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.IppFundingAccountFK.HasValue) body = body + global::A.OTWB.B(2968846) + record.IppFundingAccountFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The suffix after the uppercased client name is specific to bulk transfers, which
                // keeps their subject apart from the other three types.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3027697));
            }

            #endregion

            #region 2. Send Sms
            
            if (phoneNumber != "")
            {
                // This SMS prefix differs from the other methods, while the closing piece and the
                // final send argument are the same in all four.
                string smsMessage = global::A.OTWB.B(3027736) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(phoneNumber, smsMessage, "", global::A.OTWB.B(9421));
            }

            #endregion
        }

        /// <summary>
        /// Notifies recipients of a change to a single line within a bulk transfer. The
        /// WsCalrariaBulkTransferFK line ties it back to the parent transfer reported by
        /// NotifyWsCalrariaBulkTransfer.
        /// </summary>
        public async Task NotifyWsCalrariaBulkTransferTrans(WsCalrariaBulkTransferTrans record, Utils.CrudAction action, string comment, bool option) 
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);

            #region 1. Send Email
            
            if (emailAddress != "")
            {
                // The opening piece is specific to transfer lines, and the rest follows the shared
                // field layout.
                string body = global::A.OTWB.B(3027831);
                body = body + global::A.OTWB.B(2951020) + record.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + record.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + record.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + record.UpdatedBy + global::A.OTWB.B(1490130);
                // The parent transfer key is always written, with no null check, so each line's
                // mail can be traced back to its header.
                body = body + global::A.OTWB.B(3027999) + record.WsCalrariaBulkTransferFK + global::A.OTWB.B(1490130);
                // Amount and PaymentDate are non-nullable here and are always formatted: Amount
                // with the shared number format, PaymentDate with the date-time format.
                body = body + global::A.OTWB.B(2953101) + record.Amount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3028046) + record.PaymentDate.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3028075) + record.ScheduleId + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2969249) + record.Narration + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3028102) + record.ReferenceNumber + global::A.OTWB.B(1490130);
                // The beneficiary name, account number and bank code are always added, with no
                // null guard.
                body = body + global::A.OTWB.B(3028139) + record.BeneficiaryAccountName + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3028192) + record.BeneficiaryAccountNumber + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3028249) + record.BeneficiaryBankCode + global::A.OTWB.B(1490130);
                if (record.Hash != null) body = body + global::A.OTWB.B(3024054) + record.Hash + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(2959260) + record.VendorFK + global::A.OTWB.B(1490130);
                if (record.ResponseCode != null) body = body + global::A.OTWB.B(3013297) + record.ResponseCode + global::A.OTWB.B(1490130);
                if (record.ResponseMessage != null) body = body + global::A.OTWB.B(3027633) + record.ResponseMessage + global::A.OTWB.B(1490130);
                // IsSuccessful is always written, while ResponseCode and ResponseMessage above
                // appear only when they are set.
                body = body + global::A.OTWB.B(3027670) + record.IsSuccessful + global::A.OTWB.B(1490130);
                // Errors is added only when present, so a line without errors has no errors row in
                // the mail.
                if (record.Errors != null) body = body + global::A.OTWB.B(3028296) + record.Errors + global::A.OTWB.B(1490130);
                if (record.SysRef != null) body = body + global::A.OTWB.B(2951187) + record.SysRef + global::A.OTWB.B(1490130);

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Same sender lookup and subject layout as the other methods; only the closing
                // piece of the subject changes.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3028313));
            }

            #endregion

            #region 2. Send Sms
            
            if (phoneNumber != "")
            {
                // The SMS text follows the same prefix, client name and closing-piece pattern,
                // with its own prefix.
                string smsMessage = global::A.OTWB.B(3028362) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(phoneNumber, smsMessage, "", global::A.OTWB.B(9421));
            }

            #endregion
        }

        /// <summary>
        /// Builds the email from a universal-request record, including both payloads, and sends it
        /// with the same recipient, action and SMS rules as the methods above.
        /// </summary>
        public async Task NotifyWsUniversalRequest(WsUniversalRequest record, Utils.CrudAction action, string comment, bool option) 
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string phoneNumber = "";

            (emailAddress, phoneNumber) = await Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, phoneNumber);

            #region 1. Send Email
            
            if (emailAddress != "")
            {
                // Recipients come from this record's table name and EntryID, so each type can have
                // its own list.
                string body = global::A.OTWB.B(3028443);
                body = body + global::A.OTWB.B(2951020) + record.EntryID.ToString() + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += global::A.OTWB.B(2951041) + record.CreatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += global::A.OTWB.B(2951066) + record.UpdatedBy + global::A.OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += global::A.OTWB.B(2951089) + record.UpdatedBy + global::A.OTWB.B(1490130);
                // RefNo, ServiceCode, Amount and RequestPayload are always written; Amount uses
                // the shared number format.
                body = body + global::A.OTWB.B(3028519) + record.RefNo + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3022374) + record.ServiceCode + global::A.OTWB.B(1490130);
                body = body + global::A.OTWB.B(3022422) + record.Amount.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // The request payload goes into the body as it is, so a large payload makes the
                // email just as large.
                body = body + global::A.OTWB.B(3022443) + record.RequestPayload + global::A.OTWB.B(1490130);
                // The response payload is added only when present, as is the case for ResponseCode
                // and ResponseMessage after it.
                if (record.ResponsePayload != null) body = body + global::A.OTWB.B(3022499) + record.ResponsePayload + global::A.OTWB.B(1490130);
                if (record.ResponseCode != null) body = body + global::A.OTWB.B(3022556) + record.ResponseCode + global::A.OTWB.B(1490130);
                if (record.ResponseMessage != null) body = body + global::A.OTWB.B(3013297) + record.ResponseMessage + global::A.OTWB.B(1490130);
                // IsSuccessful appears as True or False in every mail of this type.
                body = body + global::A.OTWB.B(3022587) + record.IsSuccessful + global::A.OTWB.B(1490130);
                if (record.Hash != null) body = body + global::A.OTWB.B(3028542) + record.Hash + global::A.OTWB.B(1490130);
                // TranDate uses the same date-time format key as the other methods' timestamps.
                if (record.TranDate.HasValue) body = body + global::A.OTWB.B(3022612) + record.TranDate.Value.ToString(global::A.OTWB.B(2954571)) + global::A.OTWB.B(1490130);
                if (record.CustomerFk.HasValue) body = body + global::A.OTWB.B(3022647) + record.CustomerFk.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.ServiceFK.HasValue) body = body + global::A.OTWB.B(2959269) + record.ServiceFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.CustomerFk.HasValue) body = body + global::A.OTWB.B(3022647) + record.CustomerFk.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                // VendorPayPortalApiFK is formatted with the shared number format and only when it
                // has a value.
                if (record.VendorPayPortalApiFK.HasValue) body = body + global::A.OTWB.B(3028574) + record.VendorPayPortalApiFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (record.SysRef != null) body = body + global::A.OTWB.B(2951187) + record.SysRef + global::A.OTWB.B(1490130);

                string toAddress = emailAddress;
                string fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject uses a suffix specific to universal requests after the uppercased
                // client name.
                await Utils.SendMail(toAddress, fromAddress, "", "", body, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3028600));
            }

            #endregion

            #region 2. Send Sms
            
            if (phoneNumber != "")
            {
                // As in the other methods, the SMS names the client but contains no request data
                // such as RefNo or Amount.
                string smsMessage = global::A.OTWB.B(3028649) + clientName + global::A.OTWB.B(2951288);
                await Utils.SendSMS(phoneNumber, smsMessage, "", global::A.OTWB.B(9421));
            }

            #endregion
        }
    }
}
