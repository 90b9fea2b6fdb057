/*
 * Sends change notifications for four record kinds and holds their validation hooks. Each Notify
 * method asks MyCode.Utils.GetEmailSmsAddress for recipients keyed by the record's table name and
 * EntryID. It then works on two channels independently. If an email address comes back, it builds
 * a message of label/value pairs separated by HTML <br> tags and mails it, with the current user's
 * address as sender. If an SMS number comes back, it sends a short text with no field values, so a
 * record can produce an email, an SMS, both or neither. The Validate methods branch on the action
 * with empty bodies, and two of them pass a customer to CommonBusinessLogic.ValidateCustomer.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.OleDb;
using System.Dynamic;
using System.IO;
using System.Linq.Expressions;
using System.Net.WebSockets;
using System.Runtime;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using static System.Net.Mime.MediaTypeNames;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region WhtOnBankInterest
        /// <summary>
        /// The who-line depends on the action: Create reports CreatedBy, while Edit and Delete both
        /// read UpdatedBy, and Delete labels it DeleteRequestedBy; any other action adds no
        /// who-line.
        /// </summary>
        public async Task NotifyWhtOnBankInterest(WhtOnBankInterest record, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            // Both start empty and are replaced by the pair the lookup returns; a channel whose
            // result is empty is skipped below.
            string smsNumber = "";


            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, smsNumber);


            // Every field is appended as " Label: value <br>", so the message reads as one HTML
            // line per field.
            if (emailAddress != "")
            {
                string message = "Record changed in WhtOnBankInterest on 01.Accounting";
                message = message + " <br>EntryID: " + record.EntryID.ToString() + " <br>";

                if (action == MyCode.Utils.CrudAction.Create) message = message + " CreatedBy: " + record.CreatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + " UpdatedBy: " + record.UpdatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + " DeleteRequestedBy: " + record.UpdatedBy.ToString() + " <br>";

                message = message + " WhtDeductionFK: " + record.WhtDeductionFK.ToString() + " <br>";
                message = message + " BankFK: " + record.BankFK.ToString() + " <br>";
                // Optional values are added only when set, while required keys are always
                // appended.
                if (record.CustomerBankAccountFK.HasValue) message = message + " CustomerBankAccountFK: " + record.CustomerBankAccountFK.Value.ToString("N") + " <br>";
                message = message + " InvestmentTypeFK: " + record.InvestmentTypeFK.ToString() + " <br>";
                // For a numeric amount, "N" adds group separators and two decimals by default, so
                // 1234.5 becomes 1,234.50 under an en-US culture.
                message = message + " InvestmentAmount: " + record.InvestmentAmount.ToString("N") + " <br>";
                message = message + " WhtDeducted: " + record.WhtDeducted.ToString() + " <br>";
                // SysRef is omitted when null rather than printed as an empty value.
                if (record.SysRef != null) message = message + " SysRef: " + record.SysRef + " <br>";

                string toAddress = emailAddress;
                // The sender is the signed-in user's email, looked up fresh for each notification.
                string senderEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject repeats the client name in upper case, and the empty string
                // arguments leave those SendMail options blank.
                await MyCode.Utils.SendMail(toAddress, senderEmail, "", "", message, "Notification: " + clientName.ToUpper() + " - WhtOnBankInterest edited on 01.Accounting ", true, "");


            }


            // The SMS is sent whether or not an email went out, and carries only the table and
            // client names.
            if (smsNumber != "")
            {
                // The fixed "674" argument is passed through unchanged on every SMS call in this
                // class.
                await MyCode.Utils.SendSMS(smsNumber, "WhtOnBankInterest record changed: " + clientName + " on 01.Accounting", "", "674", "", "");

            }
        }
        #endregion

        #region WhtOnBankInterest
        /// <summary>
        /// No check runs for any action, so this method completes without effect.
        /// </summary>
        public async Task ValidateWhtOnBankInterest(WhtOnBankInterest record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create) ;
            else if (action == MyCode.Utils.CrudAction.Edit) ;
            else if (action == MyCode.Utils.CrudAction.Delete) ;
        }
        #endregion

        #region WhtOnBankInterestRemittance
        /// <summary>
        /// Follows the same flow as the WhtOnBankInterest notification, but with remittance fields,
        /// currency names and formatted dates.
        /// </summary>
        public async Task NotifyWhtOnBankInterestRemittance(WhtOnBankInterestRemittance record, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";


            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, smsNumber);


            if (emailAddress != "")
            {
                string message = "Record changed in WhtOnBankInterestRemittance on 01.Accounting";
                message = message + " <br>EntryID: " + record.EntryID.ToString() + " <br>";

                if (action == MyCode.Utils.CrudAction.Create) message = message + " CreatedBy: " + record.CreatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + " UpdatedBy: " + record.UpdatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + " DeleteRequestedBy: " + record.UpdatedBy.ToString() + " <br>";

                message = message + " WhtOnBankInterestFK: " + record.WhtOnBankInterestFK.ToString() + " <br>";
                message = message + " AmountPaid: " + record.AmountPaid.ToString("N") + " <br>";
                // When CurrencyFK has a value, the related CurrencyCurrencyFK object must be
                // loaded, because its CurrencyName is read directly.
                if (record.CurrencyFK.HasValue) message = message + " CurrencyFK: " + record.CurrencyFK.ToString() + "-" + record.CurrencyCurrencyFK.CurrencyName + " <br>";
                // Dates print as two-digit day, two-digit month and four-digit year joined by
                // hyphens; ValueDate appears only when set.
                message = message + " TransDate: " + record.TransDate.ToString("dd-MM-yyyy") + " <br>";
                if (record.ValueDate.HasValue) message = message + " ValueDate: " + record.ValueDate.Value.ToString("dd-MM-yyyy") + " <br>";
                message = message + " CustomerBankAccountFK: " + record.CustomerBankAccountFK.ToString() + " <br>";
                // PaymentRef is appended unconditionally, and a null concatenates as an empty
                // string, leaving just the label.
                message = message + " PaymentRef: " + record.PaymentRef + " <br>";
                if (record.ReceiptRef != null) message = message + " ReceiptRef: " + record.ReceiptRef + " <br>";
                if (record.PaidBy.HasValue) message = message + " PaidBy: " + record.PaidBy.Value.ToString("N") + " <br>";
                if (record.SysRef != null) message = message + " SysRef: " + record.SysRef + " <br>";
                string toAddress = emailAddress;
                string senderEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, senderEmail, "", "", message, "Notification: " + clientName.ToUpper() + " - WhtOnBankInterestRemittance edited on 01.Accounting ", true, "");


            }


            if (smsNumber != "")
            {
                await MyCode.Utils.SendSMS(smsNumber, "WhtOnBankInterestRemittance record changed: " + clientName + " on 01.Accounting", "", "674", "", "");

            }
        }
        #endregion

        #region WhtOnBankInterestRemittance
        /// <summary>
        /// The action branches do nothing; the only real check depends on whether a payer is
        /// recorded.
        /// </summary>
        public async Task ValidateWhtOnBankInterestRemittance(WhtOnBankInterestRemittance record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create) { }
            else if (action == MyCode.Utils.CrudAction.Edit) { }
            else if (action == MyCode.Utils.CrudAction.Delete) { }

            // The payer is validated only when PaidBy is set, and the related CustomerPaidBy
            // object is what gets passed.
            if (record.PaidBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(record.CustomerPaidBy);

        }
        #endregion

        #region WhtOnContract
        /// <summary>
        /// Unlike the other Notify methods, this one builds its title from the action and the
        /// record's table name.
        /// </summary>
        public async Task NotifyWhtOnContract(WhtOnContract record, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";


            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, smsNumber);


            if (emailAddress != "")
            {
                string title = "";
                // If the action is none of the three, the title stays empty and the message starts
                // with " on 01.Accounting".
                if (action == MyCode.Utils.CrudAction.Create) title = "New record created in " + record._TableName;
                else if (action == MyCode.Utils.CrudAction.Edit) title = "Record edited in " + record._TableName;
                else if (action == MyCode.Utils.CrudAction.Delete) title = "Delete request for record in " + record._TableName;
                string message = title + " on 01.Accounting";
                message = message + " <br>EntryID: " + record.EntryID.ToString() + " <br>";

                if (action == MyCode.Utils.CrudAction.Create) message = message + " CreatedBy: " + record.CreatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + " UpdatedBy: " + record.UpdatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + " DeleteRequestedBy: " + record.UpdatedBy.ToString() + " <br>";

                message = message + " CustomerContractAwardedBy: " + record.CustomerContractAwardedBy + " <br>";
                if (record.ContractRef != null) message = message + " ContractRef: " + record.ContractRef + " <br>";
                // The null-conditional calls turn a missing amount or percentage into an empty
                // value after its label instead of throwing.
                message = message + " ContractAmount: " + record.ContractAmount?.ToString("N") + " <br>";
                message = message + " ContractPercentage: " + record.ContractPercentage?.ToString("N") + " <br>";

                message = message + " WhtOnContractAmount: " + record.WhtOnContractAmount?.ToString("N") + " <br>";
                if (record.Description != null) message = message + " Description: " + record.Description + " <br>";
                if (record.SysRef != null) message = message + " SysRef: " + record.SysRef + " <br>";
                string toAddress = emailAddress;
                string senderEmail = await CommonBusinessLogic.GetUserEmail();
                // This subject names neither the table nor the action; the action appears only in
                // the body title.
                await MyCode.Utils.SendMail(toAddress, senderEmail, "", "", message, clientName.ToUpper() + " Notification - editing done on 01.Accounting ", true, "");


            }


            if (smsNumber != "")
            {
                string title = "";
                // The SMS text mirrors the email title with the suffix included, and is prefixed
                // with the client name below.
                if (action == MyCode.Utils.CrudAction.Create) title = "New record created in " + record._TableName + " on 01.Accounting";
                else if (action == MyCode.Utils.CrudAction.Edit) title = "Record edited in " + record._TableName + " on 01.Accounting";
                else if (action == MyCode.Utils.CrudAction.Delete) title = "Delete request for record in " + record._TableName + " on 01.Accounting";

                await MyCode.Utils.SendSMS(smsNumber, clientName + ": " + title, "", "674", "", "");

            }
        }
        #endregion

        #region WhtOnContract
        /// <summary>
        /// The action branches are empty, so every action reaches the customer check.
        /// </summary>
        public async Task ValidateWhtOnContract(WhtOnContract record, MyCode.Utils.CrudAction action)
        {
            if (action == MyCode.Utils.CrudAction.Create) { }
            else if (action == MyCode.Utils.CrudAction.Edit) { }
            else if (action == MyCode.Utils.CrudAction.Delete) { }

            // The customer who awarded the contract is validated on every call, with no null guard
            // in this method.
            await CommonBusinessLogic.ValidateCustomer(record.CustomerContractAwardedBy);

        }
        #endregion

        #region Wedding Tables
        /// <summary>
        /// Follows the same shape as the WhtOnBankInterest notification, listing the wedding, the
        /// witness and the three flags.
        /// </summary>
        public async Task NotifyWeddingWitness(WeddingWitness record, MyCode.Utils.CrudAction action)
        {
            string clientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsNumber = "";


            (emailAddress, smsNumber) = await MyCode.Utils.GetEmailSmsAddress(record._TableName, record.EntryID, emailAddress, smsNumber);


            if (emailAddress != "")
            {
                string message = "Record changed in WeddingWitness on 01.Accounting";
                message = message + " <br>EntryID: " + record.EntryID.ToString() + " <br>";

                if (action == MyCode.Utils.CrudAction.Create) message = message + " CreatedBy: " + record.CreatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Edit) message = message + " UpdatedBy: " + record.UpdatedBy.ToString() + " <br>";
                if (action == MyCode.Utils.CrudAction.Delete) message = message + " DeleteRequestedBy: " + record.UpdatedBy.ToString() + " <br>";

                message = message + " WeddingFK: " + record.WeddingFK.ToString() + " <br>";
                message = message + " Witness: " + record.Witness.ToString() + " <br>";
                // The flags print via bool.ToString, so they appear as "True" or "False".
                message = message + " IsForBride: " + record.IsForBride.ToString() + " <br>";
                message = message + " IsForGroom: " + record.IsForGroom.ToString() + " <br>";
                message = message + " IsOfficial: " + record.IsOfficial.ToString() + " <br>";
                if (record.SysRef != null) message = message + " SysRef: " + record.SysRef + " <br>";
                string toAddress = emailAddress;
                string senderEmail = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toAddress, senderEmail, "", "", message, "Notification: " + clientName.ToUpper() + " - WeddingWitness edited on 01.Accounting ", true, "");


            }


            if (smsNumber != "")
            {
                // As in the other methods, the text names only the table and client, not the
                // changed values.
                await MyCode.Utils.SendSMS(smsNumber, "WeddingWitness record changed: " + clientName + " on 01.Accounting", "", "674", "", "");

            }
        }
        #endregion


    }
}
