/*
 * Sends email and SMS notifications after a create, edit or delete on medical specialist, patient
 * profile attachment, attachment type, academic period and admission stop reason records. Each
 * notifying method passes the record's table name and entry ID to Utils.GetEmailSmsAddress, which
 * returns an email address and a phone number, and an empty value skips that channel. When an
 * email address comes back, the method builds an HTML summary of the record's fields and sends it
 * with Utils.SendMail. When a phone number comes back, it sends a fixed text with Utils.SendSMS.
 * For medical specialists the WriteAuditTrail overload does this work; for the other record types
 * NotifyAfterPost does it, and the attachment overload hands off to its linked patient profile
 * instead of mailing itself.
 */
using System;
using System.Data.SqlClient;
using System.Dynamic;
using System.IO;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Unlike the other WriteAuditTrail overloads here, this one sends notifications itself. It
        /// looks up addresses for the record's table and entry, emails a field summary if an
        /// address came back, and then sends an SMS if a phone number came back. The two channels
        /// are checked separately, so a record can trigger either, both or neither.
        /// </summary>
        public static async Task WriteAuditTrail(MedicalSpecialists _MedicalSpecialists, Utils.CrudAction _Action)
        {
            string _ClientName = Utils.GetClientName();
            string toEmail = "";
            string phoneNo = "";
            (toEmail, phoneNo) = await Utils.GetEmailSmsAddress(_MedicalSpecialists._TableName, _MedicalSpecialists.EntryID, toEmail, phoneNo);

            // The tuple from GetEmailSmsAddress replaces both empty starting values. An empty
            // email address skips this whole block, but the phone check below still runs.
            if (toEmail != "")
                {
                    string theSubject = "";
                    // Action values other than Create, Edit and Delete fall through to default and
                    // leave the subject empty.
                    switch (_Action)
                    {
                        case Utils.CrudAction.Create:
                            theSubject = "MEDICAL SPECIALISTS PERSONPROFILE MODULE - Row Created";
                            break;
                        case Utils.CrudAction.Edit:
                            theSubject = "MEDICAL SPECIALISTS PERSONPROFILE MODULE - Row Edited";
                            break;
                        case Utils.CrudAction.Delete:
                            theSubject = "MEDICAL SPECIALISTS PERSONPROFILE MODULE - Row Deleted";
                            break;
                        default:
                            break;
                    }

                    string theMessage = "";
                    // Each field is a bold label followed by two line breaks, so every field shows
                    // as its own paragraph. The entry ID always comes first.
                    theMessage = theMessage + "<b>Entry ID: </b> " + _MedicalSpecialists.EntryID.ToString() + "<br><br>";
                    // At most one actor line is added. Create reads CreatedBy, while Edit and
                    // Delete both read UpdatedBy, so a delete shows whoever last set that field.
                    if (_Action == Utils.CrudAction.Create) theMessage = theMessage + "<b>Created By: </b> " + _MedicalSpecialists.CreatedBy.ToString() + "<br><br>";
                    if (_Action == Utils.CrudAction.Edit) theMessage = theMessage + "<b>Edited By: </b> " + _MedicalSpecialists.UpdatedBy.ToString() + "<br><br>";
                    if (_Action == Utils.CrudAction.Delete) theMessage = theMessage + "<b>Deleted By: </b> " + _MedicalSpecialists.UpdatedBy.ToString() + "<br><br>";
                    theMessage = theMessage + "<b>Specialist: </b> " + _MedicalSpecialists.SpecialistFK.ToString() + "<br><br>";
                    theMessage = theMessage + "<b>Specialisation: </b> " + _MedicalSpecialists.Specialisation.ToString() + "<br><br>";
                    // Notes and SysRef are optional. A null value drops the line entirely, but an
                    // empty string still prints the label with nothing after it.
                    if (_MedicalSpecialists.Notes != null) theMessage = theMessage + "<b>Notes: </b> " + _MedicalSpecialists.Notes + "<br><br>";
                    if (_MedicalSpecialists.SysRef != null) theMessage = theMessage + "<b>SysRef: </b> " + _MedicalSpecialists.SysRef + "<br><br>";

                    // The looked-up address goes in as SendMail's first argument, and the value
                    // returned by CommonBusinessLogic.GetUserEmail goes in as the second.
                    var _FROMemail = toEmail;
                    var _FromPassword = await CommonBusinessLogic.GetUserEmail();

                    // The client name is upper-cased into the header text, so a client name of
                    // "abc" gives "ERP HOSPITALS - [ABC] NOTIFICATION". The email is awaited
                    // before the SMS check, so an exception thrown here means no SMS is sent.
                    await Utils.SendMail(_FROMemail, _FromPassword, "", "", theMessage, "ERP HOSPITALS - [" + _ClientName.ToUpper() + "] NOTIFICATION", true, "");
                }

                // The SMS text is fixed apart from the client name and carries no field values
                // from the record.
                if (phoneNo != "")
                {
                    // SEND SMS
                    await Utils.SendSMS(phoneNo, "ERP NOTIFICATION: A CRUD ACTION [ " + _ClientName + " ] HAS BEEN PERFORMED ON MEDICAL SPECIALISTS - PERSON PROFILE TABLE", "", "ERPHOSPITALS", "", "");
                }

            }

        public static async Task WriteAuditTrail(PatientProfileAttachment _PatientProfileAttachment, Utils.CrudAction _Action)
        {

            if (_Action == Utils.CrudAction.Create)
            {

            }

            if (_Action == Utils.CrudAction.Edit)
            {

            }

            if (_Action == Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// This overload builds no email of its own. When the attachment table has an email
        /// address, it passes the linked patient profile object to the NotifyAfterPost overload
        /// that matches that object's type, along with the same action, file name and image flag.
        /// The SMS for the attachment table is then sent independently.
        /// </summary>
        public static async Task NotifyAfterPost(PatientProfileAttachment _PatientProfileAttachment, Utils.CrudAction _Action, string _FileName, bool _isImage)
        {
            string _ClientName = Utils.GetClientName();

            string toEmail = "";
            string phoneNo = "";
            (toEmail, phoneNo) = await Utils.GetEmailSmsAddress(_PatientProfileAttachment._TableName, _PatientProfileAttachment.EntryID, toEmail, phoneNo);

            if (toEmail != "")
            {
                string theSubject = "";

                switch (_Action)
                {
                    case Utils.CrudAction.Create:
                        theSubject = "Patient Profile - Attachment - Row Created";
                        break;
                    case Utils.CrudAction.Edit:
                        theSubject = "Patient Profile - Attachment - Row Edited";
                        break;
                    case Utils.CrudAction.Delete:
                        theSubject = "Patient Profile - Attachment - Row Deleted";
                        break;
                    default:
                        break;
                }

                // A PatientProfileFK of zero or less counts as having no linked profile, so
                // nothing is forwarded. Because this check sits inside the email branch, an
                // attachment table with no email address also forwards nothing.
                if (_PatientProfileAttachment.PatientProfileFK > 0)
                {
                    // The call is awaited, so the linked profile's notifications finish before
                    // this method moves on to its own SMS.
                    await NotifyAfterPost(_PatientProfileAttachment.PatientProfilePatientProfileFK, _Action, _FileName, _isImage);
                }
            }

            if (phoneNo != "")
            {
                // SEND SMS
                await Utils.SendSMS(phoneNo, "ERP NOTIFICATION: A CRUD ACTION [ " + _ClientName + " ] HAS BEEN PERFORMED ON PATIENT PROFILE - ATTACHEMENT TABLE", "", "ERPHOSPITALS", "", "");
            }

        }

        public static async Task WriteAuditTrail(PatientProfileAttachmentType _PatientProfileAttachmentType, Utils.CrudAction _Action)
        {

            if (_Action == Utils.CrudAction.Create)
            {

            }

            if (_Action == Utils.CrudAction.Edit)
            {

            }

            if (_Action == Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS pattern as the medical specialist overload, but
        /// is reached through NotifyAfterPost. The file name and image flag are accepted so the
        /// signature matches the other NotifyAfterPost overloads.
        /// </summary>
        public static async Task NotifyAfterPost(PatientProfileAttachmentType _PatientProfileAttachmentType, Utils.CrudAction _Action, string _FileName, bool _isImage)
        {
            string _ClientName = Utils.GetClientName();

            string toEmail = "";
            string phoneNo = "";
            (toEmail, phoneNo) = await Utils.GetEmailSmsAddress(_PatientProfileAttachmentType._TableName, _PatientProfileAttachmentType.EntryID, toEmail, phoneNo);

            if (toEmail != "")
            {
                // The subject starts as a base string and gets a suffix per action, so Edit gives
                // "Patient Profile - Attachment Type Module - Row Edited". Any other action value
                // keeps the bare base text.
                string theSubject = "Patient Profile - Attachment Type Module - Row";

                switch (_Action)
                {
                    case Utils.CrudAction.Create:
                        theSubject = theSubject + " Created";
                        break;
                    case Utils.CrudAction.Edit:
                        theSubject = theSubject + " Edited";
                        break;
                    case Utils.CrudAction.Delete:
                        theSubject = theSubject + " Deleted";
                        break;
                    default:
                        break;
                }

                string theMessage = "";
                theMessage = theMessage + "<b>Entry ID: </b> " + _PatientProfileAttachmentType.EntryID.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Create) theMessage = theMessage + "<b>Created By: </b> " + _PatientProfileAttachmentType.CreatedBy.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Edit) theMessage = theMessage + "<b>Edited By: </b> " + _PatientProfileAttachmentType.UpdatedBy.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Delete) theMessage = theMessage + "<b>Deleted By: </b> " + _PatientProfileAttachmentType.UpdatedBy.ToString() + "<br><br>";
                // String concatenation turns a null name into empty text, so the label still
                // prints with nothing after it instead of throwing.
                theMessage = theMessage + "<b>Attachment Type: </b> " + _PatientProfileAttachmentType.PatientProfileAttachmentTypeName + "<br><br>";
                theMessage = theMessage + "<b>Is Required: </b> " + _PatientProfileAttachmentType.IsRequired.ToString() + "<br><br>";

                var _FROMemail = toEmail;
                var _FromPassword = await CommonBusinessLogic.GetUserEmail();

                // The header and the empty third and fourth arguments are the same as in the other
                // overloads. Only the message body differs between record types.
                await Utils.SendMail(_FROMemail, _FromPassword, "", "", theMessage, "ERP HOSPITALS - [" + _ClientName.ToUpper() + "] NOTIFICATION", true, "");
            }

            // Runs whether or not an email was sent, and depends only on a phone number being
            // returned by the lookup.
            if (phoneNo != "")
            {
                // SEND SMS
                await Utils.SendSMS(phoneNo, "ERP NOTIFICATION: A CRUD ACTION [ " + _ClientName + " ] HAS BEEN PERFORMED ON PATIENT PROFILE - ATTACHMENT TYPE TABLE", "", "ERPHOSPITALS", "", "");
            }

        }

        public static async Task WriteAuditTrail(AcademicPeriod _AcademicPeriod, Utils.CrudAction _Action)
        {

            if (_Action == Utils.CrudAction.Create)
            {

            }

            if (_Action == Utils.CrudAction.Edit)
            {

            }

            if (_Action == Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// Sends the academic period notification in the same order as the other overloads: address
        /// lookup, optional email, then optional SMS. The file name and image flag are not read.
        /// </summary>
        public static async Task NotifyAfterPost(AcademicPeriod _AcademicPeriod, Utils.CrudAction _Action, string _FileName, bool _isImage)
        {
            string _ClientName = Utils.GetClientName();

            string toEmail = "";
            string phoneNo = "";

            (toEmail, phoneNo) = await Utils.GetEmailSmsAddress(_AcademicPeriod._TableName, _AcademicPeriod.EntryID, toEmail, phoneNo);

            if (toEmail != "")
            {
                // The suffix rules match the attachment type overload, so Delete gives "Academic
                // Period Module - Row Deleted".
                string theSubject = "Academic Period Module - Row";

                switch (_Action)
                {
                    case Utils.CrudAction.Create:
                        theSubject = theSubject + " Created";
                        break;
                    case Utils.CrudAction.Edit:
                        theSubject = theSubject + " Edited";
                        break;
                    case Utils.CrudAction.Delete:
                        theSubject = theSubject + " Deleted";
                        break;
                    default:
                        break;
                }

                string theMessage = "";
                theMessage = theMessage + "<b>Entry ID: </b> " + _AcademicPeriod.EntryID.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Create) theMessage = theMessage + "<b>Created By: </b> " + _AcademicPeriod.CreatedBy.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Edit) theMessage = theMessage + "<b>Edited By: </b> " + _AcademicPeriod.UpdatedBy.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Delete) theMessage = theMessage + "<b>Deleted By: </b> " + _AcademicPeriod.UpdatedBy.ToString() + "<br><br>";
                // The period name is always included, even when it is null, in which case the
                // label is followed by nothing.
                theMessage = theMessage + "<b>Registration Period Name: </b> " + _AcademicPeriod.RegistrationPeriodName + "<br><br>";
                // The start and end dates are nullable, so each line appears only when that date
                // has a value. The "dd MMM yyyy" format gives a two-digit day, the month
                // abbreviation from the current culture, and a four-digit year.
                if (_AcademicPeriod.StartDate != null) theMessage = theMessage + "<b>Start Date: </b> " + _AcademicPeriod.StartDate.Value.ToString("dd MMM yyyy") + "<br><br>";
                if (_AcademicPeriod.EndDate != null) theMessage = theMessage + "<b>End Date: </b> " + _AcademicPeriod.EndDate.Value.ToString("dd MMM yyyy") + "<br><br>";

                var _FROMemail = toEmail;
                var _FromPassword = await CommonBusinessLogic.GetUserEmail();

                // The email is awaited before the SMS check below, so a failing send stops the SMS
                // from going out.
                await Utils.SendMail(_FROMemail, _FromPassword, "", "", theMessage, "ERP HOSPITALS - [" + _ClientName.ToUpper() + "] NOTIFICATION", true, "");
            }

            if (phoneNo != "")
            {
                // SEND SMS
                await Utils.SendSMS(phoneNo, "ERP NOTIFICATION: A CRUD ACTION [ " + _ClientName + " ] HAS BEEN PERFORMED ON ACADEMIC PERIOD TABLE", "", "ERPHOSPITALS", "", "");
            }

        }

        public static async Task WriteAuditTrail(AdmissionStopReason _AdmissionStopReason, Utils.CrudAction _Action)
        {

            if (_Action == Utils.CrudAction.Create)
            {

            }

            if (_Action == Utils.CrudAction.Edit)
            {

            }

            if (_Action == Utils.CrudAction.Delete)
            {

            }
        }

        /// <summary>
        /// Sends the admission stop reason notification using the same lookup, email and SMS
        /// sequence as the other NotifyAfterPost overloads. The file name and image flag are not
        /// used in the body.
        /// </summary>
        public static async Task NotifyAfterPost(AdmissionStopReason _AdmissionStopReason, Utils.CrudAction _Action, string _FileName, bool _isImage)
        {
            string _ClientName = Utils.GetClientName();

            string toEmail = "";
            string phoneNo = "";
            (toEmail, phoneNo) = await Utils.GetEmailSmsAddress(_AdmissionStopReason._TableName, _AdmissionStopReason.EntryID, toEmail, phoneNo);

            if (toEmail != "")
            {
                // The subject follows the base-plus-suffix pattern, so Create gives "Admission
                // Stop Reason Module - Row Created".
                string theSubject = "Admission Stop Reason Module - Row";

                switch (_Action)
                {
                    case Utils.CrudAction.Create:
                        theSubject = theSubject + " Created";
                        break;
                    case Utils.CrudAction.Edit:
                        theSubject = theSubject + " Edited";
                        break;
                    case Utils.CrudAction.Delete:
                        theSubject = theSubject + " Deleted";
                        break;
                    default:
                        break;
                }

                string theMessage = "";
                theMessage = theMessage + "<b>Entry ID: </b> " + _AdmissionStopReason.EntryID.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Create) theMessage = theMessage + "<b>Created By: </b> " + _AdmissionStopReason.CreatedBy.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Edit) theMessage = theMessage + "<b>Edited By: </b> " + _AdmissionStopReason.UpdatedBy.ToString() + "<br><br>";
                if (_Action == Utils.CrudAction.Delete) theMessage = theMessage + "<b>Deleted By: </b> " + _AdmissionStopReason.UpdatedBy.ToString() + "<br><br>";
                // The reason name is concatenated directly, so a null name leaves an empty value
                // after its label, while the active flag is always printed through ToString.
                theMessage = theMessage + "<b>Reason Name: </b> " + _AdmissionStopReason.ReasonName + "<br><br>";
                theMessage = theMessage + "<b>Is Active?: </b> " + _AdmissionStopReason.IsActive.ToString() + "<br><br>";

                var _FROMemail = toEmail;
                var _FromPassword = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(_FROMemail, _FromPassword, "", "", theMessage, "ERP HOSPITALS - [" + _ClientName.ToUpper() + "] NOTIFICATION", true, "");
            }

            // Sent whenever a phone number comes back, whether or not an email address was found.
            if (phoneNo != "")
            {
                // SEND SMS
                await Utils.SendSMS(phoneNo, "ERP NOTIFICATION: A CRUD ACTION [ " + _Action + " ] HAS BEEN PERFORMED ON ADMISSION STOP REASON TABLE", "", "ERPHOSPITALS", "", "");
            }
        }

    }
}
