/*
 * Validates and reports on steps in a leave request's approval chain. The validation check throws
 * on a processing entry that starts before its leave request was created, or that is made by the
 * request's creator or last editor. It also throws when the entry's department differs from the
 * looked-up profile's department, when that department lacks a head or deputy email, when an
 * earlier step in the chain has no processing entry yet, or when exception records match a date
 * filter. The after-process methods look up email and SMS recipients for the saved record, build
 * an HTML summary, send it by mail, and send a short SMS when a number is found. A separate check
 * requires a sort order on processing actions.
 */
using System;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.Data;
using System.Xml.Serialization;
using System.IO;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    public partial class BusinessLogic
    {
        /// <summary>
        /// Throws an Exception for the first rule the entry breaks and returns normally otherwise.
        /// The checks run in order, so the earliest failed rule decides the message. Action is
        /// switched on but every case is empty, so Create, Edit and Delete get the same checks.
        /// </summary>
        public static async Task LeaveScheduleProcessingAction_ValidationCheck(LeaveScheduleProcessing Item, MyCode.Utils.CrudAction Action)
        {
            switch (Action)
            {
                case MyCode.Utils.CrudAction.Create: break; // Create
                case MyCode.Utils.CrudAction.Edit: break; // Edit
                case MyCode.Utils.CrudAction.Delete: break; // Delete
            }

            // A processing step can't be dated before the leave request it processes existed. An
            // entry dated at exactly the request's CreatedOn passes, since only a strictly earlier
            // date fails.
            if (Item.DateStarted < Item.LeaveScheduleLeaveScheduleFK.CreatedOn) 
                { throw new Exception(" Processing Start Before Leave Request Date"); }

            var Leave = Item.LeaveScheduleLeaveScheduleFK;

            // Both emails start empty, so a leave request without CreatedBy or UpdatedBy leaves
            // them blank. The comparison below then matches only an acting user whose own email is
            // also empty.
            string Creator_Email = ""; string Editor_Email = "";
            string ActionUserEmail = Item.EmployeeActionBy.NoncorporateNoncorporateFK.EmailAddress;

            if (Leave.CreatedBy.HasValue) { var CreatedUser = await CommonBusinessLogic.GetUserFromId(Leave.CreatedBy.Value); Creator_Email = CreatedUser.Email; }
            if (Leave.UpdatedBy.HasValue) { var UpdatedUser = await CommonBusinessLogic.GetUserFromId(Leave.UpdatedBy.Value); Editor_Email = UpdatedUser.Email; }
            // Whoever created or last edited the leave request can't act on its approval. The
            // match is exact string equality, so emails that differ only in letter case count as
            // different users.
            if((ActionUserEmail == Creator_Email) || (ActionUserEmail == Editor_Email))
                { throw new Exception(" Original Entry Creators / Editors Not Allowed"); }

            // The department of the profile returned here is the one the processing action's
            // department name must equal.
            var ApprovalRightsNeeded = await CommonBusinessLogic.GetProfileForEmployee(-1);

            var ApprovalRightsNeeded2 = Item.LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK.DepartmentActionBy;

            if(ApprovalRightsNeeded.Department.DepartmentName != ApprovalRightsNeeded2.DepartmentName)
                { throw new Exception(" Incorrect Department"); }

            // Both head and deputy emails must be on record, and either one being null fails. An
            // empty string is not null, so it passes this check.
            if ((ApprovalRightsNeeded2.EmailHod == null)||(ApprovalRightsNeeded2.EmailDhod == null))
                { throw new Exception(" Department Head and Deputy on Record Needed"); }

            // The action's SortOrder, prefixed with "_ESC_ORDER: ", selects the chain of actions
            // the DTO returns. Each of them must already have a processing entry for this leave
            // request with the same sort order and action. For example, if two actions come back
            // and only the first has been processed, the exception names the second.
            string SortOrder = Item.LeaveScheduleProcessingActionLeaveScheduleProcessingActionFK.SortOrder;
            var ProsessingActionsForChain = await DTO.LeaveScheduleProcessingAction("_ESC_ORDER: " + SortOrder);
            foreach(var q in ProsessingActionsForChain)
            {
                // The filter string joins the leave request key, sort order and action key. An
                // empty result means that step has not been recorded yet, and the loop stops at
                // the first such step in returned order.
                var Processings = await DTO.LeaveScheduleProcessing("_FIELD: LeaveScheduleFK "+Item.LeaveScheduleFK+" AND SortOrder "+q.SortOrder+" AND ProcessingActionFK "+q.ProcessingActionFK);
                if (Processings.Count == 0)
                    { throw new Exception(" Approval Required First By: "+q.ProcessingActionProcessingActionFK.ProcessingActionName); }
            }

            // If any exception record of this leave request matches the DateStarted filter, the
            // entry is rejected.
            var ExceptionProcessingStarted = await Item.LeaveScheduleLeaveScheduleFK.LeaveScheduleProcessingExceptionLeaveScheduleFKs("_FIELD: DateStarted < '23 Jan 2020'");

            if (ExceptionProcessingStarted.Any())
                { throw new Exception(" Exceptions Have Processing Dates Issues"); }
        }

        /// <summary>
        /// Sends notifications after a processing entry is saved. Recipients come from
        /// GetEmailSmsAddress for this table and entry. An empty email address skips the whole mail
        /// part and an empty SMS number skips the SMS, so each channel runs independently.
        /// </summary>
        public static async Task LeaveScheduleProcessingAction_AfterProcess(LeaveScheduleProcessing Item, MyCode.Utils.CrudAction Action, string Email = "", bool EmailToResidentNurse = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string SendTo = "";
            string SendSMS_To = "";

            (SendTo, SendSMS_To) = await MyCode.Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, SendTo, SendSMS_To);

            if (SendTo != "")
            {
                switch (Action)
                {
                    case MyCode.Utils.CrudAction.Create: break; // Create
                    case MyCode.Utils.CrudAction.Edit: break; // Edit
                    case MyCode.Utils.CrudAction.Delete: break; // Delete
                }

                string EmailBody = "";
                // The body starts with a heading and the entry's fields. The creator line appears
                // only on Create and the updater only on Edit; on Delete, UpdatedBy is shown again
                // under the label DeletedBy.
                EmailBody = "<h4><strong>Leave Record Changed Is:</strong></h4>";
                EmailBody = EmailBody + "<strong>EntryID = " + Item.EntryID.ToString() + "</strong><br />";
                if (Action == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<strong>CreatedBy = " + Item.CreatedBy.ToString() + "</strong><br />";
                if (Action == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<strong>UpdatedBy = " + Item.UpdatedBy.ToString() + "</strong><br />";
                if (Action == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<strong>DeletedBy = " + Item.UpdatedBy.ToString() + "</strong><br />";
                EmailBody = EmailBody + "<strong>LeaveScheduleFK = " + Item.LeaveScheduleFK.ToString() + "</strong><br />";
                EmailBody = EmailBody + "<strong>ProcessingActionFK = " + Item.LeaveScheduleProcessingActionFK.ToString() + "</strong><br />";
                EmailBody = EmailBody + "<strong>ActionBy = " + Item.ActionBy.ToString() + "</strong><br />";
                // Dates use day, abbreviated month name and four-digit year. DateCompleted is
                // added only when it has a value.
                EmailBody = EmailBody + "<strong>DateStarted = " + Item.DateStarted.ToString("dd MMM yyyy") + "</strong><br />";
                if (Item.DateCompleted.HasValue) EmailBody = EmailBody + "<strong>DateCompleted = " + Item.DateCompleted.Value.ToString("dd MMM yyyy") + "</strong><br />";
                // Free-text fields are HTML-encoded before going into the body and are left out
                // when null.
                if (Item.Notes != null) EmailBody = EmailBody + "<strong>Notes = " + HttpUtility.HtmlEncode(Item.Notes) + "</strong><br />";
                if (Item.SysRef != null) EmailBody = EmailBody + "<strong>SysRef = " + HttpUtility.HtmlEncode(Item.SysRef) + "</strong><br />";

                // a) Table One 
                string Query = "";
                // Joins the processing entry to its acting user, approval action and processing
                // action name, and selects at most the row whose EntryID matches. FileDescription,
                // UploadedBy and FileRef come from database functions applied to the attachment
                // columns.
                Query = @"select au.FirstName + ' ' + au.LastName As 'EmployeeName',
                    t.ToBe_Filled_By As 'RequiredBy',
                    dbo.vFileDescription(t.AttachFK) As 'FileDescription',
                    dbo.vLogonName(t.AttachUpdatedBy) As 'UploadedBy',
                    dbo.vFileDescription(t.AttachFK) + ' /ModifiedOn/ ' + dbo.vDateTime(t.AttachUpdatedOn) As 'FileRef',
                    t.EmployeeCodeNo, pa.ProcessingActionName As 'ActionType', ap.ExpectedDuration, 
                    t.EntryID, t.VisibleToDepartmentHodNDhodOnly, t.VisibleToSupplier, t.ProcessingComplete as 'Complete'
                    from LeaveScheduleProcessing  t
                    inner join Erp.[User] au with(nolock) on t.ActionBy = au.EntryID
                    Inner Join ApprovalProcessingAction ap with (nolock) on t.LeaveScheduleProcessingActionFK = ap.EntryID
                    Inner Join ProcessingAction pa with (nolock) on ap.ProcessingActionFK = pa.EntryID
                    where t.EntryID = " + Item.EntryID.ToString();

                DataTable Dt_1 = await MyCode.Utils.GetDTAsync(Query, false, "", "");

                // A null table or one with no rows adds a not-found heading instead of the summary
                // table, and the email is still sent.
                if ((Dt_1 == null) || (Dt_1.Rows.Count == 0))
                    { EmailBody = EmailBody + "<h4>LeaveScheduleProcessing Record Not Found</h4>"; }
                else
                {
                    EmailBody = EmailBody + "<h4>LeaveScheduleProcessing Summary.</h4>";
                    EmailBody = EmailBody + MyCode.Utils.HtmlTableFromDataTable(Dt_1, "Title", "AddHeader");
                }

                // b) Table Two
                string Query2 = Query.Replace("FROM LeaveScheduleProcessing  t", "FROM LeaveScheduleProcessing  t");
                // This result drives a second, separate mail addressed to the UserEmail column of
                // its first row, with the HOD visibility value passed as the first argument.
                DataTable Dt_2 = await MyCode.Utils.GetDTAsync(Query2, false, "", "");
                if ((Dt_2 == null) || (Dt_2.Rows.Count == 0))
                    { EmailBody = EmailBody + "<p>LeaveScheduleFK Record Not Found</p>"; }
                else
                {
                    EmailBody = EmailBody + "<p>Leva Schedule Record Summary.</p>";
                    EmailBody = EmailBody + MyCode.Utils.HtmlTableFromDataTable(Dt_2, "Title", "AddHeader");
                    // b vi) Hyper Link
                    string ActionUrl = "";
                    ActionUrl = ActionUrl + "<h4>";
                    ActionUrl = ActionUrl + "<a href=?docid=" + Item.LeaveScheduleFK.ToString() + "</strong><br />";
                    ActionUrl = ActionUrl + "<strong>ActionRequired = " + Dt_2.Rows[0]["VehicleId"]?.ToString() + "</strong><br />";
                    ActionUrl = ActionUrl + "*** of ***" + Dt_2.Rows[0]["VIN"]?.ToString() + "</strong><br />";
                    ActionUrl = ActionUrl + "</h4>";
                    // An empty visibility column is sent as "NO"; otherwise its text passes
                    // through unchanged. A database null also becomes "NO", because DBNull
                    // converts to an empty string.
                    string VISIBLETOHOD = Dt_2.Rows[0]["VisibleToDepartmentHodNDhodOnly"].ToString() == "" ? "NO" : Dt_2.Rows[0]["VisibleToDepartmentHodNDhodOnly"].ToString();
                    string LoggedUser_Email = await CommonBusinessLogic.GetUserEmail();
                    // Rows[0] is read only inside this branch, where the table is known to have at
                    // least one row.
                    await MyCode.Utils.SendMail(VISIBLETOHOD, LoggedUser_Email, Dt_2.Rows[0]["UserEmail"].ToString(), "", ActionUrl, "" + ClientName.ToUpper() + " - " + Dt_2.Rows[0]["VIN"]?.ToString(), true, null, null);
                    VISIBLETOHOD = null;
                    LoggedUser_Email = null;
                    ActionUrl = null;
                } // dt.count

                // The summary mail goes to SendTo from the current user's address. It is sent
                // whether or not either query returned rows.
                string LoggedUser_Email2 = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(SendTo, LoggedUser_Email2, "", "", EmailBody, "" + ClientName.ToUpper() + " - LEAVE RECORD SUBMISSION", true, "", new string[] { });
                SendTo = null;
                LoggedUser_Email2 = null;
                EmailBody = null;
                Query = null;
                Dt_1 = null; Dt_2 = null; Query2 = null;
            } // sendto = ""

            // Send SMS
            if (SendSMS_To != "")
            {
                // The SMS text is fixed and carries no details of the record.
                await MyCode.Utils.SendSMS(SendSMS_To, "An Record has been Updated As Per: " + ClientName + " Zenrovex PO_ERP System.", "", "000", "", "");
            }
        }

        /// <summary>
        /// Validates a processing action. The only rule is a non-empty SortOrder, which the chain
        /// check in LeaveScheduleProcessingAction_ValidationCheck relies on to look up earlier
        /// steps. All three Action cases are empty, so every action type gets this same rule.
        /// </summary>
        public static async Task LeaveType_ProcessingOld(LeaveScheduleProcessingAction Item, MyCode.Utils.CrudAction Action)
        {
            // Validation 
            switch (Action)
            {
                case MyCode.Utils.CrudAction.Create: break; // Create
                case MyCode.Utils.CrudAction.Edit: break; // Edit
                case MyCode.Utils.CrudAction.Delete: break; // Delete
            }

        if (string.IsNullOrEmpty(Item.SortOrder)) throw new Exception(" No Sort Order Set For This Action");          

       }

        /// <summary>
        /// Follows the same recipient lookup and per-channel skipping as
        /// LeaveScheduleProcessingAction_AfterProcess, but for a processing action record. The body
        /// lists only the record's own fields and runs no database queries.
        /// </summary>
        public static async Task LeaveType_AfterProcess(LeaveScheduleProcessingAction Item, MyCode.Utils.CrudAction Action,string Email ="",bool EmailToResidentNurse = false)
        {
            string ClientName = MyCode.Utils.GetClientName();
            string SendTo = "";
            string SendSMS_To = "";

            (SendTo, SendSMS_To) = await MyCode.Utils.GetEmailSmsAddress(Item._TableName, Item.EntryID, SendTo, SendSMS_To);

            if (SendTo != "")
            {
                switch (Action)
                {
                    case MyCode.Utils.CrudAction.Create: break; // Create
                    case MyCode.Utils.CrudAction.Edit: break; // Edit
                    case MyCode.Utils.CrudAction.Delete: break; // Delete
                }

                string EmailBody = "";
                EmailBody = "<h4><strong>Leave Record Invovled Is:</strong></h4>";
                EmailBody = EmailBody + "<strong>EntryID = " + Item.EntryID.ToString() + "</strong><br />";
                if (Action == MyCode.Utils.CrudAction.Create) EmailBody = EmailBody + "<strong>CreatedBy = " + Item.CreatedBy.ToString() + "</strong><br />";
                if (Action == MyCode.Utils.CrudAction.Edit) EmailBody = EmailBody + "<strong>UpdatedBy = " + Item.UpdatedBy.ToString() + "</strong><br />";
                if (Action == MyCode.Utils.CrudAction.Delete) EmailBody = EmailBody + "<strong>DeletedBy = " + Item.UpdatedBy.ToString() + "</strong><br />";
                EmailBody = EmailBody + "<strong>ProcessingActionFK = " + Item.ProcessingActionFK.ToString() + "</strong><br />";
                // ParentFK is formatted with group separators, so 12345 becomes "12,345" under a
                // culture that uses commas. It is shown only when set.
                if (Item.ParentFK.HasValue) EmailBody = EmailBody + "<strong>ParentFK = " + Item.ParentFK.Value.ToString("#,##0") + "</strong><br />";
                EmailBody = EmailBody + "<strong>ActionBy = " + Item.ActionBy.ToString() + "</strong><br />";
                if (Item.ActionRequired != null) EmailBody = EmailBody + "<strong>ActionRequired = " + HttpUtility.HtmlEncode(Item.ActionRequired) + "</strong><br />";
                // ExpectedDuration, DurationUnit and IsRequired are always written, each through
                // its own ToString.
                EmailBody = EmailBody + "<strong>ExpectedDuration = " + Item.ExpectedDuration.ToString() + "</strong><br />";
                EmailBody = EmailBody + "<strong>DurationUnit = " + Item.DurationUnit.ToString() + "</strong><br />";
                if (Item.SortOrder != null) EmailBody = EmailBody + "<strong>SortOrder = " + HttpUtility.HtmlEncode(Item.SortOrder) + "</strong><br />";
                EmailBody = EmailBody + "<strong>IsRequired = " + Item.IsRequired.ToString() + "</strong><br />";
                if (Item.SysRef != null) EmailBody = EmailBody + "<strong>SysRef = " + HttpUtility.HtmlEncode(Item.SysRef) + "</strong><br />";

                string LoggedUser_Email = await CommonBusinessLogic.GetUserEmail();
                await MyCode.Utils.SendMail(SendTo, LoggedUser_Email, "", "", EmailBody, "" + ClientName.ToUpper() + " - Leave Record Involved Submission", true, "", new string[] { });
                SendTo = null;
                LoggedUser_Email = null;
                EmailBody = null;
            } // sendto = ""

            // Send SMS
            if (SendSMS_To != "")
            {
                // A fixed SMS text is sent to the looked-up number. It carries no details of the
                // record.
                await MyCode.Utils.SendSMS(SendSMS_To, "Image/s submitted to: " + ClientName + " Zenrovex PO_ERP System.", "", "000", "", "");
            }
        }
    }
}
