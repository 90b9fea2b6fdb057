/*
 * Builds and sends notification email and SMS messages about create, edit and delete operations on
 * processing actions, processing exceptions, registered addresses and registration applications,
 * as part of BusinessLogic. The methods that build messages share one path: read the client name,
 * ask Utils.GetEmailSmsAddress for the contact address and phone number tied to a table name and
 * the record's EntryID, then send an HTML email when an address comes back and an SMS when a phone
 * number comes back. Each email body is a DEBUG-marked list of the record's fields, with one
 * "Created By", "Updated By" or "Deleted By" line picked by the CrudAction, and optional fields
 * added only when not null. No state is kept between calls; each method works only from its
 * arguments and these helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
#pragma warning disable format

        
        /// <summary>
        /// Notifies the client about a change to a processing action, using the action's own
        /// _TableName and EntryID to find where to send it.
        /// </summary>
        public async Task LogProcessingActionTransaction(CacNameReservationAppnProcessingAction _action, Utils.CrudAction _crudAction)
        {

            // The client name is read once and used in both the email subject, upper-cased, and
            // the SMS text.
            string clientName = Utils.GetClientName();

            //Check if client wants  to send email and or SMS
            string clientEmailAddress = "";
            // Both contact values start empty and are replaced by the pair the lookup returns; an
            // empty string for either one means that channel is skipped below.
            string clientPhoneNumber = "";
            (clientEmailAddress, clientPhoneNumber) = await Utils.GetEmailSmsAddress(_action._TableName, _action.EntryID, clientEmailAddress, clientPhoneNumber);
            // Email is sent only when the lookup returned a non-empty address; a null return would
            // also pass this test, since null is not equal to "".
            if (clientEmailAddress != "")
            {
                //-------------Email section----------------
                string message = "DEBUG Processing Action Transaction has been performed....";
                // Fields are joined with "<br />" so that each one shows on its own line when the
                // body is rendered as HTML.
                message = message + "<br />" + "Primary Key ID:" + _action.EntryID + "<br />";
                // These three checks exclude each other, so at most one author line is added; Edit
                // and Delete both read UpdatedBy, and any other CrudAction value adds no author
                // line.
                if (_crudAction == Utils.CrudAction.Create) message = message + "Created By: " + _action.CreatedBy + "<br />";
                if (_crudAction == Utils.CrudAction.Edit) message = message + "Updated By: " + _action.UpdatedBy + "<br />";
                if (_crudAction == Utils.CrudAction.Delete) message = message + "Deleted By: " + _action.UpdatedBy + "<br />";

                // ProcessingActionFK, ActionBy, ExpectedDuration, DurationUnit and IsRequired are
                // always written, while ParentFK, ActionRequired, SortOrder and SysRef appear only
                // when they are not null.
                message = message + "ProcessingActionFK: " + _action.ProcessingActionFK + "<br />";
                if (_action.ParentFK != null) message = message + "ParentFK: " + _action.ParentFK + "<br />";

                message = message + "ActionBy: " + _action.ActionBy + "<br />";
                if (_action.ActionRequired != null) message = message + "ActionRequired: " + _action.ActionRequired + "<br />";
                message = message + "ExpectedDuration: " + _action.ExpectedDuration + "<br />";
                message = message + "DurationUnit: " + _action.DurationUnit + "<br />";
                if (_action.SortOrder != null) message = message + "SortOrder: " + _action.SortOrder + "<br />";
                message = message + "IsRequired: " + _action.IsRequired + "<br />";
                if (_action.SysRef != null) message = message + "SysRef: " + _action.SysRef + "<br />";

                string emailRcvr = clientEmailAddress;  //Client's email address
                // The current user's email from CommonBusinessLogic is passed to SendMail as the
                // second address, next to the client address.
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject is the upper-cased client name followed by a fixed DEBUG label, so a
                // client named "acme" gets "ACME DEBUG - Processing Action Transaction".
                await Utils.SendMail( emailRcvr, userEmail, "", "", message, clientName.ToUpper() + " DEBUG - Processing Action Transaction", true, "");
                emailRcvr = null; userEmail = null; message = null;
            }

            //-----Send SMS to client----
            if (clientPhoneNumber != "")
            {
                // The SMS holds only a fixed phrase and the client name, with none of the record's
                // fields.
                string clientSmsMessage = "DEBUG - Processing Action registered at " + clientName;

                // The SMS goes through the endpoint held in Utils.cyletraSMSurl.
                await Utils.SendSMS(clientPhoneNumber, clientSmsMessage, "", ErpWeb.Services.MyCode.Utils.cyletraSMSurl, "", "");
            }

        }


        public async Task LogProcessingExceptionTransaction(CacNameReservationAppnProcessingException _exception, Utils.CrudAction _crudAction)
        {
        }


        /// <summary>
        /// Notifies the client about a change to a processing exception, using the exception's
        /// _TableName and EntryID for the contact lookup.
        /// </summary>
        public async Task LogProcessingExceptionTransaction(CacNameReservationAppnProcessingException _exception, Utils.CrudAction _crudAction, string _remarks, bool _notify)
        {

            string clientName = Utils.GetClientName();

            //Check if client wants  to send email and or SMS
            string clientEmailAddress = "";
            string clientPhoneNumber = "";
            (clientEmailAddress, clientPhoneNumber) = await Utils.GetEmailSmsAddress(_exception._TableName, _exception.EntryID, clientEmailAddress, clientPhoneNumber);
            // Same rule as the other methods: the email part runs only when the lookup returned a
            // non-empty address.
            if (clientEmailAddress != "")
            {
                //-------------Email section----------------
                string message = "DEBUG Processing Exception Transaction has been performed....";
                message = message + "<br />" + "Primary Key ID:" + _exception.EntryID + "<br />";
                if (_crudAction == Utils.CrudAction.Create) message = message + "Created By: " + _exception.CreatedBy + "<br />";
                if (_crudAction == Utils.CrudAction.Edit) message = message + "Updated By: " + _exception.UpdatedBy + "<br />";
                if (_crudAction == Utils.CrudAction.Delete) message = message + "Deleted By: " + _exception.UpdatedBy + "<br />";

                // The label says CacRegistrationAppnFK, but the value comes from
                // CacNameReservationAppnFK.
                message = message + "CacRegistrationAppnFK: " + _exception.CacNameReservationAppnFK + "<br />";
                message = message + "ExceptionType: " + _exception.ExceptionTypeFK + "<br />";

                // The null-conditional call gives null when DateRaised is missing, and
                // concatenating null adds nothing, so the label is still written with an empty
                // value; otherwise the date shows as two-digit day, two-digit month and four-digit
                // year joined by hyphens.
                message = message + "DateRaised: " + _exception.DateRaised?.ToString("dd-MM-yyyy") + "<br />";
                // DateResolved is written only when it is set, so Value is read only after the
                // null check.
                if (_exception.DateResolved != null) message = message + "DateResolved: " + _exception.DateResolved.Value.ToString("dd-MM-yyyy") + "<br />";

                message = message + "ExceptionNotes: " + _exception.ExceptionNotes + "<br />";
                // ResolutionNotes and SysRef are optional and are left out when null;
                // ExceptionNotes is always written, even when empty.
                if (_exception.ResolutionNotes != null) message = message + "ResolutionNotes: " + _exception.ResolutionNotes + "<br />";
                if (_exception.SysRef != null) message = message + "SysRef: " + _exception.SysRef + "<br />";

                string emailRcvr = clientEmailAddress;  //Client's email address
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail( emailRcvr, userEmail, "", "", message, clientName.ToUpper() + " DEBUG - Processing Exception Transaction", true, "");
                emailRcvr = null; userEmail = null; message = null;
            }

            //-----Send SMS to client----
            if (clientPhoneNumber != "")
            {
                // As in the other methods, the SMS carries a fixed phrase plus the client name.
                string clientSmsMessage = "DEBUG - Processing Exception registered at " + clientName;

                await Utils.SendSMS(clientPhoneNumber, clientSmsMessage, "", ErpWeb.Services.MyCode.Utils.cyletraSMSurl, "", "");
            }

        }

        public async Task LogNameReservationAppnAddressTransaction(CacRegisteredAddress _registeredAddress, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// Notifies the client about a change to a registered address, using the address record's
        /// _TableName and EntryID for the contact lookup.
        /// </summary>
        public async Task LogNameReservationAppnAddressTransaction(CacRegisteredAddress _registeredAddress, Utils.CrudAction _crudAction, string _remarks, bool _notify)
        {

            string clientName = Utils.GetClientName();

            //Check if client wants  to send email and or SMS
            string clientEmailAddress = "";
            string clientPhoneNumber = "";
            (clientEmailAddress, clientPhoneNumber) = await Utils.GetEmailSmsAddress(_registeredAddress._TableName, _registeredAddress.EntryID, clientEmailAddress, clientPhoneNumber);
            if (clientEmailAddress != "")
            {
                //-------------Email section----------------
                string message = "DEBUG Address Registration Transaction has been performed....";
                message = message + "<br />" + "Primary Key ID:" + _registeredAddress.EntryID + "<br />";
                if (_crudAction == Utils.CrudAction.Create) message = message + "Created By: " + _registeredAddress.CreatedBy + "<br />";
                if (_crudAction == Utils.CrudAction.Edit) message = message + "Updated By: " + _registeredAddress.UpdatedBy + "<br />";
                if (_crudAction == Utils.CrudAction.Delete) message = message + "Deleted By: " + _registeredAddress.UpdatedBy + "<br />";

                // CacCompanyFK, RegisteredAddressFK, DirectorFK and FiledBy are always written,
                // while BillDetailsFK, Notes and SysRef appear only when they are not null.
                message = message + "CacCompanyFK: " + _registeredAddress.CacCompanyFK + "<br />";
                message = message + "RegisteredAddressFK: " + _registeredAddress.RegisteredAddressFK + "<br />";
                message = message + "DirectorFK: " + _registeredAddress.DirectorFK + "<br />";
                message = message + "FiledBy: " + _registeredAddress.FiledBy + "<br />";
                if (_registeredAddress.BillDetailsFK != null) message = message + "BillDetailsFK: " + _registeredAddress.BillDetailsFK + "<br />";

                if (_registeredAddress.Notes != null) message = message + "Notes: " + _registeredAddress.Notes + "<br />";
                if (_registeredAddress.SysRef != null) message = message + "SysRef: " + _registeredAddress.SysRef + "<br />";

                string emailRcvr = clientEmailAddress;  //Client's email address
                string userEmail = await CommonBusinessLogic.GetUserEmail();
                // The subject follows the same pattern as the other methods, with an "Address
                // Registration Transaction" label.
                await Utils.SendMail( emailRcvr, userEmail, "", "", message, clientName.ToUpper() + " DEBUG - Address Registration Transaction", true, "");
                emailRcvr = null; userEmail = null; message = null;
            }

            //-----Send SMS to client----
            if (clientPhoneNumber != "")
            {
                string clientSmsMessage = "DEBUG - Address Registration Transaction at " + clientName;

                await Utils.SendSMS(clientPhoneNumber, clientSmsMessage, "", ErpWeb.Services.MyCode.Utils.cyletraSMSurl, "", "");
            }

        }

        public async Task LogNameReservationAppnTransaction(CacRegistrationAppn _nameReservationAppn, Utils.CrudAction _crudAction)
        {
        }

        /// <summary>
        /// Notifies the client about a registration application; unlike the other methods, the
        /// table name for the lookup is the fixed string "CacRegistrationAppn" rather than a
        /// _TableName property.
        /// </summary>
        public async Task LogNameReservationAppnTransaction(CacRegistrationAppn _nameReservationAppn, Utils.CrudAction _crudAction, string _remarks, bool _notify)
        {

            string clientName = Utils.GetClientName();

            //Check if client wants  to send email and or SMS
            string clientEmailAddress = "";
            // Only the email address is taken from the lookup, because the returned phone number
            // is discarded into "_", so clientPhoneNumber keeps the empty value set here.
            string clientPhoneNumber = "";
            (clientEmailAddress, _) = await Utils.GetEmailSmsAddress("CacRegistrationAppn", _nameReservationAppn.EntryID, clientEmailAddress, "");
            if (clientEmailAddress != "")
            {
                //Populate social media details
                List<A.A<string, string, int, string>> linkedShares = new List<A.A<string, string, int, string>>();

                // Three share entries for Facebook, Twitter and LinkedIn are built from the same
                // web-root URL and source constant, then passed to SendMail as an array.
                var facebook = BuSocialShare.PopulateFacebookDetails(ErpWeb.Services.MyCode.Utils.webRoot_values_url,
                    BuSocialShare.Source_SW_XL_Report);
                linkedShares.Add(facebook);

                var twitter = BuSocialShare.PopulateTwitterDetails(ErpWeb.Services.MyCode.Utils.webRoot_values_url,
                    BuSocialShare.Source_SW_XL_Report, BuSocialShare.CxAppQuotation_ucr_bsr);
                linkedShares.Add(twitter);

                var linkedIn = BuSocialShare.PopulateLinkedInDetails(ErpWeb.Services.MyCode.Utils.webRoot_values_url,
                    BuSocialShare.Source_SW_XL_Report, BuSocialShare.CxAppQuotation_ucr_bsr);
                linkedShares.Add(linkedIn);

                    //-------------Email section----------------
                    //----------Client Email:
                    DateTime dateLastModified = new DateTime();
                    // Create takes the date from DateReserved.
                    if (_crudAction == Utils.CrudAction.Create)
                    {
                        dateLastModified = _nameReservationAppn.DateReserved;
                    }

                    if (_crudAction == Utils.CrudAction.Edit)
                    {
                        // Edit prefers UpdatedOn and falls back to CreatedOn; if both are null,
                        // reading CreatedOn.Value throws InvalidOperationException.
                        dateLastModified = _nameReservationAppn.UpdatedOn.HasValue ?
                            _nameReservationAppn.UpdatedOn.Value : _nameReservationAppn.CreatedOn.Value;
                    }
                    if (_crudAction == Utils.CrudAction.Delete)
                    {
                        // Delete needs UpdatedOn to be set, because Nullable.Value throws
                        // InvalidOperationException when it is null.
                        dateLastModified = _nameReservationAppn.UpdatedOn.Value;
                    }

                    string message = "DEBUG Name Reservation Appn Transaction has been performed....";

                    message = message + "<br />" + "Primary Key ID:" + _nameReservationAppn.EntryID + "<br />";
                    if (_crudAction == Utils.CrudAction.Create) message = message + "Created By: " + _nameReservationAppn.CreatedBy + "<br />";
                    if (_crudAction == Utils.CrudAction.Edit) message = message + "Updated By: " + _nameReservationAppn.UpdatedBy + "<br />";
                    if (_crudAction == Utils.CrudAction.Delete) message = message + "Deleted By: " + _nameReservationAppn.UpdatedBy + "<br />";

                    // The label CompanyTypeFK is filled from ProceedingTypeFK, and the
                    // PropAcronyms label on the next line is filled from Email.
                    message = message + "ApplicantFK: " + _nameReservationAppn.ApplicantFK + "<br />";
                    message = message + "CompanyTypeFK: " + _nameReservationAppn.ProceedingTypeFK + "<br />";

                    message = message + "PropAcronyms: " + _nameReservationAppn.Email + "<br />";
                    message = message + "CompanyHasShareCapital: " + _nameReservationAppn.CompanyHasShareCapital + "<br />";

                    // Guarantee details are added only when CompanyHasShareCapital equals false,
                    // and NoOfShares only when CompanyIsGuarantyByShares is also true; for
                    // example, false and true give both lines, while true gives neither.
                    if (_nameReservationAppn.CompanyHasShareCapital == false)
                    {
                        message = message + "CompanyIsGuarantyByShares: " + _nameReservationAppn.CompanyIsGuarantyByShares + "<br />";
                        if (_nameReservationAppn.CompanyIsGuarantyByShares == true)
                            message = message + "NoOfShares: " + _nameReservationAppn.NoOfShares + "<br />";
                    }

                    message = message + "ReservedBy: " + _nameReservationAppn.ReservedBy + "<br />";
                    message = message + "ReservedForCompanyFK: " + _nameReservationAppn.ReservedForCompanyFK + "<br />";

                    // The body ends with the current user's full name after a blank line.
                    message = message + "<br />" + "Processed by: " + CommonBusinessLogic.GetUserFullName();

                    //----------Staff Email:
                    string message2 = "<h3>" + "A client has a Name Reservation Appn Transaction....</h3><br />";
                    message2 = message2 + message;

                    //----------Send Email----------------
                    string emailRcvr = clientEmailAddress; //Client's email address
                    string userEmail = await CommonBusinessLogic.GetUserEmail();
                    // This is the only SendMail call in these methods that passes the social share
                    // entries as its last argument.
                    await Utils.SendMail(emailRcvr, userEmail, "", "",
                        message, clientName.ToUpper() + " DEBUG - Name Reservation Appn Transaction", true,
                        "", linkedShares.ToArray());
                    emailRcvr = null; userEmail = null;
                    //----------Send Email----------------

                    message = null; message2 = null;
            }

            //-----Send SMS to client----
            if (clientPhoneNumber != "")
            {
                // The text names the client, as in the other methods.
                string clientSmsMessage = "DEBUG - Name Reservation Appn Transaction at " + clientName;

                await Utils.SendSMS(clientPhoneNumber, clientSmsMessage, "", ErpWeb.Services.MyCode.Utils.cyletraSMSurl, "", "");
            }

        }


#pragma warning restore format
    }
}
