/*
 * Holds the post-save hooks for four record types: defendant counsel, diagnosis, diagnosis
 * treatment and employee termination processing. Each type has an Action method whose switch over
 * Create, Edit and Delete does nothing but break, and a Notification method that builds an alert.
 * Each Notification asks Utils for the email and SMS addresses tied to the record's table name and
 * entry id. It emails a plain-text summary of the record from the current user's address, then
 * separately sends a short fixed SMS. The two channels are independent, so a record can trigger
 * email only, SMS only, both or neither.
 */
using System.Threading.Tasks;
using System.Web.Mvc;
using System.Linq;
using ErpWeb.Services.MyCode;
using System;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region DefendantCounsel (cases)
        #region DefendantCounsel Action

        /// <summary>
        /// Every branch only breaks, so the call returns a completed task without reading the
        /// record, user id or alert flag.
        /// </summary>
        public async Task DefendantCounselAction(DefendantCounsel oDefendantCounsel, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            switch (oActionType)
            {
                case Utils.CrudAction.Create: //create; 
                    break;
                case Utils.CrudAction.Edit: //edit;
                    break;
                case Utils.CrudAction.Delete: //delete;
                    break;
            }
        }
        #endregion

        #region DefendantCounsel Notification
        /// <summary>
        /// Builds and sends the defendant counsel alert; the other three Notification methods
        /// follow the same steps with their own fields.
        /// </summary>
        public async Task DefendantCounselNotification(DefendantCounsel oDefendantCounsel, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            // The client name is fetched once and used twice: uppercased in the email subject and
            // as is in the SMS text.
            string clientName = Utils.GetClientName();
            string EmailAddress = "";
            // Both addresses start as empty strings and are passed into the lookup, so a channel
            // with no address configured is skipped by the empty-string checks below.
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(oDefendantCounsel._TableName, oDefendantCounsel.EntryID, EmailAddress, SMSAddress);
            // The whole email block, body building and sender lookup included, runs only when an
            // email address was found.
            if (EmailAddress != "")
            {
                switch (oActionType)
                {
                }

                // The entry id leads the text, and the action phrase starts with its own space.
                // For Create with EntryID 7 and CreatedBy 3 this gives "Defendant Counsel 7  was
                // completed by UserID: 3", with two spaces.
                string body = "Defendant Counsel " + oDefendantCounsel.EntryID.ToString() + " ";

                // Only one of these three tests can match. Create reports CreatedBy, while Edit
                // and Delete both report UpdatedBy. Any other action value adds no phrase, leaving
                // just the title and entry id on the first line.
                if (oActionType == Utils.CrudAction.Create) body += " was completed by UserID: " + oDefendantCounsel.CreatedBy.ToString();
                if (oActionType == Utils.CrudAction.Edit) body += " was updated by UserID: " + oDefendantCounsel.UpdatedBy.ToString();
                if (oActionType == Utils.CrudAction.Delete) body += " was deleted by UserID: " + oDefendantCounsel.UpdatedBy.ToString();

                // Each field goes on its own "Name: value" line. Required fields are always
                // written, and optional ones are written only when not null.
                body += "\n" + "CaseDefendantFK: " + oDefendantCounsel.CaseDefendantFK.ToString();
                body += "\n" + "CounselFK: " + oDefendantCounsel.CounselFK.ToString();
                // DateStarted is a plain date and always printed as year-month-day. DateStopped is
                // nullable, so its line is left out entirely while unset.
                body += "\n" + "DateStarted: " + oDefendantCounsel.DateStarted.ToString("yyyy-MM-dd");
                if (oDefendantCounsel.DateStopped != null) body += "\n" + "DateStopped: " + oDefendantCounsel.DateStopped.Value.ToString("yyyy-MM-dd");
                body += "\n" + "IsLeadCounsel: " + oDefendantCounsel.IsLeadCounsel.ToString();
                // SysRef is appended raw when present, with no formatting.
                if (oDefendantCounsel.SysRef != null) body += "\n" + "SysRef: " + oDefendantCounsel.SysRef;

                string ToEmailAddress = EmailAddress;
                // The sender is the current user's email, fetched only after the body is built.
                string FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // The subject is "Alert from " plus the uppercased client name and " Credit
                // Control System". The body is sent as it stands, with newline separators.
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", body, "Alert from " + clientName.ToUpper() + " Credit Control System", true, "");
                
                ToEmailAddress = null;
                FromEmailAddress = null;
                body = null;
            }
            // This check is separate from the email block, so the SMS goes out even when there is
            // no email address.
            if (SMSAddress != "")
            {
                // The SMS carries no record details, only the fixed alert text with the client
                // name in its original case.
                await Utils.SendSMS(SMSAddress, "Alert from " + clientName + " Credit Control System.", "", "9421", "", "");
            }

            clientName = null;
            EmailAddress = null;
            SMSAddress = null;
        }
        #endregion

        #endregion

        #region Diagnosis
        #region Diagnosis Action

        /// <summary>
        /// Every case only breaks, so the returned task does no work with the diagnosis.
        /// </summary>
        public async Task DiagnosisAction(Diagnosis oDiagnosis, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            switch (oActionType)
            {
                case Utils.CrudAction.Create: //create; 
                   break;
                case Utils.CrudAction.Edit: //edit;
                    break;
                case Utils.CrudAction.Delete: //delete;
                    break;
            }
        }
        #endregion

        #region Diagnosis Notification
        /// <summary>
        /// Same address lookup, email and SMS flow as the counsel alert, using the diagnosis
        /// fields.
        /// </summary>
        public async Task DiagnosisNotification(Diagnosis oDiagnosis, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            string clientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(oDiagnosis._TableName, oDiagnosis.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                switch (oActionType)
                {
                }

                // With no Create, Edit or Delete match, the body starts with just "Diagnosis <id>
                // ".
                string body = "Diagnosis " + oDiagnosis.EntryID.ToString() + " ";

                if (oActionType == Utils.CrudAction.Create) body += " was completed by UserID: " + oDiagnosis.CreatedBy.ToString();
                if (oActionType == Utils.CrudAction.Edit) body += " was updated by UserID: " + oDiagnosis.UpdatedBy.ToString();
                if (oActionType == Utils.CrudAction.Delete) body += " was deleted by UserID: " + oDiagnosis.UpdatedBy.ToString();

                body += "\n" + "DiagnosisName: " + oDiagnosis.DiagnosisName;
                // ParentFK is printed only when set. The "#0" pattern prints at least one digit
                // with no group separators, so 0 shows as "0" rather than an empty string.
                if (oDiagnosis.ParentFK != null) body += "\n" + "ParentFK: " + oDiagnosis.ParentFK.Value.ToString("#0");
                body += "\n" + "IsInfectious: " + oDiagnosis.IsInfectious.ToString();
                // Notes and SysRef go in verbatim. Multi-line notes carry their own line breaks
                // into the email.
                if (oDiagnosis.Notes != null) body += "\n" + "Notes: " + oDiagnosis.Notes;
                if (oDiagnosis.SysRef != null) body += "\n" + "SysRef: " + oDiagnosis.SysRef;

                string ToEmailAddress = EmailAddress;
                string FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", body, "Alert from " + clientName.ToUpper() + " Credit Control System", true, "");
                
                ToEmailAddress = null;
                FromEmailAddress = null;
                body = null;
            }
            if (SMSAddress != "")
            {
                await Utils.SendSMS(SMSAddress, "Alert from " + clientName + " Credit Control System.", "", "9421", "", "");
            }

            clientName = null;
            EmailAddress = null;
            SMSAddress = null;
        }
        #endregion

        #endregion

        #region DiagnosisTreatment
        #region DiagnosisTreatment Action

        /// <summary>
        /// All three branches are empty, so nothing happens for any action.
        /// </summary>
        public async Task DiagnosisTreatmentAction(DiagnosisTreatment oDiagnosisTreatment, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            switch (oActionType)
            {
                case Utils.CrudAction.Create: //create; 
                    break;
                case Utils.CrudAction.Edit: //edit;
                    break;
                case Utils.CrudAction.Delete: //delete;
                    break;
            }
        }
        #endregion

        #region DiagnosisTreatment Notification
        /// <summary>
        /// Same flow as the other alerts, applied to a diagnosis treatment.
        /// </summary>
        public async Task DiagnosisTreatmentNotification(DiagnosisTreatment oDiagnosisTreatment, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            string clientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(oDiagnosisTreatment._TableName, oDiagnosisTreatment.EntryID, EmailAddress, SMSAddress);
            if (EmailAddress != "")
            {
                switch (oActionType)
                {
                }

                string body = "DiagnosisTreatment " + oDiagnosisTreatment.EntryID.ToString() + " ";

                if (oActionType == Utils.CrudAction.Create) body += " was completed by UserID: " + oDiagnosisTreatment.CreatedBy.ToString();
                if (oActionType == Utils.CrudAction.Edit) body += " was updated by UserID: " + oDiagnosisTreatment.UpdatedBy.ToString();
                if (oActionType == Utils.CrudAction.Delete) body += " was deleted by UserID: " + oDiagnosisTreatment.UpdatedBy.ToString();

                // Both foreign keys are printed as raw ids, with no name lookup.
                body += "\n" + "DiagnosisFK: " + oDiagnosisTreatment.DiagnosisFK.ToString();
                body += "\n" + "DrugCategoryFK: " + oDiagnosisTreatment.DrugCategoryFK.ToString();
                // DosageInstruction is appended even when null, and string concatenation turns
                // null into an empty value after the label.
                body += "\n" + "DosageInstruction: " + oDiagnosisTreatment.DosageInstruction;
                // Frequency, Duration, Notes and SysRef each add a line only when not null.
                if (oDiagnosisTreatment.Frequency != null) body += "\n" + "Frequency: " + oDiagnosisTreatment.Frequency;
                if (oDiagnosisTreatment.Duration != null) body += "\n" + "Duration: " + oDiagnosisTreatment.Duration;
                if (oDiagnosisTreatment.Notes != null) body += "\n" + "Notes: " + oDiagnosisTreatment.Notes;
                if (oDiagnosisTreatment.SysRef != null) body += "\n" + "SysRef: " + oDiagnosisTreatment.SysRef;

                string ToEmailAddress = EmailAddress;
                string FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", body, "Alert from " + clientName.ToUpper() + " Credit Control System", true, "");
                
                ToEmailAddress = null;
                FromEmailAddress = null;
                body = null;
            }
            if (SMSAddress != "")
            {
                await Utils.SendSMS(SMSAddress, "Alert from " + clientName + " Credit Control System.", "", "9421", "", "");
            }

            clientName = null;
            EmailAddress = null;
            SMSAddress = null;
        }
        #endregion

        #endregion

        #region EmployeeTerminatedProcessing
        #region EmployeeTerminatedProcessing Action

        /// <summary>
        /// Every branch only breaks, so the call returns at once.
        /// </summary>
        public async Task EmployeeTerminatedProcessingAction(EmployeeTerminatedProcessing oEmployeeTerminatedProcessing, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            switch (oActionType)
            {
                case Utils.CrudAction.Create: //create; 
                    break;
                case Utils.CrudAction.Edit: //edit;
                    break;
                case Utils.CrudAction.Delete: //delete;
                    break;
            }
        }
        #endregion

        #region EmployeeTerminatedProcessing Notification
        /// <summary>
        /// The only alert here that adds readable names next to raw foreign keys, using lookup
        /// tables fetched inside the email block.
        /// </summary>
        public async Task EmployeeTerminatedProcessingNotification(EmployeeTerminatedProcessing oEmployeeTerminatedProcessing, Utils.CrudAction oActionType, string UserID, bool isAlert)
        {
            string clientName = Utils.GetClientName();
            string EmailAddress = "";
            string SMSAddress = "";

            (EmailAddress, SMSAddress) = await Utils.GetEmailSmsAddress(oEmployeeTerminatedProcessing._TableName, oEmployeeTerminatedProcessing.EntryID, EmailAddress, SMSAddress);
            // The lookup tables are fetched only when an email address exists, so SMS-only records
            // trigger no reads.
            if (EmailAddress != "")
            {
                switch (oActionType)
                {
                }

                // Three tables are loaded up front, each called with the argument 1. The persons
                // table is consulted only when CompletedByPersonFK has a value.
                var dtProcessingTypes = await CommonBusinessLogic.GetProcessingTypes(1);
                var dtPersons = await CommonBusinessLogic.GetPersons(1);
                var dtEmployees = await CommonBusinessLogic.GetEmployees(1);

                string processingTypeName = "";
                string employeeName = "";
                // The name holders start empty and are added to the body only when a lookup
                // returns a non-empty string.
                string body = "Employee Termination Processing " + oEmployeeTerminatedProcessing.EntryID.ToString() + " ";

                if (oActionType == Utils.CrudAction.Create) body += " was completed by UserID: " + oEmployeeTerminatedProcessing.CreatedBy.ToString();
                if (oActionType == Utils.CrudAction.Edit) body += " was updated by UserID: " + oEmployeeTerminatedProcessing.UpdatedBy.ToString();
                if (oActionType == Utils.CrudAction.Delete) body += " was deleted by UserID: " + oEmployeeTerminatedProcessing.UpdatedBy.ToString();

                body += "\n" + "ProcessingTypeFK: " +  oEmployeeTerminatedProcessing.ProcessingTypeFK.ToString();
                // The lookup takes the fetched table, the name column constant and the foreign key
                // as a string. A key with no match is expected to give "", which drops the
                // "Processing Type" line but keeps the raw id line.
                processingTypeName = CommonBusinessLogic.TableFieldName(dtProcessingTypes, clsSQL.dbfEntryName, oEmployeeTerminatedProcessing.ProcessingTypeFK.ToString());
                if (processingTypeName != "") body += "\n" + "Processing Type: " + processingTypeName;
                body += "\n" + "EmployeeFK: " + oEmployeeTerminatedProcessing.EmployeeFK.ToString();
                // The employee name comes from the employees table, not the persons table, keyed
                // by EmployeeFK.
                employeeName = CommonBusinessLogic.TableFieldName(dtEmployees, clsSQL.dbfEntryName, oEmployeeTerminatedProcessing.EmployeeFK.ToString());
                if (employeeName != "") body += "\n" + "Employee Name: " + employeeName;
                // The null-conditional gives null for an unset date, and concatenation turns that
                // into nothing. A missing TerminationDate or EmailDate still prints its label with
                // an empty value.
                body += "\n" + "TerminationDate: " + oEmployeeTerminatedProcessing.TerminationDate?.ToString("yyyy-MM-dd");
                body += "\n" + "EmailDate: " + oEmployeeTerminatedProcessing.EmailDate?.ToString("yyyy-MM-dd");
                // EmailAddressesTo is always written, while EmailAddressesCC is written only when
                // not null.
                body += "\n" + "EmailAddressesTo: " + oEmployeeTerminatedProcessing.EmailAddressesTo;
                if (oEmployeeTerminatedProcessing.EmailAddressesCC != null) body += "\n" + "EmailAddressesCC: " + oEmployeeTerminatedProcessing.EmailAddressesCC;
                body += "\n" + "AccessLicenseTerminated: " + oEmployeeTerminatedProcessing.AccessLicenseTerminated.ToString();
                if (oEmployeeTerminatedProcessing.DateProcessingCompleted != null) body += "\n" + "DateProcessingCompleted: " + oEmployeeTerminatedProcessing.DateProcessingCompleted.Value.ToString("yyyy-MM-dd");
                // The person id and name are both inside this block, so an unset
                // CompletedByPersonFK adds neither line.
                if (oEmployeeTerminatedProcessing.CompletedByPersonFK != null)
                {
                    body += "\n" + "CompletedByPersonFK: " + oEmployeeTerminatedProcessing.CompletedByPersonFK.Value.ToString("#0");
                    // The display line formats the id with "#0", while the lookup key uses plain
                    // ToString().
                    string personName = CommonBusinessLogic.TableFieldName(dtPersons, clsSQL.dbfEntryName, oEmployeeTerminatedProcessing.CompletedByPersonFK.Value.ToString());
                    if (personName != "") body += "\n" + "Person Name: " + personName;
                }
                if (oEmployeeTerminatedProcessing.Notes != null) body += "\n" + "Notes: " + oEmployeeTerminatedProcessing.Notes;
                if (oEmployeeTerminatedProcessing.SysRef != null) body += "\n" + "SysRef: " + oEmployeeTerminatedProcessing.SysRef;

                string ToEmailAddress = EmailAddress;
                string FromEmailAddress = await CommonBusinessLogic.GetUserEmail();
                // Sent the same way as the other alerts, with the sender fetched just before the
                // send.
                await Utils.SendMail(ToEmailAddress, FromEmailAddress, "", "", body, "Alert from " + clientName.ToUpper() + " Credit Control System", true, "");
                
                ToEmailAddress = null;
                FromEmailAddress = null;
                body = null;
            }
            if (SMSAddress != "")
            {
                // The SMS text is the same fixed alert used by the other record types, with no
                // termination details.
                await Utils.SendSMS(SMSAddress, "Alert from " + clientName + " Credit Control System.", "", "9421", "", "");
            }

            clientName = null;
            EmailAddress = null;
            SMSAddress = null;
        }
        #endregion

        #endregion
    }
}
