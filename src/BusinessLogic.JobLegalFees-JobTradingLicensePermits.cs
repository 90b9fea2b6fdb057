/*
 * Four static async methods send an alert when a job fee record is created, edited or deleted.
 * Each one passes the record's table name and EntryID to Utils.GetEmailSmsAddress to get an email
 * address and an SMS number. If the email address is not empty, the method builds a body with one
 * field per line from resource labels and record values. It then gets the current user's email
 * from CommonBusinessLogic.GetUserEmail and sends the mail. If the SMS number is not empty, it
 * sends a short fixed text. Only the trading-license-permits method catches exceptions; in the
 * other three, a failure at any step reaches the caller.
 */
using Newtonsoft.Json;
using System;
using System.Resources;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds the legal-fees alert. Action decides which audit line follows the entry heading:
        /// Create writes CreatedBy, Edit writes UpdatedBy, and Delete writes UpdatedBy under the
        /// DeletedBy label. Any other action value adds no audit line, but the rest of the body is
        /// still sent.
        /// </summary>
        static public async Task SendJobLegalFeesAlert(JobLegalFees JobLegalFees, Utils.CrudAction Action)
        {
            string clientName = GetClientName();
            // Both values start empty and go into GetEmailSmsAddress, which returns the pair.
            // Email and SMS are handled separately, so either one, both or neither may be sent for
            // the same record.
            string emailAddress = "", smsNumber = "";
            {

                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(JobLegalFees._TableName, JobLegalFees.EntryID, emailAddress, smsNumber);
                // Only an empty string skips the mail branch. The SMS check below does not depend
                // on whether a mail was sent.
                if (emailAddress != "")
                {

                    string logMsg = "";

                    // The body grows by repeated concatenation. Every field line ends with ".\n",
                    // so the mail shows one labelled value per line.
                    logMsg = resxStrings.Fees + " " + resxStrings.of;

                    // No space is placed between resxStrings.Entry and EntryID. For EntryID 42,
                    // the text is the Entry label followed directly by 42 and a full stop, so any
                    // spacing must come from the resource text.
                    logMsg = logMsg + " " + resxStrings.Entry + JobLegalFees.EntryID + ".\n";
                    if (Action == Utils.CrudAction.Create) logMsg = logMsg + resxStrings.CreatedBy + JobLegalFees.CreatedBy + ".\n";
                    if (Action == Utils.CrudAction.Edit) logMsg = logMsg + resxStrings.UpdatedBy + JobLegalFees.UpdatedBy + ".\n";
                    if (Action == Utils.CrudAction.Delete) logMsg = logMsg + resxStrings.DeletedBy + JobLegalFees.UpdatedBy + ".\n";

                    logMsg = logMsg + resxStrings.Job + " : " + JobLegalFees.JobFK + ".\n";
                    logMsg = logMsg + resxStrings.Lawyer + " : " + JobLegalFees.LawyerFK + ".\n";
                    logMsg = logMsg + resxStrings.TeamSize + " : " + JobLegalFees.TeamSize + ".\n";
                    logMsg = logMsg + resxStrings.JudicialCase + " : " + JobLegalFees.JudicialCaseFK + ".\n";
                    // Nullable numeric fields are written only when they have a value. "N2"
                    // formats them with two decimals and culture-dependent group separators, so
                    // 1234.5 prints as 1,234.50 under an English culture.
                    if (JobLegalFees.BillingRate != null)
                        logMsg = logMsg + resxStrings.BillingRate + " : " + JobLegalFees.BillingRate.Value.ToString("N2") + ".\n";
                    if (JobLegalFees.BillingFrequencyFK != null)
                        logMsg = logMsg + resxStrings.BillingFrequency + " : " + JobLegalFees.BillingFrequencyFK.Value.ToString("N2") + ".\n";
                    // Amount is not nullable here, so its line is always present, for example 0
                    // prints as 0.00.
                    logMsg = logMsg + resxStrings.Amount + " : " + JobLegalFees.Amount.ToString("N2") + ".\n";
                    // When CurrencyFK is set, the code also reads CurrencyCurrencyFK.CurrencyName.
                    // The related currency object must therefore be loaded with the record, or a
                    // NullReferenceException leaves this method.
                    if (JobLegalFees.CurrencyFK != null)
                        logMsg = logMsg + resxStrings.Currency + " : " + JobLegalFees.CurrencyFK
                            + " - " + JobLegalFees.CurrencyCurrencyFK.CurrencyName + ".\n";
                    // The fixed "dd-MM-yyyy" pattern gives a zero-padded day and month and a
                    // four-digit year, whatever the current culture.
                    logMsg = logMsg + resxStrings.TransDate + " : " + JobLegalFees.TransDate.ToString("dd-MM-yyyy") + ".\n";
                    logMsg = logMsg + resxStrings.Reference + " : " + JobLegalFees.Reference + ".\n";
                    // Notes and SysRef are skipped only when null. An empty string still produces
                    // a labelled line with nothing after the colon.
                    if (JobLegalFees.Notes != null) logMsg = logMsg + resxStrings.Notes + " : " + JobLegalFees.Notes + ".\n";

                    if (JobLegalFees.SysRef != null) logMsg = logMsg + resxStrings.SysRef + " : " + JobLegalFees.SysRef + ".\n";

                    // CostAllocation and ItemCount also use "N2", so an item count of 3 prints as
                    // 3.00.
                    if (JobLegalFees.CostAllocation != null)
                        logMsg = logMsg + resxStrings.CostAllocation + " : " + JobLegalFees.CostAllocation.Value.ToString("N2") + ".\n";
                    if (JobLegalFees.ItemCount != null)
                        logMsg = logMsg + resxStrings.ItemCount + " : " + JobLegalFees.ItemCount.Value.ToString("N2") + ".\n";

                    string mail = emailAddress;
                    // The current user's email is passed as the second argument to SendMail, after
                    // the recipient looked up for this record.
                    string supportEmail = await CommonBusinessLogic.GetUserEmail();
                    // The subject joins the FessInquiry label, the client name in upper case, and
                    // the Alert label, separated by spaces.
                    await Utils.SendMail(mail, supportEmail, "", "", logMsg, resxStrings.FessInquiry + " " + clientName.ToUpper() + " " + resxStrings.Alert,
                         true);
                    // The mail has already been awaited, so clearing these locals does not change
                    // what was sent.
                    mail = null;
                    supportEmail = null;
                    logMsg = null;


                }
                // The SMS text holds only the client name and fixed resource text, with no field
                // from the record.
                if (smsNumber != "")
                {

                    await Utils.SendSMS(smsNumber,
                        resxStrings.ErpSystem + " " + clientName + " " + resxStrings.FeesHaeBeenOrderedByUser, "",
                        resxStrings.SmsId, "", "");
                }
            }
        }

        /// <summary>
        /// Same flow as the legal-fees alert, for software development fees. Developer is written
        /// as stored, and there are no lawyer or judicial-case lines.
        /// </summary>
        static public async Task SendJobSoftwareDevelopmentFeesAlert(JobSoftwareDevelopmentFees JobSoftwareDevelopmentFees, Utils.CrudAction Action,
    string sysRef, bool isApproved)
        {
            string clientName = GetClientName();
            string emailAddress = "", smsNumber = "";
            {

                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(JobSoftwareDevelopmentFees._TableName, JobSoftwareDevelopmentFees.EntryID, emailAddress, smsNumber);
                if (emailAddress != "")
                {

                    string logMsg = "";

                    // The heading starts with the Task label instead of Fees. The rest of the
                    // heading is built the same way.
                    logMsg = resxStrings.Task + " " + resxStrings.of;

                    logMsg = logMsg + " " + resxStrings.Entry + JobSoftwareDevelopmentFees.EntryID + ".\n";
                    if (Action == Utils.CrudAction.Create) logMsg = logMsg + resxStrings.CreatedBy + JobSoftwareDevelopmentFees.CreatedBy + ".\n";
                    if (Action == Utils.CrudAction.Edit) logMsg = logMsg + resxStrings.UpdatedBy + JobSoftwareDevelopmentFees.UpdatedBy + ".\n";
                    if (Action == Utils.CrudAction.Delete) logMsg = logMsg + resxStrings.DeletedBy + JobSoftwareDevelopmentFees.UpdatedBy + ".\n";

                    logMsg = logMsg + resxStrings.Job + " : " + JobSoftwareDevelopmentFees.JobFK + ".\n";
                    logMsg = logMsg + resxStrings.Developer + " : " + JobSoftwareDevelopmentFees.Developer + ".\n";
                    logMsg = logMsg + resxStrings.TeamSize + " : " + JobSoftwareDevelopmentFees.TeamSize + ".\n";
                    if (JobSoftwareDevelopmentFees.BillingRate != null)
                        logMsg = logMsg + resxStrings.BillingRate + " : " + JobSoftwareDevelopmentFees.BillingRate.Value.ToString("N2") + ".\n";
                    // BillingFrequencyFK is formatted with "N2" like an amount, so a key of 2
                    // prints as 2.00.
                    if (JobSoftwareDevelopmentFees.BillingFrequencyFK != null)
                        logMsg = logMsg + resxStrings.BillingFrequency + " : " + JobSoftwareDevelopmentFees.BillingFrequencyFK.Value.ToString("N2") + ".\n";
                    logMsg = logMsg + resxStrings.Amount + " : " + JobSoftwareDevelopmentFees.Amount.ToString("N2") + ".\n";
                    // As in the legal-fees alert, a set CurrencyFK requires CurrencyCurrencyFK to
                    // be loaded.
                    if (JobSoftwareDevelopmentFees.CurrencyFK != null)
                        logMsg = logMsg + resxStrings.Currency + " : " + JobSoftwareDevelopmentFees.CurrencyFK
                            + " - " + JobSoftwareDevelopmentFees.CurrencyCurrencyFK.CurrencyName + ".\n";
                    logMsg = logMsg + resxStrings.TransDate + " : " + JobSoftwareDevelopmentFees.TransDate.ToString("dd-MM-yyyy") + ".\n";
                    logMsg = logMsg + resxStrings.Reference + " : " + JobSoftwareDevelopmentFees.Reference + ".\n";
                    if (JobSoftwareDevelopmentFees.Notes != null) logMsg = logMsg + resxStrings.Notes + " : " + JobSoftwareDevelopmentFees.Notes + ".\n";

                    if (JobSoftwareDevelopmentFees.SysRef != null) logMsg = logMsg + resxStrings.SysRef + " : " + JobSoftwareDevelopmentFees.SysRef + ".\n";

                    if (JobSoftwareDevelopmentFees.CostAllocation != null)
                        logMsg = logMsg + resxStrings.CostAllocation + " : " + JobSoftwareDevelopmentFees.CostAllocation.Value.ToString("N2") + ".\n";
                    if (JobSoftwareDevelopmentFees.ItemCount != null)
                        logMsg = logMsg + resxStrings.ItemCount + " : " + JobSoftwareDevelopmentFees.ItemCount.Value.ToString("N2") + ".\n";

                    string mail = emailAddress;
                    string supportEmail = await CommonBusinessLogic.GetUserEmail();

                    // The subject uses TaskInquiry, and the SMS below uses
                    // TaskHaeBeenOrderedByUser.
                    await Utils.SendMail(mail, supportEmail, "", "", logMsg, resxStrings.TaskInquiry + " " + clientName.ToUpper() + " " + resxStrings.Alert,
                         true);
                    mail = null;
                    supportEmail = null;
                    logMsg = null;


                }
                if (smsNumber != "")
                {

                    await Utils.SendSMS(smsNumber,
                        resxStrings.ErpSystem + " " + clientName + " " + resxStrings.TaskHaeBeenOrderedByUser, "",
                        resxStrings.SmsId, "", "");
                }
            }
        }

        /// <summary>
        /// The software-license alert writes fewer fields: no team size, billing rate or billing
        /// frequency. It adds an optional Software line instead.
        /// </summary>
        static public async Task SendJobSoftwareLicenseFeesAlert(JobSoftwareLicenseFees JobSoftwareLicenseFees, Utils.CrudAction Action,
            string sysRef, bool isApproved)
        {
            string clientName = GetClientName();
            string emailAddress = "", smsNumber = "";
            {

                (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(JobSoftwareLicenseFees._TableName, JobSoftwareLicenseFees.EntryID, emailAddress, smsNumber);
                if (emailAddress != "")
                {

                    string logMsg = "";

                    logMsg = resxStrings.SoftwareLicenseFees + " " + resxStrings.of;

                    logMsg = logMsg + " " + resxStrings.Entry + JobSoftwareLicenseFees.EntryID + ".\n";
                    if (Action == Utils.CrudAction.Create) logMsg = logMsg + resxStrings.CreatedBy + JobSoftwareLicenseFees.CreatedBy + ".\n";
                    if (Action == Utils.CrudAction.Edit) logMsg = logMsg + resxStrings.UpdatedBy + JobSoftwareLicenseFees.UpdatedBy + ".\n";
                    if (Action == Utils.CrudAction.Delete) logMsg = logMsg + resxStrings.DeletedBy + JobSoftwareLicenseFees.UpdatedBy + ".\n";

                    logMsg = logMsg + resxStrings.Job + " : " + JobSoftwareLicenseFees.JobFK + ".\n";
                    // SoftwareFK is written only when present and, like the other keys, is
                    // formatted with "N2", so 7 prints as 7.00.
                    if (JobSoftwareLicenseFees.SoftwareFK != null)
                        logMsg = logMsg + resxStrings.Software + " : " + JobSoftwareLicenseFees.SoftwareFK.Value.ToString("N2") + ".\n";
                    logMsg = logMsg + resxStrings.Amount + " : " + JobSoftwareLicenseFees.Amount.ToString("N2") + ".\n";
                    if (JobSoftwareLicenseFees.CurrencyFK != null)
                        logMsg = logMsg + resxStrings.Currency + " : " + JobSoftwareLicenseFees.CurrencyFK
                            + " - " + JobSoftwareLicenseFees.CurrencyCurrencyFK.CurrencyName + ".\n";
                    logMsg = logMsg + resxStrings.TransDate + " : " + JobSoftwareLicenseFees.TransDate.ToString("dd-MM-yyyy") + ".\n";
                    logMsg = logMsg + resxStrings.Reference + " : " + JobSoftwareLicenseFees.Reference + ".\n";
                    if (JobSoftwareLicenseFees.Notes != null) logMsg = logMsg + resxStrings.Notes + " : " + JobSoftwareLicenseFees.Notes + ".\n";

                    if (JobSoftwareLicenseFees.SysRef != null) logMsg = logMsg + resxStrings.SysRef + " : " + JobSoftwareLicenseFees.SysRef + ".\n";

                    if (JobSoftwareLicenseFees.CostAllocation != null)
                        logMsg = logMsg + resxStrings.CostAllocation + " : " + JobSoftwareLicenseFees.CostAllocation.Value.ToString("N2") + ".\n";
                    if (JobSoftwareLicenseFees.ItemCount != null)
                        logMsg = logMsg + resxStrings.ItemCount + " : " + JobSoftwareLicenseFees.ItemCount.Value.ToString("N2") + ".\n";

                    string mail = emailAddress;
                    string supportEmail = await CommonBusinessLogic.GetUserEmail();

                    // The subject uses SoftwareLicenseFeesInquiry. The SMS text below reuses the
                    // task wording, not the fees wording.
                    await Utils.SendMail(mail, supportEmail, "", "", logMsg, resxStrings.SoftwareLicenseFeesInquiry + " " + clientName.ToUpper() + " " + resxStrings.Alert,
                         true);
                    mail = null;
                    supportEmail = null;
                    logMsg = null;


                }
                if (smsNumber != "")
                {

                    await Utils.SendSMS(smsNumber,
                        resxStrings.ErpSystem + " " + clientName + " " + resxStrings.TaskHaeBeenOrderedByUser, "",
                        resxStrings.SmsId, "", "");
                }
            }
        }

        /// <summary>
        /// This is the only alert wrapped in try/catch. Any exception from the address lookup, body
        /// building, user-email lookup or sending is swallowed, so the caller cannot tell whether a
        /// mail or SMS went out.
        /// </summary>
        static public async Task SendJobTradingLicensePermitsAlert(JobTradingLicensePermits JobTradingLicensePermits, Utils.CrudAction Action,
            string sysRef, bool isApproved)
        {
            try
            {
                string clientName = GetClientName();
                string emailAddress = "", smsNumber = "";
                {

                    (emailAddress, smsNumber) = await Utils.GetEmailSmsAddress(JobTradingLicensePermits._TableName, JobTradingLicensePermits.EntryID, emailAddress, smsNumber);
                    if (emailAddress != "")
                    {

                        string logMsg = "";

                        // An action-specific label is chosen first and placed in the heading. If
                        // Action is none of the three values, the label stays empty and the
                        // heading still builds.
                        if (Action == Utils.CrudAction.Create)
                            logMsg = resxStrings.LogAdded;
                        else if (Action == Utils.CrudAction.Edit)
                            logMsg = resxStrings.LogEdited;
                        else if (Action == Utils.CrudAction.Delete)
                            logMsg = resxStrings.LogDeleted;
                        // The heading order is the JobLicenseFees label, a space, the action
                        // label, then the "of" label with no space before it. Any spacing between
                        // the action label and "of" must come from the resource strings.
                        logMsg = resxStrings.JobLicenseFees + " " + logMsg + resxStrings.of;

                        logMsg = logMsg + " " + resxStrings.Entry + JobTradingLicensePermits.EntryID + ".\n";
                        if (Action == Utils.CrudAction.Create) logMsg = logMsg + resxStrings.CreatedBy + JobTradingLicensePermits.CreatedBy + ".\n";
                        if (Action == Utils.CrudAction.Edit) logMsg = logMsg + resxStrings.UpdatedBy + JobTradingLicensePermits.UpdatedBy + ".\n";
                        if (Action == Utils.CrudAction.Delete) logMsg = logMsg + resxStrings.DeletedBy + JobTradingLicensePermits.UpdatedBy + ".\n";

                        // This alert uses the JobFK resource label for the job line, where the
                        // other alerts use Job.
                        logMsg = logMsg + resxStrings.JobFK + " : " + JobTradingLicensePermits.JobFK + ".\n";
                        logMsg = logMsg + resxStrings.Amount + " : " + JobTradingLicensePermits.Amount.ToString("N2") + ".\n";
                        // If CurrencyCurrencyFK is not loaded while CurrencyFK is set, the
                        // exception is caught by the surrounding handler and no notification is
                        // sent.
                        if (JobTradingLicensePermits.CurrencyFK != null)
                            logMsg = logMsg + resxStrings.Currency + " : " + JobTradingLicensePermits.CurrencyFK
                                + " - " + JobTradingLicensePermits.CurrencyCurrencyFK.CurrencyName + ".\n";
                        // TransDate is nullable here. When it is missing, the null-conditional
                        // call gives null, which concatenates as empty text, so the line is the
                        // label, " : " and a full stop.
                        logMsg = logMsg + resxStrings.TransDate + " : " + JobTradingLicensePermits.TransDate?.ToString("dd-MM-yyyy") + ".\n";
                        logMsg = logMsg + resxStrings.Reference + " : " + JobTradingLicensePermits.Reference + ".\n";
                        if (JobTradingLicensePermits.Notes != null) logMsg = logMsg + resxStrings.Notes + " : " + JobTradingLicensePermits.Notes + ".\n";

                        if (JobTradingLicensePermits.SysRef != null) logMsg = logMsg + resxStrings.SysRef + " : " + JobTradingLicensePermits.SysRef + ".\n";

                        // The optional numeric fields follow the same null check and "N2"
                        // formatting as in the other alerts.
                        if (JobTradingLicensePermits.CostAllocation != null)
                            logMsg = logMsg + resxStrings.CostAllocation + " : " + JobTradingLicensePermits.CostAllocation.Value.ToString("N2") + ".\n";
                        if (JobTradingLicensePermits.ItemCount != null)
                            logMsg = logMsg + resxStrings.ItemCount + " : " + JobTradingLicensePermits.ItemCount.Value.ToString("N2") + ".\n";

                        string mail = emailAddress;
                        string supportEmail = await CommonBusinessLogic.GetUserEmail();

                        // The subject uses JobLicenseFeesInquiry with the upper-cased client name.
                        await Utils.SendMail(mail, supportEmail, "", "", logMsg, resxStrings.JobLicenseFeesInquiry + " " + clientName.ToUpper() + " " + resxStrings.Alert,
                             true);
                        mail = null;
                        supportEmail = null;
                        logMsg = null;


                    }
                    // The SMS branch is inside the try block, so a failure while sending the mail
                    // stops the SMS as well.
                    if (smsNumber != "")
                    {

                        // The SMS uses the fees wording, FeesHaeBeenOrderedByUser, and the same
                        // SmsId resource as the other alerts.
                        await Utils.SendSMS(smsNumber,
                            resxStrings.ErpSystem + " " + clientName + " " + resxStrings.FeesHaeBeenOrderedByUser, "",
                            resxStrings.SmsId, "", "");
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
