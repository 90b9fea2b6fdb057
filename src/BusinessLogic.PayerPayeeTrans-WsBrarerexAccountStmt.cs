/*
 * Sends change notifications for three kinds of payment and upload records, plus an address lookup
 * for account statements. Each method first asks Utils.GetEmailSmsAddress for an email address and
 * a phone number tied to the record's table name and EntryID. When an address comes back, it
 * builds an HTML body from the record's fields and mails it, passing the current user's email as
 * the second address. When a phone number comes back, it then sends a fixed SMS. The two channels
 * are checked separately, so a record can trigger an email, an SMS, both or neither.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Threading.Tasks;
using System.Web;


namespace ErpWeb.Services.Models {
    public partial class BusinessLogic {

        /// <summary>
        /// Builds the notification for a payer/payee transfer. crudAction decides only which audit
        /// row appears: CreatedBy on Create, and UpdatedBy on Edit or Delete. Any other action
        /// value adds neither row, and every other field is listed the same way for all actions.
        /// </summary>
        public async Task PayerPayeeTransEmail(PayerPayeeTrans PayerPayeeTrans, Utils.CrudAction crudAction)
        {

            var ClientName = Utils.GetClientName();
            // Both addresses start as empty strings, and the lookup below overwrites them. An
            // empty result is how a record with no configured recipient is recognised.
            var Email = "";
            var Phone = "";

            (Email, Phone) = await Utils.GetEmailSmsAddress(PayerPayeeTrans._TableName, PayerPayeeTrans.EntryID, Email, Phone);

            // Only an exact empty string skips the email. Any other returned value goes on to
            // build and send the body.
            if (Email != "")
            {

                var Body = "<br/><p><h2>PayerPayeeTrans Details</h2></p>";
                Body = Body + "<p><b>EntryID :</b> " + PayerPayeeTrans.EntryID.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Create) Body = Body + "<p><b>CreatedBy :</b> " + PayerPayeeTrans.CreatedBy.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Edit) Body = Body + "<p><b>UpdatedBy :</b> " + PayerPayeeTrans.UpdatedBy.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Delete) Body = Body + "<p><b>UpdatedBy :</b> " + PayerPayeeTrans.UpdatedBy.ToString() + "</p>";
                Body = Body + "<p><b>DebitAccount :</b> " + PayerPayeeTrans.DebitAccount.ToString() + "</p>";
                Body = Body + "<p><b>CreditAccount :</b> " + PayerPayeeTrans.CreditAccount.ToString() + "</p>";
                // "N0" adds group separators and rounds away the decimals under the current
                // culture. For example, an amount of 1234.56 prints as 1,235 in an en-US culture.
                Body = Body + "<p><b>Amount :</b> " + PayerPayeeTrans.Amount.ToString("N0") + "</p>";
                // Free-text fields pass through HtmlEncode, so characters such as < or & show as
                // text rather than breaking the HTML body. Numbers and formatted dates are added
                // as they are, since their formats contain no markup characters.
                Body = Body + "<p><b>PaymentReference :</b> " + HttpUtility.HtmlEncode(PayerPayeeTrans.PaymentReference) + "</p>";
                Body = Body + "<p><b>Narration :</b> " + HttpUtility.HtmlEncode(PayerPayeeTrans.Narration) + "</p>";
                // Each nullable field gets a row only when it has a value. Missing data leaves no
                // empty rows in the mail.
                if(PayerPayeeTrans.VerificationCode != null)
                Body = Body + "<p><b>VerificationCode :</b> " + HttpUtility.HtmlEncode(PayerPayeeTrans.VerificationCode) + "</p>";
                if(PayerPayeeTrans.DateVerificationCodeSent != null)
                Body = Body + "<p><b>DateVerificationCodeSent :</b> " + PayerPayeeTrans.DateVerificationCodeSent?.ToString("yyyy-MM-dd") + "</p>";
                if(PayerPayeeTrans.DateCodeVerified != null)
                Body = Body + "<p><b>DateCodeVerified :</b> " + PayerPayeeTrans.DateCodeVerified?.ToString("yyyy-MM-dd") + "</p>";
                if(PayerPayeeTrans.CodeVerifiedBy != null)
                Body = Body + "<p><b>CodeVerifiedBy :</b> " + PayerPayeeTrans.CodeVerifiedBy?.ToString("N0") + "</p>";
                if(PayerPayeeTrans.VerificationCount != null)
                Body = Body + "<p><b>VerificationCount :</b> " + PayerPayeeTrans.VerificationCount?.ToString("N0") + "</p>";
                if(PayerPayeeTrans.PaymentGatewayFK != null)
                Body = Body + "<p><b>PaymentGatewayFK :</b> " + PayerPayeeTrans.PaymentGatewayFK?.ToString("N0") + "</p>";
                if(PayerPayeeTrans.GatewayReference != null)
                Body = Body + "<p><b>GatewayReference :</b> " + HttpUtility.HtmlEncode(PayerPayeeTrans.GatewayReference) + "</p>";
                // "H:mm:ss" uses a 24-hour clock without a leading zero on the hour. For example,
                // 9:05 in the morning prints as 9:05:00 and 9:05 in the evening as 21:05:00.
                if(PayerPayeeTrans.DateRequested != null)
                Body = Body + "<p><b>DateRequested :</b> " + PayerPayeeTrans.DateRequested?.ToString("yyyy-MM-dd H:mm:ss") + "</p>";
                if(PayerPayeeTrans.DateCompleted != null)
                Body = Body + "<p><b>DateCompleted :</b> " + PayerPayeeTrans.DateCompleted?.ToString("yyyy-MM-dd H:mm:ss") + "</p>";
                // CompletedOk is always listed and prints as True or False.
                Body = Body + "<p><b>CompletedOk :</b> " + PayerPayeeTrans.CompletedOk.ToString() + "</p>";
                if(PayerPayeeTrans.SysRef != null)
                Body = Body + "<p><b>SysRef :</b> " + HttpUtility.HtmlEncode(PayerPayeeTrans.SysRef) + "</p>";
                if(PayerPayeeTrans.IcePaymentFK != null)
                Body = Body + "<p><b>IcePaymentFK :</b> " + PayerPayeeTrans.IcePaymentFK?.ToString("N0") + "</p>";
                if(PayerPayeeTrans.Clientname != null)
                Body = Body + "<p><b>Clientname :</b> " + HttpUtility.HtmlEncode(PayerPayeeTrans.Clientname) + "</p>";
                if(PayerPayeeTrans.IppFundingAccountFK != null)
                Body = Body + "<p><b>IppFundingAccountFK :</b> " + PayerPayeeTrans.IppFundingAccountFK?.ToString("N0") + "</p>";


                // The address found for the record goes first, and the signed-in user's address
                // second. The subject is the upper-cased client name followed by the record type.
                var ToEmail = Email;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                var Msg = Utils.SendMail(ToEmail, UserEmail, "", "", Body, ClientName.ToUpper() + ": PayerPayeeTrans", true, "");
                // The send is awaited, so a failure here propagates to the caller. In that case
                // the SMS step below is never reached.
                await Msg;
                ToEmail = null;
                UserEmail = null;
                Body = null;
            }

            // The SMS is sent whether or not an email was sent, as long as a phone number was
            // found.
            if (Phone != "")
            {
                // The text is the same for Create, Edit and Delete, and it carries no field values
                // from the record.
                var Msg = Utils.SendSMS(Phone, "NEW PayerPayeeTrans WAS RECORDED IN " + ClientName + " SYSTEM", "", "+232", "", "");
                await Msg;
            }


        }








        /// <summary>
        /// Builds the same kind of notification for an uploaded-file record. The body lists the API
        /// link, the file name, the binary flag, the customer id and the optional references, all
        /// following the same rules as the transfer notification above.
        /// </summary>
        public async Task WsElvedorApiUploadFileEmail(WsElvedorApiUploadFile WsElvedorApiUploadFile, Utils.CrudAction crudAction, string UploadFile, bool EmailAttachment)
        {

            var ClientName = Utils.GetClientName();
            var Email = "";
            var Phone = "";

            (Email, Phone) = await Utils.GetEmailSmsAddress(WsElvedorApiUploadFile._TableName, WsElvedorApiUploadFile.EntryID, Email, Phone);

            if (Email != "")
            {

                var Body = "<br/><p><h2>WsElvedorApiUploadFile Details</h2></p>";
                Body = Body + "<p><b>EntryID :</b> " + WsElvedorApiUploadFile.EntryID.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Create) Body = Body + "<p><b>CreatedBy :</b> " + WsElvedorApiUploadFile.CreatedBy.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Edit) Body = Body + "<p><b>UpdatedBy :</b> " + WsElvedorApiUploadFile.UpdatedBy.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Delete) Body = Body + "<p><b>UpdatedBy :</b> " + WsElvedorApiUploadFile.UpdatedBy.ToString() + "</p>";
                Body = Body + "<p><b>WsElvedorApiFK :</b> " + WsElvedorApiUploadFile.WsElvedorApiFK.ToString() + "</p>";
                Body = Body + "<p><b>Filename :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadFile.Filename) + "</p>";
                Body = Body + "<p><b>IsBinary :</b> " + WsElvedorApiUploadFile.IsBinary.ToString() + "</p>";
                Body = Body + "<p><b>CustomerId :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadFile.CustomerId) + "</p>";
                if(WsElvedorApiUploadFile.Username != null)
                Body = Body + "<p><b>Username :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadFile.Username) + "</p>";
                // The stored password is never written into the mail. When one is present, only a
                // fixed mask appears, which shows that a password exists without revealing it.
                if(WsElvedorApiUploadFile.Password != null)
                Body = Body + "<p><b>Password :</b> ********</p>";
                // UploadFileResult is numeric and is printed with group separators and no
                // decimals.
                if(WsElvedorApiUploadFile.UploadFileResult != null)
                Body = Body + "<p><b>UploadFileResult :</b> " + WsElvedorApiUploadFile.UploadFileResult?.ToString("N0") + "</p>";
                // SenderFK is a required value and is always listed, unlike the optional foreign
                // keys that follow.
                Body = Body + "<p><b>SenderFK :</b> " + WsElvedorApiUploadFile.SenderFK.ToString() + "</p>";
                if(WsElvedorApiUploadFile.SysRef != null)
                Body = Body + "<p><b>SysRef :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadFile.SysRef) + "</p>";
                if(WsElvedorApiUploadFile.CustomerMandateFK != null)
                Body = Body + "<p><b>CustomerMandateFK :</b> " + WsElvedorApiUploadFile.CustomerMandateFK?.ToString("N0") + "</p>";
                if(WsElvedorApiUploadFile.IppFundingAccountFK != null)
                Body = Body + "<p><b>IppFundingAccountFK :</b> " + WsElvedorApiUploadFile.IppFundingAccountFK?.ToString("N0") + "</p>";
                if(WsElvedorApiUploadFile.IceCheckFK != null)
                Body = Body + "<p><b>IceCheckFK :</b> " + WsElvedorApiUploadFile.IceCheckFK?.ToString("N0") + "</p>";
                // DateConfirmed keeps its time of day in 24-hour form, the same as the request and
                // completion dates in the transfer mail.
                if(WsElvedorApiUploadFile.DateConfirmed != null)
                Body = Body + "<p><b>DateConfirmed :</b> " + WsElvedorApiUploadFile.DateConfirmed?.ToString("yyyy-MM-dd H:mm:ss") + "</p>";
                if(WsElvedorApiUploadFile.IcePaymentFK != null)
                Body = Body + "<p><b>IcePaymentFK :</b> " + WsElvedorApiUploadFile.IcePaymentFK?.ToString("N0") + "</p>";


                var ToEmail = Email;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the client name in capitals followed by ":
                // WsElvedorApiUploadFile". The recipient order matches the other methods.
                var Msg = Utils.SendMail(ToEmail, UserEmail, "", "", Body, ClientName.ToUpper() + ": WsElvedorApiUploadFile", true, "");
                await Msg;
                ToEmail = null;
                UserEmail = null;
                Body = null;
            }

            if (Phone != "")
            {
                // The phone check does not depend on the email branch above, so the SMS is sent
                // even when no email address was found.
                var Msg = Utils.SendSMS(Phone, "NEW WsElvedorApiUploadFile WAS RECORDED IN " + ClientName + " SYSTEM", "", "+232", "", "");
                await Msg;
            }


        }








        /// <summary>
        /// Builds the notification for a single transaction line within an upload. It covers the
        /// amount, the payment date, the reference and the vendor payment details.
        /// </summary>
        public async Task WsElvedorApiUploadTransEmail(WsElvedorApiUploadTrans WsElvedorApiUploadTrans, Utils.CrudAction crudAction, string UploadFile, bool EmailAttachment)
        {

            var ClientName = Utils.GetClientName();
            var Email = "";
            var Phone = "";

            (Email, Phone) = await Utils.GetEmailSmsAddress(WsElvedorApiUploadTrans._TableName, WsElvedorApiUploadTrans.EntryID, Email, Phone);

            if (Email != "")
            {

                var Body = "<br/><p><h2>WsElvedorApiUploadTrans Details</h2></p>";
                Body = Body + "<p><b>EntryID :</b> " + WsElvedorApiUploadTrans.EntryID.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Create) Body = Body + "<p><b>CreatedBy :</b> " + WsElvedorApiUploadTrans.CreatedBy.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Edit) Body = Body + "<p><b>UpdatedBy :</b> " + WsElvedorApiUploadTrans.UpdatedBy.ToString() + "</p>";
                if(crudAction == Utils.CrudAction.Delete) Body = Body + "<p><b>UpdatedBy :</b> " + WsElvedorApiUploadTrans.UpdatedBy.ToString() + "</p>";
                Body = Body + "<p><b>WsElvedorApiUploadFileFK :</b> " + WsElvedorApiUploadTrans.WsElvedorApiUploadFileFK.ToString() + "</p>";
                // The amount is rounded to whole units with group separators, so fractional parts
                // never appear in the mail.
                Body = Body + "<p><b>Amount :</b> " + WsElvedorApiUploadTrans.Amount.ToString("N0") + "</p>";
                // PaymentDate is required, so it is always listed and shows only the date.
                Body = Body + "<p><b>PaymentDate :</b> " + WsElvedorApiUploadTrans.PaymentDate.ToString("yyyy-MM-dd") + "</p>";
                Body = Body + "<p><b>Reference :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.Reference) + "</p>";
                if(WsElvedorApiUploadTrans.Remarks != null)
                Body = Body + "<p><b>Remarks :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.Remarks) + "</p>";
                // The vendor code, name, account number and bank code are always listed and
                // HTML-encoded. Only the remarks and the response fields are skipped when null.
                Body = Body + "<p><b>VendorCode :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.VendorCode) + "</p>";
                Body = Body + "<p><b>VendorName :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.VendorName) + "</p>";
                Body = Body + "<p><b>VendorAcctNumber :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.VendorAcctNumber) + "</p>";
                Body = Body + "<p><b>VendorBankCode :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.VendorBankCode) + "</p>";
                if(WsElvedorApiUploadTrans.ResponseDescription != null)
                Body = Body + "<p><b>ResponseDescription :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.ResponseDescription) + "</p>";
                if(WsElvedorApiUploadTrans.ResponseCode != null)
                Body = Body + "<p><b>ResponseCode :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.ResponseCode) + "</p>";
                // VendorFK is always printed with its default number format and no grouping.
                Body = Body + "<p><b>VendorFK :</b> " + WsElvedorApiUploadTrans.VendorFK.ToString() + "</p>";
                if(WsElvedorApiUploadTrans.SysRef != null)
                Body = Body + "<p><b>SysRef :</b> " + HttpUtility.HtmlEncode(WsElvedorApiUploadTrans.SysRef) + "</p>";


                var ToEmail = Email;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names the transaction record type so it can be told apart from the
                // file-level notification.
                var Msg = Utils.SendMail(ToEmail, UserEmail, "", "", Body, ClientName.ToUpper() + ": WsElvedorApiUploadTrans", true, "");
                await Msg;
                ToEmail = null;
                UserEmail = null;
                Body = null;
            }

            if (Phone != "")
            {
                // The SMS text is fixed, saying only that a record of this type was recorded in
                // the named client's system.
                var Msg = Utils.SendSMS(Phone, "NEW WsElvedorApiUploadTrans WAS RECORDED IN " + ClientName + " SYSTEM", "", "+232", "", "");
                await Msg;
            }


        }








        public async Task WsBrarerexAccountStmtEmail(WsBrarerexAccountStmt WsBrarerexAccountStmt, Utils.CrudAction crudAction, string UploadFile, bool EmailAttachment)
        {

            // The statement record uses the same lookup as the other methods, keyed by its table
            // name and EntryID.
            var ClientName = Utils.GetClientName();
            var Email = "";
            var Phone = "";

            (Email, Phone) = await Utils.GetEmailSmsAddress(WsBrarerexAccountStmt._TableName, WsBrarerexAccountStmt.EntryID, Email, Phone);

            if (Email != "")
            {

                var ToEmail = Email;
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
            }

            if (Phone != "")
            {
            }


        }


    }
}
