/*
 * Builds and sends notification messages after a create, edit or delete on three kinds of record:
 * leave schedule processing, leave utilization and legal proceedings. Each method first asks
 * GetEmailSmsAddress for an email address and an SMS number tied to the record's table and entry
 * ID, and an empty result turns that channel off. For email it assembles an HTML body one field
 * line at a time, HTML-encoding free text, picks the actor line from the CrudAction, and hands the
 * body to SendMail along with the current user's email from CommonBusinessLogic.GetUserEmail. The
 * leave schedule processing method also queries Hrm.LeaveSchedule and appends the rows as tables.
 * On create, the legal proceeding method may mail the employee a link and resend the body with a
 * list of attachments. The SMS carries only a generic notice with the client name.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading.Tasks;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Mails a summary of a leave schedule processing entry, followed by tables of the linked
        /// leave schedule, and may send an extra mail built from the first row of a second query.
        /// </summary>
        public static async Task SendLeaveScheduleProcessingEmail(LeaveScheduleProcessing obj, CrudAction crudAction)
        {
            // The client name labels the mail titles in upper case and the SMS in its stored case.
            string ClientName = GetClientName();
            // Both start empty and are replaced by the tuple from GetEmailSmsAddress. An empty
            // string afterwards means nothing is sent on that channel.
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SmsNumber);

            // Everything down to the main SendMail runs only when an email address came back.
            if(EmailAddress != "")
            {
                string Subject = $"{Properties.Resources.TransactionDetails}";
                Subject = $"{Subject}{Properties.Resources.EntryID} : {obj.EntryID.ToString()}{Properties.Resources.BreakLine}";
                // At most one actor line is added. A deletion reports UpdatedBy under the
                // DeletedBy label, and any other CrudAction value adds no actor line.
                if (crudAction == CrudAction.Create)
                    Subject = $"{Subject}{Properties.Resources.CreatedBy} : {obj.CreatedBy.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Edit)
                    Subject = $"{Subject}{Properties.Resources.UpdatedBy} : {obj.UpdatedBy.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Delete)
                    Subject = $"{Subject}{Properties.Resources.DeletedBy} : {obj.UpdatedBy.ToString()}{Properties.Resources.BreakLine}";
                Subject = $"{Subject}{Properties.Resources.LeaveScheduleFK} : {obj.LeaveScheduleFK.ToString()}{Properties.Resources.BreakLine}";
                Subject = $"{Subject}{Properties.Resources.LeaveScheduleProcessingActionFK} : {obj.LeaveScheduleProcessingActionFK.ToString()}{Properties.Resources.BreakLine}";
                Subject = $"{Subject}{Properties.Resources.ActionBy} : {obj.ActionBy.ToString()}{Properties.Resources.BreakLine}";
                Subject = $"{Subject}{Properties.Resources.DateStarted} : {obj.DateStarted.ToString($"yyyy-MM-dd")}{Properties.Resources.BreakLine}";
                // DateCompleted is nullable, so it is cast to DateTime only after the null check
                // and left out when unset.
                if(obj.DateCompleted != null)
                    Subject = $"{Subject}{Properties.Resources.DateCompleted} : {((DateTime)obj.DateCompleted).ToString($"yyyy-MM-dd")}{Properties.Resources.BreakLine}";
                // Free text is HTML-encoded because the body is sent as HTML (see the <b> and <br>
                // tags added below), so any markup in the notes shows as text.
                if (obj.Notes != null)
                    Subject = $"{Subject}{Properties.Resources.Notes} : {System.Net.WebUtility.HtmlEncode(obj.Notes)}{Properties.Resources.BreakLine}";
                if (obj.SysRef != null)
                    Subject = $"{Subject}{Properties.Resources.SysRef} : {System.Net.WebUtility.HtmlEncode(obj.SysRef)}{Properties.Resources.BreakLine}";

                string Strsql = "";

                Strsql += $"SELECT     ";
                Strsql += $"L.* ";
                Strsql += $"FROM       ";
                Strsql += $"Hrm.LeaveSchedule L ";
                Strsql += $"WHERE      ";
                // The foreign key goes into the SQL as its ToString text, not as a parameter.
                Strsql = $"{Strsql} L.LeaveScheduleID = {obj.LeaveScheduleFK.ToString()} ";
                Strsql += $"ORDER BY   ";
                Strsql += $"L.LeaveYear, L.LeaveMonth";

                DataTable dtLeaveSchedule = await GetDTAsync(Strsql, false);

                if (dtLeaveSchedule == null || dtLeaveSchedule.Rows.Count == 0)
                {
                    Subject += $"<b>{Properties.Resources.NoRecordFound}</b>";
                }
                else
                {
                    // The schedule table is appended after the field lines, separated by two line
                    // breaks.
                    Subject += $"<br><br>";
                    Subject += HtmlTableFromDataTable(dtLeaveSchedule, "Leave Schedule Details", "Click Here To View This Leave Schedule Details Online");
                }

                // The Replace swaps every "* " for "ScopeID ", so "SELECT     L.* FROM ..."
                // becomes "SELECT     L.ScopeID FROM ...", keeping the same WHERE and ORDER BY.
                // The text holds only one "* ".
                DataTable dtLeaveScheduleInScope = await GetDTAsync(Strsql.Replace("* ", "ScopeID "), false);

                if (dtLeaveScheduleInScope == null || dtLeaveScheduleInScope.Rows.Count == 0)
                {
                    Subject += $"<br><br>{Properties.Resources.NoLeaveScheduleInScope}";
                }
                else
                {
                    Subject += $"<br><br>";
                    Subject += HtmlTableFromDataTable(dtLeaveScheduleInScope, "Leave Schedule Details", "Click Here To View This Leave Schedule Details Online");
                    // EventUrl is an HTML fragment listing the schedule key, a pending decision
                    // type and a name, framed by <br/> tags. It goes to the extra SendMail call in
                    // the fifth position.
                    string EventUrl = "";
                    EventUrl += $"<br/>";
                    EventUrl = $"{EventUrl}{Properties.Resources.LeaveScheduleFK} : {obj.LeaveScheduleFK.ToString()}{Properties.Resources.BreakLine}";
                    // Only the first row is read. A database null comes back as DBNull, which the
                    // ?. does not catch, but its ToString gives an empty string.
                    EventUrl = $"{EventUrl}LeaveScheduleProcessingPendingDecisionTypeFK : {dtLeaveScheduleInScope.Rows[0]["LeaveScheduleProcessingPendingDecisionTypeFK"]?.ToString()}{Properties.Resources.BreakLine}";
                    EventUrl = $"{EventUrl}{Properties.Resources.NameCol} : {System.Net.WebUtility.HtmlEncode(dtLeaveScheduleInScope.Rows[0][Properties.Resources.NameCol]?.ToString())}{Properties.Resources.BreakLine}";
                    EventUrl += $"<br/>";
                    // An empty description, including a DBNull one, falls back to Resources.Home.
                    // Otherwise the first row's description text is used.
                    string Message = dtLeaveScheduleInScope.Rows[0][Properties.Resources.DescriptionCol].ToString() == "" ?
                        Resources.Home :
                        dtLeaveScheduleInScope.Rows[0][Properties.Resources.DescriptionCol].ToString();
                    string sentTo = await CommonBusinessLogic.GetUserEmail();
                    // This extra mail is sent before the main notification and takes nine
                    // arguments. The address read from the first row's EmailCol column goes in the
                    // third position.
                    await SendMail(
                        Message,
                        sentTo,
                        dtLeaveScheduleInScope.Rows[0][Properties.Resources.EmailCol].ToString(),
                        "",
                        EventUrl,
                        $"{Properties.Resources.InVoiceMail} {ClientName.ToUpper()} - {dtLeaveScheduleInScope.Rows[0][Properties.Resources.NameCol]?.ToString()}",
                        true,
                        null,
                        null
                        );
                }

                // The main notification always goes to the looked-up address, whatever the two
                // queries returned. GetUserEmail is called again here instead of reusing a stored
                // value.
                await SendMail(
                    EmailAddress,
                    await CommonBusinessLogic.GetUserEmail(),
                    "",
                    "",
                    Subject,
                    $"{Properties.Resources.InVoiceMail} {ClientName.ToUpper()} - {Properties.Resources.TransactionNotification}",
                    true,
                    "");
            }

            // The SMS is independent of the email branch and carries no record details, only the
            // client name and the NewNotice text.
            if(SmsNumber != "")
            {
                await SendSMS(SmsNumber,
                    $"{ClientName} : {Properties.Resources.NewNotice}",
                    "",
                    Resources.ShortCode,
                    "",
                    "");
            }
        }

        /// <summary>
        /// Mails a summary of a leave utilization entry to the looked-up address and sends the
        /// generic SMS. Only the record and the CrudAction shape the output.
        /// </summary>
        public static async Task SendLeaveUtilizationEmail(LeaveUtilization obj, CrudAction crudAction, string ControllerName, bool IsConfirmationEmailNotification)
        {
            string ClientName = GetClientName();
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SmsNumber);

            if (EmailAddress != "")
            {
                string Subject = $"{Properties.Resources.TransactionDetails}";
                Subject = $"{Subject}{Properties.Resources.EntryID} : {obj.EntryID.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Create)
                    Subject = $"{Subject}{Properties.Resources.CreatedBy} : {obj.CreatedBy.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Edit)
                    Subject = $"{Subject}{Properties.Resources.UpdatedBy} : {obj.UpdatedBy.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Delete)
                    Subject = $"{Subject}{Properties.Resources.DeletedBy} : {obj.UpdatedBy.ToString()}{Properties.Resources.BreakLine}";
                // EmployeeEmployeeFK is dereferenced here without a check, so it must be loaded.
                // The name parts are HTML-encoded before they go into the body.
                Subject = $"{Subject}{Properties.Resources.EmployeeFK} : {obj.EmployeeFK.ToString()}";
                Subject += $" - {System.Net.WebUtility.HtmlEncode(obj.EmployeeEmployeeFK.FirstName)} ";
                // The middle name and its trailing space appear only when it is non-null. First
                // "A", middle null and last "B" give "A B", while middle "M" gives "A M B".
                Subject += $"{(obj.EmployeeEmployeeFK.MiddleName != null ? System.Net.WebUtility.HtmlEncode(obj.EmployeeEmployeeFK.MiddleName) + " " : "")}";
                Subject += $"{System.Net.WebUtility.HtmlEncode(obj.EmployeeEmployeeFK.LastName)}";
                Subject += $"{Properties.Resources.BreakLine}";

                Subject = $"{Subject}{Properties.Resources.LeaveTypeFK} : {obj.LeaveTypeFK.ToString()}{Properties.Resources.BreakLine}";
                // Nullable integer keys are cast to int only after their null check and skipped
                // when unset.
                if (obj.LeaveScheduleFK != null)
                    Subject = $"{Subject}{Properties.Resources.LeaveScheduleFK} : {((int)obj.LeaveScheduleFK).ToString()}{Properties.Resources.BreakLine}";
                Subject = $"{Subject}{Properties.Resources.DateStarted} : {obj.DateStarted.ToString($"yyyy-MM-dd")}{Properties.Resources.BreakLine}";
                if (obj.ActualReliefStaff != null)
                    Subject = $"{Subject}{Properties.Resources.ActualReliefStaff} : {((int)obj.ActualReliefStaff).ToString()}{Properties.Resources.BreakLine}";
                Subject = $"{Subject}{Properties.Resources.DateResumed} : {obj.DateResumed.ToString($"yyyy-MM-dd")}{Properties.Resources.BreakLine}";
                // IsConfirmed is always written, as its ToString text, whether or not a confirmer
                // key is set.
                Subject = $"{Subject}{Properties.Resources.IsConfirmed} : {obj.IsConfirmed.ToString()}{Properties.Resources.BreakLine}";
                if (obj.IsConfirmedByFK != null)
                    Subject = $"{Subject}{Properties.Resources.IsConfirmedByFK} : {((int)obj.IsConfirmedByFK).ToString()}{Properties.Resources.BreakLine}";
                if (obj.SysRef != null)
                    Subject = $"{Subject}{Properties.Resources.SysRef} : {System.Net.WebUtility.HtmlEncode(obj.SysRef)}{Properties.Resources.BreakLine}";

                // The current user's email goes in the second SendMail position, as in the other
                // notifications here.
                string sentTo = await CommonBusinessLogic.GetUserEmail();
                await SendMail(
                    EmailAddress,
                    sentTo,
                    "",
                    "",
                    Subject,
                    $"{Properties.Resources.InVoiceMail} {ClientName.ToUpper()} - {Properties.Resources.TransactionNotification}",
                    true,
                    "");
            }

            if (SmsNumber != "")
            {
                await SendSMS(SmsNumber,
                    $"{ClientName} : {Properties.Resources.NewNotice}",
                    "",
                    Resources.ShortCode,
                    "",
                    "");
            }
        }

        /// <summary>
        /// Mails a legal proceeding summary. On create it may also mail the employee a link to the
        /// record and, when attachments exist, mails the summary again with an attachment list.
        /// </summary>
        public static async Task SendLegalProceedingEmail(LegalProceeding obj, CrudAction crudAction, string ControllerName, 
            bool IsConfirmationEmailNotification)
        {
            string ClientName = GetClientName();
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await GetEmailSmsAddress(obj._TableName, obj.EntryID, EmailAddress, SmsNumber);

            if (EmailAddress != "")
            {
                // Unlike the other two methods, this one upper-cases the heading.
                string Subject = $"{Properties.Resources.TransactionDetails.ToUpper()}";
                Subject = $"{Subject}{Properties.Resources.EntryID} : {obj.EntryID.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Create)
                    Subject = $"{Subject}{Properties.Resources.CreatedBy} : {obj.CreatedBy.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Edit)
                    Subject = $"{Subject}{Properties.Resources.UpdatedBy} : {obj.UpdatedBy.ToString()}{Properties.Resources.BreakLine}";
                if (crudAction == CrudAction.Delete)
                    Subject = $"{Subject}{Properties.Resources.DeletedBy} : {obj.UpdatedBy.ToString()}{Properties.Resources.BreakLine}";

                // DateReported is written without a null check, unlike the optional fields below.
                Subject = $"{Subject}{Properties.Resources.DateReported} : {obj.DateReported.ToString("yyyy-MM-dd")}";
                Subject += $"{Properties.Resources.BreakLine}";

                Subject = $"{Subject}{Properties.Resources.LegalMatterDescription}";
                Subject += $" : ";
                Subject += $"{System.Net.WebUtility.HtmlEncode(obj.LegalMatterDescription)}";
                Subject += $"{Properties.Resources.BreakLine}";

                // The case summary is optional, so its label appears only when the text is
                // non-null.
                if (obj.SummaryDetailsOfCase != null)
                {
                    Subject = $"{Subject}{Properties.Resources.SummaryDetailsOfCase}";
                    Subject += $" : ";
                    Subject += $"{System.Net.WebUtility.HtmlEncode(obj.SummaryDetailsOfCase)}";
                    Subject += $"{Properties.Resources.BreakLine}";
                }

                // The nullable flag is shown as the Yes or No resource. These two lines put no " :
                // " between the label and the value.
                if (obj.SetAside != null)
                    Subject = $"{Subject}{Properties.Resources.SetAside}{((bool)obj.SetAside ? Resources.Yes : Resources.No)}{Properties.Resources.BreakLine}";
                // The format "ddd, dd MMM, yyyy" gives an abbreviated weekday, a two-digit day, an
                // abbreviated month and a four-digit year.
                if (obj.DateOfJudgement != null)
                    Subject = $"{Subject}{Properties.Resources.DateOfJudgement}{((DateTime)obj.DateOfJudgement).ToString("ddd, dd MMM, yyyy")}{Properties.Resources.BreakLine}";

                // The matter type and status lines each show a key and its HTML-encoded entity
                // name, both under the EntryID label.
                Subject = $"{Subject}{Properties.Resources.EntryID} : {obj.LegalMatterTypeFK}";
                Subject += $" - ";
                Subject += $"{System.Net.WebUtility.HtmlEncode(obj.LegalMatterTypeEntityName)}";
                Subject += $"{Properties.Resources.BreakLine}";

                Subject = $"{Subject}{Properties.Resources.EntryID} : {obj.LegalMatterStatusFK}";
                Subject += $" - ";
                Subject += $"{System.Net.WebUtility.HtmlEncode(obj.LegalMatterStatusEntityName)}";
                Subject += $"{Properties.Resources.BreakLine}";

                if (obj.SysRef != null)
                    Subject = $"{Subject}{Properties.Resources.SysRef} : {System.Net.WebUtility.HtmlEncode(obj.SysRef)}{Properties.Resources.BreakLine}";

                // The same title text is used for the staff mail, the employee mail and the
                // attachments mail.
                string EmailTitle = Properties.Resources.YourAttentionPlease;

                string sentTo = await CommonBusinessLogic.GetUserEmail();
                // This base notification goes out for every CrudAction before any create-only
                // mail.
                await SendMail(
                    EmailAddress,
                    sentTo,
                    "",
                    "",
                    Subject,
                    $"{EmailTitle} : {ClientName.ToUpper()}",
                    true,
                    "");

                // The employee mail and the attachment mail are both sent only when a record is
                // created.
                if (crudAction == CrudAction.Create)
                {
                    string SubjectEmp = $"{IndividualEmployeeEmailGreeting()}. {Properties.Resources.YourNewLegalProceedingTransactionHasBeenSubmitted}";
                    SubjectEmp += $"<br/><br/><a class='btn btn-primary' target='_blank' href='";
                    // The link is the AppUrl app setting, then the controller name, "Edit" and the
                    // entry ID. ControllerName "LegalProceeding" with EntryID 42 gives
                    // "{AppUrl}/LegalProceeding/Edit/42".
                    SubjectEmp = $"{SubjectEmp}{ConfigurationManager.AppSettings.Get("AppUrl")}/{ControllerName}/Edit/{obj.EntryID.ToString()}' ";
                    SubjectEmp += $"role='button'>{Properties.Resources.Details}</a>";

                    // The employee mail needs both the confirmation flag and a loaded
                    // EmployeeEmployeeFK with an email address.
                    if(IsConfirmationEmailNotification == true)
                        await SendMail(
                        obj.EmployeeEmployeeFK.EmailAddress,
                        sentTo,
                        "",
                        "",
                        SubjectEmp,
                        $"{EmailTitle} : {ClientName.ToUpper()}",
                        true,
                        ""
                        );

                    // Attachments are looked up by the new entry's ID. The result is read through
                    // Count, so it must not be null.
                    ICollection<LegalProceedingAttachment> LegalProceedingAttachments = await GetLegalProceedingAttachmentsByLegalProceedingFK(obj.EntryID);

                    string LegalProceedingAttachmentsText = "";

                    // With no attachments nothing more is sent. Otherwise the looked-up address
                    // gets a second mail repeating the summary, so on create it receives two
                    // messages.
                    if (LegalProceedingAttachments.Count > 0)
                    {
                        LegalProceedingAttachmentsText += $"{Properties.Resources.legal_matter_attachments}: ";
                        LegalProceedingAttachmentsText += $"{Properties.Resources.BreakLine}";

                        foreach (LegalProceedingAttachment Attachment in LegalProceedingAttachments)
                        {
                            // Each attachment adds one line holding its HTML-encoded file name,
                            // title and description, separated by semicolons.
                            LegalProceedingAttachmentsText += $"{Properties.Resources.File}: ";
                            LegalProceedingAttachmentsText += $"{System.Net.WebUtility.HtmlEncode(Attachment.UploadFileName)}; ";
                            LegalProceedingAttachmentsText += $" {Properties.Resources.Title}: ";
                            LegalProceedingAttachmentsText += $"{System.Net.WebUtility.HtmlEncode(Attachment.UploadFileTitle)}; ";
                            LegalProceedingAttachmentsText += $" {Properties.Resources.Description}: ";
                            LegalProceedingAttachmentsText += $"{System.Net.WebUtility.HtmlEncode(Attachment.UploadFileDescription)}";
                            LegalProceedingAttachmentsText += $"{Properties.Resources.BreakLine}";
                        }

                        // The summary and the attachment list are joined with a <br> tag under the
                        // NoticeAndAttachments title.
                        await SendMail(
                        EmailAddress,
                        sentTo,
                        "",
                        "",
                        Subject + "<br>" + LegalProceedingAttachmentsText,
                        $"{Properties.Resources.NoticeAndAttachments} {ClientName.ToUpper()} - {EmailTitle}",
                        true,
                        ""
                        );
                    }
                }
            }

            // The generic SMS is sent whenever a number was found, even when no email address was.
            if (SmsNumber != "")
            {
                await SendSMS(SmsNumber,
                    $"{ClientName} : {Properties.Resources.NewNotice}",
                    "",
                    Resources.ShortCode,
                    "",
                    "");
            }
        }
    }
}
