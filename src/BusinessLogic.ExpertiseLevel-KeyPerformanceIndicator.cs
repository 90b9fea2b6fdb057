/*
 * Sends change notifications for five record types: ExpertiseLevel, JobApplicantEmail,
 * JobApplicantPhone, JobOpening and KeyPerformanceIndicator. Each NotifyChange passes the record's
 * table name and entry ID to GetEmailSmsAddress, which returns an email address and a phone
 * number. A non-empty address gets a plain-text mail that lists the record's fields. A non-empty
 * phone number gets a short SMS, and the two channels are checked separately, so a change can send
 * both, either or neither. The OnChange overloads share the same record and action signature as
 * NotifyChange.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike the other NotifyChange overloads, this one takes no Remarks or IsBatch arguments,
        /// and its mail body names only the expertise level.
        /// </summary>
        async Task NotifyChange(ExpertiseLevel O, CrudAction P)
        {
            // The client name is fetched once and reused in both the mail subject and the SMS
            // text.
            string ClientName = GetClientName();
            string CCed = "";
            string PhoneNumber = "";
            // An empty array is passed to SendMail so the mail carries no attachments.
            string[] _Attachments = System.Array.Empty<string>();
            (CCed, PhoneNumber) = await GetEmailSmsAddress(O._TableName, O.EntryID, CCed, PhoneNumber);
            // CCed now holds the looked-up address, and an empty string means no mail recipient.
            string Email = CCed;
            if (CCed != "")
            {
                string MessageBody = "";
                // Example: if EntryID is 42, P is Create and CreatedBy renders as 7, the body
                // begins "Entry No :42", newline, "Created By :7", newline.
                MessageBody = MessageBody + "Entry No :" + O.EntryID.ToString() + Environment.NewLine + "";
                // The three checks compare P against different values, so at most one actor line
                // is added; any other CrudAction value adds none.
                if (P == CrudAction.Create) MessageBody = MessageBody + "Created By :" + O.CreatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Edit) MessageBody = MessageBody + "Updated By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                // A delete is reported with UpdatedBy, as is an edit.
                if (P == CrudAction.Delete) MessageBody = MessageBody + "Deleted By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                MessageBody = MessageBody + "ExpertiseLevel Name: " + O.ExpertiseLevelName + Environment.NewLine + "";
                // GetUserEmail is awaited before SendMail runs and supplies the second address
                // argument. The subject upper-cases the client name, so client "north" gives
                // "Record By Client: NORTH (ExpertiseLevel)".
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MessageBody, "Record By Client: " + ClientName.ToUpper() + " (ExpertiseLevel)", true, "", _Attachments);
                Email = null;
                MessageBody = null;
            }
            // This check is independent of the mail branch above, so a record with only a phone
            // number still gets an SMS.
            if (PhoneNumber != "")
            {
                // The SMS carries no record fields, only the type name and the client name, which
                // is not upper-cased here.
                await SendSMS(PhoneNumber, "ExpertiseLevel Record By Client: " + ClientName + "", "", "", "", "");
            }
        }

        async Task OnChange(JobApplicantEmail O, CrudAction P)
        {
        }

        /// <summary>
        /// Remarks and IsBatch are accepted but do not affect the message built below.
        /// </summary>
        async Task NotifyChange(JobApplicantEmail O, CrudAction P, string Remarks, bool IsBatch)
        {
            string ClientName = GetClientName();
            string CCed = "";
            string PhoneNumber = "";
            string[] _Attachments = System.Array.Empty<string>();
            (CCed, PhoneNumber) = await GetEmailSmsAddress(O._TableName, O.EntryID, CCed, PhoneNumber);
            string Email = CCed;
            if (CCed != "")
            {
                string MessageBody = "";
                MessageBody = MessageBody + "Entry No :" + O.EntryID.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Create) MessageBody = MessageBody + "Created By :" + O.CreatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Edit) MessageBody = MessageBody + "Updated By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Delete) MessageBody = MessageBody + "Deleted By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                // The label text, including its double space, is copied into the mail as written.
                MessageBody = MessageBody + "Job Applicant  FK: " + O.JobApplicantFK.ToString() + Environment.NewLine + "";
                // EmailAddress is dereferenced with ToString, so it must be non-null when this
                // method runs.
                MessageBody = MessageBody + "Email Address: " + O.EmailAddress.ToString() + Environment.NewLine + "";
                // When SysRef is null the whole line is left out rather than printed with an empty
                // value.
                if (O.SysRef != null) MessageBody = MessageBody + "SysRef: " + O.SysRef + Environment.NewLine + "";
                // The subject tag names the record type, so recipients can tell the overloads'
                // mails apart.
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MessageBody, "Record By Client: " + ClientName.ToUpper() + " (JobApplicantEmail)", true, "", _Attachments);
                Email = null;
                MessageBody = null;
            }
            if (PhoneNumber != "")
            {
                await SendSMS(PhoneNumber, "JobApplicantEmail Record By Client: " + ClientName + "", "", "", "", "");
            }
        }

        async Task OnChange(JobApplicantPhone O, CrudAction P)
        {
        }

        async Task NotifyChange(JobApplicantPhone O, CrudAction P, string Remarks, bool IsBatch)
        {
            string ClientName = GetClientName();
            string CCed = "";
            string PhoneNumber = "";
            string[] _Attachments = System.Array.Empty<string>();
            (CCed, PhoneNumber) = await GetEmailSmsAddress(O._TableName, O.EntryID, CCed, PhoneNumber);
            string Email = CCed;
            if (CCed != "")
            {
                string MessageBody = "";
                MessageBody = MessageBody + "Entry No :" + O.EntryID.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Create) MessageBody = MessageBody + "Created By :" + O.CreatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Edit) MessageBody = MessageBody + "Updated By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Delete) MessageBody = MessageBody + "Deleted By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                MessageBody = MessageBody + "Job Applicant  FK: " + O.JobApplicantFK.ToString() + Environment.NewLine + "";
                // PhoneNumber here is the record's own field, which is printed in the body. It is
                // not the SMS recipient returned by GetEmailSmsAddress.
                MessageBody = MessageBody + "Phone Number: " + O.PhoneNumber.ToString() + Environment.NewLine + "";
                // An optional field is added only when it is non-null, as in the JobApplicantEmail
                // overload.
                if (O.SysRef != null) MessageBody = MessageBody + "SysRef: " + O.SysRef + Environment.NewLine + "";
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MessageBody, "Record By Client: " + ClientName.ToUpper() + " (JobApplicantPhone)", true, "", _Attachments);
                Email = null;
                MessageBody = null;
            }
            if (PhoneNumber != "")
            {
                await SendSMS(PhoneNumber, "JobApplicantPhone Record By Client: " + ClientName + "", "", "", "", "");
            }
        }

        async Task OnChange(JobOpening O, CrudAction P)
        {
        }

        async Task NotifyChange(JobOpening O, CrudAction P, string Remarks, bool IsBatch)
        {
            string ClientName = GetClientName();
            string CCed = "";
            string PhoneNumber = "";
            string[] _Attachments = System.Array.Empty<string>();
            (CCed, PhoneNumber) = await GetEmailSmsAddress(O._TableName, O.EntryID, CCed, PhoneNumber);
            string Email = CCed;
            if (CCed != "")
            {
                string MessageBody = "";
                MessageBody = MessageBody + "Entry No :" + O.EntryID.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Create) MessageBody = MessageBody + "Created By :" + O.CreatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Edit) MessageBody = MessageBody + "Updated By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Delete) MessageBody = MessageBody + "Deleted By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                // JobName is concatenated without a null check, and C# concatenation turns null
                // into an empty string, so a null name prints as "Job Name: " with nothing after
                // it.
                MessageBody = MessageBody + "Job Name: " + O.JobName + Environment.NewLine + "";
                // Summary and Location are optional lines, while Description below is always
                // printed, even if empty.
                if (O.Summary != null) MessageBody = MessageBody + "Summary: " + O.Summary + Environment.NewLine + "";
                MessageBody = MessageBody + "Description: " + O.Description + Environment.NewLine + "";
                if (O.Location != null) MessageBody = MessageBody + "Location: " + O.Location + Environment.NewLine + "";
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MessageBody, "Record By Client: " + ClientName.ToUpper() + " (JobOpening)", true, "", _Attachments);
                Email = null;
                MessageBody = null;
            }
            if (PhoneNumber != "")
            {
                await SendSMS(PhoneNumber, "JobOpening Record By Client: " + ClientName + "", "", "", "", "");
            }
        }

        async Task OnChange(KeyPerformanceIndicator O, CrudAction P)
        {
        }

        async Task NotifyChange(KeyPerformanceIndicator O, CrudAction P, string Remarks, bool IsBatch)
        {
            string ClientName = GetClientName();
            string CCed = "";
            string PhoneNumber = "";
            string[] _Attachments = System.Array.Empty<string>();
            (CCed, PhoneNumber) = await GetEmailSmsAddress(O._TableName, O.EntryID, CCed, PhoneNumber);
            string Email = CCed;
            if (CCed != "")
            {
                string MessageBody = "";
                MessageBody = MessageBody + "Entry No :" + O.EntryID.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Create) MessageBody = MessageBody + "Created By :" + O.CreatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Edit) MessageBody = MessageBody + "Updated By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                if (P == CrudAction.Delete) MessageBody = MessageBody + "Deleted By :" + O.UpdatedBy.ToString() + Environment.NewLine + "";
                // PageName is always printed, and the two fields after it appear only when they
                // are non-null.
                MessageBody = MessageBody + "Page Name: " + O.PageName + Environment.NewLine + "";
                // For example, a NumberOfRecords of 15 adds "Number Of Records: 15" followed by a
                // newline.
                if (O.NumberOfRecords != null) MessageBody = MessageBody + "Number Of Records: " + O.NumberOfRecords + Environment.NewLine + "";
                if (O.Audit != null) MessageBody = MessageBody + "Audit: " + O.Audit + Environment.NewLine + "";
                // The mail is sent only after the full body has been assembled, so optional lines
                // must be added before this call.
                await SendMail(Email, await CommonBusinessLogic.GetUserEmail(), "", "", MessageBody, "Record By Client: " + ClientName.ToUpper() + " (KeyPerformanceIndicator)", true, "", _Attachments);
                Email = null;
                MessageBody = null;
            }
            if (PhoneNumber != "")
            {
                // The SMS is sent last, after any mail has completed, because both calls are
                // awaited in sequence.
                await SendSMS(PhoneNumber, "KeyPerformanceIndicator Record By Client: " + ClientName + "", "", "", "", "");
            }
        }

    }
}
