/*
 * For each of four record kinds (account balance, account statement, statement transaction and
 * sent chat), looks up where notifications for that record should go, then sends an HTML email
 * listing the record's fields and a short SMS. Recipients come from Utils.GetEmailSmsAddress,
 * keyed by the entity's _TableName and EntryID, and the email and SMS branches are checked
 * independently, so a record may get either, both or neither. The sender address comes from
 * CommonBusinessLogic.GetUserEmail on every email. NotifySentChat differs from the other three by
 * appending a download link per attachment and building its subject from the caller's
 * subjectPrefix instead of fixed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Emails and texts a summary of one balance record. Nothing is sent unless the address
        /// lookup returns a non-empty value for that channel.
        /// </summary>
        public static async Task NotifyWsAccessAccountBalance(WsAccessAccountBalance entity, Utils.CrudAction crudAction, string subjectPrefix, bool flag)
        {
            // Read once and reused by both the email subject, where it is upper-cased, and the SMS
            // text, where it keeps its casing.
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsAddress = string.Empty;
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
            // Email is gated only on the email address; the SMS check further down runs whether or
            // not this branch ran.
            if (emailAddress != string.Empty)
            {
                string _Body = "WsAccessAccountBalance details - ";
                // The body is one concatenation of "Name = value<br />" lines. Optional fields
                // appear only when they are non-null or have a value, so absent data leaves no
                // empty line. Exactly one audit line is chosen by crudAction: Create, Edit or
                // Delete, and any other action adds none. Text fields pass through
                // WebUtility.HtmlEncode, so characters such as < and & become entities and cannot
                // alter the email's markup. Dates print as two-digit day and month, four-digit
                // year and 24-hour time.
                _Body = _Body +
                    "EntryID = " + entity.EntryID + "<br />" +
                    ((crudAction == Utils.CrudAction.Create) ? "CreatedBy = " + entity.CreatedBy.ToString() + "<br />" : "") +
                    ((crudAction == Utils.CrudAction.Edit) ? "UpdatedBy = " + entity.UpdatedBy.ToString() + "<br />" : "") +
                    ((crudAction == Utils.CrudAction.Delete) ? "DeletedBy = " + entity.UpdatedBy.ToString() + "<br />" : "") +
                    "WsAccessAuthorizationTokenFK = " + entity.WsAccessAuthorizationTokenFK.ToString() + "<br />" +
                    ((entity.BatchId != null) ? "BatchId = " + WebUtility.HtmlEncode(entity.BatchId) + "<br />" : "") +
                    "CustomerBankAccountFK = " + entity.CustomerBankAccountFK.ToString() + "<br />" +
                    "RequestDate = " + entity.RequestDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    ((entity.ResponseDate.HasValue) ? "ResponseDate = " + entity.ResponseDate.Value.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" : "") +
                    ((entity.Ccy != null) ? "Ccy = " + WebUtility.HtmlEncode(entity.Ccy) + "<br />" : "") +
                    ((entity.AccountNumber != null) ? "AccountNumber = " + WebUtility.HtmlEncode(entity.AccountNumber) + "<br />" : "") +
                    ((entity.BankSortcode != null) ? "BankSortcode = " + WebUtility.HtmlEncode(entity.BankSortcode) + "<br />" : "") +
                    ((entity.DrAvailBal.HasValue) ? "DrAvailBal = " + entity.DrAvailBal.Value.ToString("N") + "<br />" : "") +
                    ((entity.CrAvailBal.HasValue) ? "CrAvailBal = " + entity.CrAvailBal.Value.ToString("N") + "<br />" : "") +
                    ((entity.TraceID.HasValue) ? "TraceID = " + entity.TraceID.Value.ToString("N") + "<br />" : "") +
                    ((entity.Hash != null) ? "Hash = " + WebUtility.HtmlEncode(entity.Hash) + "<br />" : "") +
                    ((entity.SessionId.HasValue) ? "SessionId = " + entity.SessionId.Value.ToString("N") + "<br />" : "") +
                    ((entity.ResponseCode != null) ? "ResponseCode = " + WebUtility.HtmlEncode(entity.ResponseCode) + "<br />" : "") +
                    ((entity.ResponseMsg != null) ? "ResponseMsg = " + WebUtility.HtmlEncode(entity.ResponseMsg) + "<br />" : "") +
                    ((entity.ResponseDesc != null) ? "ResponseDesc = " + WebUtility.HtmlEncode(entity.ResponseDesc) + "<br />" : "") +
                    ((entity.SysRef != null) ? "SysRef = " + WebUtility.HtmlEncode(entity.SysRef) + "<br />" : "") +
                    ((entity.DrBookBal.HasValue) ? "DrBookBal = " + entity.DrBookBal.Value.ToString("N") + "<br />" : "") +
                    ((entity.CrBookBal.HasValue) ? "CrBookBal = " + entity.CrBookBal.Value.ToString("N") + "<br />" : "") +
                    "";
                string _ToAdd = emailAddress;
                // The sender is looked up per call rather than fixed, so each notification goes
                // out under the current user's address.
                string _FromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is fixed text plus the upper-cased client name, so the caller's
                // subjectPrefix has no effect on this subject.
                await Utils.SendMail(_ToAdd, _FromEmail, "", "", _Body, "" + "NEW SPH ACCOUNT INFO RECEIVED from " + clientName.ToUpper() + ",  @S=STANDARD_BANKING." + "", true);
                _ToAdd = null;
                _FromEmail = null;
                _Body = null;
            }
            // The SMS reuses the subject text with the client name in its original casing; the
            // remaining SendSMS arguments are constants.
            if (smsAddress != string.Empty)
            {
                await Utils.SendSMS(smsAddress, "" + "NEW SPH ACCOUNT INFO RECEIVED from " + clientName + ",  @S=STANDARD_BANKING." + "", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Emails and texts a summary of one statement request, following the same lookup, body and
        /// send pattern as the balance notification.
        /// </summary>
        public static async Task NotifyWsAccessAccountStmt(WsAccessAccountStmt entity, Utils.CrudAction crudAction, string subjectPrefix, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsAddress = string.Empty;
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
            if (emailAddress != string.Empty)
            {
                string _Body = "WsAccessAccountStmt details - ";
                // Unlike the balance body, AccountNumber, StartDate, EndDate and RequestDate are
                // written unconditionally, so these are treated as always present on a statement.
                // The optional response fields are still skipped when null.
                _Body = _Body +
                    "EntryID = " + entity.EntryID + "<br />" +
                    ((crudAction == Utils.CrudAction.Create) ? "CreatedBy = " + entity.CreatedBy.ToString() + "<br />" : "") +
                    ((crudAction == Utils.CrudAction.Edit) ? "UpdatedBy = " + entity.UpdatedBy.ToString() + "<br />" : "") +
                    ((crudAction == Utils.CrudAction.Delete) ? "DeletedBy = " + entity.UpdatedBy.ToString() + "<br />" : "") +
                    "WsAccessAuthorizationTokenFK = " + entity.WsAccessAuthorizationTokenFK.ToString() + "<br />" +
                    ((entity.BatchId != null) ? "BatchId = " + WebUtility.HtmlEncode(entity.BatchId) + "<br />" : "") +
                    "CustomerBankAccountFK = " + entity.CustomerBankAccountFK.ToString() + "<br />" +
                    "AccountNumber = " + WebUtility.HtmlEncode(entity.AccountNumber) + "<br />" +
                    "StartDate = " + entity.StartDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    "EndDate = " + entity.EndDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    ((entity.TraceID.HasValue) ? "TraceID = " + entity.TraceID.Value.ToString("N") + "<br />" : "") +
                    ((entity.Hash != null) ? "Hash = " + WebUtility.HtmlEncode(entity.Hash) + "<br />" : "") +
                    "RequestDate = " + entity.RequestDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    ((entity.ResponseCode != null) ? "ResponseCode = " + WebUtility.HtmlEncode(entity.ResponseCode) + "<br />" : "") +
                    ((entity.ResponseMsg != null) ? "ResponseMsg = " + WebUtility.HtmlEncode(entity.ResponseMsg) + "<br />" : "") +
                    ((entity.ResponseDesc != null) ? "ResponseDesc = " + WebUtility.HtmlEncode(entity.ResponseDesc) + "<br />" : "") +
                    ((entity.SysRef != null) ? "SysRef = " + WebUtility.HtmlEncode(entity.SysRef) + "<br />" : "") +
                    "";
                string _ToAdd = emailAddress;
                string _FromEmail = await CommonBusinessLogic.GetUserEmail();
                // Uses the same fixed subject as the balance notification, so the two kinds cannot
                // be told apart by subject alone.
                await Utils.SendMail(_ToAdd, _FromEmail, "", "", _Body, "" + "NEW SPH ACCOUNT INFO RECEIVED from " + clientName.ToUpper() + ",  @S=STANDARD_BANKING." + "", true);
                _ToAdd = null;
                _FromEmail = null;
                _Body = null;
            }
            if (smsAddress != string.Empty)
            {
                await Utils.SendSMS(smsAddress, "" + "NEW SPH ACCOUNT INFO RECEIVED from " + clientName + ",  @S=STANDARD_BANKING." + "", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Emails and texts a summary of one statement transaction, linked to its statement through
        /// WsAccessAccountStmtFK.
        /// </summary>
        public static async Task NotifyWsAccessAccountStmtTrans(WsAccessAccountStmtTrans entity, Utils.CrudAction crudAction, string subjectPrefix, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsAddress = string.Empty;
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
            if (emailAddress != string.Empty)
            {
                string _Body = "WsAccessAccountStmtTrans details - ";
                // The reference, amount, debit/credit indicator, narration and both dates are
                // always written. The counterparty details and the balance fields appear only when
                // present. Amounts use the "N" format, which groups digits and shows decimals by
                // the current culture, for example 1234.5 as 1,234.50 under an English culture.
                _Body = _Body +
                    "EntryID = " + entity.EntryID + "<br />" +
                    ((crudAction == Utils.CrudAction.Create) ? "CreatedBy = " + entity.CreatedBy.ToString() + "<br />" : "") +
                    ((crudAction == Utils.CrudAction.Edit) ? "UpdatedBy = " + entity.UpdatedBy.ToString() + "<br />" : "") +
                    ((crudAction == Utils.CrudAction.Delete) ? "DeletedBy = " + entity.UpdatedBy.ToString() + "<br />" : "") +
                    "WsAccessAccountStmtFK = " + entity.WsAccessAccountStmtFK.ToString() + "<br />" +
                    "TrnRefNo = " + WebUtility.HtmlEncode(entity.TrnRefNo) + "<br />" +
                    "TranAmount = " + entity.TranAmount.ToString("N") + "<br />" +
                    "DrCrInd = " + WebUtility.HtmlEncode(entity.DrCrInd) + "<br />" +
                    "TranNarration = " + WebUtility.HtmlEncode(entity.TranNarration) + "<br />" +
                    "PostedDate = " + entity.PostedDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    "ValueDate = " + entity.ValueDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    ((entity.DrAvailableBalance.HasValue) ? "DrAvailableBalance = " + entity.DrAvailableBalance.Value.ToString("N") + "<br />" : "") +
                    ((entity.TransPartyBankSortcode != null) ? "TransPartyBankSortcode = " + WebUtility.HtmlEncode(entity.TransPartyBankSortcode) + "<br />" : "") +
                    ((entity.TransPartyBankAccountNumber != null) ? "TransPartyBankAccountNumber = " + WebUtility.HtmlEncode(entity.TransPartyBankAccountNumber) + "<br />" : "") +
                    ((entity.TransPartyEmailCsv != null) ? "TransPartyEmailCsv = " + WebUtility.HtmlEncode(entity.TransPartyEmailCsv) + "<br />" : "") +
                    ((entity.TransPartyPhoneCsv != null) ? "TransPartyPhoneCsv = " + WebUtility.HtmlEncode(entity.TransPartyPhoneCsv) + "<br />" : "") +
                    ((entity.SysRef != null) ? "SysRef = " + WebUtility.HtmlEncode(entity.SysRef) + "<br />" : "") +
                    ((entity.BankUniqueID != null) ? "BankUniqueID = " + WebUtility.HtmlEncode(entity.BankUniqueID) + "<br />" : "") +
                    ((entity.TransPartyBankAccountFK.HasValue) ? "TransPartyBankAccountFK = " + entity.TransPartyBankAccountFK.Value.ToString("N") + "<br />" : "") +
                    ((entity.DrAcctOpeningBalance.HasValue) ? "DrAcctOpeningBalance = " + entity.DrAcctOpeningBalance.Value.ToString("N") + "<br />" : "") +
                    ((entity.CrAcctOpeningBalance.HasValue) ? "CrAcctOpeningBalance = " + entity.CrAcctOpeningBalance.Value.ToString("N") + "<br />" : "") +
                    ((entity.CrAvailableBalance.HasValue) ? "CrAvailableBalance = " + entity.CrAvailableBalance.Value.ToString("N") + "<br />" : "") +
                    ((entity.DrClosingBalance.HasValue) ? "DrClosingBalance = " + entity.DrClosingBalance.Value.ToString("N") + "<br />" : "") +
                    ((entity.CrClosingBalance.HasValue) ? "CrClosingBalance = " + entity.CrClosingBalance.Value.ToString("N") + "<br />" : "") +
                    "";
                string _ToAdd = emailAddress;
                string _FromEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_ToAdd, _FromEmail, "", "", _Body, "" + "NEW SPH ACCOUNT INFO RECEIVED from " + clientName.ToUpper() + ",  @S=STANDARD_BANKING." + "", true);
                _ToAdd = null;
                _FromEmail = null;
                _Body = null;
            }
            // As in the other methods, the SMS is sent even when no email address was found.
            if (smsAddress != string.Empty)
            {
                await Utils.SendSMS(smsAddress, "" + "NEW SPH ACCOUNT INFO RECEIVED from " + clientName + ",  @S=STANDARD_BANKING." + "", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Emails and texts a summary of one sent chat message, including a download link for each
        /// attachment. The subject comes from subjectPrefix followed by the client name.
        /// </summary>
        public static async Task NotifySentChat(SentChat entity, Utils.CrudAction crudAction, string subjectPrefix, bool flag)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = string.Empty;
            string smsAddress = string.Empty;
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);
            if (emailAddress != string.Empty)
            {
                // Attachments are fetched only inside the email branch, so an SMS-only recipient
                // triggers no attachment lookup.
                ICollection<SentChatAttachment> attachments = null;
                // GKLB is awaited with the null collection, 1, int.MaxValue, the chat's EntryID
                // and null, and its result replaces the local. The code then reads Count and
                // enumerates that result.
                attachments = await GKLB(attachments, 1, int.MaxValue, entity.EntryID, null);
                string attachmentsHtml = "";
                string attachmentTitle = "";
                string attachmentHeader = "";
                string attachmentFooter = "";
                // With no attachments, attachmentsHtml stays empty and the body ends after
                // ReceivedIDFK.
                if (attachments.Count > 0)
                {
                    // The explicit enumerator with try/finally behaves like a foreach: the
                    // enumerator is disposed even if building a link throws partway through the
                    // list.
                    IEnumerator<SentChatAttachment> attachmentEnumerator = attachments.GetEnumerator();
                    try
                    {
                        while (attachmentEnumerator.MoveNext())
                        {
                            SentChatAttachment attachment = attachmentEnumerator.Current;
                            string attachmentDescription = "";
                            string downloadLink = "";
                            // A link is built only when UploadedFile is not the empty string.
                            // Otherwise the anchor is still written but with an empty href.
                            if (attachment.UploadedFile != "")
                            {
                                // The link is built from the parent chat's table name together
                                // with the attachment's own EntryID, not the chat's EntryID.
                                downloadLink = MyPageUtility.GetSelectFileUploadExternalLink(entity._TableName, attachment.EntryID, true);
                            }
                            attachmentDescription = "";
                            // Each attachment gets its own one-row, three-cell table, so two
                            // attachments produce two consecutive tables rather than two rows in
                            // one.
                            attachmentsHtml = attachmentsHtml + "<table><tr><td style=\"padding:5px;\">" + attachmentTitle + "</td><td style=\"padding:5px;\">" + attachmentDescription + "</td><td style=\"padding:5px;\">" + "<a target=\"_blank\" href=\"" + downloadLink + "\">Download</a>" + "</td></tr></table>";
                        }
                    }
                    finally
                    {
                        attachmentEnumerator?.Dispose();
                    }
                }
                // The header includes the action's enum name, followed by two line breaks, ahead
                // of the HTML field lines.
                string _Body = "SentChat details - " + crudAction + Environment.NewLine + Environment.NewLine;
                _Body = _Body +
                    "EntryID = " + entity.EntryID + "<br />";
                if (crudAction != Utils.CrudAction.Create)
                    _Body = _Body + "UpdatedBy = " + entity.UpdatedBy.ToString() + "<br />";
                if (crudAction != Utils.CrudAction.Edit)
                    _Body = _Body + "CreatedBy = " + entity.CreatedBy.ToString() + "<br />";
                if (crudAction != Utils.CrudAction.Delete)
                    _Body = _Body + "DeletedBy = " + entity.UpdatedBy.ToString() + "<br />";
                // These fields are written unconditionally, with every text field HTML-encoded.
                // The attachment tables are appended after them, wrapped by the header and footer
                // strings.
                _Body = _Body +
                    "MessageSendIDFK = " + entity.MessageSendIDFK.ToString() + "<br />" +
                    "SentDate = " + entity.SentDate.ToString("dd-MM-yyyy HH:mm:ss") + "<br />" +
                    "SenderName = " + WebUtility.HtmlEncode(entity.SenderName) + "<br />" +
                    "SenderEmail = " + WebUtility.HtmlEncode(entity.SenderEmail) + "<br />" +
                    "SenderMobile = " + WebUtility.HtmlEncode(entity.SenderMobile) + "<br />" +
                    "IPAddressFrom = " + WebUtility.HtmlEncode(entity.IPAddressFrom) + "<br />" +
                    "Subject = " + WebUtility.HtmlEncode(entity.Subject) + "<br />" +
                    "Description = " + WebUtility.HtmlEncode(entity.Description) + "<br />" +
                    "ReceivedIDFK = " + entity.ReceivedIDFK.ToString() + "<br />" +
                    attachmentHeader + attachmentsHtml + attachmentFooter +
                    "";
                string _ToAdd = emailAddress;
                string _FromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is subjectPrefix followed directly by the upper-cased client name,
                // with no separator added. For example, prefix "Chat from " and client "west" give
                // "Chat from WEST,  @S=STANDARD_BANKING.".
                await Utils.SendMail(_ToAdd, _FromEmail, "", "", _Body, "" + subjectPrefix + "" + clientName.ToUpper() + ",  @S=STANDARD_BANKING." + "", true);
                _ToAdd = null;
                _FromEmail = null;
                _Body = null;
            }
            if (smsAddress != string.Empty)
            {
                // The SMS text is the same subjectPrefix-based text, with the client name left in
                // its original casing.
                await Utils.SendSMS(smsAddress, "" + subjectPrefix + "" + clientName + ",  @S=STANDARD_BANKING." + "", "", "9421", "", "");
            }
        }
    }
}
