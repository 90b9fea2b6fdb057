/*
 * Sends change alerts for three kinds of records (top-up transaction details, top-up transactions
 * and teller validations) after a create, edit or delete. Each method follows the same sequence:
 * it gets the current client name, looks up an email address and mobile number for the record's
 * table name and entry ID, builds an HTML-style body from the record's fields and mails it, then
 * sends a short SMS. Empty strings from the lookup turn off the matching channel. The methods
 * share no state; everything goes through the static Utils helpers and CommonBusinessLogic.
 */
using System;
using System.Web.Mvc;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ErpWeb.Services.Controllers;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Data.SqlClient;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Alerts for one TopUpGloTransDetails record. Action only decides which audit field
        /// appears: Create adds CreatedBy, while Edit and Delete both add UpdatedBy. Any other
        /// value adds neither, and the rest of the alert is sent unchanged.
        /// </summary>
        public async Task ToppupGlo_HouskeepingAsync(TopUpGloTransDetails oTransDetails, MyCode.Utils.CrudAction Action)
        {
            #region Email Alert
            // The client name appears in both messages: in upper case in the email subject, and as
            // given in the SMS text.
            string User = ErpWeb.Services.MyCode.Utils.GetClientName();

            // Both addresses start empty and are passed into the lookup, whose returned tuple then
            // overwrites them. An empty result means that channel is skipped.
            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oTransDetails._TableName, oTransDetails.EntryID, EmailAddress, MobileNumber);

            // Email is built and sent only when the lookup produced a non-empty address.
            if (EmailAddress != "")
            {
                // The body begins with a fixed record label, and each field is appended after a
                // "<br/>" separator, so every field shows on its own line in the mail.
                string EmailBody = "TopUpGloTransDetails";
                EmailBody = EmailBody + "<br/>EntryID : " + oTransDetails.EntryID + "";
                if (Action == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<br/>CreatedBy : " + oTransDetails.CreatedBy + "";
                if (Action == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<br/>UpdatedBy : " + oTransDetails.UpdatedBy + "";
                if (Action == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<br/>UpdatedBy : " + oTransDetails.UpdatedBy + "";
                // The three foreign keys are always written; the nullable fields below are added
                // only when they hold a value.
                EmailBody = EmailBody + "<br/>TopUpGloTransFK : " + oTransDetails.TopUpGloTransFK + "";
                EmailBody = EmailBody + "<br/>TopupGloProductFK : " + oTransDetails.TopupGloProductFK + "";
                EmailBody = EmailBody + "<br/>TopupGloPrincipalFK : " + oTransDetails.TopupGloPrincipalFK + "";
                if (oTransDetails.Response != null) EmailBody = EmailBody + "<br/>Response : " + oTransDetails.Response + "";
                if (oTransDetails.SysRef != null) EmailBody = EmailBody + "<br/>SysRef : " + oTransDetails.SysRef + "";
                // Numeric values use "#,##0.00", so 1234.5 becomes "1,234.50". Key fields are
                // formatted the same way, so a client key of 7 prints as "7.00".
                if (oTransDetails.TopUpGloClientFK != null) EmailBody = EmailBody + "<br/>TopUpGloClientFK : " + oTransDetails.TopUpGloClientFK.Value.ToString("#,##0.00") + "";
                if (oTransDetails.Amount != null) EmailBody = EmailBody + "<br/>Amount : " + oTransDetails.Amount.Value.ToString("#,##0.00") + "";
                if (oTransDetails.ErsReference != null) EmailBody = EmailBody + "<br/>ErsReference : " + oTransDetails.ErsReference + "";
                if (oTransDetails.ResultCode != null) EmailBody = EmailBody + "<br/>ResultCode : " + oTransDetails.ResultCode + "";
                if (oTransDetails.ResultDescription != null) EmailBody = EmailBody + "<br/>ResultDescription : " + oTransDetails.ResultDescription + "";
                if (oTransDetails.SenderAccountBalance != null) EmailBody = EmailBody + "<br/>SenderAccountBalance : " + oTransDetails.SenderAccountBalance.Value.ToString("#,##0.00") + "";
                if (oTransDetails.status != null) EmailBody = EmailBody + "<br/>status : " + oTransDetails.status + "";
                if (oTransDetails.Msisdn != null) EmailBody = EmailBody + "<br/>Msisdn : " + oTransDetails.Msisdn + "";
                if (oTransDetails.ProductDetailsSerialKey != null) EmailBody = EmailBody + "<br/>ProductDetailsSerialKey : " + oTransDetails.ProductDetailsSerialKey + "";
                // Dates use "dd-MMM-yyyy HH:mm:ss", a 24-hour clock with an abbreviated month name
                // taken from the current culture.
                if (oTransDetails.ProductDetailsExpiryDate != null) EmailBody = EmailBody + "<br/>ProductDetailsExpiryDate : " + oTransDetails.ProductDetailsExpiryDate.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "";

                string EmailTo = EmailAddress;
                // The current user's email is fetched on every call and used as the copy
                // recipient.
                string EmailCc = await CommonBusinessLogic.GetUserEmail();
                // The subject combines the mail key prefix, the upper-cased client name and the
                // method name, so the alert can be traced to the method that sent it.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailCc, "", "", EmailBody, MyCode.Utils.sMailKey2 + User.ToUpper() + " ToppupGlo_HouskeepingAsync : ", true);
            }

            // The SMS check is independent of the email branch, so an SMS can go out even when no
            // email address was found. The text names only the user and the method, not the
            // record.
            if (MobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, "By " + User + " ToppupGlo_HouskeepingAsync : ", "", "1", "", "");
            }

            #endregion
        }

        /// <summary>
        /// Alerts for one TopupGloTrans record, built in the same way as the details alert but with
        /// the transaction's own fields.
        /// </summary>
        public async Task TopupGlo_HouskeepingAsync(TopupGloTrans oTransDetails, MyCode.Utils.CrudAction Action, string EmailSmsAddress = "", bool InstantSend = false)
        {
            #region Email Alert
            string User = ErpWeb.Services.MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oTransDetails._TableName, oTransDetails.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "TopupGlo Transaction";
                EmailBody = EmailBody + "<br/>EntryID : " + oTransDetails.EntryID + "";
                if (Action == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<br/>CreatedBy : " + oTransDetails.CreatedBy + "";
                if (Action == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<br/>UpdatedBy : " + oTransDetails.UpdatedBy + "";
                if (Action == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<br/>UpdatedBy : " + oTransDetails.UpdatedBy + "";
                EmailBody = EmailBody + "<br/>SenderFK : " + oTransDetails.SenderFK + "";
                if (oTransDetails.TopupFK != null) EmailBody = EmailBody + "<br/>TopupFK : " + oTransDetails.TopupFK.Value.ToString("#,##0.00") + "";
                if (oTransDetails.ProductFK != null) EmailBody = EmailBody + "<br/>ProductFK : " + oTransDetails.ProductFK.Value.ToString("#,##0.00") + "";
                // Amount is formatted directly without a null check, so it is always present in
                // the body, with two decimals.
                EmailBody = EmailBody + "<br/>Amount : " + oTransDetails.Amount.ToString("#,##0.00") + "";
                // Whenever CurrencyFK has a value, CurrencyCurrencyFK must already be loaded,
                // because its CurrencyName is read here to show the key next to the currency name,
                // for example "3-<name>".
                if (oTransDetails.CurrencyFK != null) EmailBody = EmailBody + "<br/>CurrencyFK : " + oTransDetails.CurrencyFK + "-" + oTransDetails.CurrencyCurrencyFK.CurrencyName + "";
                EmailBody = EmailBody + "<br/>TransDate : " + oTransDetails.TransDate.ToString("dd-MMM-yyyy HH:mm:ss") + "";
                if (oTransDetails.ChannelFK != null) EmailBody = EmailBody + "<br/>ChannelFK : " + oTransDetails.ChannelFK.Value.ToString("#,##0.00") + "";
                if (oTransDetails.ClientComment != null) EmailBody = EmailBody + "<br/>ClientComment : " + oTransDetails.ClientComment + "";
                if (oTransDetails.ClientFK != null) EmailBody = EmailBody + "<br/>ClientFK : " + oTransDetails.ClientFK.Value.ToString("#,##0.00") + "";
                EmailBody = EmailBody + "<br/>InitiatorPrincipalId : " + oTransDetails.InitiatorPrincipalId + "";
                // Only the presence of a password is reported. The mail carries a fixed mask and
                // never the stored value.
                if (oTransDetails.Password != null) EmailBody = EmailBody + "<br/>Password : " + "********" + "";
                // PrepareOnly, ReceiverFK and IcepaymentFK are written without a null check and
                // therefore appear in every alert.
                EmailBody = EmailBody + "<br/>PrepareOnly : " + oTransDetails.PrepareOnly + "";
                if (oTransDetails.SettingsFK != null) EmailBody = EmailBody + "<br/>SettingsFK : " + oTransDetails.SettingsFK.Value.ToString("#,##0.00") + "";
                EmailBody = EmailBody + "<br/>ReceiverFK : " + oTransDetails.ReceiverFK + "";
                if (oTransDetails.PurchaseCount != null) EmailBody = EmailBody + "<br/>PurchaseCount : " + oTransDetails.PurchaseCount.Value.ToString("#,##0.00") + "";
                EmailBody = EmailBody + "<br/>IcepaymentFK : " + oTransDetails.IcepaymentFK + "";
                if (oTransDetails.SysRef != null) EmailBody = EmailBody + "<br/>SysRef : " + oTransDetails.SysRef + "";
                // DateConfirmed is added only once it has a value, in the same date pattern as
                // TransDate.
                if (oTransDetails.DateConfirmed != null) EmailBody = EmailBody + "<br/>DateConfirmed : " + oTransDetails.DateConfirmed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "";

                string EmailTo = EmailAddress;
                string EmailCc = await CommonBusinessLogic.GetUserEmail();
                // The subject is built in the same way as for the details alert, with this
                // method's name as the suffix.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailCc, "", "", EmailBody, MyCode.Utils.sMailKey2 + User.ToUpper() + " TopupGlo_HouskeepingAsync : ", true);
            }

            if (MobileNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, "By " + User + " TopupGlo_HouskeepingAsync : ", "", "1", "", "");
            }

            #endregion
        }

        /// <summary>
        /// Alerts for one TellerValidation record, following the same lookup, email and SMS
        /// sequence as the other two methods.
        /// </summary>
        public async Task IceTellerValidation_HouskeepingAsync(TellerValidation oTransDetails, MyCode.Utils.CrudAction Action, string EmailSmsAddress = "", bool InstantSend = false)
        {
            #region Email Alert
            string User = ErpWeb.Services.MyCode.Utils.GetClientName();

            string EmailAddress = "";
            string MobileNumber = "";
            (EmailAddress, MobileNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(oTransDetails._TableName, oTransDetails.EntryID, EmailAddress, MobileNumber);

            if (EmailAddress != "")
            {
                string EmailBody = "TellerValidation";
                EmailBody = EmailBody + "<br/>EntryID : " + oTransDetails.EntryID + "";
                if (Action == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<br/>CreatedBy : " + oTransDetails.CreatedBy + "";
                if (Action == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<br/>UpdatedBy : " + oTransDetails.UpdatedBy + "";
                if (Action == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<br/>UpdatedBy : " + oTransDetails.UpdatedBy + "";
                EmailBody = EmailBody + "<br/>TellerFK : " + oTransDetails.TellerFK + "";
                // ValidationDate is always present, while the four timestamps below appear only
                // once they have been recorded.
                EmailBody = EmailBody + "<br/>ValidationDate : " + oTransDetails.ValidationDate.ToString("dd-MMM-yyyy HH:mm:ss") + "";
                // The encrypted validation code is copied into the body exactly as stored, with no
                // masking applied.
                if (oTransDetails.EncryptedValidationCode != null) EmailBody = EmailBody + "<br/>EncryptedValidationCode : " + oTransDetails.EncryptedValidationCode + "";
                if (oTransDetails.TimeSentBySms != null) EmailBody = EmailBody + "<br/>TimeSentBySms : " + oTransDetails.TimeSentBySms.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "";
                if (oTransDetails.TimeSentByEmail != null) EmailBody = EmailBody + "<br/>TimeSentByEmail : " + oTransDetails.TimeSentByEmail.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "";
                if (oTransDetails.FirstTimeConfirmed != null) EmailBody = EmailBody + "<br/>FirstTimeConfirmed : " + oTransDetails.FirstTimeConfirmed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "";
                if (oTransDetails.LastTimeConfirmed != null) EmailBody = EmailBody + "<br/>LastTimeConfirmed : " + oTransDetails.LastTimeConfirmed.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "";
                if (oTransDetails.SysRef != null) EmailBody = EmailBody + "<br/>SysRef : " + oTransDetails.SysRef + "";
                // AttemptCount uses the two-decimal number pattern, so 3 attempts print as "3.00".
                if (oTransDetails.AttemptCount != null) EmailBody = EmailBody + "<br/>AttemptCount : " + oTransDetails.AttemptCount.Value.ToString("#,##0.00") + "";

                string EmailTo = EmailAddress;
                string EmailCc = await CommonBusinessLogic.GetUserEmail();
                // The copy goes to the current user, as in the other alerts, and the subject ends
                // with this method's name.
                await ErpWeb.Services.MyCode.Utils.SendMail(EmailTo, EmailCc, "", "", EmailBody, MyCode.Utils.sMailKey2 + User.ToUpper() + " IceTellerValidation_HouskeepingAsync : ", true);
            }

            if (MobileNumber != "")
            {
                // The SMS is sent whenever a mobile number was found, whether or not an email was
                // sent.
                await ErpWeb.Services.MyCode.Utils.SendSMS(MobileNumber, "By " + User + " IceTellerValidation_HouskeepingAsync : ", "", "1", "", "");
            }

            #endregion
        }
    }
}
