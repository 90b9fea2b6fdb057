/*
 * Builds HTML email notices and short SMS notices when patient registrations, patient treatments,
 * racial groups, revenue accounts and ruling types are created, edited or deleted. Most sending
 * methods first ask Utils.GetEmailSmsAddress for the email and SMS addresses tied to the record's
 * table name and EntryID, and skip whichever channel comes back empty. The email body is built by
 * appending "<br/> Label: value" lines to the transaction type, then passed to Utils.SendMail with
 * a subject built from the client name. The revenue account variant instead sends only email to
 * one fixed recipient with no lookup. The ruling type variant sends its SMS only from inside the
 * email branch.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Net.Mail;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the patient registration notice; email and SMS are decided separately, so an SMS
        /// goes out even when no email address was found.
        /// </summary>
        public async Task YoungSudlerNotifyBD(PatientRegistration _PatientRegistration, Utils.CrudAction _CrudAction)
        {
            string _ClientName = Utils.GetClientName();
            string _SMTPServerEmailAddress = "";
            string _SMSSenderAddress = "";
            (_SMTPServerEmailAddress, _SMSSenderAddress) = await Utils.GetEmailSmsAddress(_PatientRegistration._TableName, _PatientRegistration.EntryID, _SMTPServerEmailAddress, _SMSSenderAddress);

            // The subject becomes "ERPSYS: " plus the upper-cased client name plus " - " plus this
            // type, so a client named "demo" gets "ERPSYS: DEMO - PATIENT REGISTRATION START".
            string _TransactionType = "PATIENT REGISTRATION START";

            // The whole email body is built only when the lookup returned a non-empty email
            // address.
            if (_SMTPServerEmailAddress != "")
            {
                //Notice Description
                string _Description = _TransactionType;
                // Each field is appended as "<br/> Label: value", so the body renders one field
                // per line when shown as HTML; free text goes through HtmlEncode so characters
                // like < or & cannot break that markup, while keys and dates are appended as they
                // are.
                _Description = _Description + "<br/> Transaction ID: " + _PatientRegistration.EntryID.ToString();
                // At most one of these three lines matches the action; Delete reads UpdatedBy as
                // well, and an action outside the three adds no audit line.
                if (_CrudAction == Utils.CrudAction.Create) _Description = _Description + "<br/> Created By: " + _PatientRegistration.CreatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Edit) _Description = _Description + "<br/> Updated By: " + _PatientRegistration.UpdatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Delete) _Description = _Description + "<br/> Deleted By: " + _PatientRegistration.UpdatedBy.ToString();
                _Description = _Description + "<br/> Patient: " + _PatientRegistration.PatientFK.ToString();
                // Dereferences the NoncorporateLocationAddressLocationFK navigation, so that
                // related object must be non-null here or this line throws before any email is
                // sent.
                _Description = _Description + "<br/> Location: " + _PatientRegistration.AddressLocationFK.ToString() + " - " + HttpUtility.HtmlEncode(CommonBusinessLogic.GetAddressLocation(_PatientRegistration.NoncorporateLocationAddressLocationFK.AddressLocationAddressLocationFK));
                _Description = _Description + "<br/> Hostpital: " + _PatientRegistration.MedicalHospitalFK.ToString();
                // The custom format puts month first, then day, then the four-digit year, with
                // hyphens as literal separators whatever the culture.
                _Description = _Description + "<br/> Registered: " + _PatientRegistration.DateRegistered.ToString("MM-dd-yyyy");

                // Optional fields appear only when set; "N0" writes the number with group
                // separators and no decimals, so 12345 becomes "12,345" under an en-US culture.
                if (_PatientRegistration.BillingServiceItemFK.HasValue) _Description = _Description + "<br/> Bill Item: " + _PatientRegistration.BillingServiceItemFK.Value.ToString("N0");
                // Remarks are added only when SysRef is non-null; an empty string still adds an
                // empty "Remarks:" line.
                if (_PatientRegistration.SysRef != null) _Description = _Description + "<br/> Remarks: " + HttpUtility.HtmlEncode(_PatientRegistration.SysRef);

                // The email address from the lookup is passed as the first argument to
                // Utils.SendMail.
                string _SMTPServerEmailLoginEmail = _SMTPServerEmailAddress;

                string _SMTPServerEmailLoginPassword = await CommonBusinessLogic.GetUserEmail();

                //Email Notice
                await Utils.SendMail(_SMTPServerEmailLoginEmail, _SMTPServerEmailLoginPassword, "", "", _Description, "ERPSYS: " + _ClientName.ToUpper() + " - " + _TransactionType, true, "");
                _SMTPServerEmailLoginEmail = null;
                _SMTPServerEmailLoginPassword = null;
                _Description = null;
            }

            //SMS Notice
            if (_SMSSenderAddress != "")
            {
                // The SMS text prefixes "ERP" to the client name with no space and no
                // upper-casing, so client "demo" yields "ERPdemo - PATIENT REGISTRATION START".
                await Utils.SendSMS(_SMSSenderAddress, "ERP" + _ClientName + " - " + _TransactionType, "", "SMSGLOBAL", "", "");
            }

            _ClientName = null;
            _SMTPServerEmailAddress = null;
            _SMSSenderAddress = null;
        }

        public async Task YoungSudlerNotifyBD(PatientTreatment _PatientTreatment, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create) { }
            if (_CrudAction == Utils.CrudAction.Edit) { }
            if (_CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Sends the drug administration notice with the same lookup, email and SMS steps as the
        /// registration notice, each channel gated on its own address.
        /// </summary>
        public async Task AnotherYoungSudlerNotifyBD(PatientTreatment _PatientTreatment, Utils.CrudAction _CrudAction, string _IncludeEmailStr, bool _SendAlways)
        {
            string _ClientName = Utils.GetClientName();
            string _SMTPServerEmailAddress = "";
            string _SMSSenderAddress = "";
            (_SMTPServerEmailAddress, _SMSSenderAddress) = await Utils.GetEmailSmsAddress(_PatientTreatment._TableName, _PatientTreatment.EntryID, _SMTPServerEmailAddress, _SMSSenderAddress);

            // This type is the email subject suffix and the SMS text suffix.
            string _TransactionType = "DRUG ADMINISTERED TO PATIENT";

            if (_SMTPServerEmailAddress != "")
            {
                //Notice Description
                string _Description = _TransactionType;
                _Description = _Description + "<br/> Transaction ID: " + _PatientTreatment.EntryID.ToString();
                if (_CrudAction == Utils.CrudAction.Create) _Description = _Description + "<br/> Created By: " + _PatientTreatment.CreatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Edit) _Description = _Description + "<br/> Updated By: " + _PatientTreatment.UpdatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Delete) _Description = _Description + "<br/> Deleted By: " + _PatientTreatment.UpdatedBy.ToString();
                _Description = _Description + "<br/> Patient: " + _PatientTreatment.PatientFK.ToString();
                // The diagnosis treatment key and AdministeredBy are always written, unlike the
                // drug fields below, which appear only when they hold values.
                _Description = _Description + "<br/> Dx Treatment: " + _PatientTreatment.DiagnosisTreatmentFK.ToString();
                _Description = _Description + "<br/> Administered By: " + _PatientTreatment.AdministeredBy.ToString();
                // "N0" drops decimal places, so a fractional Quantity would appear rounded to a
                // whole number in the notice.
                if (_PatientTreatment.DrugFK.HasValue) _Description = _Description + "<br/> Rx Drug: " + _PatientTreatment.DrugFK.Value.ToString("N0");
                if (_PatientTreatment.Quantity.HasValue) _Description = _Description + "<br/> Quantity: " + _PatientTreatment.Quantity.Value.ToString("N0");
                if (_PatientTreatment.UnitsOfMeasureFK.HasValue) _Description = _Description + "<br/> UoM: " + _PatientTreatment.UnitsOfMeasureFK.Value.ToString("N0");
                // Dose, frequency and duration are free text and are HTML-encoded; each is skipped
                // when null.
                if (_PatientTreatment.DosageInstruction != null) _Description = _Description + "<br/> Dose: " + HttpUtility.HtmlEncode(_PatientTreatment.DosageInstruction);
                if (_PatientTreatment.Frequency != null) _Description = _Description + "<br/> Freq.: " + HttpUtility.HtmlEncode(_PatientTreatment.Frequency);
                if (_PatientTreatment.Duration != null) _Description = _Description + "<br/> Duration: " + HttpUtility.HtmlEncode(_PatientTreatment.Duration);
                if (_PatientTreatment.BillingServiceItemFK.HasValue) _Description = _Description + "<br/> Bill Item: " + _PatientTreatment.BillingServiceItemFK.Value.ToString("N0");
                if (_PatientTreatment.SysRef != null) _Description = _Description + "<br/> Remarks: " + HttpUtility.HtmlEncode(_PatientTreatment.SysRef);

                string _SMTPServerEmailLoginEmail = _SMTPServerEmailAddress;

                string _SMTPServerEmailLoginPassword = await CommonBusinessLogic.GetUserEmail();

                //Email Notice
                await Utils.SendMail(_SMTPServerEmailLoginEmail, _SMTPServerEmailLoginPassword, "", "", _Description, "ERPSYS: " + _ClientName.ToUpper() + " - " + _TransactionType, true, "");
                _SMTPServerEmailLoginEmail = null;
                _SMTPServerEmailLoginPassword = null;
                _Description = null;
            }

            //SMS Notice
            if (_SMSSenderAddress != "")
            {
                await Utils.SendSMS(_SMSSenderAddress, "ERP" + _ClientName + " - " + _TransactionType, "", "SMSGLOBAL", "", "");
            }

            _ClientName = null;
            _SMTPServerEmailAddress = null;
            _SMSSenderAddress = null;
        }

        public async Task YoungSudlerNotifyBD(RacialGroup _RacialGroup, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create) { }
            if (_CrudAction == Utils.CrudAction.Edit) { }
            if (_CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Sends the racial group notice; its email body holds only the transaction ID, the audit
        /// line for the action and the encoded group name.
        /// </summary>
        public async Task AnotherYoungSudlerNotifyBD(RacialGroup _RacialGroup, Utils.CrudAction _CrudAction, string _IncludeEmailStr, bool _SendAlways)
        {
            string _ClientName = Utils.GetClientName();
            string _SMTPServerEmailAddress = "";
            string _SMSSenderAddress = "";
            (_SMTPServerEmailAddress, _SMSSenderAddress) = await Utils.GetEmailSmsAddress(_RacialGroup._TableName, _RacialGroup.EntryID, _SMTPServerEmailAddress, _SMSSenderAddress);

            // Becomes the subject suffix, e.g. "ERPSYS: DEMO - RACIAL GROUP" for client "demo".
            string _TransactionType = "RACIAL GROUP";

            if (_SMTPServerEmailAddress != "")
            {
                //Notice Description
                string _Description = _TransactionType;
                _Description = _Description + "<br/> Transaction ID: " + _RacialGroup.EntryID.ToString();
                if (_CrudAction == Utils.CrudAction.Create) _Description = _Description + "<br/> Created By: " + _RacialGroup.CreatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Edit) _Description = _Description + "<br/> Updated By: " + _RacialGroup.UpdatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Delete) _Description = _Description + "<br/> Deleted By: " + _RacialGroup.UpdatedBy.ToString();
                // The name is HTML-encoded because it is user text placed inside an HTML body.
                _Description = _Description + "<br/> Name: " + HttpUtility.HtmlEncode(_RacialGroup.RacialGroupName);

                string _SMTPServerEmailLoginEmail = _SMTPServerEmailAddress;

                string _SMTPServerEmailLoginPassword = await CommonBusinessLogic.GetUserEmail();

                //Email Notice
                await Utils.SendMail(_SMTPServerEmailLoginEmail, _SMTPServerEmailLoginPassword, "", "", _Description, "ERPSYS: " + _ClientName.ToUpper() + " - " + _TransactionType, true, "");
                _SMTPServerEmailLoginEmail = null;
                _SMTPServerEmailLoginPassword = null;
                _Description = null;
            }

            //SMS Notice
            if (_SMSSenderAddress != "")
            {
                // The SMS is sent whenever an SMS address was found, independent of whether the
                // email branch ran.
                await Utils.SendSMS(_SMSSenderAddress, "ERP" + _ClientName + " - " + _TransactionType, "", "SMSGLOBAL", "", "");
            }

            _ClientName = null;
            _SMTPServerEmailAddress = null;
            _SMSSenderAddress = null;
        }

        public async Task YoungSudlerNotifyBD(RevenueAccount _RevenueAccount, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create) { }
            if (_CrudAction == Utils.CrudAction.Edit) { }
            if (_CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Sends the revenue account notice without calling Utils.GetEmailSmsAddress, so the email
        /// always goes out and no SMS is ever sent.
        /// </summary>
        public async Task AnotherYoungSudlerNotifyBD(RevenueAccount _RevenueAccount, Utils.CrudAction _CrudAction, string _IncludeEmailStr, bool _SendAlways)
        {
            // Fixed recipient used in place of a looked-up address; it is passed to Utils.SendMail
            // as its first argument.
            string _SMTPServerEmailAddressEscalated = "alerts@mailhost.example";

            string _TransactionType = "REVENUE ACCOUNT";

            // The description is built unconditionally because there is no address check to gate
            // it.
            string _Description = _TransactionType;
            _Description = _Description + "<br/> Transaction ID: " + _RevenueAccount.EntryID.ToString();
            if (_CrudAction == Utils.CrudAction.Create) _Description = _Description + "<br/> Created By: " + _RevenueAccount.CreatedBy.ToString();
            if (_CrudAction == Utils.CrudAction.Edit) _Description = _Description + "<br/> Updated By: " + _RevenueAccount.UpdatedBy.ToString();
            if (_CrudAction == Utils.CrudAction.Delete) _Description = _Description + "<br/> Deleted By: " + _RevenueAccount.UpdatedBy.ToString();
            // RevenueFK appears under the label "Income Expense" and BankAccountFK under
            // "Corporate Bank Acct".
            _Description = _Description + "<br/> Income Expense: " + _RevenueAccount.RevenueFK.ToString();
            _Description = _Description + "<br/> Corporate Bank Acct: " + _RevenueAccount.BankAccountFK.ToString();
            _Description = _Description + "<br/> Start: " + _RevenueAccount.DateStarted.ToString("MM-dd-yyyy");
            // The stop date line is added only when DateStopped has a value, using the same
            // month-day-year format as the start date.
            if (_RevenueAccount.DateStopped.HasValue) _Description = _Description + "<br/> Stop: " + _RevenueAccount.DateStopped.Value.ToString("MM-dd-yyyy");
            if (_RevenueAccount.SysRef != null) _Description = _Description + "<br/> Remarks: " + HttpUtility.HtmlEncode(_RevenueAccount.SysRef);

            // The client name is read after the description is built; it is only needed for the
            // subject.
            string _ClientName = Utils.GetClientName();

            string _SMTPServerEmailLoginPassword = await CommonBusinessLogic.GetUserEmail();

            //Email Notice
            await Utils.SendMail(_SMTPServerEmailAddressEscalated, _SMTPServerEmailLoginPassword, "", "", _Description, "ERPSYS: " + _ClientName.ToUpper() + " - " + _TransactionType, true, "");
            _SMTPServerEmailLoginPassword = null;
            _Description = null;
            _ClientName = null;
        }

        public async Task YoungSudlerNotifyBD(RulingType _RulingType, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create) { }
            if (_CrudAction == Utils.CrudAction.Edit) { }
            if (_CrudAction == Utils.CrudAction.Delete) { }
        }

        /// <summary>
        /// Sends the ruling type notice; unlike the other variants, the SMS step sits inside the
        /// email branch, so no SMS is sent when the email address is empty even if an SMS address
        /// exists.
        /// </summary>
        public async Task AnotherYoungSudlerNotifyBD(RulingType _RulingType, Utils.CrudAction _CrudAction, string _IncludeEmailStr, bool _SendAlways)
        {
            string _ClientName = Utils.GetClientName();
            string _SMTPServerEmailAddress = "";
            string _SMSSenderAddress = "";
            (_SMTPServerEmailAddress, _SMSSenderAddress) = await Utils.GetEmailSmsAddress(_RulingType._TableName, _RulingType.EntryID, _SMTPServerEmailAddress, _SMSSenderAddress);

            if (_SMTPServerEmailAddress != "")
            {
                string _TransactionType = "";

                // The type is set only inside the email branch because both the email and the
                // nested SMS use it there.
                _TransactionType = "RULING TYPE";

                //Notice Description
                string _Description = _TransactionType;
                // The EntryID is labelled "Ruling ID" here instead of "Transaction ID".
                _Description = _Description + "<br/> Ruling ID: " + _RulingType.EntryID.ToString();
                if (_CrudAction == Utils.CrudAction.Create) _Description = _Description + "<br/> Created By: " + _RulingType.CreatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Edit) _Description = _Description + "<br/> Updated By: " + _RulingType.UpdatedBy.ToString();
                if (_CrudAction == Utils.CrudAction.Delete) _Description = _Description + "<br/> Deleted By: " + _RulingType.UpdatedBy.ToString();
                // The ruling type name is HTML-encoded before it is appended to the body.
                _Description = _Description + "<br/> Name: " + HttpUtility.HtmlEncode(_RulingType.RulingTypeName);

                string _SMTPServerEmailLoginEmail = _SMTPServerEmailAddress;

                string _SMTPServerEmailLoginPassword = await CommonBusinessLogic.GetUserEmail();

                //Email Notice
                await Utils.SendMail(_SMTPServerEmailLoginEmail, _SMTPServerEmailLoginPassword, "", "", _Description, "ERPSYS: " + _ClientName.ToUpper() + " - " + _TransactionType, true, "");
                _SMTPServerEmailLoginPassword = null;

                //SMS Notice
                if (_SMSSenderAddress != "")
                {
                    // Reached only after the email has been sent, and only when the lookup also
                    // returned a non-empty SMS address.
                    await Utils.SendSMS(_SMSSenderAddress, "ERP" + _ClientName + " - " + _TransactionType, "", "SMSGLOBAL", "", "");
                }
            }

            _ClientName = null;
            _SMTPServerEmailAddress = null;
            _SMSSenderAddress = null;
        }
    }
}
