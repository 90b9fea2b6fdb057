/*
 * Sends email and SMS notices when remittance-gateway records for merchant additions and bank
 * enquiries are created, edited or deleted. Each Notify method first asks Utils.GetEmailSmsAddress
 * for recipients keyed by the record's table name and EntryID. If an email address comes back, it
 * builds an HTML body one labelled field per line and mails it with the current user's email as
 * the second SendMail argument. Separately, if an SMS recipient comes back, it texts a short
 * comma-joined tag and client name. The AccessLog methods take the same record-and-action pair and
 * switch on the action, with every case ending at once.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Threading.Tasks;

using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System.Security.Policy;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Reports one WsRmtAddMerchantIn record. The caller must pass the action that was just
        /// performed, because the action decides which actor line appears.
        /// </summary>
        public async Task WsRmtAddMerchantInNotify(WsRmtAddMerchantIn _addMerchantIn, Utils.CrudAction Action)
        {
            string _clientName = Utils.GetClientName();
            string _ToAddress = "";
            // Both recipients start as empty strings and are passed in, then overwritten by the
            // returned tuple. An empty string on either side turns that channel off.
            string _ToSms = "";
            (_ToAddress, _ToSms) = await Utils.GetEmailSmsAddress(_addMerchantIn._TableName, _addMerchantIn.EntryID, _ToAddress, _ToSms);

            // An empty address skips the whole email branch. SMS is still checked below.
            if (_ToAddress != "")
            {
                string _emailMsgCorporateInfo, _emailTo, _userEmail;

                switch (Action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                // The body is plain string concatenation. Each field is a bold label, its value
                // and a <br/>, so every field shows on its own line in the mail client.
                _emailMsgCorporateInfo = $"<h4 style='margin:0px;margin-top:10px'>AddMerchantInEntry:</h4>";
                _emailMsgCorporateInfo += $"<b>EntryID:</b> {_addMerchantIn.EntryID}<br/>";
                // Exactly one of these three lines matches the action. Delete reports UpdatedBy,
                // so whoever deletes must be written to UpdatedBy before this is called, or the
                // mail shows the last editor.
                if (Action == Utils.CrudAction.Create) _emailMsgCorporateInfo += $"<b>Created By:</b> {_addMerchantIn.CreatedBy}<br/>";
                if (Action == Utils.CrudAction.Edit) _emailMsgCorporateInfo += $"<b>Updated By:</b> {_addMerchantIn.UpdatedBy}<br/>";
                if (Action == Utils.CrudAction.Delete) _emailMsgCorporateInfo += $"<b>Deleted By:</b> {_addMerchantIn.UpdatedBy}<br/>";
                _emailMsgCorporateInfo += $"<b>AddMerchantEntry:</b> {_addMerchantIn.WsRmtAddMerchantHdrFK}<br/>";
                _emailMsgCorporateInfo += $"<b>merchantId:</b> {_addMerchantIn.merchantId}<br/>";
                _emailMsgCorporateInfo += $"<b>merchantName:</b> {_addMerchantIn.merchantName}<br/>";
                _emailMsgCorporateInfo += $"<b>merchantCat:</b> {_addMerchantIn.merchantCat}<br/>";
                // The date is printed only when one is present. It uses a zero-padded, 24-hour
                // year-month-day hour:minute:second format, independent of culture date patterns.
                if (_addMerchantIn.DatePosted.HasValue) _emailMsgCorporateInfo += $"<b>DatePosted:</b> {_addMerchantIn.DatePosted.Value.ToString("yyyy-MM-dd HH:mm:ss")}<br/>";
                // Nullable reference fields are left out when null. Non-nullable ones such as
                // MerchantFK are always printed, even when they hold a default value.
                if (_addMerchantIn.TransactionId != null) _emailMsgCorporateInfo += $"<b>TransactionId:</b> {_addMerchantIn.TransactionId}<br/>";
                _emailMsgCorporateInfo += $"<b>MerchantFK:</b> {_addMerchantIn.MerchantFK}<br/>";
                if (_addMerchantIn.SysRef != null) _emailMsgCorporateInfo += $"<b>SysRef:</b> {_addMerchantIn.SysRef}<br/>";

                _emailTo = _ToAddress;
                // The user email is fetched only when a mail will actually be sent. This avoids
                // the lookup when no recipient is configured.
                _userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject wraps the uppercased client name in brackets before a fixed tag. For
                // example, a client name "demo" gives "[DEMO] WsRmtAddMerchantIn".
                await Utils.SendMail(_emailTo, _userEmail, string.Empty, string.Empty, _emailMsgCorporateInfo, $"[{_clientName.ToUpper()}] WsRmtAddMerchantIn", true, string.Empty, new string[] { });

                _emailTo = null;
                _userEmail = null;
                _emailMsgCorporateInfo = null;
            }

            // This check is independent of the email branch. A record with only an SMS recipient
            // still gets a text, and one with both gets two notices.
            if (_ToSms != "")
            {
                // The message is the fixed tag and client name joined by a comma with no space,
                // for example "WsRmtAddMerchantIn,demo". No record fields go into the text.
                await Utils.SendSMS(_ToSms, $"WsRmtAddMerchantIn,{_clientName}", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Takes the same record-and-action pair as the Notify methods. No case of its switch does
        /// anything.
        /// </summary>
        public async Task WsRmtAddMerchantOutAccessLog(WsRmtAddMerchantOut _addMerchantOut, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Same recipient lookup and two-channel flow as the inbound notice, but for the response
        /// side of a merchant addition.
        /// </summary>
        public async Task WsRmtAddMerchantOutNotify(WsRmtAddMerchantOut _addMerchantOut, Utils.CrudAction Action)
        {
            string _clientName = Utils.GetClientName();
            string _ToAddress = "";
            string _ToSms = "";
            (_ToAddress, _ToSms) = await Utils.GetEmailSmsAddress(_addMerchantOut._TableName, _addMerchantOut.EntryID, _ToAddress, _ToSms);

            if (_ToAddress != "")
            {
                string _emailMsgCorporateInfo, _emailTo, _userEmail;

                switch (Action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                // Only the heading, the fields and the subject tag differ from the other Notify
                // methods. The recipient lookup and send order are the same.
                _emailMsgCorporateInfo = $"<h4 style='margin:0px;margin-top:10px'>BankEnquiryEntry:</h4>";
                _emailMsgCorporateInfo += $"<b>EntryID:</b> {_addMerchantOut.EntryID}<br/>";
                if (Action == Utils.CrudAction.Create) _emailMsgCorporateInfo += $"<b>Created By:</b> {_addMerchantOut.CreatedBy}<br/>";
                if (Action == Utils.CrudAction.Edit) _emailMsgCorporateInfo += $"<b>Updated By:</b> {_addMerchantOut.UpdatedBy}<br/>";
                if (Action == Utils.CrudAction.Delete) _emailMsgCorporateInfo += $"<b>Deleted By:</b> {_addMerchantOut.UpdatedBy}<br/>";
                // Links this response to its merchant-add header record through the foreign key.
                _emailMsgCorporateInfo += $"<b>AddMerchantEntry:</b> {_addMerchantOut.WsRmtAddMerchantHdrFK}<br/>";
                _emailMsgCorporateInfo += $"<b>merchantId:</b> {_addMerchantOut.merchantId}<br/>";
                // The response status, IDs, code and description are always printed. Null values
                // appear as an empty value after the label.
                _emailMsgCorporateInfo += $"<b>merchantStatus:</b> {_addMerchantOut.merchantStatus}<br/>";
                _emailMsgCorporateInfo += $"<b>responseId:</b> {_addMerchantOut.responseId}<br/>";
                _emailMsgCorporateInfo += $"<b>responseCode:</b> {_addMerchantOut.responseCode}<br/>";
                _emailMsgCorporateInfo += $"<b>status:</b> {_addMerchantOut.status}<br/>";
                _emailMsgCorporateInfo += $"<b>responseDescription:</b> {_addMerchantOut.responseDescription}<br/>";
                if (_addMerchantOut.SysRef != null) _emailMsgCorporateInfo += $"<b>SysRef:</b> {_addMerchantOut.SysRef}<br/>";

                _emailTo = _ToAddress;
                _userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject and SMS tag are "WsRmtAddMerchant", not the class name. So inbound
                // and outbound notices for one merchant are told apart by subject.
                await Utils.SendMail(_emailTo, _userEmail, string.Empty, string.Empty, _emailMsgCorporateInfo, $"[{_clientName.ToUpper()}] WsRmtAddMerchant", true, string.Empty, new string[] { });

                _emailTo = null;
                _userEmail = null;
                _emailMsgCorporateInfo = null;
            }

            if (_ToSms != "")
            {
                await Utils.SendSMS(_ToSms, $"WsRmtAddMerchant,{_clientName}", "", "9421", "", "");
            }
        }


        /// <summary>
        /// Branches on the action for a bank-enquiry header. Every case ends immediately.
        /// </summary>
        public async Task WsRmtBankEnquiryHdrAccessLog(WsRmtBankEnquiryHdr _bankEnquiryHdr, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Reports a bank-enquiry header. Its body lists the gateway function link, the request
        /// identifiers and the sender, not posting or transaction data.
        /// </summary>
        public async Task WsRmtBankEnquiryHdrNotify(WsRmtBankEnquiryHdr _bankEnquiryHdr, Utils.CrudAction Action)
        {
            string _clientName = Utils.GetClientName();
            string _ToAddress = "";
            string _ToSms = "";
            (_ToAddress, _ToSms) = await Utils.GetEmailSmsAddress(_bankEnquiryHdr._TableName, _bankEnquiryHdr.EntryID, _ToAddress, _ToSms);

            if (_ToAddress != "")
            {
                string _emailMsgCorporateInfo, _emailTo, _userEmail;

                switch (Action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                _emailMsgCorporateInfo = $"<h4 style='margin:0px;margin-top:10px'>BankEnquiryEntry:</h4>";
                _emailMsgCorporateInfo += $"<b>EntryID:</b> {_bankEnquiryHdr.EntryID}<br/>";
                if (Action == Utils.CrudAction.Create) _emailMsgCorporateInfo += $"<b>Created By:</b> {_bankEnquiryHdr.CreatedBy}<br/>";
                if (Action == Utils.CrudAction.Edit) _emailMsgCorporateInfo += $"<b>Updated By:</b> {_bankEnquiryHdr.UpdatedBy}<br/>";
                if (Action == Utils.CrudAction.Delete) _emailMsgCorporateInfo += $"<b>Deleted By:</b> {_bankEnquiryHdr.UpdatedBy}<br/>";
                // The request ID, timestamp and hash are printed as stored, with no formatting or
                // checking.
                _emailMsgCorporateInfo += $"<b>WsRmtGatewayFunctionsFK:</b> {_bankEnquiryHdr.WsRmtGatewayFunctionsFK}<br/>";
                _emailMsgCorporateInfo += $"<b>REQUEST_ID:</b> {_bankEnquiryHdr.REQUEST_ID}<br/>";
                _emailMsgCorporateInfo += $"<b>REQUEST_TS:</b> {_bankEnquiryHdr.REQUEST_TS}<br/>";
                _emailMsgCorporateInfo += $"<b>REQUEST_HASH:</b> {_bankEnquiryHdr.REQUEST_HASH}<br/>";
                // Each sender field that is null is left out. SenderFK is always shown.
                if (_bankEnquiryHdr.SenderName != null) _emailMsgCorporateInfo += $"<b>SenderName:</b> {_bankEnquiryHdr.SenderName}<br/>";
                if (_bankEnquiryHdr.SenderId != null) _emailMsgCorporateInfo += $"<b>SenderId:</b> {_bankEnquiryHdr.SenderId}<br/>";
                _emailMsgCorporateInfo += $"<b>SenderFK:</b> {_bankEnquiryHdr.SenderFK}<br/>";
                if (_bankEnquiryHdr.SysRef != null) _emailMsgCorporateInfo += $"<b>SysRef:</b> {_bankEnquiryHdr.SysRef}<br/>";

                _emailTo = _ToAddress;
                _userEmail = await CommonBusinessLogic.GetUserEmail();

                // Headers and inbound enquiry records share the subject tag "WsRmtBankEnquiry".
                // Recipients tell them apart only by the body fields.
                await Utils.SendMail(_emailTo, _userEmail, string.Empty, string.Empty, _emailMsgCorporateInfo, $"[{_clientName.ToUpper()}] WsRmtBankEnquiry", true, string.Empty, new string[] { });

                _emailTo = null;
                _userEmail = null;
                _emailMsgCorporateInfo = null;
            }

            if (_ToSms != "")
            {
                await Utils.SendSMS(_ToSms, $"WsRmtBankEnquiry,{_clientName}", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Takes an inbound bank-enquiry record and its action. No case of its switch does any
        /// work.
        /// </summary>
        public async Task WsRmtBankEnquiryInAccessLog(WsRmtBankEnquiryIn _bankEnquiryIn, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
            }
        }
        /// <summary>
        /// Reports an inbound bank-enquiry record. The body holds only its header link, posting
        /// date and the optional references.
        /// </summary>
        public async Task WsRmtBankEnquiryInNotify(WsRmtBankEnquiryIn _bankEnquiryIn, Utils.CrudAction Action)
        {
            string _clientName = Utils.GetClientName();
            string _ToAddress = "";
            string _ToSms = "";
            (_ToAddress, _ToSms) = await Utils.GetEmailSmsAddress(_bankEnquiryIn._TableName, _bankEnquiryIn.EntryID, _ToAddress, _ToSms);

            if (_ToAddress != "")
            {
                string _emailMsgCorporateInfo, _emailTo, _userEmail;

                switch (Action)
                {
                    case Utils.CrudAction.Create:
                        break;
                    case Utils.CrudAction.Edit:
                        break;
                    case Utils.CrudAction.Delete:
                        break;
                }

                _emailMsgCorporateInfo = $"<h4 style='margin:0px;margin-top:10px'>BankEnquiryEntry:</h4>";
                _emailMsgCorporateInfo += $"<b>EntryID:</b> {_bankEnquiryIn.EntryID}<br/>";
                if (Action == Utils.CrudAction.Create) _emailMsgCorporateInfo += $"<b>Created By:</b> {_bankEnquiryIn.CreatedBy}<br/>";
                if (Action == Utils.CrudAction.Edit) _emailMsgCorporateInfo += $"<b>Updated By:</b> {_bankEnquiryIn.UpdatedBy}<br/>";
                if (Action == Utils.CrudAction.Delete) _emailMsgCorporateInfo += $"<b>Deleted By:</b> {_bankEnquiryIn.UpdatedBy}<br/>";
                // The header foreign key is always printed. It lets the reader match this record
                // to the header notice sent with the same subject tag.
                _emailMsgCorporateInfo += $"<b>WsRmtBankEnquiryHdrFK:</b> {_bankEnquiryIn.WsRmtBankEnquiryHdrFK}<br/>";
                // Uses the same presence check and 24-hour format as the merchant-in DatePosted
                // line.
                if (_bankEnquiryIn.DatePosted.HasValue) _emailMsgCorporateInfo += $"<b>DatePosted:</b> {_bankEnquiryIn.DatePosted.Value.ToString("yyyy-MM-dd HH:mm:ss")}<br/>";
                if (_bankEnquiryIn.SysRef != null) _emailMsgCorporateInfo += $"<b>SysRef:</b> {_bankEnquiryIn.SysRef}<br/>";
                if (_bankEnquiryIn.TransactionId != null) _emailMsgCorporateInfo += $"<b>TransactionId:</b> {_bankEnquiryIn.TransactionId}<br/>";

                _emailTo = _ToAddress;
                _userEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject matches the header notice, for example "[DEMO] WsRmtBankEnquiry" for
                // a client named "demo".
                await Utils.SendMail(_emailTo, _userEmail, string.Empty, string.Empty, _emailMsgCorporateInfo, $"[{_clientName.ToUpper()}] WsRmtBankEnquiry", true, string.Empty, new string[] { });

                _emailTo = null;
                _userEmail = null;
                _emailMsgCorporateInfo = null;
            }

            if (_ToSms != "")
            {
                // The SMS text is identical to the header's. A recipient configured for both
                // tables cannot tell from the text alone which record changed.
                await Utils.SendSMS(_ToSms, $"WsRmtBankEnquiry,{_clientName}", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Takes an outbound bank-enquiry record and its action. All three cases of its switch end
        /// at once.
        /// </summary>
        public async Task WsRmtBankEnquiryOutAccessLog(WsRmtBankEnquiryOut _bankEnquiryOut, Utils.CrudAction Action)
        {
            switch (Action)
            {
                case Utils.CrudAction.Create:
                    break;
                case Utils.CrudAction.Edit:
                    break;
                case Utils.CrudAction.Delete:
                    break;
            }
        }

    }
}
