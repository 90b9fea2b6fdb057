/*
 * Save hooks for four entities, Teller, TellerValidation, BankPaymentBatch and
 * BankPaymentAuthorisation, within the partial BusinessLogic class. Each after-save hook looks up
 * an email target and a mobile number for the entity's table and entry. It then builds an HTML
 * table of the saved record's fields, mails it, and sends a short SMS pointing the reader to that
 * mail. Of the before-save hooks, only the BankPaymentBatch one calls anything: on Edit it runs a
 * shared validation from CommonBusinessLogic. The hooks share no state and work only from the
 * entity, the action passed in, and calls into Utils and CommonBusinessLogic. Email and SMS are
 * decided separately, so either, both or neither can go out depending on which lookup strings are
 * non-empty.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Utils = ErpWeb.Services.MyCode.Utils;
using CommonBusinessLogic = ErpWeb.Services.Models.CommonBusinessLogic;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Teller after-save hook. It looks up targets by the entity's table name and EntryID,
        /// mails a table of the saved fields if the email string is non-empty, then sends an SMS if
        /// the mobile string is non-empty. Because the mail is awaited first, an exception from
        /// SendMail would end the method before the SMS step.
        /// </summary>
        public async Task Teller_After_SaveAction(Teller _Teller, Utils.CrudAction _CrudAction)
        {
            // The client name appears upper-cased in the mail subject but unchanged in the SMS
            // text.
            string ClientName = Utils.GetClientName();

            var EntryUserEmailSms = "";

            var MobileNumberWithCountryCode = "";

            // The two strings take what the lookup gives. The checks below test whatever those
            // locals hold when they are reached.
            (EntryUserEmailSms, MobileNumberWithCountryCode) = await Utils.GetEmailSmsAddress(_Teller._TableName, _Teller.EntryID, EntryUserEmailSms, MobileNumberWithCountryCode);


            if (EntryUserEmailSms != "")
            {
                var EmailData = "";

                // Each row pairs a label written between § signs with its value after a colon. The
                // labels are kept exactly as written, and the values are joined in as raw text.
                EmailData = "<table>";

                EmailData = EmailData + "<tr><td>§EntryID§</td><td>:"
                    + _Teller.EntryID.ToString() + "</td></tr>";

                // The action picks at most one of the three audit rows, and any other action value
                // adds none. For Delete, the row labelled DeletedBy takes its value from
                // UpdatedBy.
                if (_CrudAction == Utils.CrudAction.Create)
                    EmailData = EmailData + "<tr><td>§CreatedBy§</td><td>:"
                    + _Teller.CreatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    EmailData = EmailData + "<tr><td>§UpdatedBy§</td><td>:"
                    + _Teller.UpdatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    EmailData = EmailData + "<tr><td>§DeletedBy§</td><td>:"
                    + _Teller.UpdatedBy.ToString() + "</td></tr>";

                EmailData = EmailData + "<tr><td>§BankFK§</td><td>:"
                    + _Teller.BankFK.ToString() + "</td></tr>";

                EmailData = EmailData + "<tr><td>§TellerFK§</td><td>:"
                    + _Teller.TellerFK.ToString() + "</td></tr>";

                // The dd-MM-yyyy format gives a two-digit day, a two-digit month and a four-digit
                // year with no time part. The TellerValidation and BankPaymentAuthorisation dates
                // below add the time.
                EmailData = EmailData + "<tr><td>§DateStarted§</td><td>:"
                    + _Teller.DateStarted.ToString("dd-MM-yyyy") + "</td></tr>";

                // DateStopped is nullable, so its row is added only when a value is set. A teller
                // with no stop date gets a mail without this row.
                if (_Teller.DateStopped != null)
                EmailData = EmailData + "<tr><td>§DateStopped§</td><td>:"
                    + _Teller.DateStopped.Value.ToString("dd-MM-yyyy") + "</td></tr>";

                EmailData = EmailData + "<tr><td>§IsAdmin§</td><td>:"
                    + _Teller.IsAdmin.ToString() + "</td></tr>";

                    // For string fields only null is skipped. An empty SysRef still adds a row
                    // with nothing after the colon.
                    if (_Teller.SysRef != null)
                EmailData = EmailData + "<tr><td>§SysRef§</td><td>:"
                    + _Teller.SysRef + "</td></tr>";


                // The address string from the lookup is the first SendMail argument, and the value
                // awaited from CommonBusinessLogic.GetUserEmail is the second.
                string EmailBody = EntryUserEmailSms;


                var EntryUserEmail = "";

                EntryUserEmail = await CommonBusinessLogic.GetUserEmail();

                // The subject is a fixed prefix plus the upper-cased client name in brackets, so a
                // client name of north gives "(NORTH)".
                await Utils.SendMail(EmailBody,
                    EntryUserEmail, "", "", EmailData,
                    "Spitex Teller - (" + ClientName.ToUpper() + ") alert notification!",
                    true, "", new string[0]
                    );

                EmailBody = null;

                EntryUserEmail = null;

                EmailData = null;
            }


            // This check does not depend on the email branch, so a lookup that returns only a
            // mobile number still triggers the SMS. The SMS text refers to an email whether or not
            // one was sent in this call.
            if (MobileNumberWithCountryCode != "")
                await Utils.SendSMS(MobileNumberWithCountryCode,
                    "Spitex Teller - " + ClientName + " - Alert notification attention needed! Please check mobile phone email!", "",
                    "3066", "", "");
        }

        /// <summary>
        /// Before-save hook for TellerValidation. Each action branch is empty, so the call
        /// completes without touching the entity or sending anything.
        /// </summary>
        public async Task TellerValidation_Before_SaveAction(TellerValidation _TellerValidation, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create && 1 == 0)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// TellerValidation after-save hook, following the same lookup, mail and SMS sequence as
        /// the Teller hook. Its table carries the TellerFK, the validation timestamps, the optional
        /// code and SysRef fields, and the attempt count.
        /// </summary>
        public async Task TellerValidation_After_SaveAction(TellerValidation _TellerValidation, Utils.CrudAction _CrudAction)
        {
            string ClientName = Utils.GetClientName();

            var EntryUserEmailSms = "";

            var MobileNumberWithCountryCode = "";

            (EntryUserEmailSms, MobileNumberWithCountryCode) = await Utils.GetEmailSmsAddress(_TellerValidation._TableName, _TellerValidation.EntryID, EntryUserEmailSms, MobileNumberWithCountryCode);


            if (EntryUserEmailSms != "")
            {
                var EmailData = "";

                EmailData = "<table>";

                EmailData = EmailData + "<tr><td>§EntryID§</td><td>:"
                    + _TellerValidation.EntryID.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Create)
                    EmailData = EmailData + "<tr><td>§CreatedBy§</td><td>:"
                    + _TellerValidation.CreatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    EmailData = EmailData + "<tr><td>§UpdatedBy§</td><td>:"
                    + _TellerValidation.UpdatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    EmailData = EmailData + "<tr><td>§DeletedBy§</td><td>:"
                    + _TellerValidation.UpdatedBy.ToString() + "</td></tr>";

                EmailData = EmailData + "<tr><td>§TellerFK§</td><td>:"
                    + _TellerValidation.TellerFK.ToString() + "</td></tr>";

                // Validation timestamps use a 24-hour clock to the second. Five minutes and nine
                // seconds past two in the afternoon prints as 14:05:09.
                EmailData = EmailData + "<tr><td>§ValidationDate§</td><td>:"
                    + _TellerValidation.ValidationDate.ToString("dd-MM-yyyy HH:mm:ss") + "</td></tr>";

                    if (_TellerValidation.EncryptedValidationCode != null)
                    EmailData = EmailData + "<tr><td>§EncryptedValidationCode§</td><td>:"
                    + _TellerValidation.EncryptedValidationCode + "</td></tr>";

                // Each optional timestamp row appears only when its value is set. A mail for a
                // code not yet sent or confirmed therefore carries fewer rows.
                if (_TellerValidation.TimeSentBySms != null)
                EmailData = EmailData + "<tr><td>§TimeSentBySms§</td><td>:"
                    + _TellerValidation.TimeSentBySms.Value.ToString("dd-MM-yyyy HH:mm:ss") + "</td></tr>";

                if (_TellerValidation.TimeSentByEmail != null)
                EmailData = EmailData + "<tr><td>§TimeSentByEmail§</td><td>:"
                    + _TellerValidation.TimeSentByEmail.Value.ToString("dd-MM-yyyy HH:mm:ss") + "</td></tr>";

                if (_TellerValidation.FirstTimeConfirmed != null)
                EmailData = EmailData + "<tr><td>§FirstTimeConfirmed§</td><td>:"
                    + _TellerValidation.FirstTimeConfirmed.Value.ToString("dd-MM-yyyy HH:mm:ss") + "</td></tr>";

                if (_TellerValidation.LastTimeConfirmed != null)
                EmailData = EmailData + "<tr><td>§LastTimeConfirmed§</td><td>:"
                    + _TellerValidation.LastTimeConfirmed.Value.ToString("dd-MM-yyyy HH:mm:ss") + "</td></tr>";

                    if (_TellerValidation.SysRef != null)
                EmailData = EmailData + "<tr><td>§SysRef§</td><td>:"
                    + _TellerValidation.SysRef + "</td></tr>";

                // AttemptCount prints with exactly two decimals in the current culture, so a count
                // of 3 shows as "3.00".
                if (_TellerValidation.AttemptCount != null)
                EmailData = EmailData + "<tr><td>§AttemptCount§</td><td>:"
                    + _TellerValidation.AttemptCount.Value.ToString("0.00") + "</td></tr>";


                string EmailBody = EntryUserEmailSms;


                var EntryUserEmail = "";

                EntryUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailBody,
                    EntryUserEmail, "", "", EmailData,
                    "Spitex BankPaymentBatch - (" + ClientName.ToUpper() + ") alert notification!",
                    true, "", new string[0]
                    );

                EmailBody = null;

                EntryUserEmail = null;

                EmailData = null;
            }


            if (MobileNumberWithCountryCode != "")
                await Utils.SendSMS(MobileNumberWithCountryCode,
                    "Spitex BankPaymentBatch - " + ClientName + " - Alert notification attention needed! Please check mobile phone email!", "",
                    "3066", "", "");
        }

        /// <summary>
        /// BankPaymentBatch before-save hook. Only the Edit action does any work here.
        /// </summary>
        public async Task BankPaymentBatch_Before_SaveAction(BankPaymentBatch _BankPaymentBatch, Utils.CrudAction _CrudAction)
        {
            var ReturnStatus = false;

            if (_CrudAction == Utils.CrudAction.Create && 1 == 0)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
                // The batch is handed to CommonBusinessLogic.BeforeEditValidationCodeHere. A true
                // result ends the hook at once; otherwise control moves on to the remaining action
                // checks.
                ReturnStatus = await CommonBusinessLogic.BeforeEditValidationCodeHere(_BankPaymentBatch);

                if (ReturnStatus == true)
                    return; // End of action...
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// BankPaymentBatch after-save hook. Besides the audit row, its table carries only SysRef
        /// and TotalAmount, each added when non-null.
        /// </summary>
        public async Task BankPaymentBatch_After_SaveAction(BankPaymentBatch _BankPaymentBatch, Utils.CrudAction _CrudAction)
        {
            string ClientName = Utils.GetClientName();

            var EntryUserEmailSms = "";

            var MobileNumberWithCountryCode = "";

            (EntryUserEmailSms, MobileNumberWithCountryCode) = await Utils.GetEmailSmsAddress(_BankPaymentBatch._TableName, _BankPaymentBatch.EntryID, EntryUserEmailSms, MobileNumberWithCountryCode);


            if (EntryUserEmailSms != "")
            {
                var EmailData = "";

                EmailData = "<table>";

                EmailData = EmailData + "<tr><td>§EntryID§</td><td>:"
                    + _BankPaymentBatch.EntryID.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Create)
                    EmailData = EmailData + "<tr><td>§CreatedBy§</td><td>:"
                    + _BankPaymentBatch.CreatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    EmailData = EmailData + "<tr><td>§UpdatedBy§</td><td>:"
                    + _BankPaymentBatch.UpdatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    EmailData = EmailData + "<tr><td>§DeletedBy§</td><td>:"
                    + _BankPaymentBatch.UpdatedBy.ToString() + "</td></tr>";

                    if (_BankPaymentBatch.SysRef != null)
                EmailData = EmailData + "<tr><td>§SysRef§</td><td>:"
                    + _BankPaymentBatch.SysRef + "</td></tr>";

                // TotalAmount uses "0.00", which gives two decimals and no thousands separator, so
                // 1234.5 prints as "1234.50".
                if (_BankPaymentBatch.TotalAmount != null)
                EmailData = EmailData + "<tr><td>§TotalAmount§</td><td>:"
                    + _BankPaymentBatch.TotalAmount.Value.ToString("0.00") + "</td></tr>";

                // The closing tag follows every row, so it comes last whichever optional rows were
                // added.
                EmailData = EmailData + "</table>";




                string EmailBody = EntryUserEmailSms;


                var EntryUserEmail = "";

                EntryUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailBody,
                    EntryUserEmail, "", "", EmailData,
                    "Spitex BankPaymentBatch - (" + ClientName.ToUpper() + ") alert notification!",
                    true, "", new string[0]
                    );

                EmailBody = null;

                EntryUserEmail = null;

                EmailData = null;
            }


            if (MobileNumberWithCountryCode != "")
                await Utils.SendSMS(MobileNumberWithCountryCode,
                    "Spitex BankPaymentBatch - " + ClientName + " - Alert notification attention needed! Please check mobile phone email!", "",
                    "3066", "", "");
        }

        /// <summary>
        /// Before-save hook for BankPaymentAuthorisation. Each branch is empty, so no action
        /// changes the entity or blocks the save.
        /// </summary>
        public async Task BankPaymentAuthorisation_Before_SaveAction(BankPaymentAuthorisation _BankPaymentAuthorisation, Utils.CrudAction _CrudAction)
        {
            if (_CrudAction == Utils.CrudAction.Create && 1 == 0)
            {
            }

            if (_CrudAction == Utils.CrudAction.Edit)
            {
            }

            if (_CrudAction == Utils.CrudAction.Delete)
            {
            }
        }

        /// <summary>
        /// BankPaymentAuthorisation after-save hook. Its table holds the batch link, the signatory
        /// and the authorisation time, then optional network and credential fields and SysRef,
        /// before the same mail and SMS steps as the other hooks.
        /// </summary>
        public async Task BankPaymentAuthorisation_After_SaveAction(BankPaymentAuthorisation _BankPaymentAuthorisation, Utils.CrudAction _CrudAction)
        {
            string ClientName = Utils.GetClientName();

            var EntryUserEmailSms = "";

            var MobileNumberWithCountryCode = "";

            (EntryUserEmailSms, MobileNumberWithCountryCode) = await Utils.GetEmailSmsAddress(_BankPaymentAuthorisation._TableName, _BankPaymentAuthorisation.EntryID, EntryUserEmailSms, MobileNumberWithCountryCode);


            if (EntryUserEmailSms != "")
            {
                var EmailData = "";

                EmailData = "<table>";

                EmailData = EmailData + "<tr><td>§EntryID§</td><td>:"
                    + _BankPaymentAuthorisation.EntryID.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Create)
                    EmailData = EmailData + "<tr><td>§CreatedBy§</td><td>:"
                    + _BankPaymentAuthorisation.CreatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Edit)
                    EmailData = EmailData + "<tr><td>§UpdatedBy§</td><td>:"
                    + _BankPaymentAuthorisation.UpdatedBy.ToString() + "</td></tr>";

                if (_CrudAction == Utils.CrudAction.Delete)
                    EmailData = EmailData + "<tr><td>§DeletedBy§</td><td>:"
                    + _BankPaymentAuthorisation.UpdatedBy.ToString() + "</td></tr>";

                // BankPaymentBatchFK and AuthorisingSignatory are always written through ToString
                // with no null check, unlike the optional string fields further down.
                EmailData = EmailData + "<tr><td>§BankPaymentBatchFK§</td><td>:"
                    + _BankPaymentAuthorisation.BankPaymentBatchFK.ToString() + "</td></tr>";

                EmailData = EmailData + "<tr><td>§AuthorisingSignatory§</td><td>:"
                    + _BankPaymentAuthorisation.AuthorisingSignatory.ToString() + "</td></tr>";

                EmailData = EmailData + "<tr><td>§AuthorisationDate§</td><td>:"
                    + _BankPaymentAuthorisation.AuthorisationDate.ToString("dd-MM-yyyy HH:mm:ss") + "</td></tr>";

                    // Each of these string rows is added only when the value is non-null, and the
                    // value is appended exactly as the entity holds it.
                    if (_BankPaymentAuthorisation.ipAddress != null)
                EmailData = EmailData + "<tr><td>§ipAddress§</td><td>:"
                    + _BankPaymentAuthorisation.ipAddress + "</td></tr>";

                    if (_BankPaymentAuthorisation.EncryptedUserName != null)
                EmailData = EmailData + "<tr><td>§EncryptedUserName§</td><td>:"
                    + _BankPaymentAuthorisation.EncryptedUserName + "</td></tr>";

                    if (_BankPaymentAuthorisation.EncryptedPassword != null)
                EmailData = EmailData + "<tr><td>§EncryptedPassword§</td><td>:"
                    + _BankPaymentAuthorisation.EncryptedPassword + "</td></tr>";

                    if (_BankPaymentAuthorisation.SysRef != null)
                EmailData = EmailData + "<tr><td>§SysRef§</td><td>:"
                    + _BankPaymentAuthorisation.SysRef + "</td></tr>";


                // As in the other hooks, the lookup's address string becomes the first SendMail
                // argument.
                string EmailBody = EntryUserEmailSms;


                var EntryUserEmail = "";

                EntryUserEmail = await CommonBusinessLogic.GetUserEmail();

                await Utils.SendMail(EmailBody,
                    EntryUserEmail, "", "", EmailData,
                    "Spitex BankPaymentAuthorisation - (" + ClientName.ToUpper() + ") alert notification!",
                    true, "", new string[0]
                    );

                EmailBody = null;

                EntryUserEmail = null;

                EmailData = null;
            }


            // The SMS is sent on its own condition, after any mail has been awaited, and uses the
            // BankPaymentAuthorisation prefix with the client name left in its original case.
            if (MobileNumberWithCountryCode != "")
                await Utils.SendSMS(MobileNumberWithCountryCode,
                    "Spitex BankPaymentAuthorisation - " + ClientName + " - Alert notification attention needed! Please check mobile phone email!", "",
                    "3066", "", "");
        }

    }
}
