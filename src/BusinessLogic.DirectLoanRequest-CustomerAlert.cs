/*
 * Builds and sends notification emails and text messages after direct loan requests, loan
 * repayments, their attachments, customer entry attachments and customer alerts are created,
 * edited or deleted. Each method follows the same path. It asks Utils.GetEmailSmsAddress for the
 * email and SMS recipients configured for the record's table and entry, builds an HTML body from
 * the record's fields, and sends it through Utils.SendMail with the current user's email. If an
 * SMS recipient was returned, it then sends a short text through Utils.SendSMS. Attachment
 * variants also pass physical file paths of the record's attachments to the mail call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using ErpWeb.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Converters;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the create, edit or delete notice for a loan request. The caller must pass a
        /// request whose customer navigation is loaded, because the body reads customer names
        /// through it without a null check.
        /// </summary>
        public async Task DirectLoanRequest_SMSEmail(DirectLoanRequest DirectLoanRequest, Utils.CrudAction CrudAction)
        {
            try
            {
                // The client name is reused in the mail call and, uppercased, inside the SMS text.
                string curClient = Utils.GetClientName();
                string EmailAddress = "";
                string SMSAddress = "";

                (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(DirectLoanRequest._TableName, DirectLoanRequest.EntryID, EmailAddress, SMSAddress);

                // An empty string means no email recipient is configured for this table and entry,
                // so the email is skipped. The SMS check further down is independent, so a record
                // can get an SMS without an email, or the reverse.
                if (EmailAddress != "")
                {
                    string subject = "TEST ... ";
                    if (CrudAction == Utils.CrudAction.Create)
                        subject = "A NEW&nbsp;DIRECT&nbsp;LOAN REQUEST HAS BEEN CREATED";
                    if (CrudAction == Utils.CrudAction.Edit)
                        subject = "A&nbsp;DIRECT LOAN REQUEST HAS BEEN EDITED";
                    if (CrudAction == Utils.CrudAction.Delete)
                        subject = "A&nbsp;DIRECT LOAN REQUEST HAS BEEN DELETED";


                    // The body is a run of HTML fragments, each ending in <br/>; the leading
                    // newline only affects the raw text, not how the HTML renders.
                    string msg = "\n" + "EntryID: " + DirectLoanRequest.EntryID.ToString() + "<br/>";

                    // Exactly one "by" line is added for Create, Edit or Delete, and none for any
                    // other CrudAction. A delete reports UpdatedBy, since the record has no
                    // separate deleter field.
                    if (CrudAction == Utils.CrudAction.Create)
                        msg += "Created By: " + DirectLoanRequest.CreatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Edit)
                        msg += "Updated By: " + DirectLoanRequest.UpdatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Delete)
                        msg += "Deleted By: " + DirectLoanRequest.UpdatedBy.ToString() + "<br/>";

                    // A customer can add a corporate line, a non-corporate line, both or neither,
                    // depending on which foreign keys hold values. Each name is read from the
                    // matching navigation property, which must be loaded when its key is set.
                    if (DirectLoanRequest.CustomerCustomerFK.CorporateFK.HasValue)
                        msg += "Customer Corporate: " + DirectLoanRequest.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";

                    if (DirectLoanRequest.CustomerCustomerFK.NoncorporateFK.HasValue)
                        msg += "Customer Non-corporate: " + DirectLoanRequest.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";

                    // Prints the loan type key value itself, not a looked-up description.
                    msg += "Loan Type: " + DirectLoanRequest.LoanTypeFK.ToString() + "<br/>";
                    // The requested amount always appears; the granted amount only appears once it
                    // has a value, so a pending request shows one amount line.
                    msg += "Amount Requested: " + DirectLoanRequest.AmountRequested.ToString(DisplayFormat.CurrencyFormat) + "<br/>";

                    if (DirectLoanRequest.AmountGranted.HasValue)
                        msg += "Amount Granted: " + DirectLoanRequest.AmountGranted.Value.ToString(DisplayFormat.CurrencyFormat) + "<br/>";

                    // The status is printed with ToString here, while the SMS below uses
                    // GetDisplayName on the same value, so the two messages can word the status
                    // differently.
                    msg += "Status: " + DirectLoanRequest.LoanRequestStatusesFK.ToString() + "<br/>";

                    // Dates use the "dd MMM yyyy" pattern, giving a two-digit day, abbreviated
                    // month name and four-digit year under the current culture.
                    if (DirectLoanRequest.DateDeclined.HasValue)
                        msg += "Date Declined: " + DirectLoanRequest.DateDeclined.Value.ToString("dd MMM yyyy") + "<br/>";

                    // Only null is filtered, so an empty Notes or SysRef still prints its label
                    // with nothing after it.
                    if (DirectLoanRequest.Notes != null)
                        msg += "Notes: " + DirectLoanRequest.Notes + "<br/>";

                    if (DirectLoanRequest.SysRef != null)
                        msg += "Sys Ref: " + DirectLoanRequest.SysRef + "<br/>";

                    string toEmailAddress = EmailAddress;
                    // The current user's email is fetched only after the body is built, and only
                    // when an email will actually be sent.
                    string userEmail = await CommonBusinessLogic.GetUserEmail();

                    await Utils.SendMail(toEmailAddress, userEmail, "", "",
                         msg, "" + curClient.ToUpper() + " ERP - Notification",
                         true, "");

                    toEmailAddress = null;
                    userEmail = null;

                    msg = null;
                }

                // The SMS text depends on the action and status. For a Create whose status display
                // name is "Approved", it reads "A new direct loan request has been approved in
                // <CLIENT>'s system." Any other action drops "new".
                if (SMSAddress != "")
                {
                    //Send SMS
                    await Utils.SendSMS(SMSAddress,
                    "A" + ((CrudAction == Utils.CrudAction.Create) ? " new " : " ") + "direct loan request has been " + DirectLoanRequest.LoanRequestStatusesFK.GetDisplayName().ToLower() +
                     " in " + curClient.ToUpper() + "'s system.",
                     "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the notice for a loan repayment. It has no try block, so any failure in the
        /// address lookup or the sends goes straight to the caller.
        /// </summary>
        public async Task DirectLoanRepayment_SMSEmail(DirectLoanRepayment DirectLoanRepayment, Utils.CrudAction CrudAction)
        {
            string curClient = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(DirectLoanRepayment._TableName, DirectLoanRepayment.EntryID, EmailAddress, SMSAddress);

            // Skipped when the lookup returns no email recipient, the same rule the request
            // variant uses.
            if (EmailAddress != "")
            {
                string subject = "TEST ... ";
                if (CrudAction == Utils.CrudAction.Create)
                    subject = "A NEW&nbsp;DIRECT&nbsp;LOAN REPAYMENT HAS BEEN CREATED";
                if (CrudAction == Utils.CrudAction.Edit)
                    subject = "A&nbsp;DIRECT LOAN REPAYMENT HAS BEEN EDITED";
                if (CrudAction == Utils.CrudAction.Delete)
                    subject = "A&nbsp;DIRECT LOAN REPAYMENT HAS BEEN DELETED";


                string msg = "\n" + "EntryID: " + DirectLoanRepayment.EntryID.ToString() + "<br/>";

                if (CrudAction == Utils.CrudAction.Create)
                    msg += "Created By: " + DirectLoanRepayment.CreatedBy.ToString() + "<br/>";

                if (CrudAction == Utils.CrudAction.Edit)
                    msg += "Updated By: " + DirectLoanRepayment.UpdatedBy.ToString() + "<br/>";

                if (CrudAction == Utils.CrudAction.Delete)
                    msg += "Deleted By: " + DirectLoanRepayment.UpdatedBy.ToString() + "<br/>";


                // The repayment shows the foreign key values of its loan request and ICE check as
                // stored, not details fetched from those records.
                msg += "Loan Request: " + DirectLoanRepayment.DirectLoanRequestFK.ToString() + "<br/>";

                msg += "ICE Check: " + DirectLoanRepayment.IceCheckFK.ToString() + "<br/>";
                // The two flags print as "True" or "False", so a repayment that covers both
                // principal and interest shows True on both lines.
                msg += "Principal: " + DirectLoanRepayment.IsPrincipalRepayment.ToString() + "<br/>";
                msg += "Interest: " + DirectLoanRepayment.IsInterestRepayment.ToString() + "<br/>";

                if (DirectLoanRepayment.Notes != null)
                    msg += "Notes: " + DirectLoanRepayment.Notes + "<br/>";

                if (DirectLoanRepayment.SysRef != null)
                    msg += "Sys Ref: " + DirectLoanRepayment.SysRef + "<br/>";

                string toEmailAddress = EmailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toEmailAddress, userEmail, "", "",
                     msg, "" + curClient.ToUpper() + " ERP - Notification",
                     true, "");

                toEmailAddress = null;
                userEmail = null;

                msg = null;
            }

            // The SMS text is fixed and uses the client name as returned, without uppercasing,
            // unlike the loan request texts.
            if (SMSAddress != "")
            {
                //Send SMS
                await Utils.SendSMS(SMSAddress,
                "A direct loan repayment has been captured in " + curClient + "'s system.",
                 "", "", "", "");
            }
        }

        /// <summary>
        /// Sends the notice for a loan request's salary documents and attaches their files.
        /// EntryIDString selects which attachment files go out: "0" selects all, any other value
        /// selects the one attachment whose EntryID matches.
        /// </summary>
        public async Task DirectLoanRequestAttachmentSalary_SMSEmail(DirectLoanRequest DirectLoanRequest, Utils.CrudAction CrudAction, string EntryIDString, bool submitOnlyEmail)
        {
            try
            {
                string curClient = Utils.GetClientName();
                string EmailAddress = "";
                string SMSAddress = "";

                (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(DirectLoanRequest._TableName, DirectLoanRequest.EntryID, EmailAddress, SMSAddress);

                if (EmailAddress != "")
                {
                    string subject = "TEST ... ";
                    if (CrudAction == Utils.CrudAction.Create)
                        subject = "A NEW&nbsp;DIRECT&nbsp;LOAN REQUEST'S ATTACHMENTS HAVE BEEN ADDED";
                    if (CrudAction == Utils.CrudAction.Edit)
                        subject = "A&nbsp;DIRECT&nbsp;LOAN REQUEST'S ATTACHMENTS HAVE BEEN REPLACED";
                    if (CrudAction == Utils.CrudAction.Delete)
                        subject = "A&nbsp;DIRECT&nbsp;LOAN REQUEST'S ATTACHMENTS HAVE BEEN REMOVED";

                    if (submitOnlyEmail)
                        subject = "W-2 & PAYSLIP FOR A DIRECT&nbsp;LOAN REQUEST HAS BEEN SUBMITTED";

                    // The attachment collection is used twice: once loaded into a list to test
                    // which document types exist, and once filtered to build the file list for the
                    // mail.
                    var DirectLoanRequestAttachments = DirectLoanRequest.DirectLoanRequestAttachments;
                    ICollection<DirectLoanRequestAttachment> DirAttachements = await DirectLoanRequestAttachments.ToListAsync(); ;

                    // The type checks are exact, case-sensitive matches against the codes "W2" and
                    // "PAYSLIP". They look at all of the request's attachments, not only the one
                    // picked by EntryIDString.
                    bool hasW2Attachment = (DirAttachements.Where(x => x.AttachmentTypeFK == "W2").FirstOrDefault() != null);
                    bool hasPaySlipAttachment = (DirAttachements.Where(x => x.AttachmentTypeFK == "PAYSLIP").FirstOrDefault() != null);

                    string msg = "\n" + "EntryID: " + DirectLoanRequest.EntryID.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Create)
                        msg += "Created By: " + DirectLoanRequest.CreatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Edit)
                        msg += "Updated By: " + DirectLoanRequest.UpdatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Delete)
                        msg += "Deleted By: " + DirectLoanRequest.UpdatedBy.ToString() + "<br/>";


                    if (DirectLoanRequest.CustomerCustomerFK.CorporateFK.HasValue)
                        msg += "Customer Corporate: " + DirectLoanRequest.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";

                    if (DirectLoanRequest.CustomerCustomerFK.NoncorporateFK.HasValue)
                        msg += "Customer Non-corporate: " + DirectLoanRequest.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";

                    // Only SALARY loans get the document sentence. With both types present and
                    // entry 12 it starts "W-2 & Pay-Slip for direct loan request Entry ID: 12".
                    // With only a payslip it starts "Pay-Slip for…". With neither it starts with "
                    // for…". A Delete adds " have been removed from the request.".
                    if (DirectLoanRequest.LoanTypeFK == "SALARY")
                        msg += (hasW2Attachment ? "W-2" : "") + ((hasW2Attachment && hasPaySlipAttachment) ? " & " : "") + (hasPaySlipAttachment ? "Pay-Slip" : "") + " for direct loan request Entry ID: " + DirectLoanRequest.EntryID.ToString() + (CrudAction == Utils.CrudAction.Delete ? " have been removed from the request." : "") +
                                " <br/> Direct Loan Request Entry ID: " + DirectLoanRequest.EntryID.ToString() + "<br/>";

                    if (DirectLoanRequest.Notes != null)
                        msg += "Notes: " + DirectLoanRequest.Notes + "<br/>";

                    if (DirectLoanRequest.SysRef != null)
                        msg += "Sys Ref: " + DirectLoanRequest.SysRef + "<br/>";

                    string toEmailAddress = EmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();

                    // ToArray runs the filter and MapPath right away, while EntryIDString and the
                    // request context are still available. Each AttachmentURL is app-relative, so
                    // "~" is prefixed before it is mapped to a server path. A value matching no
                    // attachment sends the mail with an empty file list.
                    await Utils.SendMail(toEmailAddress, userEmail, "", "",
                         msg, "" + curClient.ToUpper() + " ERP - Notification", true, "",
                         DirectLoanRequestAttachments.Where(x => x.EntryID.ToString() == EntryIDString || EntryIDString == "0").Select(x => System.Web.HttpContext.Current.Server.MapPath("~" + x.AttachmentURL)).ToArray()
                         );

                    toEmailAddress = null;
                    userEmail = null;
                    EntryIDString = null;

                    msg = null;
                }

                // The SMS text is the same for every action and does not depend on which document
                // types were found.
                if (SMSAddress != "")
                {
                    //Send SMS                 
                    await Utils.SendSMS(SMSAddress,
                   "W2 or Pay-Slip successfully submitted to " + curClient.ToUpper() + "'s systems.",
                   "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Works like the salary variant but also checks for an "LOI" attachment type. It uses a
        /// more general subject flag and a shorter SMS when the loan is not a salary loan.
        /// </summary>
        public async Task DirectLoanRequestAttachment_SMSEmail(DirectLoanRequest DirectLoanRequest, Utils.CrudAction CrudAction, string EntryIDString, bool submitOnlyEmail)
        {
            try
            {
                string curClient = Utils.GetClientName();
                string EmailAddress = "";
                string SMSAddress = "";

                (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(DirectLoanRequest._TableName, DirectLoanRequest.EntryID, EmailAddress, SMSAddress);

                if (EmailAddress != "")
                {
                    string subject = "TEST ... ";
                    if (CrudAction == Utils.CrudAction.Create)
                        subject = "A NEW&nbsp;DIRECT&nbsp;LOAN REQUEST'S ATTACHMENTS HAVE BEEN ADDED";
                    if (CrudAction == Utils.CrudAction.Edit)
                        subject = "A&nbsp;DIRECT&nbsp;LOAN REQUEST'S ATTACHMENTS HAVE BEEN REPLACED";
                    if (CrudAction == Utils.CrudAction.Delete)
                        subject = "A&nbsp;DIRECT&nbsp;LOAN REQUEST'S ATTACHMENTS HAVE BEEN REMOVED";

                    if (submitOnlyEmail)
                        subject = "DOCUMENT(S) FOR A DIRECT&nbsp;LOAN REQUEST HAS BEEN SUBMITTED";

                    var DirectLoanRequestAttachments = DirectLoanRequest.DirectLoanRequestAttachments;

                    string msg = "\n" + "EntryID: " + DirectLoanRequest.EntryID.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Create)
                        msg += "Created By: " + DirectLoanRequest.CreatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Edit)
                        msg += "Updated By: " + DirectLoanRequest.UpdatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Delete)
                        msg += "Deleted By: " + DirectLoanRequest.UpdatedBy.ToString() + "<br/>";


                    if (DirectLoanRequest.CustomerCustomerFK.CorporateFK.HasValue)
                        msg += "Customer Corporate: " + DirectLoanRequest.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";

                    if (DirectLoanRequest.CustomerCustomerFK.NoncorporateFK.HasValue)
                        msg += "Customer Non-corporate: " + DirectLoanRequest.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";

                    // Loading the list here, after the customer lines, doesn't change the result.
                    // The list only feeds the three type checks below.
                    ICollection<DirectLoanRequestAttachment> DirAttachements = await DirectLoanRequestAttachments.ToListAsync();

                    bool hasW2Attachment = (DirAttachements.Where(x => x.AttachmentTypeFK == "W2").FirstOrDefault() != null);
                    bool hasPaySlipAttachment = (DirAttachements.Where(x => x.AttachmentTypeFK == "PAYSLIP").FirstOrDefault() != null);
                    // The LOI flag only affects the sentence for SALARY loans. For other loan
                    // types the body has no document summary line at all.
                    bool hasLetterOfIntentionAttachment = (DirAttachements.Where(x => x.AttachmentTypeFK == "LOI").FirstOrDefault() != null);

                    // The LOI text is appended right after the W-2 and Pay-Slip parts, followed by
                    // " Documents for direct loan request Entry ID: " and the entry number.
                    if (DirectLoanRequest.LoanTypeFK == "SALARY")
                        msg += (hasW2Attachment ? "W-2" : "") + ((hasW2Attachment && hasPaySlipAttachment) ? " & " : "") + (hasPaySlipAttachment ? "Pay-Slip" : "")
                            + (hasLetterOfIntentionAttachment ? "LOI" : "") + " Documents for direct loan request Entry ID: " +
                            DirectLoanRequest.EntryID.ToString() +
                            (CrudAction == Utils.CrudAction.Delete ? " have been removed from the request." : "") + " <br/> Direct Loan Request Entry ID: "
                            + DirectLoanRequest.EntryID.ToString() + "<br/>";

                    if (DirectLoanRequest.Notes != null)
                        msg += "Notes: " + DirectLoanRequest.Notes + "<br/>";

                    if (DirectLoanRequest.SysRef != null)
                        msg += "Sys Ref: " + DirectLoanRequest.SysRef + "<br/>";

                    string toEmailAddress = EmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();

                    // Uses the same rule as the salary variant: "0" sends every attachment file,
                    // and any other value sends only the attachment with that EntryID.
                    await Utils.SendMail(toEmailAddress, userEmail, "", "",
                         msg, "" + curClient.ToUpper() + " ERP - Notification", true, "",
                         DirectLoanRequestAttachments.Where(x => x.EntryID.ToString() == EntryIDString || EntryIDString == "0").Select(x => System.Web.HttpContext.Current.Server.MapPath("~" + x.AttachmentURL)).ToArray()
                         );

                    toEmailAddress = null;
                    userEmail = null;
                    EntryIDString = null;

                    msg = null;
                }
                // The SMS names the documents by loan type: SALARY gives "W2 or Pay-Slip", and any
                // other type gives "Docs". The entry number is appended straight after "'s
                // systems".
                if (SMSAddress != "")
                {
                    //Send SMS
                    await Utils.SendSMS(SMSAddress,
                    ((DirectLoanRequest.LoanTypeFK == "SALARY") ? "W2 or Pay-Slip" :
                       "Docs") + " successfully submitted to " + curClient.ToUpper() + "'s systems" +
                    DirectLoanRequest.EntryID.ToString(),
                     "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the attachment notice for a loan repayment, with files selected by EntryIDString
        /// the same way as the loan request variants.
        /// </summary>
        public async Task DirectLoanRepaymentAttachment_SMSEmail(DirectLoanRepayment DirectLoanRepayment, Utils.CrudAction CrudAction, string EntryIDString)
        {
            try
            {
                string curClient = Utils.GetClientName();
                string EmailAddress = "";
                string SMSAddress = "";

                (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(DirectLoanRepayment._TableName, DirectLoanRepayment.EntryID, EmailAddress, SMSAddress);

                if (EmailAddress != "")
                {
                    string subject = "TEST ... ";
                    if (CrudAction == Utils.CrudAction.Create)
                        subject = "A NEW&nbsp;DIRECT&nbsp;LOAN REPAYMENT'S ATTACHMENTS HAVE BEEN ADDED";
                    if (CrudAction == Utils.CrudAction.Edit)
                        subject = "A&nbsp;DIRECT&nbsp;LOAN REPAYMENT'S ATTACHMENTS HAVE BEEN REPLACED";
                    if (CrudAction == Utils.CrudAction.Delete)
                        subject = "A&nbsp;DIRECT&nbsp;LOAN REPAYMENT'S ATTACHMENTS HAVE BEEN REMOVED";

                    var DirectLoanRepaymentAttachments = DirectLoanRepayment.DirectLoanRepaymentAttachments;

                    string msg = "\n" + "EntryID: " + DirectLoanRepayment.EntryID.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Create)
                        msg += "Created By: " + DirectLoanRepayment.CreatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Edit)
                        msg += "Updated By: " + DirectLoanRepayment.UpdatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Delete)
                        msg += "Deleted By: " + DirectLoanRepayment.UpdatedBy.ToString() + "<br/>";


                    // Unlike the repayment notice itself, this body leaves out the ICE check and
                    // principal or interest flags. It only names the loan request key.
                    msg += "Loan Request: " + DirectLoanRepayment.DirectLoanRequestFK.ToString() + "<br/>";

                    if (DirectLoanRepayment.Notes != null)
                        msg += "Notes: " + DirectLoanRepayment.Notes + "<br/>";

                    if (DirectLoanRepayment.SysRef != null)
                        msg += "Sys Ref: " + DirectLoanRepayment.SysRef + "<br/>";

                    string toEmailAddress = EmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();

                    // Each selected AttachmentURL is mapped to a server path under the application
                    // root; "0" selects every attachment of the repayment.
                    await Utils.SendMail(toEmailAddress, userEmail, "", "",
                         msg, "" + curClient.ToUpper() + " ERP - Notification", true, "",
                         DirectLoanRepaymentAttachments.Where(x => x.EntryID.ToString() == EntryIDString || EntryIDString == "0").Select(x => System.Web.HttpContext.Current.Server.MapPath("~" + x.AttachmentURL)).ToArray()
                         );

                    toEmailAddress = null;
                    userEmail = null;
                    EntryIDString = null;

                    msg = null;
                }

                if (SMSAddress != "")
                {
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the attachment notice for a customer entry and attaches the selected files. The
        /// SMS wording depends on the action.
        /// </summary>
        public async Task CustomerEntryAttachment_SMSEmail(CustomerEntry CustomerEntry, Utils.CrudAction CrudAction, string EntryIDString)
        {
            try
            {
                string curClient = Utils.GetClientName();
                string EmailAddress = "";
                string SMSAddress = "";

                (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(CustomerEntry._TableName, CustomerEntry.EntryID, EmailAddress, SMSAddress);

                if (EmailAddress != "")
                {
                    string subject = "TEST ... ";
                    if (CrudAction == Utils.CrudAction.Create)
                        subject = "A NEW&nbsp;CUSTOMER ENTRY'S ATTACHMENTS HAVE BEEN ADDED";
                    if (CrudAction == Utils.CrudAction.Edit)
                        subject = "A&nbsp;CUSTOMER&nbsp;ENTRY'S ATTACHMENTS HAVE BEEN REPLACED";
                    if (CrudAction == Utils.CrudAction.Delete)
                        subject = "A&nbsp;CUSTOMER&nbsp;ENTRY'S ATTACHMENTS HAVE BEEN REMOVED";

                    var CustomerEntryAttachments = CustomerEntry.CustomerEntryAttachments;

                    // The body only carries the entry ID, the user line, notes and system
                    // reference; no customer name lines are read from this record.
                    string msg = "\n" + "EntryID: " + CustomerEntry.EntryID.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Create)
                        msg += "Created By: " + CustomerEntry.CreatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Edit)
                        msg += "Updated By: " + CustomerEntry.UpdatedBy.ToString() + "<br/>";

                    if (CrudAction == Utils.CrudAction.Delete)
                        msg += "Deleted By: " + CustomerEntry.UpdatedBy.ToString() + "<br/>";


                    if (CustomerEntry.Notes != null)
                        msg += "Notes: " + CustomerEntry.Notes + "<br/>";

                    if (CustomerEntry.SysRef != null)
                        msg += "Sys Ref: " + CustomerEntry.SysRef + "<br/>";

                    string toEmailAddress = EmailAddress;
                    string userEmail = await CommonBusinessLogic.GetUserEmail();

                    // Files are chosen by the same rule: EntryIDString "0" sends all of the
                    // entry's attachments, and any other value sends only the matching one.
                    await Utils.SendMail(toEmailAddress, userEmail, "", "",
                         msg, "" + curClient.ToUpper() + " ERP - Notification", true, "",
                         CustomerEntryAttachments.Where(x => x.EntryID.ToString() == EntryIDString || EntryIDString == "0").Select(x => System.Web.HttpContext.Current.Server.MapPath("~" + x.AttachmentURL)).ToArray()
                         );

                    toEmailAddress = null;
                    userEmail = null;
                    EntryIDString = null;

                    msg = null;
                }

                // For Create and entry 8 the SMS reads "Document(s) for customer maintenance  for
                // Entry ID: 8 have been added to the entry. Customer Entry ID: 8 in <client>'s
                // system successfully.". Edit gives " have been replaced.", and Delete, or any
                // other action, gives " have been removed." before the closing words.
                if (SMSAddress != "")
                {
                    //Send SMS
                    await Utils.SendSMS(SMSAddress,
                    "Document(s) for customer maintenance " + 
                        ((CrudAction == Utils.CrudAction.Create) ?
                        " for Entry ID: " + CustomerEntry.EntryID.ToString() + " have been added to the entry. Customer Entry ID: " +
                        CustomerEntry.EntryID.ToString()
                        :
                        (CrudAction == Utils.CrudAction.Edit ? " have been replaced." : " have been removed.")) +
                    " in " + curClient + "'s system successfully.",
                     "", "", "", "");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the notice for a customer alert. Like the repayment notice, it has no try block,
        /// so lookup or send failures reach the caller unchanged.
        /// </summary>
        public async Task CustomerAlert_SMSEmail(CustomerAlert CustomerAlert, Utils.CrudAction CrudAction)
        {
            string curClient = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(CustomerAlert._TableName, CustomerAlert.EntryID, EmailAddress, SMSAddress);

            if (EmailAddress != "")
            {
                string subject = "TEST ... ";
                if (CrudAction == Utils.CrudAction.Create)
                    subject = "A NEW&nbsp;CUSTOMER ALERT HAS BEEN CREATED";
                if (CrudAction == Utils.CrudAction.Edit)
                    subject = "A&nbsp;CUSTOMER ALERT HAS BEEN EDITED";
                if (CrudAction == Utils.CrudAction.Delete)
                    subject = "A&nbsp;CUSTOMER ALERT HAS BEEN DELETED";


                string msg = "\n" + "EntryID: " + CustomerAlert.EntryID.ToString() + "<br/>";

                if (CrudAction == Utils.CrudAction.Create)
                    msg += "Created By: " + CustomerAlert.CreatedBy.ToString() + "<br/>";

                if (CrudAction == Utils.CrudAction.Edit)
                    msg += "Updated By: " + CustomerAlert.UpdatedBy.ToString() + "<br/>";

                if (CrudAction == Utils.CrudAction.Delete)
                    msg += "Deleted By: " + CustomerAlert.UpdatedBy.ToString() + "<br/>";

                // Both customer lines depend on which foreign key holds a value and read the name
                // through navigation properties, which must be loaded when the key is set.
                if (CustomerAlert.CustomerCustomerFK.CorporateFK.HasValue)
                    msg += "Customer Corporate: " + CustomerAlert.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";

                if (CustomerAlert.CustomerCustomerFK.NoncorporateFK.HasValue)
                    msg += "Customer Corporate: " + CustomerAlert.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";

                // Prints the alert type key as stored, not a description of the type.
                msg += "Alert Type: " + CustomerAlert.AlertTypeFK.ToString() + "<br/>";
                // DateRaised is always printed because it is not nullable. DateCleared only
                // appears once the alert has been cleared.
                msg += "Date Raised: " + CustomerAlert.DateRaised.ToString("dd MMM yyyy") + "<br/>";

                if (CustomerAlert.DateCleared.HasValue)
                    msg += "Date Cleared: " + CustomerAlert.DateCleared.Value.ToString("dd MMM yyyy") + "<br/>";

                // AlertDetails is shown under the label "Details" and is skipped only when null.
                if (CustomerAlert.AlertDetails != null)
                    msg += "Details: " + CustomerAlert.AlertDetails + "<br/>";

                if (CustomerAlert.SysRef != null)
                    msg += "Sys Ref: " + CustomerAlert.SysRef + "<br/>";

                string toEmailAddress = EmailAddress;
                string userEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(toEmailAddress, userEmail, "", "",
                     msg, "" + curClient.ToUpper() + " ERP - Notification",
                     true, "");

                toEmailAddress = null;
                userEmail = null;

                msg = null;
            }

            // The SMS text is fixed for every action and uses the client name without uppercasing.
            if (SMSAddress != "")
            {
                //Send SMS
                await Utils.SendSMS(SMSAddress,
                "A Customer Alert has been captured in " + curClient + "'s system.",
                 "", "", "", "");
            }
        }
    }
}
