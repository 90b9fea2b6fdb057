/*
 * Sends notices for fund transfer, name enquiry, user account and written payment records through
 * four private static ApprovalNotification overloads, chosen by the entity type passed in. Each
 * overload looks up an email address and a second contact value for the record's table name and
 * EntryID. It builds an HTML body of lines ending in <br> and mails it, then sends a fixed SMS if
 * the second value is not empty. Optional fields are printed only when they have a value; numbers
 * use the "#,##0.####" pattern and dates a 12-hour pattern. Mail is awaited before the SMS, so an
 * exception while mailing stops the SMS.
 */
using System;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Transactions;
using static ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json;
using System.IO;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// This is the only overload that takes two arguments; the other three also take remarks
        /// and isApproved. It handles WsSynenexFundTransfer records, and its subject and SMS say
        /// "New" whatever crudAction is.
        /// </summary>
        private static async Task ApprovalNotification(WsSynenexFundTransfer entity, CrudAction crudAction)
        {
            string clientName = GetClientName();
            string theEmail = "";
            // theVerificationCode receives the second value from GetEmailSmsAddress, the slot the
            // CRUD notifiers in this class name as the SMS address. Below, it is passed as
            // SendSMS's first argument.
            string theVerificationCode = "";
            (theEmail, theVerificationCode) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, theEmail, theVerificationCode);

            // Email is skipped only when the lookup returns exactly an empty string.
            if (theEmail != "")
            {
                // Each line ends with its own <br>, so the body always finishes with a trailing
                // break.
                string emailMessage = "WsSynenexFundTransfer Entry ID: " + entity.EntryID + "<br>";
                if (crudAction == CrudAction.Create)
                    emailMessage += "Created By: " + entity.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit)
                    emailMessage += "Updated By: " + entity.UpdatedBy + "<br>";
                // Delete prints UpdatedBy under a Deleted By label. An action other than these
                // three adds no audit line.
                if (crudAction == CrudAction.Delete)
                    emailMessage += "Deleted By: " + entity.UpdatedBy + "<br>";

                emailMessage += "WsNibssppApiFK: " + entity.WsNibssppApiFK + "<br>";
                emailMessage += "RequestID: " + entity.RequestID + "<br>";
                emailMessage += "Username: " + entity.Username + "<br>";
                // "hh:mm tt" is a 12-hour clock with an AM/PM designator, so 14:05 prints as 02:05
                // PM. MMM gives the month abbreviation of the current culture.
                emailMessage += "RequestDate: " + entity.RequestDate.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                // The hashed password is never read; the line always appears with a fixed mask.
                emailMessage += "HashedPassword: ********<br>";
                if (entity.WsSynenexChannelCodeFK != null)
                    emailMessage += "WsSynenexChannelCodeFK: " + entity.WsSynenexChannelCodeFK.Value.ToString("#,##0.####") + "<br>";

                emailMessage += "DebitAccountFK: " + entity.DebitAccountFK + "<br>";
                emailMessage += "DebitInstitutionCode: " + entity.DebitInstitutionCode + "<br>";
                emailMessage += "DebitAccountName: " + entity.DebitAccountName + "<br>";
                emailMessage += "DebitAccountNumber: " + entity.DebitAccountNumber + "<br>";
                // The BVN and KYC lines on each side are omitted when null. The account key,
                // institution code, name and number lines always appear.
                if (entity.DebitBankVerificationNumber != null)
                    emailMessage += "DebitBankVerificationNumber: " + entity.DebitBankVerificationNumber + "<br>";
                if (entity.DebitKYCLevel != null)
                    emailMessage += "DebitKYCLevel: " + entity.DebitKYCLevel + "<br>";

                emailMessage += "CreditAccountFK: " + entity.CreditAccountFK + "<br>";
                emailMessage += "CreditInstitutionCode: " + entity.CreditInstitutionCode + "<br>";
                emailMessage += "CreditAccountName: " + entity.CreditAccountName + "<br>";
                emailMessage += "CreditAccountNumber: " + entity.CreditAccountNumber + "<br>";
                if (entity.CreditBankVerificationNumber != null)
                    emailMessage += "CreditBankVerificationNumber: " + entity.CreditBankVerificationNumber + "<br>";
                if (entity.CreditKYCLevel != null)
                    emailMessage += "CreditKYCLevel: " + entity.CreditKYCLevel + "<br>";

                if (entity.TransactionLocationLat != null)
                    emailMessage += "TransactionLocationLat: " + entity.TransactionLocationLat.Value.ToString("#,##0.####") + "<br>";
                if (entity.TransactionLocationLng != null)
                    emailMessage += "TransactionLocationLng: " + entity.TransactionLocationLng.Value.ToString("#,##0.####") + "<br>";

                emailMessage += "Narration: " + entity.Narration + "<br>";
                emailMessage += "PaymentReference: " + entity.PaymentReference + "<br>";

                // TransactionFee is optional, while Amount on the next line is always printed;
                // 1500000.25 prints as 1,500,000.25 in a culture that groups with commas.
                if (entity.TransactionFee != null)
                    emailMessage += "TransactionFee: " + entity.TransactionFee.Value.ToString("#,##0.####") + "<br>";
                emailMessage += "Amount: " + entity.Amount.ToString("#,##0.####") + "<br>";
                if (entity.ResponseCode != null)
                    emailMessage += "ResponseCode: " + entity.ResponseCode + "<br>";
                if (entity.ResponseDate != null)
                    emailMessage += "ResponseDate: " + entity.ResponseDate.Value.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                if (entity.SysRef != null)
                    emailMessage += "SysRef: " + entity.SysRef + "<br>";
                // The optional keys from here down use the same numeric pattern, so an
                // IcePaymentFK of 1000 prints as 1,000.
                if (entity.IcePaymentFK != null)
                    emailMessage += "IcePaymentFK: " + entity.IcePaymentFK.Value.ToString("#,##0.####") + "<br>";
                if (entity.DateConfirmed != null)
                    emailMessage += "DateConfirmed: " + entity.DateConfirmed.Value.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                if (entity.CustomerMandateFK != null)
                    emailMessage += "CustomerMandateFK: " + entity.CustomerMandateFK.Value.ToString("#,##0.####") + "<br>";
                if (entity.IppFundingAccountFK != null)
                    emailMessage += "IppFundingAccountFK: " + entity.IppFundingAccountFK.Value.ToString("#,##0.####") + "<br>";


                string emailTo = theEmail;
                string theUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The looked-up address goes in as the first argument and the current user's
                // address from GetUserEmail as the second. The subject always says New regardless
                // of crudAction, and an eighth empty argument is passed.
                await Utils.SendMail(emailTo, theUserEmail, "", "", emailMessage, "Mandate " + clientName.ToUpper() + " : New WsSynenexFundTransfer", true, "");
            }

            if (theVerificationCode != "")
            {
                // The SMS names only the client and reports a new transaction whatever crudAction
                // was.
                await Utils.SendSMS(theVerificationCode, "SYNENEX: New transaction created by " + clientName + ".", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Overload for name enquiry records. It lists one InstitutionCode and AccountNumber pair,
        /// then the response fields.
        /// </summary>
        private static async Task ApprovalNotification(WsSynenexNameEnquiry entity, CrudAction crudAction, string remarks, bool isApproved)
        {
            string clientName = GetClientName();
            string theEmail = "";
            string theVerificationCode = "";
            (theEmail, theVerificationCode) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, theEmail, theVerificationCode);

            if (theEmail != "")
            {
                string emailMessage = "WsSynenexNameEnquiry Entry ID: " + entity.EntryID + "<br>";
                if (crudAction == CrudAction.Create)
                    emailMessage += "Created By: " + entity.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit)
                    emailMessage += "Updated By: " + entity.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete)
                    emailMessage += "Deleted By: " + entity.UpdatedBy + "<br>";

                emailMessage += "WsNibssppApiFK: " + entity.WsNibssppApiFK + "<br>";
                emailMessage += "RequestID: " + entity.RequestID + "<br>";
                emailMessage += "Username: " + entity.Username + "<br>";
                emailMessage += "HashedPassword: ********<br>";
                emailMessage += "InstitutionCode: " + entity.InstitutionCode + "<br>";
                if (entity.WsSynenexChannelCodeFK != null)
                    emailMessage += "WsSynenexChannelCodeFK: " + entity.WsSynenexChannelCodeFK.Value.ToString("#,##0.####") + "<br>";
                emailMessage += "AccountNumber: " + entity.AccountNumber + "<br>";
                if (entity.ResponseCode != null)
                    emailMessage += "ResponseCode: " + entity.ResponseCode + "<br>";
                if (entity.ResponseDate != null)
                    emailMessage += "ResponseDate: " + entity.ResponseDate.Value.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                // AccountName, BankVerificationNumber and KYCLevel appear only once they are set,
                // like ResponseCode and ResponseDate.
                if (entity.AccountName != null)
                    emailMessage += "AccountName: " + entity.AccountName + "<br>";
                if (entity.BankVerificationNumber != null)
                    emailMessage += "BankVerificationNumber: " + entity.BankVerificationNumber + "<br>";
                if (entity.KYCLevel != null)
                    emailMessage += "KYCLevel: " + entity.KYCLevel + "<br>";
                if (entity.SysRef != null)
                    emailMessage += "SysRef: " + entity.SysRef + "<br>";

                string emailTo = theEmail;
                string theUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(emailTo, theUserEmail, "", "", emailMessage, "Mandate " + clientName.ToUpper() + " : New WsSynenexNameEnquiry", true, "");
            }

            if (theVerificationCode != "")
            {
                // Unlike the transfer and written payment overloads, this SMS says a new record
                // rather than a new transaction.
                await Utils.SendSMS(theVerificationCode, "SYNENEX: New record created by " + clientName + ".", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Overload for user account records. It lists only request and response fields, with no
        /// account lines.
        /// </summary>
        private static async Task ApprovalNotification(WsSynenexUserAccounts entity, CrudAction crudAction, string remarks, bool isApproved)
        {
            string clientName = GetClientName();
            string theEmail = "";
            string theVerificationCode = "";
            (theEmail, theVerificationCode) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, theEmail, theVerificationCode);

            if (theEmail != "")
            {
                string emailMessage = "WsSynenexUserAccounts Entry ID: " + entity.EntryID + "<br>";
                if (crudAction == CrudAction.Create)
                    emailMessage += "Created By: " + entity.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit)
                    emailMessage += "Updated By: " + entity.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete)
                    emailMessage += "Deleted By: " + entity.UpdatedBy + "<br>";

                emailMessage += "WsNibssppApiFK: " + entity.WsNibssppApiFK + "<br>";
                emailMessage += "RequestID: " + entity.RequestID + "<br>";
                emailMessage += "Username: " + entity.Username + "<br>";
                emailMessage += "HashedPassword: ********<br>";
                if (entity.WsSynenexChannelCodeFK != null)
                    emailMessage += "WsSynenexChannelCodeFK: " + entity.WsSynenexChannelCodeFK.Value.ToString("#,##0.####") + "<br>";
                if (entity.ResponseCode != null)
                    emailMessage += "ResponseCode: " + entity.ResponseCode + "<br>";
                if (entity.ResponseDate != null)
                    emailMessage += "ResponseDate: " + entity.ResponseDate.Value.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                // NumberOfRecords uses the grouping pattern, so 2500 shows as 2,500 and a whole
                // number shows no decimals.
                if (entity.NumberOfRecords != null)
                    emailMessage += "NumberOfRecords: " + entity.NumberOfRecords.Value.ToString("#,##0.####") + "<br>";
                if (entity.SysRef != null)
                    emailMessage += "SysRef: " + entity.SysRef + "<br>";

                string emailTo = theEmail;
                string theUserEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, theUserEmail, "", "", emailMessage, "Mandate " + clientName.ToUpper() + " : New WsSynenexUserAccounts", true, "");
            }

            if (theVerificationCode != "")
            {
                await Utils.SendSMS(theVerificationCode, "SYNENEX: New record created by " + clientName + ".", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Overload for written payment records. It lists only the credit side, with no debit
        /// lines, and otherwise follows the fund transfer layout field for field.
        /// </summary>
        private static async Task ApprovalNotification(WsWrittenPayment entity, CrudAction crudAction, string remarks, bool isApproved)
        {
            string clientName = GetClientName();
            string theEmail = "";
            string theVerificationCode = "";
            (theEmail, theVerificationCode) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, theEmail, theVerificationCode);

            if (theEmail != "")
            {
                string emailMessage = "WsWrittenPayment Entry ID: " + entity.EntryID + "<br>";
                if (crudAction == CrudAction.Create)
                    emailMessage += "Created By: " + entity.CreatedBy + "<br>";
                if (crudAction == CrudAction.Edit)
                    emailMessage += "Updated By: " + entity.UpdatedBy + "<br>";
                if (crudAction == CrudAction.Delete)
                    emailMessage += "Deleted By: " + entity.UpdatedBy + "<br>";

                emailMessage += "WsNibssppApiFK: " + entity.WsNibssppApiFK + "<br>";
                emailMessage += "RequestID: " + entity.RequestID + "<br>";
                emailMessage += "Username: " + entity.Username + "<br>";
                emailMessage += "HashedPassword: ********<br>";
                if (entity.WsSynenexChannelCodeFK != null)
                    emailMessage += "WsSynenexChannelCodeFK: " + entity.WsSynenexChannelCodeFK.Value.ToString("#,##0.####") + "<br>";

                // The credit account key, institution code, name and number always appear; only
                // the BVN and KYC level are conditional.
                emailMessage += "CreditAccountFK: " + entity.CreditAccountFK + "<br>";
                emailMessage += "CreditInstitutionCode: " + entity.CreditInstitutionCode + "<br>";
                emailMessage += "CreditAccountName: " + entity.CreditAccountName + "<br>";
                emailMessage += "CreditAccountNumber: " + entity.CreditAccountNumber + "<br>";
                if (entity.CreditBankVerificationNumber != null)
                    emailMessage += "CreditBankVerificationNumber: " + entity.CreditBankVerificationNumber + "<br>";
                if (entity.CreditKYCLevel != null)
                    emailMessage += "CreditKYCLevel: " + entity.CreditKYCLevel + "<br>";

                if (entity.TransactionLocationLat != null)
                    emailMessage += "TransactionLocationLat: " + entity.TransactionLocationLat.Value.ToString("#,##0.####") + "<br>";
                if (entity.TransactionLocationLng != null)
                    emailMessage += "TransactionLocationLng: " + entity.TransactionLocationLng.Value.ToString("#,##0.####") + "<br>";

                emailMessage += "Narration: " + entity.Narration + "<br>";
                emailMessage += "PaymentReference: " + entity.PaymentReference + "<br>";

                if (entity.TransactionFee != null)
                    emailMessage += "TransactionFee: " + entity.TransactionFee.Value.ToString("#,##0.####") + "<br>";
                emailMessage += "Amount: " + entity.Amount.ToString("#,##0.####") + "<br>";
                if (entity.ResponseCode != null)
                    emailMessage += "ResponseCode: " + entity.ResponseCode + "<br>";
                if (entity.ResponseDate != null)
                    emailMessage += "ResponseDate: " + entity.ResponseDate.Value.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                if (entity.SysRef != null)
                    emailMessage += "SysRef: " + entity.SysRef + "<br>";
                if (entity.IcePaymentFK != null)
                    emailMessage += "IcePaymentFK: " + entity.IcePaymentFK.Value.ToString("#,##0.####") + "<br>";
                if (entity.DateConfirmed != null)
                    emailMessage += "DateConfirmed: " + entity.DateConfirmed.Value.ToString("yyyy-MMM-dd hh:mm tt") + "<br>";
                if (entity.CustomerMandateFK != null)
                    emailMessage += "CustomerMandateFK: " + entity.CustomerMandateFK.Value.ToString("#,##0.####") + "<br>";
                if (entity.IppFundingAccountFK != null)
                    emailMessage += "IppFundingAccountFK: " + entity.IppFundingAccountFK.Value.ToString("#,##0.####") + "<br>";


                string emailTo = theEmail;
                string theUserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject names WsWrittenPayment and says New whatever crudAction is.
                await Utils.SendMail(emailTo, theUserEmail, "", "", emailMessage, "Mandate " + clientName.ToUpper() + " : New WsWrittenPayment", true, "");
            }

            if (theVerificationCode != "")
            {
                // Uses the transaction wording, like the fund transfer overload.
                await Utils.SendSMS(theVerificationCode, "SYNENEX: New transaction created by " + clientName + ".", "", "9421", "", "");
            }
        }
    }
}
