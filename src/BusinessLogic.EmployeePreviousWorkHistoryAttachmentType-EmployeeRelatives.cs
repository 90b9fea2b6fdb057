/*
 * Runs per-action hooks on the shared BusinessLogic partial class for several employee record
 * types, each taking the record and the CRUD action being applied. The notification methods ask
 * Utils.GetEmailSmsAddress for the email and SMS recipients of the record's table and entry, then
 * build an HTML email body that HTML-encodes free text. They send it from the current user's
 * address through Utils.SendMail, and send a fixed SMS when a mobile number came back. The
 * validation methods check linked people, the querying employee or a relative's phone, and report
 * problems by throwing or through CommonBusinessLogic calls.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies recipients about an attachment-type entry; A picks the verb text and which
        /// audit user line appears.
        /// </summary>
        public async Task EmployeePreviousWorkHistoryAttachmentTypeValidations(EmployeePreviousWorkHistoryAttachmentType PT, Utils.CrudAction A)
        {
            string ClientName = Utils.GetClientName();

            // Both start empty so that an empty result from the lookup means "no recipient"; the
            // tuple returned replaces them.
            string EmailAdd = "";
            string MobileNo = "";
            (EmailAdd, MobileNo) = await Utils.GetEmailSmsAddress(PT._TableName, PT.EntryID, EmailAdd, MobileNo);

            // When no email address was found the email is skipped, but the SMS check below still
            // runs.
            if (EmailAdd != "")
            {
                // Only Create gets the "A New" prefix; Edit and Delete produce the same opening
                // words.
                string EmailBody = A == Utils.CrudAction.Create ? "A New Employee Previous Work History Attachment Type" : A == Utils.CrudAction.Edit ? "A Employee Previous Work History Attachment Type" : "A Employee Previous Work History Attachment Type";
                // Utils.CrudActionName maps the action to the word placed after "has been",
                // followed by the entry's ID.
                EmailBody += " has been " + Utils.CrudActionName[A] + "<br/>Entry ID: " + PT.EntryID.ToString() + "<br/>";
                if (A == Utils.CrudAction.Create) EmailBody += "Created By: " + PT.CreatedBy.ToString() + "<br/>";
                if (A == Utils.CrudAction.Edit) EmailBody += "Updated By: " + PT.UpdatedBy.ToString() + "<br/>";
                if (A == Utils.CrudAction.Delete) EmailBody += "Deleted By: " + PT.UpdatedBy.ToString() + "<br/>";
                // The name is HTML-encoded because the body is sent as HTML; IsRequired prints as
                // True or False.
                EmailBody += "Name: " + WebUtility.HtmlEncode(PT.EmployeePreviousWorkHistoryAttachmentTypeName) + "<br/>";
                EmailBody += "Is Required: " + PT.IsRequired.ToString() + "<br/>";

                string EmailTo = EmailAdd;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();
                // The two empty arguments are passed through unchanged; the subject carries the
                // client name in upper case.
                await Utils.SendMail(EmailTo, EmailFrom, "", "", EmailBody, "While Registering As Our Employee In " + ClientName.ToUpper() + ", A Message From Administrative Desk");
            }
            if (MobileNo != "")
            {
                // The SMS is sent independently of the email whenever a mobile number was
                // returned.
                await Utils.SendSMS(MobileNo, "THANKS FOR CHOOSING " + ClientName + ": SAMPLE SOFTWARE COMPANY,  Ethiopia", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Checks the approver and reviewer customer records, each only when its ID is set; the
        /// false flags are passed through as given.
        /// </summary>
        public async Task EmployeePromotionsValidations(EmployeePromotions PT, Utils.CrudAction A)
        {
            if (PT.ApprovedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(PT.NoncorporateApprovedBy, false, false);

            if (PT.ReviewedBy.HasValue)
                await CommonBusinessLogic.ValidateCustomer(PT.NoncorporateReviewedBy, false, false);

        }
        /// <summary>
        /// Emails a promotion summary plus the workflow's processing actions, then sends the same
        /// SMS as the other notifiers.
        /// </summary>
        public async Task EmployeePromotionsWorkflowValidations(EmployeePromotions PT, Utils.CrudAction A, string WorkflowActionName, bool WasUserAdmin)
        {
             string ClientName = Utils.GetClientName();

            string EmailAdd = "";
            string MobileNo = "";
            (EmailAdd, MobileNo) = await Utils.GetEmailSmsAddress(PT._TableName, PT.EntryID, EmailAdd, MobileNo);

            if (EmailAdd != "")
            {
                
                string EmailBody = A == Utils.CrudAction.Create ? "A New Promotion Entry" : A == Utils.CrudAction.Edit ? "A Promotion Entry" : "A Promotion Entry";
                EmailBody += " has been " + Utils.CrudActionName[A] + "<br/>Entry ID: " + PT.EntryID.ToString() + "<br/>";
                if (A == Utils.CrudAction.Create) EmailBody += "Created By: " + PT.CreatedBy.ToString() + "<br/>";
                if (A == Utils.CrudAction.Edit) EmailBody += "Updated By: " + PT.UpdatedBy.ToString() + "<br/>";
                if (A == Utils.CrudAction.Delete) EmailBody += "Deleted By: " + PT.UpdatedBy.ToString() + "<br/>";
                // Requires the employee navigation object to be loaded; the middle name and its
                // trailing space are added only when non-null, giving "First Middle Last" or
                // "First Last".
                EmailBody += "Onboard Employee: " + PT.EmployeeFK.ToString() + " : " + WebUtility.HtmlEncode(PT.EmployeeEmployeeFK.FirstName + " " + (PT.EmployeeEmployeeFK.MiddleName != null ? PT.EmployeeEmployeeFK.MiddleName + " " : "") + PT.EmployeeEmployeeFK.LastName) + "<br/>";
                EmailBody += "From Ledger Account: " + PT.FromGLFK.ToString() + "<br/>";
                EmailBody += "To Ledger Account: " + PT.ToGLFK.ToString() + "<br/>";
                // Dates use day-month-year with dashes, while the reviewed and approved timestamps
                // below also include 24-hour time.
                EmailBody += "Effective Date: " + PT.EffectiveDate.ToString("dd-MM-yyyy") + "<br/>";
                EmailBody += "Notes: " + WebUtility.HtmlEncode(PT.Notes) + "<br/>";
                if (PT.SysRef != null) EmailBody += "Ref: " + WebUtility.HtmlEncode(PT.SysRef) + "<br/>";
                // N0 formats whole numbers with group separators, so 12345 prints as "12,345"
                // under a comma-grouping culture.
                if (PT.FromRankFK.HasValue) EmailBody += "From Rank: " + PT.FromRankFK.Value.ToString("N0") + "<br/>";
                if (PT.ToRankFK.HasValue) EmailBody += "To Rank: " + PT.ToRankFK.Value.ToString("N0") + "<br/>";
                if (PT.ReviewedBy.HasValue) EmailBody += "Reviewed By: " + PT.ReviewedBy.Value.ToString("N0") + "<br/>";
                if (PT.ReviewedOn.HasValue) EmailBody += "Reviewed On: " + PT.ReviewedOn.Value.ToString("dd-MM-yyyy HH:mm:ss") + "<br/>";
                if (PT.ApprovedBy.HasValue) EmailBody += "Approved By: " + PT.ApprovedBy.Value.ToString("N0") + "<br/>";
                if (PT.ApprovedOn.HasValue) EmailBody += "Approved On: " + PT.ApprovedOn.Value.ToString("dd-MM-yyyy HH:mm:ss") + "<br/>";
                if (PT.ChangesCount.HasValue) EmailBody += "Changes Count: " + PT.ChangesCount.Value.ToString("N0") + "<br/>";
                EmailBody += "<br/>";

                // The processing actions are fetched with an empty argument and projected into
                // four columns: action name, user full name, workflow level and reason.
                var PromotionsActions = await DTO.EmployeePromotionsProcessingAction("");

                var paData = from a in PromotionsActions
                            select new {
                                Name = a.AllowedActionsFKName,
                                User = a.NoncorporateNoncorporateFK.FirstName + " " + (a.NoncorporateNoncorporateFK.MiddleName == null ? "" : a.NoncorporateNoncorporateFK.MiddleName + " ") + a.NoncorporateNoncorporateFK.LastName,
                                Level = a.WorkFlowFollowingSequence,
                                Reason = a.Reason
                            };

                // Utils.HtmlTableFromList renders the projected rows inside the given opening and
                // closing table tags.
                EmailBody += Utils.HtmlTableFromList(paData, "<table class='table'>", "</table>");
                // Adds a link that opens the workflow action page in the top frame, so recipients
                // can act on their assigned step.
                EmailBody += " <br/>Please Clear Your Action Assigned For You In Workflow Actions By Navigating To Our [<a target='_top' href='https://erp.sample.example/09791k4EmployeeFeature/EmployeeFeatureWorkflowAction2'>WORKFLOW ACTION</a>] Page";

                string EmailTo = EmailAdd;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, EmailFrom, "", "", EmailBody, "While Registering As Our Employee In " + ClientName.ToUpper() + ", A Message From Administrative Desk");
            }
            if (MobileNo != "")
            {
                await Utils.SendSMS(MobileNo, "THANKS FOR CHOOSING " + ClientName + ": SAMPLE SOFTWARE COMPANY,  Ethiopia", "", "9421", "", "");
            }
        }
        /// <summary>
        /// Like the promotion notifier, but it also adds the queried employee's and the querying
        /// employee's own emails to the recipients.
        /// </summary>
        public async Task EmployeeQueriesWorkflowValidations(EmployeeQueries PT, Utils.CrudAction A, string WorkflowActionName, bool WasUserAdmin)
        {
            string ClientName = Utils.GetClientName();

            string EmailAdd = "";
            string MobileNo = "";
            (EmailAdd, MobileNo) = await Utils.GetEmailSmsAddress(PT._TableName, PT.EntryID, EmailAdd, MobileNo);

            // Both navigation chains must be loaded; a null email address is simply not added.
            string EmpEmail = PT.EmployeeEmployeeQueriedFK.NoncorporateNoncorporateFK.EmailAddress;
            string QueriedByEmail = PT.EmployeeQueriedByFK.NoncorporateNoncorporateFK.EmailAddress;

            // Recipients are joined with "&&"; a lookup result "a@x" plus employee email "b@x"
            // becomes "a@x&&b@x". Contains is a substring test, so an address already present
            // inside another one is not appended again.
            if (EmpEmail != null && !EmailAdd.Contains(EmpEmail))
                EmailAdd += "&&" + EmpEmail;

            if (QueriedByEmail != null && !EmailAdd.Contains(QueriedByEmail))
                EmailAdd += "&&" + QueriedByEmail;

            // Because of the appends above, the email goes out even when the lookup found no
            // address, as long as either employee has one.
            if (EmailAdd != "")
            {
                string EmailBody = A == Utils.CrudAction.Create ? "A New Employee Query" : A == Utils.CrudAction.Edit ? "A Employee Query" : "A Employee Query";
                EmailBody += " has been " + Utils.CrudActionName[A] + "<br/>Entry ID: " + PT.EntryID.ToString() + "<br/>";
                if (A == Utils.CrudAction.Create) EmailBody += "Created By: " + PT.CreatedBy.ToString() + "<br/>";
                if (A == Utils.CrudAction.Edit) EmailBody += "Updated By: " + PT.UpdatedBy.ToString() + "<br/>";
                if (A == Utils.CrudAction.Delete) EmailBody += "Deleted By: " + PT.UpdatedBy.ToString() + "<br/>";
                EmailBody += "Queried Employee: " + WebUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(PT.EmployeeEmployeeQueriedFK)) + "<br/>";
                EmailBody += "Queried By Employee: " + WebUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(PT.EmployeeQueriedByFK)) + "<br/>";
                EmailBody += "Queried On: " + PT.QueriedOn.ToString("dd-MM-yyyy") + "<br/>";
                // The subject text is read from the QueySubject property as named.
                EmailBody += "Subject: " + WebUtility.HtmlEncode(PT.QueySubject) + "<br/>";
                EmailBody += "Queried Notes: " + WebUtility.HtmlEncode(PT.QueryNotes) + "<br/>";
                if (PT.SysRef != null) EmailBody += "Ref: " + WebUtility.HtmlEncode(PT.SysRef) + "<br/>";

                string EmailTo = EmailAdd;
                string EmailFrom = await CommonBusinessLogic.GetUserEmail();
                await Utils.SendMail(EmailTo, EmailFrom, "", "", EmailBody, "While Registering As Our Employee In " + ClientName.ToUpper() + ", A Message From Administrative Desk");
            }
            if (MobileNo != "")
            {
                await Utils.SendSMS(MobileNo, "THANKS FOR CHOOSING " + ClientName + ": SAMPLE SOFTWARE COMPANY,  Ethiopia", "", "9421", "", "");
            }
        }

        /// <summary>
        /// Only the employee linked to the current user may act as the querying employee: if the
        /// user's employee EntryID differs from QueriedByFK, an exception is thrown to the caller.
        /// </summary>
        public async Task EmployeeQueriesValidations(EmployeeQueries PT, Utils.CrudAction A)
        {
            var Employee = await CommonBusinessLogic.GetEmployeeForUser();
            if(Employee.EntryID != PT.QueriedByFK)
            {
                throw new Exception("You cannot send another employee query To " + CommonBusinessLogic.CustomerFullName(Employee));
            }

        }
        /// <summary>
        /// A relative's contact number is validated only when present; a null Contact skips the
        /// check.
        /// </summary>
        public async Task EmployeeRelativesValidations(EmployeeRelatives PT, Utils.CrudAction A)
        {
            if (PT.Contact != null)
            {
                await CommonBusinessLogic.ValidatePersonalPhone(PT.Contact);
            }
        }

    }
}
