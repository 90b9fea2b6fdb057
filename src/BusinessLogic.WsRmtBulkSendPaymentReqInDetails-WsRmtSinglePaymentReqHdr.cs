/*
 * Builds HTML change notices for remittance gateway records and sends them by email and SMS. Each
 * Notify method takes one record and a CRUD action, then looks up recipients from the record's
 * table name and EntryID. Only when an email address comes back does it join one "label:
 * value<br>" line per field into a body and send it from the current user's address. Separately, a
 * non-empty SMS target gets a fixed short text. The methods share no state: each call reads the
 * client name and recipients fresh, and the email step is always awaited before the SMS step.
 */
using ErpWeb.Services.Models;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Linq;
using System.ComponentModel.Design;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        #region WsRmtBulkSendPaymentReqIn

        /// <summary>
        /// Sends the notice for one bulk-payment detail row. The action argument only decides which
        /// actor line appears, so the rest of the body is the same for create, edit and delete. An
        /// action outside those three gives a body with no actor line at all.
        /// </summary>
        public async Task NotifyWsRmtBulkSendPaymentReqInDetails(WsRmtBulkSendPaymentReqInDetails wsRmtBulkSendPaymentReqInDetails, MyCode.Utils.CrudAction crudAction)
        {
            // The client name is read first because both the email text and the SMS text need it.
            // The two address strings start empty and are replaced by the tuple the lookup
            // returns, so an empty result for either one leaves that channel silent.
            string Company = GetClientName(); string email = ""; string sms = "";
            (email, sms) = await GetEmailSmsAddress(wsRmtBulkSendPaymentReqInDetails._TableName, wsRmtBulkSendPaymentReqInDetails.EntryID, email, sms);
            // Nothing is built or sent by email when the lookup returns an empty address, because
            // all of the body building sits inside this check.
            if (email != "")
            {
                var body = "";

                // Each field becomes one HTML line ending in <br>, since the mail is sent with the
                // HTML flag set to true. The order of these appends is the order the reader sees.
                body += "Entity ID: " + wsRmtBulkSendPaymentReqInDetails.EntryID + "<br>";
                // Create reports CreatedBy, while Edit and Delete both report UpdatedBy, so a
                // delete notice names whoever last stamped the row's update field.
                if (crudAction == MyCode.Utils.CrudAction.Create) body += "Created By: " + wsRmtBulkSendPaymentReqInDetails.CreatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) body += "Edited By: " + wsRmtBulkSendPaymentReqInDetails.UpdatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + wsRmtBulkSendPaymentReqInDetails.UpdatedBy + "<br>";
                body += "WsRmtBulkSendPaymentReqInFK: " + wsRmtBulkSendPaymentReqInDetails.WsRmtBulkSendPaymentReqInFK + "<br>";
                body += "beneficiaryName: " + wsRmtBulkSendPaymentReqInDetails.beneficiaryName + "<br>";
                body += "beneficiaryEmail: " + wsRmtBulkSendPaymentReqInDetails.beneficiaryEmail + "<br>";
                body += "beneficiaryBankCode: " + wsRmtBulkSendPaymentReqInDetails.beneficiaryBankCode + "<br>";
                body += "beneficiaryAccountNumber: " + wsRmtBulkSendPaymentReqInDetails.beneficiaryAccountNumber + "<br>";
                body += "beneficiaryBvn: " + wsRmtBulkSendPaymentReqInDetails.beneficiaryBvn + "<br>";
                body += "beneficiaryLocation: " + wsRmtBulkSendPaymentReqInDetails.beneficiaryLocation + "<br>";
                // Payer fields are optional and a null value drops the whole line. The beneficiary
                // fields above are always written, so a null string among them prints as an empty
                // value after its label.
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerName != null) body += "originalPayerName: " + wsRmtBulkSendPaymentReqInDetails.originalPayerName + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerEmail != null) body += "originalPayerEmail: " + wsRmtBulkSendPaymentReqInDetails.originalPayerEmail + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerPhone != null) body += "originalPayerPhone: " + wsRmtBulkSendPaymentReqInDetails.originalPayerPhone + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerLocation != null) body += "originalPayerLocation: " + wsRmtBulkSendPaymentReqInDetails.originalPayerLocation + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerBankCode != null) body += "originalPayerBankCode: " + wsRmtBulkSendPaymentReqInDetails.originalPayerBankCode + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerAccountNumber != null) body += "originalPayerAccountNumber: " + wsRmtBulkSendPaymentReqInDetails.originalPayerAccountNumber + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.originalPayerBvn != null) body += "originalPayerBvn: " + wsRmtBulkSendPaymentReqInDetails.originalPayerBvn + "<br>";
                body += "narration: " + wsRmtBulkSendPaymentReqInDetails.narration + "<br>";
                // N0 rounds to a whole number with group separators for the current culture, so
                // 1234.56 shows as 1,235 under en-US. The fractional part never reaches the email.
                body += "amount: " + wsRmtBulkSendPaymentReqInDetails.amount.ToString("N0") + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.currencyCode != null) body += "currencyCode: " + wsRmtBulkSendPaymentReqInDetails.currencyCode + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.transRef != null) body += "transRef: " + wsRmtBulkSendPaymentReqInDetails.transRef + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.paymentReference != null) body += "paymentReference: " + wsRmtBulkSendPaymentReqInDetails.paymentReference + "<br>";
                body += "BeneficiaryFK: " + wsRmtBulkSendPaymentReqInDetails.BeneficiaryFK + "<br>";
                if (wsRmtBulkSendPaymentReqInDetails.SysRef != null) body += "SysRef: " + wsRmtBulkSendPaymentReqInDetails.SysRef + "<br>";


                var toEmail = email;
                // The sender address is fetched only on the email path and only after the body is
                // complete, so the SMS path never needs it.
                var EmailFromService = await CommonBusinessLogic.GetUserEmail();
                // The string after the body is built from the upper-cased client name. The final
                // true marks the body as HTML, so the <br> tags render as line breaks.
                await MyCode.Utils.SendMail(toEmail, EmailFromService, "", "", body, "The " + Company.ToUpper() + " Professionals ", true);
            }
            // This check does not depend on the email one, so a record can produce an email only,
            // an SMS only, both, or nothing. Because the email send is awaited first, an exception
            // there means the SMS is never sent.
            if (sms != "")
            {
                // The SMS text is fixed and holds only the client name, with no field values or
                // action. The sender argument is passed empty here.
                await MyCode.Utils.SendSMS(sms, "An entry in" + Company + " Sale Cancel header entity has been ", "", "", "", "");
            }


        }

        #endregion

        #region WsRmtBulkSendPaymentReqStatusHdr
        /// <summary>
        /// Same lookup, body-building and send sequence as the detail notice, applied to a
        /// status-request header record.
        /// </summary>
        public async Task NotifyWsRmtBulkSendPaymentReqStatusHdr(WsRmtBulkSendPaymentReqStatusHdr wsRmtBulkSendPaymentReqStatusHdr, MyCode.Utils.CrudAction crudAction, string FeatureName, bool sendEmailToRecepient = false)
        {
            string Company = GetClientName(); string email = ""; string sms = "";
            (email, sms) = await GetEmailSmsAddress(wsRmtBulkSendPaymentReqStatusHdr._TableName, wsRmtBulkSendPaymentReqStatusHdr.EntryID, email, sms);
            if (email != "")
            {
                var body = "";
                // The entity and actor lines come first in every notice here, so a reader always
                // sees which row changed and who changed it before the field list.
                body += "Entity ID: " + wsRmtBulkSendPaymentReqStatusHdr.EntryID + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Create) body += "Created By: " + wsRmtBulkSendPaymentReqStatusHdr.CreatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) body += "Edited By: " + wsRmtBulkSendPaymentReqStatusHdr.UpdatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + wsRmtBulkSendPaymentReqStatusHdr.UpdatedBy + "<br>";
                body += "WsRmtGatewayFunctionsFK: " + wsRmtBulkSendPaymentReqStatusHdr.WsRmtGatewayFunctionsFK + "<br>";
                body += "REQUEST_ID: " + wsRmtBulkSendPaymentReqStatusHdr.REQUEST_ID + "<br>";
                body += "MERCHANT_ID: " + wsRmtBulkSendPaymentReqStatusHdr.MERCHANT_ID + "<br>";
                body += "REQUEST_TS: " + wsRmtBulkSendPaymentReqStatusHdr.REQUEST_TS + "<br>";
                body += "REQUEST_HASH: " + wsRmtBulkSendPaymentReqStatusHdr.REQUEST_HASH + "<br>";
                if (wsRmtBulkSendPaymentReqStatusHdr.SenderName != null) body += "SenderName: " + wsRmtBulkSendPaymentReqStatusHdr.SenderName + "<br>";
                if (wsRmtBulkSendPaymentReqStatusHdr.SenderId != null) body += "SenderId: " + wsRmtBulkSendPaymentReqStatusHdr.SenderId + "<br>";
                body += "SenderFK: " + wsRmtBulkSendPaymentReqStatusHdr.SenderFK + "<br>";
                if (wsRmtBulkSendPaymentReqStatusHdr.SysRef != null) body += "SysRef: " + wsRmtBulkSendPaymentReqStatusHdr.SysRef + "<br>";
                // Nullable keys and dates are printed only when HasValue is true, so a missing
                // IcePaymentFK or CustomerMandateFK leaves no line. A key that is present goes
                // through N0, so 12345 shows as 12,345.
                if (wsRmtBulkSendPaymentReqStatusHdr.IcePaymentFK.HasValue) body += "IcePaymentFK: " + wsRmtBulkSendPaymentReqStatusHdr.IcePaymentFK.Value.ToString("N0") + "<br>";
                // The dd-MMM-yyyy pattern keeps only day, abbreviated month and four-digit year,
                // so any time of day stored in DateConfirmed is dropped.
                if (wsRmtBulkSendPaymentReqStatusHdr.DateConfirmed.HasValue) body += "DateConfirmed: " + wsRmtBulkSendPaymentReqStatusHdr.DateConfirmed.Value.ToString("dd-MMM-yyyy") + "<br>";
                if (wsRmtBulkSendPaymentReqStatusHdr.CustomerMandateFK.HasValue) body += "CustomerMandateFK: " + wsRmtBulkSendPaymentReqStatusHdr.CustomerMandateFK.Value.ToString("N0") + "<br>";

                var toEmail = email;
                var EmailFromService = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, EmailFromService, "", "", body, "The " + Company.ToUpper() + " Professionals ", true);

            }
            if (sms != "")
            {
                await MyCode.Utils.SendSMS(sms, "An entry in " + Company + " Sale Cancel header entity has been ", "", "", "", "");
            }
        }

        #endregion

        #region WsRmtBulkSendPaymentReqStatusOutDetails
        /// <summary>
        /// Builds the notice for one status response detail row. The parent header key is written
        /// so the reader can relate the row to its status request.
        /// </summary>
        public async Task NotifyWsRmtBulkSendPaymentReqStatusOutDetails(WsRmtBulkSendPaymentReqStatusOutDetails wsRmtBulkSendPaymentReqStatusOutDetails, MyCode.Utils.CrudAction crudAction, string FeatureName, bool sendEmailToRecepient = false)
        {
            string Company = GetClientName(); string email = ""; string sms = "";
            (email, sms) = await GetEmailSmsAddress(wsRmtBulkSendPaymentReqStatusOutDetails._TableName, wsRmtBulkSendPaymentReqStatusOutDetails.EntryID, email, sms);
            if (email != "")
            {
                var body = "";
                body += "Entity ID: " + wsRmtBulkSendPaymentReqStatusOutDetails.EntryID + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Create) body += "Created By: " + wsRmtBulkSendPaymentReqStatusOutDetails.CreatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) body += "Edited By: " + wsRmtBulkSendPaymentReqStatusOutDetails.UpdatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + wsRmtBulkSendPaymentReqStatusOutDetails.UpdatedBy + "<br>";
                body += "WsRmtBulkSendPaymentReqStatusHdrFK: " + wsRmtBulkSendPaymentReqStatusOutDetails.WsRmtBulkSendPaymentReqStatusHdrFK + "<br>";
                body += "transRef: " + wsRmtBulkSendPaymentReqStatusOutDetails.transRef + "<br>";
                body += "paymentReference: " + wsRmtBulkSendPaymentReqStatusOutDetails.paymentReference + "<br>";
                body += "authorizationId: " + wsRmtBulkSendPaymentReqStatusOutDetails.authorizationId + "<br>";
                body += "bulkRef: " + wsRmtBulkSendPaymentReqStatusOutDetails.bulkRef + "<br>";
                // transDate is nullable and is left out when empty, while paymentDate below is
                // always written with the same pattern.
                if (wsRmtBulkSendPaymentReqStatusOutDetails.transDate.HasValue) body += "transDate: " + wsRmtBulkSendPaymentReqStatusOutDetails.transDate.Value.ToString("dd-MMM-yyyy") + "<br>";
                body += "paymentDate: " + wsRmtBulkSendPaymentReqStatusOutDetails.paymentDate.ToString("dd-MMM-yyyy") + "<br>";
                body += "statusCode: " + wsRmtBulkSendPaymentReqStatusOutDetails.statusCode + "<br>";
                body += "statusMessage: " + wsRmtBulkSendPaymentReqStatusOutDetails.statusMessage + "<br>";
                if (wsRmtBulkSendPaymentReqStatusOutDetails.responseMessage != null) body += "responseMessage: " + wsRmtBulkSendPaymentReqStatusOutDetails.responseMessage + "<br>";
                body += "responseCode: " + wsRmtBulkSendPaymentReqStatusOutDetails.responseCode + "<br>";
                if (wsRmtBulkSendPaymentReqStatusOutDetails.SysRef != null) body += "SysRef: " + wsRmtBulkSendPaymentReqStatusOutDetails.SysRef + "<br>";

                var toEmail = email;
                var EmailFromService = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, EmailFromService, "", "", body, "The " + Company.ToUpper() + " Professionals ", true);
            }
            if (sms != "")
            {
                await MyCode.Utils.SendSMS(sms, "An entry in " + Company + " Sale Cancel header entity has been ", "", "", "", "");
            }
        }
        #endregion

        #region WsRmtReqLinkAccountOut
        /// <summary>
        /// Builds the notice for a link-account response. Each param value and description is
        /// printed only when non-null, so a response with no parameters produces none of those four
        /// lines.
        /// </summary>
        public async Task NotifyWsRmtReqLinkAccountOut(WsRmtReqLinkAccountOut wsRmtReqLinkAccountOut, MyCode.Utils.CrudAction crudAction, string FeatureName, bool sendEmailToRecepient = false)
        {
            string Company = GetClientName(); string email = ""; string sms = "";
            (email, sms) = await GetEmailSmsAddress(wsRmtReqLinkAccountOut._TableName, wsRmtReqLinkAccountOut.EntryID, email, sms);
            if (email != "")
            {
                var body = "";
                body += "Entity ID: " + wsRmtReqLinkAccountOut.EntryID + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Create) body += "Created By: " + wsRmtReqLinkAccountOut.CreatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) body += "Edited By: " + wsRmtReqLinkAccountOut.UpdatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + wsRmtReqLinkAccountOut.UpdatedBy + "<br>";
                body += "WsRmtReqLinkAccountHdrFK: " + wsRmtReqLinkAccountOut.WsRmtReqLinkAccountHdrFK + "<br>";
                body += "RmtTransRef: " + wsRmtReqLinkAccountOut.RmtTransRef + "<br>";
                // The param lines keep their order and labels exactly as named, including the
                // differing case of the two description labels.
                if (wsRmtReqLinkAccountOut.param1 != null) body += "param1: " + wsRmtReqLinkAccountOut.param1 + "<br>";
                if (wsRmtReqLinkAccountOut.param1_description != null) body += "param1_description: " + wsRmtReqLinkAccountOut.param1_description + "<br>";
                if (wsRmtReqLinkAccountOut.param2 != null) body += "param2: " + wsRmtReqLinkAccountOut.param2 + "<br>";
                if (wsRmtReqLinkAccountOut.param2_Description != null) body += "param2_Description: " + wsRmtReqLinkAccountOut.param2_Description + "<br>";
                body += "responseId: " + wsRmtReqLinkAccountOut.responseId + "<br>";
                body += "responseCode: " + wsRmtReqLinkAccountOut.responseCode + "<br>";
                body += "status: " + wsRmtReqLinkAccountOut.status + "<br>";
                body += "responseDescription: " + wsRmtReqLinkAccountOut.responseDescription + "<br>";
                if (wsRmtReqLinkAccountOut.SysRef != null) body += "SysRef: " + wsRmtReqLinkAccountOut.SysRef + "<br>";

                var toEmail = email;
                var EmailFromService = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, EmailFromService, "", "", body, "The " + Company.ToUpper() + " Professionals ", true);
            }
            if (sms != "")
            {
                await MyCode.Utils.SendSMS(sms, "An entry in " + Company + " Sale Cancel header entity has been ", "", "", "", "");
            }
        }

        #endregion

        #region WsRmtSinglePaymentReqHdr
        /// <summary>
        /// Header notice for a single payment request. Here the caller-supplied refName is written
        /// into the body as the FeaturePage line.
        /// </summary>
        public async Task NotifyWsRmtSinglePaymentReqHdr(WsRmtSinglePaymentReqHdr wsRmtSinglePaymentReqHdr, MyCode.Utils.CrudAction crudAction, string refName, bool sendEmailToRecepient = false)
        {
            string Company = GetClientName(); string email = ""; string sms = "";
            (email, sms) = await GetEmailSmsAddress(wsRmtSinglePaymentReqHdr._TableName, wsRmtSinglePaymentReqHdr.EntryID, email, sms);
            if (email != "")
            {
                var body = "";
                body += "Entity ID: " + wsRmtSinglePaymentReqHdr.EntryID + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Create) body += "Created By: " + wsRmtSinglePaymentReqHdr.CreatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Edit) body += "Edited By: " + wsRmtSinglePaymentReqHdr.UpdatedBy + "<br>";
                if (crudAction == MyCode.Utils.CrudAction.Delete) body += "Deleted By: " + wsRmtSinglePaymentReqHdr.UpdatedBy + "<br>";
                // refName goes into the body as given and is not null-checked, so a null name
                // prints an empty value after the label.
                body += "FeaturePage: " + refName + "<br>";
                body += "WsRmtSinglePaymentReqHdrFK: " + wsRmtSinglePaymentReqHdr.WsRmtSinglePaymentReqHdrFK + "<br>";
                body += "transRef: " + wsRmtSinglePaymentReqHdr.transRef + "<br>";
                body += "paymentReference: " + wsRmtSinglePaymentReqHdr.paymentReference + "<br>";
                // Both dates are written without a HasValue check and keep only the day, month and
                // year.
                body += "transDate: " + wsRmtSinglePaymentReqHdr.transDate.ToString("dd-MMM-yyyy") + "<br>";
                body += "paymentDate: " + wsRmtSinglePaymentReqHdr.paymentDate.ToString("dd-MMM-yyyy") + "<br>";
                body += "statusCode: " + wsRmtSinglePaymentReqHdr.statusCode + "<br>";
                body += "statusMessage: " + wsRmtSinglePaymentReqHdr.statusMessage + "<br>";
                if (wsRmtSinglePaymentReqHdr.responseMessage != null) body += "responseMessage: " + wsRmtSinglePaymentReqHdr.responseMessage + "<br>";
                body += "responseCode: " + wsRmtSinglePaymentReqHdr.responseCode + "<br>";
                if (wsRmtSinglePaymentReqHdr.SysRef != null) body += "SysRef: " + wsRmtSinglePaymentReqHdr.SysRef + "<br>";

                var toEmail = email;
                var EmailFromService = await CommonBusinessLogic.GetUserEmail();
                // As in every method here, the sender address is resolved just before the send,
                // after the body is complete.
                await MyCode.Utils.SendMail(toEmail, EmailFromService, "", "", body, "The " + Company.ToUpper() + " Professionals ", true);
            }
            if (sms != "")
            {
                // The SMS text carries only the client name, so SMS recipients cannot tell from it
                // which record or action triggered the notice.
                await MyCode.Utils.SendSMS(sms, "An entry in " + Company + " Sale Cancel header entity has been ", "", "", "", "");
            }
        }

        #endregion

    }
}
