
/*
 * Builds and sends change alerts for four record kinds: tax clearance processing actions, tax
 * clearance processing exceptions, verification authorisations and verification logs. Each Notify
 * method asks Utils.GetEmailSmsAddress for an email address and a mobile number tied to the
 * record's table and EntryID. If an address comes back, it assembles an HTML list of labelled
 * field values and passes it to Utils.SendMail. If a number comes back, it sends a one-line SMS.
 * The Validate methods run before or alongside these and, where they have a body, hand the
 * record's customer to CommonBusinessLogic.ValidateCustomer.
 */
using ErpWeb.Services.MyCode;


using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region TaxClearanceProcessing
        /// <summary>
        /// Awaits run in a fixed order: address lookup, then the optional email, then the optional
        /// SMS. There is no try/catch, so an exception from the lookup or from SendMail propagates
        /// and the SMS step is never reached.
        /// </summary>
        internal async static Task NotifyTaxClearanceProcessingAction(TaxClearanceProcessingAction model, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();

            // Both start as empty strings and are passed into the lookup along with the table name
            // and EntryID. The returned tuple replaces them, so an empty string left afterwards
            // means that channel is skipped.
            string emailto = "";
            string mobileto = "";
            (emailto, mobileto) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailto, mobileto);

            // Email and SMS are decided separately, so a record can trigger both, either one or
            // neither.
            if (emailto != "")
            {
                // This header is plain text, unlike the bold "System Details" header the other
                // Notify methods use.
                string systemDetails = "<br/>" + "SystemDetails" + ": <br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.EntryID) + ": </b>" + model.EntryID + "<br/>";
                // Exactly one of these three lines can match, so the body shows either the creator
                // or the last updater. Edit and Delete both report UpdatedBy, and any other
                // CrudAction value adds neither line.
                if (crudAction == Utils.CrudAction.Create) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CreatedBy) + ": </b>" + model.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ProcessingActionFK) + ": </b>" + model.ProcessingActionFK + "<br/>";
                // Optional fields are appended only when non-null, so a record with no ParentFK,
                // ActionRequired, SortOrder or SysRef simply has fewer lines. ParentFK is
                // formatted with the "D" format specifier.
                if (model.ParentFK != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ParentFK) + ": </b>" + model.ParentFK.Value.ToString("D") + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ActionBy) + ": </b>" + model.ActionBy + "<br/>";
                if (model.ActionRequired != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ActionRequired) + ": </b>" + model.ActionRequired + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ExpectedDuration) + ": </b>" + model.ExpectedDuration + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DurationUnit) + ": </b>" + model.DurationUnit + "<br/>";
                if (model.SortOrder != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.SortOrder) + ": </b>" + model.SortOrder + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.IsRequired) + ": </b>" + model.IsRequired + "<br/>";
                if (model.SysRef != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.SysRef) + ": </b>" + model.SysRef + "<br/>";

                // Subject holds the looked-up recipient address, not a subject line, and becomes
                // SendMail's first argument.
                string Subject = emailto;
                // The current user's email is fetched after the body is built and goes in as
                // SendMail's second argument.
                var Imail = await CommonBusinessLogic.GetUserEmail();
                string Iname = Imail;

                // The sixth argument is the alert title, with the client name upper-cased. The SMS
                // below uses the name unchanged.
                await Utils.SendMail(Subject, Iname, "", "", systemDetails, "New taxclearance processingaction Information Alert For " + clientName.ToUpper() + "!.", true, "");
            }

            // Reached even when no email was sent. Only a non-empty mobile number from the lookup
            // triggers the SMS.
            if (mobileto != "")
            {
                await Utils.SendSMS(mobileto, "You have a new taxclearance processingaction from " + clientName + "!.", "");
            }
        }
        internal async static Task ValidateTaxClearanceProcessingException(TaxClearanceProcessingException model, Utils.CrudAction crudAction)
        {
        }
        /// <summary>
        /// Follows the same lookup, build and send sequence as the processing-action alert, with
        /// exception-specific fields. Entry and welcome do not affect the output.
        /// </summary>
        internal async static Task NotifyTaxClearanceProcessingException(TaxClearanceProcessingException model, Utils.CrudAction crudAction, string Entry = "", bool welcome = false)
        {
            var clientName = Utils.GetClientName();

            string emailto = "";
            string mobileto = "";
            (emailto, mobileto) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailto, mobileto);

            if (emailto != "")
            {
                string systemDetails = "<br/><b>System Details" + ": </b> <br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.EntryID) + ": </b>" + model.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CreatedBy) + ": </b>" + model.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.TaxClearanceFK) + ": </b>" + model.TaxClearanceFK + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ExceptionTypeFK) + ": </b>" + model.ExceptionTypeFK + "<br/>";
                // DateRaised is always printed, formatted with "dd-MMM-yyyy". DateResolved appears
                // only once it has a value, so an unresolved exception shows no resolution date.
                // ExceptionNotes is always printed, and a null value concatenates as an empty
                // string after its label.
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DateRaised) + ": </b>" + model.DateRaised.ToString("dd-MMM-yyyy") + "<br/>";
                if (model.DateResolved != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DateResolved) + ": </b>" + model.DateResolved.Value.ToString("dd-MMM-yyyy") + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ExceptionNotes) + ": </b>" + model.ExceptionNotes + "<br/>";
                if (model.ResolutionNotes != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.ResolutionNotes) + ": </b>" + model.ResolutionNotes + "<br/>";
                if (model.SysRef != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.SysRef) + ": </b>" + model.SysRef + "<br/>";

                string Subject = emailto;
                var Imail = await CommonBusinessLogic.GetUserEmail();
                string Iname = Imail;

                await Utils.SendMail(Subject, Iname, "", "", systemDetails, "New taxclearanceprocessingexception Information Alert For " + clientName.ToUpper() + "!.", true, "");
            }

            if (mobileto != "")
            {
                await Utils.SendSMS(mobileto, "You have a new taxclearanceprocessingexception from " + clientName + "!.", "");
            }
        }
        #endregion

        #region VerificationAuthorisation
        /// <summary>
        /// Passes the customer navigation object, not a key, to the shared customer check, so that
        /// object must already be populated on the model.
        /// </summary>
        internal async static Task ValidateVerificationAuthorisation(VerificationAuthorisation model, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(model.CustomerCustomerFK);
        }
        /// <summary>
        /// Same sequence as the other Notify methods. The customer line depends on navigation
        /// properties that are dereferenced without a null check, so CustomerCustomerFK and the
        /// matching corporate or noncorporate entity must be loaded or a NullReferenceException is
        /// thrown.
        /// </summary>
        internal async static Task NotifyVerificationAuthorisation(VerificationAuthorisation model, Utils.CrudAction crudAction, string Entry = "", bool welcome = false)
        {
            var clientName = Utils.GetClientName();

            string emailto = "";
            string mobileto = "";
            (emailto, mobileto) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailto, mobileto);

            if (emailto != "")
            {
                string systemDetails = "<br/><b>System Details" + ": </b> <br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.EntryID) + ": </b>" + model.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CreatedBy) + ": </b>" + model.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                // The customer is shown by full name from whichever link is set. If both
                // CorporateFK and NoncorporateFK are set, two customer lines appear with the same
                // label. If neither is set, no customer line appears.
                if (model.CustomerCustomerFK.CorporateFK != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CustomerCustomerFK) + ": </b>" + model.CustomerCustomerFK.CorporateCorporateFK.CorporateFullName + "<br/>";
                if (model.CustomerCustomerFK.NoncorporateFK != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CustomerCustomerFK) + ": </b>" + model.CustomerCustomerFK.NoncorporateNoncorporateFK.NoncorporateFullName + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.VerifyResourceFK) + ": </b>" + model.VerifyResourceFK + "<br/>";
                // DateGranted is always printed. DateRevoked is added only when set, so an active
                // authorisation shows only its grant date.
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DateGranted) + ": </b>" + model.DateGranted.ToString("dd-MMM-yyyy") + "<br/>";
                if (model.DateRevoked != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DateRevoked) + ": </b>" + model.DateRevoked.Value.ToString("dd-MMM-yyyy") + "<br/>";
                if (model.SysRef != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.SysRef) + ": </b>" + model.SysRef + "<br/>";

                string Subject = emailto;
                var Imail = await CommonBusinessLogic.GetUserEmail();
                string Iname = Imail;

                await Utils.SendMail(Subject, Iname, "", "", systemDetails, "New verificationgranted Information Alert For " + clientName.ToUpper() + "!.", true, "");
            }

            if (mobileto != "")
            {
                await Utils.SendSMS(mobileto, "You have a new verificationgranted from " + clientName + "!.", "");
            }
        }
        #endregion

        #region VerificationLog
        /// <summary>
        /// Validates the record by handing NoncorporateVerifiedBy to the shared customer check.
        /// CorporateVerifiedBy is not passed here.
        /// </summary>
        internal async static Task ValidateVerificationLog(VerificationLog model, Utils.CrudAction crudAction)
        {
            await CommonBusinessLogic.ValidateCustomer(model.NoncorporateVerifiedBy);
        }
        /// <summary>
        /// Unlike the other alerts, most fields here are printed unconditionally. A null Remarks,
        /// display value or similar field still produces its label followed by an empty value,
        /// because concatenating null in C# yields an empty string.
        /// </summary>
        internal async static Task NotifyVerificationLog(VerificationLog model, Utils.CrudAction crudAction, string Entry = "", bool welcome = false)
        {
            var clientName = Utils.GetClientName();

            string emailto = "";
            string mobileto = "";
            (emailto, mobileto) = await Utils.GetEmailSmsAddress(model._TableName, model.EntryID, emailto, mobileto);

            if (emailto != "")
            {
                string systemDetails = "<br/><b>System Details" + ": </b> <br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.EntryID) + ": </b>" + model.EntryID + "<br/>";
                if (crudAction == Utils.CrudAction.Create) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CreatedBy) + ": </b>" + model.CreatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Edit) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                if (crudAction == Utils.CrudAction.Delete) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.UpdatedBy) + ": </b>" + model.UpdatedBy + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.EnquiryResourceFK) + ": </b>" + model.EnquiryResourceFK + "<br/>";
                // Both verifier display values are always listed, so at least one of the two lines
                // will usually be blank.
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.NoncorporateVerifiedByDisplay) + ": </b>" + model.NoncorporateVerifiedByDisplay + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.CorporateVerifiedByDisplay) + ": </b>" + model.CorporateVerifiedByDisplay + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DateEnquired) + ": </b>" + model.DateEnquired.ToString("dd-MMM-yyyy") + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.DepartmentFK) + ": </b>" + model.DepartmentFK + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.QualifiedResource) + ": </b>" + model.QualifiedResource + "<br/>";
                // Successful and QualifiedResource are concatenated using their default string
                // form.
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.Successful) + ": </b>" + model.Successful + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.VerificationMethodFK) + ": </b>" + model.VerificationMethodFK + "<br/>";
                systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.Remarks) + ": </b>" + model.Remarks + "<br/>";
                // SysRef is the only optional field in this alert and is omitted when null, as in
                // the other three Notify methods.
                if (model.SysRef != null) systemDetails += "<b>" + Utils.DisplayPropertyName(model, x => x.SysRef) + ": </b>" + model.SysRef + "<br/>";

                string Subject = emailto;
                var Imail = await CommonBusinessLogic.GetUserEmail();
                string Iname = Imail;

                // The title and the SMS text below name the record kind in lower case and run
                // together as one word, matching the style of the other alerts.
                await Utils.SendMail(Subject, Iname, "", "", systemDetails, "New verificationlog Information Alert For " + clientName.ToUpper() + "!.", true, "");
            }

            if (mobileto != "")
            {
                await Utils.SendSMS(mobileto, "You have a new verificationlog from " + clientName + "!.", "");
            }
        }
        #endregion
    }
}
