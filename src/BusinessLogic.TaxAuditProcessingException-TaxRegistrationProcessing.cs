/*
 * Holds the validation and notification steps that the shared BusinessLogic class runs for tax
 * audit exceptions, tax filing exceptions and tax registration processing entries. Each SendMail
 * method asks Utils for the email and SMS addresses tied to the entity's table name and entry ID.
 * It then sends an HTML email and a short SMS separately, skipping either one when its address is
 * empty. The two exception Validate methods check nothing. The registration Validate method throws
 * on the first rule that fails: self-approval, wrong department, a skipped earlier flow step or an
 * unresolved exception.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        #region TaxAuditProcessingException

        /// <summary>
        /// Contains no checks, so its task completes at once and every entity passes, whatever the
        /// action.
        /// </summary>
        public async Task TaxAuditProcessingExceptionValidate(TaxAuditProcessingException e, Utils.CrudAction actionName)
        {
        }

        /// <summary>
        /// Email and SMS are decided separately: an entry with only an SMS address gets only the
        /// SMS, and one with neither address sends nothing.
        /// </summary>
        public async Task TaxAuditProcessingExceptionSendMail(TaxAuditProcessingException e, Utils.CrudAction actionName, string remarks, bool notify)
        {
            // The client name is read once and used both in the email subject, upper-cased, and in
            // the SMS text.
            string clientName = Utils.GetClientName();

            //1. get email address
            string sendTo = "";
            // Both addresses start empty and are replaced by the pair Utils returns; an empty
            // result turns off that channel.
            string sendSms = "";
            (sendTo, sendSms) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, sendTo, sendSms);

            //2. check if send email is granted
            if (sendTo != "")
            {

                //3. compose message
                string body = "";

                body = "<h4>Tax Audit Processing Exception</h4>";
                body += "<p>Exception ID: " + e.EntryID.ToString() + "</p>";
                // At most one of these three lines is added: Create shows CreatedBy, Edit and
                // Delete show UpdatedBy, and any other action adds no user line.
                if (actionName == Utils.CrudAction.Create) body += "<p>Created By User ID: " + e.CreatedBy.ToString() + "</p>";
                if (actionName == Utils.CrudAction.Edit) body += "<p>Modified By User ID: " + e.UpdatedBy.ToString() + "</p>";
                if (actionName == Utils.CrudAction.Delete) body += "<p>Deleted By User ID: " + e.UpdatedBy.ToString() + "</p>";
                body += "<p>Tax Audit Entry: " + e.TaxAuditFK.ToString() + "</p>";
                body += "<p>Exception Type ID: " + e.ExceptionTypeFK.ToString() + "</p>";
                // Dates are written as day, short month name, four-digit year and 24-hour time;
                // DateResolved appears only once it has a value.
                body += "<p>Date Raised: " + e.DateRaised.ToString("dd MMM yyyy HH:mm:ss") + "</p>";
                if (e.DateResolved.HasValue) body += "<p>Date Resolved: " + e.DateResolved.Value.ToString("dd MMM yyyy HH:mm:ss") + "</p>";
                // Free-text fields are HTML-encoded before they go into the body, while numeric
                // IDs are inserted as they are; a null ExceptionNotes encodes to null and so adds
                // an empty value after the label.
                body += "<p>Exception Notes: " + WebUtility.HtmlEncode(e.ExceptionNotes) + "</p>";
                if (e.ResolutionNotes != null) body += "<p>Resolution Notes: " + WebUtility.HtmlEncode(e.ResolutionNotes) + "</p>";
                if (e.SysRef != null) body += "<p>Sys Ref: " + WebUtility.HtmlEncode(e.SysRef) + "</p>";

                //4. send the email
                string from = sendTo;
                // The current user's email is passed as the second argument to SendMail, after the
                // address fetched above.
                string sender = await CommonBusinessLogic.GetUserEmail();
                // The email is awaited before the SMS branch, so an exception thrown by SendMail
                // stops the SMS from being sent.
                await Utils.SendMail(from, sender, "", "", body, "ERP Information: Tax Audit Processing Exception (" + clientName.ToUpper() + ")");
            }

            //5. check if send sms is granted
            if (sendSms != "")
            {

                //6. compose message
                string smsBody = "ERP Information for " + clientName + ": Tax Audit Processing Exception";

                //7. send the sms
                await Utils.SendSMS(sendSms, smsBody, "", "", "", "");

            }

        }

        #endregion

        #region TaxFilingProcessingException

        /// <summary>
        /// As with the audit variant, no rule is checked here.
        /// </summary>
        public async Task TaxFilingProcessingExceptionValidate(TaxFilingProcessingException e, Utils.CrudAction actionName)
        {
        }

        /// <summary>
        /// Follows the same steps as the audit exception mailer, but reports TaxFilingFK as the
        /// linked entry and uses filing wording in the subject and the SMS.
        /// </summary>
        public async Task TaxFilingProcessingExceptionSendMail(TaxFilingProcessingException e, Utils.CrudAction actionName, string remarks, bool notify)
        {
            string clientName = Utils.GetClientName();

            //2. get email address
            string sendTo = "";
            string sendSms = "";
            (sendTo, sendSms) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, sendTo, sendSms);

            //3. check if send email is granted
            if (sendTo != "")
            {

                //4. compose message
                string body = "";

                body = "<h4>Tax Filing Processing Exception</h4>";
                body += "<p>Exception ID: " + e.EntryID.ToString() + "</p>";
                if (actionName == Utils.CrudAction.Create) body += "<p>Created By User ID: " + e.CreatedBy.ToString() + "</p>";
                if (actionName == Utils.CrudAction.Edit) body += "<p>Modified By User ID: " + e.UpdatedBy.ToString() + "</p>";
                 if (actionName == Utils.CrudAction.Delete) body += "<p>Deleted By User ID: " + e.UpdatedBy.ToString() + "</p>";
                body += "<p>Tax Filing Entry: " + e.TaxFilingFK.ToString() + "</p>";
                body += "<p>Exception Type ID: " + e.ExceptionTypeFK.ToString() + "</p>";
                body += "<p>Date Raised: " + e.DateRaised.ToString("dd MMM yyyy HH:mm:ss") + "</p>";
                if (e.DateResolved.HasValue) body += "<p>Date Resolved: " + e.DateResolved.Value.ToString("dd MMM yyyy HH:mm:ss") + "</p>";
                body += "<p>Exception Notes: " + WebUtility.HtmlEncode(e.ExceptionNotes) + "</p>";
                if (e.ResolutionNotes != null) body += "<p>Resolution Notes: " + WebUtility.HtmlEncode(e.ResolutionNotes) + "</p>";
                if (e.SysRef != null) body += "<p>Sys Ref: " + WebUtility.HtmlEncode(e.SysRef) + "</p>";

                //5. send the email
                string from = sendTo;
                string sender = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from, sender, "", "", body, "ERP Information: Tax Filing Processing Exception (" + clientName.ToUpper() + ")");

            }

            //6. check if send sms is granted
            if (sendSms != "")
            {

                //7. compose message
                string smsBody = "ERP Information for " + clientName + ": Tax Filing Processing Exception";

                //8. send the sms
                await Utils.SendSMS(sendSms, smsBody, "", "", "", "");

            }

        }


        #endregion

        #region TaxRegistrationProcessing

        /// <summary>
        /// Checks four rules in this order and stops at the first one that fails by throwing an
        /// Exception whose message names the failed rule; later lookups are not run after a
        /// failure.
        /// </summary>
        public async Task TaxRegistrationProcessingValidate(TaxRegistrationProcessing e, Utils.CrudAction actionName)
        {
            // Check if cannot self-approve
            var t = e.CustomerTaxAuthorityTaxRegistrationFK;
            string cBy = "";
            string mBy = "";
            // u is the email of the person recorded as taking this action, reached through the
            // employee and then its non-corporate record.
            var u = e.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;
            // cBy and mBy stay empty when the registration has no creator or updater; otherwise
            // they hold those users' emails.
            if (t.CreatedBy.HasValue) cBy = (await CommonBusinessLogic.GetUserFromId(t.CreatedBy.Value)).Email;
            if (t.UpdatedBy.HasValue) mBy = (await CommonBusinessLogic.GetUserFromId(t.UpdatedBy.Value)).Email;

            // Plain == on strings is a case-sensitive ordinal comparison, so emails that differ
            // only in letter case count as different people.
            if (u == cBy || u == mBy) throw new Exception("You cannot process this action because you are the one who has submitted/modified this entire case");

            // Check if the mover of this case is in the charted department
            var p = await CommonBusinessLogic.GetProfileForEmployee(-1);
            // deptA comes from the profile returned by GetProfileForEmployee, and deptB is the
            // department that the current processing action requires.
            var deptA = p.Department;
            var deptB = e.TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK.DepartmentActionBy.DepartmentName;
            // Departments are matched by their name text, not by key.
            if (deptA.DepartmentName != deptB) throw new Exception("The flow at this point requires an officer from the responsible department to process this case");

            // Check if the prior processing actions have been done
            string sortOrder = (e.TaxRegistrationProcessingActionTaxRegistrationProcessingActionFK.SortOrder);
            // Example: if the current action has SortOrder 3, every action with SortOrder 1 or 2
            // is loaded; the value is appended to the query text without quotes.
            var r = await DTO.TaxRegistrationProcessingAction("SELECT * FROM tbTaxRegistrationProcessingAction WHERE SortOrder < " + sortOrder);
            // Every action with a lower SortOrder needs a processing row for this registration
            // with the same SortOrder and action. The first one missing stops validation and names
            // that action.
            foreach (TaxRegistrationProcessingAction rr in r)
            {
                // For registration 12 and a prior action with SortOrder 1 and action ID 5, the
                // filter reads TaxRegistrationFK = 12 && SortOrder = 1 && ProcessingActionFK = 5.
                var rrr = await DTO.TaxRegistrationProcessing("TaxRegistrationFK = " + e.TaxRegistrationFK.ToString() + " && SortOrder = " + rr.SortOrder + " && ProcessingActionFK = " + rr.ProcessingActionFK.ToString());
                if (rrr.Count == 0)
                {
                    rrr = null;
                    throw new Exception("A prior required step of flow has not been done: " + rr.ProcessingActionProcessingActionFK.ProcessingActionName);
                }
            }

            // Check if all exceptions have been resolved
            var exc = await e.CustomerTaxAuthorityTaxRegistrationFK.TaxRegistrationProcessingExceptionCustomerTaxAuthorityFKs("DateResolved IS NULL");
            // Looks up exceptions of the linked registration record whose DateResolved is null; a
            // single such row is enough to reject the action.
            if (exc.Any())
            {
                exc = null;
                throw new Exception("Exception_TaxRegistrationProcessing_AllExceptionsResolved");
            }

        }

        /// <summary>
        /// Uses the same two-channel pattern as the exception mailers, but its heading names the
        /// registration case ID and the body reads exception-style fields from the processing
        /// entry.
        /// </summary>
        public async Task TaxRegistrationProcessingSendMail(TaxRegistrationProcessing e, Utils.CrudAction actionName, string remarks, bool notify)
        {
            string clientName = Utils.GetClientName();

            //2. get email address
            string sendTo = "";
            string sendSms = "";
            (sendTo, sendSms) = await Utils.GetEmailSmsAddress(e._TableName, e.EntryID, sendTo, sendSms);

            //3. check if send email is granted
            if (sendTo != "")
            {

                //4. compose message
                string body = "";

                // The case ID appears in the heading and again as the Tax Registration Entry line.
                body = "<h4>Tax Registration Processing for Case ID ("+e.TaxRegistrationFK.ToString()+")</h4>";
                if (actionName == Utils.CrudAction.Create) body += "<p>Created By User ID: " + e.CreatedBy.ToString() + "</p>";
                if (actionName == Utils.CrudAction.Edit) body += "<p>Modified By User ID: " + e.UpdatedBy.ToString() + "</p>";
                if (actionName == Utils.CrudAction.Delete) body += "<p>Deleted By User ID: " + e.UpdatedBy.ToString() + "</p>";
                body += "<p>Tax Registration Entry: " + e.TaxRegistrationFK.ToString() + "</p>";
                body += "<p>Exception Type ID: " + e.ExceptionTypeFK.ToString() + "</p>";
                body += "<p>Date Raised: " + e.DateRaised.ToString("dd MMM yyyy HH:mm:ss") + "</p>";
                if (e.DateResolved.HasValue) body += "<p>Date Resolved: " + e.DateResolved.Value.ToString("dd MMM yyyy HH:mm:ss") + "</p>";
                body += "<p>Exception Notes: " + WebUtility.HtmlEncode(e.ExceptionNotes) + "</p>";
                if (e.ResolutionNotes != null) body += "<p>Resolution Notes: " + WebUtility.HtmlEncode(e.ResolutionNotes) + "</p>";
                if (e.SysRef != null) body += "<p>Sys Ref: " + WebUtility.HtmlEncode(e.SysRef) + "</p>";

                //5. send the email
                string from = sendTo;
                string sender = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(from, sender, "", "", body, "ERP Information: Tax Registration Processing Exception (" + clientName.ToUpper() + ")");
            }

            //6. check if send sms is granted
            if (sendSms != "")
            {

                //7. compose message
                string smsBody = "ERP Information for " + clientName + ": Tax Registration Processing Exception";

                //8. send the sms
                await Utils.SendSMS(sendSms, smsBody, "", "", "", "");

            }

        }

        #endregion

    }
}
