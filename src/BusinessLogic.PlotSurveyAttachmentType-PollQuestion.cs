/*
 * These methods send email and SMS notices after a record of one of several kinds (plot survey
 * attachment type, poll, poll answer, poll answer option, poll question) is created, edited or
 * deleted, and hold validation steps for some of those kinds. Each notifier asks
 * Utils.GetEmailSmsAddress for recipients keyed by the record's table name and EntryID, and each
 * channel runs only when its recipient string comes back non-empty. The email body is built by
 * joining text pieces from A.OTWB.B with record fields, one field per piece-and-suffix pair. The
 * subject and SMS carry the client name from Utils.GetClientName. PollAnswerValidate is the one
 * validator with a body; it checks the linked customer.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;
using System.Web;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {


        #region PlotSurveyAttachmentType

        /// <summary>
        /// Builds a notice from the entry ID, the acting user, the type name and the IsRequired
        /// flag. It then sends an email and an SMS, each on its own and each only if its recipient
        /// string is non-empty.
        /// </summary>
        private async static Task PlotSurveyAttachmentTypeSendNotification(PlotSurveyAttachmentType _PlotSurveyAttachmentType, Utils.CrudAction _CrudAction)
        {

            // The client name is upper-cased in the email subject but used as returned in the SMS
            // text.
            string _Client = Utils.GetClientName();

            string _EmailTo = "";
            // Both start empty and are replaced by the values GetEmailSmsAddress returns; an empty
            // result turns that channel off.
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await Utils.GetEmailSmsAddress(_PlotSurveyAttachmentType._TableName, _PlotSurveyAttachmentType.EntryID, _EmailTo, _SmsTo);

            // With no email recipients the body is never built, but the SMS check below still
            // runs.
            if (_EmailTo != "")
            {
                string _Content = "";

                // Each field is appended between a label piece and the shared closing piece
                // B(1490130), so one field adds one labelled segment.
                _Content = global::A.OTWB.B(3725483);
                _Content = _Content + global::A.OTWB.B(2951020) + _PlotSurveyAttachmentType.EntryID + global::A.OTWB.B(1490130);
                // At most one of these three lines matches: Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other CrudAction value adds no user
                // segment.
                if (_CrudAction == Utils.CrudAction.Create) _Content = _Content + global::A.OTWB.B(2951041) + _PlotSurveyAttachmentType.CreatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit) _Content = _Content + global::A.OTWB.B(2951066) + _PlotSurveyAttachmentType.UpdatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete) _Content = _Content + global::A.OTWB.B(2951089) + _PlotSurveyAttachmentType.UpdatedBy + global::A.OTWB.B(1490130);
                _Content = _Content + global::A.OTWB.B(3725651) + _PlotSurveyAttachmentType.PlotSurveyAttachmentTypeName + global::A.OTWB.B(1490130);
                // IsRequired is joined using its default text form, not a format string.
                _Content = _Content + global::A.OTWB.B(2955534) + _PlotSurveyAttachmentType.IsRequired + global::A.OTWB.B(1490130);
                string to1 = _EmailTo;
                // The address from CommonBusinessLogic.GetUserEmail goes to SendMail as its second
                // argument, next to the recipient list.
                string toMail1 = await CommonBusinessLogic.GetUserEmail();

                // The subject is a shared prefix piece, the upper-cased client name and a piece
                // specific to this record kind. The body goes as the fifth argument with the flag
                // true.
                await Utils.SendMail(to1, toMail1, "", "", _Content, global::A.OTWB.B(1490557) + _Client.ToUpper() + global::A.OTWB.B(3725720), true, "");
            }

            if (_SmsTo != "")
            {
                // The SMS holds only the client name between fixed pieces; no record fields are
                // included.
                await Utils.SendSMS(_SmsTo, global::A.OTWB.B(3725771) + _Client + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion PlotSurveyAttachmentType
        #region Poll

        private async static Task PollValidate(Poll _Poll, Utils.CrudAction _CrudAction)
        {


        }

        /// <summary>
        /// Same flow as the attachment-type notice, with the poll name and dates as its fields.
        /// </summary>
        private async static Task PollSendNotification(Poll _Poll, Utils.CrudAction _CrudAction, string _SysRef, bool _Flag)
        {

            string _Client = Utils.GetClientName();

            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await Utils.GetEmailSmsAddress(_Poll._TableName, _Poll.EntryID, _EmailTo, _SmsTo);

            if (_EmailTo != "")
            {
                string _Content = "";

                _Content = global::A.OTWB.B(3725878);
                _Content = _Content + global::A.OTWB.B(2951020) + _Poll.EntryID + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Create) _Content = _Content + global::A.OTWB.B(2951041) + _Poll.CreatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit) _Content = _Content + global::A.OTWB.B(2951066) + _Poll.UpdatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete) _Content = _Content + global::A.OTWB.B(2951089) + _Poll.UpdatedBy + global::A.OTWB.B(1490130);
                _Content = _Content + global::A.OTWB.B(3725999) + _Poll.PollName + global::A.OTWB.B(1490130);
                // Both dates use the format string from B(2953735), so start and end read alike.
                _Content = _Content + global::A.OTWB.B(2956435) + _Poll.StartDate.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                // EndDate is nullable; a poll without one simply has no end-date segment.
                if (_Poll.EndDate.HasValue) _Content = _Content + global::A.OTWB.B(2956460) + _Poll.EndDate.Value.ToString(global::A.OTWB.B(2953735)) + global::A.OTWB.B(1490130);
                string to1 = _EmailTo;
                string toMail1 = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to1, toMail1, "", "", _Content, global::A.OTWB.B(1490557) + _Client.ToUpper() + global::A.OTWB.B(3726022), true, "");
            }

            if (_SmsTo != "")
            {
                await Utils.SendSMS(_SmsTo, global::A.OTWB.B(3726033) + _Client + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion Poll
        #region PollAnswer

        private async static Task PollAnswerValidate(PollAnswer _PollAnswer, Utils.CrudAction _CrudAction)
        {
            // The customer check runs only when NonCorporateFK has a value. It passes the
            // NoncorporateNonCorporateFK property, with both flags false, to
            // CommonBusinessLogic.ValidateCustomer.
            if (_PollAnswer.NonCorporateFK != null) { await CommonBusinessLogic.ValidateCustomer(_PollAnswer.NoncorporateNonCorporateFK, false, false); }
        }

        /// <summary>
        /// Notice for a poll answer. Optional fields are appended only when present, so the body
        /// length varies with the record.
        /// </summary>
        private async static Task PollAnswerSendNotification(PollAnswer _PollAnswer, Utils.CrudAction _CrudAction, string _SysRef, bool _Flag)
        {

            string _Client = Utils.GetClientName();

            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await Utils.GetEmailSmsAddress(_PollAnswer._TableName, _PollAnswer.EntryID, _EmailTo, _SmsTo);

            if (_EmailTo != "")
            {
                string _Content = "";

                _Content = global::A.OTWB.B(3726094);
                _Content = _Content + global::A.OTWB.B(2951020) + _PollAnswer.EntryID + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Create) _Content = _Content + global::A.OTWB.B(2951041) + _PollAnswer.CreatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit) _Content = _Content + global::A.OTWB.B(2951066) + _PollAnswer.UpdatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete) _Content = _Content + global::A.OTWB.B(2951089) + _PollAnswer.UpdatedBy + global::A.OTWB.B(1490130);
                // PollAnswerOptionFK and ipAddress are joined as stored; the option is shown by
                // key, not by its text.
                _Content = _Content + global::A.OTWB.B(3726230) + _PollAnswer.PollAnswerOptionFK + global::A.OTWB.B(1490130);
                _Content = _Content + global::A.OTWB.B(2962220) + _PollAnswer.ipAddress + global::A.OTWB.B(1490130);
                // NonCorporateFK is formatted with the format string from B(1485974). Notes and
                // SysRef below follow the same null-skip rule.
                if (_PollAnswer.NonCorporateFK != null) _Content = _Content + global::A.OTWB.B(3589002) + _PollAnswer.NonCorporateFK.Value.ToString(global::A.OTWB.B(1485974)) + global::A.OTWB.B(1490130);
                if (_PollAnswer.Notes != null) _Content = _Content + global::A.OTWB.B(2953118) + _PollAnswer.Notes + global::A.OTWB.B(1490130);
                if (_PollAnswer.SysRef != null) _Content = _Content + global::A.OTWB.B(2951187) + _PollAnswer.SysRef + global::A.OTWB.B(1490130);
                string to1 = _EmailTo;
                string toMail1 = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(to1, toMail1, "", "", _Content, global::A.OTWB.B(1490557) + _Client.ToUpper() + global::A.OTWB.B(3726271), true, "");
            }

            if (_SmsTo != "")
            {
                await Utils.SendSMS(_SmsTo, global::A.OTWB.B(3726294) + _Client + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion PollAnswer
        #region PollAnswerOption

        private async static Task PollAnswerOptionValidate(PollAnswerOption _PollAnswerOption, Utils.CrudAction _CrudAction)
        {


        }

        /// <summary>
        /// Notice for an answer option, listing its question key, the answer text and, when set,
        /// SysRef.
        /// </summary>
        private async static Task PollAnswerOptionSendNotification(PollAnswerOption _PollAnswerOption, Utils.CrudAction _CrudAction, string _SysRef, bool _Flag)
        {

            string _Client = Utils.GetClientName();

            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await Utils.GetEmailSmsAddress(_PollAnswerOption._TableName, _PollAnswerOption.EntryID, _EmailTo, _SmsTo);

            if (_EmailTo != "")
            {
                string _Content = "";

                _Content = global::A.OTWB.B(3726369);
                _Content = _Content + global::A.OTWB.B(2951020) + _PollAnswerOption.EntryID + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Create) _Content = _Content + global::A.OTWB.B(2951041) + _PollAnswerOption.CreatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Edit) _Content = _Content + global::A.OTWB.B(2951066) + _PollAnswerOption.UpdatedBy + global::A.OTWB.B(1490130);
                if (_CrudAction == Utils.CrudAction.Delete) _Content = _Content + global::A.OTWB.B(2951089) + _PollAnswerOption.UpdatedBy + global::A.OTWB.B(1490130);
                // The question appears as its foreign-key value; the answer text comes from the
                // PollAnswer property.
                _Content = _Content + global::A.OTWB.B(3726519) + _PollAnswerOption.PollQuestionFK + global::A.OTWB.B(1490130);
                _Content = _Content + global::A.OTWB.B(3726550) + _PollAnswerOption.PollAnswer + global::A.OTWB.B(1490130);
                // SysRef is checked for null here, so options without a reference omit this
                // segment.
                if (_PollAnswerOption.SysRef != null) _Content = _Content + global::A.OTWB.B(2951187) + _PollAnswerOption.SysRef + global::A.OTWB.B(1490130);
                string to1 = _EmailTo;
                string toMail1 = await CommonBusinessLogic.GetUserEmail();

                // The subject suffix B(3726577) tells this record kind apart from the others,
                // which share the same prefix.
                await Utils.SendMail(to1, toMail1, "", "", _Content, global::A.OTWB.B(1490557) + _Client.ToUpper() + global::A.OTWB.B(3726577), true, "");
            }

            if (_SmsTo != "")
            {
                await Utils.SendSMS(_SmsTo, global::A.OTWB.B(3726612) + _Client + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion PollAnswerOption
        #region PollQuestion

        private async static Task PollQuestionValidate(PollQuestion _PollQuestion, Utils.CrudAction _CrudAction)
        {


        }

        /// <summary>
        /// Recipients are looked up the same way as in the other notifiers, using the question's
        /// table name and EntryID.
        /// </summary>
        private async static Task PollQuestionSendNotification(PollQuestion _PollQuestion, Utils.CrudAction _CrudAction, string _SysRef, bool _Flag)
        {

            string _Client = Utils.GetClientName();

            string _EmailTo = "";
            string _SmsTo = "";
            (_EmailTo, _SmsTo) = await Utils.GetEmailSmsAddress(_PollQuestion._TableName, _PollQuestion.EntryID, _EmailTo, _SmsTo);

            if (_EmailTo != "")
            {
                string _Content = "";


            }

            if (_SmsTo != "")
            {
                // As in the other notifiers, the SMS sends only the client name wrapped in fixed
                // pieces, with B(9421) passed as the fourth argument.
                await Utils.SendSMS(_SmsTo, global::A.OTWB.B(3726655) + _Client + global::A.OTWB.B(2951288), "", global::A.OTWB.B(9421), "", "");
            }
        }
        #endregion PollQuestion
    }
}
