/*
 * Builds and sends email and SMS alerts for four record types after a create, edit or delete
 * action. Each method first asks Utils.GetEmailSmsAddress for recipients, keyed by the record's
 * table name and entry ID. It then sends an email only when the returned address is not an empty
 * string, and an SMS only when the returned phone number is not empty. The email body is one
 * string of bracketed name/value pairs, and most nullable fields are left out when they have no
 * value. The current user's address, from CommonBusinessLogic.GetUserEmail, gets a copy of each
 * email. The methods share no state, so each call stands alone.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Alerts recipients about a balance-enquiry record. The email carries the record's fields,
        /// and the SMS carries only the client name and a fixed text.
        /// </summary>
        public static async Task ActionEmailSMS_WsSterlingAccountBalance(WsSterlingAccountBalance entity, Utils.CrudAction action)
        {
            // The client name is used in upper case in the email subject and as returned in the
            // SMS text.
            string client = Utils.GetClientName();
            // Both locals start empty because they are passed into the lookup, and the tuple it
            // returns then overwrites them.
            string emailAddress = "";
            string telephoneNo = "";
            (emailAddress, telephoneNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, telephoneNo);

            // An empty address skips the email entirely. The SMS check below is independent, so a
            // record can trigger either alert, both, or neither.
            if (emailAddress != "")
            {
                string emailMsg = "WsSterlingAccountBalance Alert";

                // For example, EntryID 42 produces "WsSterlingAccountBalance Alert: [ID: 42],".
                emailMsg += ": [ID: " + entity.EntryID.ToString() + "],";
                // Only one actor field is added, chosen by the action. An action other than these
                // three adds none.
                if (action == Utils.CrudAction.Create) emailMsg += " [Creator: " + entity.CreatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Edit) emailMsg += " [Editor: " + entity.UpdatedBy.ToString() + "],";
                // A delete reports UpdatedBy, since no separate deleter field is read here.
                if (action == Utils.CrudAction.Delete) emailMsg += " [Deletor: " + entity.UpdatedBy.ToString() + "],";

                emailMsg += " [WsSterlingApiFK:'" + entity.WsSterlingApiFK.ToString() + "']";
                emailMsg += " [CustomerBankAccountFK:'" + entity.CustomerBankAccountFK.ToString() + "']";
                // AccountNumber is always written. If it is null, C# concatenation renders it as
                // an empty value between the quotes.
                emailMsg += " [AccountNumber:'" + entity.AccountNumber + "']";
                if (entity.ReferenceID != null) emailMsg += " [ReferenceID:'" + entity.ReferenceID + "']";
                if (entity.RequestType != null) emailMsg += " [RequestType:'" + entity.RequestType + "']";
                // The format uses a 12-hour clock with the culture's AM/PM designator. For
                // example, 14:05:09 becomes "02:05:09 PM" in an English culture, so "hh" alone
                // does not tell morning from afternoon.
                emailMsg += " [RequestDate:'" + entity.RequestDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                if (entity.ResponseCode != null) emailMsg += " [ResponseCode:'" + entity.ResponseCode + "']";
                // Each balance appears only when it has a value. With "n2", 1234.5 becomes
                // "1,234.50" under a culture that uses comma grouping.
                if (entity.DrBalance.HasValue) emailMsg += " [DrBalance:'" + entity.DrBalance.Value.ToString("n2") + "']";
                if (entity.CrBalance.HasValue) emailMsg += " [CrBalance:'" + entity.CrBalance.Value.ToString("n2") + "']";
                if (entity.Currency != null) emailMsg += " [Currency:'" + entity.Currency + "']";
                if (entity.DrBookBalance.HasValue) emailMsg += " [DrBookBalance:'" + entity.DrBookBalance.Value.ToString("n2") + "']";
                if (entity.CrBookBalance.HasValue) emailMsg += " [CrBookBalance:'" + entity.CrBookBalance.Value.ToString("n2") + "']";
                if (entity.DrAvailableBalance.HasValue) emailMsg += " [DrAvailableBalance:'" + entity.DrAvailableBalance.Value.ToString("n2") + "']";
                if (entity.CrAvailableBalance.HasValue) emailMsg += " [CrAvailableBalance:'" + entity.CrAvailableBalance.Value.ToString("n2") + "']";
                // ResponseDate is written unconditionally with the same 12-hour format as
                // RequestDate.
                emailMsg += " [ResponseDate:'" + entity.ResponseDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                if (entity.SysRef != null) emailMsg += " [SysRef:'" + entity.SysRef + "']";
                string emailAddresses = emailAddress;
                // The copy goes to whatever address this call returns for the current user.
                string copyTo = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                // An empty attachment array means the email is sent without files.
                string[] emailAttachmentFiles = new string[0];
                // For a client named "demo", the subject becomes "DEMO Alert: Edw
                // WsSterlingAccountBalance".
                await Utils.SendMail(emailAddresses, copyTo, bcc, "", emailMsg, client.ToUpper() + " Alert: Edw WsSterlingAccountBalance", true, "", emailAttachmentFiles);
            }

            if (telephoneNo != "")
            {
                // The SMS text holds no record details, so it reads the same for every entry and
                // action.
                string smsMsg = "WsSterlingAccountBalance Alert: " + client + " Entry Action";
                await Utils.SendSMS(telephoneNo, smsMsg, "", "Edw", "", "");
            }
        }


        /// <summary>
        /// Alerts recipients about a statement request record. It follows the same flow as the
        /// balance alert, but the body lists the request window instead of balances.
        /// </summary>
        public static async Task ActionEmailSMS_WsSterlingAccountStmt(WsSterlingAccountStmt entity, Utils.CrudAction action, string csv = "", bool sendAsCsvFile = false)
        {
            string client = Utils.GetClientName();
            string emailAddress = "";
            string telephoneNo = "";
            (emailAddress, telephoneNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, telephoneNo);

            if (emailAddress != "")
            {
                string emailMsg = "WsSterlingAccountStmt Alert";

                emailMsg += ": [ID: " + entity.EntryID.ToString() + "],";
                if (action == Utils.CrudAction.Create) emailMsg += " [Creator: " + entity.CreatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Edit) emailMsg += " [Editor: " + entity.UpdatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Delete) emailMsg += " [Deletor: " + entity.UpdatedBy.ToString() + "],";

                emailMsg += " [WsSterlingApiFK:'" + entity.WsSterlingApiFK.ToString() + "']";
                emailMsg += " [CustomerBankAccountFK:'" + entity.CustomerBankAccountFK.ToString() + "']";
                emailMsg += " [AccountNumber:'" + entity.AccountNumber + "']";
                if (entity.ReferenceID != null) emailMsg += " [ReferenceID:'" + entity.ReferenceID + "']";
                if (entity.RequestType != null) emailMsg += " [RequestType:'" + entity.RequestType + "']";
                // StartDate, EndDate and RequestDate are always written, each using the dd-MM-yyyy
                // 12-hour format.
                emailMsg += " [StartDate:'" + entity.StartDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                emailMsg += " [EndDate:'" + entity.EndDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                emailMsg += " [RequestDate:'" + entity.RequestDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                if (entity.ResponseCode != null) emailMsg += " [ResponseCode:'" + entity.ResponseCode + "']";
                if (entity.SysRef != null) emailMsg += " [SysRef:'" + entity.SysRef + "']";
                string emailAddresses = emailAddress;
                string copyTo = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                string[] emailAttachmentFiles = new string[0];
                // The subject is fixed per record type, so it does not show which action happened.
                // Only the body's actor field does.
                await Utils.SendMail(emailAddresses, copyTo, bcc, "", emailMsg, client.ToUpper() + " Alert: Edw WsSterlingAccountStmt", true, "", emailAttachmentFiles);
            }

            if (telephoneNo != "")
            {
                // This SMS text is the same for create, edit and delete.
                string smsMsg = "WsSterlingAccountStmt Alert: " + client + " Entry Action";
                await Utils.SendSMS(telephoneNo, smsMsg, "", "Edw", "", "");
            }
        }

        /// <summary>
        /// Alerts recipients about a single statement line. The body is built from the line's own
        /// fields and its parent statement key, not from the parent statement's contents.
        /// </summary>
        public static async Task ActionEmailSMS_WsSterlingAccountStmtTrans(WsSterlingAccountStmtTrans entity, Utils.CrudAction action, string csv = "", bool sendAsCsvFile = false)
        {
            string client = Utils.GetClientName();
            string emailAddress = "";
            string telephoneNo = "";
            (emailAddress, telephoneNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, telephoneNo);

            if (emailAddress != "")
            {
                string emailMsg = "WsSterlingAccountStmtTrans Alert";

                emailMsg += ": [ID: " + entity.EntryID.ToString() + "],";
                if (action == Utils.CrudAction.Create) emailMsg += " [Creator: " + entity.CreatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Edit) emailMsg += " [Editor: " + entity.UpdatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Delete) emailMsg += " [Deletor: " + entity.UpdatedBy.ToString() + "],";

                // WsSterlingAccountStmtFK is always written and links this line to its statement
                // record.
                emailMsg += " [WsSterlingAccountStmtFK:'" + entity.WsSterlingAccountStmtFK.ToString() + "']";
                if (entity.RefNumber != null) emailMsg += " [RefNumber:'" + entity.RefNumber + "']";
                emailMsg += " [TransactionDate:'" + entity.TransactionDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                // ValueDate is optional and is omitted when it has no value, while TransactionDate
                // above is always written.
                if (entity.ValueDate.HasValue) emailMsg += " [ValueDate:'" + entity.ValueDate.Value.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                // Debit and credit amounts are each written only when present, so a line may show
                // either one, both, or neither.
                if (entity.DrAmount.HasValue) emailMsg += " [DrAmount:'" + entity.DrAmount.Value.ToString("n2") + "']";
                if (entity.CrAmount.HasValue) emailMsg += " [CrAmount:'" + entity.CrAmount.Value.ToString("n2") + "']";
                if (entity.DC != null) emailMsg += " [DC:'" + entity.DC + "']";
                // Remark is always written, and a null value shows as an empty quoted value.
                emailMsg += " [Remark:'" + entity.Remark + "']";
                if (entity.DrBalanceAfterTransaction.HasValue) emailMsg += " [DrBalanceAfterTransaction:'" + entity.DrBalanceAfterTransaction.Value.ToString("n2") + "']";
                if (entity.CrBalanceAfterTransaction.HasValue) emailMsg += " [CrBalanceAfterTransaction:'" + entity.CrBalanceAfterTransaction.Value.ToString("n2") + "']";
                // Counterparty details follow, each written only when non-null. The email and
                // phone values are written as stored, without splitting.
                if (entity.TransPartyBankSortcode != null) emailMsg += " [TransPartyBankSortcode:'" + entity.TransPartyBankSortcode + "']";
                if (entity.TransPartyBankAccountNumber != null) emailMsg += " [TransPartyBankAccountNumber:'" + entity.TransPartyBankAccountNumber + "']";
                if (entity.TransPartyEmailCsv != null) emailMsg += " [TransPartyEmailCsv:'" + entity.TransPartyEmailCsv + "']";
                if (entity.TransPartyPhoneCsv != null) emailMsg += " [TransPartyPhoneCsv:'" + entity.TransPartyPhoneCsv + "']";
                if (entity.BankUniqueID != null) emailMsg += " [BankUniqueID:'" + entity.BankUniqueID + "']";
                if (entity.TransPartyBankAccountFK.HasValue) emailMsg += " [TransPartyBankAccountFK:'" + entity.TransPartyBankAccountFK.Value.ToString("n2") + "']";
                if (entity.SysRef != null) emailMsg += " [SysRef:'" + entity.SysRef + "']";
                string emailAddresses = emailAddress;
                string copyTo = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                string[] emailAttachmentFiles = new string[0];
                // The email goes to the looked-up address, with a copy to the current user and no
                // BCC.
                await Utils.SendMail(emailAddresses, copyTo, bcc, "", emailMsg, client.ToUpper() + " Alert: Edw WsSterlingAccountStmtTrans", true, "", emailAttachmentFiles);
            }

            if (telephoneNo != "")
            {
                string smsMsg = "WsSterlingAccountStmtTrans Alert: " + client + " Entry Action";
                await Utils.SendSMS(telephoneNo, smsMsg, "", "Edw", "", "");
            }
        }


        /// <summary>
        /// Alerts recipients about a customer detail record. Unlike the other three methods, the
        /// heading is built from the table name and the action.
        /// </summary>
        public static async Task ActionEmailSMS_WsSterlingCustomerDetail(WsSterlingCustomerDetail entity, Utils.CrudAction action, string csv = "", bool sendAsCsvFile = false)
        {
            string client = Utils.GetClientName();
            string emailAddress = "";
            string telephoneNo = "";
            (emailAddress, telephoneNo) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, telephoneNo);

            if (emailAddress != "")
            {
                // The heading starts from the record's table name rather than a fixed label.
                string emailMsg = entity._TableName;

                // For example, an Edit on a record whose table name is "T" gives "T Edit Alert".
                // An action outside these three leaves just "T".
                if (action == Utils.CrudAction.Create) emailMsg += " Create Alert";
                else if (action == Utils.CrudAction.Edit) emailMsg += " Edit Alert";
                else if (action == Utils.CrudAction.Delete) emailMsg += " Delete Alert";

                emailMsg += ": [ID: " + entity.EntryID.ToString() + "],";
                if (action == Utils.CrudAction.Create) emailMsg += " [Creator: " + entity.CreatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Edit) emailMsg += " [Editor: " + entity.UpdatedBy.ToString() + "],";
                if (action == Utils.CrudAction.Delete) emailMsg += " [Deletor: " + entity.UpdatedBy.ToString() + "],";

                emailMsg += " [WsSterlingCustomerDetailFK:'" + entity.WsSterlingCustomerDetailFK.ToString() + "']";
                if (entity.TransactionReferenceId != null) emailMsg += " [TransactionReferenceId:'" + entity.TransactionReferenceId + "']";
                // The API key and CIF secret key are shown as "***" whenever they are set, so only
                // their presence reaches the email.
                if (entity.ApiKey != null) emailMsg += " [ApiKey:'***']";
                if (entity.CifBvn != null) emailMsg += " [CifBvn:'" + entity.CifBvn + "']";
                if (entity.CifSecretKey != null) emailMsg += " [CifSecretKey:'***']";
                if (entity.AddressLine1 != null) emailMsg += " [AddressLine1:'" + entity.AddressLine1 + "']";
                if (entity.AddressLine2 != null) emailMsg += " [AddressLine2:'" + entity.AddressLine2 + "']";
                if (entity.BankCode != null) emailMsg += " [BankCode:'" + entity.BankCode + "']";
                if (entity.BusinessUnitCode != null) emailMsg += " [BusinessUnitCode:'" + entity.BusinessUnitCode + "']";
                if (entity.City != null) emailMsg += " [City:'" + entity.City + "']";
                if (entity.State != null) emailMsg += " [State:'" + entity.State + "']";
                if (entity.Country != null) emailMsg += " [Country:'" + entity.Country + "']";
                if (entity.ZipCode != null) emailMsg += " [ZipCode:'" + entity.ZipCode + "']";
                if (entity.CustomerName != null) emailMsg += " [CustomerName:'" + entity.CustomerName + "']";
                if (entity.CustomerNo != null) emailMsg += " [CustomerNo:'" + entity.CustomerNo + "']";
                // The customer's own EmailAddress and PhoneNo only appear in the body. Recipients
                // come from the lookup above, not from these fields.
                if (entity.EmailAddress != null) emailMsg += " [EmailAddress:'" + entity.EmailAddress + "']";
                if (entity.PhoneNo != null) emailMsg += " [PhoneNo:'" + entity.PhoneNo + "']";
                if (entity.ReferenceID != null) emailMsg += " [ReferenceID:'" + entity.ReferenceID + "']";
                if (entity.RequestType != null) emailMsg += " [RequestType:'" + entity.RequestType + "']";
                // RequestDate and ResponseDate are always written, while the response code and
                // SysRef depend on being non-null.
                emailMsg += " [RequestDate:'" + entity.RequestDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                if (entity.ResponseCode != null) emailMsg += " [ResponseCode:'" + entity.ResponseCode + "']";
                emailMsg += " [ResponseDate:'" + entity.ResponseDate.ToString("dd-MM-yyyy hh:mm:ss tt") + "']";
                if (entity.SysRef != null) emailMsg += " [SysRef:'" + entity.SysRef + "']";
                string emailAddresses = emailAddress;
                string copyTo = await CommonBusinessLogic.GetUserEmail();
                string bcc = "";
                string[] emailAttachmentFiles = new string[0];
                // The subject stays fixed even though the body heading varies with the action.
                await Utils.SendMail(emailAddresses, copyTo, bcc, "", emailMsg, client.ToUpper() + " Alert: Edw WsSterlingCustomerDetail", true, "", emailAttachmentFiles);
            }

            if (telephoneNo != "")
            {
                // As in the other methods, the SMS names only the record type and the client.
                string smsMsg = "WsSterlingCustomerDetail Alert: " + client + " Entry Action";
                await Utils.SendSMS(telephoneNo, smsMsg, "", "Edw", "", "");
            }
        }
    }
}
