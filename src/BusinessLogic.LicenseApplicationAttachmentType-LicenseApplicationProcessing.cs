/*
 * Validates and sends notifications for three kinds of licence application records: attachment
 * types, officers and processing steps. Each notification method looks up an email address and
 * mobile number for the row's table and entry ID. It builds an HTML email listing the row's
 * fields, with free text HTML-encoded, and sends it from the current user's address. It then sends
 * a short SMS if a mobile number was found. The processing validation enforces workflow rules and
 * throws on the first one that fails, which stops the action. The methods keep no shared fields
 * and rely only on the helpers they call.
 */
using ErpWeb.Services.MyCode;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the email and the SMS independently, so a row with only a mobile number still gets
        /// the SMS and a row with neither sends nothing.
        /// </summary>
        async static private Task SendLicenseApplicationAttachmentTypeNotification(LicenseApplicationAttachmentType row, CrudAction action)
        {
            var client = GetClientName();
            // Both start empty and are passed into the lookup, whose returned pair replaces them.
            // An empty result is what skips each channel below.
            string email = "", mobile = "";
            (email, mobile) = await GetEmailSmsAddress(row._TableName, row.EntryID, email, mobile);
            if (email != "")
            {
                var msg = "Dear Sir/Madam. <br/>Please view the details of a licence application attachment type.<br/>";
                msg += "<br/>System Entry ID: " + row.EntryID;
                // Only one of these three lines matches the action. Create shows the creator,
                // while Edit and Delete both show UpdatedBy as the person acting.
                if (action == CrudAction.Create) msg += "<br/>Creator ID: " + row.CreatedBy;
                if (action == CrudAction.Edit) msg += "<br/>Editor ID: " + row.UpdatedBy;
                if (action == CrudAction.Delete) msg += "<br/>Deleter ID: " + row.UpdatedBy;
                // The name is user-entered text, so it is encoded before going into the HTML body,
                // while numeric and boolean fields are appended as they are.
                msg += "<br/>Attachment Type: " + HttpUtility.HtmlEncode(row.LicenseApplicationAttachmentTypeName);
                msg += "<br/>IsRequired: " + row.IsRequired;
                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", msg, "" + client.ToUpper() + " (NLP)", true);
                emailTo = null; emailFrom = null; msg = null;
            }
            if (mobile != "")
            {
                // The SMS carries only the client name and no row details; the details go by email
                // only.
                await SendSMS(mobile, "New notification received from " + client, "", "", "", "");
            }
        }

        /// <summary>
        /// The only check is the customer validation of the officer's non-corporate record, which
        /// throws to block the save. The action does not change what is checked.
        /// </summary>
        async static private Task ValidateLicenseApplicationOfficers(LicenseApplicationOfficers row, CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(row.NoncorporateOfficer);
        }

         /// <summary>
         /// The body lists the officer's dates and role flags. Remarks come from the row's SysRef
         /// field when it is set.
         /// </summary>
         async static private Task SendLicenseApplicationOfficersNotification(LicenseApplicationOfficers row, CrudAction action, string sysRef, bool includeCreator)
        {
            var client = GetClientName();
            string email = "", mobile = "";
            (email, mobile) = await GetEmailSmsAddress(row._TableName, row.EntryID, email, mobile);
            if (email != "")
            {
                var msg = "Dear Sir/Madam. <br/>Please view the details of an operational licence application.<br/>";
                msg += "<br/>System Entry ID: " + row.EntryID;
                if (action == CrudAction.Create) msg += "<br/>Creator ID: " + row.CreatedBy;
                if (action == CrudAction.Edit) msg += "<br/>Editor ID: " + row.UpdatedBy;
                if (action == CrudAction.Delete) msg += "<br/>Deleter ID: " + row.UpdatedBy;
                msg += "<br/>Application FK: " + row.LicenseApplicationFK;
                msg += "<br/>Officer: " + HttpUtility.HtmlEncode(row.Officer);
                // Dates are written as two-digit day, abbreviated month name and four-digit year.
                // DateStopped is nullable, so it appears only when set.
                msg += "<br/>DateStarted: " + row.DateStarted.ToString("dd MMM yyyy");
                if (row.DateStopped != null) msg += "<br/>DateStopped: " + row.DateStopped.Value.ToString("dd MMM yyyy");
                msg += "<br/>IsChairmanPresident: " + row.IsChairmanPresident;
                msg += "<br/>IsMdCeo: " + row.IsMdCeo;
                msg += "<br/>IsCfo: " + row.IsCfo;
                msg += "<br/>IsCto: " + row.IsCto;
                msg += "<br/>IsCoySec: " + row.IsCoySec;
                if (row.SysRef != null) msg += "<br/>Remarks: " + HttpUtility.HtmlEncode(row.SysRef);
                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", msg, "" + client.ToUpper() + " (NLP)", true);
                emailTo = null; emailFrom = null; msg = null;
            }
            if (mobile != "")
            {
                await SendSMS(mobile, "New application is received from " + client, "", "", "", "");
            }
        }

        /// <summary>
        /// The checks run in a fixed order: not the same user, same department, earlier workflow
        /// steps present, no open exceptions. The first failure throws, so later checks do not run.
        /// </summary>
        async static private Task ValidateLicenseApplicationProcessing(LicenseApplicationProcessing row, CrudAction action)
        {
            var licenceApplication = row.LicenseApplicationLicenseApplicationFK;
            var userActionedEmail = "";
            var userOwnerEmail = "";
            // When the application has no recorded creator or updater, the matching email stays
            // empty and is compared as an empty string below.
            if (licenceApplication.CreatedBy != null)
            {
                var applicationCreatedBy = await CommonBusinessLogic.GetUserFromId(licenceApplication.CreatedBy.Value);
                userActionedEmail = applicationCreatedBy.Email;
            }
            if (licenceApplication.UpdatedBy != null)
            {
                var applicationUpdatedBy = await CommonBusinessLogic.GetUserFromId(licenceApplication.UpdatedBy.Value);
                userOwnerEmail = applicationUpdatedBy.Email;
            }

            // ensure the next action is not entered by the same user that entered the last action
            var userActionBy = row.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;
            // The acting employee's email is checked against both the application creator's and
            // the last updater's emails. The == operator compares case-sensitively, so addresses
            // that differ only in letter case count as different users.
            if (userActionBy == userActionedEmail || userActionBy == userOwnerEmail)
            {
                throw new Exception("You cannot action it if you are the owner or person who actioned it last time.");
            }

            //confirm users workarea is the where this workflow is pointing to
            var userProfile = await CommonBusinessLogic.GetProfileForEmployee(-1);
            // The profile comes from the employee-profile helper called with -1. Its department
            // name must match exactly the department named on the processing action.
            var userProfileDepartmentName = userProfile.Department.DepartmentName;
            var DepartmentName = row.LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK.DepartmentActionBy.DepartmentName;
            if (userProfileDepartmentName != DepartmentName)
            {
                throw new Exception("You cannot log this action as the action is expected by " + DepartmentName + " while you are from " + userProfileDepartmentName);
            }

            // confirm who can enter this action by checking their role based on action attached
            var sortOrder = row.LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK.SortOrder;
            // get all workflow allowed by the current active sortorder entered by actionby department
            var processingActions = await DTO.LicenseApplicationProcessingAction("SELECT * FROM tbLicenseApplicationProcessingAction WHERE SortOrder < " + sortOrder);

            // Every action with a lower sort order needs at least one processing record for this
            // application with the same sort order and processing action. For example, if the
            // current action's sort order is 3, the actions at 1 and 2 must both have records. The
            // first one missing throws.
            foreach (var processingAction in processingActions)
            {
                // confirm that all above workflows has been entered and approved before entering this one
                var licenceApplicationProcessing = await DTO.LicenseApplicationProcessing("WHERE LicenseApplicationFK=" + row.LicenseApplicationFK +
                             " AND LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK.SortOrder=" + processingAction.SortOrder + " AND ProcessingActionProcessingActionFK.ProcessingActionFK=" + processingAction.ProcessingActionFK);
                // Only the existence of a matching record is tested. Its outcome is not examined
                // here.
                if (licenceApplicationProcessing.Count == 0)
                {
                    // The message names the missing step by its processing action name, so the
                    // user knows which earlier step is still pending.
                    throw new Exception("Application is pending for " + processingAction.ProcessingActionProcessingActionFK.ProcessingActionName);
                }

            }

            // confirm there are no exceptions attached to this processing
            var exceptions = await row.LicenseApplicationLicenseApplicationFK.LicenseApplicationProcessingExceptionLicenseApplicationFKs("WHERE ExceptionClosedDate IS NULL");
            // Any exception on the application with no closed date blocks the action, whichever
            // processing record raised it.
            if (exceptions.Any())
            {
                throw new Exception("Sorry you cannot proceed with this action due to an exception attached to it. Please remove this processing and resolve the exception or close it to continue.");
            }
        }

        /// <summary>
        /// The email describes the processing step, including the department, sort order,
        /// processing action details and purchase and payment fields. The reason argument is used
        /// as the remarks.
        /// </summary>
        async static private Task SendLicenseApplicationProcessingNotification(LicenseApplicationProcessing row, CrudAction action, string reason, bool includeCreator)
        {
            var client = GetClientName();
            string email = "", mobile = "";
            (email, mobile) = await GetEmailSmsAddress(row._TableName, row.EntryID, email, mobile);
            if (email != "")
            {
                var msg = "Dear Sir/Madam. <br/>Please see the details of your business operational license application.<br/>";
                msg += "<br/>System Entry ID: " + row.EntryID;
                if (action == CrudAction.Create) msg += "<br/>Creator ID: " + row.CreatedBy;
                if (action == CrudAction.Edit) msg += "<br/>Editor ID: " + row.UpdatedBy;
                if (action == CrudAction.Delete) msg += "<br/>Deleter ID: " + row.UpdatedBy;
                msg += "<br/>License Application ID: " + row.LicenseApplicationFK;
                // The department and processing action are read through the row's related records,
                // so those related records must be loaded for the body to be built.
                msg += "<br/>Department Action By: " + HttpUtility.HtmlEncode(row.LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK.DepartmentActionBy.DepartmentName);
                msg += "<br/>Sort Order: " + row.LicenseApplicationProcessingActionLicenseApplicationProcessingActionFK.SortOrder;
                msg += "<br/>DB Processing Action Id: " + row.ProcessingActionFK;
                msg += "<br/>Processing Action Name: " + HttpUtility.HtmlEncode(row.ProcessingActionProcessingActionFK.ProcessingActionName);
                msg += "<br/>Processing Action Description: " + HttpUtility.HtmlEncode(row.ProcessingActionProcessingActionFK.ProcessingActionDescription);
                msg += "<br/>Processing Outcome: " + HttpUtility.HtmlEncode(row.ProcessingActionProcessingActionFK.ProcessingOutcome) ?? "";
                msg += "<br/>Notification Message: " + HttpUtility.HtmlEncode(row.ProcessingActionProcessingActionFK.ProcessingActionNotificationMessage);
                msg += "<br/>Notification Title: " + HttpUtility.HtmlEncode(row.ProcessingActionProcessingActionFK.ProcessingActionNotificationTitle);
                msg += "<br/>Notification Sub Title: " + HttpUtility.HtmlEncode(row.ProcessingActionProcessingActionFK.ProcessingActionNotificationSubTitle);
                msg += "<br/>PurchaseNo: " + HttpUtility.HtmlEncode(row.PurchaseNo);
                msg += "<br/>PurchaseDescription: " + HttpUtility.HtmlEncode(row.PurchaseDescription);
                msg += "<br/>PaymentReference: " + HttpUtility.HtmlEncode(row.PaymentReference);
                // PaymentDate is formatted directly, unlike the nullable DateStopped in the
                // officers email.
                msg += "<br/>PaymentDate: " + row.PaymentDate.ToString("dd MMM yyyy");
                // Remarks are added only when a reason is supplied, and they are encoded because
                // the reason is free text.
                if (reason != null) msg += "<br/>Remarks: " + HttpUtility.HtmlEncode(reason);
                var emailTo = email;
                var emailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(emailTo, emailFrom, "", "", msg, "" + client.ToUpper() + " (NLP)", true);
                emailTo = null; emailFrom = null; msg = null;
            }
            if (mobile != "")
            {
                // The same generic SMS text as the attachment type notification is sent whenever a
                // mobile number was returned.
                await SendSMS(mobile, "New notification received from " + client, "", "", "", "");
            }
        }
    }
}
