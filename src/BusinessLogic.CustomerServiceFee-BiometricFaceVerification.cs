/*
 * Sends change notifications for customer service fees, SMS payments and biometric face
 * verifications. Each method first asks Utils.GetEmailSmsAddress for the mail address and phone
 * number tied to the record's table name and EntryID. If an address comes back, it builds an HTML
 * summary of the record, fetches the current user's email and passes both to Utils.SendMail. If a
 * phone number comes back, it sends a fixed SMS. The two channels are checked separately, so a
 * call can send mail, SMS, both or neither, and the methods share no state.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the notification for one CustomerServiceFee. CrudAction only decides
        /// which actor line appears in the mail.
        /// </summary>
        public static async Task SendCustomerServiceFeeNotification(CustomerServiceFee CustomerServiceFee, Utils.CrudAction CrudAction)
        {
            var strClientName = Utils.GetClientName();
            // The empty strings stand for "no target". They are passed in and then replaced by the
            // returned pair, and the two checks below test for "".
            var emailAddress = "";
            var mobilePhone = "";
            (emailAddress, mobilePhone) = await Utils.GetEmailSmsAddress(CustomerServiceFee._TableName, CustomerServiceFee.EntryID, emailAddress, mobilePhone);

            // Mail is built only when a non-empty address was resolved, so no HTML work is done
            // for records that have no mail target.
            if (emailAddress != "")
            {
                // build the HTML for the mail being sent
                var strMessageHTML = "<strong>Customer Service Fee</strong><br />";
                strMessageHTML = $"{strMessageHTML} EntryID: " + CustomerServiceFee.EntryID.ToString() + " <br />";
                // At most one of these three lines matches a given action. Any other CrudAction
                // value leaves out the actor line.
                if (CrudAction == Utils.CrudAction.Create) strMessageHTML = $"{strMessageHTML} CreatedBy: " + CustomerServiceFee.CreatedBy.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Edit) strMessageHTML = $"{strMessageHTML} UpdatedBy: " + CustomerServiceFee.UpdatedBy.ToString() + " <br />";
                // A delete is reported with the UpdatedBy value under the DeletedBy label, so the
                // deleter is read from UpdatedBy.
                if (CrudAction == Utils.CrudAction.Delete) strMessageHTML = $"{strMessageHTML} DeletedBy: " + CustomerServiceFee.UpdatedBy.ToString() + " <br />";
                // The customer line comes from whichever of the corporate or noncorporate links is
                // set. If both are set, two Customer lines appear; if neither is set, none does.
                if (CustomerServiceFee.CustomerCustomerFK.CorporateFK.HasValue) strMessageHTML = $"{strMessageHTML} Customer: " + HttpUtility.HtmlEncode(CustomerServiceFee.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + " <br />";
                // Free-text names are HtmlEncoded so that markup characters in them show as text.
                // Numbers and dates are written without encoding.
                if (CustomerServiceFee.CustomerCustomerFK.NoncorporateFK.HasValue) strMessageHTML = $"{strMessageHTML} Customer: " + HttpUtility.HtmlEncode(CustomerServiceFee.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + " <br />";
                strMessageHTML = $"{strMessageHTML} ServiceMenuFK: " + CustomerServiceFee.ServiceMenuFK.ToString() + " <br />";
                // "#,##0.##" groups thousands and keeps up to two decimals in the current culture,
                // e.g. 1234.567 becomes "1,234.57", 1234.5 becomes "1,234.5" and 0 becomes "0".
                if (CustomerServiceFee.ServiceFeeFixed.HasValue) strMessageHTML = $"{strMessageHTML} ServiceFeeFixed: " + CustomerServiceFee.ServiceFeeFixed.Value.ToString("#,##0.##") + " <br />";
                if (CustomerServiceFee.ServiceFeePercent.HasValue) strMessageHTML = $"{strMessageHTML} ServiceFeePercent: " + CustomerServiceFee.ServiceFeePercent.Value.ToString("#,##0.##") + " <br />";
                strMessageHTML = $"{strMessageHTML} IsFree: " + CustomerServiceFee.IsFree.ToString() + " <br />";
                // StartDate is required and always printed as year-month-day with the time part
                // dropped. The optional EndDate below appears only when set.
                strMessageHTML = $"{strMessageHTML} StartDate: " + CustomerServiceFee.StartDate.ToString("yyyy-MM-dd") + " <br />";
                if (CustomerServiceFee.EndDate.HasValue) strMessageHTML = $"{strMessageHTML} EndDate: " + CustomerServiceFee.EndDate.Value.ToString("yyyy-MM-dd") + " <br />";
                if (CustomerServiceFee.SysRef != null) strMessageHTML = $"{strMessageHTML} SysRef: " + HttpUtility.HtmlEncode(CustomerServiceFee.SysRef) + " <br />";

                var strFromMail = emailAddress;
                // The current user's email is looked up only on the mail path, after the body is
                // complete.
                var strCurrUserEmail = await CommonBusinessLogic.GetUserEmail();

                // final message body 
                await Utils.SendMail(strFromMail, strCurrUserEmail, "", "", strMessageHTML, $"{strClientName.ToUpper()} CUSTOMER SERVICE FEE", true);

                // to free up the memory
                strFromMail = null;
                strCurrUserEmail = null;
                strMessageHTML = null;
            }
            // This check does not depend on the mail branch, so a phone-only target still gets an
            // SMS.
            if (mobilePhone != "")
            {
                // The SMS text is the same for every CrudAction and holds no field of the record,
                // only the client name.
                await Utils.SendSMS(mobilePhone, "Customer Service Fee created. " + strClientName + " - Call Service Desk for updates", "", "", "", "");
            }
        }

        /// <summary>
        /// Same flow as the service fee notification, applied to an SmsPayment and its own field
        /// list.
        /// </summary>
        public static async Task SendSmsPaymentNotification(SmsPayment SmsPayment, Utils.CrudAction CrudAction, string AuditSource, bool ShowAuditFooter)
        {
            var strClientName = Utils.GetClientName();
            var emailAddress = "";
            var mobilePhone = "";
            (emailAddress, mobilePhone) = await Utils.GetEmailSmsAddress(SmsPayment._TableName, SmsPayment.EntryID, emailAddress, mobilePhone);

            if (emailAddress != "")
            {
                // build the HTML for the mail being sent
                var strMessageHTML = "<strong>SMS Payment</strong><br />";
                strMessageHTML = $"{strMessageHTML} EntryID: " + SmsPayment.EntryID.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Create) strMessageHTML = $"{strMessageHTML} CreatedBy: " + SmsPayment.CreatedBy.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Edit) strMessageHTML = $"{strMessageHTML} UpdatedBy: " + SmsPayment.UpdatedBy.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Delete) strMessageHTML = $"{strMessageHTML} DeletedBy: " + SmsPayment.UpdatedBy.ToString() + " <br />";
                // The phone numbers are turned into strings and HtmlEncoded before they go into
                // the body.
                strMessageHTML = $"{strMessageHTML} SenderPhoneNumber: " + HttpUtility.HtmlEncode(SmsPayment.SenderPhoneNumber.ToString()) + " <br />";
                strMessageHTML = $"{strMessageHTML} ReceiverPhoneNumber: " + HttpUtility.HtmlEncode(SmsPayment.ReceiverPhoneNumber.ToString()) + " <br />";
                strMessageHTML = $"{strMessageHTML} Amount: " + SmsPayment.Amount.ToString("#,##0.##") + " <br />";
                strMessageHTML = $"{strMessageHTML} SenderReference: " + HttpUtility.HtmlEncode(SmsPayment.SenderReference) + " <br />";
                strMessageHTML = $"{strMessageHTML} ValidationReference: " + HttpUtility.HtmlEncode(SmsPayment.ValidationReference) + " <br />";
                // The PIN value is never written. Only its presence is shown, as a fixed mask.
                if (SmsPayment.EncryptedPasswordPIN != null) strMessageHTML = $"{strMessageHTML} EncryptedPasswordPIN: ******" + " <br />";
                // Timestamps use "yyyy-MM-dd HH:mm:ss", a 24-hour clock with seconds, unlike the
                // date-only fields of the service fee.
                if (SmsPayment.ReplySmsDate.HasValue) strMessageHTML = $"{strMessageHTML} ReplySmsDate: " + SmsPayment.ReplySmsDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + " <br />";
                if (SmsPayment.PinCount.HasValue) strMessageHTML = $"{strMessageHTML} PinCount: " + SmsPayment.PinCount.Value.ToString("#,##0.##") + " <br />";
                if (SmsPayment.LastPinAttempt.HasValue) strMessageHTML = $"{strMessageHTML} LastPinAttempt: " + SmsPayment.LastPinAttempt.Value.ToString("yyyy-MM-dd HH:mm:ss") + " <br />";
                // Foreign keys use the grouped number format, so 12345 prints as "12,345", while
                // EntryID above uses plain ToString and prints as "12345".
                if (SmsPayment.SenderFK.HasValue) strMessageHTML = $"{strMessageHTML} SenderFK: " + SmsPayment.SenderFK.Value.ToString("#,##0.##") + " <br />";
                if (SmsPayment.ReceiverFK.HasValue) strMessageHTML = $"{strMessageHTML} ReceiverFK: " + SmsPayment.ReceiverFK.Value.ToString("#,##0.##") + " <br />";
                if (SmsPayment.ProcessedDate.HasValue) strMessageHTML = $"{strMessageHTML} ProcessedDate: " + SmsPayment.ProcessedDate.Value.ToString("yyyy-MM-dd HH:mm:ss") + " <br />";
                if (SmsPayment.NfcPaymentFK.HasValue) strMessageHTML = $"{strMessageHTML} NfcPaymentFK: " + SmsPayment.NfcPaymentFK.Value.ToString("#,##0.##") + " <br />";
                // SysRef is added only when non-null, and it is encoded like the other free text.
                if (SmsPayment.SysRef != null) strMessageHTML = $"{strMessageHTML} SysRef: " + HttpUtility.HtmlEncode(SmsPayment.SysRef) + " <br />";

                var strFromMail = emailAddress;
                var strCurrUserEmail = await CommonBusinessLogic.GetUserEmail();

                // final message body 
                await Utils.SendMail(strFromMail, strCurrUserEmail, "", "", strMessageHTML, $"{strClientName.ToUpper()} SMS PAYMENT", true);

                // to free up the memory
                strFromMail = null;
                strCurrUserEmail = null;
                strMessageHTML = null;
            }
            if (mobilePhone != "")
            {
                // Like the other SMS messages, this fixed text says "created" whatever CrudAction
                // was passed.
                await Utils.SendSMS(mobilePhone, "SMS Payment created. " + strClientName + " - Call Service Desk for updates", "", "", "", "");
            }
        }

        /// <summary>
        /// Same flow again for a BiometricFaceVerification. Its body lists who verified the face,
        /// when, with what score and on which device.
        /// </summary>
        public static async Task SendBiometricFaceVerificationNotification(BiometricFaceVerification BiometricFaceVerification, Utils.CrudAction CrudAction, string AuditSource, bool ShowAuditFooter)
        {
            var strClientName = Utils.GetClientName();
            var emailAddress = "";
            var mobilePhone = "";
            (emailAddress, mobilePhone) = await Utils.GetEmailSmsAddress(BiometricFaceVerification._TableName, BiometricFaceVerification.EntryID, emailAddress, mobilePhone);

            if (emailAddress != "")
            {
                // build the HTML for the mail being sent
                var strMessageHTML = "<strong>Biometric Face Verification</strong><br />";
                strMessageHTML = $"{strMessageHTML} EntryID: " + BiometricFaceVerification.EntryID.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Create) strMessageHTML = $"{strMessageHTML} CreatedBy: " + BiometricFaceVerification.CreatedBy.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Edit) strMessageHTML = $"{strMessageHTML} UpdatedBy: " + BiometricFaceVerification.UpdatedBy.ToString() + " <br />";
                if (CrudAction == Utils.CrudAction.Delete) strMessageHTML = $"{strMessageHTML} DeletedBy: " + BiometricFaceVerification.UpdatedBy.ToString() + " <br />";
                // BiometricFaceFK, VerifiedByFK and VerifiedOn are non-nullable and always
                // printed. The optional fields below are skipped when null.
                strMessageHTML = $"{strMessageHTML} BiometricFaceFK: " + BiometricFaceVerification.BiometricFaceFK.ToString() + " <br />";
                strMessageHTML = $"{strMessageHTML} VerifiedByFK: " + BiometricFaceVerification.VerifiedByFK.ToString() + " <br />";
                strMessageHTML = $"{strMessageHTML} VerifiedOn: " + BiometricFaceVerification.VerifiedOn.ToString("yyyy-MM-dd HH:mm:ss") + " <br />";
                if (BiometricFaceVerification.VerificationRoleFK.HasValue) strMessageHTML = $"{strMessageHTML} VerificationRoleFK: " + BiometricFaceVerification.VerificationRoleFK.Value.ToString("#,##0.##") + " <br />";
                // Similarity is rounded to two decimals for display, so 0.8567 shows as "0.86".
                // The stored value is not changed.
                if (BiometricFaceVerification.Similarity.HasValue) strMessageHTML = $"{strMessageHTML} Similarity: " + BiometricFaceVerification.Similarity.Value.ToString("#,##0.##") + " <br />";
                // DeviceID and Notes are free text, so they are HtmlEncoded before they go into
                // the body.
                if (BiometricFaceVerification.DeviceID != null) strMessageHTML = $"{strMessageHTML} DeviceID: " + HttpUtility.HtmlEncode(BiometricFaceVerification.DeviceID) + " <br />";
                // A bool prints as "True" or "False" through ToString.
                strMessageHTML = $"{strMessageHTML} IsVerifiedOk: " + BiometricFaceVerification.IsVerifiedOk.ToString() + " <br />";
                if (BiometricFaceVerification.Notes != null) strMessageHTML = $"{strMessageHTML} Notes: " + HttpUtility.HtmlEncode(BiometricFaceVerification.Notes) + " <br />";
                if (BiometricFaceVerification.SysRef != null) strMessageHTML = $"{strMessageHTML} SysRef: " + HttpUtility.HtmlEncode(BiometricFaceVerification.SysRef) + " <br />";

                var strFromMail = emailAddress;
                var strCurrUserEmail = await CommonBusinessLogic.GetUserEmail();

                // final message body 
                await Utils.SendMail(strFromMail, strCurrUserEmail, "", "", strMessageHTML, $"{strClientName.ToUpper()} BIOMETRIC FACE VERIFICATION", true);

                // to free up the memory
                strFromMail = null;
                strCurrUserEmail = null;
                strMessageHTML = null;
            }
            if (mobilePhone != "")
            {
                // The SMS goes out even when the mail branch was skipped, because the phone number
                // was resolved on its own.
                await Utils.SendSMS(mobilePhone, "Biometric Face Verification created. " + strClientName + " - Call Service Desk for updates", "", "", "", "");
            }
        }
    }
}
