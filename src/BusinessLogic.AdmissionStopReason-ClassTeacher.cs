/*
 * Sends change notifications for several record types after a create, edit or delete. Each
 * Send...Notification method asks Utils.GetEmailSmsAddress for an email address and an SMS phone
 * for the record's table name and entry ID. It then builds an HTML text of labelled fields and
 * mails it, adding the current user's email. If a phone was found, it also sends a fixed SMS. The
 * email and SMS steps are checked separately, so either, both or neither may go out. The
 * Validate... methods take the same record and action but have empty bodies.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region admissionstopreason

        private async Task SendAdmissionStopReasonNotification(AdmissionStopReason _AdmissionStopReason, Utils.CrudAction _eCrudAction)
        {
            string _ClientName = Utils.GetClientName();

            // Both targets start as "" and are passed into the lookup, which replaces them through
            // the returned tuple; only a result exactly equal to "" skips the matching step below.
            string _SendToAddress = "", _SMSphone = "";

            (_SendToAddress, _SMSphone) = await Utils.GetEmailSmsAddress(_AdmissionStopReason._TableName, _AdmissionStopReason.EntryID, _SendToAddress, _SMSphone);

            // The email branch depends only on the address, and the SMS branch below depends only
            // on the phone, so a record with a phone but no address still gets the SMS.
            if (_SendToAddress != "")
            {
                // KSubject collects HTML markup. Text fields pass through HtmlEncode, so a name
                // containing "<" shows as text instead of changing the markup. The numeric entry
                // ID and formatted numbers are appended without encoding.
                string KSubject = "<b>VERIFICATION CODE: </b>" + _AdmissionStopReason.EntryID + "<br/>";

                // The three action checks are separate ifs on one enum value, so at most one actor
                // line is added. Any other action adds none. Delete reports UpdatedBy as the
                // actor, since the record carries no separate deleter field.
                if (_eCrudAction == Utils.CrudAction.Create)
                    KSubject += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(_AdmissionStopReason.CreatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Edit)
                    KSubject += "<b>UPDATED BY: </b>" + HttpUtility.HtmlEncode(_AdmissionStopReason.UpdatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Delete)
                    KSubject += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(_AdmissionStopReason.UpdatedBy.ToString()) + " <br/>";

                KSubject += "<b>REASON NAME: </b>" + HttpUtility.HtmlEncode(_AdmissionStopReason.ReasonName) + " <br/>";

                string PQr = _SendToAddress;

                // The current user's email is fetched only after the body is built and goes in as
                // the second SendMail argument, next to the looked-up recipient.
                string PCCr = await CommonBusinessLogic.GetUserEmail();

                // The title joins the upper-cased client name with the record type; a client name
                // of "abc" gives "ABC-ADMISSION STOP REASON".
                await Utils.SendMail(PQr, PCCr, "", "", KSubject, _ClientName.ToUpper() + "-ADMISSION STOP REASON", true, "");
            }

            if (_SMSphone != "")
            {
                // The SMS holds only the client name and no record fields, so the reader must open
                // the email or log in for details.
                await Utils.SendSMS(_SMSphone, "A " + _ClientName + " new data record has been changed! Please login to verify the email.", "", "", "", "");
            }
        }

        #endregion admissionstopreason


        #region Amenity

        /// <summary>
        /// Amenity validation has an empty body, so saving an Amenity applies no checks here.
        /// </summary>
        private async Task ValidateAmenity(Amenity _Amenity, Utils.CrudAction _eCrudAction)
        {
        }

        /// <summary>
        /// Same lookup, body, mail and SMS sequence as the admission stop reason, with amenity
        /// fields added after the actor line.
        /// </summary>
        private async Task SendAmenityNotification(Amenity _Amenity, Utils.CrudAction _eCrudAction, string SysRef, bool GLEnabled)
        {

            string _ClientName = Utils.GetClientName();

            string _SendToAddress = "", _SMSphone = "";

            (_SendToAddress, _SMSphone) = await Utils.GetEmailSmsAddress(_Amenity._TableName, _Amenity.EntryID, _SendToAddress, _SMSphone);

            if (_SendToAddress != "")
            {
                string KSubject = "<b>VERIFICATION CODE: </b>" + _Amenity.EntryID + "<br/>";

                if (_eCrudAction == Utils.CrudAction.Create)
                    KSubject += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(_Amenity.CreatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Edit)
                    KSubject += "<b>UPDATED BY: </b>" + HttpUtility.HtmlEncode(_Amenity.UpdatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Delete)
                    KSubject += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(_Amenity.UpdatedBy.ToString()) + " <br/>";

                KSubject += "<b>AMENITY NAME: </b>" + HttpUtility.HtmlEncode(_Amenity.AmenityName) + " <br/>";

                // N2 prints the value with group separators and two decimals under the current
                // culture, so 1234 becomes "1,234.00" in an English culture. A null InvoiceItemFK
                // omits the line.
                if (_Amenity.InvoiceItemFK != null) KSubject += "<b>INVOICE ITEM FK: </b>" + _Amenity.InvoiceItemFK.Value.ToString("N2") + " <br/>";

                // The account reference is read from the record's own SysRef. Only null skips the
                // line, so an empty SysRef still produces an empty "ACCOUNT REF" entry.
                if (_Amenity.SysRef != null) KSubject += "<b>ACCOUNT REF: </b>" + HttpUtility.HtmlEncode(_Amenity.SysRef) + " <br/>";

                string PQr = _SendToAddress;

                string PCCr = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(PQr, PCCr, "", "", KSubject, _ClientName.ToUpper() + "-AMENITY", true, "");
            }

            if (_SMSphone != "")
            {
                await Utils.SendSMS(_SMSphone, "A " + _ClientName + " new data record has been changed! Please login to verify the email.", "", "", "", "");
            }
        }


        #endregion Amenity


        #region CaseFilingFee

        /// <summary>
        /// Case filing fee validation has an empty body, so no range or date checks run here.
        /// </summary>
        private async Task ValidateCaseFilingFee(CaseFilingFee _CaseFilingFee, Utils.CrudAction _eCrudAction)
        {
        }

        /// <summary>
        /// Builds the case filing fee email with the type key, claim bounds, fee and date span,
        /// then follows the shared mail and SMS steps.
        /// </summary>
        private async Task SendCaseFilingFeeNotification(CaseFilingFee _CaseFilingFee, Utils.CrudAction _eCrudAction, string SysRef, bool GLEnabled)
        {

            string _ClientName = Utils.GetClientName();

            string _SendToAddress = "", _SMSphone = "";

            (_SendToAddress, _SMSphone) = await Utils.GetEmailSmsAddress(_CaseFilingFee._TableName, _CaseFilingFee.EntryID, _SendToAddress, _SMSphone);

            if (_SendToAddress != "")
            {
                string KSubject = "<b>VERIFICATION CODE: </b>" + _CaseFilingFee.EntryID + "<br/>";

                if (_eCrudAction == Utils.CrudAction.Create)
                    KSubject += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(_CaseFilingFee.CreatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Edit)
                    KSubject += "<b>UPDATED BY: </b>" + HttpUtility.HtmlEncode(_CaseFilingFee.UpdatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Delete)
                    KSubject += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(_CaseFilingFee.UpdatedBy.ToString()) + " <br/>";

                KSubject += "<b>CASE FILING TYPE FK: </b>" + _CaseFilingFee.CaseFilingTypeFK.ToString() + " <br/>";

                // Each claim bound is optional and printed only when present, so an open-ended
                // range shows just one bound or neither.
                if (_CaseFilingFee.MinMonetaryClaim != null) KSubject += "<b>MIN MONETARY CLAIM: </b>" + _CaseFilingFee.MinMonetaryClaim.Value.ToString("N2") + " <br/>";
                if (_CaseFilingFee.MaxMonetaryClaim != null) KSubject += "<b>MAX MONETARY CLAIM: </b>" + _CaseFilingFee.MaxMonetaryClaim.Value.ToString("N2") + " <br/>";

                // FilingFee uses plain ToString, unlike the N2 claim bounds, so 1500 prints as
                // "1500" rather than "1,500.00".
                KSubject += "<b>FILING FEE: </b>" + _CaseFilingFee.FilingFee.ToString() + " <br/>";

                // "d" prints the culture's short date pattern and drops the time of day;
                // DateStopped below follows the same format and appears only when set.
                KSubject += "<b>DATE STARTED: </b>" + _CaseFilingFee.DateStarted.ToString("d") + " <br/>";
                if (_CaseFilingFee.DateStopped != null) KSubject += "<b>DATE STOPPED: </b>" + _CaseFilingFee.DateStopped.Value.ToString("d") + " <br/>";

                if (_CaseFilingFee.SysRef != null) KSubject += "<b>ACCOUNT REF: </b>" + HttpUtility.HtmlEncode(_CaseFilingFee.SysRef) + " <br/>";

                string PQr = _SendToAddress;

                string PCCr = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(PQr, PCCr, "", "", KSubject, _ClientName.ToUpper() + "-CASE FILING FEE", true, "");
            }

            if (_SMSphone != "")
            {
                await Utils.SendSMS(_SMSphone, "A " + _ClientName + " new data record has been changed! Please login to verify the email.", "", "", "", "");
            }
        }


        #endregion CaseFilingFee


        #region ClassRegistration

        private async Task ValidateClassRegistration(ClassRegistration _ClassRegistration, Utils.CrudAction _eCrudAction)
        {
        }

        /// <summary>
        /// Builds the class registration email with the student, class and academic period keys,
        /// plus the optional billing item and account reference.
        /// </summary>
        private async Task SendClassRegistrationNotification(ClassRegistration _ClassRegistration, Utils.CrudAction _eCrudAction, string SysRef, bool GLEnabled)
        {

            string _ClientName = Utils.GetClientName();

            string _SendToAddress = "", _SMSphone = "";

            (_SendToAddress, _SMSphone) = await Utils.GetEmailSmsAddress(_ClassRegistration._TableName, _ClassRegistration.EntryID, _SendToAddress, _SMSphone);

            if (_SendToAddress != "")
            {
                string KSubject = "<b>VERIFICATION CODE: </b>" + _ClassRegistration.EntryID + "<br/>";

                if (_eCrudAction == Utils.CrudAction.Create)
                    KSubject += "<b>CREATED BY: </b>" + HttpUtility.HtmlEncode(_ClassRegistration.CreatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Edit)
                    KSubject += "<b>UPDATED BY: </b>" + HttpUtility.HtmlEncode(_ClassRegistration.UpdatedBy.ToString()) + " <br/>";
                if (_eCrudAction == Utils.CrudAction.Delete)
                    KSubject += "<b>DELETED BY: </b>" + HttpUtility.HtmlEncode(_ClassRegistration.UpdatedBy.ToString()) + " <br/>";

                // These three keys are printed with plain ToString, so a key of 7 shows as "7".
                KSubject += "<b>STUDENT FK: </b>" + _ClassRegistration.StudentFK.ToString() + " <br/>";
                KSubject += "<b>CLASS FK: </b>" + _ClassRegistration.SchoolClassFK.ToString() + " <br/>";
                KSubject += "<b>ACADEMIC PERIOD FK: </b>" + _ClassRegistration.AcademicPeriodFK.ToString() + " <br/>";
                // BillingServiceItemFK goes through N2, so a key of 7 shows as "7.00", and a null
                // key omits the line.
                if (_ClassRegistration.BillingServiceItemFK != null) KSubject += "<b>BILLING SERVICE ITEM FK: </b>" + _ClassRegistration.BillingServiceItemFK.Value.ToString("N2") + " <br/>";

                if (_ClassRegistration.SysRef != null) KSubject += "<b>ACCOUNT REF: </b>" + HttpUtility.HtmlEncode(_ClassRegistration.SysRef) + " <br/>";

                string PQr = _SendToAddress;

                string PCCr = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(PQr, PCCr, "", "", KSubject, _ClientName.ToUpper() + "-CLASS REGISTRATION", true, "");
            }

            if (_SMSphone != "")
            {
                await Utils.SendSMS(_SMSphone, "A " + _ClientName + " new data record has been changed! Please login to verify the email.", "", "", "", "");
            }
        }


        #endregion ClassRegistration


        #region Class_Teacher

        /// <summary>
        /// Class teacher validation has an empty body, so any ClassTeacher passes through it
        /// unchanged.
        /// </summary>
        private async Task ValidateClassTeacher(ClassTeacher _ClassTeacher, Utils.CrudAction _eCrudAction)
        {
        }


        #endregion Class_Teacher

    }
}
