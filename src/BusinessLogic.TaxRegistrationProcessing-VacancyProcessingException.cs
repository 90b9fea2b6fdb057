/*
 * Four SaveProxy overloads on the partial BusinessLogic class send notifications after a record of
 * one of four types is created, edited or deleted. Each overload looks up an email address and an
 * SMS number for the record's table and EntryID. When the email address is non-empty, it builds an
 * HTML summary of the record's fields and mails it. When the SMS number is non-empty, it sends a
 * fixed text message. The TaxRegistrationProcessing overload also queries the registration's
 * subcontractor and company link tables, adds the results as HTML tables, and may mail a separate
 * notice to a company before sending the summary.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.IO;
using System.Security.Principal;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Runs the lookup, then the email branch, then the SMS branch, in that order. Because each
        /// call is awaited, an exception from the lookup or the mail step stops the method before
        /// any SMS is sent.
        /// </summary>
        public async Task SaveProxy(TaxRegistrationProcessing TaxRegistrationProcessing, Utils.CrudAction CrudAction)
        {
            // The client name appears upper-cased in mail subjects and unchanged in the SMS text.
            string ClientName = Utils.GetClientName();

            // These empty defaults are passed into the lookup, and the tuple it returns replaces
            // both values. The two checks further down compare the results against an empty string
            // to decide whether to email, text, do both, or do neither.
            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(TaxRegistrationProcessing._TableName, TaxRegistrationProcessing.EntryID, EmailAddress, SmsNumber);

            // Everything up to the end of this block, including both database queries and both
            // mails, runs only when an email address was found.
            if (EmailAddress != "")
            {
                string EmailBodyPart = "<p>Hello.</p><p>Please do not reply to this email as the email account is not monitored.</p><p>Thank you!</p>"
                    + @"<hr/>"
                    + "<p>Below is the Tax Registration Processing summary</p>"
                    + "<ul>";
                EmailBodyPart = EmailBodyPart + $"<li><i>EntryID: </i><b>{TaxRegistrationProcessing.EntryID.ToString()}</b></li>";

                // These three comparisons are exclusive, so at most one user line is added, and
                // any other CrudAction value adds none. The delete line reads UpdatedBy, so the
                // deleting user must be stored in that field before this method is called.
                if (CrudAction == Utils.CrudAction.Create) EmailBodyPart = EmailBodyPart + $"<li><i>CreatedBy: </i><b>{TaxRegistrationProcessing.CreatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyPart = EmailBodyPart + $"<li><i>UpdatedBy: </i><b>{TaxRegistrationProcessing.UpdatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyPart = EmailBodyPart + $"<li><i>DeletedBy: </i><b>{TaxRegistrationProcessing.UpdatedBy.ToString()}</b></li>";

                EmailBodyPart = EmailBodyPart + $"<li><i>TaxRegistrationFK: </i><b>{TaxRegistrationProcessing.TaxRegistrationFK.ToString()}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>TaxRegistrationProcessingActionFK: </i><b>{TaxRegistrationProcessing.TaxRegistrationProcessingActionFK.ToString()}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>ActionBy: </i><b>{TaxRegistrationProcessing.ActionBy.ToString()}</b></li>";
                // The format gives a four-digit year, the month abbreviation for the current
                // culture and a two-digit day, separated by hyphens.
                EmailBodyPart = EmailBodyPart + $"<li><i>DateStarted: </i><b>{TaxRegistrationProcessing.DateStarted.ToString("yyyy-MMM-dd")}</b></li>";
                // DateCompleted is nullable, so the line is left out entirely when it has no value
                // rather than printing an empty date.
                if (TaxRegistrationProcessing.DateCompleted.HasValue) EmailBodyPart = EmailBodyPart + $"<li><i>DateCompleted: </i><b>{TaxRegistrationProcessing.DateCompleted.Value.ToString("yyyy-MMM-dd")}</b></li>"; //nullable field
                // Free-text fields are HTML-encoded before they are placed inside the markup,
                // while numeric keys and IDs are inserted as they are.
                if (TaxRegistrationProcessing.Notes != null) EmailBodyPart = EmailBodyPart + $"<li><i>Notes: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessing.Notes)}</b></li>";
                if (TaxRegistrationProcessing.SysRef != null) EmailBodyPart = EmailBodyPart + $"<li><i>SysRef: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessing.SysRef)}</b></li>";

                // Builds a query that joins the subcontractor link rows for this registration to
                // their processing rows, the action text and the linked customer. It returns the
                // customer's name (aliased), its two email columns and the required action.
                string strSql = "";
                strSql = strSql + " ";
                strSql = strSql + " SELECT";
                strSql = strSql + "  TaxRegLicenceSubContractors.TaxRegistrationFK, Customer.ClientCompanyName AS SubContractorCompanyName, TaxRegistrationProcessingAction.ActionRequired, Customer.ContactEmail, Customer.EMail";
                strSql = strSql + " FROM";
                strSql = strSql + "  TaxRegLicenceSubContractors WITH (NOLOCK)";
                // The registration key is written directly into the SQL text, so the query is
                // limited to that one registration.
                strSql = strSql + $"  inner join TaxRegistrationProcessing WITH (NOLOCK) on TaxRegistrationProcessing.TaxRegistrationFK = TaxRegLicenceSubContractors.TaxRegistrationFK AND TaxRegLicenceSubContractors.TaxRegistrationFK = {TaxRegistrationProcessing.TaxRegistrationFK.ToString()} ";
                strSql = strSql + "  left join TaxRegistrationProcessingAction WITH (NOLOCK) on TaxRegistrationProcessingAction.EntryID = TaxRegistrationProcessing.TaxRegistrationProcessingActionFK";
                strSql = strSql + "  left join Customer WITH (NOLOCK) on Customer.EntryID = TaxRegLicenceSubContractors.CompanyFK";
                strSql = strSql + " WHERE";
                // Only processing rows that are not yet completed, and links whose customer row
                // exists, are kept. A registration whose processing rows all have DateCompleted
                // set therefore returns no rows.
                strSql = strSql + "  TaxRegistrationProcessing.DateCompleted IS NULL";
                strSql = strSql + "  AND Customer.EntryID IS NOT NULL";
                strSql = strSql + " ORDER BY TaxRegLicenceSubContractors.TaxRegistrationFK";

                DataTable oTaxRegLicences = await Utils.GetDTAsync(strSql, false);

                // A null result and an empty result are handled the same way: a short placeholder
                // line is added in place of a table.
                if (oTaxRegLicences == null || oTaxRegLicences.Rows.Count == 0)
                {
                    EmailBodyPart = EmailBodyPart + $"<br/><div>No company details.</div>";
                }
                else
                {
                    EmailBodyPart = EmailBodyPart + $"<br/><h4>Company Summary</h4>";
                    // The table is rendered from every column of the result, with the given id and
                    // CSS classes.
                    EmailBodyPart = EmailBodyPart + Utils.HtmlTableFromDataTable(oTaxRegLicences, "CompanySummary", "table table-sm table-striped");
                }

                // Reuses the same query against the company link table by replacing every
                // occurrence of the subcontractor table name. For example, the join on
                // TaxRegLicenceSubContractors.CompanyFK becomes TaxRegLicenceCompanies.CompanyFK.
                // The alias SubContractorCompanyName does not contain the replaced text, so it
                // stays the same and the column names read below still match.
                DataTable oCompany = await Utils.GetDTAsync(strSql.Replace("TaxRegLicenceSubContractors", "TaxRegLicenceCompanies"), false);

                // As above, a null or empty result adds only a placeholder. In that case no
                // company email is sent.
                if (oCompany == null || oCompany.Rows.Count == 0)
                {
                    EmailBodyPart = EmailBodyPart + $"<br/><div>No subcontractor details.</div>";
                }
                else
                {
                    EmailBodyPart = EmailBodyPart + $"<br/><h4>Subcontractor Summary</h4>";
                    EmailBodyPart = EmailBodyPart + Utils.HtmlTableFromDataTable(oCompany, "SubcontractorSummary", "table table-sm table-bordered");

                    // The company email is built and sent only when the second query returned at
                    // least one row.
                    string CompanyEmailBody = "";
                    CompanyEmailBody = CompanyEmailBody + "<p>Dear Team.</p><p>Please find below the Tax Registration Processing details.</p><ul>";
                    CompanyEmailBody = CompanyEmailBody + $"<li><i>TaxRegistration: </i><b>{TaxRegistrationProcessing.TaxRegistrationFK.ToString()}</b></li>";
                    // Only the first row is used, even when several companies match. A database
                    // null in a column converts to an empty string when ToString is called, so a
                    // missing action or name shows as blank.
                    CompanyEmailBody = CompanyEmailBody + $"<li><i>ActionRequired: </i><b>{HttpUtility.HtmlEncode(oCompany.Rows[0]["ActionRequired"]?.ToString())}</b></li>";
                    CompanyEmailBody = CompanyEmailBody + $"<li><i>Company: </i><b>{HttpUtility.HtmlEncode(oCompany.Rows[0]["SubContractorCompanyName"]?.ToString())}</b></li>";
                    CompanyEmailBody = CompanyEmailBody + "</ul><p>Please do not reply to this email as the email account is not monitored.</p><p>Thank you!</p>";

                    // Uses the ContactEmail column when it is non-empty, otherwise a fixed
                    // fallback address. The row's EMail column is passed separately as the third
                    // argument of the send call.
                    string CompanyEmailAddress = oCompany.Rows[0]["ContactEmail"].ToString() == "" ? "noreply@erp.example" : oCompany.Rows[0]["ContactEmail"].ToString();

                    // The company notice is sent before the summary mail. Its subject carries the
                    // company name without HTML encoding, while the body uses encoded values.
                    await Utils.SendMail(CompanyEmailAddress, await CommonBusinessLogic.GetUserEmail(), oCompany.Rows[0]["EMail"].ToString(), "", CompanyEmailBody, $"{ClientName.ToUpper()} Tax Registration Processing for {oCompany.Rows[0]["SubContractorCompanyName"]?.ToString()}", true, null, null);

                    CompanyEmailAddress = null;
                    CompanyEmailBody = null;
                }

                // The summary goes to the address from the lookup. The current user's email is
                // fetched again for this call, so GetUserEmail runs once per mail sent.
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBodyPart, $"{ClientName.ToUpper()} Tax Registration Processing", true, "", new string[] { });

                EmailBodyPart = null;
                oCompany = null;
                strSql = null;
            }

            // The SMS check is independent of the email branch, so a record can trigger a text
            // message even when no email address was found.
            if (SmsNumber != "")
            {
                string SMSMessage = $"Dear Customer, You have a new Tax Registration Processing in {ClientName}";
                await Utils.SendSMS(SmsNumber, SMSMessage);
            }
        }

        /// <summary>
        /// Follows the same lookup, email and SMS sequence for a processing action record, with no
        /// database query and only the summary mail.
        /// </summary>
        public async Task SaveProxy(TaxRegistrationProcessingAction TaxRegistrationProcessingAction, Utils.CrudAction CrudAction)
        {
            string ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(TaxRegistrationProcessingAction._TableName, TaxRegistrationProcessingAction.EntryID, EmailAddress, SmsNumber);

            if (EmailAddress != "")
            {
                string EmailBodyPart = "<p>Hello.</p><p>Please do not reply to this email as the email account is not monitored.</p><p>Thank you!</p>"
                    + @"<hr/>"
                    + "<p>Below is the Tax Registration Processing Action summary</p>"
                    + "<ul>";
                EmailBodyPart = EmailBodyPart + $"<li><i>EntryID: </i><b>{TaxRegistrationProcessingAction.EntryID.ToString()}</b></li>";

                // As in the first overload, only Create, Edit and Delete add a user line, and the
                // delete line reads UpdatedBy.
                if (CrudAction == Utils.CrudAction.Create) EmailBodyPart = EmailBodyPart + $"<li><i>CreatedBy: </i><b>{TaxRegistrationProcessingAction.CreatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyPart = EmailBodyPart + $"<li><i>UpdatedBy: </i><b>{TaxRegistrationProcessingAction.UpdatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyPart = EmailBodyPart + $"<li><i>DeletedBy: </i><b>{TaxRegistrationProcessingAction.UpdatedBy.ToString()}</b></li>";

                EmailBodyPart = EmailBodyPart + $"<li><i>ProcessingActionFK: </i><b>{TaxRegistrationProcessingAction.ProcessingActionFK.ToString()}</b></li>";
                // ParentFK is nullable and is listed only when it has a value.
                if (TaxRegistrationProcessingAction.ParentFK.HasValue) EmailBodyPart = EmailBodyPart + $"<li><i>ParentFK: </i><b>{TaxRegistrationProcessingAction.ParentFK.Value.ToString("")}</b></li>"; //nullable field
                EmailBodyPart = EmailBodyPart + $"<li><i>ActionBy: </i><b>{TaxRegistrationProcessingAction.ActionBy.ToString()}</b></li>";
                // ActionRequired and SysRef are free text, so they are encoded and skipped when
                // null.
                if (TaxRegistrationProcessingAction.ActionRequired != null) EmailBodyPart = EmailBodyPart + $"<li><i>ActionRequired: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessingAction.ActionRequired)}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>ExpectedDuration: </i><b>{TaxRegistrationProcessingAction.ExpectedDuration.ToString()}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>DurationUnit: </i><b>{TaxRegistrationProcessingAction.DurationUnit.ToString()}</b></li>";
                // SortOrder is listed only when it is not null, and it is inserted without a
                // format string.
                if (TaxRegistrationProcessingAction.SortOrder != null) EmailBodyPart = EmailBodyPart + $"<li><i>SortOrder: </i><b>{TaxRegistrationProcessingAction.SortOrder}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>IsRequired: </i><b>{TaxRegistrationProcessingAction.IsRequired.ToString()}</b></li>";
                if (TaxRegistrationProcessingAction.SysRef != null) EmailBodyPart = EmailBodyPart + $"<li><i>SysRef: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessingAction.SysRef)}</b></li>";

                // One mail is sent with the field summary. The subject names the action type after
                // the upper-cased client name.
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBodyPart, $"{ClientName.ToUpper()} Tax Registration Processing Action", true, "", new string[] { });

                EmailBodyPart = null;
            }

            // The text message is addressed to staff and says a new action was created, whatever
            // the CrudAction value was.
            if (SmsNumber != "")
            {
                string SMSMessage = $"Dear Staff, A new Tax Registration Processing Action has been created on {ClientName}";
                await Utils.SendSMS(SmsNumber, SMSMessage);
            }
        }

        /// <summary>
        /// Sends the same kind of notifications for a tax registration processing exception,
        /// listing its authority, type, dates and notes.
        /// </summary>
        public async Task SaveProxy(TaxRegistrationProcessingException TaxRegistrationProcessingException, Utils.CrudAction CrudAction)
        {
            string ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(TaxRegistrationProcessingException._TableName, TaxRegistrationProcessingException.EntryID, EmailAddress, SmsNumber);

            if (EmailAddress != "")
            {
                string EmailBodyPart = "<p>Hello.</p><p>Please do not reply to this email as the email account is not monitored.</p><p>Thank you!</p>"
                    + @"<hr/>"
                    + "<p>Below is the Tax Registration Processing Exception summary</p>"
                    + "<ul>";
                EmailBodyPart = EmailBodyPart + $"<li><i>EntryID: </i><b>{TaxRegistrationProcessingException.EntryID.ToString()}</b></li>";

                // At most one user line is added, chosen by CrudAction. Deletions report the
                // UpdatedBy value.
                if (CrudAction == Utils.CrudAction.Create) EmailBodyPart = EmailBodyPart + $"<li><i>CreatedBy: </i><b>{TaxRegistrationProcessingException.CreatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyPart = EmailBodyPart + $"<li><i>UpdatedBy: </i><b>{TaxRegistrationProcessingException.UpdatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyPart = EmailBodyPart + $"<li><i>DeletedBy: </i><b>{TaxRegistrationProcessingException.UpdatedBy.ToString()}</b></li>";

                EmailBodyPart = EmailBodyPart + $"<li><i>CustomerTaxAuthorityFK: </i><b>{TaxRegistrationProcessingException.CustomerTaxAuthorityFK.ToString()}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>ExceptionTypeFK: </i><b>{TaxRegistrationProcessingException.ExceptionTypeFK.ToString()}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>DateRaised: </i><b>{TaxRegistrationProcessingException.DateRaised.ToString("yyyy-MMM-dd")}</b></li>";
                // DateResolved is nullable, so the line appears only once the exception has a
                // resolution date.
                if (TaxRegistrationProcessingException.DateResolved.HasValue) EmailBodyPart = EmailBodyPart + $"<li><i>DateResolved: </i><b>{TaxRegistrationProcessingException.DateResolved.Value.ToString("yyyy-MMM-dd")}</b></li>"; //nullable field
                // Unlike ResolutionNotes and SysRef, ExceptionNotes has no null check, so its line
                // is always written.
                EmailBodyPart = EmailBodyPart + $"<li><i>ExceptionNotes: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessingException.ExceptionNotes)}</b></li>";
                if (TaxRegistrationProcessingException.ResolutionNotes != null) EmailBodyPart = EmailBodyPart + $"<li><i>ResolutionNotes: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessingException.ResolutionNotes)}</b></li>";
                if (TaxRegistrationProcessingException.SysRef != null) EmailBodyPart = EmailBodyPart + $"<li><i>SysRef: </i><b>{HttpUtility.HtmlEncode(TaxRegistrationProcessingException.SysRef)}</b></li>";

                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBodyPart, $"{ClientName.ToUpper()} Tax Registration Processing Exception", true, "", new string[] { });

                EmailBodyPart = null;
            }

            // As in the other overloads, the SMS text says "created" regardless of whether the
            // record was created, edited or deleted.
            if (SmsNumber != "")
            {
                string SMSMessage = $"Dear Staff, A new Tax Registration Processing Exception has been created on {ClientName}";
                await Utils.SendSMS(SmsNumber, SMSMessage);
            }
        }

        /// <summary>
        /// Same sequence as the tax registration exception overload for a vacancy processing
        /// exception, without the CustomerTaxAuthorityFK line.
        /// </summary>
        public async Task SaveProxy(VacancyProcessingException VacancyProcessingException, Utils.CrudAction CrudAction)
        {
            string ClientName = Utils.GetClientName();

            string EmailAddress = "";
            string SmsNumber = "";

            (EmailAddress, SmsNumber) = await Utils.GetEmailSmsAddress(VacancyProcessingException._TableName, VacancyProcessingException.EntryID, EmailAddress, SmsNumber);

            if (EmailAddress != "")
            {
                string EmailBodyPart = "<p>Hello.</p><p>Please do not reply to this email as the email account is not monitored.</p><p>Thank you!</p>"
                    + @"<hr/>"
                    + "<p>Below is the Vacancy Processing Exception summary</p>"
                    + "<ul>";
                EmailBodyPart = EmailBodyPart + $"<li><i>EntryID: </i><b>{VacancyProcessingException.EntryID.ToString()}</b></li>";

                // At most one user line is added, chosen by CrudAction, and deletions take the
                // user from UpdatedBy.
                if (CrudAction == Utils.CrudAction.Create) EmailBodyPart = EmailBodyPart + $"<li><i>CreatedBy: </i><b>{VacancyProcessingException.CreatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Edit) EmailBodyPart = EmailBodyPart + $"<li><i>UpdatedBy: </i><b>{VacancyProcessingException.UpdatedBy.ToString()}</b></li>";
                if (CrudAction == Utils.CrudAction.Delete) EmailBodyPart = EmailBodyPart + $"<li><i>DeletedBy: </i><b>{VacancyProcessingException.UpdatedBy.ToString()}</b></li>";

                EmailBodyPart = EmailBodyPart + $"<li><i>ExceptionTypeFK: </i><b>{VacancyProcessingException.ExceptionTypeFK.ToString()}</b></li>";
                EmailBodyPart = EmailBodyPart + $"<li><i>DateRaised: </i><b>{VacancyProcessingException.DateRaised.ToString("yyyy-MMM-dd")}</b></li>";
                // The resolution date is added only when DateResolved has a value, using the same
                // date format as DateRaised.
                if (VacancyProcessingException.DateResolved.HasValue) EmailBodyPart = EmailBodyPart + $"<li><i>DateResolved: </i><b>{VacancyProcessingException.DateResolved.Value.ToString("yyyy-MMM-dd")}</b></li>"; //nullable field
                // ExceptionNotes is always written, while ResolutionNotes and SysRef are added
                // only when they are not null.
                EmailBodyPart = EmailBodyPart + $"<li><i>ExceptionNotes: </i><b>{HttpUtility.HtmlEncode(VacancyProcessingException.ExceptionNotes)}</b></li>";
                if (VacancyProcessingException.ResolutionNotes != null) EmailBodyPart = EmailBodyPart + $"<li><i>ResolutionNotes: </i><b>{HttpUtility.HtmlEncode(VacancyProcessingException.ResolutionNotes)}</b></li>";
                if (VacancyProcessingException.SysRef != null) EmailBodyPart = EmailBodyPart + $"<li><i>SysRef: </i><b>{HttpUtility.HtmlEncode(VacancyProcessingException.SysRef)}</b></li>";

                // The subject combines the upper-cased client name with the record type, and the
                // body is the HTML summary built above.
                await Utils.SendMail(EmailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", EmailBodyPart, $"{ClientName.ToUpper()} Vacancy Processing Exception", true, "", new string[] { });

                EmailBodyPart = null;
            }

            // The SMS is sent after the email step, when a number was found, and the email step
            // has no effect on whether it is sent.
            if (SmsNumber != "")
            {
                string SMSMessage = $"Dear Staff, A new Vacancy Processing Exception has been created on {ClientName}";
                await Utils.SendSMS(SmsNumber, SMSMessage);
            }
        }
    }
}
