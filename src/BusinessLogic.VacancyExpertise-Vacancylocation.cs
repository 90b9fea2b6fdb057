/*
 * Builds and sends audit notifications for changes to vacancy-related records: expertise,
 * qualification, recruited candidate, attachment type and location. Each method passes the
 * record's table name and entry ID to Utils.GetEmailSmsAddress, which returns an admin address and
 * an error message. A non-empty address leads to an HTML body of bold label and value pairs, which
 * is mailed together with the current user's email. A non-empty error message is then sent through
 * Utils.SendSMS. The two outcomes are independent, so a call may send both, either or neither, and
 * the methods share no state or call order.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Threading.Tasks;
using ErpWeb.Services.Models;
using System.Web.Security;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Security.Cryptography;
using System.Data.SqlClient;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region  Audit Logs for Vacancy

        /// <summary>
        /// Audits one VacancyExpertise create, edit or delete. Fields that are always present are
        /// listed every time, while the optional text fields ExpertiseType and SysRef are listed
        /// only when they are non-null.
        /// </summary>
        public async Task AuditLogVacancy(VacancyExpertise expertise,CrudAction _CrudAction)
        {
            string clientName = Utils.GetClientName();
            // Both values start empty and are also passed into the lookup, whose returned tuple
            // replaces them; an empty value after the call means that channel is skipped.
            string adminEmail = "";
            string errorMessage = "";

            (adminEmail, errorMessage) = await Utils.GetEmailSmsAddress(expertise._TableName, expertise.EntryID, adminEmail, errorMessage);
            // No address means no email is composed at all, but the error-message check below
            // still runs.
            if (adminEmail != "")
            {
                // The body opens with a line break, then each entry is a bold label, its value and
                // a trailing comma, e.g. "<strong>VacancyFK: </strong>12,".
                string strMessage = "<br />";
                // The value placed under this label is the EntryID, the same key used for the
                // address lookup above.
                strMessage += "<strong>Table Name: </strong>" + expertise.EntryID + ",";
                // At most one of these three lines matches a given action. A delete is attributed
                // through UpdatedBy, and any other CrudAction value adds no actor line.
                if (_CrudAction == CrudAction.Create) strMessage += "<strong>Created By: </strong>" + expertise.CreatedBy + ",";
                if (_CrudAction == CrudAction.Edit) strMessage += "<strong>Updated By: </strong>" + expertise.UpdatedBy + ",";
                if (_CrudAction == CrudAction.Delete) strMessage += "<strong>Deleted By: </strong>" + expertise.UpdatedBy + ",";
                strMessage += "<strong>VacancyFK: </strong>" + expertise.VacancyFK + ",";
                strMessage += "<strong>ExpertiseAreaFK: </strong>" + expertise.ExpertiseAreaFK + ",";
                // Reference-type optional fields are skipped when null rather than printed with an
                // empty value.
                if (expertise.ExpertiseType != null)
                    strMessage += "<strong>ExpertiseType: </strong>" + expertise.ExpertiseType + ",";
                strMessage += "<strong>ExpertiseLevelFK: </strong>" + expertise.ExpertiseLevelFK + ",";
                if (expertise.SysRef != null)
                    strMessage += "<strong>SysRef: </strong>" + expertise.SysRef + ",";

                // The user's email is fetched only inside this branch, so no lookup happens when
                // nothing is mailed.
                var user_email = await CommonBusinessLogic.GetUserEmail();

                // Arguments in order are the admin address, the user email, two blanks, the body,
                // a subject with the client name upper-cased, true, a blank and an empty
                // attachment array.
                await ErpWeb.Services.MyCode.Utils.SendMail(
                    adminEmail,
                    user_email,
                    "",
                    "",
                    strMessage,
                    "AUDIT LOG - " + clientName.ToUpper() + " - VACANCY EXPERTISE",
                    true,
                    "",
                    /*Attachment*/

                    new string[]{
                    }
                );

            }
            // Runs whether or not an email was sent. The SMS subject uses the client name as
            // returned, not upper-cased as in the email subject.
            if (errorMessage != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(errorMessage, "AUDIT LOG - " + clientName + " - VACANCY EXPERTISE", "", "", "", "");
            }

        }


        /// <summary>
        /// Audits one VacancyQualification change with the same lookup, email and SMS flow as the
        /// expertise audit.
        /// </summary>
        public async Task AuditLogVacancyQualification(VacancyQualification qualification,CrudAction _CrudAction)
        {
            string clientName = Utils.GetClientName();
            string adminEmail = "";
            string errorMessage = "";

            (adminEmail, errorMessage) = await Utils.GetEmailSmsAddress(qualification._TableName, qualification.EntryID, adminEmail, errorMessage);
            if (adminEmail != "")
            {
                string strMessage = "<br />";
                strMessage += "<strong>Table Name: </strong>" + qualification.EntryID + ",";
                if (_CrudAction == CrudAction.Create) strMessage += "<strong>Created By: </strong>" + qualification.CreatedBy + ",";
                if (_CrudAction == CrudAction.Edit) strMessage += "<strong>Updated By: </strong>" + qualification.UpdatedBy + ",";
                if (_CrudAction == CrudAction.Delete) strMessage += "<strong>Deleted By: </strong>" + qualification.UpdatedBy + ",";
                strMessage += "<strong>VacancyFK: </strong>" + qualification.VacancyFK + ",";
                strMessage += "<strong>QualificationTypeFK: </strong>" + qualification.QualificationTypeFK + ",";
                // FieldOfStudyFK is nullable, so it is read through Value only after HasValue
                // confirms it is set, and it is omitted otherwise.
                if (qualification.FieldOfStudyFK.HasValue)
                    strMessage += "<strong>FieldOfStudyFK: </strong>" + qualification.FieldOfStudyFK.Value.ToString() + ",";
                strMessage += "<strong>MinClassAwardedFK: </strong>" + qualification.MinClassAwardedFK + ",";
                if (qualification.SysRef != null)
                    strMessage += "<strong>SysRef: </strong>" + qualification.SysRef + ",";

                // Fetched only when an email will be sent.
                var user_email = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(
                    adminEmail,
                    user_email,
                    "",
                    "",
                    strMessage,
                    "AUDIT LOG - " + clientName.ToUpper() + " - VACANCY QUALIFICATION",
                    true,
                    "",
                    /*Attachment*/

                    new string[]{
                    }
                );

            }
            // The error message, if any, goes out by SMS independently of the email branch.
            if (errorMessage != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(errorMessage, "AUDIT LOG - " + clientName + " - VACANCY QUALIFICATION", "", "", "", "");
            }

        }

        /// <summary>
        /// Audits one VacancyRecruited change. Most personal details are optional and appear only
        /// when set, so the body length varies with how complete the candidate record is.
        /// </summary>
        public async Task AuditLogVacancyRecruited(VacancyRecruited recruited,CrudAction _CrudAction)
        {
            string clientName = Utils.GetClientName();
            string adminEmail = "";
            string errorMessage = "";

            (adminEmail, errorMessage) = await Utils.GetEmailSmsAddress(recruited._TableName, recruited.EntryID, adminEmail, errorMessage);
            if (adminEmail != "")
            {
                string strMessage = "<br />";
                strMessage += "<strong>Table Name: </strong>" + recruited.EntryID + ",";
                if (_CrudAction == CrudAction.Create) strMessage += "<strong>Created By: </strong>" + recruited.CreatedBy + ",";
                if (_CrudAction == CrudAction.Edit) strMessage += "<strong>Updated By: </strong>" + recruited.UpdatedBy + ",";
                if (_CrudAction == CrudAction.Delete) strMessage += "<strong>Deleted By: </strong>" + recruited.UpdatedBy + ",";
                strMessage += "<strong>VacancyFK: </strong>" + recruited.VacancyFK + ",";
                if (recruited.CandidateFK.HasValue)
                    strMessage += "<strong>CandidateFK: </strong>" + recruited.CandidateFK.Value.ToString() + ",";
                // CandidateName is appended unconditionally; a null string concatenates as empty,
                // giving "CandidateName: ,".
                strMessage += "<strong>CandidateName: </strong>" + recruited.CandidateName + ",";
                if (recruited.Gender.HasValue)
                    strMessage += "<strong>Gender: </strong>" + recruited.Gender.Value.ToString() + ",";
                // DOB and ValidUntil are concatenated as nullable values, which format the same as
                // Value.ToString() once HasValue is true.
                if (recruited.DOB.HasValue)
                    strMessage += "<strong>DOB: </strong>" + recruited.DOB + ",";
                if (recruited.Age.HasValue)
                    strMessage += "<strong>Age: </strong>" + recruited.Age.Value.ToString() + ",";
                if (recruited.PassportNo != null)
                    strMessage += "<strong>PassportNo: </strong>" + recruited.PassportNo + ",";
                if (recruited.ValidUntil.HasValue)
                    strMessage += "<strong>ValidUntil: </strong>" + recruited.ValidUntil + ",";
                if (recruited.ContactNo != null)
                    strMessage += "<strong>ContactNo: </strong>" + recruited.ContactNo + ",";
                if (recruited.CountryFK.HasValue)
                    strMessage += "<strong>CountryFK: </strong>" + recruited.CountryFK.Value.ToString() + ",";
                if (recruited.NationalityFK.HasValue)
                    strMessage += "<strong>NationalityFK: </strong>" + recruited.NationalityFK.Value.ToString() + ",";
                if (recruited.MaritalStatusFK.HasValue)
                    strMessage += "<strong>MaritalStatusFK: </strong>" + recruited.MaritalStatusFK.Value.ToString() + ",";
                if (recruited.Religion != null)
                    strMessage += "<strong>Religion: </strong>" + recruited.Religion + ",";
                if (recruited.Salary.HasValue)
                    strMessage += "<strong>Salary: </strong>" + recruited.Salary.Value.ToString() + ",";
                if (recruited.CurrencyFK.HasValue)
                    strMessage += "<strong>CurrencyFK: </strong>" + recruited.CurrencyFK.Value.ToString() + ",";
                // IsRepatriated is always listed, while the repatriation date and reason below
                // appear only when present.
                strMessage += "<strong>IsRepatriated: </strong>" + recruited.IsRepatriated + ",";
                if (recruited.RepatriationDate.HasValue)
                    strMessage += "<strong>RepatriationDate: </strong>" + recruited.RepatriationDate.Value.ToString() + ",";
                if (recruited.RepatriationReason != null)
                    strMessage += "<strong>RepatriationReason: </strong>" + recruited.RepatriationReason + ",";
                if (recruited.SysRef != null)
                    strMessage += "<strong>SysRef: </strong>" + recruited.SysRef + ",";

                // Fetched only inside the email branch.
                var user_email = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(
                    adminEmail,
                    user_email,
                    "",
                    "",
                    strMessage,
                    "AUDIT LOG - " + clientName.ToUpper() + " - VACANCY RECRUITED",
                    true,
                    "",
                    /*Attachment*/

                    new string[]{
                    }
                );

            }
            // Sends the lookup's error message, if any, by SMS.
            if (errorMessage != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(errorMessage, "AUDIT LOG - " + clientName + " - VACANCY RECRUITED", "", "", "", "");
            }

        }

        /// <summary>
        /// Audits a VacancyAttachmentType change. Unlike the other audits it carries no VacancyFK,
        /// only the type name and the IsRequired flag.
        /// </summary>
        public async Task AuditLogVacancyAttachment(VacancyAttachmentType type,CrudAction _CrudAction)
        {
            string clientName = Utils.GetClientName();
            string adminEmail = "";
            string errorMessage = "";

            (adminEmail, errorMessage) = await Utils.GetEmailSmsAddress(type._TableName, type.EntryID, adminEmail, errorMessage);
            // Email is built only when the lookup returned an address.
            if (adminEmail != "")
            {
                string strMessage = "<br />";
                strMessage += "<strong>Table Name: </strong>" + type.EntryID + ",";
                if (_CrudAction == CrudAction.Create) strMessage += "<strong>Created By: </strong>" + type.CreatedBy + ",";
                if (_CrudAction == CrudAction.Edit) strMessage += "<strong>Updated By: </strong>" + type.UpdatedBy + ",";
                if (_CrudAction == CrudAction.Delete) strMessage += "<strong>Deleted By: </strong>" + type.UpdatedBy + ",";
                // Name and IsRequired are always listed, with no null checks.
                strMessage += "<strong>VacancyAttachmentTypeName: </strong>" + type.VacancyAttachmentTypeName + ",";
                strMessage += "<strong>IsRequired: </strong>" + type.IsRequired + ",";

                var user_email = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(
                    adminEmail,
                    user_email,
                    "",
                    "",
                    strMessage,
                    "AUDIT LOG - " + clientName.ToUpper() + " - VACANCY ATTACHMENT TYPE",
                    true,
                    "",
                    /*Attachment*/

                    new string[]{
                    }
                );

            }
            // SMS path, independent of whether an email was sent.
            if (errorMessage != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(errorMessage, "AUDIT LOG - " + clientName + " - VACANCY ATTACHMENT TYPE", "", "", "", "");
            }

        }

        /// <summary>
        /// Audits a Vacancylocation change. It is the only audit here that reads related objects,
        /// adding a name next to each set foreign key for currency and frequency.
        /// </summary>
        public async Task AuditLogVacancylocation(Vacancylocation location,CrudAction _CrudAction)
        {
            string clientName = Utils.GetClientName();
            string adminEmail = "";
            string errorMessage = "";

            (adminEmail, errorMessage) = await Utils.GetEmailSmsAddress(location._TableName, location.EntryID, adminEmail, errorMessage);
            if (adminEmail != "")
            {
                string strMessage = "<br />";
                strMessage += "<strong>Table Name: </strong>" + location.EntryID + ",";
                if (_CrudAction == CrudAction.Create) strMessage += "<strong>Created By: </strong>" + location.CreatedBy + ",";
                if (_CrudAction == CrudAction.Edit) strMessage += "<strong>Updated By: </strong>" + location.UpdatedBy + ",";
                if (_CrudAction == CrudAction.Delete) strMessage += "<strong>Deleted By: </strong>" + location.UpdatedBy + ",";
                strMessage += "<strong>VacancyFK: </strong>" + location.VacancyFK + ",";
                // Location is nullable and listed only when set.
                if (location.Location.HasValue)
                    strMessage += "<strong>Location: </strong>" + location.Location.Value.ToString() + ",";
                // IsOnlineWork is always listed.
                strMessage += "<strong>IsOnlineWork: </strong>" + location.IsOnlineWork + ",";
                if (location.MinSalary.HasValue)
                    strMessage += "<strong>MinSalary: </strong>" + location.MinSalary.Value.ToString() + ",";
                // Precondition: when CurrencyFK has a value, CurrencyCurrencyFK must be populated,
                // because its CurrencyName is read directly. For example, CurrencyFK 3 with name
                // "USD" yields "Currency: 3:USD,".
                if (location.CurrencyFK.HasValue)
                    strMessage += "<strong>Currency: </strong>" + location.CurrencyFK + ":" + location.CurrencyCurrencyFK.CurrencyName + ",";
                // Same rule for frequency: FrequencyFrequencyFK must be loaded whenever
                // FrequencyFK has a value, since FrequencyName is read from it.
                if (location.FrequencyFK.HasValue)
                    strMessage += "<strong>Frequency: </strong>" + location.FrequencyFK + ":" + location.FrequencyFrequencyFK.FrequencyName + ",";
                if (location.SysRef != null)
                    strMessage += "<strong>SysRef: </strong>" + location.SysRef + ",";

                // Fetched only when an email will be sent.
                var user_email = await CommonBusinessLogic.GetUserEmail();

                await ErpWeb.Services.MyCode.Utils.SendMail(
                    adminEmail,
                    user_email,
                    "",
                    "",
                    strMessage,
                    "AUDIT LOG - " + clientName.ToUpper() + " - VACANCY LOCATION",
                    true,
                    "",
                    /*Attachment*/

                    new string[]{
                    }
                );

            }
            // Sends the lookup's error message by SMS when one was returned, after any email has
            // completed.
            if (errorMessage != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(errorMessage, "AUDIT LOG - " + clientName + " - VACANCY LOCATION", "", "", "", "");
            }

        }


        #endregion  Audit Logs for Vacancy
    }
}
