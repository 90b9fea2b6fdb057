/*
 * Sends email and SMS alerts when an invoice request LPO, cash flow notice, cash flow balance or
 * bill item discount record is created, edited or deleted. Each method follows the same order:
 * read the client name, look up recipient addresses from the record's table name and entry ID,
 * build and send an HTML email if an email address came back, then send a short SMS if an SMS
 * address came back. The email body is a list of label/value lines joined with `<br/>`, where free
 * text is HTML-encoded and numbers and dates are formatted. The LPO method also embeds images of
 * attachment files found on disk, which needs a live `HttpContext` to map paths and build URLs.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region InvoiceRequestLpo
        /// <summary>
        /// Reports a change to an LPO record; `crudAction` decides which user line appears, and the
        /// record's `_TableName` and `EntryID` decide who is notified.
        /// </summary>
        public async Task SendInvoiceRequestLpoEmailNotificationAsync(InvoiceRequestLpo _model, Utils.CrudAction crudAction, string userEmail, bool notify)
        {
            // The client name is used three times: in the attachment folder path, in the
            // upper-cased email subject and in the SMS text.
            string clientName = Utils.GetClientName();

            // Both addresses start empty and are passed into `GetEmailSmsAddress`; the tuple it
            // returns replaces them, and an empty result means that channel is skipped.
            string _emailTo = "";
            string _smsTo = "";

            (_emailTo, _smsTo) = await Utils.GetEmailSmsAddress(_model._TableName, _model.EntryID, _emailTo, _smsTo);


            #region email notification
            // An empty address skips the whole email section, including the attachment lookup.
            if (_emailTo != "")
            {
                // User-entered text such as names and codes goes through `HtmlEncode`, so
                // characters like `<` or `&` show as text and do not break the HTML body.
                string _body = "A record in the InvoiceRequestLPO form has been created, updated or deleted. The details are as follows:<br/><br/>";
                _body += "Entry ID: " + _model.EntryID + "<br/>";
                // Only Create, Edit and Delete add a user line, and they are mutually exclusive;
                // Delete reports `UpdatedBy`, because there is no separate deleted-by value.
                if (crudAction == Utils.CrudAction.Create) _body += "Created By: " + HttpUtility.HtmlEncode(_model.CreatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) _body += "Updated By: " + HttpUtility.HtmlEncode(_model.UpdatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) _body += "Deleted By: " + HttpUtility.HtmlEncode(_model.UpdatedBy) + "<br/>";
                _body += "Invoice Request: " + _model.InvoiceRequestFK + "<br/>";
                _body += "Invoice Request Quote: " + _model.InvoiceRequestQuotesFK + "<br/>";
                // The "0.00" format always shows two decimals with no grouping, so 1234.5 becomes
                // "1234.50".
                _body += "Approved Amount: " + _model.ApprovedAmount.ToString("0.00") + "<br/>";
                // Dates render with the full weekday name, a two-digit day, the full month name, a
                // four-digit year and 12-hour time with an AM/PM marker.
                _body += "Expected Delivery Date: " + _model.ExpectedDeliveryDate.ToString("dddd, dd MMMM yyyy hh:mm tt") + "<br/>";
                // Nullable fields are appended only when they hold a value, so an absent field
                // leaves no empty label in the email.
                if (_model.CustomerBankAccountFK != null) _body += "Customer Bank Account: " + _model.CustomerBankAccountFK.Value.ToString("0.00") + "<br/>";
                if (_model.AuthorisedBy != null) _body += "Authorised By: " + _model.AuthorisedBy.Value.ToString("0.00") + "<br/>";
                if (_model.AuthorisedDate != null) _body += "Authorised Date: " + _model.AuthorisedDate.Value.ToString("dddd, dd MMMM yyyy hh:mm tt") + "<br/>";
                if (_model.AuthorisedCode != null) _body += "Authorised Code: " + HttpUtility.HtmlEncode(_model.AuthorisedCode) + "<br/>";
                if (_model.ApprovedBy != null) _body += "Approved By: " + _model.ApprovedBy.Value.ToString("0.00") + "<br/>";
                if (_model.ApprovalDate != null) _body += "Approval Date: " + _model.ApprovalDate.Value.ToString("dddd, dd MMMM yyyy hh:mm tt") + "<br/>";
                if (_model.ApprovalCode != null) _body += "Approval Code: " + HttpUtility.HtmlEncode(_model.ApprovalCode) + "<br/>";
                if (_model.SysRef != null) _body += "System Reference: " + HttpUtility.HtmlEncode(_model.SysRef) + "<br/>";

                // This first load of the attachments only checks whether any rows exist; the null
                // argument is passed through to the model's method as it stands.
                ICollection<InvoiceRequestLpoAttachment> invoiceRequestLpoAttachments = await _model.InvoiceRequestLpoAttachmentInvoiceRequestLpoFKs(null);

                if (invoiceRequestLpoAttachments.Any())
                {
                    invoiceRequestLpoAttachments = null;

                    // Attachments live in a per-client, per-entry folder under
                    // `Uploads/Finance/InvoiceRequestLpoAttachment`; `MapPath` turns that virtual
                    // path into a disk path.
                    string physicalLpoAttachmentsFolder = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/Finance/InvoiceRequestLpoAttachment/" + clientName + "/" + _model.EntryID.ToString());

                    // If the folder is missing, no images are added and the email is still sent.
                    if (Directory.Exists(physicalLpoAttachmentsFolder))
                    {
                        _body += "<br/>";

                        // These two lines pair the disk root of `Uploads` with its public URL, so
                        // folder paths under it can be rewritten as links.
                        var Full_Path = System.Web.HttpContext.Current.Server.MapPath("~/Uploads/");
                        var BaseUrl = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + "/Uploads/";
                        string LpoAttachmentsFolder = physicalLpoAttachmentsFolder.Replace(Full_Path, BaseUrl).Replace("\\", "/");


                        // The attachment list is loaded again to drive the loop, and null entries
                        // are skipped.
                        foreach (var lpoAttachment in await _model.InvoiceRequestLpoAttachmentInvoiceRequestLpoFKs(null))
                        {
                            if (lpoAttachment != null)
                            {
                                var physicalPath = Path.Combine(physicalLpoAttachmentsFolder, lpoAttachment.Filename);

                                // Only rows whose file actually exists on disk produce an image;
                                // rows with missing files are passed over silently.
                                if (System.IO.File.Exists(physicalPath))
                                {
                                    // `UrlEncode` turns spaces into "+", which is then replaced
                                    // with "%20" to keep the path valid; "my scan.png" becomes
                                    // "my%20scan.png".
                                    string attachment = LpoAttachmentsFolder + "/" + HttpUtility.UrlEncode(lpoAttachment.Filename).Replace("+", "%20");
                                    // Each image is shown at a fixed 200 by 200 size, with its URL
                                    // repeated as alt text.
                                    _body += "<img src='" + attachment + "' alt='" + attachment + "' width='200' height='200'> ";
                                }
                            }
                        }
                    }
                }

                string to = _emailTo;
                // The current user's address comes from `CommonBusinessLogic` and is passed as the
                // second argument to `SendMail`; the recipients are the ones found by the lookup.
                string currentUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so "clientA" gives "Activity
                // Notification - CLIENTA ERP System".
                await Utils.SendMail(to, currentUserEmail, "", "", _body, "Activity Notification - " + clientName.ToUpper() + " ERP System", true, "");
            }
            #endregion

            #region sms notification
            // The SMS is sent whether or not an email was sent, and its text is the same for every
            // action and carries no record details.
            if (_smsTo != "")
            {
                string _messageBody = "InvoiceRequestLpo record changed in the " + clientName + " ERP System.";
                await Utils.SendSMS(_smsTo, _messageBody, "", "9421", "", "");
            }
            #endregion
        }
        #endregion

        #region CashFlowNotice
        /// <summary>
        /// Reports a change to a cash flow notice. It follows the same lookup, email and SMS order
        /// as the LPO method, but lists the cash flow key and the notify dates instead of
        /// attachments.
        /// </summary>
        public async Task SendCashFlowNoticeEmailNotificationAsync(CashFlowNotice _model, Utils.CrudAction crudAction, string userEmail, bool notify)
        {
            string clientName = Utils.GetClientName();

            string _emailTo = "";
            string _smsTo = "";

            (_emailTo, _smsTo) = await Utils.GetEmailSmsAddress(_model._TableName, _model.EntryID, _emailTo, _smsTo);


            #region email notification
            if (_emailTo != "")
            {
                string _body = "A record in the CashFlowNotice form has been created, updated or deleted. The details are as follows:<br/><br/>";
                _body += "Entry ID: " + _model.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) _body += "Created By: " + HttpUtility.HtmlEncode(_model.CreatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) _body += "Updated By: " + HttpUtility.HtmlEncode(_model.UpdatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) _body += "Deleted By: " + HttpUtility.HtmlEncode(_model.UpdatedBy) + "<br/>";

                // The cash flow key is always printed, even when all the optional dates are empty.
                _body += "Cash Flow: " + _model.CashFlowFK.ToString() + "<br/>";

                // These dates use a date-only format, with the weekday, day, month and year but no
                // time of day.
                if (_model.NotifyEmailToPayerDate != null) _body += "Notify Email To Payer Date: " + _model.NotifyEmailToPayerDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifyEmailToReceiverDate != null) _body += "Notify Email To Receiver Date: " + _model.NotifyEmailToReceiverDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifySmsToPayerDate != null) _body += "Notify Sms To Payer Date: " + _model.NotifySmsToPayerDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifySmsToReceiverDate != null) _body += "Notify Sms To Receiver Date: " + _model.NotifySmsToReceiverDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifyAppToPayerDate != null) _body += "Notify App To Payer Date: " + _model.NotifyAppToPayerDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifyAppToReceiverDate != null) _body += "Notify App To Receiver Date: " + _model.NotifyAppToReceiverDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.SysRef != null) _body += "System Reference: " + HttpUtility.HtmlEncode(_model.SysRef) + "<br/>";

                if (_model.NotifyEmailToBenefDate != null) _body += "Notify Email To Beneficiary Date: " + _model.NotifyEmailToBenefDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifySmsToBenefDate != null) _body += "Notify Sms To Beneficiary Date: " + _model.NotifySmsToBenefDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.NotifyAppToBenefDate != null) _body += "Notify App To Beneficiary Date: " + _model.NotifyAppToBenefDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";


                string to = _emailTo;
                string currentUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, currentUserEmail, "", "", _body, "Activity Notification - " + clientName.ToUpper() + " ERP System", true, "");
            }
            #endregion

            #region sms notification
            if (_smsTo != "")
            {
                string _messageBody = "CashFlowNotice record changed in the " + clientName + " ERP System.";
                await Utils.SendSMS(_smsTo, _messageBody, "", "9421", "", "");
            }
            #endregion
        }
        #endregion

        #region CashFlowBalance
        /// <summary>
        /// Reports a change to a cash flow balance. Unlike the other methods, both the email
        /// opening and the SMS text change with the action.
        /// </summary>
        public async Task SendCashFlowBalanceEmailNotificationAsync(CashFlowBalance _model, Utils.CrudAction crudAction, string userEmail, bool notify)
        {
            string clientName = Utils.GetClientName();

            string _emailTo = "";
            string _smsTo = "";

            (_emailTo, _smsTo) = await Utils.GetEmailSmsAddress(_model._TableName, _model.EntryID, _emailTo, _smsTo);


            #region email notification
            if (_emailTo != "")
            {
                string _body;
                // An action other than Create, Edit or Delete leaves the opening empty, so the
                // body starts directly at the Entry ID line; this email has no created-by or
                // updated-by line.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        _body = "A new record has been inserted in the CashFlowBalance form with the following details:<br/><br/>";
                        break;
                    case Utils.CrudAction.Edit:
                        _body = "The details of a record in the CashFlowBalance form have been updated. The details are as follows:<br/><br/>";
                        break;
                    case Utils.CrudAction.Delete:
                        _body = "A record in the CashFlowBalance form has been deleted. The details are as follows:<br/><br/>";
                        break;
                    default:
                        _body = "";
                        break;
                }
                _body += "Entry ID: " + _model.EntryID + "<br/>";

                _body += "Cash Flow: " + _model.CashFlowFK.ToString() + "<br/>";

                // The running balance is added with plain concatenation, so it shows in its type's
                // default format rather than the fixed two decimals used elsewhere.
                if (_model.LastRunningBalance != null) _body += "Last Running Balance: " + _model.LastRunningBalance + "<br/>";
                if (_model.LastNoticeSent != null) _body += "Last Notice Sent: " + HttpUtility.HtmlEncode(_model.LastNoticeSent) + "<br/>";
                // The notice and balance dates are printed without a time of day.
                if (_model.NoticeDate != null) _body += "Notice Date: " + _model.NoticeDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";
                if (_model.BalanceDate != null) _body += "Balance Date: " + _model.BalanceDate.Value.ToString("dddd, dd MMMM yyyy") + "<br/>";


                string to = _emailTo;
                string currentUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, currentUserEmail, "", "", _body, "Activity Notification - " + clientName.ToUpper() + " ERP System", true, "");
            }
            #endregion

            #region sms notification
            if (_smsTo != "")
            {
                string _messageBody = "";
                // The SMS text follows the action; an action outside the three cases leaves an
                // empty message, which is still passed to `SendSMS`.
                switch (crudAction)
                {
                    case Utils.CrudAction.Create:
                        _messageBody = "New CashFlowBalance record created in the " + clientName + " ERP System.";
                        break;
                    case Utils.CrudAction.Edit:
                        _messageBody = "CashFlowBalance record updated in the " + clientName + " ERP System.";
                        break;
                    case Utils.CrudAction.Delete:
                        _messageBody = "CashFlowBalance record deleted from the " + clientName + " ERP System.";
                        break;
                    default:
                        _messageBody = "";
                        break;
                }
                await Utils.SendSMS(_smsTo, _messageBody, "", "9421", "", "");
            }
            #endregion
        }
        #endregion

        #region BillItemDiscount
        /// <summary>
        /// Reports a change to a bill item discount. It takes only the record and the action, and
        /// otherwise follows the same lookup, email and SMS order.
        /// </summary>
        public async Task SendBillItemDiscountEmailNotificationAsync(BillItemDiscount _model, Utils.CrudAction crudAction)
        {
            string clientName = Utils.GetClientName();

            string _emailTo = "";
            string _smsTo = "";

            (_emailTo, _smsTo) = await Utils.GetEmailSmsAddress(_model._TableName, _model.EntryID, _emailTo, _smsTo);


            #region email notification
            if (_emailTo != "")
            {
                string _body = "A record in the BillItemDiscount form has been created, updated or deleted. The details are as follows:<br/><br/>";
                _body += "Entry ID: " + _model.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) _body += "Created By: " + HttpUtility.HtmlEncode(_model.CreatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) _body += "Updated By: " + HttpUtility.HtmlEncode(_model.UpdatedBy) + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) _body += "Deleted By: " + HttpUtility.HtmlEncode(_model.UpdatedBy) + "<br/>";

                // The bill item key is always printed, under the label "Bill".
                _body += "Bill: " + _model.BillItemFK.ToString() + "<br/>";

                // Day counts are printed with two decimals, while month counts use the default
                // format of their type.
                if (_model.DaysBeforeDue != null) _body += "Days Before Due: " + _model.DaysBeforeDue.Value.ToString("0.00") + "<br/>";
                if (_model.MonthsBeforeDue != null) _body += "Months Before Due: " + _model.MonthsBeforeDue + "<br/>";
                if (_model.EarlyPaymentDiscountRate != null) _body += "Early Payment Discount Rate: " + _model.EarlyPaymentDiscountRate.Value.ToString("0.00") + "<br/>";
                if (_model.DaysAfterDue != null) _body += "Days After Due: " + _model.DaysAfterDue.Value.ToString("0.00") + "<br/>";
                if (_model.MonthsAfterDue != null) _body += "Months After Due: " + _model.MonthsAfterDue + "<br/>";
                if (_model.LatePaymentInterestRate != null) _body += "Late Payment Interest Rate: " + _model.LatePaymentInterestRate.Value.ToString("0.00") + "<br/>";
                // The posting chart key is printed through the same "0.00" format as the rates
                // above.
                if (_model.PostingChartFK != null) _body += "Posting Chart: " + _model.PostingChartFK.Value.ToString("0.00") + "<br/>";
                if (_model.Notes != null) _body += "Notes: " + HttpUtility.HtmlEncode(_model.Notes) + "<br/>";
                if (_model.SysRef != null) _body += "System Reference: " + HttpUtility.HtmlEncode(_model.SysRef) + "<br/>";


                string to = _emailTo;
                string currentUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(to, currentUserEmail, "", "", _body, "Activity Notification - " + clientName.ToUpper() + " ERP System", true, "");
            }
            #endregion

            #region sms notification
            // The SMS carries only the record type and client name, whatever the action was.
            if (_smsTo != "")
            {
                string _messageBody = "BillItemDiscount record changed in the " + clientName + " ERP System.";
                await Utils.SendSMS(_smsTo, _messageBody, "", "9421", "", "");
            }
            #endregion
        }
        #endregion
    }
}
