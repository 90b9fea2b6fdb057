/*
 * Builds and sends admin notifications for staff loan requests and staff loan repayments, with one
 * SendAdminNotifications overload for each record type. Each overload first asks
 * Utils.GetEmailSmsAddress for the admin email and phone number stored against the record's table
 * name and entry ID. When an email address comes back, it builds an HTML summary of the record's
 * fields and mails it from the current user's address. When a phone number comes back, it sends a
 * short SMS, separately from the email. The loan-request overload also lists processing steps and
 * links to attachment files found under the site's StaffLoanRequestAttachments folder, so it needs
 * a live HttpContext.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using System.Data.Entity;
using Newtonsoft.Json;
using System.Data.Entity.Validation;
using System.Web.Hosting;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Sends the email and SMS for a staff loan request; CrudAction picks the "Created
        /// By"/"Edited By"/"Deleted By" row. The EmployeeEmployeeFK navigation must be loaded,
        /// because its name fields are read without a null check, and so must CurrencyCurrencyFK
        /// and CustomerCustomerFK (with its corporate or non-corporate child) whenever their FK
        /// values are set.
        /// </summary>
        public static async Task SendAdminNotifications(StaffLoanRequest StaffLoanRequest, Utils.CrudAction CrudAction, string bodyText1,
            bool hasAdminSetting)
        {
            // The client name is used three ways: in the attachment folder path, upper-cased in
            // the mail subject, and in the SMS text.
            var clientName = Utils.GetClientName();
            var adminEmail = "";
            var adminPhoneNo = "";
            (adminEmail, adminPhoneNo) = await Utils.GetEmailSmsAddress(StaffLoanRequest._TableName, StaffLoanRequest.EntryID, adminEmail, adminPhoneNo);
            // An empty string means no admin email is set up for this table and entry, so the
            // whole email part is skipped; the SMS check further down still runs.
            if (adminEmail != "")
            {
                // The outer table holds one row per section: the record's fields, then processing
                // steps, then any attachments. Each section is a nested table inside a td.
                var bodyText = "<html><body><table><tr><td>The following ERP Staff Loan Request record was recorded. ";
                bodyText += "<table>" +
                            "<tr><th style='width:150px;text-align:left;'>Entry ID: </th><td>" + StaffLoanRequest.EntryID + "</td></tr>";
                // At most one of these three rows is added, and only when CrudAction is Create,
                // Edit or Delete. Edit and Delete both show UpdatedBy.
                if (CrudAction == Utils.CrudAction.Create) bodyText += "<tr><th style='width:150px;text-align:left;'>Created By: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.CreatedBy) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) bodyText += "<tr><th style='width:150px;text-align:left;'>Edited By: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.UpdatedBy) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) bodyText += "<tr><th style='width:150px;text-align:left;'>Deleted By: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.UpdatedBy) + "</td></tr>";
                // A null middle name is left out together with its trailing space, so employee FK
                // E01 with first name Ann and last name Lee shows "E01 - Ann Lee". Adding a middle
                // name Marie gives "E01 - Ann Marie Lee".
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Employee: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.EmployeeFK + " - " + StaffLoanRequest.EmployeeEmployeeFK.FirstName + " " + (StaffLoanRequest.EmployeeEmployeeFK.MiddleName != null ? StaffLoanRequest.EmployeeEmployeeFK.MiddleName + " " : "") + StaffLoanRequest.EmployeeEmployeeFK.LastName) + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Loan Purpose: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.LoanPurposeFK) + "</td></tr>";
                // "#,##0.00" adds group separators and two decimals in the current culture, so
                // 1234.5 is shown as 1,234.50 under an English culture.
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Amount: </th><td>" + StaffLoanRequest.Amount.ToString("#,##0.00") + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Loan Start Date: </th><td>" + StaffLoanRequest.LoanStartDate.ToString("dd MMM yyyy") + "</td></tr>";
                // Optional fields are written only when they are not null, so an unset currency,
                // repayment amount and similar fields leave no empty rows in the mail.
                if (StaffLoanRequest.CurrencyFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Currency: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.CurrencyFK + " - " + StaffLoanRequest.CurrencyCurrencyFK.CurrencyName) + "</td></tr>";
                if (StaffLoanRequest.PeriodicRepmtAmount != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Periodic Repmt Amount: </th><td>" + StaffLoanRequest.PeriodicRepmtAmount.Value.ToString("#,##0.00") + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Repmt Frequency: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.RepmtFrequencyFK) + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Notes: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.Notes) + "</td></tr>";
                if (StaffLoanRequest.SysRef != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>SysRef: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.SysRef) + "</td></tr>";
                if (StaffLoanRequest.LoanTenorMonths != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Loan tenor (Months): </th><td>" + StaffLoanRequest.LoanTenorMonths + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Is Approved: </th><td>" + StaffLoanRequest.IsApproved + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Is RepaidFully: </th><td>" + StaffLoanRequest.IsRepaidFully + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Has Agreed To Borrower Terms And Conditions: </th><td>" + StaffLoanRequest.HasAgreedToBorrowerTermsAndConditions + "</td></tr>";
                // Numeric keys use "#,##0", which has no decimals, so 12345 is shown as 12,345.
                if (StaffLoanRequest.LoanProviderFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>LoanProviderFK: </th><td>" + StaffLoanRequest.LoanProviderFK.Value.ToString("#,##0") + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Is Deposit: </th><td>" + StaffLoanRequest.IsDeposit + "</td></tr>";
                if (StaffLoanRequest.RejectedBy != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Rejected By: </th><td>" + StaffLoanRequest.RejectedBy.Value.ToString("#,##0") + "</td></tr>";
                if (StaffLoanRequest.RejectedOn != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Rejected On: </th><td>" + StaffLoanRequest.RejectedOn.Value.ToString("dd MMM yyyy HH:mm:ss") + "</td></tr>";
                if (StaffLoanRequest.RejectionNotes != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>RejectionNotes: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.RejectionNotes) + "</td></tr>";
                if (StaffLoanRequest.NoncorporateFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Noncorporate: </th><td>" + StaffLoanRequest.NoncorporateFK.Value.ToString("#,##0") + "</td></tr>";
                if (StaffLoanRequest.ClientName != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>ClientName: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.ClientName) + "</td></tr>";
                if (StaffLoanRequest.Eid != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>EID: </th><td>" + StaffLoanRequest.Eid.Value.ToString("#,##0") + "</td></tr>";
                if (StaffLoanRequest.ArrearsFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Arrears: </th><td>" + StaffLoanRequest.ArrearsFK.Value.ToString("#,##0") + "</td></tr>";
                // If both the corporate and the non-corporate FK of the customer are set, both
                // rows are written.
                if (StaffLoanRequest.CustomerFK != null)
                {
                    if (StaffLoanRequest.CustomerCustomerFK.CorporateFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Customer(corporate): </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName) + "</td></tr>";
                    if (StaffLoanRequest.CustomerCustomerFK.NoncorporateFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Customer(Non-corporate): </th><td>" + HttpUtility.HtmlEncode(StaffLoanRequest.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName) + "</td></tr>";
                }
                if (StaffLoanRequest.RepmtCount != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Repayment Count: </th><td>" + StaffLoanRequest.RepmtCount.Value.ToString("#,##0") + "</td></tr>";
                // Closes the field table and the first row of the outer table, so the
                // processing-step section below starts a new outer row.
                bodyText += "</table>" +
                            "</td></tr>";
                // The text fields are HTML-encoded here because HtmlTableFromList receives a row
                // template with raw td cells. The order of the anonymous type's properties must
                // match the placeholders {0} to {3} in that template.
                var staffLoanRequestprocessingAction = await DTO.StaffLoanRequestProcessingAction("");
                // Select is deferred, so the encoding actually runs when HtmlTableFromList
                // enumerates bodyText2, not on this line.
                var bodyText2 = staffLoanRequestprocessingAction.Select(r => new { ProcessingAction = HttpUtility.HtmlEncode(r.ProcessingAction), SentBy_ = HttpUtility.HtmlEncode(r.SentBy_), r.StaffLoanRequestProcessingFK, r.DateUploaded });
                staffLoanRequestprocessingAction = null;
                bodyText += "<tr><td><table><tr><td> Loan Request Processing step(s). </td></tr>";
                // The {3:dd-MMM-yyyy} placeholder formats DateUploaded, for example as
                // 05-Mar-2024.
                bodyText += Utils.HtmlTableFromList(bodyText2, "<th scope='col'>Processing Action</th><th scope='col'>Sent By</th><th scope='col'>StaffLoanRequestProcessing FK</th><th scope='col'>Date Uploaded</th>", "<td>{0}</td><td>{1}</td><td>{2}</td><td>{3:dd-MMM-yyyy}</td>");
                bodyText += "</table></td></tr>";
                var staffLoanRequestAttachment = await StaffLoanRequest.StaffLoanRequestAttachmentStaffLoanRequestFKs("");
                // The attachment section appears only if at least one attachment record exists and
                // the record's folder exists on disk. Otherwise nothing is added, not even the
                // heading.
                if (staffLoanRequestAttachment.Any())
                {
                    staffLoanRequestAttachment = null;
                    // The physical folder is ~/StaffLoanRequestAttachments/{clientName}/{EntryID}.
                    // HttpContext.Current must be available here, so this method has to run inside
                    // an ASP.NET request.
                    string toUploadDirectorycon = HttpContext.Current.Server.MapPath("~/StaffLoanRequestAttachments/" + clientName + @"/" + StaffLoanRequest.EntryID);
                    if (Directory.Exists(toUploadDirectorycon))
                    {
                        bodyText += "<tr><td><table><tr><td> Attachment(s) </td></tr>";
                        var serverMapPath = HttpContext.Current.Server.MapPath("~/");
                        var baseAddress = HttpContext.Current.Request.Url.Scheme + "://" +
                                          HttpContext.Current.Request.Url.Authority + "/";

                        var linkBase = toUploadDirectorycon.Replace(serverMapPath, baseAddress).Replace("\\", "/");
                        // The attachment records are fetched a second time here, because the first
                        // result was only used for the Any() test.
                        var files = await StaffLoanRequest.StaffLoanRequestAttachmentStaffLoanRequestFKs("");

                        foreach (StaffLoanRequestAttachment f in files)
                        {
                            if (f == null) continue;
                            // A record whose file is not in the folder gets no link, so the mail
                            // lists only files that can be downloaded.
                            if (!File.Exists(Path.Combine(toUploadDirectorycon, f.Filename))) continue;
                            // UrlEncode turns spaces into '+', which a path segment would not
                            // decode back to a space. The '+' is therefore replaced with %20, so
                            // "loan form.pdf" becomes "loan%20form.pdf".
                            var link = linkBase + "/" + HttpUtility.UrlEncode(f.Filename).Replace("+", "%20");

                            // The same URL is used both as the href and as the visible link text.
                            bodyText += "<tr>" +
                                        "<th><div class=\"h-100 d-flex align-items-center justify-content-center bor\">" +
                                        "<a href=\"" + link + "\">" +
                                        link +
                                        "</a></th></tr></div></th></tr>";
                        }
                    }
                    toUploadDirectorycon = null;
                }
                var toAddress = adminEmail;
                // The mail is sent from the email address of the currently signed-in user, not
                // from a system address.
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject upper-cases the client name, so a client named acme gives "ERP -
                // ACME: Staff Loan Request".
                await Utils.SendMail(toAddress, fromAddress, "", "", bodyText, "ERP - " + clientName.ToUpper() + ": Staff Loan Request", true, "", Array.Empty<string>());
                toAddress = null;
                fromAddress = null;
                bodyText = null;
                bodyText2 = null;
            }

            // The SMS is independent of the email: depending on which addresses are configured,
            // both, one or neither may be sent. Its text says "new" whatever CrudAction is.
            if (adminPhoneNo != "")
            {
                var smsBodyText = "A new ERP Staff Loan Request record was recorded on " + clientName + ".";
                await Utils.SendSMS(adminPhoneNo, smsBodyText, "", "appmms", "", "");
            }
        }

        /// <summary>
        /// Sends the email and SMS for a single staff loan repayment. EntryID is nullable here and
        /// is read with .Value, so the record must already have an ID or an
        /// InvalidOperationException is thrown. CurrencyCurrencyFK must be loaded whenever
        /// CurrencyFK is set.
        /// </summary>
        public static async Task SendAdminNotifications(StaffLoanRepmt StaffLoanRepmt, Utils.CrudAction CrudAction)
        {
            var clientName = Utils.GetClientName();
            var adminEmail = "";
            var adminPhoneNo = "";
            (adminEmail, adminPhoneNo) = await Utils.GetEmailSmsAddress(StaffLoanRepmt._TableName, StaffLoanRepmt.EntryID.Value, adminEmail, adminPhoneNo);
            if (adminEmail != "")
            {
                var bodyText = "<html><body><table><tr><td>The following ERP Staff Loan Repmt record was recorded. ";
                bodyText += "<table>" +
                            "<tr><th style='width:150px;text-align:left;'>Entry ID: </th><td>" + StaffLoanRepmt.EntryID + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Create) bodyText += "<tr><th style='width:150px;text-align:left;'>Created By: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.CreatedBy) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Edit) bodyText += "<tr><th style='width:150px;text-align:left;'>Edited By: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.UpdatedBy) + "</td></tr>";
                if (CrudAction == Utils.CrudAction.Delete) bodyText += "<tr><th style='width:150px;text-align:left;'>Deleted By: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.UpdatedBy) + "</td></tr>";
                bodyText += "<tr><th style='width:150px;text-align:left;'>StaffLoanDetail FK: </th><td>" + StaffLoanRepmt.StaffLoanDetailFK + "</td></tr>";
                // The null-conditional call keeps the Principal Amount row even when the amount is
                // null; the cell is then just empty. Interest Amount and the fields below it are
                // dropped entirely when null.
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Principal Amount: </th><td>" + StaffLoanRepmt.PrincipalAmount?.ToString("#,##0.00") + "</td></tr>";
                if (StaffLoanRepmt.InterestAmount != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Interest Amount: </th><td>" + StaffLoanRepmt.InterestAmount.Value.ToString("#,##0.00") + "</td></tr>";
                if (StaffLoanRepmt.CurrencyFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Currency: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.CurrencyFK + " - " + StaffLoanRepmt.CurrencyCurrencyFK.CurrencyName) + "</td></tr>";
                // pYear and pMonth are always written, using their default string form.
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>PYear: </th><td>" + StaffLoanRepmt.pYear + "</td></tr>";
                bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>PMonth: </th><td>" + StaffLoanRepmt.pMonth + "</td></tr>";
                if (StaffLoanRepmt.PostingChartPrincipalFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>PostingChartPrincipalFK: </th><td>" + StaffLoanRepmt.PostingChartPrincipalFK.Value.ToString("#,##0") + "</td></tr>";
                if (StaffLoanRepmt.PostingChartInterestFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>PostingChartInterestFK: </th><td>" + StaffLoanRepmt.PostingChartInterestFK.Value.ToString("#,##0") + "</td></tr>";
                if (StaffLoanRepmt.Notes != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>Notes: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.Notes) + "</td></tr>";
                if (StaffLoanRepmt.PayHistoryFK != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>PayHistoryFK: </th><td>" + StaffLoanRepmt.PayHistoryFK.Value.ToString("#,##0") + "</td></tr>";
                bodyText += "<tr><th style='width:150px;text-align:left;'>PayItemFK: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.PayItemFK) + "</td></tr>";
                if (StaffLoanRepmt.SysRef != null) bodyText += "<tr><th valign='top' style='width:150px;text-align:left;'>SysRef: </th><td>" + HttpUtility.HtmlEncode(StaffLoanRepmt.SysRef) + "</td></tr>";
                var toAddress = adminEmail;
                var fromAddress = await CommonBusinessLogic.GetUserEmail();
                // Unlike the loan-request mail, this body has no processing-step or attachment
                // sections; it contains only the repayment's own fields.
                await SendMail(toAddress, fromAddress, "", "", bodyText, "ERP - " + clientName.ToUpper() + ": Staff Loan Repmt", true, "", Array.Empty<string>());
                toAddress = null;
                fromAddress = null;
                bodyText = null;
            }

            // As in the request overload, the SMS depends only on whether a phone number was
            // returned, not on whether an email was sent.
            if (adminPhoneNo != "")
            {
                var smsBodyText = "A new ERP Staff Loan Repmt record was recorded on " + clientName + ".";
                await Utils.SendSMS(adminPhoneNo, smsBodyText, "", "appmms", "", "");
            }
        }
    }
}
