/*
 * Three async handlers each build an HTML notification about a changed record and send it by email
 * and SMS. Each one asks GetEmailSmsAddress for the addresses tied to the record's table and entry
 * id. If an email address comes back, it appends div elements holding the record's fields,
 * HTML-encoding the text values, and passes the result to SendMail. If an SMS address comes back,
 * it sends a short text naming the client. The job applicant and leave schedule handlers also add
 * links to files in a per-client, per-entry folder under ~/Im/fs and copy the current user's
 * email, so they need HttpContext.Current and must run inside a web request.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.IO;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
using static ErpWeb.Services.Models.CommonBusinessLogic;


namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies about a job applicant change: fields, then attachment links, then email to the
        /// configured address with the current user in CC, then an optional SMS.
        /// </summary>
        async Task JobApplicantGenericPiplelineActions(JobApplicant entity, Utils.CrudAction crudAction)
        {
            var clientName = Utils.GetClientName();
            var emailAddress = "";
            var smsAddress = "";

            (emailAddress, smsAddress) = await Utils.GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);


            // An empty email address means no email is set up for this record, so no body is
            // built; the SMS step below still runs on its own.
            if (emailAddress != "")
            {
                // t collects the whole HTML body by appending strings; text fields go through
                // HtmlEncode, while numbers and dates are formatted directly.
                string t = $"<div>";


                t += $"<div>EntryID: {entity.EntryID}</div>";
                // At most one author line is written: Create shows CreatedBy, Edit and Delete both
                // show UpdatedBy, and any other action shows none.
                if (crudAction == Utils.CrudAction.Create) t += $"<div>CreatedBy: {HttpUtility.HtmlEncode(entity.CreatedBy)}</div>";
                if (crudAction == Utils.CrudAction.Edit) t += $"<div>UpdatedBy: {HttpUtility.HtmlEncode(entity.UpdatedBy)}</div>";
                if (crudAction == Utils.CrudAction.Delete) t += $"<div>UpdatedBy: {HttpUtility.HtmlEncode(entity.UpdatedBy)}</div>";
                t += $"<div>ApplicantFullName: {HttpUtility.HtmlEncode(entity.ApplicantFullName)}</div>";
                t += $"<div>FirstName: {HttpUtility.HtmlEncode(entity.FirstName)}</div>";
                t += $"<div>LastName: {HttpUtility.HtmlEncode(entity.LastName)}</div>";

                // Nullable keys are written only when set; "N0" adds group separators and no
                // decimals, so 1234 shows as "1,234" under a culture that groups with commas.
                if (entity.TitleFK != null)
                    t += $"<div>TitleFK: {entity.TitleFK.Value.ToString("N0")}</div>";

                // BirthDate is shown as a two-digit day, abbreviated month name and four-digit
                // year.
                t += $"<div>BirthDate: {entity.BirthDate.ToString("dd-MMM-yyyy")}</div>";
                t += $"<div>Sex: {HttpUtility.HtmlEncode(entity.Sex)}</div>";
                t += $"<div>PlacefBirth: {HttpUtility.HtmlEncode(entity.PlacefBirth)}</div>";

                if (entity.Nationality != null)
                    t += $"<div>Nationality: {entity.Nationality.Value.ToString("N0")}</div>";

                if (entity.ContactAddress != null) t += $"<div>ContactAddress: {HttpUtility.HtmlEncode(entity.ContactAddress)}</div>";
                if (entity.Notes != null) t += $"<div>Notes: {HttpUtility.HtmlEncode(entity.Notes)}</div>";

                if (entity.NoncorporateFK != null)
                    t += $"<div>NoncorporateFK: {entity.NoncorporateFK.Value.ToString("N0")}</div>";

                if (entity.SysRef != null) t += $"<div>SysRef: {HttpUtility.HtmlEncode(entity.SysRef)}</div>";


                // This first query only tests whether any attachment rows exist; the list is
                // fetched again below once the folder is known to exist.
                var al = await entity.JobApplicantAttachmentJobApplicantFKs("Filename,Mime,Link,Notes");

                if (al.Any())
                {
                    al = null;

                    // Attachments sit in a folder named by client and entry id, mapped from the
                    // site-relative path to a physical path.
                    var path = HttpContext.Current.Server.MapPath(@"~/Im/fs/" + clientName + @"/" + entity.EntryID);

                    // Without the folder, no Attachments heading or links are added even if
                    // attachment rows exist.
                    if (Directory.Exists(path))
                    {
                        t = t + $"<div style='margin-top: 10px;'>Attachments:</div>";

                        var serverMapPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var serverBaseUrl = HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + "/";
                        
                        var _path = path.Replace(serverMapPath, serverBaseUrl).Replace(@"\", "/");

                        var children = await entity.JobApplicantAttachmentJobApplicantFKs("Filename,Mime,Link,Notes");

                        foreach (var e in children)
                        {
                            // Null rows and rows whose file is not on disk are skipped, so links
                            // point only to files that are present.
                            if (e == null) continue;

                            if (!File.Exists(Path.Combine(path, e.Filename))) continue;

                            // UrlEncode turns spaces into '+', which is changed to %20 to suit a
                            // path segment: "my file.pdf" becomes "my%20file.pdf".
                            string url = _path + "/" +
                                HttpUtility.UrlEncode(e.Filename).Replace("+", "%20");
                            t = t + $"<div><a rel='noopener noreferrer nofollow' href='{url}' target='_blank' style='padding-left:10px;'>{url}</a></div>";
                        }
                    }
                }

                var mailTo = emailAddress;
                // The current user's email goes in CC.
                var mailCC = await GetUserEmail();

                await SendMail(mailTo, mailCC, "", "", t, $"CRM modification in {(clientName.ToUpper())}", true);
            }


            // The SMS carries only the client name, not the record details.
            if (smsAddress != "") await SendSMS(smsAddress, $"CRM modification in {clientName}", "", "Erp", "", "");

        }

        /// <summary>
        /// Notifies about a leave schedule change, adding employee details, leave balances, the
        /// active processing actions and attachment links to the email.
        /// </summary>
        async Task IntimationGenericPiplelineActions(LeaveSchedule entity, CrudAction crudAction, string emailLink, bool deleted)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";

            (emailAddress, smsAddress) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string t = $"<div>";


                t += $"<div>EntryID: {entity.EntryID}</div>";
                if (crudAction == Utils.CrudAction.Create) t += $"<div>CreatedBy: {HttpUtility.HtmlEncode(entity.CreatedBy)}</div>";
                if (crudAction == Utils.CrudAction.Edit) t += $"<div>UpdatedBy: {HttpUtility.HtmlEncode(entity.UpdatedBy)}</div>";
                if (crudAction == Utils.CrudAction.Delete) t += $"<div>UpdatedBy: {HttpUtility.HtmlEncode(entity.UpdatedBy)}</div>";


                /* supporting datasets now */
                t += $"<div style='margin-top: 10px;'>Employee:{entity.EmployeeFK}/{HttpUtility.HtmlEncode(entity.EmployeeEmployeeFK.FirstName)} {(entity.EmployeeEmployeeFK.MiddleName != null ? (HttpUtility.HtmlEncode(entity.EmployeeEmployeeFK.MiddleName) + " ") : "")}{HttpUtility.HtmlEncode(entity.EmployeeEmployeeFK.LastName)}</div>";
                // The rank line is added only when the employee has a rank key.
                if (entity.EmployeeEmployeeFK.RankFK != null) t += $"<div style='padding-left: 10px;'>Employee rank: {HttpUtility.HtmlEncode(entity.EmployeeEmployeeFK.RankRankFK.RankName)}</div>";
                // Only the first deployment returned is used; if the employee has none, the
                // department and supervisor lines are left out.
                var ce = await entity.EmployeeEmployeeFK.DeploymentEmployeeFKs("DepartmentFK,IsCurrent,EmployeeSupervisorFK");
                var e = ce.FirstOrDefault();
                if (e != null) t += $"<div style='padding-left: 10px;'>Employee Department: {HttpUtility.HtmlEncode(e.DepartmentDepartmentFK.DepartmentName)}</div>";
                // The supervisor's name comes from CustomerFullName, given the supervisor key.
                if (e != null) t += $"<div style='padding-left: 10px;'>Employee Supervisor: {HttpUtility.HtmlEncode(CommonBusinessLogic.CustomerFullName(e.EmployeeSupervisorFK))}</div>";


                t += $"<div style='margin-top: 10px;'>LeaveType: {HttpUtility.HtmlEncode(entity.LeaveTypeLeaveTypeFK.LeaveTypeName)}</div>";
                t += $"<div>ScheduledDate: {entity.ScheduledDate.ToString("dd-MMM-yyyy")}</div>";
                t += $"<div>RelatedYear: {entity.RelatedYear.ToString()}</div>";
                t += $"<div>LeaveDays: {entity.LeaveDays.ToString()}</div>";
                // The reliever is shown by the email of the proposed relief staff's user record.
                t += $"<div>Reliever: {HttpUtility.HtmlEncode(entity.EmployeeProposedReliefStaff.UserDataUserDataFK.Email)}</div>";
                t += $"<div>Notes: {HttpUtility.HtmlEncode(entity.Notes)}</div>";
                t += $"<div>IsApprovalComplete: {entity.IsApprovalComplete.ToString()}</div>";
                if (entity.SysRef != null) t += $"<div>SysRef: {HttpUtility.HtmlEncode(entity.SysRef)}</div>";


                //современ-н же остат отпуск.
                string sql = $"exec ErpWeb.dbo.es_ReportLeaveBalances  {entity.EmployeeFK.ToString()}, {entity.RelatedYear.ToString()} ";
                // The stored procedure gets the employee key and the related year, written
                // straight into the SQL text as its two arguments.
                var dt = await Utils.GetDTAsync(sql);
                DataTable dataTable = dt;

                // The balances heading and table appear only when a non-null table with at least
                // one row comes back.
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    t = t + $"<div style='margin-top: 10px;'>Current balances:</div>";
                    t = t + Utils.HtmlTableFromDataTable(dataTable);
                }


                t = t + $"<div style='margin-top: 10px;'>Processing actions:</div>";

                // The filter keeps actions that are active and not manual-only; the list does not
                // depend on this leave record, so every notification shows the same actions.
                var processingActionslist = await DTO.LeaveScheduleProcessingAction(" IsActive=1 and IsForManualActionOnly=0");
                // The delegated employee name joins first, optional middle and last names, and is
                // empty when no employee is assigned; EmployeeFK falls back to 0 but is not among
                // the columns shown.
                var processingActions = from it in processingActionslist
                                        select new { PositionTitle = it.PositionPositionFK.PositionTitle, EmployeeName = it.EmployeeFK == null ? "" : (it.EmployeeEmployeeFK.FirstName + (it.EmployeeEmployeeFK.MiddleName == null ? "" : " " + it.EmployeeEmployeeFK.MiddleName) + " " + it.EmployeeEmployeeFK.LastName), EmployeeFK = it.EmployeeFK ?? 0, Notes = it.Notes };
                // Column headers and property names are matched by position: Position to
                // PositionTitle, Delegated Employee to EmployeeName, Notes to Notes.
                t = t + Utils.HtmlTableFromList(processingActions, "Position,Delegated Employee,Notes", "PositionTitle,EmployeeName,Notes");


                // Unlike the job applicant handler, this Attachments heading is always written;
                // the Links subheading appears only when the entry's folder exists.
                t = t + $"<div style='margin-top: 10px;'>Attachments:</div>";


                /* dataset attachments */
                var al = await entity.LeaveScheduleAttachmentLeaveScheduleFKs("Filename,Mime,Link,Notes");
                if (al.Any())
                {
                    al = null;

                    // The folder is keyed by client name and entry id, as in the job applicant
                    // handler.
                    var path = HttpContext.Current.Server.MapPath(@"~/Im/fs/" + clientName + @"/" + entity.EntryID.ToString());

                    if (Directory.Exists(path))
                    {
                        t = t + $"<div style='margin-top: 2px;'>Links:</div>";

                        var serverMapPath = System.Web.HttpContext.Current.Server.MapPath(@"~/");
                        var serverBaseUrl = HttpContext.Current.Request.Url.Scheme + Uri.SchemeDelimiter + HttpContext.Current.Request.Url.Authority + "/";
                        var _path = path.Replace(serverMapPath, serverBaseUrl).Replace(@"\", "/");

                        var children = await entity.LeaveScheduleAttachmentLeaveScheduleFKs("Filename,Mime,Link,Notes");

                        foreach (var childEntity in children)
                        {
                            if (childEntity == null) continue;

                            if (!File.Exists(Path.Combine(path, childEntity.Filename))) continue;

                            string url = _path + "/" +
                                HttpUtility.UrlEncode(childEntity.Filename).Replace("+", "%20");
                            t = t + $"<div><a rel='noopener noreferrer nofollow' href='{url}' target='_blank' style='padding-left:10px;'>{url}</a></div>";
                        }
                    }
                }

                var mailTo = emailAddress;
                var mailCC = await GetUserEmail();

                // The subject puts the client name in upper case; the SMS below uses it unchanged.
                await SendMail(mailTo, mailCC, "", "", t, $"Leave Intimation modification in {(clientName.ToUpper())}", true);
            }


            if (smsAddress != "") await SendSMS(smsAddress, $"General CRM modification in {clientName}", "", "Erp", "", "");

        }

        /// <summary>
        /// Notifies about a leave schedule processing change with a short field list only: no
        /// attachments, balances or CC.
        /// </summary>
        async Task OvertimeGenericPiplelineActions(LeaveScheduleProcessing entity, CrudAction crudAction, string emailLink, bool deleted)
        {
            var clientName = GetClientName();
            var emailAddress = "";
            var smsAddress = "";

            (emailAddress, smsAddress) = await GetEmailSmsAddress(entity._TableName, entity.EntryID, emailAddress, smsAddress);

            if (emailAddress != "")
            {
                string t = $"<div>";


                t += $"<div>EntryID: {entity.EntryID}</div>";
                if (crudAction == Utils.CrudAction.Create) t += $"<div>CreatedBy: {HttpUtility.HtmlEncode(entity.CreatedBy)}</div>";
                if (crudAction == Utils.CrudAction.Edit) t += $"<div>UpdatedBy: {HttpUtility.HtmlEncode(entity.UpdatedBy)}</div>";
                if (crudAction == Utils.CrudAction.Delete) t += $"<div>UpdatedBy: {HttpUtility.HtmlEncode(entity.UpdatedBy)}</div>";


                /* supporting datasets now */
                t += $"<div>Overtime: {entity.Overtime.ToString("N0")}</div>";
                // ReliefStaff is formatted with the same day-month-year pattern used for dates
                // above.
                t += $"<div>ReliefStaff: {entity.ReliefStaff.ToString("dd-MMM-yyyy")}</div>";
                // IsApprovalComplete is written only when it has a value.
                if (entity.IsApprovalComplete != null) t += $"<div>IsApprovalComplete: {entity.IsApprovalComplete.ToString()}</div>";
                if (entity.SysRef != null) t += $"<div>SysRef: {HttpUtility.HtmlEncode(entity.SysRef)}</div>";

                var mailTo = emailAddress;

                // The CC argument is empty here, so only the configured address receives this
                // email.
                await SendMail(mailTo, "", "", "", t, $"General CRM modification in {clientName.ToUpper()}", true);
            }


            if (smsAddress != "") await SendSMS(smsAddress, $"General CRM modification in {clientName}", "", "Erp", "", "");

        }
    }
}
