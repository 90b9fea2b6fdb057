/*
 * Sends notifications for NQR web-service records through three private static SendEmailTask
 * overloads; the compiler picks one by the record type passed in: an API definition, a request, or
 * a request transaction. Each overload looks up the e-mail and SMS destinations for the record's
 * table and entry ID. When an address comes back, it mails an HTML body of bold labels separated
 * by <br/> breaks. When a number comes back, it sends an SMS that tells the reader to check the
 * e-mail. Values are concatenated with their default string conversion, and null fields are left
 * out of the body entirely.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Overload for an NQR API definition record. Mode chooses which audit line and label are
        /// added.
        /// </summary>
        private static async Task SendEmailTask(WsNqrAPI WsNqrAPI, Services.MyCode.Utils.CrudAction Mode)
        {
            // Used uppercased in the subject and as returned in the SMS text.
            var ClientName = Services.MyCode.Utils.GetClientName();

            // Both start empty and are replaced by the looked-up pair. An empty string for either
            // one skips that channel, and the two channels are tried independently.
            var EmailAddress = "";
            var MobileNumber = "";

            (EmailAddress, MobileNumber) = await Services.MyCode.Utils.GetEmailSmsAddress(WsNqrAPI._TableName, WsNqrAPI.EntryID, EmailAddress, MobileNumber);
            if (EmailAddress != "")
            {
                var text = "Web service NQR API has just received a request. Details below: ";
                text = text + "<br/><br/><b>STATUS:</b> " + WsNqrAPI.EntryID + "";
                // Create reports CreatedBy. Edit and Delete both read UpdatedBy, under the labels
                // MODIFIED BY and DELETED BY, so the label is the only sign of which action
                // happened.
                if (Mode == Services.MyCode.Utils.CrudAction.Create) text = text + "<br/><b>CREATED BY:</b> " + WsNqrAPI.CreatedBy + "";
                if (Mode == Services.MyCode.Utils.CrudAction.Edit) text = text + "<br/><b>MODIFIED BY:</b> " + WsNqrAPI.UpdatedBy + "";
                if (Mode == Services.MyCode.Utils.CrudAction.Delete) text = text + "<br/><b>DELETED BY:</b> " + WsNqrAPI.UpdatedBy + "";
                text = text + "<br/><b>FUNCTION NAME:</b> " + WsNqrAPI.FunctionName + "";
                text = text + "<br/><b>HTTP ENDPOINT LINK:</b> " + WsNqrAPI.HttpEndPoint + "";
                text = text + "<br/><b>HTTP METHOD LINK:</b> " + WsNqrAPI.HttpMethod + "";
                // The optional XML roots, notes and field lists are added only when set, so a
                // definition without them gives a shorter mail.
                if (WsNqrAPI.XmlRoot != null) text = text + "<br/><b>XML ROOT:</b> " + WsNqrAPI.XmlRoot + "";
                if (WsNqrAPI.XmlRootUser != null) text = text + "<br/><b>XML ROOT-USER:</b> " + WsNqrAPI.XmlRootUser + "";
                if (WsNqrAPI.XmlRootTrans != null) text = text + "<br/><b>XML ROOT-TRANS:</b> " + WsNqrAPI.XmlRootTrans + "";
                if (WsNqrAPI.Notes != null) text = text + "<br/><b>NOTES:</b> " + WsNqrAPI.Notes + "";
                if (WsNqrAPI.HttpResponseEndPoint != null) text = text + "<br/><b>HTTP-RESPONSE ENDPOINT:</b> " + WsNqrAPI.HttpResponseEndPoint + "";
                if (WsNqrAPI.RequestFields != null) text = text + "<br/><b>REQUEST FIELDS:</b> " + WsNqrAPI.RequestFields + "";
                if (WsNqrAPI.RequestTransFields != null) text = text + "<br/><b>REQUEST TRANSACTIONS FIELDS:</b> " + WsNqrAPI.RequestTransFields + "";
                if (WsNqrAPI.ResponseFields != null) text = text + "<br/><b>RESPONSE FIELDS:</b> " + WsNqrAPI.ResponseFields + "";
                if (WsNqrAPI.ResponseTransFields != null) text = text + "<br/><b>RESPONSE TRANSACTIONS FIELDS:</b> " + WsNqrAPI.ResponseTransFields + "";

                var EmailTo = EmailAddress;

                // The current user's address is passed as SendMail's second argument. No trailing
                // flag is passed in this file, unlike the calls in the other two files.
                var bccToEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject reads Web Service NQR::<CLIENT>::WsNqrAPI Update, with the client
                // name uppercased.
                await Services.MyCode.Utils.SendMail(EmailTo, bccToEmail, "", "", text, "Web Service NQR::" + ClientName.ToUpper() + "::WsNqrAPI Update");
            }
            if (MobileNumber != "")
            {
                // The SMS only points the reader to the e-mail and uses the client name as
                // returned.
                await Services.MyCode.Utils.SendSMS(MobileNumber, "NQR::" + ClientName + "::WsNqrAPI Update - CHECK YOUR EMAIL", "", "15134", "", "");
            }
        }

        /// <summary>
        /// Overload for a single NQR request. Fields are printed in a fixed order, each optional
        /// one only when it is non-null, so the mail lists exactly the values the request holds.
        /// </summary>
        private static async Task SendEmailTask(WsNqrRequest WsNqrRequest, Services.MyCode.Utils.CrudAction Mode, string ConvertRT, bool HasError)
        {
            // The same client name rules as the definition overload apply here.
            var ClientName = Services.MyCode.Utils.GetClientName();

            var EmailAddress = "";
            var MobileNumber = "";

            (EmailAddress, MobileNumber) = await Services.MyCode.Utils.GetEmailSmsAddress(WsNqrRequest._TableName, WsNqrRequest.EntryID, EmailAddress, MobileNumber);
            // The mail is built only when an address was found; the SMS below is tried whether or
            // not this branch ran.
            if (EmailAddress != "")
            {
                var text = "Web service NQR API has just received a request. Details below: ";
                text = text + "<br/><br/><b>STATUS:</b> " + WsNqrRequest.EntryID + "";
                if (Mode == Services.MyCode.Utils.CrudAction.Create) text = text + "<br/><b>CREATED BY:</b> " + WsNqrRequest.CreatedBy + "";
                if (Mode == Services.MyCode.Utils.CrudAction.Edit) text = text + "<br/><b>MODIFIED BY:</b> " + WsNqrRequest.UpdatedBy + "";
                if (Mode == Services.MyCode.Utils.CrudAction.Delete) text = text + "<br/><b>DELETED BY:</b> " + WsNqrRequest.UpdatedBy + "";
                // The parent key links the request to its WsNqrAPI definition. It and RequestGuid
                // are always printed, even when null.
                text = text + "<br/><b>WS NQR API [PARENT] FK:</b> " + WsNqrRequest.WsNqrAPIFK + "";
                text = text + "<br/><b>REQUEST GUID:</b> " + WsNqrRequest.RequestGuid + "";
                if (WsNqrRequest.account_name != null) text = text + "<br/><b>ACCOUNT NAME:</b> " + WsNqrRequest.account_name + "";
                if (WsNqrRequest.account_number != null) text = text + "<br/><b>ACCOUNT NUMBER:</b> " + WsNqrRequest.account_number + "";
                if (WsNqrRequest.address != null) text = text + "<br/><b>ADDRESS:</b> " + WsNqrRequest.address + "";
                // Values such as amount are appended through their default string conversion, so
                // their layout follows the current culture rather than a fixed pattern.
                if (WsNqrRequest.amount != null) text = text + "<br/><b>AMOUNT:</b> " + WsNqrRequest.amount + "";
                if (WsNqrRequest.bank_no != null) text = text + "<br/><b>BANK NUMBER:</b> " + WsNqrRequest.bank_no + "";
                if (WsNqrRequest.bank_number != null) text = text + "<br/><b>BANK NO:</b> " + WsNqrRequest.bank_number + "";
                if (WsNqrRequest.channel != null) text = text + "<br/><b>BANK NO:</b> " + WsNqrRequest.channel + "";
                if (WsNqrRequest.code_type != null) text = text + "<br/><b>CODE TYPE:</b> " + WsNqrRequest.code_type + "";
                if (WsNqrRequest.contact != null) text = text + "<br/><b>CONTACT:</b> " + WsNqrRequest.contact + "";
                if (WsNqrRequest.email != null) text = text + "<br/><b>EMAIL:</b> " + WsNqrRequest.email + "";
                if (WsNqrRequest.end_time != null) text = text + "<br/><b>END TIME:</b> " + WsNqrRequest.end_time + "";
                if (WsNqrRequest.fee != null) text = text + "<br/><b>FEE:</b> " + WsNqrRequest.fee + "";
                if (WsNqrRequest.institution_number != null) text = text + "<br/><b>INSTITUTION NUMBER:</b> " + WsNqrRequest.institution_number + "";
                if (WsNqrRequest.mch_no != null) text = text + "<br/><b>MCH NO:</b> " + WsNqrRequest.mch_no + "";
                if (WsNqrRequest.name != null) text = text + "<br/><b>NAME:</b> " + WsNqrRequest.name + "";
                if (WsNqrRequest.order_no != null) text = text + "<br/><b>ORDER NO:</b> " + WsNqrRequest.order_no + "";
                if (WsNqrRequest.order_sn != null) text = text + "<br/><b>ORDER SN:</b> " + WsNqrRequest.order_sn + "";
                if (WsNqrRequest.order_type != null) text = text + "<br/><b>ORDER TYPE:</b> " + WsNqrRequest.order_type + "";
                if (WsNqrRequest.page != null) text = text + "<br/><b>PAGE:</b> " + WsNqrRequest.page + "";
                if (WsNqrRequest.payee_account_name != null) text = text + "<br/><b>PAYEE ACCOUNT NAME:</b> " + WsNqrRequest.payee_account_name + "";
                if (WsNqrRequest.payee_account_number != null) text = text + "<br/><b>PAYEE ACCOUNT NUMBER:</b> " + WsNqrRequest.payee_account_number + "";
                if (WsNqrRequest.payee_bank_no != null) text = text + "<br/><b>PAYEE BANK NO:</b> " + WsNqrRequest.payee_bank_no + "";
                if (WsNqrRequest.payee_bank_verification_number != null) text = text + "<br/><b>PAYEE BANK VERIFICATION NO:</b> " + WsNqrRequest.payee_bank_verification_number + "";
                if (WsNqrRequest.payee_kyc_level != null) text = text + "<br/><b>PAYEE KYC LEVEL:</b> " + WsNqrRequest.payee_kyc_level + "";
                if (WsNqrRequest.payer_account_name != null) text = text + "<br/><b>PAYER ACCOUNT NAME:</b> " + WsNqrRequest.payer_account_name + "";
                if (WsNqrRequest.payer_account_number != null) text = text + "<br/><b>PAYER ACCOUNT NUMBER:</b> " + WsNqrRequest.payer_account_number + "";
                if (WsNqrRequest.payer_bank_no != null) text = text + "<br/><b>PAYER BANK NO:</b> " + WsNqrRequest.payer_bank_no + "";
                if (WsNqrRequest.payer_bank_verification_number != null) text = text + "<br/><b>PAYEE BANK VERIFICATION NUMBER:</b> " + WsNqrRequest.payer_bank_verification_number + "";
                if (WsNqrRequest.payer_kyc_level != null) text = text + "<br/><b>PAYER KYC LEVEL:</b> " + WsNqrRequest.payer_kyc_level + "";
                if (WsNqrRequest.phone != null) text = text + "<br/><b>PHONE:</b> " + WsNqrRequest.phone + "";
                if (WsNqrRequest.phone_number != null) text = text + "<br/><b>PHONE NUMBER:</b> " + WsNqrRequest.phone_number + "";
                if (WsNqrRequest.qr_cate != null) text = text + "<br/><b>QUERY CATEGORY:</b> " + WsNqrRequest.qr_cate + "";
                if (WsNqrRequest.sign != null) text = text + "<br/><b>SIGN:</b> " + WsNqrRequest.sign + "";
                if (WsNqrRequest.start_time != null) text = text + "<br/><b>START TIME:</b> " + WsNqrRequest.start_time + "";
                if (WsNqrRequest.sub_amount != null) text = text + "<br/><b>SUB AMOUNT:</b> " + WsNqrRequest.sub_amount + "";
                if (WsNqrRequest.sub_fixed != null) text = text + "<br/><b>SUB FIXED:</b> " + WsNqrRequest.sub_fixed + "";
                if (WsNqrRequest.sub_mch_no != null) text = text + "<br/><b>SUB MCH NO:</b> " + WsNqrRequest.sub_mch_no + "";
                if (WsNqrRequest.sub_no != null) text = text + "<br/><b>SUB NO:</b> " + WsNqrRequest.sub_no + "";
                if (WsNqrRequest.timestamp != null) text = text + "<br/><b>TIMESTAMP:</b> " + WsNqrRequest.timestamp + "";
                if (WsNqrRequest.tin != null) text = text + "<br/><b>TIN:</b> " + WsNqrRequest.tin + "";
                if (WsNqrRequest.user_account_name != null) text = text + "<br/><b>USER ACCOUNT NAME:</b> " + WsNqrRequest.user_account_name + "";
                if (WsNqrRequest.user_account_number != null) text = text + "<br/><b>USER ACCOUNT NUMBER:</b> " + WsNqrRequest.user_account_number + "";
                if (WsNqrRequest.user_bank_no != null) text = text + "<br/><b>USER BANK NO:</b> " + WsNqrRequest.user_bank_no + "";
                if (WsNqrRequest.user_bank_verification_number != null) text = text + "<br/><b>USER BANK VERIFICATION NUMBER:</b> " + WsNqrRequest.user_bank_verification_number + "";
                if (WsNqrRequest.user_gps != null) text = text + "<br/><b>USER GPS:</b> " + WsNqrRequest.user_gps + "";
                if (WsNqrRequest.user_kyc_level != null) text = text + "<br/><b>USER KYC LEVEL:</b> " + WsNqrRequest.user_kyc_level + "";
                // PayerFK and PayeeFK are printed as raw keys and are not resolved to names.
                if (WsNqrRequest.PayerFK != null) text = text + "<br/><b>PAYER:</b> " + WsNqrRequest.PayerFK + "";
                if (WsNqrRequest.PayeeFK != null) text = text + "<br/><b>PAYEE:</b> " + WsNqrRequest.PayeeFK + "";
                if (WsNqrRequest.SysRef != null) text = text + "<br/><b>SYS REF:</b> " + WsNqrRequest.SysRef + "";
                // DateConfirmed uses the default date-time conversion, so its layout depends on
                // the server culture, unlike the fixed formats in the ELVEDOR notices.
                if (WsNqrRequest.DateConfirmed != null) text = text + "<br/><b>DATE CONFIRMED:</b> " + WsNqrRequest.DateConfirmed + "";
                if (WsNqrRequest.EdReference != null) text = text + "<br/><b>EDS REF:</b> " + WsNqrRequest.EdReference + "";
                // This is the client name stored on the request record, not the ClientName local
                // used in the subject and SMS.
                if (WsNqrRequest.ClientName != null) text = text + "<br/><b>CLIENT NAME:</b> " + WsNqrRequest.ClientName + "";

                var EmailTo = EmailAddress;

                var bccToEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names WsNqrRequest, and the transaction overload below reuses the
                // same subject.
                await Services.MyCode.Utils.SendMail(EmailTo, bccToEmail, "", "", text, "Web Service NQR::" + ClientName.ToUpper() + "::WsNqrRequest Update");
            }
            if (MobileNumber != "")
            {
                // The SMS is sent with the looked-up number unchanged.
                await Services.MyCode.Utils.SendSMS(MobileNumber, "NQR::" + ClientName + "::WsNqrRequest Update - CHECK YOUR EMAIL", "", "15134", "", "");
            }
        }

        /// <summary>
        /// Overload for a request transaction row. It shares the subject and SMS text of the
        /// request overload, so the two cannot be told apart from the subject alone.
        /// </summary>
        private static async Task SendEmailTask(WsNqrRequestTrans WsNqrRequest, Services.MyCode.Utils.CrudAction Mode, string ConvertRT, bool HasError)
        {
            var ClientName = Services.MyCode.Utils.GetClientName();

            var EmailAddress = "";
            var MobileNumber = "";

            (EmailAddress, MobileNumber) = await Services.MyCode.Utils.GetEmailSmsAddress(WsNqrRequest._TableName, WsNqrRequest.EntryID, EmailAddress, MobileNumber);
            // As in the other overloads, the mail depends only on the looked-up address.
            if (EmailAddress != "")
            {
                var function = "Create";
                if (Mode == Services.MyCode.Utils.CrudAction.Create) function = "Create";
                if (Mode == Services.MyCode.Utils.CrudAction.Create) function = "Create";
                if (Mode == Services.MyCode.Utils.CrudAction.Create) function = "Create";

                // The body carries only the action word and the client name; none of the
                // transaction's own fields are included.
                var text = "Web service NQR API has just received a " + function + " request from " + ClientName + ". Details below: ";

                var EmailTo = EmailAddress;

                var bccToEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject says WsNqrRequest Update even though this record is a transaction
                // row.
                await Services.MyCode.Utils.SendMail(EmailTo, bccToEmail, "", "", text, "Web Service NQR::" + ClientName.ToUpper() + "::WsNqrRequest Update");
            }
            if (MobileNumber != "")
            {
                // Only this overload passes the number through ReformatMobileNumber before
                // sending; the other two send the looked-up value unchanged.
                MobileNumber = Services.MyCode.Utils.ReformatMobileNumber(MobileNumber);
                await Services.MyCode.Utils.SendSMS(MobileNumber, "NQR::" + ClientName + "::WsNqrRequest Update - CHECK YOUR EMAIL", "", "15134", "", "");
            }
        }
    }
}
