/*
 * Builds and sends notifications about a created, edited or deleted record for four record types,
 * with one method per type following the same pattern. Each method asks Utils.GetEmailSmsAddress
 * for an email and a phone tied to the record's table name and EntryID. If an email comes back,
 * the method joins label-value lines built from the record's fields into a body and passes it to
 * Utils.SendMail, with a subject that includes the client name. The first three methods also send
 * a short SMS, independently, when a phone comes back. The fee method sends mail only.
 */
using System;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using global::A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a statement-request record. The body always includes the entry ID, the
        /// API key, the bank account key, the account number and the start, end and request dates.
        /// The response code, SysRef, confirmation date and the two nullable keys appear only when
        /// they are set.
        /// </summary>
        public async Task SendWsJalraviaAccountStmtNotificationAsync(WsJalraviaAccountStmt _WsJalraviaAccountStmt, Utils.CrudAction _crudAction)
        {
            // Both addresses start as empty strings and are passed in and returned through the
            // tuple. The checks below compare with "", so an address counts as absent only when it
            // comes back as exactly the empty string.
            string _ClientName, _RequesterEmail = "", _RequesterPhone = "";
            _ClientName = Utils.GetClientName();

            (_RequesterEmail, _RequesterPhone) = await Utils.GetEmailSmsAddress(_WsJalraviaAccountStmt._TableName, _WsJalraviaAccountStmt.EntryID, _RequesterEmail, _RequesterPhone);

            // The mail branch and the SMS branch are independent. A record with only a phone still
            // gets its SMS, and one with only an email gets no SMS.
            if (_RequesterEmail != "")
            {
                string NotificationString = "", _CEO_Email;
                
                // The body starts with a type-specific fragment. Every field then follows the same
                // shape: a label fragment, the value, and the shared closing fragment
                // OTWB.B(1490130).
                NotificationString = OTWB.B(3087682);
                
                NotificationString = NotificationString + OTWB.B(2951020) + _WsJalraviaAccountStmt.EntryID.ToString() + OTWB.B(1490130);
                // At most one of these three lines fires. Create reports CreatedBy, while Edit and
                // Delete both report UpdatedBy. Any other action value adds no actor line, and the
                // body goes straight from the entry ID to the foreign keys.
                if (_crudAction == Utils.CrudAction.Create) NotificationString = NotificationString + OTWB.B(2951041) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmt.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Edit) NotificationString = NotificationString + OTWB.B(2951066) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmt.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Delete) NotificationString = NotificationString + OTWB.B(2951089) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmt.UpdatedBy.ToString()) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3087513) + _WsJalraviaAccountStmt.WsJalraviaApiFK.ToString() + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(2953659) + _WsJalraviaAccountStmt.CustomerBankAccountFK.ToString() + OTWB.B(1490130);
                // Free-text values pass through HttpUtility.HtmlEncode, which escapes characters
                // such as <, > and &. Keys, numbers and dates are appended unencoded because their
                // formatting produces no such characters from record data.
                NotificationString = NotificationString + OTWB.B(3015983) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmt.AccountNumber) + OTWB.B(1490130);
                // The three request dates share the format string fetched by OTWB.B(2953735).
                // DateConfirmed below uses a different one, OTWB.B(2954571).
                NotificationString = NotificationString + OTWB.B(2956435) + _WsJalraviaAccountStmt.StartDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(2956460) + _WsJalraviaAccountStmt.EndDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3012396) + _WsJalraviaAccountStmt.RequestDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Optional fields are appended only when not null, so the number of lines in the
                // body varies from record to record.
                if (_WsJalraviaAccountStmt.ResponseCode != null) NotificationString = NotificationString + OTWB.B(3013297) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmt.ResponseCode) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmt.SysRef != null) NotificationString = NotificationString + OTWB.B(2951187) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmt.SysRef) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmt.DateConfirmed!=null) NotificationString = NotificationString + OTWB.B(2959328) + _WsJalraviaAccountStmt.DateConfirmed.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                // Nullable keys are formatted with the same format key, 1485974, that the other
                // methods use for amounts and counts.
                if (_WsJalraviaAccountStmt.CustomerMandateFK != null) NotificationString = NotificationString + OTWB.B(2967378) + _WsJalraviaAccountStmt.CustomerMandateFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmt.IppFundingAccountFK != null) NotificationString = NotificationString + OTWB.B(2968846) + _WsJalraviaAccountStmt.IppFundingAccountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                

                // The first address given to SendMail is the requester email found above. The
                // second comes from CommonBusinessLogic.GetUserEmail.
                _CEO_Email = _RequesterEmail;
                string _CEO_Phone = await CommonBusinessLogic.GetUserEmail();
           
                // The subject is a fixed prefix, the client name in upper case and a type-specific
                // suffix. SendMail is awaited, so an exception from it leaves this method before
                // the SMS step runs.
                await Utils.SendMail(_CEO_Email, _CEO_Phone, "", "", NotificationString, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3087836), true, "", Array.Empty<string>());

                _CEO_Email = null;
                _CEO_Phone = null;
                NotificationString = null;
            }

            if (_RequesterPhone != "")
            {
                // The SMS carries only the client name between fixed fragments. It includes no
                // field of the record, so it is the same for every entry of this type.
                await Utils.SendSMS(_RequesterPhone, OTWB.B(3087873) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }

        }
        /// <summary>
        /// Notifies about one transaction line of a statement. It follows the same sequence as the
        /// statement method, but with transaction fields. _LinkToUse and IsEmail are not read.
        /// </summary>
        public async Task SendWsJalraviaAccountStmtTransNotificationAsync(WsJalraviaAccountStmtTrans _WsJalraviaAccountStmtTrans, Utils.CrudAction _crudAction, string _LinkToUse, bool IsEmail)
        {
            string _ClientName, _RequesterEmail = "", _RequesterPhone = "";
            _ClientName = Utils.GetClientName();

            (_RequesterEmail, _RequesterPhone) = await Utils.GetEmailSmsAddress(_WsJalraviaAccountStmtTrans._TableName, _WsJalraviaAccountStmtTrans.EntryID, _RequesterEmail, _RequesterPhone);

            if (_RequesterEmail != "")
            {
                string NotificationString = "", _CEO_Email;


                
                NotificationString = OTWB.B(3087966);

                NotificationString = NotificationString + OTWB.B(2951020) + _WsJalraviaAccountStmtTrans.EntryID.ToString() + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Create) NotificationString = NotificationString + OTWB.B(2951041) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Edit) NotificationString = NotificationString + OTWB.B(2951066) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Delete) NotificationString = NotificationString + OTWB.B(2951089) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.UpdatedBy.ToString()) + OTWB.B(1490130);
                // The transaction is identified to the reader by its parent statement key and its
                // reference number, both always present in the body.
                NotificationString = NotificationString + OTWB.B(3088132) + _WsJalraviaAccountStmtTrans.WsJalraviaAccountStmtFK.ToString() + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3026461) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.RefNumber) + OTWB.B(1490130);
                // TransactionDate is always shown. ValueDate is shown only when set, using the
                // same date format.
                NotificationString = NotificationString + OTWB.B(2968456) + _WsJalraviaAccountStmtTrans.TransactionDate.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.ValueDate != null) NotificationString = NotificationString + OTWB.B(2969197) + _WsJalraviaAccountStmtTrans.ValueDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Debit and credit amounts are each optional. For example, a record with only
                // CrAmount set produces a credit line and no debit line, and the same applies to
                // the two balances below.
                if (_WsJalraviaAccountStmtTrans.DrAmount !=null) NotificationString = NotificationString + OTWB.B(3026546) + _WsJalraviaAccountStmtTrans.DrAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.CrAmount != null) NotificationString = NotificationString + OTWB.B(3026569) + _WsJalraviaAccountStmtTrans.CrAmount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // Narration and TransactionType are appended without a null check, unlike the
                // optional fields around them.
                NotificationString = NotificationString + OTWB.B(2969249) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.Narration) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3026592) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.TransactionType) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.DrBalanceAfterTransaction != null) NotificationString = NotificationString + OTWB.B(3026629) + _WsJalraviaAccountStmtTrans.DrBalanceAfterTransaction.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.CrBalanceAfterTransaction != null) NotificationString = NotificationString + OTWB.B(3026690) + _WsJalraviaAccountStmtTrans.CrBalanceAfterTransaction.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The counterparty details (sort code, account number, email and phone lists, bank
                // ID and account key) are each added only when present.
                if (_WsJalraviaAccountStmtTrans.TransPartyBankSortcode != null) NotificationString = NotificationString + OTWB.B(3025015) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.TransPartyBankSortcode) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.TransPartyBankAccountNumber != null) NotificationString = NotificationString + OTWB.B(3025070) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.TransPartyBankAccountNumber) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.TransPartyEmailCsv != null) NotificationString = NotificationString + OTWB.B(3025137) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.TransPartyEmailCsv) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.TransPartyPhoneCsv != null) NotificationString = NotificationString + OTWB.B(3025184) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.TransPartyPhoneCsv) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.BankUniqueID != null) NotificationString = NotificationString + OTWB.B(3025231) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.BankUniqueID) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.TransPartyBankAccountFK != null) NotificationString = NotificationString + OTWB.B(3025264) + _WsJalraviaAccountStmtTrans.TransPartyBankAccountFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_WsJalraviaAccountStmtTrans.SysRef != null) NotificationString = NotificationString + OTWB.B(2951187) + HttpUtility.HtmlEncode(_WsJalraviaAccountStmtTrans.SysRef) + OTWB.B(1490130);

                _CEO_Email = _RequesterEmail;
                string _CEO_Phone = await CommonBusinessLogic.GetUserEmail();
                // Same mail call as in the statement method. Only the subject suffix,
                // OTWB.B(3088177), differs, so the two notification types can be told apart.
                await Utils.SendMail(_CEO_Email, _CEO_Phone, "", "", NotificationString, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3088177), true, "", Array.Empty<string>());

                _CEO_Email = null;
                _CEO_Phone = null;
                NotificationString = null;
            }

            if (_RequesterPhone != "")
            {
                await Utils.SendSMS(_RequesterPhone, OTWB.B(3088224) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        /// <summary>
        /// Notifies about a QR payment record. The body always includes the amount, paying card,
        /// transaction date, stored PIN field and expiry days, and adds receiver, QR, fee, notes
        /// and PIN-attempt details only when set.
        /// </summary>
        public async Task SendNfcPaymentQrNotificationAsync(NfcPaymentQr _NfcPaymentQr, Utils.CrudAction _crudAction, string _LinkToUse, bool IsEmail)
        {
            string _ClientName, _RequesterEmail = "", _RequesterPhone = "";
            _ClientName = Utils.GetClientName();

            (_RequesterEmail, _RequesterPhone) = await Utils.GetEmailSmsAddress(_NfcPaymentQr._TableName, _NfcPaymentQr.EntryID, _RequesterEmail, _RequesterPhone);

            if (_RequesterEmail != "")
            {
                string NotificationString = "", _CEO_Email;



                NotificationString = OTWB.B(3088561);

                NotificationString = NotificationString + OTWB.B(2951020) + _NfcPaymentQr.EntryID.ToString() + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Create) NotificationString = NotificationString + OTWB.B(2951041) + HttpUtility.HtmlEncode(_NfcPaymentQr.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Edit) NotificationString = NotificationString + OTWB.B(2951066) + HttpUtility.HtmlEncode(_NfcPaymentQr.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Delete) NotificationString = NotificationString + OTWB.B(2951089) + HttpUtility.HtmlEncode(_NfcPaymentQr.UpdatedBy.ToString()) + OTWB.B(1490130);
                // Amount is non-nullable, so it is formatted directly with the amount format,
                // without going through .Value.
                NotificationString = NotificationString + OTWB.B(2953101) + _NfcPaymentQr.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3088703) + _NfcPaymentQr.PayingCardFK.ToString() + OTWB.B(1490130);
                // TransDate uses the format key 2954571, the same one used below for DateReceived
                // and LastPinAttempt.
                NotificationString = NotificationString + OTWB.B(2952318) + _NfcPaymentQr.TransDate.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3088730) + HttpUtility.HtmlEncode(_NfcPaymentQr.EncryptedCardPIN) + OTWB.B(1490130);
                if (_NfcPaymentQr.ReceivingEmail != null) NotificationString = NotificationString + OTWB.B(3088771) + HttpUtility.HtmlEncode(_NfcPaymentQr.ReceivingEmail) + OTWB.B(1490130);
                if (_NfcPaymentQr.ReceivingPhone != null) NotificationString = NotificationString + OTWB.B(3088806) + HttpUtility.HtmlEncode(_NfcPaymentQr.ReceivingPhone.ToString()) + OTWB.B(1490130);
                if (_NfcPaymentQr.ReceivingCardFK != null) NotificationString = NotificationString + OTWB.B(3088841) + _NfcPaymentQr.ReceivingCardFK.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // ExpiryDays is concatenated with its default string conversion rather than with a
                // format key like the other numbers.
                NotificationString = NotificationString + OTWB.B(3088874) + _NfcPaymentQr.ExpiryDays + OTWB.B(1490130);
                if (_NfcPaymentQr.QrCode != null) NotificationString = NotificationString + OTWB.B(2979969) + HttpUtility.HtmlEncode(_NfcPaymentQr.QrCode) + OTWB.B(1490130);
                if (_NfcPaymentQr.DateReceived != null) NotificationString = NotificationString + OTWB.B(3088901) + _NfcPaymentQr.DateReceived.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                if (_NfcPaymentQr.Fee != null) NotificationString = NotificationString + OTWB.B(3029421) + _NfcPaymentQr.Fee.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_NfcPaymentQr.Notes != null) NotificationString = NotificationString + OTWB.B(2953118) + HttpUtility.HtmlEncode(_NfcPaymentQr.Notes) + OTWB.B(1490130);
                // PinCount and LastPinAttempt are added together only if both are set. Each is
                // checked on its own, so either can appear alone.
                if (_NfcPaymentQr.PinCount != null) NotificationString = NotificationString + OTWB.B(3088932) + _NfcPaymentQr.PinCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                if (_NfcPaymentQr.LastPinAttempt != null) NotificationString = NotificationString + OTWB.B(3088955) + _NfcPaymentQr.LastPinAttempt.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                if (_NfcPaymentQr.SysRef != null) NotificationString = NotificationString + OTWB.B(2951187) + HttpUtility.HtmlEncode(_NfcPaymentQr.SysRef) + OTWB.B(1490130);

                _CEO_Email = _RequesterEmail;
                string _CEO_Phone = await CommonBusinessLogic.GetUserEmail();
                // Awaited like the other mail sends. A failure here skips the SMS that follows.
                await Utils.SendMail(_CEO_Email, _CEO_Phone, "", "", NotificationString, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3088992), true, "", Array.Empty<string>());

                _CEO_Email = null;
                _CEO_Phone = null;
                NotificationString = null;
            }

            if (_RequesterPhone != "")
            {
                // The SMS is sent only when a phone was found, independently of whether a mail
                // went out.
                await Utils.SendSMS(_RequesterPhone, OTWB.B(3089019) + _ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Notifies about a service fee charged against a row of another table. The fee is
        /// identified by SourceTable and SourceTableFK. Unlike the other methods, it sends no SMS
        /// and does not wait for the mail.
        /// </summary>
        public async Task SendCustomerServiceFeeNotificationAsync(CustomerServiceFee _CustomerServiceFee, Utils.CrudAction _crudAction, string _LinkToUse, bool IsEmail)
        {
            string _ClientName, _RequesterEmail = "", _RequesterPhone = "";
            _ClientName = Utils.GetClientName();

            (_RequesterEmail, _RequesterPhone) = await Utils.GetEmailSmsAddress(_CustomerServiceFee._TableName, _CustomerServiceFee.EntryID, _RequesterEmail, _RequesterPhone);

            // Entered when either address is non-empty. Only a mail is sent below, so if only a
            // phone was found, the first mail address passed is the empty string.
            if (_RequesterEmail != "" || _RequesterPhone != "")
            {
                string NotificationString = "", MailSubject = "", _CEO_Email;

                // MailSubject is assigned here, but the subject passed to SendMail is built
                // separately in the call below.
                MailSubject = OTWB.B(3089055);

                // Unlike the other methods, the body has no opening fragment and starts directly
                // with the entry-ID line.
                NotificationString = NotificationString + OTWB.B(2951020) + _CustomerServiceFee.EntryID.ToString() + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Create) NotificationString = NotificationString + OTWB.B(2951041) + HttpUtility.HtmlEncode(_CustomerServiceFee.CreatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Edit) NotificationString = NotificationString + OTWB.B(2951066) + HttpUtility.HtmlEncode(_CustomerServiceFee.UpdatedBy.ToString()) + OTWB.B(1490130);
                if (_crudAction == Utils.CrudAction.Delete) NotificationString = NotificationString + OTWB.B(2951089) + HttpUtility.HtmlEncode(_CustomerServiceFee.UpdatedBy.ToString()) + OTWB.B(1490130);
                
                // SourceTable and Description are free text and pass through HtmlEncode.
                // SourceTableFK is a key and is appended as is.
                NotificationString = NotificationString + OTWB.B(3089139) + HttpUtility.HtmlEncode(_CustomerServiceFee.SourceTable) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3089160) + _CustomerServiceFee.SourceTableFK.ToString() + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(3089181) + HttpUtility.HtmlEncode(_CustomerServiceFee.Description) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(2953704) + _CustomerServiceFee.Date.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                NotificationString = NotificationString + OTWB.B(2953800) + _CustomerServiceFee.Amount.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // The null-conditional call yields null when CustconfigServiceTypeFK is unset, and
                // concatenating null adds nothing. The label and closing fragment still appear,
                // with an empty value between them.
                NotificationString = NotificationString + OTWB.B(2953806) + _CustomerServiceFee.CustconfigServiceTypeFK?.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // SysRef is appended here without a null check. The other methods add it only when
                // set.
                NotificationString = NotificationString + OTWB.B(2951187) + HttpUtility.HtmlEncode(_CustomerServiceFee.SysRef) + OTWB.B(1490130);

                _CEO_Email = _RequesterEmail;
                string _CEO_Phone = await CommonBusinessLogic.GetUserEmail();
                // The task is discarded instead of awaited. This method returns without waiting
                // for the send to finish, and an exception from SendMail does not reach this
                // method's caller.
                _ = Utils.SendMail(_CEO_Email, _CEO_Phone, "", "", NotificationString, OTWB.B(1490557) + _ClientName.ToUpper() + OTWB.B(3089222), true, "", Array.Empty<string>());

                _CEO_Email = null;
                _CEO_Phone = null;
                NotificationString = null;
            }

        }
    }
}
