/*
 * Sends email and SMS notifications about invoice records: an invoice sent for approval, an
 * invoice advance payment, and an invoice detail line. Each of the three methods follows the same
 * sequence. It looks up the email and SMS addresses for the record's table name and EntryID, then
 * builds an HTML message body with one table row per field. It mails that body to the looked-up
 * address, with the address returned by CommonBusinessLogic.GetUserEmail on copy, and sends a
 * short SMS if an SMS address was found. The invoice version also adds the invoice's processing
 * history and links to its uploaded attachment files. Those links are built from the current
 * HttpContext, so that method only works inside a web request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;

using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.Common;
using System.Net.Mail;
using System.Security.Policy;
using System.Net.Http;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the approval notification for an invoice in three parts: a details table, a
        /// processing-history table, and a list of attachment links. Email and SMS are gated
        /// separately, so either, both or neither may be sent. The status only chooses which "by"
        /// row appears. Any CrudAction other than Create, Edit or Delete produces no such row.
        /// </summary>
        public static async Task SendToSupervisorForApproval(Invoice Invoice, MyCode.Utils.CrudAction status)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(Invoice._TableName, Invoice.EntryID, emailAddress, smsAddress);

            // Both addresses start as empty strings and come back from the lookup. An empty email
            // address skips all of the HTML building, the history query, the attachment scan and
            // the mail send.
            if (emailAddress != "")
            {

                var MsgBody = "Dear Sir/Madam, <br/><br/>";

                MsgBody += "<br/><br/><b>Invoice Details</b>";
                MsgBody += "<table style='width:600px;' border='1' cellpadding='5' cellpacing='5'>";
                MsgBody += "<tr><td><b>Invoice ID</b></td><td><b>" + Invoice.EntryID + "</b></td></tr>";
                // Create shows CreatedBy, while Edit and Delete both show UpdatedBy. User-entered
                // text is HTML-encoded before it goes into the markup.
                if (status == MyCode.Utils.CrudAction.Create) MsgBody += "<tr><td><b>Entered By</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.CreatedBy) + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Edit) MsgBody += "<tr><td><b>Edited By</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.UpdatedBy) + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Delete) MsgBody += "<tr><td><b>Deleted By</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.UpdatedBy) + "</b></td></tr>";

                MsgBody += "<tr><td><b>Payable/Receiveable</b></td><td><b>" + Invoice.IsPayable + "</b></td></tr>";
                // Optional numeric fields get a row only when they have a value. The format
                // "#,0.00;(#,0.00)" groups thousands and keeps two decimals, and it shows
                // negatives in parentheses without a sign. For example, 1234 renders as "1,234.00"
                // and -12 renders as "(12.00)".
                if (Invoice.InvoiceRequestFK != null) MsgBody += "<tr><td><b>Invoice Request FK</b></td><td><b>" + Invoice.InvoiceRequestFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.ToFromEmployeeFK != null) MsgBody += "<tr><td><b>To/From Employee FK</b></td><td><b>" + Invoice.ToFromEmployeeFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.ToFromCustomerFK != null) MsgBody += "<tr><td><b>To/From Customer FK</b></td><td><b>" + Invoice.ToFromCustomerFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                MsgBody += "<tr><td><b>Invoice Reference</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.InvoiceRef) + "</b></td></tr>";
                // The "dd-MMM-yyyy" format gives a two-digit day, the abbreviated month name and a
                // four-digit year, joined by hyphens. Month names follow the current culture.
                MsgBody += "<tr><td><b>Invoice Date</b></td><td><b>" + Invoice.InvoiceDate.ToString("dd-MMM-yyyy") + "</b></td></tr>";
                MsgBody += "<tr><td><b>Received Date</b></td><td><b>" + Invoice.DateReceived.ToString("dd-MMM-yyyy") + "</b></td></tr>";
                MsgBody += "<tr><td><b>Gross Invoice Amt</b></td><td><b>" + Invoice.GrossInvoiceAmount.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.TaxIncluded != null) MsgBody += "<tr><td><b>Tax Included</b></td><td><b>" + Invoice.TaxIncluded.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.TaxDeducted != null) MsgBody += "<tr><td><b>Tax Deducted</b></td><td><b>" + Invoice.TaxDeducted.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.CustomerRecipientAccountFK != null) MsgBody += "<tr><td><b>Customer Recipient Account FK</b></td><td><b>" + Invoice.CustomerRecipientAccountFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.EmployeeRecipientAccountFK != null) MsgBody += "<tr><td><b>Employee Recipient Account FK</b></td><td><b>" + Invoice.EmployeeRecipientAccountFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                // CurrencyCurrencyFK is dereferenced with no null check. Whenever CurrencyFK has a
                // value, that related currency must already be loaded on the invoice.
                if (Invoice.CurrencyFK != null) MsgBody += "<tr><td><b>Currency FK</b></td><td><b>" + Invoice.CurrencyFK + " : " + HttpUtility.HtmlEncode(Invoice.CurrencyCurrencyFK.CurrencyName) + "</b></td></tr>";
                if (Invoice.JobFK != null) MsgBody += "<tr><td><b>Job FK</b></td><td><b>" + Invoice.JobFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                MsgBody += "<tr><td><b>Cancelled</b></td><td><b>" + Invoice.IsCancelled + "</b></td></tr>";
                MsgBody += "<tr><td><b>Approval Complete</b></td><td><b>" + Invoice.IsApprovalComplete + "</b></td></tr>";
                if (Invoice.DueDays != null) MsgBody += "<tr><td><b>Due Days</b></td><td><b>" + Invoice.DueDays.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                // Convert.ToDateTime unwraps the nullable date. This is only reached after the
                // null check on the same line.
                if (Invoice.DueDate != null) MsgBody += "<tr><td><b>Due Date</b></td><td><b>" + Convert.ToDateTime(Invoice.DueDate).ToString("dd-MMM-yyyy") + "</b></td></tr>";
                MsgBody += "<tr><td><b>Is Recurring</b></td><td><b>" + Invoice.IsRecurring + "</b></td></tr>";
                if (Invoice.RecurringFrequencyFK != null) MsgBody += "<tr><td><b>Recurring Frequency FK</b></td><td><b>" + Invoice.RecurringFrequencyFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.RecurringStartMonth != null) MsgBody += "<tr><td><b>Recurring Start Month</b></td><td><b>" + Invoice.RecurringStartMonth + "</b></td></tr>";
                if (Invoice.RecurringStartYear != null) MsgBody += "<tr><td><b>Recurring Start Year</b></td><td><b>" + Invoice.RecurringStartYear + "</b></td></tr>";
                if (Invoice.PostingChartFK != null) MsgBody += "<tr><td><b>Posting Chart FK</b></td><td><b>" + Invoice.PostingChartFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.Notes != null) MsgBody += "<tr><td><b>Notes</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.Notes) + "</b></td></tr>";
                if (Invoice.SysRef != null) MsgBody += "<tr><td><b>Sys Ref</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.SysRef) + "</b></td></tr>";
                if (Invoice.PaymentRef != null) MsgBody += "<tr><td><b>Payment Ref</b></td><td><b>" + HttpUtility.HtmlEncode(Invoice.PaymentRef) + "</b></td></tr>";
                if (Invoice.IssuedBy != null) MsgBody += "<tr><td><b>Issued By FK</b></td><td><b>" + Invoice.IssuedBy.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (Invoice.PayableBy != null) MsgBody += "<tr><td><b>Payable By FK</b></td><td><b>" + Invoice.PayableBy.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                MsgBody += "</table>";

                MsgBody += "<br/><b>Invoice Processing History</b>";
                // The query pulls every action row linked, through tbInvoiceProcessing, to this
                // invoice's EntryID. That gives one history entry for each processing step
                // recorded against the invoice.
                var actions = await DTO.InvoiceProcessingAction("SELECT A.* FROM tbInvoiceProcessingAction A INNER JOIN tbInvoiceProcessing P ON P.InvoiceProcessingActionFK = A.EntryID WHERE P.InvoiceFK = " + Invoice.EntryID);
                // Only four columns go into the history table. HtmlTableFromList receives an
                // anonymous-type sequence and is given the table attributes and the header-row
                // style separately.
                var lst = from x in actions select new { x.ProcessedBy, x.Notes, x.FromStatus, x.ToStatus };
                // Clearing the variable does not empty lst. The LINQ projection already holds the
                // original sequence as its source and enumerates it later, inside
                // HtmlTableFromList.
                actions = null;
                MsgBody += MyCode.Utils.HtmlTableFromList(lst, "style='width:100%;' border='1' cellpadding='5' cellpacing='5'", "style='font-weight:bold; color:black; background-color:lightblue;'");

                MsgBody += "<br/><br/><b>Invoice Attachments</b>";

                var attachments = await Invoice.InvoiceAttachmentInvoiceFKs("");
                // This first fetch only decides whether the attachment section gets any content.
                // With no attachment records, the folder is never checked and only the heading is
                // sent.
                if (attachments.Any())
                {
                    attachments = null;

                    // The upload folder is keyed by client name and invoice ID. For client C and
                    // invoice 42 it is "~\Core\Uploads\CompanyUploads\C\Invoice\42", and MapPath
                    // turns that into a physical path.
                    var filePath = "~\\Core\\Uploads\\CompanyUploads\\" + ClientName + "\\Invoice\\" + Invoice.EntryID;
                    var path = System.Web.HttpContext.Current.Server.MapPath(filePath);

                    // If the folder is missing, no links are written, even though attachment
                    // records exist.
                    if (Directory.Exists(path))
                    {
                        MsgBody += "<br/>The following print outs are attached : ";
                        var localPath = System.Web.HttpContext.Current.Server.MapPath(@"~\");
                        var serverPath = System.Web.HttpContext.Current.Request.Url.Scheme + "://" + System.Web.HttpContext.Current.Request.Url.Authority + @"\";
                        var attachmentPath = @path.Replace(localPath, serverPath).Replace(@"\", @"/");

                        // The list is fetched again for the loop. Null entries and records whose
                        // file is not on disk are skipped, so a link is written only for a file
                        // that exists in the folder.
                        var fattachments = await Invoice.InvoiceAttachmentInvoiceFKs("");
                        foreach (var a in fattachments)
                        {
                            if (a != null)
                            {
                                if (File.Exists(Path.Combine(path, a.Filename)))
                                {
                                    // UrlEncode turns spaces into '+', which is replaced with
                                    // "%20" so the file name works as a path segment. For example,
                                    // "print out.pdf" becomes "print%20out.pdf".
                                    var router = attachmentPath + @"/" + HttpUtility.UrlEncode(a.Filename).Replace("+", "%20");
                                    // The URL is attribute-encoded for the href and HTML-encoded
                                    // for the visible link text, since file names can contain
                                    // characters such as quotes or ampersands.
                                    MsgBody += "<br/><br/><a title='Print Out' target='_blank' href='" + HttpUtility.HtmlAttributeEncode(router) + "'>" + HttpUtility.HtmlEncode(router) + "</a>";
                                }
                            }
                        }
                    }
                    path = null;
                }

                var toEmail = emailAddress;
                // The recipient comes from the record-specific lookup, while the copy address
                // comes from GetUserEmail. The subject line carries the client name in upper case.
                var cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, cc, "", "", MsgBody, " Erp : " + ClientName.ToUpper() + " : Invoice Processing Workflow : Invoice Processing Notification", true, "");
                toEmail = null;
                cc = null;

                MsgBody = null;
                lst = null;
            }

            // The SMS depends only on the SMS address, so it is still sent when no email address
            // was found. Its text is fixed and carries no invoice fields.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "Notification from " + ClientName + "- A new invoice record have been sent for approval", "", "16599", "", "");
            }
        }
        /// <summary>
        /// Sends the notification for an invoice advance payment, using the same lookup, HTML table
        /// and email-then-SMS steps as the invoice method. It has no history query and no
        /// attachment scan. The body only contains fields of the payment record itself.
        /// </summary>
        public static async Task SendInvoiceAdvancePaymentEmailSms(InvoiceAdvancePayment InvoiceAdvancePayment, MyCode.Utils.CrudAction status, string additionalInfo, bool flag)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(InvoiceAdvancePayment._TableName, InvoiceAdvancePayment.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {

                var MsgBody = "Dear Sir/Madam, <br/><br/>";

                MsgBody += "<br/><br/><b>Invoice Advance Payment Details</b>";
                MsgBody += "<table style='width:600px;' border='1' cellpadding='5' cellpacing='5'>";
                MsgBody += "<tr><td><b>Invoice Payment ID</b></td><td><b>" + InvoiceAdvancePayment.EntryID + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Create) MsgBody += "<tr><td><b>Entered By</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceAdvancePayment.CreatedBy) + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Edit) MsgBody += "<tr><td><b>Edited By</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceAdvancePayment.UpdatedBy) + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Delete) MsgBody += "<tr><td><b>Deleted By</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceAdvancePayment.UpdatedBy) + "</b></td></tr>";
                // InvoiceRequestFK is appended with its default string form rather than the
                // numeric format. Its row is written unconditionally, unlike the optional rows
                // that follow.
                MsgBody += "<tr><td><b>InvoiceRequest FK</b></td><td><b>" + InvoiceAdvancePayment.InvoiceRequestFK + "</b></td></tr>";
                MsgBody += "<tr><td><b>Advance Amount</b></td><td><b>" + InvoiceAdvancePayment.AdvanceAmount.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.CustomerRecipientFK != null) MsgBody += "<tr><td><b>Customer Recipient FK</b></td><td><b>" + InvoiceAdvancePayment.CustomerRecipientFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.EmployeeRecipientFK != null) MsgBody += "<tr><td><b>Employee Recipient FK</b></td><td><b>" + InvoiceAdvancePayment.EmployeeRecipientFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.CustomerRecipientAccountFK != null) MsgBody += "<tr><td><b>Customer Recipient Account FK</b></td><td><b>" + InvoiceAdvancePayment.CustomerRecipientAccountFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.EmployeeRecipientAccountFK != null) MsgBody += "<tr><td><b>Employee Recipient Account FK</b></td><td><b>" + InvoiceAdvancePayment.EmployeeRecipientAccountFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.DueDays != null) MsgBody += "<tr><td><b>Due Days</b></td><td><b>" + InvoiceAdvancePayment.DueDays.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.PostingChartFK != null) MsgBody += "<tr><td><b>PostingChart FK</b></td><td><b>" + InvoiceAdvancePayment.PostingChartFK.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceAdvancePayment.Notes != null) MsgBody += "<tr><td><b>Notes</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceAdvancePayment.Notes) + "</b></td></tr>";
                if (InvoiceAdvancePayment.SysRef != null) MsgBody += "<tr><td><b>Sys Ref</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceAdvancePayment.SysRef) + "</b></td></tr>";
                // The Payment Ref row is always written, unlike the Notes and Sys Ref rows above
                // it. When PaymentRef has no value, the cell is left empty.
                MsgBody += "<tr><td><b>Payment Ref</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceAdvancePayment.PaymentRef) + "</b></td></tr>";
                // The paid date is only shown when set. It uses the same day-month-year format as
                // the other notifications.
                if (InvoiceAdvancePayment.DatePaid != null) MsgBody += "<tr><td><b>Date Paid</b></td><td><b>" + Convert.ToDateTime(InvoiceAdvancePayment.DatePaid).ToString("dd-MMM-yyyy") + "</b></td></tr>";

                // As in the invoice method, the recipient comes from the record's own lookup and
                // the copy address comes from GetUserEmail.
                var toEmail = emailAddress;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, cc, "", "", MsgBody, " Erp : " + ClientName.ToUpper() + " : Invoice Advance Payment Processing : Invoice Advance Processing Notification", true, "");
                toEmail = null;
                cc = null;

                MsgBody = null;
            }

            // The SMS is sent on its own condition, whether or not the email was sent.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "Notification from " + ClientName + "- Invoice Advance Payment processed ", "", "16599", "", "");
            }
        }

        /// <summary>
        /// Sends the notification for a single invoice detail line, built from the same lookup,
        /// table and email-then-SMS steps. Unlike the other two methods, the body opens with a
        /// sentence that depends on the status.
        /// </summary>
        public static async Task SendInvoiceDetailEmailSms(InvoiceDetails InvoiceDetails, MyCode.Utils.CrudAction status, string additionalInfo, bool flag)
        {
            var ClientName = MyCode.Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";

            (emailAddress, smsAddress) = await MyCode.Utils.GetEmailSmsAddress(InvoiceDetails._TableName, InvoiceDetails.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {

                var MsgBody = "Dear Sir/Madam, <br/><br/>";
                // The three status checks are independent, so at most one sentence is added. Any
                // other status leaves only the greeting before the table heading.
                if (status == MyCode.Utils.CrudAction.Create) MsgBody += "A new Invoice Detail has been added";
                if (status == MyCode.Utils.CrudAction.Edit) MsgBody += "A Invoice Detail has been modified";
                if (status == MyCode.Utils.CrudAction.Delete) MsgBody += "An Invoice Detail has been deleted";

                MsgBody += "<br/><br/><b>Invoice Detail Information</b>";
                MsgBody += "<table style='width:600px;' border='1' cellpadding='5' cellpacing='5'>";
                MsgBody += "<tr><td><b>Invoice Detail ID</b></td><td><b>" + InvoiceDetails.EntryID + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Create) MsgBody += "<tr><td><b>Entered By</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceDetails.CreatedBy) + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Edit) MsgBody += "<tr><td><b>Edited By</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceDetails.UpdatedBy) + "</b></td></tr>";
                if (status == MyCode.Utils.CrudAction.Delete) MsgBody += "<tr><td><b>Deleted By</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceDetails.UpdatedBy) + "</b></td></tr>";
                // InvoiceFK is always shown, in its default numeric form. This links the detail
                // line back to its parent invoice.
                MsgBody += "<tr><td><b>Invoice FK</b></td><td><b>" + InvoiceDetails.InvoiceFK + "</b></td></tr>";
                if (InvoiceDetails.InvoiceRequestItemListFK != null) MsgBody += "<tr><td><b>Invoice Request Item List FK</b></td><td><b>" + InvoiceDetails.InvoiceRequestItemListFK + "</b></td></tr>";
                // The null-conditional operator keeps the Amount row even when InvoiceAmount has
                // no value, in which case the cell is empty. This differs from the optional rows
                // around it, which are omitted when null.
                MsgBody += "<tr><td><b>Amount</b></td><td><b>" + InvoiceDetails.InvoiceAmount?.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceDetails.TaxType != null) MsgBody += "<tr><td><b>Tax Type</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceDetails.TaxType) + "</b></td></tr>";
                if (InvoiceDetails.Tax != null) MsgBody += "<tr><td><b>Tax</b></td><td><b>" + InvoiceDetails.Tax.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                if (InvoiceDetails.WithHoldingTax != null) MsgBody += "<tr><td><b>Withholding Tax</b></td><td><b>" + InvoiceDetails.WithHoldingTax.Value.ToString("#,0.00;(#,0.00)") + "</b></td></tr>";
                // Start and end dates are checked separately, so a line can show one without the
                // other.
                if (InvoiceDetails.StartDate != null) MsgBody += "<tr><td><b>Start Date</b></td><td><b>" + Convert.ToDateTime(InvoiceDetails.StartDate).ToString("dd-MMM-yyyy") + "</b></td></tr>";
                if (InvoiceDetails.EndDate != null) MsgBody += "<tr><td><b>End Date</b></td><td><b>" + Convert.ToDateTime(InvoiceDetails.EndDate).ToString("dd-MMM-yyyy") + "</b></td></tr>";
                if (InvoiceDetails.Notes != null) MsgBody += "<tr><td><b>Notes</b></td><td><b>" + HttpUtility.HtmlEncode(InvoiceDetails.Notes) + "</b></td></tr>";
                if (InvoiceDetails.WithHoldingTaxSetupFK != null) MsgBody += "<tr><td><b>WithHoldingTaxSetup FK</b></td><td><b>" + InvoiceDetails.WithHoldingTaxSetupFK + "</b></td></tr>";
                MsgBody += "</table>";

                // Mail goes to the looked-up address, with the GetUserEmail address on copy, the
                // same pairing the other two methods use.
                var toEmail = emailAddress;
                var cc = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(toEmail, cc, "", "", MsgBody, " Erp : " + ClientName.ToUpper() + " : Invoice Details Processing : Invoice Detail Processing Notification", true, "");
                toEmail = null;
                cc = null;

                MsgBody = null;
            }

            // The SMS text is fixed, and it only depends on an SMS address having been found for
            // this detail record.
            if (smsAddress != "")
            {
                await MyCode.Utils.SendSMS(smsAddress, "Notification from " + ClientName + "- Invoice Detail ProcessIng ended ", "", "16599", "", "");
            }
        }
    }
}
