/*
 * Builds and sends change notices for user device app, user device token and payer-payee records,
 * and enforces verifier rules on payer-payee records and their transactions by throwing Exception.
 * Each notifier takes the same path: it reads the client name, asks Utils.GetEmailSmsAddress for
 * the email and SMS destinations tied to the record's table and EntryID, emails a field-by-field
 * message if an address came back, and sends a short SMS if a number came back. The two validators
 * share one rule set about who may be recorded in CodeVerifiedBy.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using A;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region Userdeviceapp Business logic

        /// <summary>
        /// Emails the fields of a user device app record and texts a short notice, each only if a
        /// destination exists for this record.
        /// </summary>
        private async static Task SendUserDeviceAppNotification(UserDeviceApp userDeviceApp, Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();

            // Appended after every field added below, so each field ends up on its own line of the
            // message.
            var lineBreak = global::A.OTWB.B(1490130);
            // Both start empty and are replaced by the tuple GetEmailSmsAddress returns, so an
            // unchanged empty string means no destination.
            var emailAddress = "";
            var smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(userDeviceApp._TableName, userDeviceApp.EntryID, emailAddress, smsNumber);

            // The email branch runs whenever the address differs from the empty string; the SMS
            // branch below is checked separately, so either, both or neither may be sent.
            if (emailAddress != "")
            {
                var message = "";
                // The current user's email is looked up only on this branch, because only SendMail
                // uses it.
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // Generate email message
                message = global::A.OTWB.B(3264351);

                message += global::A.OTWB.B(2951020) + userDeviceApp.EntryID.ToString() + lineBreak;

                // At most one of these three lines is added: Create adds CreatedBy, while Edit and
                // Delete both add UpdatedBy. For Edit the message runs header, EntryID, UpdatedBy,
                // UserDeviceFK, MobileAppFK, then any of the optional fields below.
                if (action == Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + userDeviceApp.CreatedBy.ToString() + lineBreak;
                if (action == Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + userDeviceApp.UpdatedBy.ToString() + lineBreak;
                if (action == Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + userDeviceApp.UpdatedBy.ToString() + lineBreak;
                message += global::A.OTWB.B(3126913) + userDeviceApp.UserDeviceFK.ToString() + lineBreak;

                message += global::A.OTWB.B(3042389) + userDeviceApp.MobileAppFK.ToString() + lineBreak;

                // InstalledAppVersion and SysRef are added only when they are not null, so missing
                // values leave no empty label behind.
                if (userDeviceApp.InstalledAppVersion != null) message += global::A.OTWB.B(3264495) + userDeviceApp.InstalledAppVersion + lineBreak;
                if (userDeviceApp.SysRef != null) message += global::A.OTWB.B(2951187) + userDeviceApp.SysRef + lineBreak;

                // The second string passed along is built from the client name in upper case
                // between two fixed texts.
                await Utils.SendMail(emailAddress, userEmail, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3264542), true);
            }

            if (smsNumber != "")
            {
                // The SMS text uses the client name as given, not upper-cased as in the email call
                // above.
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3264571) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        #region Usertoken Validation

        private async static Task ValidateUserDeviceToken(UserDeviceToken userDeviceToken, Utils.CrudAction action)
        {
        }

        #endregion

        #region Usertoken Business logic

        /// <summary>
        /// Follows the same lookup, email and SMS steps as the device app notifier; option and flag
        /// do not change what is sent.
        /// </summary>
        private async static Task SendUserDeviceTokenNotification(UserDeviceToken userDeviceToken, Utils.CrudAction action, string option = null, bool flag = false)
        {
            var clientName = Utils.GetClientName();

            var lineBreak = global::A.OTWB.B(1490130);
            var emailAddress = "";
            var smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(userDeviceToken._TableName, userDeviceToken.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                var message = "";
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // Generate email message
                message = global::A.OTWB.B(3264654);

                message += global::A.OTWB.B(2951020) + userDeviceToken.EntryID.ToString() + lineBreak;

                if (action == Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + userDeviceToken.CreatedBy.ToString() + lineBreak;
                if (action == Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + userDeviceToken.UpdatedBy.ToString() + lineBreak;
                if (action == Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + userDeviceToken.UpdatedBy.ToString() + lineBreak;
                message += global::A.OTWB.B(3126913) + userDeviceToken.UserDeviceFK.ToString() + lineBreak;

                message += global::A.OTWB.B(3042389) + userDeviceToken.MobileAppFK.ToString() + lineBreak;

                // TokenID and TokenDate are added with no null check, and TokenDate is formatted
                // with a fixed format string.
                message += global::A.OTWB.B(3264802) + userDeviceToken.TokenID + lineBreak;
                message += global::A.OTWB.B(3264823) + userDeviceToken.TokenDate.ToString(global::A.OTWB.B(2954571)) + lineBreak;

                if (userDeviceToken.SysRef != null) message += global::A.OTWB.B(2951187) + userDeviceToken.SysRef + lineBreak;

                await Utils.SendMail(emailAddress, userEmail, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3264848), true);
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3264881) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #endregion

        /// <summary>
        /// Sends the payer-payee notice through the same lookup, email and SMS steps, with more
        /// optional fields.
        /// </summary>
        private async static Task SendPayerPayeeNotification(PayerPayee payerPayee, Utils.CrudAction action, string option = null, bool flag = false)
        {
            var clientName = Utils.GetClientName();

            var lineBreak = global::A.OTWB.B(1490130);
            var emailAddress = "";
            var smsNumber = "";

            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(payerPayee._TableName, payerPayee.EntryID, emailAddress, smsNumber);

            if (emailAddress != "")
            {
                var message = "";
                var userEmail = await CommonBusinessLogic.GetUserEmail();

                // Generate email message
                message = global::A.OTWB.B(3265218);

                message += global::A.OTWB.B(2951020) + payerPayee.EntryID.ToString() + lineBreak;

                if (action == Utils.CrudAction.Create) message += global::A.OTWB.B(2951041) + payerPayee.CreatedBy.ToString() + lineBreak;
                if (action == Utils.CrudAction.Edit) message += global::A.OTWB.B(2951066) + payerPayee.UpdatedBy.ToString() + lineBreak;
                if (action == Utils.CrudAction.Delete) message += global::A.OTWB.B(2951089) + payerPayee.UpdatedBy.ToString() + lineBreak;

                message += global::A.OTWB.B(3023153) + payerPayee.Payer.ToString() + lineBreak;

                message += global::A.OTWB.B(3025317) + payerPayee.Payee.ToString() + lineBreak;

                // Each nullable field is added only when it has a value, formatted with a fixed
                // format string, so a record without a stop date or verification details gets a
                // shorter message.
                if (payerPayee.MaxPayable.HasValue)
                    message += global::A.OTWB.B(3265354) + payerPayee.MaxPayable.Value.ToString(global::A.OTWB.B(1485974)) + lineBreak;
                // AllowMultiple is added every time, with no HasValue check.
                message += global::A.OTWB.B(3265381) + payerPayee.AllowMultiple.ToString() + lineBreak;
                if (payerPayee.StopPaymentDate.HasValue)
                    message += global::A.OTWB.B(3265414) + payerPayee.StopPaymentDate.Value.ToString(global::A.OTWB.B(2953735)) + lineBreak;
                if (payerPayee.VerificationCode != null) message += global::A.OTWB.B(3265453) + payerPayee.VerificationCode + lineBreak;
                if (payerPayee.DateVerificationCodeSent.HasValue)
                    message += global::A.OTWB.B(3265492) + payerPayee.DateVerificationCodeSent.Value.ToString(global::A.OTWB.B(2953735)) + lineBreak;
                if (payerPayee.DateCodeVerified.HasValue)
                    message += global::A.OTWB.B(3265551) + payerPayee.DateCodeVerified.Value.ToString(global::A.OTWB.B(2953735)) + lineBreak;
                if (payerPayee.CodeVerifiedBy.HasValue)
                    message += global::A.OTWB.B(3265592) + payerPayee.CodeVerifiedBy.Value.ToString(global::A.OTWB.B(1485974)) + lineBreak;
                if (payerPayee.VerificationCount.HasValue) message += global::A.OTWB.B(3265629) + payerPayee.VerificationCount.Value.ToString(global::A.OTWB.B(1485974)) + lineBreak;

                if (payerPayee.SysRef != null) message += global::A.OTWB.B(2951187) + payerPayee.SysRef + lineBreak;

                await Utils.SendMail(emailAddress, userEmail, "", "", message, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3265670), true);
            }

            if (smsNumber != "")
            {
                await Utils.SendSMS(smsNumber, global::A.OTWB.B(3265693) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }

        #region Payerpayee Validation

        /// <summary>
        /// Validates the payer customer first, then applies the verifier rules only when
        /// CodeVerifiedBy holds a value; the first failing check throws and the rest are skipped.
        /// </summary>
        private async static Task ValidatePayerPayee(PayerPayee payerPayee, Utils.CrudAction action)
        {
            // Runs for every action, whether or not a verifier is set.
            await CommonBusinessLogic.ValidateCustomer(payerPayee.CustomerPayer);

            if (payerPayee.CodeVerifiedBy.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(payerPayee.NoncorporateCodeVerifiedBy);
                // The verifier must have at least one linked employee record, fetched with a fixed
                // argument; an empty result throws before any comparison below is made.
                var employees = await payerPayee.NoncorporateCodeVerifiedBy.EmployeeNoncorporateFKs(global::A.OTWB.B(3264968));

                if (!employees.Any()) throw new Exception(global::A.OTWB.B(3264991));

                if (payerPayee.CustomerPayer.NoncorporateFK.HasValue)
                {
                    // The noncorporate party is compared only when the payer customer has a
                    // NoncorporateFK. If it equals the verifier under ==, verification by the
                    // payer's own party is refused.
                    if (payerPayee.CustomerPayer.NoncorporateNoncorporateFK == payerPayee.NoncorporateCodeVerifiedBy)
                        throw new Exception(global::A.OTWB.B(3265052));
                }

                // Same check for the customer owning the payee bank account, so the verifier
                // cannot be the payer's party or the payee's party.
                if (payerPayee.CustomerBankAccountPayee.CustomerCustomerFK.NoncorporateFK.HasValue)
                {
                    if (payerPayee.CustomerBankAccountPayee.CustomerCustomerFK.NoncorporateNoncorporateFK == payerPayee.NoncorporateCodeVerifiedBy)
                        throw new Exception(global::A.OTWB.B(3265135));
                }
            }
        }

        #endregion

        #region Payerpayeetrans Validation

        /// <summary>
        /// Applies the payer-payee verifier rules to a transaction, checking the debit and credit
        /// account owners in place of payer and payee. Unlike ValidatePayerPayee, it does not
        /// validate any customer when CodeVerifiedBy is empty, so such a transaction passes
        /// unchecked.
        /// </summary>
        private async static Task ValidatePayerPayeeTrans(PayerPayeeTrans payerPayeeTrans, Utils.CrudAction action)
        {
            if (payerPayeeTrans.CodeVerifiedBy.HasValue)
            {
                await CommonBusinessLogic.ValidateCustomer(payerPayeeTrans.NoncorporateCodeVerifiedBy);
                var employees = await payerPayeeTrans.NoncorporateCodeVerifiedBy.EmployeeNoncorporateFKs(global::A.OTWB.B(3264968));

                if (!employees.Any()) throw new Exception(global::A.OTWB.B(3264991));

                // The debit account owner's noncorporate party is compared only when that customer
                // has a NoncorporateFK, and a match with the verifier throws.
                if (payerPayeeTrans.CustomerBankAccountDebitAccount.CustomerCustomerFK.NoncorporateFK.HasValue)
                {
                    if (payerPayeeTrans.CustomerBankAccountDebitAccount.CustomerCustomerFK.NoncorporateNoncorporateFK == payerPayeeTrans.NoncorporateCodeVerifiedBy)
                        throw new Exception(global::A.OTWB.B(3265768));
                }

                // The credit account owner gets the same test with its own message. A verifier
                // equal to either side's party fails, and the debit side is tested first.
                if (payerPayeeTrans.CustomerBankAccountCreditAccount.CustomerCustomerFK.NoncorporateFK.HasValue)
                {
                    if (payerPayeeTrans.CustomerBankAccountCreditAccount.CustomerCustomerFK.NoncorporateNoncorporateFK == payerPayeeTrans.NoncorporateCodeVerifiedBy)
                        throw new Exception(global::A.OTWB.B(3265855));
                }
            }
        }

        #endregion

    }
}
