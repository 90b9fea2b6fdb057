/*
 * Builds and sends workflow notifications when CSV CAC affiliate, CSV CAC company, CSV tax
 * transaction or ALLATIA corporate account records are created, edited or deleted. Each
 * SendNotification_ method asks Utils.GetEmailSmsAddress for an email and an SMS address keyed by
 * the record's table name and entry ID. It then sends through each channel whose address is
 * non-empty, independently of the other. The email carries an HTML body of bold labels and line
 * breaks with the entry ID, the acting user and record fields, while the SMS carries only a fixed
 * alert line. The methods keep no state between calls and each reads the client name afresh.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// The action decides which single user line the body gets; an action other than Create,
        /// Edit or Delete adds no user line at all.
        /// </summary>
        public static async Task SendNotification_CsvCacAffiliates(CsvCacAffiliates csvCacAffiliates, Utils.CrudAction csvCacAffiliatesAction)
        {
            // Used uppercased in the email subject and unchanged in the SMS text.
            string clientName = Utils.GetClientName();

            // Both start empty and are overwritten from the returned tuple; an empty result for
            // either means that channel is skipped below.
            string workflowEmailAddress = "";
            string workflowSMS = "";
            (workflowEmailAddress, workflowSMS) = await Utils.GetEmailSmsAddress(csvCacAffiliates._TableName, csvCacAffiliates.EntryID, workflowEmailAddress, workflowSMS);

            // The SMS check further down runs whatever happens here, so one call can send email
            // only, SMS only, both or neither.
            if (workflowEmailAddress != "")
            {
                string subject = "";
                if (csvCacAffiliatesAction == Utils.CrudAction.Create)
                    subject = "CSV CAC Affiliates Created";
                if (csvCacAffiliatesAction == Utils.CrudAction.Edit)
                    subject = "CSV CAC Affiliates Updated";
                if (csvCacAffiliatesAction == Utils.CrudAction.Delete)
                    subject = "CSV CAC Affiliates Deleted";

                string strBody = "";
                // EntryID goes in without HTML encoding, unlike the user and text fields.
                strBody += "<b>Entry ID: </b>" + csvCacAffiliates.EntryID.ToString() + "<br>";
                // A delete reports UpdatedBy, so that field is read as the deleting user at the
                // time this runs.
                if (csvCacAffiliatesAction == Utils.CrudAction.Create)
                    strBody += "<b>Created By: </b>" + WebUtility.HtmlEncode(csvCacAffiliates.CreatedBy.ToString()) + "<br>";
                if (csvCacAffiliatesAction == Utils.CrudAction.Edit)
                    strBody += "<b>Updated By: </b>" + WebUtility.HtmlEncode(csvCacAffiliates.UpdatedBy.ToString()) + "<br>";
                if (csvCacAffiliatesAction == Utils.CrudAction.Delete)
                    strBody += "<b>Deleted By: </b>" + WebUtility.HtmlEncode(csvCacAffiliates.UpdatedBy.ToString()) + "<br>";

                // A null key skips the line; the pattern groups thousands and keeps at most two
                // decimals, so 1234.5 prints as 1,234.5 and 7 as 7, with separators taken from the
                // current culture.
                if (csvCacAffiliates.CsvCacCompanyFK != null)
                    strBody += "<b>Cac Company Fk: </b>" + csvCacAffiliates.CsvCacCompanyFK.Value.ToString("#,##0.##") + "<br>";

                // RcNo and DirectorName are written unconditionally, unlike the null-checked
                // fields around them.
                strBody += "<b>Rc No: </b>" + WebUtility.HtmlEncode(csvCacAffiliates.RcNo.ToString()) + "<br>";
                strBody += "<b>Director Name: </b>" + WebUtility.HtmlEncode(csvCacAffiliates.DirectorName) + "<br>";
                if (csvCacAffiliates.SysRef != null)
                    strBody += "<b>Reference: </b>" + WebUtility.HtmlEncode(csvCacAffiliates.SysRef) + "<br>";

                // The workflow address is the sender and the address returned by
                // CommonBusinessLogic.GetUserEmail is the recipient.
                string fromEmail = workflowEmailAddress;
                string toEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is a fixed prefix, the uppercased client name and the record type,
                // so a client name of demo gives System Notification - DEMO - CSV CAC Affiliates.
                await Utils.SendMail(fromEmail, toEmail, "", "", strBody, "System Notification - " + clientName.ToUpper() + " - CSV CAC Affiliates", true, "");

                fromEmail = null;
                toEmail = null;
                strBody = null;
            }

            if (workflowSMS != "")
            {
                // The SMS text holds no field values, only the client name as returned and the
                // record type, e.g. New demo CSV CAC Affiliates Alert.
                await Utils.SendSMS(workflowSMS, "New " + clientName + " CSV CAC Affiliates Alert", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS path as the affiliates method, with company
        /// fields in the body.
        /// </summary>
        public static async Task SendNotification_CsvCacCompany(CsvCacCompany csvCacCompany, Utils.CrudAction csvCacCompanyAction)
        {
            string clientName = Utils.GetClientName();

            string workflowEmailAddress = "";
            string workflowSMS = "";
            (workflowEmailAddress, workflowSMS) = await Utils.GetEmailSmsAddress(csvCacCompany._TableName, csvCacCompany.EntryID, workflowEmailAddress, workflowSMS);

            if (workflowEmailAddress != "")
            {
                string subject = "";
                if (csvCacCompanyAction == Utils.CrudAction.Create)
                    subject = "CSV CAC Company Created";
                if (csvCacCompanyAction == Utils.CrudAction.Edit)
                    subject = "CSV CAC Company Updated";
                if (csvCacCompanyAction == Utils.CrudAction.Delete)
                    subject = "CSV CAC Company Deleted";

                string strBody = "";
                strBody += "<b>Entry ID: </b>" + csvCacCompany.EntryID.ToString() + "<br>";
                if (csvCacCompanyAction == Utils.CrudAction.Create)
                    strBody += "<b>Created By: </b>" + WebUtility.HtmlEncode(csvCacCompany.CreatedBy.ToString()) + "<br>";
                if (csvCacCompanyAction == Utils.CrudAction.Edit)
                    strBody += "<b>Updated By: </b>" + WebUtility.HtmlEncode(csvCacCompany.UpdatedBy.ToString()) + "<br>";
                if (csvCacCompanyAction == Utils.CrudAction.Delete)
                    strBody += "<b>Deleted By: </b>" + WebUtility.HtmlEncode(csvCacCompany.UpdatedBy.ToString()) + "<br>";

                // CompanyName, RcNo and RegistrationDate always appear; the date prints day first
                // with a four-digit year, and the slash becomes the current culture's date
                // separator.
                strBody += "<b>Company Name: </b>" + WebUtility.HtmlEncode(csvCacCompany.CompanyName) + "<br>";
                strBody += "<b>Rc No: </b>" + WebUtility.HtmlEncode(csvCacCompany.RcNo.ToString()) + "<br>";
                strBody += "<b>Registration Date: </b>" + csvCacCompany.RegistrationDate.ToString("dd/MM/yyyy") + "<br>";
                // Each address part is added only when non-null, so a record with just a city gets
                // only the Address City line.
                if (csvCacCompany.AddressLocation != null)
                    strBody += "<b>Address Location: </b>" + WebUtility.HtmlEncode(csvCacCompany.AddressLocation) + "<br>";
                if (csvCacCompany.AddressCity != null)
                    strBody += "<b>Address City: </b>" + WebUtility.HtmlEncode(csvCacCompany.AddressCity) + "<br>";
                if (csvCacCompany.AddressState != null)
                    strBody += "<b>Address State: </b>" + WebUtility.HtmlEncode(csvCacCompany.AddressState) + "<br>";

                string fromEmail = workflowEmailAddress;
                string toEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(fromEmail, toEmail, "", "", strBody, "System Notification - " + clientName.ToUpper() + " - CSV CAC Company", true, "");

                fromEmail = null;
                toEmail = null;
                strBody = null;
            }

            if (workflowSMS != "")
            {
                await Utils.SendSMS(workflowSMS, "New " + clientName + " CSV CAC Company Alert", "", "9421", "", "");
            }
        }

        public static async Task SendEmail_CsvCacCompany(CsvCacCompany csvCacCompany, Utils.CrudAction csvCacCompanyAction)
        {
        }

        /// <summary>
        /// Builds the longest body of the group: required fields come first, then optional ones in
        /// a fixed order, each dropped when null.
        /// </summary>
        public static async Task SendNotification_CsvTaxTrans(CsvTaxTrans csvTaxTrans, Utils.CrudAction csvTaxTransAction)
        {
            string clientName = Utils.GetClientName();

            string workflowEmailAddress = "";
            string workflowSMS = "";
            (workflowEmailAddress, workflowSMS) = await Utils.GetEmailSmsAddress(csvTaxTrans._TableName, csvTaxTrans.EntryID, workflowEmailAddress, workflowSMS);

            if (workflowEmailAddress != "")
            {
                string subject = "";
                if (csvTaxTransAction == Utils.CrudAction.Create)
                    subject = "CSV Tax Trans Created";
                if (csvTaxTransAction == Utils.CrudAction.Edit)
                    subject = "CSV Tax Trans Updated";
                if (csvTaxTransAction == Utils.CrudAction.Delete)
                    subject = "CSV Tax Trans Deleted";

                string strBody = "";
                strBody += "<b>Entry ID: </b>" + csvTaxTrans.EntryID.ToString() + "<br>";
                if (csvTaxTransAction == Utils.CrudAction.Create)
                    strBody += "<b>Created By: </b>" + WebUtility.HtmlEncode(csvTaxTrans.CreatedBy.ToString()) + "<br>";
                if (csvTaxTransAction == Utils.CrudAction.Edit)
                    strBody += "<b>Updated By: </b>" + WebUtility.HtmlEncode(csvTaxTrans.UpdatedBy.ToString()) + "<br>";
                if (csvTaxTransAction == Utils.CrudAction.Delete)
                    strBody += "<b>Deleted By: </b>" + WebUtility.HtmlEncode(csvTaxTrans.UpdatedBy.ToString()) + "<br>";

                strBody += "<b>Cbn Code: </b>" + WebUtility.HtmlEncode(csvTaxTrans.CbnCode.ToString()) + "<br>";
                // The download date is shown as a date only, while the transaction date below also
                // carries a 24-hour time to the second.
                strBody += "<b>Download Date: </b>" + csvTaxTrans.DownloadDate.ToString("dd/MM/yyyy") + "<br>";
                strBody += "<b>Unique System ID: </b>" + WebUtility.HtmlEncode(csvTaxTrans.UniqueSystemID) + "<br>";
                strBody += "<b>Payer Nr: </b>" + WebUtility.HtmlEncode(csvTaxTrans.PayerNuban) + "<br>";
                strBody += "<b>Payee Nuban: </b>" + WebUtility.HtmlEncode(csvTaxTrans.PayeeNuban) + "<br>";
                if (csvTaxTrans.CurrencyName != null)
                    strBody += "<b>Currency Code: </b>" + WebUtility.HtmlEncode(csvTaxTrans.CurrencyName) + "<br>";
                // TransactionAmount is always printed with the grouping pattern, so 2500000.75
                // appears as 2,500,000.75.
                strBody += "<b>Transaction Amount: </b>" + csvTaxTrans.TransactionAmount.ToString("#,##0.##") + "<br>";
                strBody += "<b>Transaction Date: </b>" + csvTaxTrans.TransactionDate.ToString("dd/MM/yyyy HH:mm:ss") + "<br>";
                if (csvTaxTrans.TransactionNotes != null)
                    strBody += "<b>Transaction Login ID: </b>" + WebUtility.HtmlEncode(csvTaxTrans.TransactionNotes) + "<br>";
                // Nullable amounts are read through Value only after the null check, so a missing
                // amount leaves out its line instead of throwing.
                if (csvTaxTrans.IncomeAmount != null)
                    strBody += "<b>Income Amount: </b>" + csvTaxTrans.IncomeAmount.Value.ToString("#,##0.##") + "<br>";
                if (csvTaxTrans.TaxTransRef != null)
                    strBody += "<b>Tax Transaction Reference: </b>" + WebUtility.HtmlEncode(csvTaxTrans.TaxTransRef) + "<br>";
                if (csvTaxTrans.TaxTypeName != null)
                    strBody += "<b>Tax Type Code: </b>" + WebUtility.HtmlEncode(csvTaxTrans.TaxTypeName) + "<br>";
                // TaxAmount uses the same pattern as the other amounts, so 1500 prints as 1,500.
                if (csvTaxTrans.TaxAmount != null)
                    strBody += "<b>Tax Amount: </b>" + csvTaxTrans.TaxAmount.Value.ToString("#,##0.##") + "<br>";
                if (csvTaxTrans.Notes != null)
                    strBody += "<b>Remark: </b>" + WebUtility.HtmlEncode(csvTaxTrans.Notes) + "<br>";

                string fromEmail = workflowEmailAddress;
                string toEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix names the tax transaction type; the body passes through the
                // same HTML send as the other methods.
                await Utils.SendMail(fromEmail, toEmail, "", "", strBody, "System Notification - " + clientName.ToUpper() + " - CSV Tax Trans", true, "");

                fromEmail = null;
                toEmail = null;
                strBody = null;
            }

            if (workflowSMS != "")
            {
                // The alert text names only the client and the record type.
                await Utils.SendSMS(workflowSMS, "New " + clientName + " CSV Tax Trans Alert", "", "9421", "", "");
            }
        }

        public static async Task SendEmail_CsvTaxTrans(CsvTaxTrans csvTaxTrans, Utils.CrudAction csvTaxTransAction)
        {
        }

        /// <summary>
        /// Sends the notification for an AllatiaAccountCorporate record. The body carries only the
        /// entry ID and the acting user.
        /// </summary>
        public static async Task SendNotification_AllatiaAccountCorporate(AllatiaAccountCorporate allatiaAccountCorporate, Utils.CrudAction allatiaAccountCorporateAction)
        {
            string clientName = Utils.GetClientName();

            string workflowEmailAddress = "";
            string workflowSMS = "";
            (workflowEmailAddress, workflowSMS) = await Utils.GetEmailSmsAddress(allatiaAccountCorporate._TableName, allatiaAccountCorporate.EntryID, workflowEmailAddress, workflowSMS);

            // Nothing beyond the user line is added to this body, so the email shows at most two
            // labelled lines.
            if (workflowEmailAddress != "")
            {
                string subject = "";
                if (allatiaAccountCorporateAction == Utils.CrudAction.Create)
                    subject = "ALLATIA Account Corporate Created";
                if (allatiaAccountCorporateAction == Utils.CrudAction.Edit)
                    subject = "ALLATIA Account Corporate Updated";
                if (allatiaAccountCorporateAction == Utils.CrudAction.Delete)
                    subject = "ALLATIA Account Corporate Deleted";

                string strBody = "";
                strBody += "<b>Entry ID: </b>" + allatiaAccountCorporate.EntryID.ToString() + "<br>";
                if (allatiaAccountCorporateAction == Utils.CrudAction.Create)
                    strBody += "<b>Created By: </b>" + WebUtility.HtmlEncode(allatiaAccountCorporate.CreatedBy.ToString()) + "<br>";
                if (allatiaAccountCorporateAction == Utils.CrudAction.Edit)
                    strBody += "<b>Updated By: </b>" + WebUtility.HtmlEncode(allatiaAccountCorporate.UpdatedBy.ToString()) + "<br>";
                // As in the other methods, the deleting user comes from UpdatedBy rather than from
                // a separate field.
                if (allatiaAccountCorporateAction == Utils.CrudAction.Delete)
                    strBody += "<b>Deleted By: </b>" + WebUtility.HtmlEncode(allatiaAccountCorporate.UpdatedBy.ToString()) + "<br>";

                string fromEmail = workflowEmailAddress;
                string toEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix is ALLATIA Account Corporate, after the uppercased client
                // name.
                await Utils.SendMail(fromEmail, toEmail, "", "", strBody, "System Notification - " + clientName.ToUpper() + " - ALLATIA Account Corporate", true, "");

                fromEmail = null;
                toEmail = null;
                strBody = null;
            }

            if (workflowSMS != "")
            {
                // Sent whenever an SMS address was found, whether or not an email went out above.
                await Utils.SendSMS(workflowSMS, "New " + clientName + " ALLATIA Account Corporate Alert", "", "9421", "", "");
            }
        }

        public static async Task SendEmail_AllatiaAccountCorporate(AllatiaAccountCorporate allatiaAccountCorporate, Utils.CrudAction allatiaAccountCorporateAction)
        {
        }

    }

}
