/*
 * Builds and sends change notifications for four kinds of records: licensed activity rates, billed
 * stock items, customer identifications and tax registration processing entries. Each sendMail
 * overload looks up the email and SMS targets for the record's table and entry, then sends an
 * email listing the record's fields and, separately, a short fixed SMS. The first three overloads
 * get both targets as one tuple from GetEmailSmsAddress. The tax overload instead queries
 * CommonModel once per channel, scoped by partner, and reads the first row of each result table.
 * Email and SMS are independent, so a record may trigger both, either or neither.
 */
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System;
using System.Data;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    #region "BusinessLogic"
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the licensed activity rate notification; the body is a run of label and value
        /// lines, each ended by Rule.BREAK, and is built only when an email target exists.
        /// </summary>
        public static async Task sendMail(LicensedActivityRate liact, CrudAction action, string id, bool flag)
        {
            var ClientName = GetClientName();
            var EmailTo = "";
            var SMS = "";
            (EmailTo, SMS) = await GetEmailSmsAddress(liact._TableName, liact.EntryID, EmailTo, SMS);
            if (EmailTo != "")
            {
                var body = Rule.SERVICE_URL;
                body = body + Rule.ENTRYID + liact.EntryID + Rule.BREAK;
                // At most one of these three audit lines matches, since action holds a single
                // value; a delete reports UpdatedBy as the deleting user.
                if (action == CrudAction.Create) body = body + "Created By: " + liact.CreatedBy + Rule.BREAK;
                if (action == CrudAction.Edit) body = body + "Updated By: " + liact.UpdatedBy + Rule.BREAK;
                if (action == CrudAction.Delete) body = body + "Deleted By: " + liact.UpdatedBy + Rule.BREAK;
                // Foreign keys are printed as raw ids, not resolved to names.
                body = body + "LICENSED ACTIVITY TYPE ID: " + liact.LicensedActivityTypeFK + Rule.BREAK;
                body = body + "LICENSE FEE: " + liact.LicenseFee + Rule.BREAK;
                // Whenever CurrencyFK is set, the CurrencyCurrencyFK navigation must already be
                // loaded, because its CurrencyName is read directly.
                if (liact.CurrencyFK != null) body = body + Rule.CURRENCY + liact.CurrencyFK + " Value : " + liact.CurrencyCurrencyFK.CurrencyName + Rule.BREAK;
                body = body + "FEE FREQUENCY ID: " + liact.FeeFrequencyFK + Rule.BREAK;
                // The "dd-MMM-yy" pattern gives a two-digit day, the current culture's abbreviated
                // month name and a two-digit year; StartDate is always written, unlike the
                // optional EndDate below.
                body = body + "START DATE: " + liact.StartDate.ToString("dd-MMM-yy") + Rule.BREAK;
                if (liact.EndDate != null) body = body + "END DATE: " + liact.EndDate.Value.ToString("dd-MMM-yy") + Rule.BREAK;
                body = body + "REVENUE ID: " + liact.RevenueFK + Rule.BREAK;
                if (liact.PostingChartFK != null) body = body + Rule.POSTING + liact.PostingChartFK + Rule.BREAK;
                if (liact.SysRef != null) body = body + Rule.REFERENCE + liact.SysRef + Rule.BREAK;
                if (liact.LicenseIssuerFK != null) body = body + "LICENSE ISSUER ID: " + liact.LicenseIssuerFK + Rule.BREAK;

                // The looked-up address goes in the first argument and the signed-in user's email
                // in the second; the two empty strings and the true flag are passed to
                // Utils.SendMail as they stand.
                string From = EmailTo;
                string User = await CommonBusinessLogic.GetUserEmail();
                // The subject is Rule.SUBJECT_LINE, then the upper-cased client name, then the
                // licensed-activity suffix.
                await Utils.SendMail(From, User, "", "", body, Rule.SUBJECT_LINE + ClientName.ToUpper() + Rule.SUBJECT_LIC, true);

            }

            // The SMS carries no record fields, only fixed text around the client name, and it is
            // sent whether or not an email went out.
            if (SMS != "")
            {
                var body = Rule.SMS_STR + ClientName + Rule.SMS_LIC;
                await Utils.SendSMS(SMS, body, "", Rule.CALLBACK, "", "");

            }
        }

        /// <summary>
        /// Follows the same flow as the licensed activity overload, with billed stock item fields
        /// and the BLS subject and SMS suffixes.
        /// </summary>
        public static async Task sendMail(BilledStockItem bilser, CrudAction action, string id, bool flag)
        {
            var ClientName1 = GetClientName();
            var EmailTo1 = "";
            var SMS1 = "";
            (EmailTo1, SMS1) = await GetEmailSmsAddress(bilser._TableName, bilser.EntryID, EmailTo1, SMS1);
            if (EmailTo1 != "")
            {
                var body = Rule.SERVICE_URL;
                body = body + Rule.ENTRYID + bilser.EntryID + Rule.BREAK;
                if (action == CrudAction.Create) body = body + "Created By: " + bilser.CreatedBy + Rule.BREAK;
                if (action == CrudAction.Edit) body = body + "Updated By: " + bilser.UpdatedBy + Rule.BREAK;
                if (action == CrudAction.Delete) body = body + "Deleted By: " + bilser.UpdatedBy + Rule.BREAK;
                if (bilser.ItemName != null) body = body + "ITEM NAME: " + bilser.ItemName + Rule.BREAK;
                if (bilser.ParentFK != null) body = body + "PARENT ID: " + bilser.ParentFK + Rule.BREAK;
                body = body + "BILL CUSTOMER CLASSIFICATION ID: " + bilser.BilledCustomerClassFK + Rule.BREAK;
                body = body + "BILL GROUP ID: " + bilser.BillGroupFK + Rule.BREAK;
                body = body + "INVOICE ITEM ID: " + bilser.InvoiceItemFK + Rule.BREAK;
                // The null-conditional call turns a missing DateStarted into an empty value, so
                // the label still appears with nothing after it.
                body = body + "DATE STARTED: " + bilser.DateStarted?.ToString("dd-MMM-yy") + Rule.BREAK;
                if (bilser.DateStopped != null) body = body + "DATE STOPPED: " + bilser.DateStopped.Value.ToString("dd-MMM-yy") + Rule.BREAK;
                // Amounts use the default ToString of the unwrapped value, so their decimal
                // formatting follows the current culture.
                if (bilser.FixedAmount != null) body = body + "FIXED AMOUNT: " + bilser.FixedAmount.Value.ToString() + Rule.BREAK;
                if (bilser.MinAmount != null) body = body + "MINIMUM AMOUNT: " + bilser.MinAmount.Value.ToString() + Rule.BREAK;
                if (bilser.MaxAmount != null) body = body + "MAXIMUM AMOUNT: " + bilser.MaxAmount.Value.ToString() + Rule.BREAK;
                // The same rule as for licensed activity rates applies: CurrencyCurrencyFK must be
                // loaded whenever CurrencyFK is set.
                if (bilser.CurrencyFK != null) body = body + Rule.CURRENCY + bilser.CurrencyFK + " Value : " + bilser.CurrencyCurrencyFK.CurrencyName + Rule.BREAK;
                if (bilser.ParentPercent != null) body = body + "PARENT PERCENT: " + bilser.ParentPercent.Value.ToString() + Rule.BREAK;
                if (bilser.PricePerUnit != null) body = body + "PRICE PER UNIT: " + bilser.PricePerUnit.Value.ToString() + Rule.BREAK;
                if (bilser.UnitsOfMeasureFK != null) body = body + "UNITS OF MEASURE ID: " + bilser.UnitsOfMeasureFK.Value.ToString() + Rule.BREAK;
                // IsDeduction and Notes are always listed; a null Notes concatenates as an empty
                // string.
                body = body + "IS DEDUCTED: " + bilser.IsDeduction + Rule.BREAK;
                if (bilser.PostingChartFK != null) body = body + Rule.POSTING + bilser.PostingChartFK + Rule.BREAK;
                body = body + "NOTES: " + bilser.Notes + Rule.BREAK;
                if (bilser.SysRef != null) body = body + Rule.REFERENCE + bilser.SysRef + Rule.BREAK;

                string From = EmailTo1;
                string User = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(From, User, "", "", body, Rule.SUBJECT_LINE + ClientName1.ToUpper() + Rule.SUBJECT_BLS, true);

            }

            if (SMS1 != "")
            {
                var body = Rule.SMS_STR + ClientName1 + Rule.SMS_BLS;
                await Utils.SendSMS(SMS1, body, "", Rule.CALLBACK, "", "");

            }
        }

        /// <summary>
        /// Follows the same flow for customer identification records; contact details such as
        /// emails, phones and address are included only when present.
        /// </summary>
        public static async Task sendMail(CustomerIdentification cust, CrudAction action, string id, bool flag)
        {
            var ClientName2 = GetClientName();
            var EmailTo2 = "";
            var SMS2 = "";
            (EmailTo2, SMS2) = await GetEmailSmsAddress(cust._TableName, cust.EntryID, EmailTo2, SMS2);
            if (EmailTo2 != "")
            {
                var body = Rule.SERVICE_URL;
                body = body + Rule.ENTRYID + cust.EntryID + Rule.BREAK;
                if (action == CrudAction.Create) body = body + "Created By: " + cust.CreatedBy + Rule.BREAK;
                if (action == CrudAction.Edit) body = body + "Updated By: " + cust.UpdatedBy + Rule.BREAK;
                if (action == CrudAction.Delete) body = body + "Deleted By: " + cust.UpdatedBy + Rule.BREAK;
                body = body + "IDENTITY TYPE ID: " + cust.IdentificationTypeFK + Rule.BREAK;
                body = body + "IDENTITY NUMBER: " + cust.IdentificationNumber + Rule.BREAK;
                body = body + "BEARER NAME: " + cust.BearerName + Rule.BREAK;
                if (cust.IssuedDate != null) body = body + "ISSUED DATE: " + cust.IssuedDate.Value.ToString("dd-MMM-yy") + Rule.BREAK;
                if (cust.ExpiryDate != null) body = body + "EXPIRY DATE: " + cust.ExpiryDate.Value.ToString("dd-MMM-yy") + Rule.BREAK;
                if (cust.Emails != null) body = body + "EMAIL ADDRESS: " + cust.Emails + Rule.BREAK;
                if (cust.Phones != null) body = body + "PHONE NUMBER: " + cust.Phones + Rule.BREAK;
                if (cust.AddressLocation != null) body = body + "ADDRESS: " + cust.AddressLocation + Rule.BREAK;
                if (cust.SysRef != null) body = body + Rule.REFERENCE + cust.SysRef + Rule.BREAK;
                if (cust.ParentFK != null) body = body + "ITEM PARENT ID: " + cust.ParentFK + Rule.BREAK;
                if (cust.CorporateFK != null) body = body + "CORPORATE ITEM ID: " + cust.CorporateFK + Rule.BREAK;
                if (cust.NoncorporateFK != null) body = body + "NON-CORPORATE ID: " + cust.NoncorporateFK + Rule.BREAK;
                if (cust.VerifiedBy != null) body = body + "VERIFIED BY: " + cust.VerifiedBy + Rule.BREAK;
                if (cust.DateVerified != null) body = body + "DATE VERIFIED: " + cust.DateVerified.Value.ToString("dd-MMM-yy") + Rule.BREAK;
                if (cust.VerificationRef != null) body = body + "VERIFICATION REFERENCE: " + cust.VerificationRef + Rule.BREAK;

                string From = EmailTo2;
                string User = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(From, User, "", "", body, Rule.SUBJECT_LINE + ClientName2.ToUpper() + Rule.SUBJECT_CUS, true);

            }

            if (SMS2 != "")
            {
                var body = Rule.SMS_STR + ClientName2 + Rule.SMS_CUS;
                await Utils.SendSMS(SMS2, body, "", Rule.CALLBACK, "", "");

            }
        }

        /// <summary>
        /// Unlike the other overloads, the targets come from two separate CommonModel queries,
        /// keyed also by Partner_JFK and selected by the channel name "Email" or "SMS".
        /// </summary>
        public static async Task sendMail(TaxRegistrationProcessing reg, CrudAction action, string id, bool flag)
        {
            DataTable dtEmail = new DataTable();
            DataTable dtSMS = new DataTable();

            dtEmail = await CommonModel.GetEmailSmsAddress(reg.Partner_JFK, reg._TableName, reg.EntryID, "Email"); //email
            dtSMS = await CommonModel.GetEmailSmsAddress(reg.Partner_JFK, reg._TableName, reg.EntryID, "SMS");

            // A null or empty table skips the email; only the first row's address is used, even if
            // the query returns several rows.
            if (dtEmail != null && dtEmail.Rows.Count > 0) //Email
            {

                string EmailTo = dtEmail.Rows[0]["EmailAddress"].ToString();

                var ClientName = GetClientName();

                var body = Rule.SERVICE_URL;
                body = body + Rule.ENTRYID + reg.EntryID + Rule.BREAK;
                // There is no Delete branch here: the deleted-by line appears only on an Edit
                // where DeletedOn is set, so an edit that records a deletion reports both the
                // updater and the deleter.
                if (action == CrudAction.Create) body = body + "Created By: " + reg.CreatedBy + Rule.BREAK;
                if (action == CrudAction.Edit) body = body + "Updated By: " + reg.UpdatedBy + Rule.BREAK;
                if (action == CrudAction.Edit && reg.DeletedOn != null) body = body + "Deleted By: " + reg.DeletedBy + Rule.BREAK;
                body = body + "TAX REGISTRATION ID: " + reg.TaxRegistrationFK + Rule.BREAK;
                body = body + "TAXATION ID: " + reg.TaxationFK + Rule.BREAK;
                // ProcessingDate is always written, and it uses the numeric "dd-MM-yyyy" pattern
                // rather than the abbreviated-month pattern of the other overloads.
                body = body + "PROCESSING DATE: " + reg.ProcessingDate.ToString("dd-MM-yyyy") + Rule.BREAK;
                if (reg.ProcessingPeriodYear != null) body = body + "PROCESSING PERIOD YEAR: " + reg.ProcessingPeriodYear + Rule.BREAK;
                // DueDate and PenalDueDate are appended in their default string form, so their
                // format follows the culture rather than a fixed pattern.
                if (reg.DueDate != null) body = body + "DUE DATE: " + reg.DueDate + Rule.BREAK;
                if (reg.PenalDueDate != null) body = body + "PENAL DUE DATE: " + reg.PenalDueDate + Rule.BREAK;
                if (reg.ElectronicFilingFK != null) body = body + "ELECTRONIC FILING ID: " + reg.ElectronicFilingFK + Rule.BREAK;
                if (reg.TransactionTypeFK != null) body = body + "TRANSACTION TYPE ID: " + reg.TransactionTypeFK + Rule.BREAK;
                body = body + "DECLARATION PERIOD: " + reg.DeclarationPeriod + Rule.BREAK;
                if (reg.DocumentAmount != null) body = body + "DOCUMENT AMOUNT: " + reg.DocumentAmount + Rule.BREAK;
                if (reg.TaxableAmount != null) body = body + "TAXABLE AMOUNT: " + reg.TaxableAmount + Rule.BREAK;
                if (reg.NontaxableAmount != null) body = body + "NON-TAXABLE AMOUNT: " + reg.NontaxableAmount + Rule.BREAK;
                if (reg.ExemptedAmount != null) body = body + "EXEMPTED AMOUNT: " + reg.ExemptedAmount + Rule.BREAK;
                if (reg.TaxAmount != null) body = body + "TAX AMOUNT: " + reg.TaxAmount + Rule.BREAK;
                if (reg.PrincipalAmount != null) body = body + "PRINCIPAL AMOUNT: " + reg.PrincipalAmount + Rule.BREAK;
                if (reg.PostingChartFK != null) body = body + Rule.POSTING + reg.PostingChartFK + " Value : " + reg.PostingChartFK + Rule.BREAK;
                if (reg.Notes != null) body = body + "NOTES: " + reg.Notes + Rule.BREAK;
                if (reg.SysRef != null) body = body + Rule.REFERENCE + reg.SysRef + Rule.BREAK;

                string From = EmailTo;
                string User = await CommonBusinessLogic.GetUserEmail();
                // The subject suffix is written inline here rather than taken from a Rule
                // constant.
                await Utils.SendMail(From, User, "", "", body, Rule.SUBJECT_LINE + ClientName.ToUpper() + " - TAX REGISTER PROCESSING", true);

            }

            if (dtSMS != null && dtSMS.Rows.Count > 0) //SMS
            {
                // The SMS number is read from the CRMCellularNumber column of the first row only.
                string SMSNo = dtSMS.Rows[0]["CRMCellularNumber"].ToString();

                // The client name is fetched separately in each branch, since it is only needed
                // once that channel has a target.
                var ClientName = GetClientName();

                var body = Rule.SMS_STR + ClientName + Rule.SMS_TAX;
                await Utils.SendSMS(SMSNo, body, "", Rule.CALLBACK, "", "");

            }
        }
    }
    #endregion
}
