/*
 * Sends email and SMS notices after case-filing, hearing, outcome, sitting, schedule, summons,
 * attachment and filing-type records are posted, with each overload taking the record and the CRUD
 * action. Every NotifyAfterPost gets the client name and asks Utils.GetEmailSmsAddress for the
 * addresses tied to the record's table name and EntryID. It then builds an HTML body from the
 * record's fields and mails it when an email address came back, and sends a short fixed SMS when a
 * number came back. The two channels are checked separately, so a record can produce either, both
 * or neither. The NotifyBeforePost overloads do nothing, and the attachment overload hands its
 * email to the CaseFiling overload for the parent filing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    { 
        #region Sheriffs
        /// <summary>
        /// Mails a hearing summary and texts a fixed notice. The action picks the audit line:
        /// Create shows CreatedBy, Edit shows UpdatedBy, Delete shows UpdatedBy under a Deleted By
        /// label, and any other action adds no audit line at all.
        /// </summary>
        public static async Task NotifyAfterPost(CaseHearing caseHearing, CrudAction crudAction)
        {
            // Both addresses start empty and are passed in to GetEmailSmsAddress. The returned
            // tuple overwrites them, and an empty result is what switches a channel off below.
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(caseHearing.TableName,
                caseHearing.EntryID, emailAddress, smsNumber);
            // The email block runs whenever the returned address is anything other than the exact
            // empty string.
            if (emailAddress != "")
            {
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>";
                // EntryID is a number appended unencoded, while every free-text field below goes
                // through HtmlEncode so that markup in user data cannot alter the body.
                body += @"<b>EntryID: </b> " + caseHearing.EntryID +
                    "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(caseHearing.CreatedBy) +
                        "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(caseHearing.UpdatedBy) +
                        "<br/>";
                // Delete reads UpdatedBy, the same field Edit uses, and differs only in its label.
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(caseHearing.UpdatedBy) +
                        "<br/>";
                body += @"<b>Case Filing: </b> " + HttpUtility.HtmlEncode(caseHearing.CaseFilingName) +
                    "<br/>";
                body += @"<b>Destination Name: </b> " +
                    HttpUtility.HtmlEncode(caseHearing.DestinationName) + "<br/>";
                // HearingDate is called without .Value, so it is always present and always
                // printed. The "d-MMM-yyyy" format gives the day without a leading zero, the
                // culture's abbreviated month name and a four-digit year.
                body += @"<b>Heard Date: </b> " +
                    caseHearing.HearingDate.ToString("d-MMM-yyyy") +
                    "<br/>";
                // Optional lines appear only when their value is set, so an unadjourned hearing
                // mail simply has no adjournment line.
                if (caseHearing.DateAdjournTo.HasValue)
                    body += @"<b>Date Adjourned to: </b> " +
                        caseHearing.DateAdjournTo.Value.ToString("d-MMM-yyyy") +
                        "<br/>";
                // Only a null Reason is left out. An empty Reason still writes the label with
                // nothing after it.
                if (caseHearing.Reason != null)
                    body += @"<b>Reason: </b> " + HttpUtility.HtmlEncode(caseHearing.Reason) +
                        "<br/>";
                // The subject joins a fixed prefix, the upper-cased client name and the EntryID
                // after "ADT", so EntryID 42 ends the subject in ": ADT42". The sender is read
                // from the DefaultFromEmail appSettings entry on every call.
                await ErpWeb.Services.MyCode.Utils.SendEmail(emailAddress,
                    "CASE FILING HEARING " +
                    clientName.ToUpper() + ": ADT" +
                    caseHearing.EntryID, body, true, "",
                    System.Configuration.ConfigurationManager
                        .AppSettings["DefaultFromEmail"]);
            }
            // The SMS carries only the fixed label and the client name, with no record details. It
            // is sent after the email call has completed.
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING HEARING " + clientName);
            }
        }
        /// <summary>
        /// Builds the outcome mail as two strings: body holds the field lines and table holds an
        /// HTML file table. They are sent joined as body + table. When includeFiles is true, file
        /// rows come from the outcome's related file records.
        /// </summary>
        public static async Task NotifyAfterPost(
            CaseOutcome caseOutcome, CrudAction crudAction, string filesJson = "",
            bool includeFiles = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(caseOutcome.TableName,
                caseOutcome.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                // table opens with its header row here and is closed after the file step in every
                // case. Even with includeFiles false, the mail therefore ends in an empty table
                // showing only the # and File URL headings.
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>",
                    table = " <html><body><table class='table'> <thead> " +
                    " <tr> <th scope='col'>#</th> " +
                    " <th>File URL</th></tr></thead><tbody>"; ;
                body += @"<b>EntryID: </b> " + caseOutcome.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(caseOutcome.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(caseOutcome.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(caseOutcome.UpdatedBy) + "<br/>";
                body += @"<b>Case Filing: </b> " + HttpUtility.HtmlEncode(caseOutcome.CaseFilingName) + "<br/>";
                body += @"<b>Case Hearing: </b> " + HttpUtility.HtmlEncode(caseOutcome.CaseHearingName) + "<br/>";
                body += @"<b>Judgement: </b> " + HttpUtility.HtmlEncode(caseOutcome.Judgement) + "<br/>";
                body += @"<b>WaysOfDispute Resolution: </b> " +
                    HttpUtility.HtmlEncode(caseOutcome.WaysOfDisputeResolution) + "<br/>";
                body += @"<b>Sier: </b> " + HttpUtility.HtmlEncode(caseOutcome.Sier) + "<br/>";
                body += @"<b>Outcome by Sier: </b> " +
                    HttpUtility.HtmlEncode(caseOutcome.OutcomeBySier) + "<br/>";
                // ExecutionIssuedDate is nullable, and its line is omitted when it holds no value.
                if (caseOutcome.ExecutionIssuedDate != null)
                    body += @"<b>Execution Issued Date: </b> " +
                        caseOutcome.ExecutionIssuedDate.Value
                            .ToString("d-MMM-yyyy") + "<br/>";
                // Unlike the optional fields above, Other is always written. A null value leaves
                // the label with an empty text after it.
                body += @"<b>Other: </b> " + HttpUtility.HtmlEncode(caseOutcome.Other) + "<br/>";
                if (includeFiles)
                {
                    // The related file records are fetched only when files were requested, so an
                    // outcome mail without files makes no extra query.
                    List<CaseOutcomeFile> outcomeFiles = await caseOutcome
                        .APIGetGCaseOutcomeFileCaseOutcomeFKs("");

                    if (outcomeFiles.Any())
                    {
                        // rowNumber rises only after a row is written, so skipped entries leave no
                        // gaps. With three files where the second lacks File8, the rows are
                        // numbered 1 and 2.
                        int rowNumber = 1;
                        // ToList iterates over a copied list rather than the fetched one.
                        foreach (CaseOutcomeFile outcomeFile in outcomeFiles.ToList())
                        {
                            if (outcomeFile == null || (outcomeFile.File8 == null))
                            {
                                continue;
                            }
                            // Only File8's URL is shown. It is HTML-encoded as plain cell text,
                            // not as a link.
                            table += "<tr> <th scope='row'>" + rowNumber + "</th> <td>" +
                                HttpUtility.HtmlEncode(outcomeFile.File8.URL) + "</td> </tr>";   
                            rowNumber++;
                        }
                    }

                }
                // The closing tags are appended whether or not any rows were added, which keeps
                // the table markup balanced.
                table += "</tbody> </table>  </body> </html>";
                await ErpWeb.Services.MyCode.Utils.SendEmail(emailAddress,
                    "CASE FILING OUTCOME " +
                    clientName.ToUpper() + ": ADT" + caseOutcome.EntryID, body + table, true, "",
                    System.Configuration.ConfigurationManager
                        .AppSettings["DefaultFromEmail"]);
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING OUTCOME " + clientName);
            }
        }
        /// <summary>
        /// Mails a CBT sitting summary. Its subject and SMS use the ATTACHMENT label, and the audit
        /// line follows the same action rules as the hearing overload.
        /// </summary>
        public static async Task NotifyAfterPost(CbtSitting cbtSitting,
            CrudAction crudAction)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(cbtSitting.TableName,
                cbtSitting.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>";
                body += @"<b>EntryID: </b> " + cbtSitting.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(cbtSitting.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(cbtSitting.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(cbtSitting.UpdatedBy) + "<br/>";
                body += @"<b>Case Filing: </b> " + HttpUtility.HtmlEncode(cbtSitting.CaseFilingName) + "<br/>";
                // CbtNumber is nullable and printed in its default numeric form only when present.
                if (cbtSitting.CbtNumber.HasValue)
                    body += @"<b>CBT Number: </b> " + cbtSitting.CbtNumber.Value +
                        "<br/>";
                body += @"<b>Chairman: </b> " + HttpUtility.HtmlEncode(cbtSitting.Chairman) + "<br/>";
                body += @"<b>Judges:</b> " + HttpUtility.HtmlEncode(cbtSitting.Judges) + "<br/>";
                // Date is non-nullable and always printed in the same day-month-year format as the
                // other overloads.
                body += @"<b>Date: </b> " + cbtSitting.Date.ToString("d-MMM-yyyy") +
                    "<br/>";
                // The "t" format is the current culture's short time pattern, so the start time's
                // shape depends on the server culture.
                if (cbtSitting.TimeHearingStart.HasValue)
                    body += @"<b>Time Hearing Start: </b> " +
                        cbtSitting.TimeHearingStart.Value
                            .ToString("t") + "<br/>";
                await ErpWeb.Services.MyCode.Utils.SendEmail(emailAddress,
                    "CASE FILING ATTACHMENT " +
                    clientName.ToUpper() + ": ADT" + cbtSitting.EntryID, body, true, "",
                    System.Configuration.ConfigurationManager
                        .AppSettings["DefaultFromEmail"]);
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING ATTACHMENT " + clientName);
            }
        }
        /// <summary>
        /// Mails a hearing-schedule summary. When includeFiles is true, the file rows come from
        /// filesJson parsed into a list of string dictionaries, not from database records.
        /// </summary>
        public static async Task NotifyAfterPost(
            CaseFilingHearingSchedule schedule, CrudAction crudAction,
            string filesJson = "", bool includeFiles = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(schedule.TableName,
                schedule.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>",
                    table = " <html><body><table class='table'> <thead> " +
                    " <tr> <th scope='col'>#</th> " +
                    " <th>File URL</th></tr></thead><tbody>"; ;
                body += @"<b>EntryID: </b> " + schedule.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(schedule.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(schedule.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(schedule.UpdatedBy) + "<br/>";
                body += @"<b>Case Filing : </b> " + HttpUtility.HtmlEncode(schedule.CaseFilingNo) + "<br/>";
                body += @"<b>Case Hearing : </b> " + HttpUtility.HtmlEncode(schedule.CaseHearingNo) + "<br/>";
                // FileClosed is appended in its default string form without encoding.
                body += @"<b>File Closed : </b> " + schedule.FileClosed + "<br/>";
                if (schedule.NextHearingDate.HasValue)
                    body += @"<b>Next Hearing Date : </b> " +
                        schedule.NextHearingDate.Value.ToString("d-MMM-yyyy") +
                        "<br/>";
                // Reason is left out only when null, as in the hearing overload.
                if (schedule.Reason != null)
                    body += @"<b>Reason : </b> " + HttpUtility.HtmlEncode(schedule.Reason) + "<br/>";
                if (includeFiles)
                {
                    int rowNumber = 1;
                    // filesJson is parsed only inside the includeFiles branch, so the JSON is
                    // never read when files are not wanted.
                    List<Dictionary<string, string>> files = MyCode.Utils
                        .ParseJsonData<List<Dictionary<string, string>>>(filesJson);
                    if (files.Any())
                    {
                        foreach (Dictionary<string, string> file in files.ToList())
                        {
                            // An entry is skipped when it is null, lacks the urlDownload key, or
                            // holds only whitespace there. Checking ContainsKey first keeps the
                            // dictionary indexer from throwing KeyNotFoundException on a missing
                            // key.
                            if (file == null || (!file.ContainsKey("urlDownload")
                                || string.IsNullOrWhiteSpace
                                    (file["urlDownload"])))
                            {
                                continue;
                            }
                            // The cell text is taken from the urlDownload of an Attachment built
                            // from the dictionary, HTML-encoded, and numbered only for entries
                            // that passed the check.
                            table += "<tr> <th scope='row'>" +
                                rowNumber + "</th> <td>" + HttpUtility.HtmlEncode(new Attachment(file)
                                    .urlDownload) + "</td> </tr>";
                            rowNumber++;
                        }
                    }

                }
                table += "</tbody> </table>  </body> </html>";
                // The subject puts ProjectRef between the client name and the entry, so ProjectRef
                // P1 with EntryID 42 gives "CASE FILING {CLIENT}: P1 of ADT42".
                await ErpWeb.Services.MyCode.Utils.SendEmail(emailAddress,
                    "CASE FILING " +
                    clientName.ToUpper() + ": " + schedule.ProjectRef + " of ADT" +
                    schedule.EntryID, body + table, true, "",
                    System.Configuration.ConfigurationManager
                        .AppSettings["DefaultFromEmail"]);
            }
            if (smsNumber != "")
            {
                // The SMS for a schedule uses the STATUS label.
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING STATUS " + clientName);
            }
        }
        /// <summary>
        /// Mails a summons summary with the received date always shown. The reminder date,
        /// personal-service date and recipient name appear only when set.
        /// </summary>
        public static async Task NotifyAfterPost(CaseHearingSummon summon,
            CrudAction crudAction)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(summon.TableName,
                summon.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>";
                body += @"<b>EntryID: </b> " + summon.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(summon.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(summon.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(summon.UpdatedBy) + "<br/>";
                body += @"<b>Case Filing : </b> " + HttpUtility.HtmlEncode(summon.CaseFilingNo) + "<br/>";
                body += @"<b>Case Hearing : </b> " + HttpUtility.HtmlEncode(summon.CaseHearingNo) + "<br/>";
                body += @"<b>Summons Received Date: </b> " +
                    summon.Date.ToString("d-MMM-yyyy") + "<br/>";
                if (summon.ReminderDate.HasValue)
                    body += @"<b>Reminder Date: </b> " +
                        summon.ReminderDate.Value.ToString("d-MMM-yyyy") +
                        "<br/>";
                if (summon.DatePersonallyServed.HasValue)
                    body += @"<b>Personally Served Date: </b> " +
                        summon.DatePersonallyServed.Value.ToString("d-MMM-yyyy") +
                        "<br/>";
                // RecipientsName is left out only when null, and its text is HTML-encoded like the
                // other free-text fields.
                if (summon.RecipientsName != null)
                    body += @"<b>Recipient's Name: </b> " + HttpUtility.HtmlEncode(summon.RecipientsName) +
                        "<br/>";
                await ErpWeb.Services.MyCode.Utils.SendEmail(emailAddress,
                    "CASE FILING SUMMON " +
                    clientName.ToUpper() + ": ADT" +
                    summon.EntryID, body, true, "",
                    System.Configuration.ConfigurationManager
                        .AppSettings["DefaultFromEmail"]);
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING SUMMON " + clientName);
            }
        }
        #endregion

        #region CaseFiling
        /// <summary>
        /// Returns an already completed task, so callers can await this pre-post hook even though
        /// it does nothing for this type.
        /// </summary>
        public static Task NotifyBeforePost(CaseFilingAttachment caseFilingAttachment,
            CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// For an attachment, the email is not built here. The attachment's own lookup decides
        /// whether mail goes out, and the parent filing overload then builds and sends it.
        /// </summary>
        public static async Task NotifyAfterPost(CaseFilingAttachment caseFilingAttachment,
            CrudAction crudAction, string filesJson = "", bool includeFiles = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(caseFilingAttachment._TableName,
                caseFilingAttachment.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                // Mail goes out only for an attachment linked to a filing, meaning CaseFilingFK
                // above zero. The parent overload may also send its own SMS, so one attachment
                // post can yield two texts.
                if (caseFilingAttachment.CaseFilingFK > 0)
                {
                    // filesJson and includeFiles are passed through unchanged to the CaseFiling
                    // overload.
                    await NotifyAfterPost(caseFilingAttachment.CaseFilingCaseFilingFK,
                        crudAction, filesJson, includeFiles);
                }
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING " +
                    "ATTACHMENT " + clientName);
            }
        }
        public static Task NotifyBeforePost(
            CaseFilingAttachmentType attachmentType, CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Mails an attachment-type summary through SendMail rather than SendEmail. The looked-up
        /// address is passed first as emailReplyTo, and GetUserEmail supplies the second address.
        /// </summary>
        public static async Task NotifyAfterPost(
            CaseFilingAttachmentType attachmentType, CrudAction crudAction,
            string filesJson = "", bool includeFiles = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(attachmentType._TableName,
                attachmentType.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>";
                body += @"<b>EntryID: </b> " + attachmentType.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(attachmentType.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(attachmentType.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(attachmentType.UpdatedBy) + "<br/>";
                // The attachment type's name is printed under the Unit of Agency label.
                body += @"<b>Unit of Agency: </b> " +
                    HttpUtility.HtmlEncode(attachmentType.CaseFilingAttachmentTypeName) + "<br/>";
                // IsRequired is appended in its default string form without encoding.
                body += @"<b>Required Status: </b> " +
                    attachmentType.IsRequired + "<br/>";

                string emailReplyTo = emailAddress;
                // The current user's address is fetched only after the body is built, and only on
                // the email path.
                string userEmailTo = await CommonBusinessLogic.GetUserEmail();

                // The two empty strings fill the third and fourth parameters. The subject ends in
                // ": ADT" with no EntryID after it.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailReplyTo, userEmailTo, "", "",
                    body,
                    "CASE FILING " +
                    "ATTACHMENT TYPE " + clientName.ToUpper() + ": ADT", true);
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING " +
                    "ATTACHMENT TYPE " + clientName);
            }
        }
        /// <summary>
        /// Completes at once without doing anything, like the other NotifyBeforePost overloads.
        /// </summary>
        public static Task NotifyBeforePost(
            CaseFilingType filingType, CrudAction crudAction)
        {
            return Task.CompletedTask;
        }
        /// <summary>
        /// Mails a filing-type summary, with only the audit line and the type name, through the
        /// same SendMail path as the attachment-type overload.
        /// </summary>
        public static async Task NotifyAfterPost(
            CaseFilingType filingType, CrudAction crudAction,
            string filesJson = "", bool includeFiles = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(filingType._TableName,
                filingType.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "CASE FILING TYPE DETAILS<br/><br/>";
                body += @"<b>EntryID: </b> " + filingType.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(filingType.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(filingType.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(filingType.UpdatedBy) + "<br/>";
                body += @"<b>Name: </b> " + HttpUtility.HtmlEncode(filingType.FilingTypeName) + "<br/>";

                string emailReplyTo = emailAddress;
                string userEmailTo = await CommonBusinessLogic.GetUserEmail();

                // As with attachment types, the subject carries no EntryID after "ADT".
                await ErpWeb.Services.MyCode.Utils.SendMail(emailReplyTo, userEmailTo, "", "",
                    body,
                    "CASE FILING " +
                    "TYPE " + clientName.ToUpper() + ": ADT", true);
            }
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING " +
                    "TYPE " + clientName);
            }
        }
        /// <summary>
        /// Mails a case filing summary. When attachments are recorded and their upload folder
        /// exists on the server, it appends links to the files actually present there.
        /// </summary>
        public static async Task NotifyAfterPost(CaseFiling caseFiling,
            CrudAction crudAction, string filesJson = "", bool includeFiles = false)
        {
            string clientName = ErpWeb.Services.MyCode.Utils.GetClientName(),
                emailAddress = "", smsNumber = "";
            (emailAddress, smsNumber) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(caseFiling._TableName,
                caseFiling.EntryID, emailAddress, smsNumber);
            if (emailAddress != "")
            {
                string body = "CASE FILING ATTACHMENT DETAILS<br/><br/>";
                body += @"<b>EntryID: </b> " + caseFiling.EntryID + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create)
                    body += "<b>Created By: </b> " + HttpUtility.HtmlEncode(caseFiling.CreatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit)
                    body += "<b>Updated By: </b> " + HttpUtility.HtmlEncode(caseFiling.UpdatedBy) + "<br/>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete)
                    body += "<b>Deleted By: </b> " + HttpUtility.HtmlEncode(caseFiling.UpdatedBy) + "<br/>";
                // FilingTypeFK is printed as the raw key, not as a type name.
                body += @"<b>Filing Type: </b> " + caseFiling.FilingTypeFK +
                    "<br/>";
                body += @"<b>Application Name: </b> " +
                    HttpUtility.HtmlEncode(caseFiling.ApplicationName) + "<br/>";
                // "N0" formats with group separators and no decimals in the current culture, so
                // 12345 prints as "12,345" under en-US.
                if (caseFiling.FiledByApplicantFK.HasValue)
                    body += @"<b>Filed By Applicant: </b> " +
                        caseFiling.FiledByApplicantFK.Value
                            .ToString("N0") + "<br/>";
                if (caseFiling.FiledByDefendantFK.HasValue)
                    body += @"<b>Filed By Defendant: </b> " +
                        caseFiling.FiledByDefendantFK.Value.ToString("N0") + "<br/>";
                body += @"<b>Date Filed: </b> " + caseFiling.DateFiled
                    .ToString("d-MMM-yyyy") + "<br/>";
                if (caseFiling.BillDetailsFK.HasValue)
                    body += @"<b>Bill Details: </b> " +
                        caseFiling.BillDetailsFK.Value.ToString("N0") + "<br/>";
                // SysRef is left out only when null.
                if (caseFiling.SysRef != null)
                    body += @"<b>Sys Ref: </b> " + HttpUtility.HtmlEncode(caseFiling.SysRef) + "<br/>";
                // TotalMonetaryClaim also uses "N0", so any fractional part is rounded away in the
                // mail.
                if (caseFiling.TotalMonetaryClaim.HasValue)
                    body += @"<b>Total Monetary Claim: </b> " +
                        caseFiling.TotalMonetaryClaim.Value.ToString("N0") + "<br/>";
                // This first query only decides whether to look for attachment files at all.
                ICollection<CaseFilingAttachment> attachments =
                    await caseFiling.CaseFilingAttachmentCaseFilingFKs("");

                if (attachments.Any())
                {
                    attachments = null;
                    // Files are expected under ~/Uploads/Temp/Document/{clientName}/{EntryID}.
                    // This step relies on HttpContext.Current, so it needs a live web request.
                    string currentPath = HttpContext.Current.Server.MapPath
                        (@"~/Uploads/Temp/Document/" + clientName + @"/" +
                            caseFiling.EntryID);

                    // Links are added only when that folder exists. Attachments recorded in the
                    // database but missing on disk are skipped below, so the mail lists only files
                    // present in the folder.
                    if (Directory.Exists(currentPath))
                    {
                        body += "<br/><b>Attachments:</b><br/>";
                        string serverPath = HttpContext.Current.Server
                            .MapPath(@"~/Uploads");
                        // The public base is built from the current request's scheme and authority
                        // plus /Uploads.
                        string requestUrl = HttpContext.Current.Request
                            .Url.Scheme + @"://" + HttpContext.Current.Request.Url
                            .Authority + @"/Uploads";
                        // The physical Uploads prefix is swapped for the public base and
                        // backslashes are turned into slashes. A folder under
                        // Uploads\Temp\Document\{client}\42 becomes
                        // {scheme}://{authority}/Uploads/Temp/Document/{client}/42.
                        string urlPath = currentPath.Replace
                            (serverPath, requestUrl).Replace(@"\", @"/");
                        // The attachment list is queried a second time for the loop.
                        ICollection<CaseFilingAttachment> attachmentFiles = await caseFiling
                                .CaseFilingAttachmentCaseFilingFKs("");

                        foreach (CaseFilingAttachment attachment in attachmentFiles.ToList())
                        {
                            // An attachment is skipped when it is null or its Filename is not
                            // found in the folder.
                            if (attachment == null ||
                                (!System.IO.File
                                    .Exists(Path.Combine(currentPath,
                                        attachment.Filename))))
                            {
                                continue;
                            }
                            // UrlEncode turns spaces into "+", which is then replaced by "%20", so
                            // "Scan 1.pdf" becomes "Scan%201.pdf".
                            string fileUrl = urlPath + "/" +
                                HttpUtility.UrlEncode(attachment.Filename)
                                    .Replace(@"+", @"%20");
                            // The URL is attribute-encoded for the href and HTML-encoded for the
                            // visible link text.
                            body += "<a target='_blank' href='" +
                                HttpUtility.HtmlAttributeEncode(fileUrl) +
                                "'>" + HttpUtility.HtmlEncode(fileUrl) + "</a><br/>";
                            fileUrl = null;
                        }
                    }
                    currentPath = null;
                }

                string emailReplyTo = emailAddress;
                // The current user's email is the second address, and the looked-up address is
                // passed first as emailReplyTo.
                string userEmailTo = await CommonBusinessLogic.GetUserEmail();

                // The subject ends in ": ADT" with no EntryID.
                await ErpWeb.Services.MyCode.Utils.SendMail(emailReplyTo, userEmailTo,"","",
                    body,
                    "CASE FILING " + clientName.ToUpper() +
                    ": ADT", true);
            
                emailReplyTo = null;
                userEmailTo = null;

                body = null;
            }
            
            // The SMS is sent independently of the email, using only the CASE FILING label and the
            // client name.
            if (smsNumber != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(smsNumber,
                    "CASE FILING " + clientName);
            }
        }
        #endregion
    }
}
