/*
 * Builds HTML notification summaries for create, edit and delete operations on four tax audit
 * record types and sends them by email, and for two of them also by SMS. Each overload of
 * SendEmailSmsWhenCrud picks a subject from the CrudAction, appends one paragraph per record field
 * to an HTML string, and passes it to Utils.SendMail with the upper-cased client name in square
 * brackets as a subject prefix. The action and assessment overloads first ask
 * Utils.GetEmailSmsAddress for recipients and use only the channels that come back non-empty. The
 * payment and beneficiary overloads skip that lookup, never send SMS and call SendMail on every
 * run. Free-text and user fields pass through HtmlFieldText before they enter the markup.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Converts any value to its string form and HTML-encodes it, so field text cannot open
        /// tags in the email body. Convert.ToString gives an empty string for null, so a null field
        /// yields an empty paragraph rather than an exception. For example, "A&lt;B &amp; C"
        /// becomes "A&amp;lt;B &amp;amp; C".
        /// </summary>
        private static string HtmlFieldText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        /// <summary>
        /// Summarises a processing action record. The recipient lookup is keyed by the record's
        /// _TableName and EntryID, so EntryID has to be set on the object passed in.
        /// </summary>
        public async static Task SendEmailSmsWhenCrud(TaxAuditProcessingAction pParamObject, CrudAction action, string pOption = "", bool pFlag = false)
        {
            string EmailSubject = "";
            string EmailTo = "";
            string SmsTo = "";
            // Read up front because both the email subject and the SMS text use it.
            string ClientName = Services.MyCode.Utils.GetClientName();
            //Verify if oublish or not
            (EmailTo, SmsTo) = await Services.MyCode.Utils.GetEmailSmsAddress(pParamObject._TableName, pParamObject.EntryID, EmailTo, SmsTo);
            // Email and SMS are decided independently. An empty EmailTo skips the whole body
            // build, but an SMS can still go out below.
            if (EmailTo != "")
            {
                // These are separate ifs, not else-if. An action other than Create, Edit or Delete
                // leaves the subject empty, so the subject becomes just the prefix, e.g. "[NORTH]
                // ".
                if (action == CrudAction.Create)
                { EmailSubject = "New record"; }
                if (action == CrudAction.Edit)
                { EmailSubject = "Update record"; }
                if (action == CrudAction.Delete)
                { EmailSubject = "Delete record"; }

                // Numeric keys and flags are appended with plain ToString, while people and
                // free-text fields go through HtmlFieldText.
                string EmailBody = "<p><h2>Tax Audit & Processing </h2></p><p>Summary </p>";
                EmailBody = EmailBody + "<p>EntryID: " + pParamObject.EntryID.ToString() + "</p>";
                // At most one of these three lines fires. Create reports CreatedBy, while Edit and
                // Delete both read UpdatedBy.
                if (action == CrudAction.Create) EmailBody = EmailBody + "<p>Created by: " + HtmlFieldText(pParamObject.CreatedBy.ToString()) + "</p>";
                if (action == CrudAction.Edit) EmailBody = EmailBody + "<p>Modified by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
                if (action == CrudAction.Delete) EmailBody = EmailBody + "<p>Deleted by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
                EmailBody = EmailBody + "<p>ProcessingActionFK: " + pParamObject.ProcessingActionFK.ToString() + "</p>";
                // Nullable fields are written only when present, so an unset ParentFK leaves no
                // line at all. ToString("") uses the general format, the same as ToString().
                if (pParamObject.ParentFK.HasValue) EmailBody = EmailBody + "<p>ParentFK: " + pParamObject.ParentFK.Value.ToString("") + "</p>";
                EmailBody = EmailBody + "<p>ActionBy: " + HtmlFieldText(pParamObject.ActionBy.ToString()) + "</p>";
                // Reference-type text fields are skipped when null, whereas ActionBy,
                // ExpectedDuration and DurationUnit are always written.
                if (pParamObject.ActionRequired != null) EmailBody = EmailBody + "<p>ActionRequired: " + HtmlFieldText(pParamObject.ActionRequired) + "</p>";
                EmailBody = EmailBody + "<p>ExpectedDuration: " + pParamObject.ExpectedDuration.ToString() + "</p>";
                EmailBody = EmailBody + "<p>DurationUnit: " + HtmlFieldText(pParamObject.DurationUnit.ToString()) + "</p>";
                if (pParamObject.SortOrder != null) EmailBody = EmailBody + "<p>SortOrder: " + HtmlFieldText(pParamObject.SortOrder) + "</p>";
                EmailBody = EmailBody + "<p>IsRequired: " + pParamObject.IsRequired.ToString() + "</p>";
                if (pParamObject.SysRef != null) EmailBody = EmailBody + "<p>SysRef: " + HtmlFieldText(pParamObject.SysRef) + "</p>";

                // The looked-up EmailTo goes in as the first SendMail argument. GetUserEmail is
                // awaited only inside this branch, so it is not called when no email recipient was
                // found.
                string EmailFrom = EmailTo;
                string EmailFromPassword = await CommonBusinessLogic.GetUserEmail(); 

                // The subject is the bracketed upper-case client name followed by the action text.
                // For example, client "north" with Edit gives "[NORTH] Update record".
                await Services.MyCode.Utils.SendMail(EmailFrom, EmailFromPassword, "", "", EmailBody, "[" + ClientName.ToUpper() + "] " + EmailSubject, true, "");
            }

            if (SmsTo != "")
            {
                // The SMS carries one fixed line with the client name and no field values or
                // action type, so the same text goes out for create, edit and delete.
                await Services.MyCode.Utils.SendSMS(SmsTo, "DO_NOT_RELPY - " + ClientName + " - Tax Audit & Processing processing action item summary", "", "", "", "");
            }
        }
        /// <summary>
        /// Summarises an assessment record, with the same recipient lookup, subject choice and
        /// channel rules as the processing action overload.
        /// </summary>
        public async static Task SendEmailSmsWhenCrud(TaxAuditProcessingAssessment pParamObject, CrudAction action, string pOption = "", bool pFlag = false)
        {
            string EmailSubject = "";
            string EmailTo = "";
            string SmsTo = "";
            string ClientName = Services.MyCode.Utils.GetClientName();
            //Verify if oublish or not
            (EmailTo, SmsTo) = await Services.MyCode.Utils.GetEmailSmsAddress(pParamObject._TableName, pParamObject.EntryID, EmailTo, SmsTo);
            if (EmailTo != "")
            {
                if (action == CrudAction.Create)
                { EmailSubject = "New record"; }
                if (action == CrudAction.Edit)
                { EmailSubject = "Update record"; }
                if (action == CrudAction.Delete)
                { EmailSubject = "Delete record"; }

                string EmailBody = "<p><h2>Tax Audit & Processing – Assessment </h2></p><p>Summary </p>";
                EmailBody = EmailBody + "<p>EntryID: " + pParamObject.EntryID.ToString() + "</p>";
                if (action == CrudAction.Create) EmailBody = EmailBody + "<p>Created by: " + HtmlFieldText(pParamObject.CreatedBy.ToString()) + "</p>";
                if (action == CrudAction.Edit) EmailBody = EmailBody + "<p>Modified by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
                if (action == CrudAction.Delete) EmailBody = EmailBody + "<p>Deleted by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
                EmailBody = EmailBody + "<p>TaxAuditProcessingFK: " + pParamObject.TaxAuditProcessingFK.ToString() + "</p>";
                EmailBody = EmailBody + "<p>IncomeSourceFK: " + pParamObject.IncomeSourceFK.ToString() + "</p>";
                EmailBody = EmailBody + "<p>TaxableItemFK: " + pParamObject.TaxableItemFK.ToString() + "</p>";
                // When CurrencyFK is set, the line shows the key followed by the name read from
                // CurrencyCurrencyFK. That object therefore needs to be populated whenever
                // CurrencyFK has a value.
                if (pParamObject.CurrencyFK.HasValue) EmailBody = EmailBody + "<p>CurrencyFK: " + pParamObject.CurrencyFK.ToString() + " " + HtmlFieldText(pParamObject.CurrencyCurrencyFK.CurrencyName) + "</p>";
                // Amounts use the general format of the current culture. A decimal keeps its
                // scale, so 1500.50m prints as 1500.50 under a culture with a point as decimal
                // separator.
                EmailBody = EmailBody + "<p>TaxableAmount: " + pParamObject.TaxableAmount.ToString("") + "</p>";
                EmailBody = EmailBody + "<p>TaxPayableAmount: " + pParamObject.TaxPayableAmount.ToString("") + "</p>";
                // Day and month are zero-padded to two digits, and the / in the custom format is
                // replaced by the current culture's date separator.
                EmailBody = EmailBody + "<p>PayableDueDate: " + pParamObject.PayableDueDate.ToString("dd/MM/yyyy") + "</p>";
                // Notes has no null check. HtmlFieldText turns null into an empty string, so the
                // result is an empty Notes line.
                EmailBody = EmailBody + "<p>Notes: " + HtmlFieldText(pParamObject.Notes) + "</p>";
                if (pParamObject.BillDetailsFK.HasValue) EmailBody = EmailBody + "<p>BillDetailsFK: " + pParamObject.BillDetailsFK.Value.ToString("") + "</p>";
                if (pParamObject.SysRef != null) EmailBody = EmailBody + "<p>SysRef: " + HtmlFieldText(pParamObject.SysRef) + "</p>";

                string EmailFrom = EmailTo;
                string EmailFromPassword = await CommonBusinessLogic.GetUserEmail(); 

                await Services.MyCode.Utils.SendMail(EmailFrom, EmailFromPassword, "", "", EmailBody, "[" + ClientName.ToUpper() + "] " + EmailSubject, true, "");
            }

            // As in the action overload, the SMS names only the record type and client.
            if (SmsTo != "")
            {
                await Services.MyCode.Utils.SendSMS(SmsTo, "DO_NOT_RELPY - " + ClientName + " - Tax Audit & Processing – Assessment summary", "", "", "", "");
            }
        }
        /// <summary>
        /// Summarises a payment record with no recipient lookup and no SMS. The body is built and
        /// mailed for every action, with a fixed address as the first SendMail argument where the
        /// other overloads pass the looked-up one.
        /// </summary>
        public async static Task SendEmailSmsWhenCrud(TaxAuditProcessingPayments pParamObject, CrudAction action, string pOption = "", bool pFlag = false)
        {
            string EmailSubject = "";
            string EmailBody = "";

            // Same subject rule as above: an unmatched action leaves only the bracketed client
            // name as the subject.
            if (action == CrudAction.Create)
            { EmailSubject = "New record"; }
            if (action == CrudAction.Edit)
            { EmailSubject = "Update record"; }
            if (action == CrudAction.Delete)
            { EmailSubject = "Delete record"; }

            EmailBody = "<p><h2>Tax Audit & Processing Payment</h2></p><p>Summary </p>";
            EmailBody = EmailBody + "<p>EntryID: " + pParamObject.EntryID.ToString() + "</p>";
            if (action == CrudAction.Create) EmailBody = EmailBody + "<p>Created by: " + HtmlFieldText(pParamObject.CreatedBy.ToString()) + "</p>";
            if (action == CrudAction.Edit) EmailBody = EmailBody + "<p>Modified by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
            if (action == CrudAction.Delete) EmailBody = EmailBody + "<p>Deleted by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
            EmailBody = EmailBody + "<p>TaxAuditProcessingFK: " + pParamObject.TaxAuditProcessingFK.ToString() + "</p>";
            EmailBody = EmailBody + "<p>AmountPaid: " + pParamObject.AmountPaid.ToString("") + "</p>";
            // Unlike the assessment overload, only the currency key is shown, with no name lookup.
            if (pParamObject.CurrencyFK.HasValue) EmailBody = EmailBody + "<p>CurrencyFK: " + pParamObject.CurrencyFK.ToString() + "</p>";
            EmailBody = EmailBody + "<p>TransDate: " + pParamObject.TransDate.ToString("dd/MM/yyyy") + "</p>";
            // ValueDate is optional and omitted when null, while TransDate is always printed in
            // the same dd/MM/yyyy pattern.
            if (pParamObject.ValueDate.HasValue) EmailBody = EmailBody + "<p>ValueDate: " + pParamObject.ValueDate.Value.ToString("dd/MM/yyyy") + "</p>";
            EmailBody = EmailBody + "<p>BankAccountFK: " + pParamObject.BankAccountFK.ToString() + "</p>";
            // PaymentRef is always written, as an empty line when null, whereas ReceiptRef is
            // skipped when null.
            EmailBody = EmailBody + "<p>PaymentRef: " + HtmlFieldText(pParamObject.PaymentRef) + "</p>";
            if (pParamObject.ReceiptRef != null) EmailBody = EmailBody + "<p>ReceiptRef: " + HtmlFieldText(pParamObject.ReceiptRef) + "</p>";
            // PaidBy is nullable and written only when it has a value. ToString on the nullable
            // then yields the underlying value's text.
            if (pParamObject.PaidBy.HasValue) EmailBody = EmailBody + "<p>PaidBy: " + HtmlFieldText(pParamObject.PaidBy.ToString()) + "</p>";
            if (pParamObject.SysRef != null) EmailBody = EmailBody + "<p>SysRef: " + HtmlFieldText(pParamObject.SysRef) + "</p>";

            // Read only here, since nothing before the subject needs it.
            string ClientName = Services.MyCode.Utils.GetClientName();
            await Services.MyCode.Utils.SendMail("no-reply@notify.example", await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "[" + ClientName.ToUpper() + "] " + EmailSubject, true, "");
        }
        /// <summary>
        /// Summarises a payment beneficiary record in the same shape as the payment overload,
        /// mailing on every call without a lookup or SMS. The body lists the parent payment key,
        /// the beneficiary and the amount.
        /// </summary>
        public async static Task SendEmailSmsWhenCrud(TaxAuditProcessingPaymentsBeneficiaries pParamObject, CrudAction action, string pOption = "", bool pFlag = false)
        {
            string EmailSubject = "";
            string EmailBody = "";

            if (action == CrudAction.Create)
            { EmailSubject = "New record"; }
            if (action == CrudAction.Edit)
            { EmailSubject = "Update record"; }
            if (action == CrudAction.Delete)
            { EmailSubject = "Delete record"; }

            EmailBody = "<p><h2>Tax Audit & Processing - Payment Beneficiaries</h2></p><p>Summary </p>";
            EmailBody = EmailBody + "<p>EntryID: " + pParamObject.EntryID.ToString() + "</p>";
            if (action == CrudAction.Create) EmailBody = EmailBody + "<p>Created by: " + HtmlFieldText(pParamObject.CreatedBy.ToString()) + "</p>";
            if (action == CrudAction.Edit) EmailBody = EmailBody + "<p>Modified by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
            if (action == CrudAction.Delete) EmailBody = EmailBody + "<p>Deleted by: " + HtmlFieldText(pParamObject.UpdatedBy.ToString()) + "</p>";
            EmailBody = EmailBody + "<p>TaxAuditProcessingPaymentsFK: " + pParamObject.TaxAuditProcessingPaymentsFK.ToString() + "</p>";
            // Beneficiary and Amount are always written; SysRef is the only optional line in this
            // body.
            EmailBody = EmailBody + "<p>Beneficiary: " + HtmlFieldText(pParamObject.Beneficiary.ToString()) + "</p>";
            EmailBody = EmailBody + "<p>Amount: " + pParamObject.Amount.ToString("") + "</p>";
            if (pParamObject.SysRef != null) EmailBody = EmailBody + "<p>SysRef: " + HtmlFieldText(pParamObject.SysRef) + "</p>";

            string ClientName = Services.MyCode.Utils.GetClientName();
            // GetUserEmail is awaited inline as an argument, so it completes before SendMail
            // starts.
            await Services.MyCode.Utils.SendMail("no-reply@notify.example", await CommonBusinessLogic.GetUserEmail(), "", "", EmailBody, "[" + ClientName.ToUpper() + "] " + EmailSubject, true, "");
        }
    }
}
