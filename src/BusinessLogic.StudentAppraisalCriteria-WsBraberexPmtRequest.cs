/*
 * Sends change notifications for five record kinds: student appraisal criteria, appraisal periods,
 * student assessments, WsBraberexApi entries and WsBraberexPmtRequest entries. Each Edit method
 * follows the same path. It looks up an email address and an SMS number for the record through
 * Utils.GetEmailSmsAddress. When an address comes back, it builds a body from OTWB.B pieces and
 * the record's fields and mails it. When a number comes back, it then sends a short SMS.
 * CrudAction only decides which actor line goes into the email body, and no state is kept between
 * calls.
 */
using A;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Transactions;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using static ErpWeb.Services.MyCode.Utils;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region CRUD for StudentAppraisalCriteria
        /// <summary>
        /// Email and SMS are independent, so a record can trigger either, both or neither. Because
        /// the email is awaited first, an exception from GetUserEmail or SendMail ends the method
        /// before the SMS is attempted.
        /// </summary>
        public async Task EditStudentAppraisalCriteria(StudentAppraisalCriteria StudentAppraisalCriteria, CrudAction CrudAction)
        {
            var ClientName = GetClientName();
            // Both values start as empty strings, are passed into GetEmailSmsAddress and are
            // overwritten by its returned tuple; an empty result on either side means that channel
            // is skipped.
            string SenderEmail = "";
            string SenderSMS = "";
            (SenderEmail, SenderSMS) = await Utils.GetEmailSmsAddress(StudentAppraisalCriteria._TableName, StudentAppraisalCriteria.EntryID, SenderEmail, SenderSMS);

            // Only the empty string is excluded here, so a null address would still enter this
            // block.
            if (SenderEmail != "")
            {
                string EntryMessage = OTWB.B(3076599);
                // Every body line is built the same way: a label piece, the value, then the
                // OTWB.B(1490130) piece, which closes each line in all five methods.
                EntryMessage += OTWB.B(2951020) + StudentAppraisalCriteria.EntryID.ToString() + OTWB.B(1490130);
                // These three checks are independent ifs. Create reports CreatedBy, while Edit and
                // Delete both report UpdatedBy under different labels; any other CrudAction value
                // adds no actor line at all.
                if (CrudAction == Utils.CrudAction.Create) EntryMessage += OTWB.B(2951041) + StudentAppraisalCriteria.CreatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Edit) EntryMessage += OTWB.B(2951066) + StudentAppraisalCriteria.UpdatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Delete) EntryMessage += OTWB.B(2951089) + StudentAppraisalCriteria.UpdatedBy.ToString() + OTWB.B(1490130);
                // CriteriaName is appended without a null check; concatenating a null string adds
                // nothing, so the label still appears, followed by an empty value.
                EntryMessage += OTWB.B(3076765) + StudentAppraisalCriteria.CriteriaName + OTWB.B(1490130);

                // The address found for the record is the one mailed.
                var RecipientEmail = SenderEmail;
                // Send Email
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The current user's address from CommonBusinessLogic.GetUserEmail goes in as the
                // second argument. The subject puts the upper-cased client name between two OTWB.B
                // pieces, and the closing piece differs for each record kind.
                await Utils.SendMail(RecipientEmail, UserEmail, "", "", EntryMessage, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3076796), true, "");
                RecipientEmail = null;
                UserEmail = null;
                EntryMessage = null;
            }

            // Send Sms
            if (SenderSMS != "")
            {
                // The SMS carries no record details, only the client name (not upper-cased here)
                // between two OTWB.B pieces, so it reads the same for create, edit and delete.
                await Utils.SendSMS(SenderSMS, OTWB.B(3076847) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region CRUD for StudentAppraisalPeriod
        public async Task CreateStudentAppraisalPeriod(StudentAppraisalPeriod StudentAppraisalPeriod, CrudAction CrudAction)
        {
        }
        public async Task EditStudentAppraisalPeriod(StudentAppraisalPeriod StudentAppraisalPeriod, CrudAction CrudAction)
        {
            var ClientName = GetClientName();
            // The lookup is keyed by the record's _TableName and EntryID, so each record kind can
            // have its own recipients.
            string SenderEmail = "";
            string SenderSMS = "";
            (SenderEmail, SenderSMS) = await Utils.GetEmailSmsAddress(StudentAppraisalPeriod._TableName, StudentAppraisalPeriod.EntryID, SenderEmail, SenderSMS);

            if (SenderEmail != "")
            {
                string EntryMessage = OTWB.B(3076952);
                EntryMessage += OTWB.B(2951020) + StudentAppraisalPeriod.EntryID.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Create) EntryMessage += OTWB.B(2951041) + StudentAppraisalPeriod.CreatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Edit) EntryMessage += OTWB.B(2951066) + StudentAppraisalPeriod.UpdatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Delete) EntryMessage += OTWB.B(2951089) + StudentAppraisalPeriod.UpdatedBy.ToString() + OTWB.B(1490130);
                // Same sequence as for criteria, with AppraisalPeriodName written unconditionally
                // in place of CriteriaName.
                EntryMessage += OTWB.B(3077114) + StudentAppraisalPeriod.AppraisalPeriodName + OTWB.B(1490130);
                // AppraisalDate is nullable; the line is written only when it has a value,
                // formatted with the OTWB.B(2953735) value as the ToString format.
                if (StudentAppraisalPeriod.AppraisalDate.HasValue) EntryMessage += OTWB.B(3077161) + StudentAppraisalPeriod.AppraisalDate.Value.ToString(OTWB.B(2953735)) + OTWB.B(1490130);

                var RecipientEmail = SenderEmail;
                // Send Email
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject closing piece for periods is OTWB.B(3077194).
                await Utils.SendMail(RecipientEmail, UserEmail, "", "", EntryMessage, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3077194), true, "");
                RecipientEmail = null;
                UserEmail = null;
                EntryMessage = null;
            }

            // Send Sms
            if (SenderSMS != "")
            {
                await Utils.SendSMS(SenderSMS, OTWB.B(3077241) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region CRUD for StudentAssessment
        public async Task CreateStudentAssessment(StudentAssessment StudentAssessment, CrudAction CrudAction)
        {
        }
        public async Task EditStudentAssessment(StudentAssessment StudentAssessment, CrudAction CrudAction)
        {
            var ClientName = GetClientName();
            string SenderEmail = "";
            string SenderSMS = "";
            (SenderEmail, SenderSMS) = await Utils.GetEmailSmsAddress(StudentAssessment._TableName, StudentAssessment.EntryID, SenderEmail, SenderSMS);

            if (SenderEmail != "")
            {
                string EntryMessage = OTWB.B(3077342);
                EntryMessage += OTWB.B(2951020) + StudentAssessment.EntryID.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Create) EntryMessage += OTWB.B(2951041) + StudentAssessment.CreatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Edit) EntryMessage += OTWB.B(2951066) + StudentAssessment.UpdatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Delete) EntryMessage += OTWB.B(2951089) + StudentAssessment.UpdatedBy.ToString() + OTWB.B(1490130);
                // The four key lines and the numeric score are always written, in this order:
                // student, class teacher, period, criteria, score.
                EntryMessage += OTWB.B(3069051) + StudentAssessment.StudentFK.ToString() + OTWB.B(1490130);
                EntryMessage += OTWB.B(3070796) + StudentAssessment.ClassTeacherFK.ToString() + OTWB.B(1490130);
                EntryMessage += OTWB.B(3077492) + StudentAssessment.PeriodFK.ToString() + OTWB.B(1490130);
                EntryMessage += OTWB.B(3077509) + StudentAssessment.CriteriaFK.ToString() + OTWB.B(1490130);
                EntryMessage += OTWB.B(3077530) + StudentAssessment.NumericScore.ToString() + OTWB.B(1490130);
                // AlphabeticScore and SysRef are optional; a null value drops the whole line,
                // label included, while an empty string still writes the label with nothing after
                // it.
                if (StudentAssessment.AlphabeticScore != null) EntryMessage += OTWB.B(3077561) + StudentAssessment.AlphabeticScore + OTWB.B(1490130);
                if (StudentAssessment.SysRef != null) EntryMessage += OTWB.B(2951187) + StudentAssessment.SysRef + OTWB.B(1490130);

                var RecipientEmail = SenderEmail;
                // Send Email
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject closing piece for assessments is OTWB.B(3077598).
                await Utils.SendMail(RecipientEmail, UserEmail, "", "", EntryMessage, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3077598), true, "");
                RecipientEmail = null;
                UserEmail = null;
                EntryMessage = null;
            }

            // Send Sms
            if (SenderSMS != "")
            {
                await Utils.SendSMS(SenderSMS, OTWB.B(3077635) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region CRUD for WsBraberexApi
        public async Task CreateWsBraberexApi(WsBraberexApi WsBraberexApi, CrudAction CrudAction)
        {
        }
        public async Task EditWsBraberexApi(WsBraberexApi WsBraberexApi, CrudAction CrudAction)
        {
            var ClientName = GetClientName();
            string SenderEmail = "";
            string SenderSMS = "";
            (SenderEmail, SenderSMS) = await Utils.GetEmailSmsAddress(WsBraberexApi._TableName, WsBraberexApi.EntryID, SenderEmail, SenderSMS);

            if (SenderEmail != "")
            {
                string EntryMessage = OTWB.B(3077724);
                EntryMessage += OTWB.B(2951020) + WsBraberexApi.EntryID.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Create) EntryMessage += OTWB.B(2951041) + WsBraberexApi.CreatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Edit) EntryMessage += OTWB.B(2951066) + WsBraberexApi.UpdatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Delete) EntryMessage += OTWB.B(2951089) + WsBraberexApi.UpdatedBy.ToString() + OTWB.B(1490130);
                // FunctionName, HttpEndPoint and HttpMethod are written unconditionally. The
                // remaining six fields (the four XmlRoot variants, Notes and HttpResponseEndPoint)
                // are each written only when not null, in the order shown.
                EntryMessage += OTWB.B(3022514) + WsBraberexApi.FunctionName + OTWB.B(1490130);
                EntryMessage += OTWB.B(3022545) + WsBraberexApi.HttpEndPoint + OTWB.B(1490130);
                EntryMessage += OTWB.B(3022578) + WsBraberexApi.HttpMethod + OTWB.B(1490130);
                if (WsBraberexApi.XmlRoot != null) EntryMessage += OTWB.B(3022605) + WsBraberexApi.XmlRoot + OTWB.B(1490130);
                if (WsBraberexApi.XmlRootHdr != null) EntryMessage += OTWB.B(3022690) + WsBraberexApi.XmlRootHdr + OTWB.B(1490130);
                if (WsBraberexApi.XmlRootIn != null) EntryMessage += OTWB.B(3022719) + WsBraberexApi.XmlRootIn + OTWB.B(1490130);
                if (WsBraberexApi.XmlRootOut != null) EntryMessage += OTWB.B(3022746) + WsBraberexApi.XmlRootOut + OTWB.B(1490130);
                if (WsBraberexApi.Notes != null) EntryMessage += OTWB.B(2953118) + WsBraberexApi.Notes + OTWB.B(1490130);
                if (WsBraberexApi.HttpResponseEndPoint != null) EntryMessage += OTWB.B(3022775) + WsBraberexApi.HttpResponseEndPoint + OTWB.B(1490130);

                var RecipientEmail = SenderEmail;
                // Send Email
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject closing piece for WsBraberexApi entries is OTWB.B(3077870).
                await Utils.SendMail(RecipientEmail, UserEmail, "", "", EntryMessage, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3077870), true, "");
                RecipientEmail = null;
                UserEmail = null;
                EntryMessage = null;
            }

            // Send Sms
            if (SenderSMS != "")
            {
                await Utils.SendSMS(SenderSMS, OTWB.B(3077901) + ClientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }
        #endregion

        #region CRUD for WsBraberexPmtRequest
        public async Task CreateWsBraberexPmtRequest(WsBraberexPmtRequest WsBraberexPmtRequest, CrudAction CrudAction)
        {
        }
        public async Task EditWsBraberexPmtRequest(WsBraberexPmtRequest WsBraberexPmtRequest, CrudAction CrudAction)
        {
            var ClientName = GetClientName();
            string SenderEmail = "";
            string SenderSMS = "";
            (SenderEmail, SenderSMS) = await Utils.GetEmailSmsAddress(WsBraberexPmtRequest._TableName, WsBraberexPmtRequest.EntryID, SenderEmail, SenderSMS);

            if (SenderEmail != "")
            {
                // Unlike the other four methods, the body stops after the actor line and holds
                // only the EntryID and who made the change.
                string EntryMessage = OTWB.B(3078099);
                EntryMessage += OTWB.B(2951020) + WsBraberexPmtRequest.EntryID.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Create) EntryMessage += OTWB.B(2951041) + WsBraberexPmtRequest.CreatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Edit) EntryMessage += OTWB.B(2951066) + WsBraberexPmtRequest.UpdatedBy.ToString() + OTWB.B(1490130);
                if (CrudAction == Utils.CrudAction.Delete) EntryMessage += OTWB.B(2951089) + WsBraberexPmtRequest.UpdatedBy.ToString() + OTWB.B(1490130);

                var RecipientEmail = SenderEmail;
                // Send Email
                var UserEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject closing piece for payment requests is OTWB.B(3078284).
                await Utils.SendMail(RecipientEmail, UserEmail, "", "", EntryMessage, OTWB.B(1490557) + ClientName.ToUpper() + OTWB.B(3078284), true, "");
                RecipientEmail = null;
                UserEmail = null;
                EntryMessage = null;
            }

            // Send Sms
            if (SenderSMS != "")
            {
                // The SMS closing piece here is OTWB.B(3078298) rather than the OTWB.B(2951288)
                // used by the other four methods, so any change to the shared SMS ending must be
                // made here separately.
                await Utils.SendSMS(SenderSMS, OTWB.B(3078269) + ClientName + OTWB.B(3078298), "", OTWB.B(9421), "", "");
            }
        }
        #endregion
    }
}
