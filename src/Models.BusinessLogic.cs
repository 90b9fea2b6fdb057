/*
 * Runs the per-entity hooks that receive an entity and a CrudAction. Two hooks send notifications:
 * each looks up the email and SMS destinations for the record, builds an HTML body (free text is
 * HTML-encoded), and sends mail or SMS only when that destination is non-empty. The other two
 * hooks validate and throw an Exception at the first rule that fails. For a processing entry, the
 * employee must not be the creator or last updater of the plot ownership, must belong to the
 * responsible department, all lower sort-order actions must already be recorded, and no unresolved
 * exceptions may exist. For a processing action, SortOrder must be non-empty and unique. The hooks
 * share no state; they rely only on the Utils, CommonBusinessLogic, DTO and CRUD helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Notifies on a create, edit or delete of an attachment type; email and SMS are
        /// independent, so either, both or neither may be sent.
        /// </summary>
        public async Task PlotOwnerShipAttachmentType(PlotOwnerShipAttachmentType PlotOwnerShipAttachmentType, MyCode.Utils.CrudAction crudAction)
        {
            // Get the client.
            var client = MyCode.Utils.GetClientName();

            // Get the adddress and emails for completion of the operation.
            string notifyEmail = "";
            // Both strings start empty and are replaced by the tuple returned from
            // GetEmailSmsAddress for this table and EntryID; an empty result skips that channel.
            string notifySMS = "";
            (notifyEmail, notifySMS) = await MyCode.Utils.GetEmailSmsAddress(PlotOwnerShipAttachmentType._TableName, PlotOwnerShipAttachmentType.EntryID, notifyEmail, notifySMS);

            if (notifyEmail != "")
            {
                // Concatenate the body     
                string notifyBody = "<h2>Plot Ownership Attachment Type</h2>";
                notifyBody = notifyBody + "<label>EntryId</label>: <span>" + PlotOwnerShipAttachmentType.EntryID + "</span><br />";
                // At most one of the three audit lines is added, chosen by crudAction; a delete
                // reuses UpdatedBy under the DeletedBy label.
                if (crudAction == Utils.CrudAction.Create)
                    notifyBody = notifyBody + "<label>CreatedBy</label>: <span>" + PlotOwnerShipAttachmentType.CreatedBy + "</span><br />";
                if (crudAction == Utils.CrudAction.Edit)
                    notifyBody = notifyBody + "<label>UpdatedBy</label>: <span>" + PlotOwnerShipAttachmentType.UpdatedBy + "</span><br />";
                if (crudAction == Utils.CrudAction.Delete)
                    notifyBody = notifyBody + "<label>DeletedBy</label>: <span>" + PlotOwnerShipAttachmentType.UpdatedBy + "</span><br />";
                // Only the free-text name is HTML-encoded; the numeric and boolean values go in as
                // they are.
                notifyBody = notifyBody + "<label>PlotOwnerShipAttachmentTypeName</label>: <span>" + HttpUtility.HtmlEncode(PlotOwnerShipAttachmentType.PlotOwnerShipAttachmentTypeName) + "</span><br />";
                notifyBody = notifyBody + "<label>IsRequired</label>: <span>" + PlotOwnerShipAttachmentType.IsRequired.ToString() + "</span><br />";

                // Email notification.
                string destAddr = notifyEmail;
                // The current user's email is copied on the notification.
                string destAddrCc = await CommonBusinessLogic.GetUserEmail();

                // The file name is prefixed with the upper-cased client name, so client "abc"
                // gives "ABC_ErpSDP_NewAttachmentTypeEntry.html".
                await MyCode.Utils.SendMail(destAddr, destAddrCc, "", "", notifyBody, $@"{client.ToUpper()}_ErpSDP_NewAttachmentTypeEntry.html", true, "");
            }

            if (notifySMS != "")
            {
                // SMS notification.
                string body = $@"New Attachment Type Entry from {client}.";

                await MyCode.Utils.SendSMS(notifySMS, body, "", "", "", "");
            }
        }

        /// <summary>
        /// Validates a processing entry. Each rule throws an Exception with a user-facing message,
        /// and the checks run in order, so the first failure wins.
        /// </summary>
        public async Task PlotOwnerShipProcessing(PlotOwnerShipProcessing plotOwnerShipProcessing, MyCode.Utils.CrudAction crudAction)
        {
            PlotOwnerShip plotOwnerShip = plotOwnerShipProcessing.PlotOwnerShipPlotOwnerShipFK;
            string createdByEmail = "";
            string updatedByEmail = "";
            // The acting employee's email comes from the employee's linked Noncorporate record and
            // is compared with the emails of the plot ownership's creator and last updater.
            string actionByEmail = plotOwnerShipProcessing.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;

            // The person carrying out the action may not be the one who entered the plot ownership.
            if (plotOwnerShip.CreatedBy.HasValue)
            {
                // Creator and updater are optional; when unset, their email stays the empty
                // string.
                UserData createdBy = await CommonBusinessLogic.GetUserFromId(plotOwnerShip.CreatedBy.Value);
                createdByEmail = createdBy.Email;
            }
            if (plotOwnerShip.UpdatedBy.HasValue)
            {
                UserData updatedBy = await CommonBusinessLogic.GetUserFromId(plotOwnerShip.UpdatedBy.Value);
                updatedByEmail = updatedBy.Email;
            }
            if (actionByEmail == createdByEmail || actionByEmail == updatedByEmail)
                throw new Exception("The employee carrying out this processing action may not be the person who created or last updated the plot ownership.");

            // Only the responsible department may carry out the action.
            EmployeeProfile employee = await CommonBusinessLogic.GetProfileForEmployee(-1);
            // The responsible department is taken from the processing action's DepartmentActionBy.
            string departmentName = plotOwnerShipProcessing.PlotOwnerShipProcessingActionPlotOwnerShipProcessingActionFK.DepartmentActionBy.DepartmentName;
            // Departments are compared by name with exact, case-sensitive string equality, not by
            // key.
            if (employee.Department.DepartmentName != departmentName)
                throw new Exception("This processing action may only be carried out by an employee of the responsible department.");

            // All earlier actions must be completed first.
            string sortOrder = plotOwnerShipProcessing.PlotOwnerShipProcessingActionPlotOwnerShipProcessingActionFK.SortOrder;
            // Every action with a lower SortOrder counts as a prerequisite. For example, an action
            // with SortOrder 3 requires the actions with SortOrder 1 and 2 to have been recorded
            // first.
            List<PlotOwnerShipProcessingAction> priorActions = await DTO.PlotOwnerShipProcessingAction("SELECT * FROM tbPlotOwnerShipProcessingAction WHERE SortOrder<" + sortOrder);
            foreach (PlotOwnerShipProcessingAction priorAction in priorActions)
            {
                // A prerequisite counts as done when any processing row exists for this plot
                // ownership with that action's sort order and action key; DateCompleted is not
                // checked.
                List<PlotOwnerShipProcessing> completed = await DTO.PlotOwnerShipProcessing("PlotOwnerShipFK=" + plotOwnerShipProcessing.PlotOwnerShipFK.ToString() + " AND SortOrder=" + priorAction.SortOrder + " AND ProcessingActionFK=" + priorAction.ProcessingActionFK.ToString());
                // Only the first missing prerequisite is reported, by its action name.
                if (completed.Count == 0)
                    throw new Exception("The following earlier processing action has not been completed yet: " + priorAction.ProcessingActionProcessingActionFK.ProcessingActionName);
            }

            // No open exceptions may exist for the plot ownership.
            ICollection<PlotOwnerShipProcessingException> exceptions = await plotOwnerShipProcessing.PlotOwnerShipPlotOwnerShipFK.PlotOwnerShipProcessingExceptionPlotOwnerShipFKs("Resolved=0");
            // Any exception row with Resolved=0 blocks the entry, whatever its other fields.
            if (exceptions.Any())
                throw new Exception("This plot ownership has unresolved processing exceptions. Please resolve them before continuing.");
        }

        /// <summary>
        /// Validates a processing action: SortOrder must be non-empty and must not belong to
        /// another action.
        /// </summary>
        public async Task PlotOwnerShipProcessingAction(PlotOwnerShipProcessingAction plotOwnerShipProcessingAction, MyCode.Utils.CrudAction crudAction)
        {
            if (string.IsNullOrEmpty(plotOwnerShipProcessingAction.SortOrder))
                throw new Exception("Please ensure the 'Sort Order' field has a valid value.");

            // The literal is split so the resulting format string is SortOrder='{0}'.
            const string _duplicateChecksql = "SortOrder='{" + "0" + "}'";
            // Single quotes are doubled before the value goes into the filter, so O'1 becomes
            // SortOrder='O''1'.
            string sql = string.Format(_duplicateChecksql, plotOwnerShipProcessingAction.SortOrder.Replace("'", "''"));

            List<PlotOwnerShipProcessingAction> result1 = await CRUD.PlotOwnerShipProcessingAction(sql, 1, 10);
            // Deletes skip the duplicate check. A match with the same EntryID is the record
            // itself, so an edit that keeps its SortOrder passes.
            if (crudAction != Utils.CrudAction.Delete && result1 != null && result1.Any(r => r.EntryID != plotOwnerShipProcessingAction.EntryID))
            {
                throw new Exception($"This 'Sort Order' exists already - a duplicate 'Sort Order'.\n" +
                                    $"Data-Entry validation should have prevented this, if it came from the data-entry screen.\n" +
                                    $"If you are seeing this message, then you have tried to circumvent normal data-entry validation...");
            }
        }


        /// <summary>
        /// Notification hook for processing entries. Unlike the attachment-type hook, the email
        /// also lists all processing entries and the completed ones for the same plot ownership.
        /// When any are completed, it sends a separate email to the land owner before the main
        /// notification.
        /// </summary>
        public async Task PlotOwnerShipProcessingEW(PlotOwnerShipProcessing plotOwnerShipProcessingEW, MyCode.Utils.CrudAction crudAction, string accessCode, bool isApiCall)
        {
            // Get the client.
            var client = MyCode.Utils.GetClientName();

            // Get the adddress and emails for completion of the operation.
            string notifyEmail = "";
            string notifySMS = "";
            (notifyEmail, notifySMS) = await MyCode.Utils.GetEmailSmsAddress(plotOwnerShipProcessingEW._TableName, plotOwnerShipProcessingEW.EntryID, notifyEmail, notifySMS);

            if (notifyEmail != "")
            {
                // Concatenate the body     
                string notifyBody = "<h2>Processing of Plot Ownership</h2>";
                notifyBody = notifyBody + "<label>EntryId</label>: <span>" + plotOwnerShipProcessingEW.EntryID + "</span><br />";
                if (crudAction == Utils.CrudAction.Create)
                    notifyBody = notifyBody + "<label>CreatedBy</label>: <span>" + plotOwnerShipProcessingEW.CreatedBy + "</span><br />";
                if (crudAction == Utils.CrudAction.Edit)
                    notifyBody = notifyBody + "<label>UpdatedBy</label>: <span>" + plotOwnerShipProcessingEW.UpdatedBy + "</span><br />";
                if (crudAction == Utils.CrudAction.Delete)
                    notifyBody = notifyBody + "<label>DeletedBy</label>: <span>" + plotOwnerShipProcessingEW.UpdatedBy + "</span><br />";
                notifyBody = notifyBody + "<label>PlotOwnerShipFK</label>: <span>" + plotOwnerShipProcessingEW.PlotOwnerShipFK.ToString() + "</span><br />";
                notifyBody = notifyBody + "<label>PlotOwnerShipProcessingActionFK</label>: <span>" + plotOwnerShipProcessingEW.PlotOwnerShipProcessingActionFK.ToString() + "</span><br />";
                notifyBody = notifyBody + "<label>ActionBy</label>: <span>" + plotOwnerShipProcessingEW.ActionBy.ToString() + "</span><br />";
                // Dates are written day first, as dd/MM/yyyy.
                notifyBody = notifyBody + "<label>DateStarted</label>: <span>" + plotOwnerShipProcessingEW.DateStarted.ToString("dd/MM/yyyy") + "</span><br />";
                if (plotOwnerShipProcessingEW.DateCompleted.HasValue)
                    notifyBody = notifyBody + "<label>DateCompleted</label>: <span>" + plotOwnerShipProcessingEW.DateCompleted.Value.ToString("dd/MM/yyyy") + "</span><br />";
                // Notes and SysRef are optional and HTML-encoded because they are free text.
                if (plotOwnerShipProcessingEW.Notes != null)
                    notifyBody = notifyBody + "<label>Notes</label>: <span>" + HttpUtility.HtmlEncode(plotOwnerShipProcessingEW.Notes) + "</span><br />";
                if (plotOwnerShipProcessingEW.SysRef != null)
                    notifyBody = notifyBody + "<label>SysRef</label>: <span>" + HttpUtility.HtmlEncode(plotOwnerShipProcessingEW.SysRef) + "</span><br />";

                // Processing entries of the plot ownership.
                string sql = "";
                sql += "SELECT pa.ProcessingActionName 'Processing Action', ";
                sql += "pop.DateStarted 'Date Started', pop.DateCompleted 'Date Completed', ";
                sql += "nc.NameFirst + ' ' + nc.NameLast 'LandOwner', pos.SysRef 'SysRef', ";
                sql += "nc.EmailAddress 'EmailAddress', ab.EmailAddress 'ActionByEmail' ";
                sql += "FROM PlotOwnerShipProcessing pop ";
                // The plot ownership filter sits in the join condition, so only processing rows of
                // this ownership are returned.
                sql = sql + "INNER JOIN PlotOwnerShip pos ON pos.Id = pop.PlotOwnerShipFK AND pos.Id = " + plotOwnerShipProcessingEW.PlotOwnerShipFK.ToString() + " ";
                sql += "LEFT OUTER JOIN ProcessingActions pa ON pa.Id = pop.ProcessingActionFK ";
                sql += "LEFT OUTER JOIN Noncorporate nc ON nc.Id = pos.LandOwner ";
                sql += "LEFT OUTER JOIN Employees em ON em.Id = pop.ActionBy ";
                sql += "LEFT OUTER JOIN Noncorporate ab ON ab.Id = em.NoncorporateFK ";
                // The clause "WHERE 1 = 1" is matched by exact text further down and replaced to
                // filter completed entries; changing its wording here silently breaks that second
                // query.
                sql += "WHERE 1 = 1 ";
                sql += "ORDER BY pop.DateStarted ASC";

                DataTable dt = await MyCode.Utils.GetDTAsync(sql, false, "", "");
                // A null table and an empty table are treated alike.
                if (dt == null || dt.Rows.Count == 0)
                    notifyBody += "<p>No processing entries found.</p>";
                else
                {
                    notifyBody += "<h3>Processing Entries</h3>";
                    // The table is wrapped in a div with a grey left border.
                    notifyBody += MyCode.Utils.HtmlTableFromDataTable(dt, "<div style='border-left: 4px solid #cccccc;'>", "</div>");
                }

                // Completed processing entries - the land owner is notified.
                dt = await MyCode.Utils.GetDTAsync(sql.Replace("WHERE 1 = 1", "WHERE pop.DateCompleted IS NOT NULL"), false, "", "");
                if (dt == null || dt.Rows.Count == 0)
                    notifyBody += "<p>No completed processing entries found.</p>";
                else
                {
                    notifyBody += "<h3>Completed Processing Entries</h3>";
                    // Completed entries use a black border and a trailing line break.
                    notifyBody += MyCode.Utils.HtmlTableFromDataTable(dt, "<div style='border-left: thin solid #000000;'>", "</div><br />");

                    string ownerBody = "";
                    ownerBody += "<h2>Processing of Plot Ownership Completed</h2>";
                    ownerBody = ownerBody + "<label>PlotOwnerShip</label>: <span>" + plotOwnerShipProcessingEW.PlotOwnerShipFK.ToString() + "</span><br />";
                    // Land owner and SysRef are read from the first completed row; every row
                    // belongs to the same plot ownership, so the row chosen does not change these
                    // values.
                    ownerBody = ownerBody + "<label>LandOwner</label>: <span>" + HttpUtility.HtmlEncode(dt.Rows[0]["LandOwner"]?.ToString()) + "</span><br />";
                    ownerBody = ownerBody + "<label>SysRef</label>: <span>" + HttpUtility.HtmlEncode(dt.Rows[0]["SysRef"]?.ToString()) + "</span><br />";
                    ownerBody += "<p>A processing action for your plot ownership has been completed.</p>";

                    // When the owner's email is empty, the fixed notifications address is used
                    // instead; a database null also converts to an empty string and falls back the
                    // same way.
                    string ownerEmail = dt.Rows[0]["EmailAddress"].ToString() == "" ? "notifications@erpweb.example" : dt.Rows[0]["EmailAddress"].ToString();
                    string ownerEmailCc = await CommonBusinessLogic.GetUserEmail();

                    // The acting employee's email from the first completed row goes in the third
                    // address slot, and the name is suffixed with the SysRef.
                    await MyCode.Utils.SendMail(ownerEmail, ownerEmailCc, dt.Rows[0]["ActionByEmail"].ToString(), "", ownerBody, client.ToUpper() + "_ErpSDP_ProcessingCompleted_" + dt.Rows[0]["SysRef"]?.ToString(), true, null, null);
                }

                // Get the name and email address of the user and organisation.
                var actionUser = await CommonBusinessLogic.GetUserEmail();

                // The main notification goes to the configured address with the current user in
                // copy, after any owner email.
                string destAddr = notifyEmail;
                string destAddrCc = actionUser;

                await MyCode.Utils.SendMail(destAddr, destAddrCc, "", "", notifyBody, $@"{client.ToUpper()}_ErpSDP_NewProcessingEntry.html", true, "");
            }

            // SMS is sent independently of the email branch, with only the client name in the
            // text.
            if (notifySMS != "")
            {
                // SMS notification.
                string body = $@"New Processing Entry from {client}.";

                await MyCode.Utils.SendSMS(notifySMS, body, "", "", "", "");
            }
        }
    }
}
