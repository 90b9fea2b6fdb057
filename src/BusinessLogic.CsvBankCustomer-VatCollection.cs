/*
 * Sends change alerts for three reporting records: bank customers, bank transactions and VAT
 * collections. Each method asks GetEmailSmsAddress for the recipients of the record's table and
 * EntryID. When an email address comes back, the method builds an HTML body of "Label: value<br
 * />" lines and mails it to that address with the current user copied. When an SMS number comes
 * back, it sends a short text naming the record type and company. Optional fields are included
 * only when non-null or when they have a value. Dates print day-first, and most money and ID
 * numbers use the "#" format.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The email and SMS branches are independent and run in that order. If an exception is
        /// thrown while building or sending the email, the SMS branch is not reached.
        /// </summary>
        public static async Task InformUsersOnCreateEditDeleteBankCustomer(CsvBankCustomer _ref, Utils.CrudAction CrudAction)
        {
            var CompanyName = Utils.GetClientName();
            var RecieverEmail = "";   //Email address to send mail to
            string RecieverSMS = "";   //Mobile number to send SMS message to
            (RecieverEmail, RecieverSMS) = await Utils.GetEmailSmsAddress(_ref._TableName, _ref.EntryID, RecieverEmail, RecieverSMS);
            // The whole body, the user lookup and the send happen only for a non-empty recipient.
            // A record with only an SMS number set triggers no user lookup.
            if (RecieverEmail != "")
            {
                // The opening line is the same whichever action happened. The action is shown only
                // by the label that follows: CreatedBy, UpdatedBy or DeletedBy.
                var MsgBody = "Bank Customer record created/updated/deleted: <br>";
                MsgBody += "EntryID: "  + _ref.EntryID.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Create) MsgBody += "CreatedBy: " + _ref.CreatedBy.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += "UpdatedBy: " + _ref.UpdatedBy.ToString() + "<br />";
                // The "DeletedBy" label prints UpdatedBy, so the record must already carry the
                // deleting user in that field when this runs.
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += "DeletedBy: " + _ref.UpdatedBy.ToString() + "<br />";
                MsgBody += "BankName: " + _ref.BankName + "<br />";
                MsgBody += "CbnCode: " + _ref.CbnCode.ToString() + "<br />";
                // "dd-MMM-yyyy" gives a two-digit day, the current culture's abbreviated month
                // name and a four-digit year, joined by hyphens.
                MsgBody += "ReportingDate: " + _ref.ReportingDate.ToString("dd-MMM-yyyy") + "<br />";
                MsgBody += "AccountName: " + _ref.AccountName + "<br />";
                // String fields are tested only for null. An empty string still adds its label
                // with nothing after it.
                if (_ref.Nuban != null) MsgBody += "Nuban: " + _ref.Nuban + "<br />";
                if (_ref.AccountNumber != null) MsgBody += "AccountNumber: " + _ref.AccountNumber + "<br />";
                MsgBody += "AccountCurrency: " + _ref.AccountCurrency + "<br />";
                MsgBody += "DateOpened: " + _ref.DateOpened.ToString("dd-MMM-yyyy") + "<br />";
                if (_ref.DateClosed.HasValue)
                    MsgBody += "DateClosed: " + _ref.DateClosed.Value.ToString("dd-MMM-yyyy") + "<br />";
                // "#" has no zero placeholder, so a SignatoryBVN of 0 prints as an empty value
                // after its label rather than "0".
                if (_ref.SignatoryBVN.HasValue)
                    MsgBody += "SignatoryBVN: " + _ref.SignatoryBVN.Value.ToString("#") + "<br />";    //#   My number format will remove unnecessary zeras
                if (_ref.SignatoryFullname != null) MsgBody += "SignatoryFullname: " + _ref.SignatoryFullname + "<br />";
                if (_ref.SignatoryIdDoc != null) MsgBody += "SignatoryIdDoc: " + _ref.SignatoryIdDoc + "<br />";
                if (_ref.SignatoryIdDocNumber != null) MsgBody += "SignatoryIdDocNumber: " + _ref.SignatoryIdDocNumber + "<br />";
                if (_ref.SignatoryIdDocExpiryDate.HasValue)
                    MsgBody += "SignatoryIdDocExpiryDate: " + _ref.SignatoryIdDocExpiryDate.Value.ToString("dd-MMM-yyyy") + "<br />";
                if (_ref.SignatoryTIN != null) MsgBody += "SignatoryTIN: " + _ref.SignatoryTIN + "<br />";
                if (_ref.SignatoryStartedDate.HasValue)
                    MsgBody += "SignatoryStartedDate: " + _ref.SignatoryStartedDate.Value.ToString("dd-MMM-yyyy") + "<br />";
                if (_ref.SignatoryStoppedDate.HasValue)
                    MsgBody += "SignatoryStoppedDate: " + _ref.SignatoryStoppedDate.Value.ToString("dd-MMM-yyyy") + "<br />";
                if (_ref.SignatoryEmail != null) MsgBody += "SignatoryEmail: " + _ref.SignatoryEmail + "<br />";
                // Inside the HasValue check, ToString on the nullable gives the number's default
                // form with no custom format. Unlike the "#" fields, 0 prints as "0".
                if (_ref.SignatoryPhone.HasValue) MsgBody += "SignatoryPhone: " + _ref.SignatoryPhone.ToString() + "<br />";
                if (_ref.SignatoryAddress != null) MsgBody += "SignatoryAddress: " + _ref.SignatoryAddress + "<br />";
                if (_ref.CompanyReg != null) MsgBody += "CompanyReg: " + _ref.CompanyReg + "<br />";
                if (_ref.CompanyFullname != null) MsgBody += "CompanyFullname: " + _ref.CompanyFullname + "<br />";
                if (_ref.CompanyTIN != null) MsgBody += "CompanyTIN: " + _ref.CompanyTIN + "<br />";
                if (_ref.CompanyStartedDate.HasValue)
                    MsgBody += "CompanyStartedDate: " + _ref.CompanyStartedDate.Value.ToString("dd-MMM-yyyy") + "<br />";
                if (_ref.CompanyStoppedDate.HasValue)
                    MsgBody += "CompanyStoppedDate: " + _ref.CompanyStoppedDate.Value.ToString("dd-MMM-yyyy") + "<br />";
                if (_ref.CompanyEmail != null) MsgBody += "CompanyEmail: " + _ref.CompanyEmail + "<br />";
                if (_ref.CompanyPhone.HasValue) MsgBody += "CompanyPhone: " + _ref.CompanyPhone.ToString() + "<br />";
                if (_ref.CompanyAddress != null) MsgBody += "CompanyAddress: " + _ref.CompanyAddress + "<br />";
                if (_ref.Notes != null) MsgBody += "Notes: " + _ref.Notes + "<br />";
                if (_ref.ErrorMessage != null) MsgBody += "ErrorMessage: " + _ref.ErrorMessage + "<br />";
                // These three labels begin with a literal question mark in the mail. CustomerId
                // and EmailId use "#", so 0 prints empty. PhoneId uses default formatting, so 0
                // prints as "0".
                if (_ref.CustomerId.HasValue)
                    MsgBody += "?CustomerId: " + _ref.CustomerId.Value.ToString("#") + "<br />";    //#   My number format will remove unnecessary zeras
                if (_ref.EmailId.HasValue)
                    MsgBody += "?EmailId: " + _ref.EmailId.Value.ToString("#") + "<br />";    //#   My number format will remove unnecessary zeras
                if (_ref.PhoneId.HasValue)
                    MsgBody += "?PhoneId: " + _ref.PhoneId.ToString() + "<br />";

                // The second argument fills the slot the named calls elsewhere label sToCc.
                // Despite the name senderEmail, the current user is copied on the mail rather than
                // set as the sender.
                var RecieverEmails = RecieverEmail;
                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                // The eighth argument is an empty string. Unlike the other callers, no attachment
                // array is passed.
                await Utils.SendMail(RecieverEmails, senderEmail, "", "", MsgBody, CompanyName.ToUpper() + " - Bank Customer record created/updated/deleted", true, "");
                // Cleanup
                senderEmail = null;
                RecieverEmails = null;
                MsgBody = null;
            }
            // The SMS names only the record type and the company, never a field value. It is sent
            // whether or not the email branch ran.
            if (RecieverSMS != "")
            {
                await Utils.SendSMS(RecieverSMS, "Bank Customer record modified - " + CompanyName + ".", "", "08000000000", "", "");
            }
        }

        /// <summary>
        /// Same shape as the bank customer alert, but it covers a transaction's payer, payee,
        /// amounts, taxes and remittance dates.
        /// </summary>
        public static async Task InformUsersOnCreateEditDeleteBankTransaction(CsvBankTrans _ref, Utils.CrudAction CrudAction, string BaseUrl = "", bool PublishData = false)
        {
            var CompanyName = Utils.GetClientName();
            var RecieverEmail = "";   //Email address to send mail to
            string RecieverSMS = "";   //Mobile number to send SMS message to
            (RecieverEmail, RecieverSMS) = await Utils.GetEmailSmsAddress(_ref._TableName, _ref.EntryID, RecieverEmail, RecieverSMS);
            if (RecieverEmail != "")
            {
                var MsgBody = "Bank Transaction record created/updated/deleted: <br>";
                MsgBody += "EntryID: " + _ref.EntryID.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Create) MsgBody += "CreatedBy: " + _ref.CreatedBy.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += "UpdatedBy: " + _ref.UpdatedBy.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += "DeletedBy: " + _ref.UpdatedBy.ToString() + "<br />";
                MsgBody += "BankName: " + _ref.BankName + "<br />";
                MsgBody += "CbnCode: " + _ref.CbnCode.ToString() + "<br />";
                MsgBody += "ReportingDate: " + _ref.ReportingDate.ToString("dd-MMM-yyyy") + "<br />";
                MsgBody += "UniqueTransactionID: " + _ref.UniqueTransactionID + "<br />";
                MsgBody += "PayerAccountName: " + _ref.PayerAccountName + "<br />";
                if (_ref.PayerNUBAN.HasValue)
                    MsgBody += "PayerNUBAN: " + _ref.PayerNUBAN.Value.ToString("#") + "<br />";    //#   My number format will remove unnecessary zeras
                if (_ref.PayerAccountNumber != null) MsgBody += "PayerAccountNumber: " + _ref.PayerAccountNumber + "<br />";
                if (_ref.PayeeAccountName != null) MsgBody += "PayeeAccountName: " + _ref.PayeeAccountName + "<br />";
                if (_ref.PayeeNUBAN.HasValue)
                    MsgBody += "PayeeNUBAN: " + _ref.PayeeNUBAN.Value.ToString("#") + "<br />";    //#   My number format will remove unnecessary zeras
                if (_ref.PayeeAccountNumber != null) MsgBody += "PayeeAccountNumber: " + _ref.PayeeAccountNumber + "<br />";
                if (_ref.TransactionCurrency != null) MsgBody += "TransactionCurrency: " + _ref.TransactionCurrency + "<br />";
                // "#" rounds away the fractional part of an amount. For example, 1500.75 prints as
                // "1501", and 0 prints as an empty value.
                if (_ref.TransactionAmount.HasValue) MsgBody += "TransactionAmount: " + _ref.TransactionAmount.Value.ToString("#") + "<br />";
                // Transaction and remittance timestamps include time in 24-hour form, unlike the
                // date-only fields above them.
                if (_ref.TransactionDate.HasValue) MsgBody += "TransactionDate: " + _ref.TransactionDate.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";
                if (_ref.IncomeAmount.HasValue) MsgBody += "IncomeAmount: " + _ref.IncomeAmount.Value.ToString("#") + "<br />";
                if (_ref.VatOnTransactionAmount.HasValue) MsgBody += "VatOnTransactionAmount: " + _ref.VatOnTransactionAmount.Value.ToString("#") + "<br />";
                if (_ref.VatOnIncomeAmount.HasValue) MsgBody += "VatOnIncomeAmount: " + _ref.VatOnIncomeAmount.Value.ToString("#") + "<br />";
                if (_ref.WhtOnTransactionAmount.HasValue) MsgBody += "WhtOnTransactionAmount: " + _ref.WhtOnTransactionAmount.Value.ToString("#") + "<br />";
                if (_ref.WhtOnIncomeAmount.HasValue) MsgBody += "WhtOnIncomeAmount: " + _ref.WhtOnIncomeAmount.Value.ToString("#") + "<br />";
                if (_ref.DateVatRemitted.HasValue) MsgBody += "DateVatRemitted: " + _ref.DateVatRemitted.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";
                if (_ref.DateWhtRemitted.HasValue) MsgBody += "DateWhtRemitted: " + _ref.DateWhtRemitted.Value.ToString("dd-MMM-yyyy HH:mm:ss") + "<br />";

                if (_ref.Notes != null) MsgBody += "Notes: " + _ref.Notes + "<br />";

                var RecieverEmails = RecieverEmail;
                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(RecieverEmails, senderEmail, "", "", MsgBody, CompanyName.ToUpper() + " - Bank Transaction record created/updated/deleted", true, "");
                // Cleanup
                senderEmail = null;
                RecieverEmails = null;
                MsgBody = null;
            }
            if (RecieverSMS != "")
            {
                await Utils.SendSMS(RecieverSMS, "Bank Transaction record modified - " + CompanyName + ".", "", "08000000000", "", "");
            }
        }


        /// <summary>
        /// Same email-then-SMS flow for a VAT collection. Amounts use "#,##0.00", so group
        /// separators and exactly two decimals are always shown.
        /// </summary>
        public static async Task InformUsersOnCreateEditDeleteVatCollection(VatCollection _ref, Utils.CrudAction CrudAction, string BaseUrl = "", bool PublishData = false)
        {
            var CompanyName = Utils.GetClientName();
            var RecieverEmail = "";   //Email address to send mail to
            string RecieverSMS = "";   //Mobile number to send SMS message to
            (RecieverEmail, RecieverSMS) = await Utils.GetEmailSmsAddress(_ref._TableName, _ref.EntryID, RecieverEmail, RecieverSMS);
            if (RecieverEmail != "")
            {
                var MsgBody = "VAT Collection record created/updated/deleted: <br>";
                MsgBody += "EntryID: " + _ref.EntryID.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Create) MsgBody += "CreatedBy: " + _ref.CreatedBy.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Edit) MsgBody += "UpdatedBy: " + _ref.UpdatedBy.ToString() + "<br />";
                if (CrudAction == Utils.CrudAction.Delete) MsgBody += "DeletedBy: " + _ref.UpdatedBy.ToString() + "<br />";

                MsgBody += "BankName: " + _ref.BankName + "<br />";
                MsgBody += "CbnCode: " + _ref.CbnCode.ToString() + "<br />";
                // BankProfileEntryId, AccountNumber and TransactionMonth are always printed, with
                // no null check.
                MsgBody += "BankProfileEntryId: " + _ref.BankProfileEntryId.ToString() + "<br />";
                MsgBody += "ReportingDate: " + _ref.ReportingDate.ToString("dd-MMM-yyyy") + "<br />";

                MsgBody += "AccountNumber: " + _ref.AccountNumber + "<br />";

                MsgBody += "TransactionMonth: " + _ref.TransactionMonth + "<br />";
                // The null-conditional yields null when TransactionAmount has no value. The label
                // is then still printed with nothing after it.
                MsgBody += "TransactionAmount: " + _ref.TransactionAmount?.ToString("#,##0.00") + "<br />";
                // "#,##0.00" keeps a leading zero and two decimals. For example, 1234567.891
                // prints as "1,234,567.89" and 0 prints as "0.00" under a culture using comma
                // grouping and a dot decimal point.
                MsgBody += "Income: " + _ref.Income.ToString("#,##0.00") + "<br />";
                MsgBody += "VatRate: " + _ref.VatRate.ToString("#,##0.00") + "<br />";
                MsgBody += "VatCollectedAmount: " + _ref.VatCollectedAmount.ToString("#,##0.00") + "<br />";

                if (_ref.Notes != null) MsgBody += "Notes: " + _ref.Notes + "<br />";

                var RecieverEmails = RecieverEmail;
                var senderEmail = await CommonBusinessLogic.GetUserEmail();
                // As in the other two methods, the current user's address goes in the copy
                // position and the subject names the record type and the upper-cased company.
                await Utils.SendMail(RecieverEmails, senderEmail, "", "", MsgBody, CompanyName.ToUpper() + " - VAT Collection record created/updated/deleted", true, "");
                // Cleanup
                senderEmail = null;
                RecieverEmails = null;
                MsgBody = null;
            }
            if (RecieverSMS != "")
            {
                await Utils.SendSMS(RecieverSMS, "VAT Collection record modified - " + CompanyName + ".", "", "08000000000", "", "");
            }
        }

    }
}
