#pragma warning disable 1591

using System;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends an attachment notice for a question bank entry. The message holds the entry's
        /// fields and, when the entry has attachments and its folder exists, one link per file
        /// found on disk.
        /// </summary>
        public async static Task UploadAttachmentsLB(QuestionBank _QuestionBank, ErpWeb.Services.MyCode.Utils.CrudAction _crudAction)
        {
            // _response holds the client name from GetClientName. It is reused in the folder path,
            // the subject and the SMS text.
            var _response = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _sendTo = "";
            string _phoneNumber = "";
            (_sendTo, _phoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_QuestionBank._TableName, _QuestionBank.EntryID, _sendTo, _phoneNumber);
            // The email part runs only when an email target exists. The SMS at the end is checked
            // separately, so either, both or neither may be sent.
            if (_sendTo != "")
            {
                string _message = "<p>This notification is to inform you that Attachments have been uploaded onto the QuestionBank with the following details:</p>";
                _message = _message + "<p1><strong>EntryID:</strong> " + _QuestionBank.EntryID.ToString() + "</p1>";
                // Delete shows UpdatedBy under the UpdatedBy label, the same as Edit. Any other
                // action adds no user line.
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _message = _message + "<p1><strong>CreatedBy:</strong> " + _QuestionBank.CreatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _QuestionBank.UpdatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _QuestionBank.UpdatedBy.ToString() + "</p1>";
                _message = _message + "<p1><strong>SchoolFK:</strong> " + _QuestionBank.SchoolFK.ToString() + "</p1>";
                _message = _message + "<p1><strong>QuestionCategoryFK:</strong> " + _QuestionBank.QuestionCategoryFK.ToString() + "</p1>";
                // QuestionSummary always gets a line, while QuestionDetails and SysRef are added
                // only when not null. All three are encoded so their text cannot alter the markup.
                _message = _message + "<p1><strong>QuestionSummary:</strong> " + System.Web.HttpUtility.HtmlEncode(_QuestionBank.QuestionSummary) + "</p1>";
                if (_QuestionBank.QuestionDetails != null) _message = _message + "<p1><strong>QuestionDetails:</strong> " + System.Web.HttpUtility.HtmlEncode(_QuestionBank.QuestionDetails) + "</p1>";
                if (_QuestionBank.SysRef != null) _message = _message + "<p1><strong>SysRef:</strong> " + System.Web.HttpUtility.HtmlEncode(_QuestionBank.SysRef) + "</p1>";

                // The attachment collection is read here only to test whether it has any items.
                // When it is empty, no attachment section is written.
                var _questionBankAttachment = await _QuestionBank.QuestionBankAttachmentQuestionBankFKs("");
                if (_questionBankAttachment.Any())
                {
                    _questionBankAttachment = null;

                    // MapPath turns the virtual folder
                    // ~/DMSDocuments/ModuleImageSections/<client>/<EntryID> into a physical server
                    // path. It needs HttpContext.Current, so this step depends on running inside a
                    // web request.
                    var _folderPath = System.Web.HttpContext.Current.Server.MapPath("~/DMSDocuments/ModuleImageSections/" + _response + "/" + _QuestionBank.EntryID.ToString());

                    // If the folder does not exist, the header and links are skipped even though
                    // attachment records exist.
                    if (System.IO.Directory.Exists(_folderPath))
                    {
                        _message = _message + "<p1><strong>Attachment Details:</strong></p1>";

                        var _tempPath = System.Web.HttpContext.Current.Server.MapPath("~/");
                        var _httpPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/";
                        var _url = _folderPath.Replace(_tempPath, _httpPath).Replace(@"\", "/");

                        // The collection is requested again for the loop. Null entries are
                        // skipped, and only files actually present in the folder get a link.
                        var _documents = await _QuestionBank.QuestionBankAttachmentQuestionBankFKs("");
                        foreach (var _document in _documents)
                        {
                            if (_document != null)
                            {
                                if (System.IO.File.Exists(System.IO.Path.Combine(_folderPath, _document.Filename)))
                                {
                                    // UrlEncode writes a space as '+', which in a URL path is not
                                    // a space, so '+' is turned into %20. A real plus sign is
                                    // already encoded as %2B and is not affected. For example, 'My
                                    // File.pdf' becomes 'My%20File.pdf'.
                                    var _link = _url + "/" + System.Web.HttpUtility.UrlEncode(_document.Filename).Replace("+", "%20");
                                    // The link is HTML-encoded both in the single-quoted href and
                                    // in the visible text, so a character such as ' or & in it
                                    // cannot break the attribute.
                                    _message = _message + "<p1><a href='" + System.Web.HttpUtility.HtmlEncode(_link) + "'>" + System.Web.HttpUtility.HtmlEncode(_link) + "</a></p1>";
                                }
                            }
                        }
                    }
                }

                // _emailFrom holds the email target from GetEmailSmsAddress and goes in SendMail's
                // first argument, the slot the other notices use for the recipient. The current
                // user's address goes in the second argument.
                var _emailFrom = _sendTo;
                var _emailAdmin = await CommonBusinessLogic.GetUserEmail();
                // The subject is a fixed prefix, the client name in upper case, and the word
                // Notification.
                await ErpWeb.Services.MyCode.Utils.SendMail(_emailFrom, _emailAdmin, "", "", _message, "FENRITRO LTD - " + _response.ToUpper() + " Notification", true, "", new string[] { });
            }
            if (_phoneNumber != "")
            {
                // The SMS text is fixed except for the client name, so it carries none of the
                // record's fields.
                await ErpWeb.Services.MyCode.Utils.SendSMS(_phoneNumber, "Dear customer, Attachments have been uploaded for " + _response + " account. Kindly login to view them.", "", "Info", "", "");
            }
        }

        /// <summary>
        /// Sends a notice for a payment request record. It lists the request's routing fields,
        /// company and sender, and amount, then the optional counts, outcome text, confirmation
        /// date and settlement keys.
        /// </summary>
        public async static Task UploadAttachmentsKB(WsBraberexPmtRequest _WsBraberexPmtRequest, ErpWeb.Services.MyCode.Utils.CrudAction _crudAction, string _paymentAdjustMiscInCashBookBank, bool _processChequesLodgement)
        {
            var _response = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _sendTo = "";
            string _phoneNumber = "";
            (_sendTo, _phoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_WsBraberexPmtRequest._TableName, _WsBraberexPmtRequest.EntryID, _sendTo, _phoneNumber);
            if (_sendTo != "")
            {
                string _message = "<p>This notification is to inform you that WsBraberexPmtRequest have been uploaded onto the KBank with the following details:</p>";
                _message = _message + "<p1><strong>EntryID:</strong> " + _WsBraberexPmtRequest.EntryID.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _message = _message + "<p1><strong>CreatedBy:</strong> " + _WsBraberexPmtRequest.CreatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _WsBraberexPmtRequest.UpdatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _WsBraberexPmtRequest.UpdatedBy.ToString() + "</p1>";
                _message = _message + "<p1><strong>WsBraberexApiFK:</strong> " + _WsBraberexPmtRequest.WsBraberexApiFK.ToString() + "</p1>";
                // ReqDirection, ReqAction and ReqId are always written and encoded, even when
                // null.
                _message = _message + "<p1><strong>ReqDirection:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.ReqDirection) + "</p1>";
                _message = _message + "<p1><strong>ReqAction:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.ReqAction) + "</p1>";
                _message = _message + "<p1><strong>ReqId:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.ReqId) + "</p1>";
                if (_WsBraberexPmtRequest.terminalId != null) _message = _message + "<p1><strong>terminalId:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.terminalId) + "</p1>";
                if (_WsBraberexPmtRequest.transactionID != null) _message = _message + "<p1><strong>transactionID:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.transactionID) + "</p1>";
                _message = _message + "<p1><strong>companyName:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.companyName) + "</p1>";
                if (_WsBraberexPmtRequest.EncryptedPin != null) _message = _message + "<p1><strong>EncryptedPin:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.EncryptedPin) + "</p1>";
                // Amount and the numeric keys below are formatted with the shared
                // Utils.RoundOffQuantityForApps format string, so their decimals follow that
                // setting.
                _message = _message + "<p1><strong>Amount:</strong> " + _WsBraberexPmtRequest.Amount.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                _message = _message + "<p1><strong>ReferenceId:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.ReferenceId) + "</p1>";
                _message = _message + "<p1><strong>SenderName:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.SenderName) + "</p1>";
                if (_WsBraberexPmtRequest.EndPoint != null) _message = _message + "<p1><strong>EndPoint:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.EndPoint) + "</p1>";
                if (_WsBraberexPmtRequest.Terminalcard != null) _message = _message + "<p1><strong>Terminalcard:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.Terminalcard) + "</p1>";
                _message = _message + "<p1><strong>SenderFK:</strong> " + _WsBraberexPmtRequest.SenderFK.ToString() + "</p1>";
                // totalFailed and totalSuccess are nullable and are skipped when they have no
                // value.
                if (_WsBraberexPmtRequest.totalFailed.HasValue) _message = _message + "<p1><strong>totalFailed:</strong> " + _WsBraberexPmtRequest.totalFailed.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.totalSuccess.HasValue) _message = _message + "<p1><strong>totalSuccess:</strong> " + _WsBraberexPmtRequest.totalSuccess.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.error != null) _message = _message + "<p1><strong>error:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.error) + "</p1>";
                if (_WsBraberexPmtRequest.message != null) _message = _message + "<p1><strong>message:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.message) + "</p1>";
                // Dates use Utils.ICT4_DateTimeFormat, the same format the other payment notices
                // in this file use.
                if (_WsBraberexPmtRequest.DateConfirmed.HasValue) _message = _message + "<p1><strong>DateConfirmed:</strong> " + _WsBraberexPmtRequest.DateConfirmed.Value.ToString(ErpWeb.Services.MyCode.Utils.ICT4_DateTimeFormat) + "</p1>";
                // Each optional key from here on appears only when it has a value, so an unsettled
                // request shows none of them.
                if (_WsBraberexPmtRequest.CustomerMandateFK.HasValue) _message = _message + "<p1><strong>CustomerMandateFK:</strong> " + _WsBraberexPmtRequest.CustomerMandateFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.ProcessingCharge.HasValue) _message = _message + "<p1><strong>ProcessingCharge:</strong> " + _WsBraberexPmtRequest.ProcessingCharge.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.ProcessingBankAccountFK.HasValue) _message = _message + "<p1><strong>ProcessingBankAccountFK:</strong> " + _WsBraberexPmtRequest.ProcessingBankAccountFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.AggregatorCharge.HasValue) _message = _message + "<p1><strong>AggregatorCharge:</strong> " + _WsBraberexPmtRequest.AggregatorCharge.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.AggregatorBankAccountFK.HasValue) _message = _message + "<p1><strong>AggregatorBankAccountFK:</strong> " + _WsBraberexPmtRequest.AggregatorBankAccountFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.IppFundingAccountFK.HasValue) _message = _message + "<p1><strong>IppFundingAccountFK:</strong> " + _WsBraberexPmtRequest.IppFundingAccountFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.IceCheckFK.HasValue) _message = _message + "<p1><strong>IceCheckFK:</strong> " + _WsBraberexPmtRequest.IceCheckFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.IcePaymentFK.HasValue) _message = _message + "<p1><strong>IcePaymentFK:</strong> " + _WsBraberexPmtRequest.IcePaymentFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequest.SysRef != null) _message = _message + "<p1><strong>SysRef:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequest.SysRef) + "</p1>";

                var _emailFrom = _sendTo;
                var _emailAdmin = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(_emailFrom, _emailAdmin, "", "", _message, "FENRITRO LTD - " + _response.ToUpper() + " Notification", true, "", new string[] { });
            }
            // The same fixed SMS text is sent here as in the other notices.
            if (_phoneNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(_phoneNumber, "Dear customer, Attachments have been uploaded for " + _response + " account. Kindly login to view them.", "", "Info", "", "");
            }
        }

        /// <summary>
        /// Sends a notice for one transaction line of a payment request. It lists the parent
        /// request key, the beneficiary's bank details, the amount and the optional status, message
        /// and posting data.
        /// </summary>
        public async static Task UploadAttachmentsMB(WsBraberexPmtRequestTrans _WsBraberexPmtRequestTrans, ErpWeb.Services.MyCode.Utils.CrudAction _crudAction, string _paymentAdjustMiscInCashBookBank, bool _processChequesLodgement)
        {
            var _response = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _sendTo = "";
            string _phoneNumber = "";
            (_sendTo, _phoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_WsBraberexPmtRequestTrans._TableName, _WsBraberexPmtRequestTrans.EntryID, _sendTo, _phoneNumber);
            if (_sendTo != "")
            {
                string _message = "<p>This notification is to inform you that WsBraberexPmtRequestTrans have been uploaded onto the MBank with the following details:</p>";
                _message = _message + "<p1><strong>EntryID:</strong> " + _WsBraberexPmtRequestTrans.EntryID.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _message = _message + "<p1><strong>CreatedBy:</strong> " + _WsBraberexPmtRequestTrans.CreatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _WsBraberexPmtRequestTrans.UpdatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _WsBraberexPmtRequestTrans.UpdatedBy.ToString() + "</p1>";
                // Values printed with ToString are not encoded. String fields such as BankCode or
                // Narration go through HtmlEncode, so a '<' in them shows as text.
                _message = _message + "<p1><strong>WsBraberexPmtRequestFK:</strong> " + _WsBraberexPmtRequestTrans.WsBraberexPmtRequestFK.ToString() + "</p1>";
                _message = _message + "<p1><strong>uniqueId:</strong> " + _WsBraberexPmtRequestTrans.uniqueId.ToString() + "</p1>";
                _message = _message + "<p1><strong>BankCode:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.BankCode) + "</p1>";
                _message = _message + "<p1><strong>AccountID:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.AccountID) + "</p1>";
                _message = _message + "<p1><strong>BeneficiaryName:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.BeneficiaryName) + "</p1>";
                _message = _message + "<p1><strong>Narration:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.Narration) + "</p1>";
                // The amount uses the shared numeric format, for example the same number of
                // decimals as the request's own Amount.
                _message = _message + "<p1><strong>Amount:</strong> " + _WsBraberexPmtRequestTrans.Amount.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                _message = _message + "<p1><strong>BeneficiaryFK:</strong> " + _WsBraberexPmtRequestTrans.BeneficiaryFK.ToString() + "</p1>";
                if (_WsBraberexPmtRequestTrans.status != null) _message = _message + "<p1><strong>status:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.status) + "</p1>";
                if (_WsBraberexPmtRequestTrans.message != null) _message = _message + "<p1><strong>message:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.message) + "</p1>";
                // IcePaymentFK and EmployeeNetPayFK each appear only when set and use the numeric
                // format string.
                if (_WsBraberexPmtRequestTrans.IcePaymentFK.HasValue) _message = _message + "<p1><strong>IcePaymentFK:</strong> " + _WsBraberexPmtRequestTrans.IcePaymentFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsBraberexPmtRequestTrans.EmployeeNetPayFK.HasValue) _message = _message + "<p1><strong>EmployeeNetPayFK:</strong> " + _WsBraberexPmtRequestTrans.EmployeeNetPayFK.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                // BraberexPostedDate appears only when it has a value and uses the shared
                // date-time format.
                if (_WsBraberexPmtRequestTrans.BraberexPostedDate.HasValue) _message = _message + "<p1><strong>BraberexPostedDate:</strong> " + _WsBraberexPmtRequestTrans.BraberexPostedDate.Value.ToString(ErpWeb.Services.MyCode.Utils.ICT4_DateTimeFormat) + "</p1>";
                if (_WsBraberexPmtRequestTrans.SysRef != null) _message = _message + "<p1><strong>SysRef:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsBraberexPmtRequestTrans.SysRef) + "</p1>";

                var _emailFrom = _sendTo;
                var _emailAdmin = await CommonBusinessLogic.GetUserEmail();
                // The email target goes first and the current user's address second, the same as
                // in the other notices.
                await ErpWeb.Services.MyCode.Utils.SendMail(_emailFrom, _emailAdmin, "", "", _message, "FENRITRO LTD - " + _response.ToUpper() + " Notification", true, "", new string[] { });
            }
            if (_phoneNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(_phoneNumber, "Dear customer, Attachments have been uploaded for " + _response + " account. Kindly login to view them.", "", "Info", "", "");
            }
        }

        /// <summary>
        /// Sends a notice for a balance query record. Unlike the other methods, its opening
        /// sentence also names the CRUD action.
        /// </summary>
        public async static Task UploadAttachmentsQB(WsEcoGetBalance _WsEcoGetBalance, ErpWeb.Services.MyCode.Utils.CrudAction _crudAction, string _paymentAdjustMiscInCashBookBank, bool _processChequesLodgement)
        {
            var _response = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _sendTo = "";
            string _phoneNumber = "";
            (_sendTo, _phoneNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_WsEcoGetBalance._TableName, _WsEcoGetBalance.EntryID, _sendTo, _phoneNumber);
            if (_sendTo != "")
            {
                string _message = "";
                // The nested conditional picks ' (created records)' for Create, ' (updated
                // records)' for Edit, ' (deleted records)' for Delete, and nothing otherwise. For
                // Edit the sentence reads '...WsEcoGetBalance (updated records) have been
                // uploaded...'.
                _message = _message + "<p>This notification is to inform you that WsEcoGetBalance" + (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create ? " (created records)" : _crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit ? " (updated records)" : _crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete ? " (deleted records)" : "") + " have been uploaded onto the QBank with the following details:</p>";
                _message = _message + "<p1><strong>EntryID:</strong> " + _WsEcoGetBalance.EntryID.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) _message = _message + "<p1><strong>CreatedBy:</strong> " + _WsEcoGetBalance.CreatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _WsEcoGetBalance.UpdatedBy.ToString() + "</p1>";
                if (_crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) _message = _message + "<p1><strong>UpdatedBy:</strong> " + _WsEcoGetBalance.UpdatedBy.ToString() + "</p1>";
                _message = _message + "<p1><strong>WsBraberexApiFK:</strong> " + _WsEcoGetBalance.WsBraberexApiFK.ToString() + "</p1>";
                _message = _message + "<p1><strong>ReqDirection:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.ReqDirection) + "</p1>";
                _message = _message + "<p1><strong>ReqAction:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.ReqAction) + "</p1>";
                _message = _message + "<p1><strong>ReqId:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.ReqId) + "</p1>";
                // companyID, terminalId and RequestRef always get a line and are encoded even when
                // they are empty.
                _message = _message + "<p1><strong>companyID:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.companyID) + "</p1>";
                _message = _message + "<p1><strong>terminalId:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.terminalId) + "</p1>";
                _message = _message + "<p1><strong>RequestRef:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.RequestRef) + "</p1>";
                // The PIN is never written. A non-empty PIN shows as eight asterisks and a null or
                // empty one shows nothing, so the line reveals neither the PIN nor its length.
                _message = _message + "<p1><strong>PIN:</strong> " + (string.IsNullOrEmpty(_WsEcoGetBalance.PIN) ? "" : "********") + "</p1>";
                if (_WsEcoGetBalance.EndPoint != null) _message = _message + "<p1><strong>EndPoint:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.EndPoint) + "</p1>";
                if (_WsEcoGetBalance.accountId != null) _message = _message + "<p1><strong>accountId:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.accountId) + "</p1>";
                if (_WsEcoGetBalance.Terminalcard != null) _message = _message + "<p1><strong>Terminalcard:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.Terminalcard) + "</p1>";
                _message = _message + "<p1><strong>SenderFK:</strong> " + _WsEcoGetBalance.SenderFK.ToString() + "</p1>";
                // Balance uses the numeric format and BalanceDate the date-time format. Each is
                // left out when it has no value.
                if (_WsEcoGetBalance.Balance.HasValue) _message = _message + "<p1><strong>Balance:</strong> " + _WsEcoGetBalance.Balance.Value.ToString(ErpWeb.Services.MyCode.Utils.RoundOffQuantityForApps) + "</p1>";
                if (_WsEcoGetBalance.BalanceDate.HasValue) _message = _message + "<p1><strong>BalanceDate:</strong> " + _WsEcoGetBalance.BalanceDate.Value.ToString(ErpWeb.Services.MyCode.Utils.ICT4_DateTimeFormat) + "</p1>";
                // The error and message texts returned with the query are added only when present
                // and are encoded.
                if (_WsEcoGetBalance.error != null) _message = _message + "<p1><strong>error:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.error) + "</p1>";
                if (_WsEcoGetBalance.message != null) _message = _message + "<p1><strong>message:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.message) + "</p1>";
                if (_WsEcoGetBalance.SysRef != null) _message = _message + "<p1><strong>SysRef:</strong> " + System.Web.HttpUtility.HtmlEncode(_WsEcoGetBalance.SysRef) + "</p1>";

                var _emailFrom = _sendTo;
                var _emailAdmin = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(_emailFrom, _emailAdmin, "", "", _message, "FENRITRO LTD - " + _response.ToUpper() + " Notification", true, "", new string[] { });
            }
            if (_phoneNumber != "")
            {
                // Like the other payment notices, this sends the fixed attachment text to the SMS
                // target.
                await ErpWeb.Services.MyCode.Utils.SendSMS(_phoneNumber, "Dear customer, Attachments have been uploaded for " + _response + " account. Kindly login to view them.", "", "Info", "", "");
            }
        }
    }
}
