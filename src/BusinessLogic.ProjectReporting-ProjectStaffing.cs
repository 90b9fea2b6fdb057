using A;
using ErpWeb.Services;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        public static async Task NotifyAfterPost(ProjectReporting ProjectReporting, Utils.CrudAction action, string comment, bool includePermitDesigners)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ProjectReporting._TableName, ProjectReporting.EntryID, emailAddress, smsAddress);

            // E-mail and SMS are decided separately, so either can go out without the other.
            if (emailAddress != "")
            {
                string body = OTWB.B(3731383);
                body = body + OTWB.B(2951020) + ProjectReporting.EntryID.ToString() + OTWB.B(1490130);
                // Only one actor line appears, depending on the action. A delete reports
                // UpdatedBy, not CreatedBy.
                if (action == Utils.CrudAction.Create) body = body + OTWB.B(2951041) + ProjectReporting.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + OTWB.B(2951066) + ProjectReporting.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + OTWB.B(2951089) + ProjectReporting.UpdatedBy.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(3518556) + ProjectReporting.ProjectStaffingFK.ToString() + OTWB.B(1490130);
                if (ProjectReporting.ActionCount.HasValue) body = body + OTWB.B(3277417) + ProjectReporting.ActionCount.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);
                // Free text is HTML-encoded before it goes into the body. Numbers and dates are
                // formatted here and added as they are.
                body = body + OTWB.B(3277446) + HttpUtility.HtmlEncode(ProjectReporting.ActionTaken) + OTWB.B(1490130);
                if (ProjectReporting.DateActionCompleted.HasValue) body = body + OTWB.B(3277475) + ProjectReporting.DateActionCompleted.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                if (ProjectReporting.NextActionDate.HasValue) body = body + OTWB.B(3277570) + ProjectReporting.NextActionDate.Value.ToString(OTWB.B(2954571)) + OTWB.B(1490130);
                // Optional text fields are added only when non-null, so an empty string still adds
                // a line.
                if (ProjectReporting.SysRef != null) body = body + OTWB.B(2951187) + HttpUtility.HtmlEncode(ProjectReporting.SysRef) + OTWB.B(1490130);
                if (ProjectReporting.DocumentationUrl != null) body = body + OTWB.B(3731531) + HttpUtility.HtmlEncode(ProjectReporting.DocumentationUrl) + OTWB.B(1490130);
                if (ProjectReporting.MenuName != null) body = body + OTWB.B(3327274) + HttpUtility.HtmlEncode(ProjectReporting.MenuName) + OTWB.B(1490130);
                if (ProjectReporting.ControllerName != null) body = body + OTWB.B(3399706) + HttpUtility.HtmlEncode(ProjectReporting.ControllerName) + OTWB.B(1490130);
                if (ProjectReporting.ViewName != null) body = body + OTWB.B(3731570) + HttpUtility.HtmlEncode(ProjectReporting.ViewName) + OTWB.B(1490130);
                if (ProjectReporting.MinutesUsed.HasValue) body = body + OTWB.B(3731593) + ProjectReporting.MinutesUsed.Value.ToString(OTWB.B(1485974)) + OTWB.B(1490130);

                ICollection<ProjectReportingAttachment> attachments = await ProjectReporting.ProjectReportingAttachmentProjectReportingFKs(OTWB.B(2954852));
                // Links are added only when the report has attachments, its folder exists and each
                // file is present on disk. Otherwise the mail goes out without links.
                if (attachments.Any())
                {
                    string folderPath = HttpContext.Current.Server.MapPath(OTWB.B(3731622) + clientName + OTWB.B(9524) + ProjectReporting.EntryID.ToString());
                    if (Directory.Exists(folderPath))
                    {
                        body += OTWB.B(2954964);
                        string rootPath = HttpContext.Current.Server.MapPath(OTWB.B(2955067));
                        string baseUrl = HttpContext.Current.Request.Url.Scheme + OTWB.B(11893) + HttpContext.Current.Request.Url.Authority + OTWB.B(9524);
                        // Swaps the mapped root path for the current request's scheme and
                        // authority, so links point at the host that served this request.
                        string folderUrl = folderPath.Replace(rootPath, baseUrl).Replace(OTWB.B(7656), OTWB.B(9524));
                        foreach (ProjectReportingAttachment attachment in await ProjectReporting.ProjectReportingAttachmentProjectReportingFKs(OTWB.B(2954852)))
                        {
                            // Null entries and files missing from the folder are skipped without
                            // error.
                            if (attachment != null && File.Exists(Path.Combine(folderPath, attachment.Filename)))
                            {
                                // The file name is URL-encoded so spaces and reserved characters
                                // still form a valid link.
                                string fileUrl = folderUrl + OTWB.B(9524) + HttpUtility.UrlEncode(attachment.Filename).Replace(OTWB.B(7514), OTWB.B(2955070));
                                body = body + OTWB.B(2955077) + fileUrl + OTWB.B(2955096) + fileUrl + OTWB.B(2955101);
                            }
                        }
                    }
                }

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3731723), true, "");
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, OTWB.B(3731758) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        #if REPEAT // built in BusinessLogic.Project-SalesTaxPayment.cs
        public static async Task ValidateBeforePost(ProjectReportingAttachment ProjectReportingAttachment, Utils.CrudAction action)
        {
        }
        #endif

        public static async Task NotifyAfterPost(ProjectReportingAttachment ProjectReportingAttachment, Utils.CrudAction action, string comment, bool includePermitDesigners)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ProjectReportingAttachment._TableName, ProjectReportingAttachment.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                // Attachment changes are mailed through the parent report's notice, and only when
                // the attachment is linked to one. That call looks up the parent's own addresses
                // and may send its own SMS as well as the one below.
                if (ProjectReportingAttachment.ProjectReportingFK > 0)
                {
                    await NotifyAfterPost(ProjectReportingAttachment.ProjectReportingProjectReportingFK, action, comment, includePermitDesigners);
                }
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, OTWB.B(3731845) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        #if REPEAT // built in BusinessLogic.Project-SalesTaxPayment.cs
        public static async Task ValidateBeforePost(ProjectReportingAttachmentType ProjectReportingAttachmentType, Utils.CrudAction action)
        {
        }
        #endif

        public static async Task NotifyAfterPost(ProjectReportingAttachmentType ProjectReportingAttachmentType, Utils.CrudAction action, string comment, bool includePermitDesigners)
        {
            string clientName = Utils.GetClientName();
            string emailAddress = "";
            string smsAddress = "";
            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(ProjectReportingAttachmentType._TableName, ProjectReportingAttachmentType.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string body = OTWB.B(3731954);
                body = body + OTWB.B(2951020) + ProjectReportingAttachmentType.EntryID.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Create) body = body + OTWB.B(2951041) + ProjectReportingAttachmentType.CreatedBy.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Edit) body = body + OTWB.B(2951066) + ProjectReportingAttachmentType.UpdatedBy.ToString() + OTWB.B(1490130);
                if (action == Utils.CrudAction.Delete) body = body + OTWB.B(2951089) + ProjectReportingAttachmentType.UpdatedBy.ToString() + OTWB.B(1490130);
                body = body + OTWB.B(3732134) + HttpUtility.HtmlEncode(ProjectReportingAttachmentType.ProjectReportingAttachmentTypeName) + OTWB.B(1490130);
                // IsRequired is written as bool.ToString, giving "True" or "False".
                body = body + OTWB.B(2955534) + ProjectReportingAttachmentType.IsRequired.ToString() + OTWB.B(1490130);

                await Utils.SendMail(emailAddress, await CommonBusinessLogic.GetUserEmail(), "", "", body, OTWB.B(1490557) + clientName.ToUpper() + OTWB.B(3732215), true, "");
            }

            if (smsAddress != "")
            {
                await Utils.SendSMS(smsAddress, OTWB.B(3732278) + clientName + OTWB.B(2951288), "", OTWB.B(9421), "", "");
            }
        }

        /// <summary>
        /// Rules for saving a staff assignment, checked in order; the first failure throws, so the
        /// user sees only the earliest broken rule. A target completion date is always required,
        /// while the report and tester checks apply only once an actual completion date is set.
        /// </summary>
        public static async Task ValidateBeforePost(ProjectStaffing ProjectStaffing, Utils.CrudAction action)
        {
            if (!ProjectStaffing.TargetCompletionDate.HasValue)
            {
                throw new Exception(OTWB.B(3730727));
            }

            await CommonBusinessLogic.ValidateCustomer(ProjectStaffing.NoncorporateAssignedPersonFK, false, false);
            if (ProjectStaffing.TestedBy.HasValue)
            {
                // The tester is validated only when one is set. Leaving it empty is allowed until
                // the assignment is completed.
                await CommonBusinessLogic.ValidateCustomer(ProjectStaffing.NoncorporateTestedBy, false, false);
            }

            // Completing an assignment requires at least one progress report, then at least one
            // report matching the second filter, then a tester. Reports are checked first, so a
            // missing tester is reported only after both report checks pass.
            if (ProjectStaffing.ActualCompletionDate.HasValue)
            {
                ICollection<ProjectReporting> reports = await ProjectStaffing.ProjectReportingProjectStaffingFKs(OTWB.B(3264968));
                if (!reports.Any())
                {
                    throw new Exception(OTWB.B(3732397));
                }

                ICollection<ProjectReporting> filteredReports = await ProjectStaffing.ProjectReportingProjectStaffingFKs(OTWB.B(3732547));
                if (!filteredReports.Any())
                {
                    throw new Exception(OTWB.B(3732636));
                }

                if (!ProjectStaffing.TestedBy.HasValue)
                {
                    throw new Exception(OTWB.B(3732834));
                }
            }
        }
    }
}
