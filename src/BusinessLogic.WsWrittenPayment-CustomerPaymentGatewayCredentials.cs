/*
 * Sends monitoring alerts when one of four record types is created, edited or flagged deleted.
 * Each method follows the same path. It asks MyCode.Utils.GetEmailSmsAddress for an email address
 * and a phone number keyed by the model's table name and entry ID. If an email was returned, it
 * builds an HTML summary of the record and mails it with a copy to
 * CommonBusinessLogic.GetUserEmail. If a phone was returned, it then sends a short fixed SMS. The
 * methods share no state and can be called in any order.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the alert for a WsWrittenPayment record. oCrudAction selects which actor line is
        /// written: CreatedBy for Create, UpdatedBy for Edit and Delete. Nullable fields are
        /// written only when they hold a value, so the email lists just the fields that are set.
        /// </summary>
        public async static Task MonitorWsWrittenPaymentsAsync(WsWrittenPayment model, MyCode.Utils.CrudAction oCrudAction)
        {
            // The client name is used in both the email subject (upper-cased) and the SMS text.
            string ClientName = MyCode.Utils.GetClientName();
            // Both values start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // replaces them. An empty string in either value means that channel is skipped.
            var email = "";
            var phone = "";
            (email, phone) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, phone);
            // The email and the SMS are decided separately. A record with only a phone still gets
            // the SMS, and one with only an email gets no SMS.
            if (email != "")
            {
                var body = "<h2>Physical Payment</h2>";
                body = body + "EntryID: " + model.EntryID + "<br>";
                // At most one of these three checks matches, because oCrudAction holds a single
                // value. Any other action writes no actor line.
                if (oCrudAction == MyCode.Utils.CrudAction.Create) body = body + "Created By: " + model.CreatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Edit) body = body + "Edited By: " + model.UpdatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Delete) body = body + "Flagged Deleted By: " + model.UpdatedBy + "<br>";
                body = body + "WsWrittenApiFK: " + model.WsWrittenApiFK + "<br>";
                body = body + "BatchId: " + model.BatchId + "<br>";
                body = body + "CustomerId: " + model.CustomerId + "<br>";
                body = body + "SenderFK: " + model.SenderFK + "<br>";
                if (model.SysRef != null) body = body + "SysRef: " + model.SysRef + "<br>";
                // Each .Value call runs only after its null check, so it never throws. The format
                // adds group separators and forces two decimals, so under a culture using comma
                // and period, 1234 is written as 1,234.00.
                if (model.SelectionPurposeFK != null) body = body + "SelectionPurposeFK: " + model.SelectionPurposeFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.ProcessingCharge != null) body = body + "ProcessingCharge: " + model.ProcessingCharge.Value.ToString("#,##0.#0") + "<br>";
                if (model.ProcessingBankAccountFK != null) body = body + "ProcessingBankAccountFK: " + model.ProcessingBankAccountFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.AggregatorCharge != null) body = body + "AggregatorCharge: " + model.AggregatorCharge.Value.ToString("#,##0.#0") + "<br>";
                if (model.AggregatorBankAccountFK != null) body = body + "AggregatorBankAccountFK: " + model.AggregatorBankAccountFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.IppFundingAccountFK != null) body = body + "IppFundingAccountFK: " + model.IppFundingAccountFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.IceCheckFK != null) body = body + "IceCheckFK: " + model.IceCheckFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.IcePaymentFK != null) body = body + "IcePaymentFK: " + model.IcePaymentFK.Value.ToString("#,##0.#0") + "<br>";
                // DateConfirmed keeps its time of day. PaymentDate in the trans alert is written
                // without a time.
                if (model.DateConfirmed != null) body = body + "DateConfirmed: " + model.DateConfirmed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                if (model.CustomerMandateFK != null) body = body + "CustomerMandateFK: " + model.CustomerMandateFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.PaymentGatewayFK != null) body = body + "PaymentGatewayFK: " + model.PaymentGatewayFK.Value.ToString("#,##0.#0") + "<br>";

                var msgTo = email;
                // The copy goes to whatever address GetUserEmail returns. The two empty strings
                // and the empty array passed next fill SendMail's remaining parameters.
                var msgCc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(msgTo, msgCc, "", "", body, "DirectPay " + ClientName.ToUpper() + " - Monitoring Physical Payments", true, "", new string[] { });
            }

            // The SMS carries only the client name and fixed text, not the record's fields, so the
            // details appear only in the email.
            if (phone != "") { await MyCode.Utils.SendSMS(phone, "From " + ClientName + " - New Physical Payment", "", "", "", ""); }
        }

        /// <summary>
        /// Builds the alert for a WsWrittenPaymentTrans record using the same lookup, email and SMS
        /// steps. Amount and PaymentDate are not nullable here, so they are always written.
        /// Beneficiary fields and the response and status fields are also included, the latter only
        /// when not null.
        /// </summary>
        public async static Task MonitorWsWrittenPaymentsTransAsync(WsWrittenPaymentTrans model, MyCode.Utils.CrudAction oCrudAction, string eDirectErrMsgFromGateway, bool IsTransferSuccess)
        {
            string ClientName = MyCode.Utils.GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, phone);
            if (email != "")
            {
                // This heading and the email subject set the trans alert apart from the payment
                // alert, which uses the heading Physical Payment.
                var body = "<h2>Offline Instrument (ACPC/NSICT)/Bank Transfer Payment Instruction</h2>";
                body = body + "EntryID: " + model.EntryID + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Create) body = body + "Created By: " + model.CreatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Edit) body = body + "Edited By: " + model.UpdatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Delete) body = body + "Flagged Deleted By: " + model.UpdatedBy + "<br>";
                body = body + "WsWrittenPaymentFK: " + model.WsWrittenPaymentFK + "<br>";
                // Amount is formatted directly without .Value because it is not nullable. A value
                // of 2500 appears as 2,500.00 under a comma-and-period culture.
                body = body + "Amount: " + model.Amount.ToString("#,##0.#0") + "<br>";
                body = body + "PaymentDate: " + model.PaymentDate.ToString("dd-MMM-yyyy") + "<br>";
                body = body + "Reference: " + model.Reference + "<br>";
                if (model.Remarks != null) body = body + "Remarks: " + model.Remarks + "<br>";
                body = body + "BeneficiaryCode: " + model.BeneficiaryCode + "<br>";
                body = body + "BeneficiaryName: " + model.BeneficiaryName + "<br>";
                body = body + "BeneficiaryAcctNumber: " + model.BeneficiaryAcctNumber + "<br>";
                body = body + "BeneficiaryBankCode: " + model.BeneficiaryBankCode + "<br>";
                if (model.ResponseDescription != null) body = body + "ResponseDescription: " + model.ResponseDescription + "<br>";
                if (model.ResponseCode != null) body = body + "ResponseCode: " + model.ResponseCode + "<br>";
                body = body + "BeneficiaryFK: " + model.BeneficiaryFK + "<br>";
                if (model.PaymentStatus != null) body = body + "PaymentStatus: " + model.PaymentStatus + "<br>";
                // LastStatusCheckDate is nullable and is read through .Value only after its null
                // check.
                if (model.LastStatusCheckDate != null) body = body + "LastStatusCheckDate: " + model.LastStatusCheckDate.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                if (model.PaymentStatusRef != null) body = body + "PaymentStatusRef: " + model.PaymentStatusRef + "<br>";
                if (model.SysRef != null) body = body + "SysRef: " + model.SysRef + "<br>";
                if (model.SelectionRowsFK != null) body = body + "SelectionRowsFK: " + model.SelectionRowsFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.IcePaymentFK != null) body = body + "IcePaymentFK: " + model.IcePaymentFK.Value.ToString("#,##0.#0") + "<br>";

                var msgTo = email;
                var msgCc = await CommonBusinessLogic.GetUserEmail();
                // The subject ends in Physical Payment Trans, which sets this alert apart from the
                // payment alert in the recipient's inbox.
                await MyCode.Utils.SendMail(msgTo, msgCc, "", "", body, "DirectPay " + ClientName.ToUpper() + " - Monitoring Physical Payment Trans", true, "", new string[] { });
            }

            // The SMS text says New Physical Payment Trans for every oCrudAction, including Edit
            // and Delete.
            if (phone != "") { await MyCode.Utils.SendSMS(phone, "From " + ClientName + " - New Physical Payment Trans", "", "", "", ""); }
        }


        /// <summary>
        /// Builds the Physical Selection alert for a SelectionRows record. ObjectsFK, Eid,
        /// SelectionPurposeFK, SelectedBy and DateSelected are written unconditionally. The
        /// confirm, process, replacement and notes fields are added only when not null.
        /// </summary>
        public async static Task MonitorSelectionRowsAsync(SelectionRows model, MyCode.Utils.CrudAction oCrudAction, string eDirectErrMsgFromGateway, bool IsTransferSuccess)
        {
            string ClientName = MyCode.Utils.GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, phone);
            if (email != "")
            {
                var body = "<h2>Physical Selection</h2>";
                body = body + "EntryID: " + model.EntryID + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Create) body = body + "Created By: " + model.CreatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Edit) body = body + "Edited By: " + model.UpdatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Delete) body = body + "Flagged Deleted By: " + model.UpdatedBy + "<br>";
                body = body + "ObjectsFK: " + model.ObjectsFK + "<br>";
                body = body + "Eid: " + model.Eid + "<br>";
                body = body + "SelectionPurposeFK: " + model.SelectionPurposeFK + "<br>";
                body = body + "SelectedBy: " + model.SelectedBy + "<br>";
                // DateSelected is formatted without a null check or .Value, so here it is a plain
                // date value.
                body = body + "DateSelected: " + model.DateSelected.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                // ConfirmedBy and ProcessedBy are nullable numbers here and take the grouped
                // two-decimal format. A value of 7 therefore appears as 7.00.
                if (model.ConfirmedBy != null) body = body + "ConfirmedBy: " + model.ConfirmedBy.Value.ToString("#,##0.#0") + "<br>";
                if (model.DateConfirmed != null) body = body + "DateConfirmed: " + model.DateConfirmed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                if (model.ProcessedBy != null) body = body + "ProcessedBy: " + model.ProcessedBy.Value.ToString("#,##0.#0") + "<br>";
                if (model.DateProcessed != null) body = body + "DateProcessed: " + model.DateProcessed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                if (model.SysRef != null) body = body + "SysRef: " + model.SysRef + "<br>";
                if (model.ReplacementFK != null) body = body + "ReplacementFK: " + model.ReplacementFK.Value.ToString("#,##0.#0") + "<br>";
                if (model.Notes != null) body = body + "Notes: " + model.Notes + "<br>";


                var msgTo = email;
                var msgCc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(msgTo, msgCc, "", "", body, "DirectPay " + ClientName.ToUpper() + " - Monitoring Physical Selection", true, "", new string[] { });
            }

            if (phone != "") { await MyCode.Utils.SendSMS(phone, "From " + ClientName + " - New Physical Selection", "", "", "", ""); }
        }

        /// <summary>
        /// Builds an alert for a CustomerPaymentGatewayCredentials record from the same
        /// selection-style fields used by MonitorSelectionRowsAsync. It uses the same heading,
        /// subject and SMS text, so a recipient reads it the same way as a SelectionRows alert.
        /// </summary>
        public async static Task MonitorCustomerPaymentGatewayCredentialsAsync(CustomerPaymentGatewayCredentials model, MyCode.Utils.CrudAction oCrudAction, string eDirectErrMsgFromGateway, bool IsTransferSuccess)
        {
            string ClientName = MyCode.Utils.GetClientName();
            var email = "";
            var phone = "";
            (email, phone) = await MyCode.Utils.GetEmailSmsAddress(model._TableName, model.EntryID, email, phone);
            if (email != "")
            {
                var body = "<h2>Physical Selection</h2>";
                body = body + "EntryID: " + model.EntryID + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Create) body = body + "Created By: " + model.CreatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Edit) body = body + "Edited By: " + model.UpdatedBy + "<br>";
                if (oCrudAction == MyCode.Utils.CrudAction.Delete) body = body + "Flagged Deleted By: " + model.UpdatedBy + "<br>";
                body = body + "ObjectsFK: " + model.ObjectsFK + "<br>";
                body = body + "Eid: " + model.Eid + "<br>";
                body = body + "SelectionPurposeFK: " + model.SelectionPurposeFK + "<br>";
                body = body + "SelectedBy: " + model.SelectedBy + "<br>";
                // The null-conditional call yields null when DateSelected has no value.
                // Concatenating that null adds nothing, so the line still appears as DateSelected:
                // with an empty value instead of being left out.
                body = body + "DateSelected: " + model.DateSelected?.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                // ConfirmedBy, ProcessedBy and ReplacementFK are concatenated with default
                // formatting here, not the grouped two-decimal format used in
                // MonitorSelectionRowsAsync. The same number can therefore read differently in the
                // two alerts.
                if (model.ConfirmedBy != null) body = body + "ConfirmedBy: " + model.ConfirmedBy + "<br>";
                if (model.DateConfirmed != null) body = body + "DateConfirmed: " + model.DateConfirmed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                if (model.ProcessedBy != null) body = body + "ProcessedBy: " + model.ProcessedBy + "<br>";
                if (model.DateProcessed != null) body = body + "DateProcessed: " + model.DateProcessed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br>";
                if (model.SysRef != null) body = body + "SysRef: " + model.SysRef + "<br>";
                if (model.ReplacementFK != null) body = body + "ReplacementFK: " + model.ReplacementFK + "<br>";
                if (model.Notes != null) body = body + "Notes: " + model.Notes + "<br>";

                var msgTo = email;
                var msgCc = await CommonBusinessLogic.GetUserEmail();
                // The mail call matches the other methods: the looked-up email is the recipient,
                // GetUserEmail supplies the copy, and the remaining arguments are the same empty
                // values.
                await MyCode.Utils.SendMail(msgTo, msgCc, "", "", body, "DirectPay " + ClientName.ToUpper() + " - Monitoring Physical Selection", true, "", new string[] { });
            }

            // As in every method here, the SMS is attempted after the email step whether or not an
            // email was sent.
            if (phone != "") { await MyCode.Utils.SendSMS(phone, "From " + ClientName + " - New Physical Selection", "", "", "", ""); }
        }
    }
}
