/*
 * Sends email and SMS notices when ProcessingAction, Project, ProjectReportCC and ProjectReporting
 * records are created, edited or deleted, and checks Project and ProjectReportCC records before
 * they are saved. The notice overloads share one flow. GetClientName supplies the client label,
 * and GetEmailSmsAddress, keyed by the record's table name and EntryID, returns an email address
 * and an SMS address. If the email address is not empty, an HTML body of "label : value, <br/>"
 * lines is built and sent with SendMail. If the SMS address is not empty, SendSMS sends a short
 * line; each channel is decided on its own.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.Entity;
    using System.Net;
    using System.Threading.Tasks;
    using static ErpWeb.Services.MyCode.Utils;

    public partial class BusinessLogic
    {
        /// <summary>
        /// Builds and sends the ProcessingAction notice; unlike the other record types, this
        /// two-argument overload sends notices rather than running checks.
        /// </summary>
        public async Task CU(ProcessingAction ProcessingAction, CrudAction action)
        {
            // The client name goes upper-cased into the email subject and unchanged into the SMS
            // text.
            var client = GetClientName();

            // Both addresses start empty and are replaced by the tuple that GetEmailSmsAddress
            // returns; an empty result turns off that channel.
            var empTo = "";
            var smsTo = "";
            (empTo, smsTo) = await GetEmailSmsAddress(ProcessingAction._TableName, ProcessingAction.EntryID, empTo, smsTo);

            if (empTo != "")
            {
                var emailBody = "Processing Action ";
                emailBody += "Entry: " + ProcessingAction.EntryID + ", <br/>";
                // Only one of these three lines matches a given action; a Delete reports
                // UpdatedBy, just as an Edit does.
                if (action == CrudAction.Create) emailBody += "Created By     : " + ProcessingAction.CreatedBy + ", <br/>";
                if (action == CrudAction.Edit) emailBody += "Updated By     : " + ProcessingAction.UpdatedBy + ", <br/>";
                if (action == CrudAction.Delete) emailBody += "Deleted By     : " + ProcessingAction.UpdatedBy + ", <br/>";

                // The free-text title is HTML-encoded because the body is sent as HTML, so
                // characters such as '<' or '&' show as text instead of markup.
                emailBody += " Title            : " + WebUtility.HtmlEncode(ProcessingAction.ProcessingActionName) + ", <br/>";

                var emailFrom = empTo;
                // The address from GetEmailSmsAddress is passed as SendMail's first argument and
                // the current user's email as the second.
                var emailTo = await CommonBusinessLogic.GetUserEmail();

                // For a client named "north", the subject reads "Scopes POD | NORTH | Processing
                // Actions".
                await SendMail(emailFrom, emailTo, "", "", emailBody,   "Scopes POD | " + client.ToUpper() + " | Processing Actions", true);

                emailFrom = null;
                emailTo = null;
                emailBody = null;
            }

            // The SMS carries only the record type and client name, with no record details.
            if (smsTo != "")
            {
                await SendSMS(smsTo, "Processing Action | " + client, "", "", "");
            }
        }

        /// <summary>
        /// Checks a Project before it is saved: both target dates and the client must be set, or a
        /// plain Exception with a message is thrown and no later check runs.
        /// </summary>
        public async Task CU(Project Project, CrudAction action)
        {
            // These checks run in order, so a record missing several fields reports only the first
            // one missing.
            if (!Project.TargetStartDate.HasValue)
                throw new Exception("Project target start date not found.");

            if (!Project.TargetCompletionDate.HasValue)
                throw new Exception("Project target completion date not found.");

            if (!Project.Client.HasValue)
                throw new Exception("Client not found.");

            // The client check runs only after the guard above has passed.
            if (Project.Client.HasValue)
                await CommonBusinessLogic.ValidateCustomer(Project.CustomerClient);

            // The team lead is checked with the two false flags on every call, once the earlier
            // checks pass.
            await CommonBusinessLogic.ValidateCustomer(Project.NoncorporateTeamLeadFK, false, false);
        }

        /// <summary>
        /// Builds and sends the Project notice; optional fields add a line only when they have a
        /// value, so the body's length changes from record to record.
        /// </summary>
        public async Task CU(Project Project, CrudAction action, string remarks, bool IsFirstSave)
        {
            var client = GetClientName();

            var empTo = "";
            var smsTo = "";
            (empTo, smsTo) = await GetEmailSmsAddress(Project._TableName, Project.EntryID, empTo, smsTo);

            if (empTo != "")
            {
                var emailBody = "Project ";
                emailBody += "Entry: " + Project.EntryID + ", <br/>";
                if (action == CrudAction.Create) emailBody += "Created By     : " + Project.CreatedBy + ", <br/>";
                if (action == CrudAction.Edit) emailBody += "Updated By     : " + Project.UpdatedBy + ", <br/>";
                if (action == CrudAction.Delete) emailBody += "Deleted By     : " + Project.UpdatedBy + ", <br/>";

                emailBody += "Project Name     : " + WebUtility.HtmlEncode(Project.ProjectName) + ", <br/>";
                // "N0" prints a whole number with the culture's group separators and no decimals,
                // so 12345 becomes "12,345" under an English culture.
                if (Project.ParentFK.HasValue) emailBody += " Parent Title    : " + Project.ParentFK.Value.ToString("N0") + ", <br/>";
                // "dMMMyy" gives the day without a leading zero, the abbreviated month name and a
                // two-digit year, with no separators between them.
                if (Project.TargetStartDate.HasValue) emailBody += " Target S Date  : " + Project.TargetStartDate.Value.ToString("dMMMyy") + ", <br/>";
                if (Project.TargetCompletionDate.HasValue) emailBody += " Target C Date  : " + Project.TargetCompletionDate.Value.ToString("dMMMyy") + ", <br/>";
                if (Project.ActualStartDate.HasValue) emailBody += " Actual S Date : " + Project.ActualStartDate.Value.ToString("dMMMyy") + ", <br/>";
                if (Project.ActualCompletionDate.HasValue) emailBody += " Actual C Date : " + Project.ActualCompletionDate.Value.ToString("dMMMyy") + ", <br/>";
                emailBody += " Team Lead       : " + Project.TeamLeadFK.ToString() + ", <br/>";
                // Notes and SysRef are left out when null but are still printed when they are
                // empty strings.
                if (Project.Notes != null) emailBody += " Notes          : " + WebUtility.HtmlEncode(Project.Notes) + ", <br/>";
                if (Project.SysRef != null) emailBody += " Sys. Ref        : " + WebUtility.HtmlEncode(Project.SysRef) + ", <br/>";
                // The client's full name is looked up through CustomerFullName and HTML-encoded,
                // because it is free text.
                if (Project.Client.HasValue) emailBody += " Client         : " + WebUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(Project.CustomerClient)) + ", <br/>";
                if (Project.DepartmentFK.HasValue) emailBody += " Department     : " + Project.DepartmentFK.Value.ToString("N0") + ", <br/>";
                if (Project.BillingFrequencyFK.HasValue) emailBody += " Billing Frequency: " + Project.BillingFrequencyFK.Value.ToString("N0") + ", <br/>";

                var emailFrom = empTo;
                var emailTo = await CommonBusinessLogic.GetUserEmail();

                await SendMail(emailFrom, emailTo, "", "", emailBody,  "Scopes POD | " + client.ToUpper() + " | Project", true);

                emailFrom = null;
                emailTo = null;
                emailBody = null;
            }

            if (smsTo != "")
            {
                await SendSMS(smsTo, "Project | " + client, "", "", "");
            }
        }

        /// <summary>
        /// Checks the report recipient of a ProjectReportCC before it is saved, with the same two
        /// false flags used for the project team lead.
        /// </summary>
        public async Task CU(ProjectReportCC ProjectReportCC, CrudAction action)
        {
            await CommonBusinessLogic.ValidateCustomer(ProjectReportCC.NoncorporateReportTo, false, false);
        }

        /// <summary>
        /// Builds and sends the ProjectReportCC notice, with the same address lookup and channel
        /// rules as the other notices.
        /// </summary>
        public async Task CU(ProjectReportCC ProjectReportCC, CrudAction action, string remarks, bool IsFirstSave)
        {
            var client = GetClientName();

            var empTo = "";
            var smsTo = "";
            (empTo, smsTo) = await GetEmailSmsAddress(ProjectReportCC._TableName, ProjectReportCC.EntryID, empTo, smsTo);

            if (empTo != "")
            {
                var emailBody = "Project Report CC ";
                emailBody += "Entry: " + ProjectReportCC.EntryID + ", <br/>";
                if (action == CrudAction.Create) emailBody += "Created By     : " + ProjectReportCC.CreatedBy + ", <br/>";
                if (action == CrudAction.Edit) emailBody += "Updated By     : " + ProjectReportCC.UpdatedBy + ", <br/>";
                if (action == CrudAction.Delete) emailBody += "Deleted By     : " + ProjectReportCC.UpdatedBy + ", <br/>";

                // The project, frequency and recipient values are printed as raw ToString output,
                // with no lookup of names.
                emailBody += " ProjectFK       : " + ProjectReportCC.ProjectFK.ToString() + ", <br/>";
                emailBody += " ReportingFrequencyFK       : " + ProjectReportCC.ReportingFrequencyFK.ToString() + ", <br/>";
                emailBody += " ReportTo        : " + ProjectReportCC.ReportTo.ToString() + ", <br/>";
                if (ProjectReportCC.SysRef != null) emailBody += " Sys. Ref        : " + WebUtility.HtmlEncode(ProjectReportCC.SysRef) + ", <br/>";

                var emailFrom = empTo;
                var emailTo = await CommonBusinessLogic.GetUserEmail();

                await SendMail(emailFrom, emailTo, "", "", emailBody,  "Scopes POD | " + client.ToUpper() + " | Project Report CC", true);

                emailFrom = null;
                emailTo = null;
                emailBody = null;
            }

            if (smsTo != "")
            {
                await SendSMS(smsTo, "Project Report CC | " + client, "", "", "");
            }
        }

        public async Task CU(ProjectReporting ProjectReporting, CrudAction action) { }

        /// <summary>
        /// Builds and sends the ProjectReporting notice; unlike the other notices, it names the
        /// action in the subject and SMS and adds attachments and remarks to the body.
        /// </summary>
        public async Task CU(ProjectReporting ProjectReporting, CrudAction action, string remarks, bool IsFirstSave)
        {
            var client = GetClientName();

            var empTo = "";
            var smsTo = "";
            (empTo, smsTo) = await GetEmailSmsAddress(ProjectReporting._TableName, ProjectReporting.EntryID, empTo, smsTo);

            if (empTo != "")
            {
                // Create maps to "Created", Edit maps to "Updated", and every other action,
                // including Delete, maps to "Deleted".
                var actionName = action == CrudAction.Create ? "Created" : action == CrudAction.Edit ? "Updated" : "Deleted";
                var emailBody = "Project Reporting Entry: " + ProjectReporting.EntryID + ", <br/>";
                if (action == CrudAction.Create) emailBody += "Created By     : " + ProjectReporting.CreatedBy + ", <br/>";
                if (action == CrudAction.Edit) emailBody += "Updated By     : " + ProjectReporting.UpdatedBy + ", <br/>";
                if (action == CrudAction.Delete) emailBody += "Deleted By     : " + ProjectReporting.UpdatedBy + ", <br/>";

                emailBody += " ProjectReportCCFK  : " + ProjectReporting.ProjectReportCCFK.ToString() + ", <br/>";
                if (ProjectReporting.ReportDate.HasValue) emailBody += " Report Date       : " + ProjectReporting.ReportDate.Value.ToString("dMMMyy") + ", <br/>";
                emailBody += " ReportingFrequncy  : " + ProjectReporting.ReportingFrequncy.ToString() + ", <br/>";
                if (ProjectReporting.SysRef != null) emailBody += " Sys. Ref        : " + WebUtility.HtmlEncode(ProjectReporting.SysRef) + ", <br/>";

                // The attachment collection is summarised only when it is present;
                // GetCollectionAttachments turns it into a single string.
                if (ProjectReporting.ProjectReportingAttachment != null)
                {
                    var attachments = await ErpWeb.Services.MyCode.Utils.GetCollectionAttachments(ProjectReporting.ProjectReportingAttachment);
                    // An empty summary adds nothing, so no empty "Attachments" line appears.
                    emailBody += attachments != "" ? " Attachments    : " + attachments + ", <br/>" : "";
                }

                // Remarks are set apart by two line breaks and HTML-encoded; a null remark leaves
                // the section out.
                if (remarks != null) emailBody += "<br/><br/>Remarks  : " + WebUtility.HtmlEncode(remarks) + ", <br/>";

                var emailFrom = empTo;
                var emailTo = await CommonBusinessLogic.GetUserEmail();

                // The action word follows "Scopes POD" directly, so an Edit for client "north"
                // gives "Scopes POD Updated | NORTH | Project Reporting".
                await SendMail(emailFrom, emailTo, "", "", emailBody, "Scopes POD " + actionName + " | " + client.ToUpper() + " | Project Reporting", true);

                emailFrom = null;
                emailTo = null;
                emailBody = null;
            }

            if (smsTo != "")
            {
                // action.ToString() gives the enum member's name, so the SMS says "Edit" where the
                // email subject says "Updated".
                await SendSMS(smsTo, "Project Reporting " + action.ToString() + " | " + client, "", "", "");
            }
        }
    }
}
