/*
 * Sends change notices for two record types, a bank reconciling item and a direct loan request,
 * after a create, edit or delete. Each method asks GetEmailSmsAddress for the e-mail and mobile
 * targets tied to the record's table and entry ID. When an e-mail target comes back, it writes the
 * record's fields as rows of an HTML table, adds download links for attachment files found on
 * disk, and mails the result from the current user's address. When a mobile target comes back, a
 * short fixed SMS goes out as well. The attachment step reads HttpContext.Current, so that part
 * needs a live web request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds the notices for one bank reconciling item. CrudAction only decides which audit
        /// row (Created By, Updated By or Deleted By) appears in the mail.
        /// </summary>
        public async Task UpdateBankReconcilingItemsTables(BankReconcilingItems BankReconcilingItems, CrudAction CrudAction, string EntryHead, bool MailContent)
        {
            // The client name is used in three places: the attachment folder path, the mail
            // subject and the SMS text.
            string ClientName = GetClientName();

            //Send Email
            string Email = "";
            // Both targets start empty and are replaced by the pair returned from the lookup. An
            // empty string in either slot means that channel is skipped below.
            string Mobile = "";

            (Email, Mobile) = await GetEmailSmsAddress(BankReconcilingItems._TableName, BankReconcilingItems.EntryID, Email, Mobile);

            // An empty Email skips the whole mail section, including the attachment lookup, so an
            // SMS-only target never touches the upload folder.
            if (Email != "")
            {
                // Rows are added by string concatenation in a fixed order, and readers see them in
                // that order, one label/value row per field.
                string MailBody = "<table style='border-collapse: collapse; width: 100%;'><caption>Bank Reconciling Item</caption><tbody>";
                MailBody = MailBody + "<tr><td>Entry ID</td><td>" + BankReconcilingItems.EntryID.ToString() + "</td></tr>";
                // At most one of these three audit rows appears, chosen by CrudAction. A delete
                // reports the UpdatedBy value.
                if (CrudAction == CrudAction.Create) MailBody = MailBody + "<tr><td>Created By</td><td>" + BankReconcilingItems.CreatedBy.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Edit) MailBody = MailBody + "<tr><td>Updated By</td><td>" + BankReconcilingItems.UpdatedBy.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Delete) MailBody = MailBody + "<tr><td>Deleted By</td><td>" + BankReconcilingItems.UpdatedBy.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Bank Reconciliation</td><td>" + BankReconcilingItems.BankReconciliationFK.ToString() + "</td></tr>";
                // "N2" gives two decimals with group separators in the current culture; for
                // example, 1234.5 shows as 1,234.50 under an en-US culture.
                MailBody = MailBody + "<tr><td>Amount</td><td>" + BankReconcilingItems.Amount.ToString("N2") + "</td></tr>";
                MailBody = MailBody + "<tr><td>Is Debit Item</td><td>" + BankReconcilingItems.IsDebitItem.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Is Unpresented Cheque</td><td>" + BankReconcilingItems.IsUnpresentedCheque.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Is Uncleared Item</td><td>" + BankReconcilingItems.IsUnclearedItem.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Is Our Error</td><td>" + BankReconcilingItems.IsOurError.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Is Bank Error</td><td>" + BankReconcilingItems.IsBankError.ToString() + "</td></tr>";
                // Optional fields add a row only when set, so a null value leaves no empty row.
                // Dates render as day, abbreviated month name and four-digit year.
                if (BankReconcilingItems.DateResolved.HasValue) MailBody = MailBody + "<tr><td>Date Resolved</td><td>" + BankReconcilingItems.DateResolved.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (BankReconcilingItems.DrBankBalanceAfterResolution.HasValue) MailBody = MailBody + "<tr><td>Dr Bank Balance After Resolution</td><td>" + BankReconcilingItems.DrBankBalanceAfterResolution.Value.ToString("N2") + "</td></tr>";
                // Free text is HTML-encoded before insertion, so characters such as < or & in
                // Notes show as text instead of changing the table markup.
                if (BankReconcilingItems.Notes != null) MailBody = MailBody + "<tr><td>Notes</td><td>" + HttpUtility.HtmlEncode(BankReconcilingItems.Notes) + "</td></tr>";
                if (BankReconcilingItems.SysRef != null) MailBody = MailBody + "<tr><td>Sys Ref</td><td>" + HttpUtility.HtmlEncode(BankReconcilingItems.SysRef) + "</td></tr>";
                if (BankReconcilingItems.DebitBankAccountFK.HasValue) MailBody = MailBody + "<tr><td>Debit Bank Account</td><td>" + BankReconcilingItems.DebitBankAccountFK.Value.ToString("N2") + "</td></tr>";
                if (BankReconcilingItems.CreditBankAccountFK.HasValue) MailBody = MailBody + "<tr><td>Credit Bank Account</td><td>" + BankReconcilingItems.CreditBankAccountFK.Value.ToString("N2") + "</td></tr>";
                if (BankReconcilingItems.CrBankBalanceAfterResolution.HasValue) MailBody = MailBody + "<tr><td>Cr Bank Balance After Resolution</td><td>" + BankReconcilingItems.CrBankBalanceAfterResolution.Value.ToString("N2") + "</td></tr>";
                if (BankReconcilingItems.BankConfirmationDate.HasValue) MailBody = MailBody + "<tr><td>Bank Confirmation Date</td><td>" + BankReconcilingItems.BankConfirmationDate.Value.ToString("dd-MMM-yyyy") + "</td></tr>";
                if (BankReconcilingItems.ObjectsFK.HasValue) MailBody = MailBody + "<tr><td>Object</td><td>" + BankReconcilingItems.ObjectsFK.Value.ToString("N2") + "</td></tr>";
                if (BankReconcilingItems.Eid.HasValue) MailBody = MailBody + "<tr><td>Eid</td><td>" + BankReconcilingItems.Eid.Value.ToString("N2") + "</td></tr>";
                if (BankReconcilingItems.IcePaymentFK.HasValue) MailBody = MailBody + "<tr><td>Payment</td><td>" + BankReconcilingItems.IcePaymentFK.Value.ToString("N2") + "</td></tr>";
                if (BankReconcilingItems.IceCheckFK.HasValue) MailBody = MailBody + "<tr><td>Check</td><td>" + BankReconcilingItems.IceCheckFK.Value.ToString("N2") + "</td></tr>";

                // Attachment rows are loaded through the record's helper keyed by "EntryID". An
                // empty collection skips the folder check entirely.
                ICollection<BankReconcilingItemsAttachment> Attachments = await BankReconcilingItems.BankReconcilingItemsAttachmentBankReconcilingItemsFKs("EntryID");
                if (Attachments.Any())
                {
                    // Files for one entry sit under ~/Uploads/BankReconcilingItems/<client>/<entry
                    // ID>. MapPath turns that virtual path into a physical one.
                    string AttachmentFolder = HttpContext.Current.Server.MapPath("~/Uploads/BankReconcilingItems/" + ClientName + "/" + BankReconcilingItems.EntryID.ToString());
                    // If the folder is missing, no Attachments header is written, even when
                    // attachment rows exist.
                    if (Directory.Exists(AttachmentFolder))
                    {
                        MailBody += "<tr><td colspan='2'><b>Attachments</b></td></tr>";
                        string RootPath = HttpContext.Current.Server.MapPath("~/");
                        string SiteUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        string AttachmentUrl = AttachmentFolder.Replace(RootPath, SiteUrl).Replace("\\", "/");
                        // A link is written only for a non-null row whose file exists in the
                        // folder. Rows whose file is gone are left out without notice.
                        foreach (BankReconcilingItemsAttachment Attachment in await BankReconcilingItems.BankReconcilingItemsAttachmentBankReconcilingItemsFKs("EntryID"))
                        {
                            if (Attachment != null && File.Exists(Path.Combine(AttachmentFolder, Attachment.Filename)))
                            {
                                // UrlEncode writes a space as '+', which is swapped for %20 so the
                                // path part stays valid; for example, "bank stmt.pdf" becomes
                                // bank%20stmt.pdf. The visible link text repeats the same URL.
                                string FileLink = AttachmentUrl + "/" + HttpUtility.UrlEncode(Attachment.Filename).Replace("+", "%20");
                                MailBody = MailBody + "<tr><td colspan='2'><a href='" + FileLink + "'>" + FileLink + "</a></td></tr>";
                            }
                        }
                    }
                }

                // The subject upper-cases the client name, so a client "north" gives "Re: NORTH
                // BANK RECONCILING ITEM". The sender is the address returned for the current user.
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, "Re: " + ClientName.ToUpper() + " BANK RECONCILING ITEM", true, "");
            }

            //Send SMS
            if (Mobile != "")
            {
                // The SMS carries only the client name and no field values. It is sent whether or
                // not an e-mail went out.
                await SendSMS(Mobile, "Dear Sir, You have made transaction in " + ClientName + " account, Contoso Group SUPERVISION TEAM", "", "Home", "", "");
            }
        }
        /// <summary>
        /// Follows the same flow for a direct loan request: address lookup, HTML mail body, links
        /// for files under ~/Uploads/DirectLoanRequest, then SMS. CrudAction again only picks the
        /// audit row.
        /// </summary>
        public async Task UpdateDirectLoanRequestTables(DirectLoanRequest DirectLoanRequest, CrudAction CrudAction, string EntryHead, bool MailContent)
        {
            string ClientName = GetClientName();

            // An empty string returned for either target turns that channel off for this call.
            string Email = "";
            string Mobile = "";

            (Email, Mobile) = await GetEmailSmsAddress(DirectLoanRequest._TableName, DirectLoanRequest.EntryID, Email, Mobile);

            // The mail body and attachment scan run only when an e-mail target exists.
            if (Email != "")
            {
                string MailBody = "<table style='border-collapse: collapse; width: 100%;'><caption>Direct Loan Request</caption><tbody>";
                MailBody = MailBody + "<tr><td>Entry ID</td><td>" + DirectLoanRequest.EntryID.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Create) MailBody = MailBody + "<tr><td>Created By</td><td>" + DirectLoanRequest.CreatedBy.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Edit) MailBody = MailBody + "<tr><td>Updated By</td><td>" + DirectLoanRequest.UpdatedBy.ToString() + "</td></tr>";
                if (CrudAction == CrudAction.Delete) MailBody = MailBody + "<tr><td>Deleted By</td><td>" + DirectLoanRequest.UpdatedBy.ToString() + "</td></tr>";
                // These core loan rows are written unconditionally. Key fields such as
                // LoanPurposeFK, LenderFK and RepmtFrequencyFK show the stored value, not a
                // looked-up name.
                MailBody = MailBody + "<tr><td>Borrower</td><td>" + DirectLoanRequest.Borrower.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Loan Purpose</td><td>" + DirectLoanRequest.LoanPurposeFK.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Loan Amount</td><td>" + DirectLoanRequest.LoanAmount.ToString("N2") + "</td></tr>";
                MailBody = MailBody + "<tr><td>Lender</td><td>" + DirectLoanRequest.LenderFK.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Loan Start Date</td><td>" + DirectLoanRequest.LoanStartDate.ToString("dd-MMM-yyyy") + "</td></tr>";
                // Currency is the only row here that adds a display name, read from the
                // CurrencyCurrencyFK navigation object, so that object has to be loaded whenever
                // CurrencyFK is set. The value reads ID/name, for example 3/US Dollar.
                if (DirectLoanRequest.CurrencyFK.HasValue) MailBody = MailBody + "<tr><td>Currency</td><td>" + DirectLoanRequest.CurrencyFK.ToString() + "/" + HttpUtility.HtmlEncode(DirectLoanRequest.CurrencyCurrencyFK.CurrencyName) + "</td></tr>";
                MailBody = MailBody + "<tr><td>Loan Tenor Days</td><td>" + DirectLoanRequest.LoanTenorDays.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Periodic Repayment Amount</td><td>" + DirectLoanRequest.PeriodicRepmtAmount.ToString("N2") + "</td></tr>";
                // Repayment count and tenor are printed with plain ToString, without the
                // two-decimal money format.
                MailBody = MailBody + "<tr><td>Repayment Count</td><td>" + DirectLoanRequest.RepmtCount.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Repayment Frequency</td><td>" + DirectLoanRequest.RepmtFrequencyFK.ToString() + "</td></tr>";
                MailBody = MailBody + "<tr><td>Has Agreed To Borrower Terms And Conditions</td><td>" + DirectLoanRequest.HasAgreedToBorrowerTermsAndConditions.ToString() + "</td></tr>";
                if (DirectLoanRequest.CorporateBorrower.HasValue) MailBody = MailBody + "<tr><td>Corporate Borrower</td><td>" + DirectLoanRequest.CorporateBorrower.Value.ToString("N2") + "</td></tr>";
                if (DirectLoanRequest.ReviewedBy.HasValue) MailBody = MailBody + "<tr><td>Reviewed By</td><td>" + DirectLoanRequest.ReviewedBy.Value.ToString("N2") + "</td></tr>";
                // Review and approval times include hours and minutes on a 24-hour clock, unlike
                // the date-only loan start date.
                if (DirectLoanRequest.ReviewedOn.HasValue) MailBody = MailBody + "<tr><td>Reviewed On</td><td>" + DirectLoanRequest.ReviewedOn.Value.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
                if (DirectLoanRequest.ApprovedBy.HasValue) MailBody = MailBody + "<tr><td>Approved By</td><td>" + DirectLoanRequest.ApprovedBy.Value.ToString("N2") + "</td></tr>";
                if (DirectLoanRequest.ApprovedOn.HasValue) MailBody = MailBody + "<tr><td>Approved On</td><td>" + DirectLoanRequest.ApprovedOn.Value.ToString("dd-MMM-yyyy HH:mm") + "</td></tr>";
                if (DirectLoanRequest.ProcessingFee.HasValue) MailBody = MailBody + "<tr><td>Processing Fee</td><td>" + DirectLoanRequest.ProcessingFee.Value.ToString("N2") + "</td></tr>";
                if (DirectLoanRequest.InterestPayable.HasValue) MailBody = MailBody + "<tr><td>Interest Payable</td><td>" + DirectLoanRequest.InterestPayable.Value.ToString("N2") + "</td></tr>";
                if (DirectLoanRequest.DisbursementFK.HasValue) MailBody = MailBody + "<tr><td>Disbursement</td><td>" + DirectLoanRequest.DisbursementFK.Value.ToString("N2") + "</td></tr>";
                // Notes and SysRef are HTML-encoded like the other free-text fields, and each is
                // skipped when null.
                if (DirectLoanRequest.Notes != null) MailBody = MailBody + "<tr><td>Notes</td><td>" + HttpUtility.HtmlEncode(DirectLoanRequest.Notes) + "</td></tr>";
                // This flag is written for every request, unlike the nullable fields around it.
                MailBody = MailBody + "<tr><td>Is Repaid Fully</td><td>" + DirectLoanRequest.IsRepaidFully.ToString() + "</td></tr>";
                if (DirectLoanRequest.SysRef != null) MailBody = MailBody + "<tr><td>Sys Ref</td><td>" + HttpUtility.HtmlEncode(DirectLoanRequest.SysRef) + "</td></tr>";

                // Same attachment lookup as for reconciling items, keyed by "EntryID". No rows
                // means no folder access.
                ICollection<DirectLoanRequestAttachment> Attachments = await DirectLoanRequest.DirectLoanRequestAttachmentDirectLoanRequestFKs("EntryID");
                if (Attachments.Any())
                {
                    // Loan request files sit under ~/Uploads/DirectLoanRequest/<client>/<entry
                    // ID>, kept apart from the reconciling item uploads.
                    string AttachmentFolder = HttpContext.Current.Server.MapPath("~/Uploads/DirectLoanRequest/" + ClientName + "/" + DirectLoanRequest.EntryID.ToString());
                    if (Directory.Exists(AttachmentFolder))
                    {
                        MailBody += "<tr><td colspan='2'><b>Attachments</b></td></tr>";
                        string RootPath = HttpContext.Current.Server.MapPath("~/");
                        string SiteUrl = HttpContext.Current.Request.Url.Scheme + "://" + HttpContext.Current.Request.Url.Authority + "/";
                        // Uses the same root-to-URL swap as above, so the folder must lie under
                        // the site root for the replacement to produce a web path.
                        string AttachmentUrl = AttachmentFolder.Replace(RootPath, SiteUrl).Replace("\\", "/");
                        foreach (DirectLoanRequestAttachment Attachment in await DirectLoanRequest.DirectLoanRequestAttachmentDirectLoanRequestFKs("EntryID"))
                        {
                            if (Attachment != null && File.Exists(Path.Combine(AttachmentFolder, Attachment.Filename)))
                            {
                                // Spaces in file names end up as %20, not '+', in the link.
                                string FileLink = AttachmentUrl + "/" + HttpUtility.UrlEncode(Attachment.Filename).Replace("+", "%20");
                                MailBody = MailBody + "<tr><td colspan='2'><a href='" + FileLink + "'>" + FileLink + "</a></td></tr>";
                            }
                        }
                    }
                }

                // For example, client "north" yields the subject "Re: NORTH DIRECT LOAN REQUEST".
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MailBody, "Re: " + ClientName.ToUpper() + " DIRECT LOAN REQUEST", true, "");
            }

            //Send SMS
            if (Mobile != "")
            {
                // The SMS wording differs from the reconciling item notice in that it mentions a
                // loan request. Otherwise the call is identical.
                await SendSMS(Mobile, "Dear Sir, You have made a loan request in " + ClientName + " account, Contoso Group SUPERVISION TEAM", "", "Home", "", "");
            }
        }
    }

}
