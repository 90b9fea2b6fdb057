using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Net;
using System.Net.Mail;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Free-text values are HTML-encoded before going into the mail body, so "A&lt;B &amp; C"
        /// shows as written rather than as markup ("A&amp;lt;B &amp;amp; C"). Convert.ToString
        /// turns a null object into an empty string, so a null field adds an empty value rather
        /// than throwing.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Runs after an advert category is created, edited or deleted. It builds the mail body,
        /// sends the mail, then sends the SMS. The SMS check does not depend on whether mail was
        /// sent.
        /// </summary>
        public static async Task AfterAdvertCategoryCrud(AdvertCategory entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                var body = OTWB.B(3116713) + OTWB.B(2951020) + entry.EntryID + OTWB.B(1490130);
                // Only one of these three checks can match a given action. A create names
                // CreatedBy, while an edit or delete names UpdatedBy. Any other action adds no
                // line.
                if (action == Utils.CrudAction.Create) body += OTWB.B(2951041) + HtmlText(entry.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += OTWB.B(2951066) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += OTWB.B(2951089) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                body += OTWB.B(3116857) + HtmlText(entry.AdvertCategoryName) + OTWB.B(1490130);
                var toAddress = emailAddress;
                // The sender address is looked up only on the path that actually sends mail.
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3116902), true);
            }
            if (smsNumber != "") await Utils.SendSMS(smsNumber, OTWB.B(3116933) + clientName + OTWB.B(2951288));
        }

        /// <summary>
        /// No checks run before an advert medium is saved, so this completes at once.
        /// </summary>
        public static async Task BeforeAdvertMediumCrud(AdvertMedium entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        public static async Task AfterAdvertMediumCrud(AdvertMedium entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                var body = OTWB.B(3117016) + OTWB.B(2951020) + entry.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += OTWB.B(2951041) + HtmlText(entry.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += OTWB.B(2951066) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += OTWB.B(2951089) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                body += OTWB.B(3117156) + HtmlText(entry.AdvertMediumName) + OTWB.B(1490130);
                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3117197), true);
            }
            if (smsNumber != "") await Utils.SendSMS(smsNumber, OTWB.B(3117224) + clientName + OTWB.B(2951288));
        }

        /// <summary>
        /// No checks run before a financial audit is saved, so this completes at once.
        /// </summary>
        public static async Task BeforeFinancialAuditCrud(FinancialAudit entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
        }
        public static async Task AfterFinancialAuditCrud(FinancialAudit entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                var body = OTWB.B(3117303) + OTWB.B(2951020) + entry.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += OTWB.B(2951041) + HtmlText(entry.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += OTWB.B(2951066) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += OTWB.B(2951089) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                body += OTWB.B(3117447) + HtmlText(entry.AuditTypeFK) + OTWB.B(1490130);
                // The period start and end are always written. The three dates below are nullable
                // and are read through .Value only after a null check. Reading .Value on a null
                // date would throw InvalidOperationException and stop the mail.
                body += OTWB.B(3117472) + entry.PeriodCoveredStart.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3117517) + entry.PeriodCoveredEnd.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (entry.DateAuditStarted != null) body += OTWB.B(3117558) + entry.DateAuditStarted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (entry.DateAuditEnded != null) body += OTWB.B(3117599) + entry.DateAuditEnded.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                if (entry.DateReportSubmitted != null) body += OTWB.B(3117636) + entry.DateReportSubmitted.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // Notes always gets a row, even when it is empty. SysRef gets a row only when it
                // is not null.
                body += OTWB.B(2953118) + HtmlText(entry.Notes) + OTWB.B(1490130);
                if (entry.SysRef != null) body += OTWB.B(2951187) + HtmlText(entry.SysRef) + OTWB.B(1490130);
                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3117683), true);
            }
            if (smsNumber != "") await Utils.SendSMS(smsNumber, OTWB.B(3117714) + clientName + OTWB.B(2951288));
        }

        /// <summary>
        /// The action is not inspected, so the customer accountant is validated on deletes as well
        /// as on creates and edits.
        /// </summary>
        public static async Task BeforeJobAccountingTaxFeesCrud(JobAccountingTaxFees entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            // This is awaited so that any exception from the validation comes out of this hook
            // before the fee job is saved.
            await CommonBusinessLogic.ValidateCustomer(entry.CustomerAccountant);
        }
        public static async Task AfterJobAccountingTaxFeesCrud(JobAccountingTaxFees entry, ErpWeb.Services.MyCode.Utils.CrudAction action)
        {
            var clientName = Utils.GetClientName();
            string emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(entry._TableName, entry.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                var body = OTWB.B(3117758) + OTWB.B(2951020) + entry.EntryID + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body += OTWB.B(2951041) + HtmlText(entry.CreatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body += OTWB.B(2951066) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body += OTWB.B(2951089) + HtmlText(entry.UpdatedBy) + OTWB.B(1490130);
                // Fee amounts and dates are value types and are appended without HTML encoding.
                // Each fee adds three rows: the fee, the payable amount and the payable date.
                body += OTWB.B(3117899) + entry.BookKeepingFee + OTWB.B(1490130);
                body += OTWB.B(3117927) + entry.BookKeepingFeePayable + OTWB.B(1490130);
                body += OTWB.B(3117983) + entry.BookKeepingFeePayableDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3118120) + entry.FinancialStatementsFee + OTWB.B(1490130);
                body += OTWB.B(3118153) + entry.FinancialStatementsFeePayable + OTWB.B(1490130);
                body += OTWB.B(3118214) + entry.FinancialStatementsFeePayableDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3118358) + entry.SalariesFee + OTWB.B(1490130);
                body += OTWB.B(3118380) + entry.SalariesFeePayable + OTWB.B(1490130);
                // The salaries, VAT-after-assessment and tax-assessment payable dates are
                // nullable. Their rows are added only when a value is set, unlike the other
                // payable dates.
                if (entry.SalariesFeePayableDate != null) body += OTWB.B(3118430) + entry.SalariesFeePayableDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3118554) + entry.VATFee + OTWB.B(1490130);
                body += OTWB.B(3118571) + entry.VATFeePayable + OTWB.B(1490130);
                body += OTWB.B(3118604) + entry.VATFeePayableDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3118727) + entry.VATafterAssessmentFee + OTWB.B(1490130);
                body += OTWB.B(3118776) + entry.VATafterAssessmentFeePayable + OTWB.B(1490130);
                if (entry.VATafterAssessmentFeePayableDate != null) body += OTWB.B(3118843) + entry.VATafterAssessmentFeePayableDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3118927) + entry.TaxFee + OTWB.B(1490130);
                body += OTWB.B(3118938) + entry.TaxFeePayable + OTWB.B(1490130);
                body += OTWB.B(3118967) + entry.TaxFeePayableDate?.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                body += OTWB.B(3119084) + entry.TaxAssessmentFee + OTWB.B(1490130);
                body += OTWB.B(3119103) + entry.TaxAssessmentFeePayable + OTWB.B(1490130);
                if (entry.TaxAssessmentFeePayableDate != null) body += OTWB.B(3119162) + entry.TaxAssessmentFeePayableDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);
                // CustomerAccountant is free text, so it is encoded like Notes and SysRef.
                body += OTWB.B(3119253) + HtmlText(entry.CustomerAccountant) + OTWB.B(1490130);
                body += OTWB.B(2953118) + HtmlText(entry.Notes) + OTWB.B(1490130);
                if (entry.SysRef != null) body += OTWB.B(2951187) + HtmlText(entry.SysRef) + OTWB.B(1490130);
                var toAddress = emailAddress;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(toAddress, fromAddress, "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3119314), true);
            }
            if (smsNumber != "") await Utils.SendSMS(smsNumber, OTWB.B(3119334) + clientName + OTWB.B(2951288));
        }
    }
}
