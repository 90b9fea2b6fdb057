using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Builds an HTML summary of a saved record and sends it by email and text message, with one
    /// SendAlert overload per record type.
    /// </summary>
    public partial class BusinessLogic
    {
        #region Formq Duty Assessment

        /// <summary>
        /// Summarises a duty assessment. CreatedBy must be non-null for Create, and UpdatedBy for
        /// Edit or Delete, because ToString() is called on it before encoding.
        /// </summary>
        public static async Task SendAlert(FormqDutyAssessment currentRecord, CrudAction crudAction)
        {
            var CompanyName = GetClientName();
            var emailList = "";
            var smsList = "";
            (emailList, smsList) = await GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, emailList, smsList);

            if (emailList != "")
            {
                var RecordDetails = "";
                RecordDetails = "<b>New Duty Assessment Entry Added:</b>";
                RecordDetails = RecordDetails + "<br/><b>EntryID:</b> " + currentRecord.EntryID + "<br/>";
                // Free-text values go through HtmlEncode because the body is sent as HTML, so a
                // '<' or '&' in a name cannot alter the markup.
                if (crudAction == CrudAction.Create) RecordDetails = RecordDetails + "<b>CreatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.CreatedBy.ToString()) + "<br/>";
                if (crudAction == CrudAction.Edit) RecordDetails = RecordDetails + "<b>UpdatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy.ToString()) + "<br/>";
                // A delete has no separate deleter field, so UpdatedBy is shown as the person who
                // deleted the record.
                if (crudAction == CrudAction.Delete) RecordDetails = RecordDetails + "<b>DeletedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy.ToString()) + "<br/>";
                RecordDetails = RecordDetails + "<b>FormqFK:</b> " + currentRecord.FormqFK + "<br/>";
                RecordDetails = RecordDetails + "<b>DestinationPortFK:</b> " + currentRecord.DestinationPortFK + "<br/>";
                // Optional fields are left out when null, so the summary never shows an empty
                // label. "d" is the short date pattern of the current culture, so the layout
                // depends on the server's culture settings.
                if (currentRecord.ClearanceDate != null) RecordDetails = RecordDetails + "<b>ClearanceDate:</b> " + currentRecord.ClearanceDate.Value.ToString("d") + "<br/>";
                // "F0" prints the number with no decimal places, so 42 appears as "42".
                if (currentRecord.CarrierFK != null) RecordDetails = RecordDetails + "<b>CarrierFK:</b> " + currentRecord.CarrierFK.Value.ToString("F0") + "<br/>";
                if (currentRecord.ClearingAgentFK != null) RecordDetails = RecordDetails + "<b>ClearingAgentFK:</b> " + currentRecord.ClearingAgentFK.Value.ToString("F0") + "<br/>";
                // DutyAssessed is added without a format string, so it uses the default ToString
                // of its type in the current culture.
                RecordDetails = RecordDetails + "<b>DutyAssessed:</b> " + currentRecord.DutyAssessed + "<br/>";
                if (currentRecord.DateAssessed != null) RecordDetails = RecordDetails + "<b>DateAssessed:</b> " + currentRecord.DateAssessed.Value.ToString("d") + "<br/>";
                if (currentRecord.ExpectedPaymentDate != null) RecordDetails = RecordDetails + "<b>ExpectedPaymentDate:</b> " + currentRecord.ExpectedPaymentDate.Value.ToString("d") + "<br/>";
                if (currentRecord.Notes != null) RecordDetails = RecordDetails + "<b>Notes:</b> " + WebUtility.HtmlEncode(currentRecord.Notes.ToString()) + "<br/>";
                if (currentRecord.SysRef != null) RecordDetails = RecordDetails + "<b>SysRef:</b> " + WebUtility.HtmlEncode(currentRecord.SysRef.ToString()) + "<br/>";

                string From = emailList;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject says "Entry Added" for every CrudAction. Only the body lines above
                // tell a create, an edit and a delete apart.
                await SendMail(From, userEmail, "", "", RecordDetails, "New / " + CompanyName.ToUpper() + " ERP Entry Added", true, "", Array.Empty<string>());
            }

            if (smsList != "")
            {
                await SendSMS(smsList, "New Duty Assessment created in " + CompanyName + " ERP", "", "6371", "", "");
            }
        }
        #endregion

        #region Call Record
        //selection definition class
        #if REPEAT // built in BackupCall.cs
        public class BackupCall
        {
            public string _TableName { get; set; }
            public int EntryID { get; set; }
            public int GarvaliaDeviceFK { get; set; }
            public string CallerName { get; set; }
            public int? CalledNumber { get; set; }
            public int? CalledContactFK { get; set; }
            public int? CallTypeFK { get; set; }
            public DateTime CallTime { get; set; }
            public string SysRef { get; set; }
            public int? CallDurationSeconds { get; set; }
            public string CreatedBy { get; set; }
            public string UpdatedBy { get; set; }
        }
        #endif
        /// <summary>
        /// Summarises a call record in the same layout as the duty assessment summary.
        /// </summary>
        public static async Task SendAlert(BackupCall currentRecord, CrudAction crudAction, string context, bool flag)
        {
            var CompanyName = GetClientName();
            var emailList = "";
            var smsList = "";
            (emailList, smsList) = await GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, emailList, smsList);

            if (emailList != "")
            {
                var RecordDetails = "";
                RecordDetails = "<b>New Call Record Entry Added:</b>";
                RecordDetails = RecordDetails + "<br/><b>EntryID:</b> " + currentRecord.EntryID + "<br/>";
                if (crudAction == CrudAction.Create) RecordDetails = RecordDetails + "<b>CreatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.CreatedBy.ToString()) + "<br/>";
                if (crudAction == CrudAction.Edit) RecordDetails = RecordDetails + "<b>UpdatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == CrudAction.Delete) RecordDetails = RecordDetails + "<b>DeletedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy.ToString()) + "<br/>";
                RecordDetails = RecordDetails + "<b>GarvaliaDeviceFK:</b> " + currentRecord.GarvaliaDeviceFK + "<br/>";
                if (currentRecord.CallerName != null) RecordDetails = RecordDetails + "<b>CallerName:</b> " + WebUtility.HtmlEncode(currentRecord.CallerName) + "<br/>";
                if (currentRecord.CalledNumber != null) RecordDetails = RecordDetails + "<b>CalledNumber:</b> " + currentRecord.CalledNumber.Value.ToString("F0") + "<br/>";
                if (currentRecord.CalledContactFK != null) RecordDetails = RecordDetails + "<b>CalledContactFK:</b> " + currentRecord.CalledContactFK.Value.ToString("F0") + "<br/>";
                if (currentRecord.CallTypeFK != null) RecordDetails = RecordDetails + "<b>CallTypeFK:</b> " + currentRecord.CallTypeFK.Value.ToString("F0") + "<br/>";
                // CallTime is non-nullable, so it is always shown. This fixed pattern gives a
                // two-digit day, a three-letter month name, a four-digit year and a 24-hour time,
                // whatever the culture.
                RecordDetails = RecordDetails + "<b>CallTime:</b> " + currentRecord.CallTime.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
                if (currentRecord.SysRef != null) RecordDetails = RecordDetails + "<b>SysRef:</b> " + WebUtility.HtmlEncode(currentRecord.SysRef) + "<br/>";
                // The duration is shown in whole seconds, so 125 appears as "125" and is not
                // converted to minutes.
                if (currentRecord.CallDurationSeconds != null) RecordDetails = RecordDetails + "<b>CallDurationSeconds:</b> " + currentRecord.CallDurationSeconds.Value.ToString("F0") + "<br/>";

                string From = emailList;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(From, userEmail, "", "", RecordDetails, "New / " + CompanyName.ToUpper() + " ERP Entry Added", true, "", Array.Empty<string>());
            }

            if (smsList != "")
            {
                await SendSMS(smsList, "New Call Record created in " + CompanyName + " ERP", "", "6371", "", "");
            }
        }
        #endregion

        #region Class Assignment (School)
        //selection definition class
        #if REPEAT // built in ClassAssignment.cs
        public class ClassAssignment
        {
            public string _TableName { get; set; }
            public int EntryID { get; set; }
            public int SchoolCourseFK { get; set; }
            public int SchoolClassFK { get; set; }
            public int ClassTeacherFK { get; set; }
            public string AssignmentName { get; set; }
            public DateTime DueDate { get; set; }
            public bool AllowLateSubmission { get; set; }
            public string SysRef { get; set; }
            public int? QuestionCount { get; set; }
            public int? MaxMinutesAllowed { get; set; }
            public int? MaxScore { get; set; }
            public string CreatedBy { get; set; }
            public string UpdatedBy { get; set; }
        }
        #endif

        /// <summary>
        /// Summarises a class assignment. AssignmentName is always encoded and added, so a null
        /// name gives an empty value after its label.
        /// </summary>
        public static async Task SendAlert(ClassAssignment currentRecord, CrudAction crudAction, string context, bool flag)
        {
            var CompanyName = GetClientName();
            var emailList = "";
            var smsList = "";
            (emailList, smsList) = await GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, emailList, smsList);

            if (emailList != "")
            {
                var RecordDetails = "";
                RecordDetails = "<b>New Class Assignment Entry Added:</b>";
                RecordDetails = RecordDetails + "<br/><b>EntryID:</b> " + currentRecord.EntryID + "<br/>";
                if (crudAction == CrudAction.Create) RecordDetails = RecordDetails + "<b>CreatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.CreatedBy.ToString()) + "<br/>";
                if (crudAction == CrudAction.Edit) RecordDetails = RecordDetails + "<b>UpdatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy.ToString()) + "<br/>";
                if (crudAction == CrudAction.Delete) RecordDetails = RecordDetails + "<b>DeletedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy.ToString()) + "<br/>";
                RecordDetails = RecordDetails + "<b>SchoolCourseFK:</b> " + currentRecord.SchoolCourseFK + "<br/>";
                RecordDetails = RecordDetails + "<b>SchoolClassFK:</b> " + currentRecord.SchoolClassFK + "<br/>";
                RecordDetails = RecordDetails + "<b>ClassTeacherFK:</b> " + currentRecord.ClassTeacherFK + "<br/>";
                RecordDetails = RecordDetails + "<b>AssignmentName:</b> " + WebUtility.HtmlEncode(currentRecord.AssignmentName) + "<br/>";
                RecordDetails = RecordDetails + "<b>DueDate:</b> " + currentRecord.DueDate.ToString("d") + "<br/>";
                // A bool prints as "True" or "False".
                RecordDetails = RecordDetails + "<b>AllowLateSubmission:</b> " + currentRecord.AllowLateSubmission + "<br/>";
                if (currentRecord.SysRef != null) RecordDetails = RecordDetails + "<b>SysRef:</b> " + WebUtility.HtmlEncode(currentRecord.SysRef) + "<br/>";
                // The three optional limits are shown only when they are set. A value of 0 is
                // still shown, because only null is skipped.
                if (currentRecord.QuestionCount != null) RecordDetails = RecordDetails + "<b>QuestionCount:</b> " + currentRecord.QuestionCount.Value.ToString("F0") + "<br/>";
                if (currentRecord.MaxMinutesAllowed != null) RecordDetails = RecordDetails + "<b>MaxMinutesAllowed:</b> " + currentRecord.MaxMinutesAllowed.Value.ToString("F0") + "<br/>";
                if (currentRecord.MaxScore != null) RecordDetails = RecordDetails + "<b>MaxScore:</b> " + currentRecord.MaxScore.Value.ToString("F0") + "<br/>";

                string From = emailList;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(From, userEmail, "", "", RecordDetails, "New / " + CompanyName.ToUpper() + " ERP Entry Added", true, "", Array.Empty<string>());
            }

            if (smsList != "")
            {
                await SendSMS(smsList, "New Class Assignment created in " + CompanyName + " ERP", "", "6371", "", "");
            }
        }
        #endregion

        #region Class Assignment Submitted (School)
        //selection definition class
        public class ClassAssignmentSubmittedSelection
        {
            public string _TableName { get; set; }
            public int EntryID { get; set; }
            public int ClassAssignmentFK { get; set; }
            public int StudentFK { get; set; }
            public DateTime SubmittedAt { get; set; }
            public string Status { get; set; }
            public bool IsLate { get; set; }
            public string StudentAnswersJSON { get; set; }
            public decimal Score { get; set; }
            public int TotalMarks { get; set; }
            public decimal Percentage { get; set; }
            public int QuizTimeTakenInSeconds { get; set; }
            public string SysRef { get; set; }
            public string CreatedBy { get; set; }
            public string UpdatedBy { get; set; }
            public ICollection<ClassAssignmentSubmittedAttachmentSelection> ClassAssignmentSubmittedAttachments { get; set; } = new HashSet<ClassAssignmentSubmittedAttachmentSelection>();
        }
        //selection definition class
        public class ClassAssignmentSubmittedAttachmentSelection
        {
            public string _TableName { get; set; }
            public int EntryID { get; set; }
            public int ClassAssignmentSubmittedFK { get; set; }
            public string DocName { get; set; }
            public long DocContent { get; set; }
            public string DocContentType { get; set; }
            public string DocTag { get; set; }
            public string CreatedBy { get; set; }
        }

        /// <summary>
        /// Summarises a submission. Unlike the other overloads, the heading changes with the
        /// CrudAction. If the action is not Create, Edit or Delete, the heading is empty.
        /// </summary>
        public static async Task SendAlert(ClassAssignmentSubmittedSelection currentRecord, CrudAction crudAction, string context, bool flag)
        {
            var CompanyName = GetClientName();
            var emailList = "";
            var smsList = "";
            (emailList, smsList) = await GetEmailSmsAddress(currentRecord._TableName, currentRecord.EntryID, emailList, smsList);

            if (emailList != "")
            {
                var RecordDetails = "";
                if (crudAction == CrudAction.Create) RecordDetails = "<b>New Class Assignment Submitted Entry Added:</b>";
                if (crudAction == CrudAction.Edit) RecordDetails = "<b>Class Assignment Submitted Value Edited:</b>";
                if (crudAction == CrudAction.Delete) RecordDetails = "<b>Class Assignment Submitted Entry Deleted:</b>";
                RecordDetails = RecordDetails + "<br/><b>EntryID:</b> " + currentRecord.EntryID + "<br/>";
                // These values are encoded without ToString(), so a null user name gives an empty
                // value and does not throw.
                if (crudAction == CrudAction.Create) RecordDetails = RecordDetails + "<b>CreatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.CreatedBy) + "<br/>";
                if (crudAction == CrudAction.Edit) RecordDetails = RecordDetails + "<b>UpdatedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy) + "<br/>";
                if (crudAction == CrudAction.Delete) RecordDetails = RecordDetails + "<b>DeletedBy:</b> " + WebUtility.HtmlEncode(currentRecord.UpdatedBy) + "<br/>";
                RecordDetails = RecordDetails + "<b>ClassAssignmentFK:</b> " + currentRecord.ClassAssignmentFK + "<br/>";
                RecordDetails = RecordDetails + "<b>StudentFK:</b> " + currentRecord.StudentFK + "<br/>";
                RecordDetails = RecordDetails + "<b>SubmittedAt:</b> " + currentRecord.SubmittedAt.ToString("dd-MMM-yyyy HH:mm:ss") + "<br/>";
                RecordDetails = RecordDetails + "<b>Status:</b> " + WebUtility.HtmlEncode(currentRecord.Status) + "<br/>";
                RecordDetails = RecordDetails + "<b>IsLate:</b> " + currentRecord.IsLate + "<br/>";
                // The raw answers JSON is put into the body in encoded form, so quotes and
                // brackets show as text. A long answer set makes the email just as long.
                if (currentRecord.StudentAnswersJSON != null) RecordDetails = RecordDetails + "<b>StudentAnswersJSON:</b> " + WebUtility.HtmlEncode(currentRecord.StudentAnswersJSON) + "<br/>";
                // "F1" rounds to one decimal place, so a score of 87.456 appears as "87.5".
                // Percentage is formatted the same way.
                RecordDetails = RecordDetails + "<b>Score:</b> " + currentRecord.Score.ToString("F1") + "<br/>";
                // TotalMarks and the quiz time are whole numbers and use the default formatting.
                RecordDetails = RecordDetails + "<b>TotalMarks:</b> " + currentRecord.TotalMarks.ToString() + "<br/>";
                RecordDetails = RecordDetails + "<b>Percentage:</b> " + currentRecord.Percentage.ToString("F1") + "<br/>";
                RecordDetails = RecordDetails + "<b>QuizTimeTakenInSeconds:</b> " + currentRecord.QuizTimeTakenInSeconds.ToString() + "<br/>";
                if (currentRecord.SysRef != null) RecordDetails = RecordDetails + "<b>SysRef:</b> " + WebUtility.HtmlEncode(currentRecord.SysRef) + "<br/>";

                string From = emailList;
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await SendMail(From, userEmail, "", "", RecordDetails, "New / " + CompanyName.ToUpper() + " ERP Entry Added", true, "", Array.Empty<string>());
            }

            if (smsList != "")
            {
                await SendSMS(smsList, "New Class Assignment Submitted created in " + CompanyName + " ERP", "", "6371", "", "");
            }
        }
        #endregion


    }
}
