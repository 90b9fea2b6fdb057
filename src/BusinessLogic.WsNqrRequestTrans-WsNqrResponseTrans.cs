/*
 * Three async methods send change notifications for NQR request transaction, response and response
 * transaction records. Each one takes a CRUD action and a record and looks up email and SMS
 * recipients by the record's table name and EntryID. When an email address comes back, it builds
 * an HTML list of the record's fields and mails it to that address from the current user's
 * address. It then sends a fixed SMS text if an SMS address came back. The methods share no state,
 * and each call stands alone.
 */
using Newtonsoft.Json;
using System;
using System.Dynamic;
using System.Net.Http;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region " PPMChange WsNqrRequestTran Method "
        /// <summary>
        /// Reports a change to a request transaction row; the body lists its foreign key, row count
        /// and each non-null detail field.
        /// </summary>
        public async Task LogChangeWsNqrRequestTran(MyCode.Utils.CrudAction action, WsNqrRequestTrans c)
        {
            // The client name is upper-cased for the email subject but used as-is in the SMS text.
            string clientName = MyCode.Utils.GetClientName();

            // An empty string means no recipient; both values are passed to the lookup and then
            // replaced by the tuple it returns.
            string sAdmin = "", sResp = "";

            // get email/sms address 
            (sAdmin, sResp) = await MyCode.Utils.GetEmailSmsAddress(c._TableName, c.EntryID, sAdmin, sResp);

            // The email is sent only when the lookup returned a non-empty admin address; the SMS
            // check below is separate, so either, both or neither may go out.
            if (sAdmin != "")
            {
                // The body is built as HTML; every field line ends in a break tag so each field
                // shows on its own line.
                string str = "<b>DETAILS</b><br />";
                str += "EntryID  : " + c.EntryID.ToString() + "<br />";
                // At most one of these three lines is added, chosen by the action; any other
                // action value adds no user line.
                if (action == MyCode.Utils.CrudAction.Create) str += "CreatedBy: " + c.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) str += "UpdatedBy: " + c.UpdatedBy.ToString() + "<br />";
                // A delete is reported from UpdatedBy under the label DeletedBy, so the deleting
                // user must already be in UpdatedBy when this is called.
                if (action == MyCode.Utils.CrudAction.Delete) str += "DeletedBy: " + c.UpdatedBy.ToString() + "<br />";
                // The foreign key and row count are written without a null check, so they appear
                // in every email.
                str += "WsNqrRequestFK  : " + c.WsNqrRequestFK.ToString() + "<br />";
                str += "RowCnt  : " + c.RowCnt.ToString() + "<br />";

                // Null fields are left out completely, but an empty string still adds a line with
                // a blank value.
                if (c.account_name != null) str += "account_name  : " + c.account_name + "<br />";
                if (c.account_number != null) str += "account_number  : " + c.account_number + "<br />";
                if (c.bank_no != null) str += "bank_no  : " + c.bank_no + "<br />";
                if (c.contact != null) str += "contact  : " + c.contact + "<br />";
                if (c.email != null) str += "email  : " + c.email + "<br />";
                if (c.name != null) str += "name  : " + c.name + "<br />";
                if (c.phone != null) str += "phone  : " + c.phone.ToString() + "<br />";
                // The format prints up to twelve decimals with trailing zeros dropped and no group
                // separators: 1500.50 becomes 1500.5, 2.00 becomes 2, and anything smaller than
                // the twelfth decimal rounds away.
                if (c.sub_amount != null) str += "sub_amount  : " + c.sub_amount.Value.ToString("0.############") + "<br />";
                if (c.sub_email != null) str += "sub_email  : " + c.sub_email + "<br />";
                if (c.sub_fixed != null) str += "sub_fixed  : " + c.sub_fixed.Value.ToString("0.############") + "<br />";
                if (c.sub_name != null) str += "sub_name  : " + c.sub_name + "<br />";
                if (c.sub_phone_number != null) str += "sub_phone_number  : " + c.sub_phone_number.ToString() + "<br />";
                if (c.tin != null) str += "tin  : " + c.tin + "<br />";
                if (c.SysRef != null) str += "SysRef  : " + c.SysRef + "<br />";
                if (c.usr_notes != null) str += "usr_notes  : " + c.usr_notes + "<br />";
                if (c.EdReference != null) str += "EdReference  : " + c.EdReference + "<br />";

                // The recipient is the looked-up admin address, and the sender is the current
                // user's email.
                var strEmail = sAdmin;
                var strFromEmail = await CommonBusinessLogic.GetUserEmail();
                // The cc and bcc arguments are empty strings. For client name north, the subject
                // ends in " - NORTH".
                await MyCode.Utils.SendMail(strEmail, strFromEmail, "", "", str, "PPM WebServices NQR Request - " + clientName.ToUpper(), true);

                // Clearing these locals does not change the mail already sent; they go out of
                // scope at the end of the block.
                strEmail = null;
                strFromEmail = null;
                str = null;
            }

            // The SMS carries no record data, only the client name in a fixed text that includes
            // literal break tags.
            if (sResp != "")
            {
                // This runs only after the email step finishes, so an exception thrown while
                // sending mail stops the SMS as well.
                await MyCode.Utils.SendSMS(sResp, "WebServices NQR Request - " + clientName + " - Notification. <br /> Thank you. <br /> Regards ProfitPro.<br />");
            }
        }
        #endregion

        #region " PPMChange WsNqrResponseMethod "
        /// <summary>
        /// Reports a change to an NQR response record using the same lookup, email and SMS sequence
        /// as the request method, with a longer list of fields.
        /// </summary>
        public async Task LogChangeWsNqrResponse(MyCode.Utils.CrudAction action, WsNqrResponse c, string emailTO, bool bCc1Admin)
        {
            string clientName = MyCode.Utils.GetClientName();

            string sAdmin = "", sResp = "";

            // get email/sms address 
            (sAdmin, sResp) = await MyCode.Utils.GetEmailSmsAddress(c._TableName, c.EntryID, sAdmin, sResp);

            // This uses the same gate as the other methods: nothing is mailed unless the lookup
            // returned a non-empty admin address.
            if (sAdmin != "")
            {
                string str = "<b>DETAILS</b><br />";
                str += "EntryID  : " + c.EntryID.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) str += "CreatedBy: " + c.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) str += "UpdatedBy: " + c.UpdatedBy.ToString() + "<br />";
                // A delete is again labelled DeletedBy but takes its value from UpdatedBy.
                if (action == MyCode.Utils.CrudAction.Delete) str += "DeletedBy: " + c.UpdatedBy.ToString() + "<br />";
                str += "WsNqrRequestFK  : " + c.WsNqrRequestFK.ToString() + "<br />";
                // ResponseGuid is concatenated without a null check, so its line always appears
                // even when it has no value.
                str += "ResponseGuid  : " + c.ResponseGuid + "<br />";

                if (c.AccountName != null) str += "AccountName  : " + c.AccountName + "<br />";
                if (c.AccountNumber != null) str += "AccountNumber  : " + c.AccountNumber + "<br />";
                // Amount, ChannelCode, KYCLevel, OriginatorKYCLevel, Page, QrType, TotalPages and
                // TotalRows all use the twelve-decimal format, so whole values print without a
                // decimal point, for example 3.0 prints as 3.
                if (c.Amount != null) str += "Amount  : " + c.Amount.Value.ToString("0.############") + "<br />";
                if (c.BankVerificationNumber != null) str += "BankVerificationNumber  : " + c.BankVerificationNumber + "<br />";
                if (c.BeneficiaryAccountName != null) str += "BeneficiaryAccountName  : " + c.BeneficiaryAccountName + "<br />";
                if (c.BeneficiaryAccountNumber != null) str += "BeneficiaryAccountNumber  : " + c.BeneficiaryAccountNumber + "<br />";
                if (c.BeneficiaryBankVerificationNumber != null) str += "BeneficiaryBankVerificationNumber  : " + c.BeneficiaryBankVerificationNumber + "<br />";
                if (c.BeneficiaryKYCLevel != null) str += "BeneficiaryKYCLevel  : " + c.BeneficiaryKYCLevel + "<br />";
                if (c.ChannelCode != null) str += "ChannelCode  : " + c.ChannelCode.Value.ToString("0.############") + "<br />";
                if (c.CodeUrl != null) str += "CodeUrl  : " + c.CodeUrl + "<br />";
                if (c.DestinationInstitutionCode != null) str += "DestinationInstitutionCode  : " + c.DestinationInstitutionCode + "<br />";
                if (c.Emvco_code != null) str += "Emvco_code  : " + c.Emvco_code + "<br />";
                if (c.InstitutionNumber != null) str += "InstitutionNumber  : " + c.InstitutionNumber + "<br />";
                if (c.KYCLevel != null) str += "KYCLevel  : " + c.KYCLevel.Value.ToString("0.############") + "<br />";
                if (c.Mch_no != null) str += "Mch_no  : " + c.Mch_no + "<br />";
                // Dates print as a two-digit day, the month abbreviation from the current culture,
                // a four-digit year and 24-hour time with seconds, so the output depends on the
                // server culture.
                if (c.MerchantAddTime != null) str += "MerchantAddTime  : " + c.MerchantAddTime.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";
                if (c.MerchantAddress != null) str += "MerchantAddress  : " + c.MerchantAddress + "<br />";
                if (c.MerchantContactName != null) str += "MerchantContactName  : " + c.MerchantContactName + "<br />";
                if (c.MerchantEmail != null) str += "MerchantEmail  : " + c.MerchantEmail + "<br />";
                if (c.MerchantName != null) str += "MerchantName  : " + c.MerchantName + "<br />";
                if (c.MerchantPhoneNumber != null) str += "MerchantPhoneNumber  : " + c.MerchantPhoneNumber.ToString() + "<br />";
                if (c.MerchantTIN != null) str += "MerchantTIN  : " + c.MerchantTIN + "<br />";
                if (c.NameEnquiryRef != null) str += "NameEnquiryRef  : " + c.NameEnquiryRef + "<br />";
                if (c.Narration != null) str += "Narration  : " + c.Narration + "<br />";
                if (c.OrderSn != null) str += "OrderSn  : " + c.OrderSn + "<br />";
                if (c.OriginatorAccountName != null) str += "OriginatorAccountName  : " + c.OriginatorAccountName + "<br />";
                if (c.OriginatorAccountNumber != null) str += "OriginatorAccountNumber  : " + c.OriginatorAccountNumber + "<br />";
                if (c.OriginatorBankVerificationNumber != null) str += "OriginatorBankVerificationNumber  : " + c.OriginatorBankVerificationNumber + "<br />";
                if (c.OriginatorKYCLevel != null) str += "OriginatorKYCLevel  : " + c.OriginatorKYCLevel.Value.ToString("0.############") + "<br />";
                if (c.Page != null) str += "Page  : " + c.Page.Value.ToString("0.############") + "<br />";
                if (c.PaymentReference != null) str += "PaymentReference  : " + c.PaymentReference + "<br />";
                if (c.QrType != null) str += "QrType  : " + c.QrType.Value.ToString("0.############") + "<br />";
                // Return code and message are listed as plain text alongside the other fields.
                if (c.ReturnCode != null) str += "ReturnCode  : " + c.ReturnCode + "<br />";
                if (c.ReturnMsg != null) str += "ReturnMsg  : " + c.ReturnMsg + "<br />";
                if (c.SessionID != null) str += "SessionID  : " + c.SessionID + "<br />";
                if (c.SubMerchantName != null) str += "SubMerchantName  : " + c.SubMerchantName + "<br />";
                if (c.Sub_mch_no != null) str += "Sub_mch_no  : " + c.Sub_mch_no + "<br />";
                if (c.Sub_name != null) str += "Sub_name  : " + c.Sub_name + "<br />";
                if (c.TotalPages != null) str += "TotalPages  : " + c.TotalPages.Value.ToString("0.############") + "<br />";
                if (c.TotalRows != null) str += "TotalRows  : " + c.TotalRows.Value.ToString("0.############") + "<br />";
                if (c.TransactionLocation != null) str += "TransactionLocation  : " + c.TransactionLocation + "<br />";
                // Both order_no/order_sn and OrderSn are listed, each under its own label, when
                // present.
                if (c.order_no != null) str += "order_no  : " + c.order_no + "<br />";
                if (c.order_sn != null) str += "order_sn  : " + c.order_sn + "<br />";
                if (c.SysRef != null) str += "SysRef  : " + c.SysRef + "<br />";

                var strEmail = sAdmin;
                var strFromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject tag for this method is NQR Response, followed by the upper-cased
                // client name.
                await MyCode.Utils.SendMail(strEmail, strFromEmail, "", "", str, "PPM WebServices NQR Response - " + clientName.ToUpper(), true);

                strEmail = null;
                strFromEmail = null;
                str = null;
            }

            if (sResp != "")
            {
                // The SMS wording says Response, which tells it apart from the request and
                // transaction messages.
                await MyCode.Utils.SendSMS(sResp, "WebServices NQR Response - " + clientName + " - Notification. <br /> Thank you. <br /> Regards ProfitPro.<br />");
            }
        }
        #endregion

        #region " PPMChange WsNqrResponseTransMethod "
        /// <summary>
        /// Reports a change to a response transaction row; its foreign key points at the parent
        /// response record rather than the request.
        /// </summary>
        public async Task LogChangeWsNqrResponseTrans(MyCode.Utils.CrudAction action, WsNqrResponseTrans c, string emailTO, bool bCc1Admin)
        {
            string clientName = MyCode.Utils.GetClientName();

            string sAdmin = "", sResp = "";


            // get email/sms address 
            (sAdmin, sResp) = await MyCode.Utils.GetEmailSmsAddress(c._TableName, c.EntryID, sAdmin, sResp);

            if (sAdmin != "")
            {
                string str = "<b>DETAILS</b><br />";
                str += "EntryID  : " + c.EntryID.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Create) str += "CreatedBy: " + c.CreatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Edit) str += "UpdatedBy: " + c.UpdatedBy.ToString() + "<br />";
                if (action == MyCode.Utils.CrudAction.Delete) str += "DeletedBy: " + c.UpdatedBy.ToString() + "<br />";
                // The parent key and row count are always written, as in the request transaction
                // method.
                str += "WsNqrResponseFK  : " + c.WsNqrResponseFK.ToString() + "<br />";
                str += "RowCnt  : " + c.RowCnt.ToString() + "<br />";
                // Only non-null fields are added; Amount and OrderType use the twelve-decimal
                // format, so 250.000 prints as 250.
                if (c.Amount != null) str += "Amount  : " + c.Amount.Value.ToString("0.############") + "<br />";
                if (c.Emvco_code != null) str += "Emvco_code  : " + c.Emvco_code + "<br />";
                if (c.InstitutionName != null) str += "InstitutionName  : " + c.InstitutionName + "<br />";
                if (c.M_tin != null) str += "M_tin  : " + c.M_tin + "<br />";
                if (c.Mch_no != null) str += "Mch_no  : " + c.Mch_no + "<br />";
                if (c.MerchantName != null) str += "MerchantName  : " + c.MerchantName + "<br />";
                if (c.Name != null) str += "Name  : " + c.Name + "<br />";
                if (c.OrderNo != null) str += "OrderNo  : " + c.OrderNo + "<br />";
                if (c.OrderSn != null) str += "OrderSn  : " + c.OrderSn + "<br />";
                if (c.OrderType != null) str += "OrderType  : " + c.OrderType.Value.ToString("0.############") + "<br />";
                if (c.Remark != null) str += "Remark  : " + c.Remark + "<br />";
                if (c.State != null) str += "State  : " + c.State + "<br />";
                if (c.SubMerchantName != null) str += "SubMerchantName  : " + c.SubMerchantName + "<br />";
                if (c.Sub_mch_no != null) str += "Sub_mch_no  : " + c.Sub_mch_no + "<br />";
                if (c.Sub_name != null) str += "Sub_name  : " + c.Sub_name + "<br />";
                if (c.Sub_no != null) str += "Sub_no  : " + c.Sub_no + "<br />";
                // Time uses the same culture-dependent date and time format as MerchantAddTime.
                if (c.Time != null) str += "Time  : " + c.Time.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";
                if (c.SysRef != null) str += "SysRef  : " + c.SysRef + "<br />";

                var strEmail = sAdmin;
                var strFromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject tag for this method is NQR ResponseTrans, which keeps it apart from
                // the other two notifications.
                await MyCode.Utils.SendMail(strEmail, strFromEmail, "", "", str, "PPM WebServices NQR ResponseTrans - " + clientName.ToUpper(), true);

                strEmail = null;
                strFromEmail = null;
                str = null;
            }

            if (sResp != "")
            {
                // The SMS is sent whenever an SMS address was found, whether or not an email went
                // out above.
                await MyCode.Utils.SendSMS(sResp, "WebServices NQR Response Transaction - " + clientName + " - Notification. <br /> Thank you. <br /> Regards ProfitPro.<br />");
            }
        }
        #endregion

    }
}
