/*
 * Builds and sends notifications for three kinds of payment records: escrow payments, withholding
 * payments and other payments. Each method looks up an email address and a mobile number for the
 * record's table and entry ID. If an address comes back, it sends an HTML email listing the
 * record's fields. Separately, if a number comes back, it sends a short SMS pointing the recipient
 * to that email. Free-text values are HTML-encoded, while numbers and dates are formatted;
 * optional fields add a row only when set. The escrow method also links attachment files found on
 * disk, building absolute URLs from the current HTTP request, and no method reads or writes
 * instance fields.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about one escrow payment record. Action only chooses which audit line (created,
        /// updated or deleted by) is written; any other CrudAction value adds no audit line, and
        /// the rest of the body is the same.
        /// </summary>
        public async Task SendEscrowPaymentNotification(IcePaymentEscrow Param, Utils.CrudAction Action)
        {
            string ClientName = Utils.GetClientName();

            // Both strings start empty and are replaced by the tuple the lookup returns. An empty
            // string afterwards means nothing was found, which is what the checks before the email
            // and SMS branches test.
            string EmailAdd = "";
            string MobileNo = "";

            (EmailAdd, MobileNo) = await Utils.GetEmailSmsAddress(Param._TableName, Param.EntryID, EmailAdd, MobileNo);


            // The email and SMS branches are independent, so a record may produce both messages,
            // either one or none.
            if (EmailAdd != "")
            {
                string MessageBody;
                MessageBody = "Recipient,<br/> Details of the Escrow Payment created on " + ClientName + " is tabulated below.";

                MessageBody += "Escrow EntryID: " + Param.EntryID.ToString() + "<br/>";

                // CreatedBy and UpdatedBy go through ToString before HtmlEncode, so characters
                // such as < or & in a user name show as text rather than markup.
                if (Action == Utils.CrudAction.Create) MessageBody += "Created By: " + HttpUtility.HtmlEncode(Param.CreatedBy.ToString()) + "<br/>";
                if (Action == Utils.CrudAction.Edit) MessageBody += "Updated By: " + HttpUtility.HtmlEncode(Param.UpdatedBy.ToString()) + "<br/>";
                if (Action == Utils.CrudAction.Delete) MessageBody += "Deleted By: " + HttpUtility.HtmlEncode(Param.UpdatedBy.ToString()) + "<br/>";

                MessageBody += "IcePaymentFK: " + Param.IcePaymentFK.ToString() + "<br/>";
                MessageBody += "BeneficiaryFK: " + Param.BeneficiaryFK.ToString() + "<br/>";
                // The "dd-MMM-yyyy" format gives a two-digit day, an abbreviated month name for
                // the current culture, and a four-digit year, joined by hyphens.
                MessageBody += "ExpectedDisbursementDate: " + Param.ExpectedDisbursementDate.ToString("dd-MMM-yyyy") + "<br/>";

                // Nullable values add a row only when HasValue is true, so an unset fee leaves no
                // empty "ProcessingFee:" line. "#,##0.00" renders 1234567.5 as "1,234,567.50".
                if (Param.ProcessingFee.HasValue) MessageBody += "ProcessingFee: " + Param.ProcessingFee.Value.ToString("#,##0.00") + "<br/>";

                MessageBody += "EscrowReferenceGuid: " + HttpUtility.HtmlEncode(Param.EscrowReferenceGuid) + "<br/>";
                MessageBody += "IsAgreeWithTC: " + Param.IsAgreeWithTC.ToString() + "<br/>";

                if (Param.ActualDisbursementDate.HasValue) MessageBody += "ActualDisbursementDate: " + Param.ActualDisbursementDate.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (Param.IceCheckFK.HasValue) MessageBody += "IceCheckFK: " + Param.IceCheckFK.Value.ToString("#,##0.00") + "<br/>";

                MessageBody += "IsDisputed: " + Param.IsDisputed.ToString() + "<br/>";
                if (Param.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(Param.SysRef) + "<br/>";

                // Fetches the escrow's attachment records (passing "Filename"). The result is used
                // here only to test whether any exist; the list itself is fetched again before
                // links are written.
                var attachments = await Param.IcePaymentEscrowAttachmentIcePaymentEscrowFKs("Filename");

                if (attachments.Any())
                {
                    attachments = null;

                    // The attachment folder is the app-relative path /fileupload/<client
                    // name>/<entry ID>, mapped to a physical path. If the folder is missing, no
                    // attachment section is written, even when attachment records exist.
                    string realAttachmentPath = HttpContext.Current.Server.MapPath("/fileupload/" + ClientName + "/" + Param.EntryID.ToString());
                    if (Directory.Exists(realAttachmentPath))
                    {
                        MessageBody += "<br/><b>ATTACHMENT(S)</b>:<br/>";

                        // x1 is the application's physical root and x2 is the request's scheme
                        // plus host and port. Swapping one for the other turns a physical folder
                        // path into a web URL.
                        string x1 = HttpContext.Current.Server.MapPath("~\\");
                        string x2 = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";

                        string StrURLFileLocation = realAttachmentPath.Replace(x1, x2).Replace(@"\", "/");

                        // This repeated query supplies the records whose Filename values are
                        // turned into links.
                        var attachmentz = await Param.IcePaymentEscrowAttachmentIcePaymentEscrowFKs("Filename");
                        foreach (var photo in attachmentz)
                        {
                            // Null entries in the attachment list are skipped rather than
                            // dereferenced.
                            if (photo == null) continue;
                            // A link is written only if the named file exists in the folder, so
                            // records without a file on disk are left out silently.
                            if (File.Exists(Path.Combine(realAttachmentPath, photo.Filename)))
                            {
                                // UrlEncode turns spaces into "+", and the Replace changes them to
                                // "%20". For example, "my file.pdf" becomes "my%20file.pdf". A
                                // literal plus sign in a name is already encoded as "%2B", so it
                                // is not affected.
                                string StrURLFile = StrURLFileLocation + "/" + HttpUtility.UrlEncode(photo.Filename).Replace("+", "%20");
                                // Each link uses the full URL as both its href and its visible
                                // text.
                                MessageBody += "<br/>" + "<a href=\"" + StrURLFile + "\">" + StrURLFile + "</a><br/>";
                            }
                        }
                    }
                }
                string EmailFrom = EmailAdd;
                // The current user's email is looked up here and passed as the second SendMail
                // argument. The address found for the record goes first.
                string EmailFromAlias = await CommonBusinessLogic.GetUserEmail();

                // The subject is the fixed "iCMS - " prefix, the client name in upper case, and
                // the notification type.
                await Utils.SendMail(EmailFrom, EmailFromAlias , "", "", MessageBody, "iCMS - " + ClientName.ToUpper() + ": ESCROW PAYMENT NOTIFICATION", true, "");
            }

            if (MobileNo != "")
            {
                string SmsMessage = "Kindly check your " + ClientName + " email for a notification on the ESCROW PAYMENT made.";

                // The SMS carries no payment details; it only tells the recipient to check their
                // email. The remaining arguments are passed as fixed values.
                await Utils.SendSMS(MobileNo, SmsMessage, "", "0000000000", "", "");
            }
        }

        /// <summary>
        /// Notifies about an IcePayment withholding record. The flow matches the escrow method, but
        /// the field list is much longer and there is no attachment section.
        /// </summary>
        public async Task SendWithholdingPaymentNotification(IcePayment Param, Utils.CrudAction Action, string _wht_Email, bool _isEmail)
        {
            string ClientName = Utils.GetClientName();

            string EmailAdd = "";
            string MobileNo = "";

            (EmailAdd, MobileNo) = await Utils.GetEmailSmsAddress(Param._TableName, Param.EntryID, EmailAdd, MobileNo);


            if (EmailAdd != "")
            {
                string MessageBody;
                MessageBody = "Recipient,<br/> Details of the Withholding Payment Processed on " + ClientName + " is tabulated below.";

                // EntryID is concatenated without a format string, so it appears as its default
                // text, with no thousands separators.
                MessageBody += "WHT TRANSACTION ID: " + Param.EntryID + "<br/>";

                // Here the audit user values are passed to HtmlEncode directly, without ToString
                // first.
                if (Action == Utils.CrudAction.Create) MessageBody += "Created By: " + HttpUtility.HtmlEncode(Param.CreatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Edit) MessageBody += "Updated By: " + HttpUtility.HtmlEncode(Param.UpdatedBy) + "<br/>";
                if (Action == Utils.CrudAction.Delete) MessageBody += "Deleted By: " + HttpUtility.HtmlEncode(Param.UpdatedBy) + "<br/>";

                // IceCheckFK is also concatenated as its default text, unlike the nullable key
                // fields below, which go through "#,##0.00".
                MessageBody += "IceCheckFK: " + Param.IceCheckFK + "<br/>";
                MessageBody += "AmountPaid: " + Param.AmountPaid.ToString("#,##0.00") + "<br/>";
                MessageBody += "PaymentBeneficiary: " + HttpUtility.HtmlEncode(Param.PaymentBeneficiary) + "<br/>";
                MessageBody += "PaymentTo: " + HttpUtility.HtmlEncode(Param.PaymentTo) + "<br/>";
                // Optional fields from here to the end of the list each add a row only when
                // HasValue is true or the string is not null. Their order in the email follows the
                // order of these lines.
                if (Param.PaymentCount.HasValue) MessageBody += "PaymentCount: " + Param.PaymentCount.Value.ToString("#,##0.00") + "<br/>";
                if (Param.AssessmentAmount.HasValue) MessageBody += "AssessmentAmount: " + Param.AssessmentAmount.Value.ToString("#,##0.00") + "<br/>";
                if (Param.AssessmentCurrencyFK.HasValue) MessageBody += "AssessmentCurrencyFK: " + Param.AssessmentCurrencyFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.AssessmentReference != null) MessageBody += "AssessmentReference: " + HttpUtility.HtmlEncode(Param.AssessmentReference) + "<br/>";
                if (Param.AssessmentTypeFK.HasValue) MessageBody += "AssessmentTypeFK: " + Param.AssessmentTypeFK.Value.ToString("#,##0.00") + "<br/>";
                // "dd-MMM-yyyy hh:mm:ss tt" uses a 12-hour clock with an AM/PM designator, so the
                // tt part is needed to tell morning from afternoon.
                if (Param.AssessmentPeriodStart.HasValue) MessageBody += "AssessmentPeriodStart: " + Param.AssessmentPeriodStart.Value.ToString("dd-MMM-yyyy hh:mm:ss tt") + "<br/>";
                if (Param.AssessmentPeriodEnd.HasValue) MessageBody += "AssessmentPeriodEnd: " + Param.AssessmentPeriodEnd.Value.ToString("dd-MMM-yyyy hh:mm:ss tt") + "<br/>";
                if (Param.BeneficiaryTaxID != null) MessageBody += "BeneficiaryTaxID: " + HttpUtility.HtmlEncode(Param.BeneficiaryTaxID) + "<br/>";
                if (Param.FirsTin != null) MessageBody += "FirsTin: " + HttpUtility.HtmlEncode(Param.FirsTin) + "<br/>";
                if (Param.JtbTin != null) MessageBody += "JtbTin: " + HttpUtility.HtmlEncode(Param.JtbTin) + "<br/>";
                if (Param.AssessmentLocationFK.HasValue) MessageBody += "AssessmentLocationFK: " + Param.AssessmentLocationFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.WhtContractTypeFK.HasValue) MessageBody += "WhtContractTypeFK: " + Param.WhtContractTypeFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.WhtContractAmount.HasValue) MessageBody += "WhtContractAmount: " + Param.WhtContractAmount.Value.ToString("#,##0.00") + "<br/>";
                if (Param.WhtRatePercent.HasValue) MessageBody += "WhtRatePercent: " + Param.WhtRatePercent.Value.ToString("#,##0.00") + "<br/>";
                if (Param.Notes != null) MessageBody += "Notes: " + HttpUtility.HtmlEncode(Param.Notes) + "<br/>";
                if (Param.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(Param.SysRef) + "<br/>";
                // IceReference, ApiStatus, IsReversal and PaymentDate are written unconditionally.
                // A null IceReference still produces the label, with an empty value.
                MessageBody += "IceReference: " + HttpUtility.HtmlEncode(Param.IceReference) + "<br/>";
                if (Param.EmailSentDate.HasValue) MessageBody += "EmailSentDate: " + Param.EmailSentDate.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (Param.SweepAccountFK.HasValue) MessageBody += "SweepAccountFK: " + Param.SweepAccountFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.DateSwept.HasValue) MessageBody += "DateSwept: " + Param.DateSwept.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (Param.SweepReference != null) MessageBody += "SweepReference: " + HttpUtility.HtmlEncode(Param.SweepReference) + "<br/>";
                if (Param.ApiMessage != null) MessageBody += "ApiMessage: " + HttpUtility.HtmlEncode(Param.ApiMessage) + "<br/>";
                if (Param.ApiResponse != null) MessageBody += "ApiResponse: " + HttpUtility.HtmlEncode(Param.ApiResponse) + "<br/>";
                MessageBody += "ApiStatus: " + Param.ApiStatus.ToString() + "<br/>";
                if (Param.ReceiptUrl != null) MessageBody += "ReceiptUrl: " + HttpUtility.HtmlEncode(Param.ReceiptUrl) + "<br/>";
                if (Param.EbsEntryID.HasValue) MessageBody += "EbsEntryID: " + Param.EbsEntryID.Value.ToString("#,##0.00") + "<br/>";
                MessageBody += "IsReversal: " + Param.IsReversal.ToString() + "<br/>";
                if (Param.InvoiceItemFK.HasValue) MessageBody += "InvoiceItemFK: " + Param.InvoiceItemFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.PayItemFK.HasValue) MessageBody += "PayItemFK: " + Param.PayItemFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.WsWrittenPaymentTransFK.HasValue) MessageBody += "WsWrittenPaymentTransFK: " + Param.WsWrittenPaymentTransFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.BillDetailsFK.HasValue) MessageBody += "BillDetailsFK: " + Param.BillDetailsFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.ProcessingFee.HasValue) MessageBody += "ProcessingFee: " + Param.ProcessingFee.Value.ToString("#,##0.00") + "<br/>";
                MessageBody += "PaymentDate: " + Param.PaymentDate.ToString("dd-MMM-yyyy") + "<br/>";
                if (Param.SelectionPurposeFK.HasValue) MessageBody += "SelectionPurposeFK: " + Param.SelectionPurposeFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.IceCheckMandateFK.HasValue) MessageBody += "IceCheckMandateFK: " + Param.IceCheckMandateFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.IppFundingAccountFK.HasValue) MessageBody += "IppFundingAccountFK: " + Param.IppFundingAccountFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.ObjectsFK.HasValue) MessageBody += "ObjectsFK: " + Param.ObjectsFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.Eid.HasValue) MessageBody += "Eid: " + Param.Eid.Value.ToString("#,##0.00") + "<br/>";
                if (Param.PostedBy.HasValue) MessageBody += "PostedBy: " + Param.PostedBy.Value.ToString("#,##0.00") + "<br/>";
                if (Param.JobFK.HasValue) MessageBody += "JobFK: " + Param.JobFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.PayHistoryRemittanceFK.HasValue) MessageBody += "PayHistoryRemittanceFK: " + Param.PayHistoryRemittanceFK.Value.ToString("#,##0.00") + "<br/>";
                if (Param.InvoiceFK.HasValue) MessageBody += "InvoiceFK: " + Param.InvoiceFK.Value.ToString("#,##0.00") + "<br/>";
                // When Clientname is set on the payment, a closing note names it as a module where
                // the payment is also recorded. This is separate from the ClientName used in the
                // subject and intro.
                if (Param.Clientname != null) MessageBody += " Payment also recorded in Module: " + HttpUtility.HtmlEncode(Param.Clientname) + "<br/>";

                string EmailFrom = EmailAdd;
                string EmailFromAlias = await CommonBusinessLogic.GetUserEmail();
                // Same sender arrangement as the escrow email, with a withholding-specific
                // subject.
                await Utils.SendMail(EmailFrom, EmailFromAlias , "", "", MessageBody, "iCMS - " + ClientName.ToUpper() + ": WITHHOLDING PAYMENT NOTIFICATION", true, "");
            }

            // The SMS text differs from the escrow one but again only points to the email.
            if (MobileNo != "")
            {
                string SmsMessage = "Hi, Kindly check your " + ClientName + " email for a notification on the Tax Withheld remitted";
                await Utils.SendSMS(MobileNo, SmsMessage, "", "0000000000", "", "");
            }
        }

        /// <summary>
        /// Notifies about an IceCheckDate (other or previous payment) record. Unlike the two
        /// methods above, all of its work sits inside a try block.
        /// </summary>
        public async Task SendOtherPaymentNotification(IceCheckDate Param, Utils.CrudAction Action, string _wht_Email, bool _isEmail)
        {
            string ClientName = Utils.GetClientName();

            string EmailAdd = "";
            string MobileNo = "";
            // Any exception from the address lookup, body building, email or SMS is caught and
            // discarded, so the caller's await finishes normally. If the email step throws, the
            // SMS is not attempted.
            try
            {
                (EmailAdd, MobileNo) = await Utils.GetEmailSmsAddress(Param._TableName, Param.EntryID, EmailAdd, MobileNo);


                if (EmailAdd != "")
                {
                    string MessageBody;
                    MessageBody = "Recipient,<br/> Details of the Previous 1C/Other Payment made on " + ClientName + " is tabulated below.";

                    MessageBody += "PAYMENT TRANSACTION ID: " + Param.EntryID + "<br/>";

                    // TransactDate is concatenated without a format string, so its text depends on
                    // the value's default ToString.
                    MessageBody += "Transact Date: " + Param.TransactDate + "<br/>";

                    if (Action == Utils.CrudAction.Create) MessageBody += "Created By: " + HttpUtility.HtmlEncode(Param.CreatedBy) + "<br/>";
                    if (Action == Utils.CrudAction.Edit) MessageBody += "Updated By: " + HttpUtility.HtmlEncode(Param.UpdatedBy) + "<br/>";
                    if (Action == Utils.CrudAction.Delete) MessageBody += "Deleted By: " + HttpUtility.HtmlEncode(Param.UpdatedBy) + "<br/>";

                    // ChequeNo is always written and encoded; the mandate and purpose keys follow
                    // as plain default text.
                    MessageBody += "Check Number: " + HttpUtility.HtmlEncode(Param.ChequeNo) + "<br/>";
                    MessageBody += "IceCheckMandate: " + Param.IceCheckMandateFK + "<br/>";
                    MessageBody += "IceCheckPurpose: " + Param.IceCheckPurposeFK + "<br/>";
                    MessageBody += "PaymentBeneficiary: " + HttpUtility.HtmlEncode(Param.PaymentBeneficiary) + "<br/>";
                    MessageBody += "PaymentTo: " + HttpUtility.HtmlEncode(Param.PaymentTo) + "<br/>";
                    // Amount Assessed appears only when set, while Amount Paid is always written;
                    // both use two decimal places.
                    if(Param.AssessmentAmount.HasValue) MessageBody += "Amount Assessed: " + Param.AssessmentAmount.Value.ToString("#,##0.00") + "<br/>";
                    MessageBody += "Amount Paid: " + Param.AmountPaid.ToString("#,##0.00") + "<br/>";
                    // Key-like values here use "#,##0", which drops decimals: 1234 renders as
                    // "1,234" instead of "1,234.00" as in the withholding email.
                    if (Param.AssessmentCurrencyFK.HasValue) MessageBody += "AssessmentCurrencyFK: " + Param.AssessmentCurrencyFK.Value.ToString("#,##0") + "<br/>";
                    if (Param.AssessmentReference != null) MessageBody += "AssessmentReference: " + HttpUtility.HtmlEncode(Param.AssessmentReference) + "<br/>";
                    if (Param.AssessmentPeriodStart.HasValue) MessageBody += "AssessmentPeriodStart: " + Param.AssessmentPeriodStart.Value.ToString("dd-MMM-yyyy hh:mm:ss tt") + "<br/>";
                    if (Param.AssessmentPeriodEnd.HasValue) MessageBody += "AssessmentPeriodEnd: " + Param.AssessmentPeriodEnd.Value.ToString("dd-MMM-yyyy hh:mm:ss tt") + "<br/>";
                    if (Param.BeneficiaryTaxID != null) MessageBody += "BeneficiaryTaxID: " + HttpUtility.HtmlEncode(Param.BeneficiaryTaxID) + "<br/>";
                    if (Param.AssessmentLocationFK.HasValue) MessageBody += "AssessmentLocationFK: " + Param.AssessmentLocationFK.Value.ToString("#,##0") + "<br/>";
                    if (Param.WhtContractTypeFK.HasValue) MessageBody += "WhtContractTypeFK: " + Param.WhtContractTypeFK.Value.ToString("#,##0") + "<br/>";
                    if (Param.WhtContractAmount.HasValue) MessageBody += "WhtContractAmount: " + Param.WhtContractAmount.Value.ToString("#,##0.00") + "<br/>";
                    if (Param.WhtRatePercent.HasValue) MessageBody += "WhtRatePercent: " + Param.WhtRatePercent.Value.ToString("#,##0.00") + "<br/>";
                    if (Param.Notes != null) MessageBody += "Notes: " + HttpUtility.HtmlEncode(Param.Notes) + "<br/>";
                    if (Param.SysRef != null) MessageBody += "SysRef: " + HttpUtility.HtmlEncode(Param.SysRef) + "<br/>";
                    MessageBody += "IceReference: " + HttpUtility.HtmlEncode(Param.IceReference) + "<br/>";
                    if (Param.EmailSentDate.HasValue) MessageBody += "EmailSentDate: " + Param.EmailSentDate.Value.ToString("dd-MMM-yyyy") + "<br/>";
                    // PaymentCount also uses "#,##0", so a count of 3 prints as "3".
                    if (Param.PaymentCount.HasValue) MessageBody += "PaymentCount: " + Param.PaymentCount.Value.ToString("#,##0") + "<br/>";
                    
                    string EmailFrom = EmailAdd;
                    string EmailFromAlias = await CommonBusinessLogic.GetUserEmail();
                    // The subject labels this message as an OTHERS payment notification.
                    await Utils.SendMail(EmailFrom, EmailFromAlias , "", "", MessageBody, "iCMS - " + ClientName.ToUpper() + ": OTHERS PAYMENT NOTIFICATION", true, "");
                }

                if (MobileNo != "")
                {
                    // The SMS tells the recipient to check their email about tax already paid.
                    string SmsMessage = "Hi, Kindly check your " + ClientName + " email for a notification on the Tax already paid";
                    await Utils.SendSMS(MobileNo, SmsMessage, "", "0000000000", "", "");
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
