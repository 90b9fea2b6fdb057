/*
 * Sends email and SMS notices when a CallType, Cadre, ClassAssignment, ClassAssignmentDetails or
 * ClassAssignmentResult record is created, edited or deleted, through overloads of SaveCrudHistory
 * on the partial BusinessLogic class. Each four-argument overload asks Utils.GetEmailSmsAddress
 * for an email address and a phone number tied to the record's table and EntryID. If there is an
 * address, it builds a text body from the record's fields and mails it from the current user's
 * address. Separately, if there is a phone number, it sends a short SMS naming the client. The
 * two-argument overloads have empty bodies, and no state outlives a call.
 */
using System;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a CallType change; the body lists the entry id, the acting user and
        /// CallTypeName.
        /// </summary>
        private async Task SaveCrudHistory(CallType crudObject, Utils.CrudAction crudAction, string notesOrComments, bool privateNotes)
        {
            // The client name is read once and used in both the mail subject and the SMS text.
            var clientName = Utils.GetClientName();

            // Both values start empty and are passed to GetEmailSmsAddress, which returns the
            // tuple assigned on the next line; an empty result means that channel is skipped.
            string businessPhoneNumber = "";
            string businessEmail = "";
            (businessEmail, businessPhoneNumber) = await Utils.GetEmailSmsAddress(crudObject._TableName, crudObject.EntryID, businessEmail, businessPhoneNumber);
            // Mail is sent only when a non-empty address came back for this table name and
            // EntryID.
            if (businessEmail != "")
            {
                string mailBody = "";

                // The opening piece is specific to CallType, while the id, actor and line-ending
                // pieces use the same arguments in every overload here, so all bodies share one
                // layout.
                mailBody = global::A.OTWB.B(3070171);
                mailBody = mailBody + global::A.OTWB.B(2951020) + crudObject.EntryID.ToString() + global::A.OTWB.B(1490130);

                // crudAction holds one value, so at most one of these three branches adds a line.
                // Create reports CreatedBy, while Edit and Delete report UpdatedBy. Any other
                // action adds no actor line. For example, an Edit of EntryID 42 by user 7 yields
                // heading, id label, "42", line end, edit label, "7", line end, then the name line
                // below.
                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + global::A.OTWB.B(2951041) + crudObject.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + global::A.OTWB.B(2951066) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + global::A.OTWB.B(2951089) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // CallTypeName is appended as is, with no null check.
                mailBody = mailBody + global::A.OTWB.B(3070303) + crudObject.CallTypeName + global::A.OTWB.B(1490130);


                var _toEmail = businessEmail;
                // The sender is whoever GetUserEmail returns for the current user, and the
                // recipient is the address looked up for the record.
                var _fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject wraps the upper-cased client name between two pieces; ToUpper is
                // applied only here, not in the SMS.
                await Utils.SendMail(_toEmail, _fromEmail, "", "", mailBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3070336));

                _toEmail = null;
                _fromEmail = null;
                mailBody = null;

            }

            // The SMS step does not depend on the mail step, so a record with only a phone number
            // still gets a text, and one with both gets both.
            if (businessPhoneNumber != "")
            {
                // The message is the client name between two pieces. The call passes three empty
                // strings and one more piece as its remaining arguments, in the same pattern as
                // every other SendSMS call here.
                await Utils.SendSMS(businessPhoneNumber, global::A.OTWB.B(3070355) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            businessPhoneNumber = null;
            businessEmail = null;
        }

        /// <summary>
        /// Completes at once without sending anything; only the four-argument overload notifies.
        /// </summary>
        private async Task SaveCrudHistory(Cadre crudObject, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Same flow as the CallType overload, with a Cadre-specific heading and CadreName as the
        /// closing field.
        /// </summary>
        private async Task SaveCrudHistory(Cadre crudObject, Utils.CrudAction crudAction, string notesOrComments, bool privateNotes)
        {

            var clientName = Utils.GetClientName();

            string businessPhoneNumber = "";
            string businessEmail = "";
            (businessEmail, businessPhoneNumber) = await Utils.GetEmailSmsAddress(crudObject._TableName, crudObject.EntryID, businessEmail, businessPhoneNumber);
            if (businessEmail != "")
            {
                string mailBody = "";

                // A Cadre heading replaces the CallType one; the lines that follow reuse the
                // shared labels.
                mailBody = global::A.OTWB.B(3070426);
                mailBody = mailBody + global::A.OTWB.B(2951020) + crudObject.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + global::A.OTWB.B(2951041) + crudObject.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + global::A.OTWB.B(2951066) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + global::A.OTWB.B(2951089) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // CadreName is appended without a null check, like CallTypeName above.
                mailBody = mailBody + global::A.OTWB.B(3070549) + crudObject.CadreName + global::A.OTWB.B(1490130);


                var _toEmail = businessEmail;
                var _fromEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_toEmail, _fromEmail, "", "", mailBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3070574));

                _toEmail = null;
                _fromEmail = null;
                mailBody = null;

            }

            if (businessPhoneNumber != "")
            {
                await Utils.SendSMS(businessPhoneNumber, global::A.OTWB.B(3070587) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            businessPhoneNumber = null;
            businessEmail = null;
        }


        /// <summary>
        /// Completes at once and sends nothing for a ClassAssignment change.
        /// </summary>
        private async Task SaveCrudHistory(ClassAssignment crudObject, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a ClassAssignment change. Besides the shared id and actor lines, the mail
        /// lists the course, class and teacher keys, the name, the due date and the late-submission
        /// flag, plus optional fields when they are set.
        /// </summary>
        private async Task SaveCrudHistory(ClassAssignment crudObject, Utils.CrudAction crudAction, string notesOrComments, bool privateNotes)
        {

            var clientName = Utils.GetClientName();

            string businessPhoneNumber = "";
            string businessEmail = "";
            (businessEmail, businessPhoneNumber) = await Utils.GetEmailSmsAddress(crudObject._TableName, crudObject.EntryID, businessEmail, businessPhoneNumber);
            if (businessEmail != "")
            {
                string mailBody = "";

                mailBody = global::A.OTWB.B(3070650);
                mailBody = mailBody + global::A.OTWB.B(2951020) + crudObject.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + global::A.OTWB.B(2951041) + crudObject.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + global::A.OTWB.B(2951066) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + global::A.OTWB.B(2951089) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // These four lines are added whenever mail is sent. The key values come from
                // ToString, and AssignmentName is inserted as is.
                mailBody = mailBody + global::A.OTWB.B(3030758) + crudObject.SchoolCourseFK.ToString() + global::A.OTWB.B(1490130);
                mailBody = mailBody + global::A.OTWB.B(3068085) + crudObject.SchoolClassFK.ToString() + global::A.OTWB.B(1490130);
                mailBody = mailBody + global::A.OTWB.B(3070796) + crudObject.ClassTeacherFK.ToString() + global::A.OTWB.B(1490130);
                mailBody = mailBody + global::A.OTWB.B(3070827) + crudObject.AssignmentName + global::A.OTWB.B(1490130);
                // DueDate is formatted with a format string taken from the shared helper, so its
                // layout depends on that piece rather than on culture defaults.
                mailBody = mailBody + global::A.OTWB.B(2954471) + crudObject.DueDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // AllowLateSubmission is written through ToString, so a bool shows as True or
                // False.
                mailBody = mailBody + global::A.OTWB.B(3070862) + crudObject.AllowLateSubmission.ToString() + global::A.OTWB.B(1490130);


                // SysRef adds a line only when it is not null, so the body grows with each
                // optional field that has a value.
                if (crudObject.SysRef != null)
                    mailBody = mailBody + global::A.OTWB.B(2951187) + crudObject.SysRef + global::A.OTWB.B(1490130);

                // QuestionCount, MaxMinutesAllowed and MaxScore are nullable. Each is written
                // through .Value with the same numeric format piece, and only when it has a value;
                // null fields produce no line at all.
                if (crudObject.QuestionCount != null)
                    mailBody = mailBody + global::A.OTWB.B(3070909) + crudObject.QuestionCount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                if (crudObject.MaxMinutesAllowed != null)
                    mailBody = mailBody + global::A.OTWB.B(3070942) + crudObject.MaxMinutesAllowed.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                if (crudObject.MaxScore != null)
                    mailBody = mailBody + global::A.OTWB.B(3070985) + crudObject.MaxScore.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                // The mail and SMS steps match the other overloads, except that the subject suffix
                // and SMS prefix are specific to this type.
                var _toEmail = businessEmail;
                var _fromEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_toEmail, _fromEmail, "", "", mailBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3071008));

                _toEmail = null;
                _fromEmail = null;
                mailBody = null;

            }

            if (businessPhoneNumber != "")
            {
                await Utils.SendSMS(businessPhoneNumber, global::A.OTWB.B(3071041) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            businessPhoneNumber = null;
            businessEmail = null;
        }

        /// <summary>
        /// Completes at once and sends nothing for a ClassAssignmentDetails change.
        /// </summary>
        private async Task SaveCrudHistory(ClassAssignmentDetails crudObject, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a ClassAssignmentDetails change. The body gives the parent assignment and
        /// question-bank keys, then optional SysRef and three nullable scoring counts.
        /// </summary>
        private async Task SaveCrudHistory(ClassAssignmentDetails crudObject, Utils.CrudAction crudAction, string notesOrComments, bool privateNotes)
        {

            var clientName = Utils.GetClientName();

            string businessPhoneNumber = "";
            string businessEmail = "";
            (businessEmail, businessPhoneNumber) = await Utils.GetEmailSmsAddress(crudObject._TableName, crudObject.EntryID, businessEmail, businessPhoneNumber);
            if (businessEmail != "")
            {
                string mailBody = "";

                mailBody = global::A.OTWB.B(3071126);
                mailBody = mailBody + global::A.OTWB.B(2951020) + crudObject.EntryID.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + global::A.OTWB.B(2951041) + crudObject.CreatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + global::A.OTWB.B(2951066) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + global::A.OTWB.B(2951089) + crudObject.UpdatedBy.ToString() + global::A.OTWB.B(1490130);

                // Both keys are written unconditionally, so the mail always states which
                // assignment and question-bank entry the detail belongs to.
                mailBody = mailBody + global::A.OTWB.B(3071288) + crudObject.ClassAssignmentFK.ToString() + global::A.OTWB.B(1490130);
                mailBody = mailBody + global::A.OTWB.B(3028623) + crudObject.QuestionBankFK.ToString() + global::A.OTWB.B(1490130);

                // SysRef appears only when not null, using the same label as in the
                // ClassAssignment body.
                if (crudObject.SysRef != null)
                    mailBody = mailBody + global::A.OTWB.B(2951187) + crudObject.SysRef + global::A.OTWB.B(1490130);

                // MultipleChoiceCount, CorrectAnswerPoints and WrongAnswerPoints each add a line
                // only when they have a value, formatted with the shared numeric format piece.
                if (crudObject.MultipleChoiceCount != null)
                    mailBody = mailBody + global::A.OTWB.B(3071325) + crudObject.MultipleChoiceCount.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                if (crudObject.CorrectAnswerPoints != null)
                    mailBody = mailBody + global::A.OTWB.B(3071372) + crudObject.CorrectAnswerPoints.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                if (crudObject.WrongAnswerPoints != null)
                    mailBody = mailBody + global::A.OTWB.B(3071419) + crudObject.WrongAnswerPoints.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);

                var _toEmail = businessEmail;
                var _fromEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(_toEmail, _fromEmail, "", "", mailBody, global::A.OTWB.B(1490557) + clientName.ToUpper() + global::A.OTWB.B(3071462));

                _toEmail = null;
                _fromEmail = null;
                mailBody = null;

            }

            if (businessPhoneNumber != "")
            {
                await Utils.SendSMS(businessPhoneNumber, global::A.OTWB.B(3071509) + clientName + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            businessPhoneNumber = null;
            businessEmail = null;
        }

        /// <summary>
        /// Completes at once and sends nothing for a ClassAssignmentResult change.
        /// </summary>
        private async Task SaveCrudHistory(ClassAssignmentResult crudObject, Utils.CrudAction crudAction)
        {
        }

        /// <summary>
        /// Notifies about a ClassAssignmentResult change. The body lists the assignment, course,
        /// class, student and teacher keys, marks awarded and max score, then optional SysRef,
        /// QuestionCount and MaxScore lines.
        /// </summary>
        private async Task SaveCrudHistory(ClassAssignmentResult crudObject, Utils.CrudAction crudAction, string notesOrComments, bool privateNotes)
        {

            var clientName = Utils.GetClientName();

            string businessPhoneNumber = "";
            string businessEmail = "";
            (businessEmail, businessPhoneNumber) = await Utils.GetEmailSmsAddress(crudObject._TableName, crudObject.EntryID, businessEmail, businessPhoneNumber);
            if (businessEmail != "")
            {
                string mailBody = "";

                // This overload draws its body and subject text from GJNK9 fields instead of the
                // helper calls used above, with iT945NmMVE closing each line.
                mailBody = GJNK9.aQDymYJCFA;
                mailBody = mailBody + GJNK9.ROOm9xB1vT + crudObject.EntryID.ToString() + GJNK9.iT945NmMVE;

                if (crudAction == Utils.CrudAction.Create)
                    mailBody = mailBody + GJNK9.UcMWdDRFav + crudObject.CreatedBy.ToString() + GJNK9.iT945NmMVE;

                if (crudAction == Utils.CrudAction.Edit)
                    mailBody = mailBody + GJNK9.v97CzHjwYQ + crudObject.UpdatedBy.ToString() + GJNK9.iT945NmMVE;

                if (crudAction == Utils.CrudAction.Delete)
                    mailBody = mailBody + GJNK9.hY56bpDqex + crudObject.UpdatedBy.ToString() + GJNK9.iT945NmMVE;

                // These seven lines are written unconditionally, using plain ToString on each
                // value.
                mailBody = mailBody + GJNK9.TynCYIfGXj + crudObject.ClassAssignmentFK.ToString() + GJNK9.iT945NmMVE;
                mailBody = mailBody + GJNK9.Msre4PvR3n + crudObject.SchoolCourseFK.ToString() + GJNK9.iT945NmMVE;
                mailBody = mailBody + GJNK9.ALFypbDzbM + crudObject.SchoolClassFK.ToString() + GJNK9.iT945NmMVE;
                mailBody = mailBody + GJNK9.NYuKyyK3Fh + crudObject.StudentFK.ToString() + GJNK9.iT945NmMVE;
                mailBody = mailBody + GJNK9.TqiDj506ox + crudObject.ClassTeacherFK.ToString() + GJNK9.iT945NmMVE;
                mailBody = mailBody + GJNK9.OyBBP3XvrA + crudObject.MarksAwarded.ToString() + GJNK9.iT945NmMVE;
                mailBody = mailBody + GJNK9.BENcItLXsg + crudObject.MaxScore.ToString() + GJNK9.iT945NmMVE;

                // SysRef and the two nullable counts below follow the same rule as in the other
                // overloads: a line is added only when a value is present.
                if (crudObject.SysRef != null)
                    mailBody = mailBody + GJNK9.uH5Mej0FHK + crudObject.SysRef + GJNK9.iT945NmMVE;

                // QuestionCount and MaxScore use the GJNK9 format field aII1TfBqB5 when written
                // through .Value.
                if (crudObject.QuestionCount != null)
                    mailBody = mailBody + GJNK9.SfErA4ATRo + crudObject.QuestionCount.Value.ToString(GJNK9.aII1TfBqB5) + GJNK9.iT945NmMVE;

                if (crudObject.MaxScore != null)
                    mailBody = mailBody + GJNK9.cJqSINM5CY + crudObject.MaxScore.Value.ToString(GJNK9.aII1TfBqB5) + GJNK9.iT945NmMVE;

                var _toEmail = businessEmail;
                var _fromEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is built the same way as above, with the client name upper-cased
                // between two GJNK9 pieces.
                await Utils.SendMail(_toEmail, _fromEmail, "", "", mailBody, GJNK9.Se5kCWZdRM + clientName.ToUpper() + GJNK9.Z9miI3wRw4);

                _toEmail = null;
                _fromEmail = null;
                mailBody = null;

            }

            if (businessPhoneNumber != "")
            {
                // The SMS text comes from GJNK9, while the fourth argument still comes from the
                // shared helper, matching the other SendSMS calls.
                await Utils.SendSMS(businessPhoneNumber, GJNK9.kO50g1l2Wx + clientName + GJNK9.Ew31KaKJNC, "", global::A.OTWB.B(9421), "", "");
            }

            clientName = null;
            businessPhoneNumber = null;
            businessEmail = null;
        }

    }
}
