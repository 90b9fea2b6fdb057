using System;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds an HTML alert for each of four finance record types and sends it by mail and SMS. All
    /// four methods follow the same steps: look up recipients, build the body, send mail, then send
    /// the SMS.
    /// </summary>
    public partial class BusinessLogic
    {
        public async Task sendMailOfBankPaymentBatchClass(BankPaymentBatch sysTable, CrudAction crudAction)
        {
            string todbName = GetClientName();

            string emailTo = "";
            string sms = "";
            // Recipients are looked up by the record's table name and key. The mail block below
            // runs only when the address differs from the empty string, and the SMS block runs
            // only when the SMS number does.
            (emailTo, sms) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, emailTo, sms);

            if (emailTo != "")
            {
                string messageBody = "";

                messageBody = @"<h4>A bill payment batch for posting. See details below...</h4>";
                messageBody += @"<div>PK:  " + sysTable.EntryID + @"</div>";
                // Exactly one of these three lines adds text for Create, Edit or Delete. Edit and
                // Delete both show UpdatedBy. Any other CrudAction value adds no user line.
                if (crudAction == CrudAction.Create) messageBody += @"<div>CreatedBy:  " + HtmlText(sysTable.CreatedBy) + @"</div>";
                if (crudAction == CrudAction.Edit) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";
                if (crudAction == CrudAction.Delete) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";

                messageBody += @"<div>BatchName:  " + HtmlText(sysTable.BatchName) + @"</div>";
                messageBody += @"<div>NBankAccountFKame:  " + sysTable.BankAccountFK + @"</div>";
                // The month abbreviation in "dd-MMM-yyyy" follows the current culture, so the same
                // date can read differently on another server culture.
                if (sysTable.ReviewDate != null) messageBody += @"<div>ReviewDate:  " + ((DateTime)sysTable.ReviewDate).ToString("dd-MMM-yyyy") + @"</div>";
                if (sysTable.ReviewedBy != null) messageBody += @"<div>ReviewedBy:  " + ((int)sysTable.ReviewedBy).ToString("n2") + @"</div>";

                // Free-text fields go through HtmlText because the body is HTML markup. A note
                // containing "<b>" or "&" then shows as text instead of changing the layout.
                if (sysTable.Notes != null) messageBody += @"<div>Notes:  " + HtmlText(sysTable.Notes) + @"</div>";
                if (sysTable.SysRef != null) messageBody += @"<div>SysRefr:  " + HtmlText(sysTable.SysRef) + @"</div>";

                string emailFrom = emailTo;           
                string currentUser = await CommonBusinessLogic.GetUserEmail();
                // The mail is sent before the SMS, so an exception here means the SMS is never
                // sent.
                await SendMail(emailFrom, currentUser, "", "", messageBody, "New Transaction created for Corpora for: " + todbName.ToUpper() + " By: ", true);

                emailFrom = null;
                currentUser = null;
                messageBody = null;
            }

            // The SMS does not depend on the email. It is sent even when the mail block was
            // skipped.
            if (sms != "")
            {
                // The SMS is plain text, so the client name is not HTML-encoded here.
                await SendSMS(sms, "New sales transaction created: " + todbName + ". (No reply)", "", "0200000000", "", "");
            }
        }

        public async Task sendMailOfBillItemBudgetClass(BillItemBudget sysTable, CrudAction crudAction)
        {
            string todbName = GetClientName();

            string emailTo = "";
            string sms = "";
            (emailTo, sms) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, emailTo, sms);

            if (emailTo != "")
            {
                string messageBody = "";

                messageBody = @"<h4>Budget has been created. See details below...</h4>";
                messageBody += @"<div>PK:  " + sysTable.EntryID + @"</div>";
                if (crudAction == CrudAction.Create) messageBody += @"<div>CreatedBy:  " + HtmlText(sysTable.CreatedBy) + @"</div>";
                if (crudAction == CrudAction.Edit) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";
                if (crudAction == CrudAction.Delete) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";

                messageBody += @"<div>BillItemFK:  " + sysTable.BillItemFK.ToString() + @"</div>";
                messageBody += @"<div>BudgetYear:  " + sysTable.BudgetYear.ToString() + @"</div>";
                if (sysTable.BudgetMonth != null) messageBody += @"<div>BudgetMonth:  " + sysTable.BudgetMonth.ToString() + @"</div>";
                // "n2" gives two decimals with culture-specific grouping. For example, 1234.5
                // becomes "1,234.50" under an English culture.
                messageBody += @"<div>BudgetAmount:  " + sysTable.BudgetAmount.ToString("n2") + @"</div>";
                // The nullable is cast to decimal only after the null check, so the cast cannot
                // throw.
                if (sysTable.ActualAmount != null) { messageBody += @"<div>ActualAmount:  " + ((decimal)sysTable.ActualAmount).ToString("n2") + @"</div>"; }

                if (sysTable.VarianceNotes != null) messageBody += @"<div>VarianceNotes:  " + HtmlText(sysTable.VarianceNotes) + @"</div>";
                if (sysTable.SysRef != null) messageBody += @"<div>SysRefr:  " + HtmlText(sysTable.SysRef) + @"</div>";

                string emailFrom = emailTo;

                string currentUser = await CommonBusinessLogic.GetUserEmail();

                await SendMail(emailFrom, currentUser, "", "", messageBody, "New Transaction created for Corpora for: " + todbName.ToUpper() + " By: ", true);

                emailFrom = null;
                currentUser = null;
                messageBody = null;
            }

            if (sms != "")
            {
                await SendSMS(sms, "Bill budget created from: " + todbName + ". (No reply)", "", "0200000000", "", "");
            }
        }
        public async Task sendMailOfBillItemDiscountClass(BillItemDiscount sysTable, CrudAction crudAction)
        {
            string todbName = GetClientName();

            string emailTo = "";
            string sms = "";
            (emailTo, sms) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, emailTo, sms);

            if (emailTo != "")
            {
                string messageBody = "";

                messageBody = @"<h4>Record has been created. See details below...</h4>";
                messageBody += @"<div>PK:  " + sysTable.EntryID + @"</div>";
                if (crudAction == CrudAction.Create) messageBody += @"<div>CreatedBy:  " + HtmlText(sysTable.CreatedBy) + @"</div>";
                if (crudAction == CrudAction.Edit) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";
                if (crudAction == CrudAction.Delete) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";

                messageBody += @"<div>BillItemFK:  " + sysTable.BillItemFK.ToString() + @"</div>";
                if (sysTable.DaysBeforeDue != null) messageBody += @"<div>DaysBeforeDue:  " + ((int)sysTable.DaysBeforeDue).ToString("n2") + @"</div>";
                // Unlike the day counts above, the month counts print through the nullable's own
                // ToString, so no decimal places are added.
                if (sysTable.MonthsBeforeDue != null) messageBody += @"<div>MonthsBeforeDue:  " + sysTable.MonthsBeforeDue.ToString() + @"</div>";
                if (sysTable.EarlyPaymentDiscountRate != null) messageBody += @"<div>EarlyPaymentDiscountRate:  " + ((decimal)sysTable.EarlyPaymentDiscountRate).ToString("n2") + @"</div>";
                if (sysTable.DaysAfterDue != null) messageBody += @"<div>DaysAfterDue:  " + ((int)sysTable.DaysAfterDue).ToString("n2") + @"</div>";
                if (sysTable.MonthsAfterDue != null) { messageBody += @"<div>MonthsAfterDue:  " + sysTable.MonthsAfterDue.ToString() + @"</div>"; }
                if (sysTable.LatePaymentInterestRate != null) { messageBody += @"<div>LatePaymentInterestRate:  " + ((decimal)sysTable.LatePaymentInterestRate).ToString("n2") + @"</div>"; }
                if (sysTable.PostingChartFK != null) messageBody += @"<div>PostingChart:  " + ((int)sysTable.PostingChartFK).ToString("n2") + @"</div>";

                if (sysTable.Notes != null) messageBody += @"<div>Notes:  " + HtmlText(sysTable.Notes) + @"</div>";
                if (sysTable.SysRef != null) messageBody += @"<div>SysRefr:  " + HtmlText(sysTable.SysRef) + @"</div>";

                string emailFrom = emailTo;

                string currentUser = await CommonBusinessLogic.GetUserEmail();

                await SendMail(emailFrom, currentUser, "", "", messageBody, "New Transaction created for Corpora for: " + todbName.ToUpper() + " By: ", true);

                emailFrom = null;
                currentUser = null;
                messageBody = null;
            }

            if (sms != "")
            {
                await SendSMS(sms, "Bill item discount created from: " + todbName + ". (No reply)", "", "0200000000", "", "");
            }
        }
        public async Task sendMailOfInvoiceRequestLpoClass(InvoiceRequestLpo sysTable, CrudAction crudAction)
        {
            string todbName = GetClientName();

            string emailTo = "";
            string sms = "";
            (emailTo, sms) = await GetEmailSmsAddress(sysTable._TableName, sysTable.EntryID, emailTo, sms);

            if (emailTo != "")
            {
                string messageBody = "";

                messageBody = @"<h4>An Invoice submitted for your approval: " + todbName.ToUpper() + ". See details below...</h4>";
                messageBody += @"<div>PK:  " + sysTable.EntryID + @"</div>";
                if (crudAction == CrudAction.Create) messageBody += @"<div>CreatedBy:  " + HtmlText(sysTable.CreatedBy) + @"</div>";
                if (crudAction == CrudAction.Edit) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";
                if (crudAction == CrudAction.Delete) messageBody += @"<div>UpdatedBy:  " + HtmlText(sysTable.UpdatedBy) + @"</div>";

                // ClaimDate is already known to be non-null here, so Convert.ToDateTime receives a
                // real value.
                if (sysTable.ClaimDate != null) messageBody += @"<div>ClaimDate:  " + Convert.ToDateTime(sysTable.ClaimDate).ToString("dd-MMM-yyyy") + @"</div>";
                if (sysTable.ContractorFK != null) messageBody += @"<div>ContractorFK:  " + sysTable.ContractorFK.ToString() + @"</div>";
                messageBody += @"<div>ContractAmount:  " + sysTable.ContractAmount?.ToString("n2") + @"</div>";
                messageBody += @"<div>GrossPercentage:  " + sysTable.GrossPercentage?.ToString("n2") + @"</div>";
                messageBody += @"<div>GrossAmount:  " + sysTable.GrossAmount.ToString("n2") + @"</div>";
                // A bool prints as "True" or "False".
                messageBody += @"<div>VatIncluded:  " + sysTable.VatIncluded + @"</div>";
                if (sysTable.VatAmount != null) { messageBody += @"<div>VatAmount:  " + ((decimal)sysTable.VatAmount).ToString("n2") + @"</div>"; }
                if (sysTable.WhtPercentage != null) { messageBody += @"<div>WhtPercentage:  " + ((decimal)sysTable.WhtPercentage).ToString("n2") + @"</div>"; }
                if (sysTable.WhtAmount != null) messageBody += @"<div>WhtAmount:  " + ((decimal)sysTable.WhtAmount).ToString("n2") + @"</div>";
                messageBody += @"<div>NetAmount:  " + sysTable.NetAmount.ToString("n2") + @"</div>";

                if (sysTable.Notes != null) messageBody += @"<div>Notes:  " + HtmlText(sysTable.Notes) + @"</div>";
                if (sysTable.SysRef != null) messageBody += @"<div>SysRefr:  " + HtmlText(sysTable.SysRef) + @"</div>";

                string emailFrom = emailTo;
                string currentUser = await CommonBusinessLogic.GetUserEmail();
                // Only this method appends the current user's email to the subject.
                await SendMail(emailFrom, currentUser, "", "", messageBody, "New Transaction created for Corpora for: " + todbName.ToUpper() + " By: " + currentUser, true);

                emailFrom = null;
                currentUser = null;
                messageBody = null;
            }

            if (sms != "")
            {
                await SendSMS(sms, "Invoice submitted: " + todbName + ". (No reply)", "", "0200000000", "", "");
            }
        }

        /// <summary>
        /// Turns any field value into HTML-safe text for the mail body.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            // Convert.ToString returns an empty string for null, so a missing CreatedBy or
            // UpdatedBy prints as an empty label instead of throwing.
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif
    }
}
