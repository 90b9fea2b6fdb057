/*
 * Hooks in the partial BusinessLogic class, each taking one record, the CrudAction being applied
 * to it and an ErpEntities context. The notification hooks follow the same path: read the client
 * name, ask Utils.GetEmailSmsAddress for the email and SMS targets tied to the record's table name
 * and EntryID, then send each kind of message only if its target is non-empty. The email body is
 * plain text, one "Label : value" line per field, joined with Environment.NewLine. The SMS text is
 * a single fixed sentence. The remaining hooks test the action with empty branches, and one of
 * them also awaits customer validation.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using System.Linq.Expressions;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region VacancyRecruited

        /// <summary>
        /// Notification hook for a recruitment record. Nothing is sent unless the address lookup
        /// yields a non-empty email or SMS target.
        /// </summary>
        public async Task VacancyRecruitedBusinessLogic(VacancyRecruited _VacancyRecruited, CrudAction _CrudAction, ErpEntities db)
        {
            // Read once and used in both the email subject and the SMS text.
            string clientName = Utils.GetClientName();
            // Both targets start as empty strings and are passed into the lookup, whose returned
            // tuple overwrites them. An empty result is what suppresses that kind of message
            // further down.
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(_VacancyRecruited._TableName, _VacancyRecruited.EntryID, email, sms);

            // The email body is built only inside this branch, so when there is no email target
            // none of the fields below are read.
            if (email != "")
            {
                //message body
                string mailBody = $"Vacancy Recruited Entry ID : {_VacancyRecruited.EntryID.ToString()}" + Environment.NewLine;

                // Exactly one of these three lines applies for Create, Edit or Delete. Any other
                // CrudAction value adds no user line, and the body goes straight on to the Vacancy
                // field.
                if (_CrudAction == CrudAction.Create) mailBody += $"Created By :{_VacancyRecruited.CreatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Edit) mailBody += $"Updated By :{_VacancyRecruited.UpdatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Delete) mailBody += $"Created By :{_VacancyRecruited.UpdatedBy.ToString()}{Environment.NewLine}";
                // Foreign keys are written as their raw ToString values, not resolved to
                // descriptive text.
                mailBody += $"Vacancy : {_VacancyRecruited.VacancyFK.ToString()}{Environment.NewLine}";
                mailBody += $"Employment Application : {_VacancyRecruited.EmploymentApplicationFK.ToString()}{Environment.NewLine}";
                // The "dd-MMM-yyyy" pattern gives a two-digit day, the abbreviated month name of
                // the current culture and a four-digit year.
                mailBody += $"Date Recruited  : {_VacancyRecruited.DateRecruited.ToString("dd-MMM-yyyy")}{Environment.NewLine}";
                // Needs the EmployeeEmployeeFK navigation to be non-null, or this line throws
                // before any mail goes out. The middle name carries its own trailing space. First
                // "A", middle null, last "B" gives "A B"; with middle "M" it gives "A M B".
                mailBody += $"Employee  : {_VacancyRecruited.EmployeeFK.ToString()} {_VacancyRecruited.EmployeeEmployeeFK.FirstName}" +
                    $" {(_VacancyRecruited.EmployeeEmployeeFK.MiddleName != null ? _VacancyRecruited.EmployeeEmployeeFK.MiddleName + " " : "")}{_VacancyRecruited.EmployeeEmployeeFK.LastName}{Environment.NewLine}";
                // Always written. A null Notes interpolates as an empty string, so the label then
                // appears with nothing after it.
                mailBody += $"Notes Recruited : {_VacancyRecruited.Notes}{Environment.NewLine}";
                // Unlike Notes, SysRef gets a line only when it is non-null.
                if (_VacancyRecruited.SysRef != null) mailBody += $"SysRef  : {_VacancyRecruited.SysRef}{Environment.NewLine}";

                string emailTo = email;
                // The sender is whatever address GetUserEmail returns, looked up only when an
                // email is actually being sent.
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The two empty strings fill the third and fourth SendMail parameters. The subject
                // upper-cases the client name, so "abc" becomes "ABC, VACANCY RECRUITED MODIFIED
                // NOTIFICATION", and a null client name would throw here.
                await Utils.SendMail(emailTo, emailFrom, "", "", mailBody, $"{clientName.ToUpper()}, VACANCY RECRUITED MODIFIED NOTIFICATION");
            }

            // Checked independently of the email branch, so a record can trigger an email, an SMS,
            // both or neither.
            if (sms != "")
            {
                // The SMS carries no record data, only the client name and a fixed sentence.
                string smsBody = $"{clientName}, you have a Vacancy Recruited modified notification";
                string smsTo = sms;
                // The extra arguments are passed as literals exactly as shown.
                await Utils.SendSMS(smsTo, smsBody, "", "254", "", "");
            }
        }

        #endregion

        #region VehicleOwnershipChangeProcessingException

        /// <summary>
        /// Each action branch has an empty body, so the method completes without side effects for
        /// any action.
        /// </summary>
        public async Task VehicleOwnershipChangeProcessingExceptionBusinessLogic(VehicleOwnershipChangeProcessingException _VehicleOwnershipChangeProcessingException, CrudAction _CrudAction, ErpEntities db)
        {
            if (_CrudAction == CrudAction.Create) { };

            if (_CrudAction == CrudAction.Edit) { };

            if (_CrudAction == CrudAction.Delete) { };
        }

        #endregion

        #region Agency Claims Payments 

        #region Bank Deposit  Beneficiaries
        /// <summary>
        /// Same notification flow as the recruitment hook, applied to one beneficiary line of a
        /// bank deposit.
        /// </summary>
        public async Task BankDepositBeneficiariesBusinessLogic(BankDepositBeneficiaries _BankDepositBeneficiaries, CrudAction _CrudAction, ErpEntities db)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(_BankDepositBeneficiaries._TableName, _BankDepositBeneficiaries.EntryID, email, sms);

            if (email != "")
            {
                //message body
                string mailBody = $"Processing Line Entry ID : {_BankDepositBeneficiaries.EntryID.ToString()}" + Environment.NewLine;

                // One user line per Create, Edit or Delete, as in the other hooks.
                if (_CrudAction == CrudAction.Create) mailBody += $"Created By :{_BankDepositBeneficiaries.CreatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Edit) mailBody += $"Updated By :{_BankDepositBeneficiaries.UpdatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Delete) mailBody += $"Created By :{_BankDepositBeneficiaries.UpdatedBy.ToString()}{Environment.NewLine}";
                mailBody += $"Bank Deposit  : {_BankDepositBeneficiaries.BankDepositFK.ToString()}{Environment.NewLine}";
                mailBody += $"Beneficiary : {_BankDepositBeneficiaries.Beneficiary.ToString()}{Environment.NewLine}";
                // The "##,##0.00" pattern groups thousands and keeps two decimals: 1234567.5
                // prints as "1,234,567.50" and 0 prints as "0.00".
                mailBody += $"Amount  : {_BankDepositBeneficiaries.Amount.ToString("##,##0.00")}{Environment.NewLine}";
                // Each optional field gets a line only when non-null. The nullable numeric keys go
                // through .Value before the format pattern is applied.
                if (_BankDepositBeneficiaries.RevenueFK != null) mailBody += $"Revenue FK  : {_BankDepositBeneficiaries.RevenueFK.Value.ToString("##,##0.00")}{Environment.NewLine}";
                if (_BankDepositBeneficiaries.AgencyCode != null) mailBody += $"Agency Code : {_BankDepositBeneficiaries.AgencyCode}{Environment.NewLine}";
                if (_BankDepositBeneficiaries.RevenueCode != null) mailBody += $"Revenue Code  : {_BankDepositBeneficiaries.RevenueCode}{Environment.NewLine}";
                if (_BankDepositBeneficiaries.PostingChartFK != null) mailBody += $"Posting Chart  : {_BankDepositBeneficiaries.PostingChartFK.Value.ToString("##,##0.00")}{Environment.NewLine}";
                if (_BankDepositBeneficiaries.Notes != null) mailBody += $"Notes  : {_BankDepositBeneficiaries.Notes}{Environment.NewLine}";
                if (_BankDepositBeneficiaries.SysRef != null) mailBody += $"SysRef  : {_BankDepositBeneficiaries.SysRef}{Environment.NewLine}";
                if (_BankDepositBeneficiaries.BankTransactionFK != null) mailBody += $"Bank Entry FK : {_BankDepositBeneficiaries.BankTransactionFK.Value.ToString("##,##0.00")}{Environment.NewLine}";

                // Sending steps match the other notification hooks; only the subject text differs.
                string emailTo = email;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", mailBody, $"{clientName.ToUpper()}, BANK DEPOSIT BENEFICIARY ADDED NOTIFICATION");
            }

            if (sms != "")
            {
                // The same SMS wording covers create, edit and delete.
                string smsBody = $"{clientName}, you have a Bank Beneficiary added/modified notification";
                string smsTo = sms;
                await Utils.SendSMS(smsTo, smsBody, "", "254", "", "");
            }
        }

        /// <summary>
        /// The action branches are empty, so every call, whatever the action, reaches the customer
        /// validation below.
        /// </summary>
        public async Task BankDepositBeneficiariesBusinessLogicAsync(BankDepositBeneficiaries _BankDepositBeneficiaries, CrudAction _CrudAction, ErpEntities db)
        {
            if (_CrudAction == CrudAction.Create) { };

            if (_CrudAction == CrudAction.Edit) { };

            if (_CrudAction == CrudAction.Delete) { };

            // Awaited, so an exception thrown by ValidateCustomer for CustomerBeneficiary
            // propagates to the caller.
            await CommonBusinessLogic.ValidateCustomer(_BankDepositBeneficiaries.CustomerBeneficiary);
        }
        #endregion

        #region Payment Channel
        /// <summary>
        /// The action branches are empty, so this hook does nothing for any action.
        /// </summary>
        public async Task PaymentChannelBusinessLogic(PaymentChannel _PaymentChannel, CrudAction _CrudAction, ErpEntities db)
        {
            if (_CrudAction == CrudAction.Create) { };

            if (_CrudAction == CrudAction.Edit) { };

            if (_CrudAction == CrudAction.Delete) { };
        }
        #endregion

        #endregion

        #region VehicleOwnershipChangeProcessingException

        /// <summary>
        /// Notification variant for processing exceptions, following the same lookup, build and
        /// send sequence as the other hooks.
        /// </summary>
        public async Task VehicleOwnershipChangeProcessingExceptionBusinessLogic1(VehicleOwnershipChangeProcessingException _VehicleOwnershipChangeProcessingException, CrudAction _CrudAction, ErpEntities db)
        {
            // Shared by the subject and the SMS text, as in the other hooks.
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";

            (email, sms) = await Utils.GetEmailSmsAddress(_VehicleOwnershipChangeProcessingException._TableName, _VehicleOwnershipChangeProcessingException.EntryID, email, sms);

            if (email != "")
            {
                //message body
                string mailBody = $"Licence Type Category Line Entry ID : {_VehicleOwnershipChangeProcessingException.EntryID.ToString()}" + Environment.NewLine;

                // Exactly one user line is added for each of the three actions.
                if (_CrudAction == CrudAction.Create) mailBody += $"Created By :{_VehicleOwnershipChangeProcessingException.CreatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Edit) mailBody += $"Updated By :{_VehicleOwnershipChangeProcessingException.UpdatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Delete) mailBody += $"Created By :{_VehicleOwnershipChangeProcessingException.UpdatedBy.ToString()}{Environment.NewLine}";
                // Both foreign keys are written as raw values.
                mailBody += $"Vehicle Ownership Change Payment  : {_VehicleOwnershipChangeProcessingException.VehicleOwnershipChangeFK.ToString()}{Environment.NewLine}";
                mailBody += $"Exception Type Payment  : {_VehicleOwnershipChangeProcessingException.ExceptionTypeFK.ToString()}{Environment.NewLine}";
                mailBody += $"DateRaised  : {_VehicleOwnershipChangeProcessingException.DateRaised.ToString("dd-MMM-yyyy")}{Environment.NewLine}";
                // DateResolved is nullable. The cast after the null check exposes DateTime's
                // format overload, and when the value is null the line is skipped entirely.
                if (_VehicleOwnershipChangeProcessingException.DateResolved != null) mailBody += $"Expiry Date  : {((DateTime)_VehicleOwnershipChangeProcessingException.DateResolved).ToString("dd-MMM-yyyy")}{Environment.NewLine}";
                // Always written; a null ExceptionNotes leaves the label with an empty value.
                mailBody += $"Exception Notes  : {_VehicleOwnershipChangeProcessingException.ExceptionNotes}{Environment.NewLine}";
                if (_VehicleOwnershipChangeProcessingException.ResolutionNotes != null) mailBody += $"Resolution Notes  : {_VehicleOwnershipChangeProcessingException.ResolutionNotes}{Environment.NewLine}";
                if (_VehicleOwnershipChangeProcessingException.SysRef != null) mailBody += $"SysRef  : {_VehicleOwnershipChangeProcessingException.SysRef}{Environment.NewLine}";

                string emailTo = email;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // The sender lookup and the send happen only when an email target was found.
                await Utils.SendMail(emailTo, emailFrom, "", "", mailBody, $"{clientName.ToUpper()}, VEHICLE OWNERSHIP CHANGE PROCESSING EXCEPTION ADDED NOTIFICATION");
            }

            // The SMS branch does not depend on whether an email was sent.
            if (sms != "")
            {
                string smsBody = $"{clientName}, you have a Vehicle Ownership Change Processing Exception added/modified notification";
                string smsTo = sms;
                await Utils.SendSMS(smsTo, smsBody, "", "254", "", "");
            }
        }
        #endregion

        #region Payment Channel

        /// <summary>
        /// Notification variant for payment channels, with an extra gate on the address lookup.
        /// </summary>
        public async Task PaymentChannelBusinessLogic1(PaymentChannel _PaymentChannel, CrudAction _CrudAction, ErpEntities db)
        {
            string clientName = Utils.GetClientName();
            string email = "";
            string sms = "";

            // The lookup runs only when CustomerEntity is set. Otherwise email and sms stay empty,
            // and neither message is built or sent.
            if (_PaymentChannel.CustomerEntity != null)
            {
                (email, sms) = await Utils.GetEmailSmsAddress(_PaymentChannel._TableName, _PaymentChannel.EntryID, email, sms);
            }

            // Reached with a non-empty target only when the customer gate above passed.
            if (email != "")
            {
                //message body
                string mailBody = $"Processing Line Entry ID : {_PaymentChannel.EntryID.ToString()}" + Environment.NewLine;

                // One of the three user lines is chosen by the action.
                if (_CrudAction == CrudAction.Create) mailBody += $"Created By :{_PaymentChannel.CreatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Edit) mailBody += $"Updated By :{_PaymentChannel.UpdatedBy.ToString()}{Environment.NewLine}";
                if (_CrudAction == CrudAction.Delete) mailBody += $"Created By :{_PaymentChannel.UpdatedBy.ToString()}{Environment.NewLine}";
                // The Code and Name lines call ToString directly, so they require both values to
                // be non-null.
                mailBody += $"Payment Channel  : {_PaymentChannel.Code.ToString()}{Environment.NewLine}";
                mailBody += $"Name : {_PaymentChannel.Name.ToString()}{Environment.NewLine}";
                mailBody += $"Account Name  : {_PaymentChannel.AccountName}{Environment.NewLine}";
                mailBody += $"Account Number  : {_PaymentChannel.AccountNumber}{Environment.NewLine}";
                // The optional fields below each get a line only when non-null; the nullable keys
                // are interpolated without a format pattern.
                if (_PaymentChannel.AccountType != null) mailBody += $"Account Type  : {_PaymentChannel.AccountType}{Environment.NewLine}";
                if (_PaymentChannel.BankBranchFK != null) mailBody += $"Bank Branch FK : {_PaymentChannel.BankBranchFK}{Environment.NewLine}";
                if (_PaymentChannel.BankBranchCode != null) mailBody += $"Bank Branch Code  : {_PaymentChannel.BankBranchCode}{Environment.NewLine}";
                if (_PaymentChannel.BankBranchName != null) mailBody += $"Bank Branch Name  : {_PaymentChannel.BankBranchName}{Environment.NewLine}";
                if (_PaymentChannel.GLAccountFK != null) mailBody += $"GL Account FK  : {_PaymentChannel.GLAccountFK}{Environment.NewLine}";
                if (_PaymentChannel.CurrencyFK != null) mailBody += $"Currrency FK  : {_PaymentChannel.CurrencyFK}{Environment.NewLine}";
                // Each flag is always listed and interpolates as "True" or "False".
                mailBody += $"Is Cheque  : {_PaymentChannel.IsCheque}{Environment.NewLine}";
                mailBody += $"Is Cash  : {_PaymentChannel.IsCash}{Environment.NewLine}";
                mailBody += $"Is EFT  : {_PaymentChannel.IsEFT}{Environment.NewLine}";
                mailBody += $"Is MPESA  : {_PaymentChannel.IsMPESA}{Environment.NewLine}";
                mailBody += $"Is Credit Card  : {_PaymentChannel.IsCreditCard}{Environment.NewLine}";
                mailBody += $"Is Direct Bank Deposit  : {_PaymentChannel.IsDirectBankDeposit}{Environment.NewLine}";
                mailBody += $"Is Wallet  : {_PaymentChannel.IsWallet}{Environment.NewLine}";
                mailBody += $"Is Other  : {_PaymentChannel.IsOther}{Environment.NewLine}";
                mailBody += $"Is Substitute Cheque  : {_PaymentChannel.IsSubstituteCheque}{Environment.NewLine}";
                if (_PaymentChannel.ChequeNumber != null) mailBody += $"Cheque Number  : {_PaymentChannel.ChequeNumber}{Environment.NewLine}";
                // The format is applied directly without a null check. This line also uses "="
                // where the other lines use ":".
                mailBody += $"Last Reconciled = {_PaymentChannel.LastReconciled.ToString("dd-MMM-yyyy")}{Environment.NewLine}";
                if (_PaymentChannel.Notes != null) mailBody += $"Notes  : {_PaymentChannel.Notes}{Environment.NewLine}";
                if (_PaymentChannel.SysRef != null) mailBody += $"SysRef  : {_PaymentChannel.SysRef}{Environment.NewLine}";
                // IsActive closes the body and is always present.
                mailBody += $"Is Active  : {_PaymentChannel.IsActive}{Environment.NewLine}";

                string emailTo = email;
                string emailFrom = await CommonBusinessLogic.GetUserEmail();
                // This subject names only the entity, with no action wording.
                await Utils.SendMail(emailTo, emailFrom, "", "", mailBody, $"{clientName.ToUpper()}, PAYMENT CHANNEL");
            }

            // Independent of the email branch, so an SMS can go out even when no email target was
            // found.
            if (sms != "")
            {
                // The same fixed SMS wording is used for every action.
                string smsBody = $"{clientName}, you have a Payment Channel added/modified notification";
                string smsTo = sms;
                await Utils.SendSMS(smsTo, smsBody, "", "254", "", "");
            }
        }
        #endregion
    }
}
