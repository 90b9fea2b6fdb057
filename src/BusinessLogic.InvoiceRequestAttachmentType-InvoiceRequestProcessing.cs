/*
 * Builds and sends email and SMS notices for three record types (attachment types, invoice request
 * details and invoice request processing steps), and checks the rules a processing step must pass.
 * Each notification handler passes the record's table name and EntryID to GetEmailSmsAddress to
 * find the recipients. It then builds an HTML body from the record and its linked records, sends
 * it with the current user in CC, and sends a separate SMS when a mobile number is found.
 * HandleProcessingBusinessRule sends nothing: it throws an Exception at the first rule that fails
 * and returns normally when all pass. The methods share no state and can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {

        /// <summary>
        /// Builds the notice for an attachment type record. The email and SMS parts are
        /// independent, so a lookup can trigger either one, both or neither.
        /// </summary>
        public static async Task HandleNotification(InvoiceRequestAttachmentType InvoiceRequestAttachmentType, CrudAction crudAction, string ErrorMessage = "", bool isCascade = false)
        {
            // Email & SMS
            string ClientName = GetClientName();
            // Both start empty and are passed into GetEmailSmsAddress, whose returned tuple
            // overwrites them before they are tested below.
            string Email = "";
            string MobileNo = "";
            (Email, MobileNo) = await GetEmailSmsAddress(InvoiceRequestAttachmentType._TableName, InvoiceRequestAttachmentType.EntryID, Email, MobileNo);
            // Mail is only composed when the lookup returned an address.
            if (Email != "")
            {
                string HtmlBody = "";
                string Title = "";
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                HtmlBody = "This Invoice Request Attachment Type" + "<br />";
                HtmlBody += "Entry ID No : " + InvoiceRequestAttachmentType.EntryID + "<br />";
                // Exactly one author line is added for Create, Edit or Delete, and none for any
                // other CrudAction. A delete shows UpdatedBy as the person who deleted.
                if (crudAction == CrudAction.Create) HtmlBody += "Created By : " + InvoiceRequestAttachmentType.CreatedBy + "<br />";
                if (crudAction == CrudAction.Edit) HtmlBody += "Updated By : " + InvoiceRequestAttachmentType.UpdatedBy + "<br />";
                if (crudAction == CrudAction.Delete) HtmlBody += "Deleted By : " + InvoiceRequestAttachmentType.UpdatedBy + "<br />";
                HtmlBody += "<br /><br />";
                // The free-text name is HTML-encoded so characters such as < or & in it are shown
                // as text instead of being read as markup in the mail body.
                HtmlBody += "Invoice Request Attachment Type Name : " + HttpUtility.HtmlEncode(InvoiceRequestAttachmentType.InvoiceRequestAttachmentTypeName) + "<br />";
                // The boolean is written with its default string form, so the line reads "Is
                // Required : True" or "Is Required : False".
                HtmlBody += "Is Required : " + InvoiceRequestAttachmentType.IsRequired + "<br />";
                String MailTo = Email;
                // The current user's email goes in CC, so whoever made the change receives a copy.
                string AddCC = await CommonBusinessLogic.GetUserEmail();
                // The subject puts the client name in upper case; for a client named "north" it
                // becomes "Notification Alert NORTH : Invoice Request Attachment Type".
                await SendMail(MailTo, AddCC, "", "", HtmlBody, "Notification Alert " + ClientName.ToUpper() + " : Invoice Request Attachment Type", true, "");
                MailTo = null;
                AddCC = null;
                HtmlBody = null;
            }
            if (MobileNo != "")
            {
                // The SMS text is fixed and does not change with crudAction.
                await SendSMS(MobileNo, "Invoice Request Attachment Type has been recently created at " + ClientName + " ERP", "", "9421");
            }
        }

        public static async Task HandleDetailNotification(InvoiceRequestDetails InvoiceRequestDetails, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }
        }

        /// <summary>
        /// Follows the same lookup, mail and SMS flow as HandleNotification, for an
        /// InvoiceRequestDetails record, and adds its price, quantity and linked records to the
        /// body.
        /// </summary>
        public static async Task HandleHeaderNotification(InvoiceRequestDetails InvoiceRequestDetails, CrudAction crudAction, string ErrorMessage = "", bool isCascade = false)
        {
            // Email & SMS
            string ClientName = GetClientName();
            string Email = "";
            string MobileNo = "";
            (Email, MobileNo) = await GetEmailSmsAddress(InvoiceRequestDetails._TableName, InvoiceRequestDetails.EntryID, Email, MobileNo);
            if (Email != "")
            {
                string HtmlBody = "";
                string Title = "";
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                HtmlBody = "This Invoice Request Details" + "<br />";
                HtmlBody += "Entry ID No : " + InvoiceRequestDetails.EntryID + "<br />";
                if (crudAction == CrudAction.Create) HtmlBody += "Created By : " + InvoiceRequestDetails.CreatedBy + "<br />";
                if (crudAction == CrudAction.Edit) HtmlBody += "Updated By : " + InvoiceRequestDetails.UpdatedBy + "<br />";
                if (crudAction == CrudAction.Delete) HtmlBody += "Deleted By : " + InvoiceRequestDetails.UpdatedBy + "<br />";
                HtmlBody += "<br /><br />";
                HtmlBody += "Invoice Request FK : " + InvoiceRequestDetails.InvoiceRequestFK + "<br />";
                // Both this navigation property and its JobJobFK must be loaded. The next line
                // dereferences them, and a null value there throws before any mail is sent.
                InvoiceRequest InvoiceRequestInvoiceRequestFK = InvoiceRequestDetails.InvoiceRequestInvoiceRequestFK;
                // Shows the parent's job key and job name, such as "Invoice Request FK : 12 / Site
                // Works".
                HtmlBody += "Invoice Request FK : " + InvoiceRequestInvoiceRequestFK.JobFK + " / " + HttpUtility.HtmlEncode(InvoiceRequestInvoiceRequestFK.JobJobFK.JobName) + "<br />";
                HtmlBody += "Invoice Item FK : " + HttpUtility.HtmlEncode(InvoiceRequestDetails.InvoiceItemInvoiceItemFK.InvoiceItemName) + "<br />";
                // Price and quantity use their default ToString formatting, which follows the
                // current culture.
                HtmlBody += "Unit Price : " + InvoiceRequestDetails.UnitPrice + "<br />";
                HtmlBody += "Quantity : " + InvoiceRequestDetails.Quantity + "<br />";
                // Optional fields are only added when they have a value, so the body leaves out
                // empty lines for them.
                if (InvoiceRequestDetails.UnitsOfMeasureFK != null) HtmlBody += "Units of Measure FK : " + InvoiceRequestDetails.UnitsOfMeasureFK + "<br />";
                if (InvoiceRequestDetails.SysRef != null) HtmlBody += "Sys Ref : " + HttpUtility.HtmlEncode(InvoiceRequestDetails.SysRef) + "<br />";
                String MailTo = Email;
                string AddCC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MailTo, AddCC, "", "", HtmlBody, "Notification Alert " + ClientName.ToUpper() + " : Invoice Request Details", true, "");
                MailTo = null;
                AddCC = null;
                HtmlBody = null;
            }
            if (MobileNo != "")
            {
                await SendSMS(MobileNo, "Invoice Request Details has been recently created at " + ClientName + " ERP", "", "9421");
            }
        }

        /// <summary>
        /// Builds the notice for a processing step. Besides the step's own fields, it reads the
        /// parent invoice request, its job, the processing action and the acting employee, and all
        /// of these must be loaded.
        /// </summary>
        public static async Task HandleProcessingNotification(InvoiceRequestProcessing InvoiceRequestProcessing, CrudAction crudAction, string ErrorMessage = "", bool isCascade = false)
        {
            // Email & SMS
            string ClientName = GetClientName();
            string Email = "";
            string MobileNo = "";
            (Email, MobileNo) = await GetEmailSmsAddress(InvoiceRequestProcessing._TableName, InvoiceRequestProcessing.EntryID, Email, MobileNo);
            if (Email != "")
            {
                string HtmlBody = "";
                string Title = "";
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }
                if (crudAction == CrudAction.Create) { }

                HtmlBody = "This Invoice Request Processing" + "<br />";
                HtmlBody += "Entry ID No : " + InvoiceRequestProcessing.EntryID + "<br />";
                if (crudAction == CrudAction.Create) HtmlBody += "Created By : " + InvoiceRequestProcessing.CreatedBy + "<br />";
                if (crudAction == CrudAction.Edit) HtmlBody += "Updated By : " + InvoiceRequestProcessing.UpdatedBy + "<br />";
                if (crudAction == CrudAction.Delete) HtmlBody += "Deleted By : " + InvoiceRequestProcessing.UpdatedBy + "<br />";
                HtmlBody += "<br /><br />";
                HtmlBody += "Invoice Request FK : " + InvoiceRequestProcessing.InvoiceRequestFK + "<br />";
                InvoiceRequest InvoiceRequestInvoiceRequestFK = InvoiceRequestProcessing.InvoiceRequestInvoiceRequestFK;
                // Combines three values of the parent into one line, for example "Invoice Request
                // FK : 5 / 12 / Site Works".
                HtmlBody += "Invoice Request FK : " + InvoiceRequestInvoiceRequestFK.InvoiceRequestFK + " / " + InvoiceRequestInvoiceRequestFK.JobFK + " / " + HttpUtility.HtmlEncode(InvoiceRequestInvoiceRequestFK.JobJobFK.JobName) + "<br />";
                // Follows two navigation levels, from the step's action link to the action
                // definition, to print the action's name.
                HtmlBody += "Processing Action FK : " + HttpUtility.HtmlEncode(InvoiceRequestProcessing.InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK.ProcessingActionProcessingActionFK.ProcessingActionName) + "<br />";
                HtmlBody += "IsPassed : " + InvoiceRequestProcessing.IsPassed + "<br />";
                HtmlBody += "Sort Order : " + InvoiceRequestProcessing.SortOrder + "<br />";
                // First and last names are encoded separately and joined by a space.
                HtmlBody += "Employee Action By : " + HttpUtility.HtmlEncode(InvoiceRequestProcessing.EmployeeActionBy.FirstName) + " " + HttpUtility.HtmlEncode(InvoiceRequestProcessing.EmployeeActionBy.LastName) + "<br />";
                HtmlBody += "Actual Action Date Time : " + InvoiceRequestProcessing.ActualActionDateTime + "<br />";
                // Remarks and SysRef are always printed. HtmlEncode returns null for null input,
                // and concatenation turns that into nothing, so a missing value gives an empty
                // label.
                HtmlBody += "Remarks : " + HttpUtility.HtmlEncode(InvoiceRequestProcessing.Remarks) + "<br />";
                HtmlBody += "Sys Ref : " + HttpUtility.HtmlEncode(InvoiceRequestProcessing.SysRef) + "<br />";
                String MailTo = Email;
                string AddCC = await CommonBusinessLogic.GetUserEmail();
                await SendMail(MailTo, AddCC, "", "", HtmlBody, "Notification Alert " + ClientName.ToUpper() + " : Invoice Request Processing", true, "");
                MailTo = null;
                AddCC = null;
                HtmlBody = null;
            }
            if (MobileNo != "")
            {
                await SendSMS(MobileNo, "Invoice Request Processing has been recently created at " + ClientName + " ERP", "", "9421");
            }
        }

        /// <summary>
        /// Checks whether a processing step may go ahead, and throws at the first rule it breaks.
        /// The checks run in a fixed order: the actor is not the invoice's creator or updater, the
        /// department matches, earlier steps are done, and there are no open exceptions. The
        /// message a caller sees is therefore the one for the earliest failing rule.
        /// </summary>
        public static async Task HandleProcessingBusinessRule(InvoiceRequestProcessing InvoiceRequestProcessing, CrudAction crudAction)
        {
            if (crudAction == CrudAction.Create) { }
            if (crudAction == CrudAction.Edit) { }
            if (crudAction == CrudAction.Delete) { }

            InvoiceRequest InvoiceRequestInvoiceRequestFK = InvoiceRequestProcessing.InvoiceRequestInvoiceRequestFK;
            String CreatedBy_UserEmail = "";
            String UpdatedBy_UserEmail = "";
            String EmployeeActionBy_NoncorporateEmail = "";
            // The creator and updater ids are optional. When one is null, its email stays empty
            // and no user lookup is made for it.
            if (InvoiceRequestInvoiceRequestFK.CreatedBy != null)
            {
                var result = await CommonBusinessLogic.GetUserFromId(InvoiceRequestInvoiceRequestFK.CreatedBy.Value);
                CreatedBy_UserEmail = result.Email;
            }

            if (InvoiceRequestInvoiceRequestFK.UpdatedBy != null)
            {
                var result = await CommonBusinessLogic.GetUserFromId(InvoiceRequestInvoiceRequestFK.UpdatedBy.Value);
                UpdatedBy_UserEmail = result.Email;
            }

            // The acting employee's email comes from their NoncorporateFK record, not from a user
            // account.
            EmployeeActionBy_NoncorporateEmail = InvoiceRequestProcessing.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;
            // String == compares the emails exactly and is case-sensitive, so addresses that
            // differ only in case count as different users.
            if (EmployeeActionBy_NoncorporateEmail == CreatedBy_UserEmail || EmployeeActionBy_NoncorporateEmail == UpdatedBy_UserEmail)
            {
                throw new Exception("The action is not allowed for the same user who created or updated the Invoice");
            }
            // Loads the profile of the current employee. The department check compares that
            // employee's department with the department assigned to the action, using names only.
            var emp = await CommonBusinessLogic.GetProfileForEmployee();
            EmployeeProfile ep = emp;

            var ProcessingActionProcessingActionFK_DepartmentName = InvoiceRequestProcessing.InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK.DepartmentActionBy.DepartmentName;
            if (ep.Department.DepartmentName != ProcessingActionProcessingActionFK_DepartmentName)
            {
                throw new Exception("The Task cannot be processed by your department");
            }

            // Every action whose SortOrder is below this step's must already have a processing
            // record. For example, with Sort 3, the actions with SortOrder 1 and 2 each need a
            // record.
            var Sort = InvoiceRequestProcessing.InvoiceRequestProcessingActionInvoiceRequestProcessingActionFK.SortOrder;
            var InvoiceRequestProcessingAction = await DTO.InvoiceRequestProcessingAction("additional=" + "WHERE(SortOrder < " + Sort + ")");
            var InvoiceRequestProcessingActions = InvoiceRequestProcessingAction;
            foreach (InvoiceRequestProcessingAction IPA in InvoiceRequestProcessingActions)
            {
                // A record counts for an earlier action only if it belongs to this same invoice
                // request and matches both that action's SortOrder and its ProcessingActionFK.
                var InvoiceRequestProcessings = await DTO.InvoiceRequestProcessing("additional=" + "WHERE(InvoiceRequestFK = " + InvoiceRequestProcessing.InvoiceRequestFK + " AND SortOrder = " + IPA.SortOrder + " AND ProcessingActionFK = " + IPA.ProcessingActionFK + ")");
                if (InvoiceRequestProcessings.Count == 0)
                {
                    // Stops at the first missing earlier action and names it, so only one
                    // unfinished task is reported even when several are missing.
                    throw new Exception("The Task cannot be processed by cause there are tasks hasn't been completed yet : " + IPA.ProcessingActionProcessingActionFK.ProcessingActionName);
                }
            }
            // Loads the exception records of the parent invoice request that have no
            // OutstandingFK. Any such record blocks processing.
            var ICollection_InvoiceRequestProcessingException = await InvoiceRequestProcessing.InvoiceRequestInvoiceRequestFK.InvoiceRequestProcessingExceptionInvoiceRequestFKs("where=" + "OutstandingFK is null");
            if (ICollection_InvoiceRequestProcessingException.Any())
            {
                throw new Exception("cannot be processed cause there is outstanding");
            }
        }
    }
}
