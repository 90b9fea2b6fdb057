/*
 * Builds and sends change notifications for four kinds of remittance records: bulk payment request
 * status, bulk payment status, bulk payment status detail lines, and merchant deactivation
 * requests. Each overload with a body follows the same path. It gets the client name, then looks
 * up an email and phone number for the record's table and EntryID. If an email was found, it
 * builds an HTML-style body from the record's fields and mails it with the current user in copy.
 * If a phone number was found, it sends a short SMS. The two channels are checked independently,
 * so either, both or neither may fire.
 */
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Start & End

        /// <summary>
        /// Notifies about a change to a bulk payment request status record; oCrudAction only
        /// chooses which actor line goes into the email body.
        /// </summary>
        public static async Task updateRecord(WsRmtBulkSendPaymentReqStatusIn oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction)
        {
            #region SEND EMAIL NOTIFICATION
            // The client name is used in both channels: upper-cased in the email subject and as-is
            // in the SMS text.
            string sClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sEmail = "";
            string sCellphone = "";

            (sEmail, sCellphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oPar._TableName, oPar.EntryID, sEmail, sCellphone);

            // An empty address means no email recipient was found for this table/EntryID pair, so
            // the whole email block is skipped.
            if (sEmail != "")
            {
                string sBody = "";

                // The body is built as a single string with " <br />" separators, so each field
                // appears on its own line only when the text is rendered as HTML.
                sBody = "Bulk Remittance Order : " + oPar.EntryID.ToString();
                // Only Create, Edit and Delete add an actor line; any other CrudAction value
                // leaves the body with no CREATED/UPDATED/DELETED BY entry. Delete reports
                // UpdatedBy because the record has no separate deleting-user field here.
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sBody = sBody + " <br />CREATED BY: " + oPar.CreatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sBody = sBody + " <br />UPDATED BY: " + oPar.UpdatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sBody = sBody + " <br />DELETED BY: " + oPar.UpdatedBy.ToString();

                // The status is written as the raw foreign-key value, not a looked-up description.
                sBody += " <br />Status: " + oPar.WsRmtBulkSendPaymentReqStatusHdrFK.ToString();
                sBody += " <br />Bulk Reference: " + oPar.bulkRef;
                // Optional fields are added only when present, so a record without a posted date
                // gets no DatePosted line at all rather than an empty one.
                if (oPar.DatePosted.HasValue) sBody += " <br />DatePosted: " + oPar.DatePosted.Value.ToString("MMM dd, yyyy");
                if (oPar.SysRef != null) sBody += " <br />SysRef: " + oPar.SysRef;
                if (oPar.TransactionId != null) sBody += " <br />TransactionId: " + oPar.TransactionId;

                // The mail goes to the looked-up address, with the current user's email from
                // CommonBusinessLogic in copy.
                string sToEmail = sEmail; string sCcEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sToEmail, sCcEmail, "", "", sBody, "IMS :: " + sClientName.ToUpper() + " :: BULK PAYMENT REQUEST STATUS", true, "", new string[] { });

                sToEmail = null; sCcEmail = null; sBody = null;
            }

            // The SMS is sent even when no email was sent, but it runs only after the email step
            // completes; if SendMail throws, this send is never reached.
            if (sCellphone != "")
            {
                // The SMS carries no record data, only the client name, so recipients must look up
                // the event themselves.
                string sBody = "New Event from " + sClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(sCellphone, sBody, "", "iOS", "", "");
            }
            #endregion
        }

        public async static Task updateRecord(WsRmtBulkSendPaymentReqStatusOut oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction)
        {
        }

        /// <summary>
        /// Same flow as the status-in overload, for the outbound bulk payment status header;
        /// sTrigger and bUseExternalDbTransaction are not read in this body.
        /// </summary>
        public async static Task updateRecord(WsRmtBulkSendPaymentReqStatusOut oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction, string sTrigger, bool bUseExternalDbTransaction)
        {
            #region SEND EMAIL NOTIFICATION
            string sClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sEmail = "";
            string sCellphone = "";

            (sEmail, sCellphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oPar._TableName, oPar.EntryID, sEmail, sCellphone);

            if (sEmail != "")
            {
                string sBody = "";

                // The email prefix differs per record type so that mails about a header and its
                // detail lines can be told apart by the first line.
                sBody = "BulkSendPaymentStatus#:" + oPar.EntryID.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sBody = sBody + " <br />CREATED BY: " + oPar.CreatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sBody = sBody + " <br />UPDATED BY: " + oPar.UpdatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sBody = sBody + " <br />DELETED BY: " + oPar.UpdatedBy.ToString();

                sBody += " <br />Status: " + oPar.WsRmtBulkSendPaymentReqStatusHdrFK.ToString();
                sBody += " <br />Bulk Reference: " + oPar.bulkRef;
                if (oPar.debitAccountToken != null) sBody += " <br />Debit Account Token: " + oPar.debitAccountToken;
                // totalAmount is always included and formatted with two decimals and group
                // separators under the current culture, so 1234.5 becomes "1,234.50" in an en-US
                // culture.
                sBody += " <br />Total Amount: " + oPar.totalAmount.ToString("N2");
                // Unlike the detail overload, statusCode and statusMessage are skipped here when
                // null.
                if (oPar.statusCode != null) sBody += " <br />Status Code: " + oPar.statusCode;
                if (oPar.statusMessage != null) sBody += " <br />Status Message: " + oPar.statusMessage;
                if (oPar.SysRef != null) sBody += " <br />SysRef: " + oPar.SysRef;
                string sToEmail = sEmail; string sCcEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sToEmail, sCcEmail, "", "", sBody, "IMS :: " + sClientName.ToUpper() + " :: BULK PAYMENT STATUS", true, "", new string[] { });

                sToEmail = null; sCcEmail = null; sBody = null;
            }

            if (sCellphone != "")
            {
                string sBody = "New Event from " + sClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(sCellphone, sBody, "", "iOS", "", "");
            }
            #endregion
        }

        public async static Task updateRecord(WsRmtBulkSendPaymentReqStatusOutDetails oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction)
        {
        }

        /// <summary>
        /// Handles one detail line of a bulk payment status and reuses the header's bulk reference
        /// so the mail can be matched to its batch.
        /// </summary>
        public async static Task updateRecord(WsRmtBulkSendPaymentReqStatusOutDetails oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction, string sTrigger, bool bUseExternalDbTransaction)
        {
            #region SEND EMAIL NOTIFICATION
            string sClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sEmail = "";
            string sCellphone = "";

            (sEmail, sCellphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oPar._TableName, oPar.EntryID, sEmail, sCellphone);

            if (sEmail != "")
            {
                string sBody = "";

                sBody = "BulkSendPaymentStatus Details: " + oPar.EntryID.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sBody = sBody + " <br />CREATED BY: " + oPar.CreatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sBody = sBody + " <br />UPDATED BY: " + oPar.UpdatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sBody = sBody + " <br />DELETED BY: " + oPar.UpdatedBy.ToString();

                sBody += " <br />Status: " + oPar.WsRmtBulkSendPaymentReqStatusHdrFK.ToString();
                // TransRef, PaymentReference and AuthorizationId are appended unconditionally; a
                // null value concatenates as an empty string, leaving a label with nothing after
                // it.
                sBody += " <br />TransRef: " + oPar.transRef;
                sBody += " <br />PaymentReference: " + oPar.paymentReference;
                sBody += " <br />AuthorizationId: " + oPar.authorizationId;
                sBody += " <br />Bulk Reference: " + oPar.bulkRef;
                // transDate is nullable and is included only when set, while paymentDate is a
                // plain date and always appears in "MMM dd, yyyy" form.
                if (oPar.transDate.HasValue) sBody += " <br />TransDate: " + oPar.transDate.Value.ToString("MMM dd, yyyy");
                sBody += " <br />PaymentDate: " + oPar.paymentDate.ToString("MMM dd, yyyy");
                sBody += " <br />Status Code: " + oPar.statusCode;
                sBody += " <br />Status Message: " + oPar.statusMessage;
                if (oPar.responseMessage != null) sBody += " <br />Response Message: " + oPar.responseMessage;
                // The response code is always appended, whereas the response message above is
                // appended only when it is not null.
                sBody += " <br />Response Code: " + oPar.responseCode;
                if (oPar.SysRef != null) sBody += " <br />SysRef: " + oPar.SysRef;

                string sToEmail = sEmail; string sCcEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sToEmail, sCcEmail, "", "", sBody, "IMS :: " + sClientName.ToUpper() + " :: BULK PAYMENT STATUS DETAILS", true, "", new string[] { });

                sToEmail = null; sCcEmail = null; sBody = null;
            }

            if (sCellphone != "")
            {
                string sBody = "New Event from " + sClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(sCellphone, sBody, "", "iOS", "", "");
            }
            #endregion
        }

        public async static Task updateRecord(WsRmtDeactivateMerchantHdr oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction)
        {
        }

        /// <summary>
        /// Same notification flow for a merchant deactivation request header; the extra sTrigger
        /// and bUseExternalDbTransaction parameters are not used in this body.
        /// </summary>
        public async static Task updateRecord(WsRmtDeactivateMerchantHdr oPar, ErpWeb.Services.MyCode.Utils.CrudAction oCrudAction, string sTrigger, bool bUseExternalDbTransaction)
        {
            #region SEND EMAIL NOTIFICATION
            string sClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string sEmail = "";
            string sCellphone = "";

            (sEmail, sCellphone) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oPar._TableName, oPar.EntryID, sEmail, sCellphone);

            if (sEmail != "")
            {
                string sBody = "";

                sBody = "DeActivate Merchant Request: " + oPar.EntryID.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) sBody = sBody + " <br />CREATED BY: " + oPar.CreatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) sBody = sBody + " <br />UPDATED BY: " + oPar.UpdatedBy.ToString();
                if (oCrudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) sBody = sBody + " <br />DELETED BY: " + oPar.UpdatedBy.ToString();

                // The gateway function is shown as its foreign-key value, labelled "functions".
                sBody += " <br />functions: " + oPar.WsRmtGatewayFunctionsFK.ToString();
                // The request ID, timestamp and hash are copied into the mail as they are, with no
                // null check, so each label appears even when its value is empty.
                sBody += " <br />REQUEST_ID: " + oPar.REQUEST_ID;
                sBody += " <br />REQUEST_TS: " + oPar.REQUEST_TS;
                sBody += " <br />REQUEST_HASH: " + oPar.REQUEST_HASH;
                if (oPar.SenderName != null) sBody += " <br />SenderName: " + oPar.SenderName;
                if (oPar.SenderId != null) sBody += " <br />SenderId: " + oPar.SenderId;
                // SenderFK is always appended, while the sender name and sender id lines above it
                // appear only when they are not null.
                sBody += " <br />SenderFK: " + oPar.SenderFK.ToString();
                if (oPar.SysRef != null) sBody += " <br />SysRef: " + oPar.SysRef;

                string sToEmail = sEmail; string sCcEmail = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(sToEmail, sCcEmail, "", "", sBody, "IMS :: " + sClientName.ToUpper() + " :: BULK PAYMENT REQUEST", true, "", new string[] { });

                sToEmail = null; sCcEmail = null; sBody = null;
            }

            // As in the other overloads, the phone lookup alone decides whether an SMS goes out,
            // regardless of whether an email address was found.
            if (sCellphone != "")
            {
                string sBody = "New Event from " + sClientName;
                await ErpWeb.Services.MyCode.Utils.SendSMS(sCellphone, sBody, "", "iOS", "", "");
            }
            #endregion
        }

        #endregion

    }
}
