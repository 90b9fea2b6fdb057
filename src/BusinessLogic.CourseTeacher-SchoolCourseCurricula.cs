/*
 * Builds and sends change notifications for four kinds of records: course-teacher assignments,
 * employee query responses, query sanctions and course curricula. Each Email method asks
 * Utils.GetEmailSmsAddress for the addresses tied to the record's table and entry. If an email
 * address comes back, the method concatenates an HTML body of labelled fields and mails it, with
 * the current user's address as the other party. Separately, if a phone number comes back, it
 * sends a short fixed SMS. The methods share no state beyond the static helpers they call, and the
 * Process methods have empty bodies.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Sends the notification for a CourseTeacher record after a create, edit or delete. Email
        /// and SMS are decided separately, so a record with only a phone number still gets the SMS,
        /// and one with neither gets nothing.
        /// </summary>
        private async Task EmailCourseTeacher(CourseTeacher curEntity, CrudAction crudAction)
        {
            string RealClientName, toEmailAddress, toPhone;
            String emailBody, toemailCC, fromEmailAddress;

            RealClientName = Utils.GetClientName();


            // Both outputs start empty so the checks below can compare against an empty string.
            // The lookup receives these values and its returned pair replaces them.
            toEmailAddress = "";
            toPhone = "";
            (toEmailAddress, toPhone) = await Utils.GetEmailSmsAddress(curEntity._TableName, curEntity.EntryID, toEmailAddress, toPhone);


            // Only a non-empty address triggers the email. The body is built by string
            // concatenation, and each field opens with a </br> break and closes with a "|" marker.
            if (toEmailAddress != "")
            {
                emailBody = "Updated Course Teacher Status";

                emailBody = emailBody + "</br> Entry Number: " + curEntity.EntryID.ToString() + "|";

                // At most one of the three action lines is added, and any other action value adds
                // none. A delete reports the UpdatedBy value under the Deleted By label.
                if (crudAction == CrudAction.Create)
                    emailBody = emailBody + "</br> Created By: " + curEntity.CreatedBy.ToString() + "|";

                if (crudAction == CrudAction.Edit)
                    emailBody = emailBody + "</br> Updated By: " + curEntity.UpdatedBy.ToString() + "|";

                if (crudAction == CrudAction.Delete)
                    emailBody = emailBody + "</br> Deleted By: " + curEntity.UpdatedBy.ToString() + "|";

                emailBody = emailBody + "</br> SchoolCourseFK: " + curEntity.SchoolCourseFK.ToString() + "|";
                emailBody = emailBody + "</br> TeacherFK: " + curEntity.TeacherFK.ToString() + "|";

                // DateStarted is always printed as day, abbreviated month and four-digit year.
                // DateStopped is nullable and is listed only once it has a value.
                emailBody = emailBody + "</br> DateStarted: " + curEntity.DateStarted.ToString("d MMM, yyyy") + "|";
                if (curEntity.DateStopped != null)
                    emailBody = emailBody + "</br> DateStopped: " + curEntity.DateStopped.Value.ToString("d MMM, yyyy") + "|";
                // Free-text values such as SysRef are HTML-encoded because the body is markup.
                // Identifiers and formatted dates are appended as they are.
                if (curEntity.SysRef != null) emailBody = emailBody + "</br> SysRef: " + HttpUtility.HtmlEncode(curEntity.SysRef) + "|";

                // Despite the variable names, the looked-up address list goes in SendMail's first
                // argument and the current user's email in its second. Every sibling method passes
                // them in the same positions.
                fromEmailAddress = toEmailAddress;
                var iemail = await CommonBusinessLogic.GetUserEmail();
                toemailCC = iemail;

                await Utils.SendMail(fromEmailAddress, toemailCC, "",
                    "", emailBody, "CRUD Action: " + RealClientName.ToUpper() + " SCHOOL ERP", true, "");

                fromEmailAddress = null;
                toemailCC = null;
                emailBody = null;
            }

            if (toPhone != "")
            {
                // The SMS text is fixed and carries no record details. It uses the client name as
                // returned, not upper-cased as in the email subject.
                await Utils.SendSMS(toPhone, "CRUD Action: " + RealClientName + " ERP Course Teacher " +
                    " updated. Pls view on control panel", "", "", "", "");

            }
        }

        private async Task ProcessEmployeeQueryResponse(EmployeeQueryResponse curEntity, CrudAction crudAction)
        {
        } 


        /// <summary>
        /// Notifies about a response to an employee query. Unlike the other methods it follows
        /// EmployeeQueriesEmployeeQueriesFK and the employee entities reached from it, so those
        /// must be loaded and non-null or the dereferences throw.
        /// </summary>
        private async Task EmailEmployeeQueryResponse(EmployeeQueryResponse curEntity, CrudAction crudAction, string pwd, bool parentEmail)
        {
            string RealClientName, toEmailAddress, toPhone;
            String emailBody, toemailCC, fromEmailAddress;

            RealClientName = Utils.GetClientName();


            toEmailAddress = "";
            toPhone = "";
            (toEmailAddress, toPhone) = await Utils.GetEmailSmsAddress(curEntity._TableName, curEntity.EntryID, toEmailAddress, toPhone);


            if (toEmailAddress != "")
            {
                emailBody = "Employee Queries";

                emailBody = emailBody + "</br> Entry Number: " + curEntity.EntryID.ToString() + "|";

                if (crudAction == CrudAction.Create)
                    emailBody = emailBody + "</br> Created By: " + curEntity.CreatedBy.ToString() + "|";

                if (crudAction == CrudAction.Edit)
                    emailBody = emailBody + "</br> Updated By: " + curEntity.UpdatedBy.ToString() + "|";

                if (crudAction == CrudAction.Delete)
                    emailBody = emailBody + "</br> Deleted By: " + curEntity.UpdatedBy.ToString() + "|";

                // The query number comes from the foreign key value itself. The names, subject and
                // date below come from the loaded query entity.
                emailBody = emailBody + "</br> Employee Query No.: " + curEntity.EmployeeQueriesFK.ToString() + "|";
                var query = curEntity.EmployeeQueriesEmployeeQueriesFK;
                emailBody = emailBody + "</br> Employee Queried: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(query.EmployeeEmployeeQueriedFK)) + "|";

                // The queried employee's own address is appended to the recipient list. The check
                // is a case-insensitive substring test on the whole list: a list "A" with employee
                // address "B" becomes "A,B", while a list already containing B in any letter case
                // stays unchanged. An empty or null employee address adds nothing.
                fromEmailAddress = query.EmployeeEmployeeQueriedFK.NoncorporateNoncorporateFK.EmailAddress;
                if (!string.IsNullOrEmpty(fromEmailAddress) && !toEmailAddress.ToLower().Contains(fromEmailAddress.ToLower()))
                    toEmailAddress = toEmailAddress + "," + fromEmailAddress;

                emailBody = emailBody + "</br> Queried By: " + HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(query.EmployeeQueriedByFK)) + "|";
                emailBody = emailBody + "</br> Query Subject: " + HttpUtility.HtmlEncode(query.QueySubject) + "|";
                // QueriedOn is concatenated using its default ToString, unlike ResponseDate, which
                // uses the "d MMM, yyyy" pattern.
                emailBody = emailBody + "</br> Queried On: " + query.QueriedOn + "|";
                if (curEntity.EmployeeResponse != null) emailBody = emailBody + "</br> Employee Response: " + HttpUtility.HtmlEncode(curEntity.EmployeeResponse) + "|";
                if (curEntity.ResponseDate != null) emailBody = emailBody + "</br> Response Date: " + curEntity.ResponseDate.Value.ToString("d MMM, yyyy") + "|";


                // The HOD, HR and MD note fields, like the response text above, are listed only
                // when non-null and are HTML-encoded.
                if (curEntity.HODNotes != null) emailBody = emailBody + "</br> HOD Notes: " + HttpUtility.HtmlEncode(curEntity.HODNotes) + "|";

                if (curEntity.HRNotes != null) emailBody = emailBody + "</br> HR Notes: " + HttpUtility.HtmlEncode(curEntity.HRNotes) + "|";

                if (curEntity.MDNotes != null) emailBody = emailBody + "</br> MD Notes: " + HttpUtility.HtmlEncode(curEntity.MDNotes) + "|";

                if (curEntity.SysRef != null) emailBody = emailBody + "</br> SysRef: " + HttpUtility.HtmlEncode(curEntity.SysRef) + "|";

                // The recipient list, which may now include the queried employee, is passed first
                // and the current user's email second. This matches the other methods despite the
                // variable names.
                toemailCC = toEmailAddress;
                var iemail = await CommonBusinessLogic.GetUserEmail();
                fromEmailAddress = iemail;

                await Utils.SendMail(toemailCC, fromEmailAddress, "",
                    "", emailBody, "CRUD Action: " + RealClientName.ToUpper() + " SCHOOL ERP Employee Queries", true, "");

                toemailCC = null;
                fromEmailAddress = null;
                emailBody = null;
                query = null;
                fromEmailAddress = null;

            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "CRUD Action: " + RealClientName + " ERP Employee Queries" +
                    " updated. Pls view on control panel", "", "", "", "");

            }
        }

        private async Task ProcessEmployeeQuerySanction(EmployeeQuerySanction curEntity, CrudAction crudAction)
        {
        }
        
        /// <summary>
        /// Notifies about a sanction on an employee query. Only the entry details and query number
        /// are always present, and every sanction field below is optional.
        /// </summary>
        private async Task EmailEmployeeQuerySanction(EmployeeQuerySanction curEntity, CrudAction crudAction, string pwd, bool parentEmail)
        {
            string RealClientName, toEmailAddress, toPhone;
            String emailBody, toemailCC, fromEmailAddress;

            RealClientName = Utils.GetClientName();


            toEmailAddress = "";
            toPhone = "";
            (toEmailAddress, toPhone) = await Utils.GetEmailSmsAddress(curEntity._TableName, curEntity.EntryID, toEmailAddress, toPhone);


            if (toEmailAddress != "")
            {
                emailBody = "Employee Queries Sanction";

                emailBody = emailBody + "</br> Entry Number: " + curEntity.EntryID + "|";

                if (crudAction == CrudAction.Create)
                    emailBody = emailBody + "</br> Created By: " + curEntity.CreatedBy.ToString() + "|";

                if (crudAction == CrudAction.Edit)
                    emailBody = emailBody + "</br> Updated By: " + curEntity.UpdatedBy.ToString() + "|";

                if (crudAction == CrudAction.Delete)
                    emailBody = emailBody + "</br> Deleted By: " + curEntity.UpdatedBy.ToString() + "|";

                emailBody = emailBody + "</br> Employee Query No.: " + curEntity.EmployeeQueriesFK.ToString() + "|";
                // Termination, suspension and the two pay percentages appear only when they have
                // values. Each is formatted with the "N" standard format specifier.
                if(curEntity.EmployeeTerminatedFK != null)
                    emailBody = emailBody + "</br> Terminated From Service: " + curEntity.EmployeeTerminatedFK.Value.ToString("N") + "|";

                if (curEntity.EmployeeSuspendedFK != null)
                    emailBody = emailBody + "</br> Suspended From Service: " + curEntity.EmployeeSuspendedFK.Value.ToString("N") + "|";

                if (curEntity.PayDeductionPercent != null)
                    emailBody = emailBody + "</br> Deducted Percent: " + curEntity.PayDeductionPercent.Value.ToString("N") + "|";

                if (curEntity.PayBalancePercent != null)
                    emailBody = emailBody + "</br> Balance Percent: " + curEntity.PayBalancePercent.Value.ToString("N") + "|";

                if (curEntity.SysRef != null) emailBody = emailBody + "</br> SysRef: " + HttpUtility.HtmlEncode(curEntity.SysRef) + "|";

                fromEmailAddress = toEmailAddress;
                var iemail = await CommonBusinessLogic.GetUserEmail();
                toemailCC = iemail;

                await Utils.SendMail(fromEmailAddress, toemailCC, "",
                    "", emailBody, "CRUD Action: " + RealClientName.ToUpper() + " SCHOOL ERP Employee Queries Sanction", true, "");

                fromEmailAddress = null;
                toemailCC = null;
                emailBody = null;
            }

            if (toPhone != "")
            {
                await Utils.SendSMS(toPhone, "CRUD Action: " + RealClientName + " ERP Employee Queries Sanction" +
                    " updated. Pls view on control panel", "", "", "", "");

            }
        }
     
        private async Task ProcessSchoolCourseCurricula(SchoolCourseCurricula curEntity, CrudAction crudAction)
        {
        }
        
        /// <summary>
        /// Notifies about a curriculum entry of a school course, listing its course key and
        /// subject.
        /// </summary>
        private async Task EmailSchoolCourseCurricula(SchoolCourseCurricula curEntity, CrudAction crudAction, string pwd, bool parentEmail)
        {
            string RealClientName, toEmailAddress, toPhone;
            String emailBody, toemailCC, fromEmailAddress;

            RealClientName = Utils.GetClientName();


            toEmailAddress = "";
            toPhone = "";
            (toEmailAddress, toPhone) = await Utils.GetEmailSmsAddress(curEntity._TableName, curEntity.EntryID, toEmailAddress, toPhone);


            if (toEmailAddress != "")
            {
                emailBody = "Updated Course Curricula Status";

                emailBody = emailBody + "</br> Entry Number: " + curEntity.EntryID.ToString() + "|";

                if (crudAction == CrudAction.Create)
                    emailBody = emailBody + "</br> Created By: " + curEntity.CreatedBy.ToString() + "|";

                if (crudAction == CrudAction.Edit)
                    emailBody = emailBody + "</br> Updated By: " + curEntity.UpdatedBy.ToString() + "|";

                if (crudAction == CrudAction.Delete)
                    emailBody = emailBody + "</br> Deleted By: " + curEntity.UpdatedBy.ToString() + "|";

                emailBody = emailBody + "</br> SchoolCourseFK: " + curEntity.SchoolCourseFK.ToString() + "|";
                // Subject is always listed and HTML-encoded. SysRef, below, is added only when
                // non-null.
                emailBody = emailBody + "</br> Subject: " + HttpUtility.HtmlEncode(curEntity.Subject) + "|";

                if (curEntity.SysRef != null) emailBody = emailBody + "</br> SysRef: " + HttpUtility.HtmlEncode(curEntity.SysRef) + "|";

                fromEmailAddress = toEmailAddress;
                var iemail = await CommonBusinessLogic.GetUserEmail();
                toemailCC = iemail;

                await Utils.SendMail(fromEmailAddress, toemailCC, "",
                    "", emailBody, "CRUD Action: " + RealClientName.ToUpper() + " SCHOOL ERP", true, "");

                fromEmailAddress = null;
                toemailCC = null;
                emailBody = null;
            }

            if (toPhone != "")
            {
                // As in the other methods, the SMS goes out whenever a phone number exists,
                // whether or not an email was sent.
                await Utils.SendSMS(toPhone, "CRUD Action: " + RealClientName + " ERP Course Curricula" +
                    " updated. Pls view on control panel", "", "", "", "");

            }
        }
    }
}
