using System;
using System.Linq.Expressions;
using System.Net;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    #region BusinessLogic
    public partial class BusinessLogic
    {
        /// <summary>
        /// Encodes free text before it goes into the HTML mail body, so characters such as &lt; and
        /// &amp; typed by users show as text and not as markup. A null value becomes an empty
        /// string, because Convert.ToString returns empty for null.
        /// </summary>
        #if REPEAT // built in BusinessLogic.MeetingAgenda-ProcessingCharge.cs
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }
        #endif

        /// <summary>
        /// Builds one HTML mail and one SMS for a change to an appraisal. The two channels are
        /// independent: each is sent only when its own address is non-empty.
        /// </summary>
        public static async Task SendAlerts_AppraisalAsync(Appraisal _Appraisal, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string filterWhereClause, bool bypassAlerts = false)
        {
            string _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _GarmeliaBuilderEmailAddress = "";
            string _TromaySMSAddress = "";

            (_GarmeliaBuilderEmailAddress, _TromaySMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_Appraisal._TableName, _Appraisal.EntryID, _GarmeliaBuilderEmailAddress, _TromaySMSAddress);

            if (_GarmeliaBuilderEmailAddress != "")
            {
                string EmailBody__HTML = "Dear Sir/Madam<p>Notes are still open, please close off those <b>appraisal_note</b> with the following details</b>";

                //... Embedded Email
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Oid: " + _Appraisal.EntryID + "</p>";
                // At most one of these three lines applies, and any other CrudAction value adds no
                // "by" line. Create shows CreatedBy, while Edit and Delete both show UpdatedBy.
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody__HTML = EmailBody__HTML + "<p>" + "Added by: " + HtmlText(_Appraisal.CreatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody__HTML = EmailBody__HTML + "<p>" + "Edited by: " + HtmlText(_Appraisal.UpdatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody__HTML = EmailBody__HTML + "<p>" + "Deleted by: " + HtmlText(_Appraisal.UpdatedBy) + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Appraisee: " + HtmlText(_Appraisal.AppraiseeFK) + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Appraiser: " + HtmlText(_Appraisal.AppraiserFK) + "</p>";
                // The "F" format gives the full long date and time in the current culture.
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Date Appraised: " + _Appraisal.DateAppraised.ToString("F") + "</p>";
                // Optional links are written only when set, so an appraisal with no period,
                // department, project staffing or issue assignment just omits that line.
                if (_Appraisal.AppraisalPeriodFK.HasValue) EmailBody__HTML = EmailBody__HTML + "<p>" + "Appraisal Period: " + _Appraisal.AppraisalPeriodFK.Value.ToString("D") + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Notes: " + HtmlText(_Appraisal.Notes) + "</p>";
                if (_Appraisal.DepartmentFK.HasValue) EmailBody__HTML = EmailBody__HTML + "<p>" + "Department: " + _Appraisal.DepartmentFK.Value.ToString("D") + "</p>";
                // SysRef, too, is written only when not null.
                if (_Appraisal.SysRef != null) EmailBody__HTML = EmailBody__HTML + "<p>" + "sysRef: " + HtmlText(_Appraisal.SysRef) + "</p>";
                if (_Appraisal.ProjectStaffingFK.HasValue) EmailBody__HTML = EmailBody__HTML + "<p>" + "Project Staffing: " + _Appraisal.ProjectStaffingFK.Value.ToString("D") + "</p>";
                if (_Appraisal.StaffIssueAssignmentFK.HasValue) EmailBody__HTML = EmailBody__HTML + "<p>" + "Staff Issue Assignment: " + _Appraisal.StaffIssueAssignmentFK.Value.ToString("D") + "</p>";
                //... Ending Email
                string FromMailAddress = _GarmeliaBuilderEmailAddress;
                // The sender is the builder address, and the recipient is the current user's
                // e-mail as returned by CommonBusinessLogic.
                string ToMailAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(FromMailAddress, ToMailAddress, "", "", EmailBody__HTML, "SERVER FARM " + _ClientName.ToUpper() + ": DETAILS OF THE APPRAISAL");
                #region NULLING STRINGS
                FromMailAddress = null;
                ToMailAddress = null;
                EmailBody__HTML = null;
                #endregion NULLING STRINGS
            }
            if (_TromaySMSAddress != "")
            {
                // The SMS text carries only the client name and none of the record details.
                await ErpWeb.Services.MyCode.Utils.SendSMS(_TromaySMSAddress, "ONE OF MULTIPLE APPRAISAL SMS TEST FROM SERVER FARM ON " + _ClientName + ".", "", "FREE", "", "");
            }
        } // ... end of the function

        public static async Task Validate__Appraisal_NotesAsync(AppraisalNotes _Appraisal_Notes, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        } // ... end of the function

        /// <summary>
        /// Same flow as SendAlerts_AppraisalAsync, for an appraisal note.
        /// </summary>
        public static async Task SendAlerts__Appraisal_NotesAsync(AppraisalNotes _Appraisal_Notes, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string filterWhereClause, bool bypassAlerts = false)
        {
            string _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _GarmeliaBuilderEmailAddress = "";
            string _TromaySMSAddress = "";

            (_GarmeliaBuilderEmailAddress, _TromaySMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_Appraisal_Notes._TableName, _Appraisal_Notes.EntryID, _GarmeliaBuilderEmailAddress, _TromaySMSAddress);

            if (_GarmeliaBuilderEmailAddress != "")
            {
                string EmailBody__HTML = "Dear Sir/Madam<p>Notes are still open, please close off those <b>appraisal_note</b> with the following details</b>";

                //... Embedded Email
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Oid: " + _Appraisal_Notes.EntryID + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody__HTML = EmailBody__HTML + "<p>" + "Added by: " + HtmlText(_Appraisal_Notes.CreatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody__HTML = EmailBody__HTML + "<p>" + "Edited by: " + HtmlText(_Appraisal_Notes.UpdatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody__HTML = EmailBody__HTML + "<p>" + "Deleted by: " + HtmlText(_Appraisal_Notes.UpdatedBy) + "</p>";
                // Ids and flags are written as they are, and only text fields go through HtmlText.
                // The three flags below render as True or False.
                EmailBody__HTML = EmailBody__HTML + "<p>" + "AppraisalFK: " + _Appraisal_Notes.AppraisalFK + "</p>";

                EmailBody__HTML = EmailBody__HTML + "<p>" + "Notes: " + HtmlText(_Appraisal_Notes.Notes) + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "IsHodNotes: " + _Appraisal_Notes.IsHodNotes + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "IsHhrmdNotes: " + _Appraisal_Notes.IsHhrmdNotes + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "IsMdNotes: " + _Appraisal_Notes.IsMdNotes + "</p>";
                if (_Appraisal_Notes.SysRef != null) EmailBody__HTML = EmailBody__HTML + "<p>" + "sysRef: " + HtmlText(_Appraisal_Notes.SysRef) + "</p>";
                //... Ending Email
                string FromMailAddress = _GarmeliaBuilderEmailAddress;
                string ToMailAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(FromMailAddress, ToMailAddress, "", "", EmailBody__HTML, "SERVER FARM " + _ClientName.ToUpper() + ": DETAILS OF THE APPRAISAL_NOTE");
                #region NULLING STRINGS
                FromMailAddress = null;
                ToMailAddress = null;
                EmailBody__HTML = null;
                #endregion NULLING STRINGS
            }
            if (_TromaySMSAddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(_TromaySMSAddress, "ONE OF MULTIPLE APPRAISAL_NOTE SMS TEST FROM SERVER FARM ON " + _ClientName + ".", "", "FREE", "", "");
            }
        } // ... end of the function

        public static async Task Validate__Appraisal_CriteriaAsync(AppraisalCriteria _Appraisal_Criteria, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
        } // ... end of the function

        /// <summary>
        /// Same flow, for a criterion. The mail lists only the action line and CriteriaName.
        /// </summary>
        public static async Task SendAlerts__Appraisal_CriteriaAsync(AppraisalCriteria _Appraisal_Criteria, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string filterWhereClause, bool bypassAlerts = false)
        {
            string _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _GarmeliaBuilderEmailAddress = "";
            string _TromaySMSAddress = "";

            (_GarmeliaBuilderEmailAddress, _TromaySMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_Appraisal_Criteria._TableName, _Appraisal_Criteria.EntryID, _GarmeliaBuilderEmailAddress, _TromaySMSAddress);

            if (_GarmeliaBuilderEmailAddress != "")
            {
                string EmailBody__HTML = "Dear Sir/Madam<p>Notes are still open, please close off those <b>appraisal_old</b> with the following details</b>";

                //... Embedded Email
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Oid: " + _Appraisal_Criteria.EntryID + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody__HTML = EmailBody__HTML + "<p>" + "Added by: " + HtmlText(_Appraisal_Criteria.CreatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody__HTML = EmailBody__HTML + "<p>" + "Edited by: " + HtmlText(_Appraisal_Criteria.UpdatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody__HTML = EmailBody__HTML + "<p>" + "Deleted by: " + HtmlText(_Appraisal_Criteria.UpdatedBy) + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "CriteriaName: " + HtmlText(_Appraisal_Criteria.CriteriaName) + "</p>";
                //... Ending Email
                string FromMailAddress = _GarmeliaBuilderEmailAddress;
                string ToMailAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(FromMailAddress, ToMailAddress, "", "", EmailBody__HTML, "SERVER FARM " + _ClientName.ToUpper() + ": DETAILS OF THE APPRAISAL_CRITERIA");
                #region NULLING STRINGS
                FromMailAddress = null;
                ToMailAddress = null;
                EmailBody__HTML = null;
                #endregion NULLING STRINGS
            }
            if (_TromaySMSAddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(_TromaySMSAddress, "ONE OF MULTIPLE APPRAISAL_CRITERIA SMS TEST FROM SERVER FARM ON " + _ClientName + ".", "", "FREE", "", "");
            }
        } // ... end of the function

        /// <summary>
        /// Rejects a score detail before it is saved.
        /// DepartmentAppraisalCriteriaDepartmentAppraisalCriteriaFK, its
        /// AppraisalCriteriaAppraisalCriteriaFK and
        /// AppraisalAppraisalFK.AppraisalPeriodAppraisalPeriodFK must all be loaded, or a
        /// NullReferenceException is thrown instead of the messages below.
        /// </summary>
        public static async Task Validate__Appraisal_DetailsAsync(AppraisalDetails _Appraisal_Details, ErpWeb.Services.MyCode.Utils.CrudAction crudAction)
        {
            // Only a score strictly greater than MaxScore fails, so the maximum itself is allowed:
            // with MaxScore 10, a score of 10 passes and 11 throws.
            if (_Appraisal_Details.ActualScore > _Appraisal_Details.DepartmentAppraisalCriteriaDepartmentAppraisalCriteriaFK.MaxScore)
            {
                // The criterion name in the message tells the user which score was rejected.
                throw new Exception("Score error " + _Appraisal_Details.DepartmentAppraisalCriteriaDepartmentAppraisalCriteriaFK.AppraisalCriteriaAppraisalCriteriaFK.CriteriaName);
            }

            // A null LapsedDate skips the date check entirely, so such a criterion can be scored
            // at any time.
            DateTime? lpDt = _Appraisal_Details.DepartmentAppraisalCriteriaDepartmentAppraisalCriteriaFK.LapsedDate;
            if (lpDt != null)
            {
                // Only a LapsedDate inside the appraisal period, both bounds included, passes.
                // Before StartDate gives the "due date" message and after EndDate gives the "not
                // yet opened" message. Both compare full DateTime values, time of day included.
                if (lpDt.Value < _Appraisal_Details.AppraisalAppraisalFK.AppraisalPeriodAppraisalPeriodFK.StartDate)
                {
                    throw new Exception("Due date to add the required score should not be over until next appraisal. Kindly contact Human resource department for more information.");

                }
                else if (lpDt.Value > _Appraisal_Details.AppraisalAppraisalFK.AppraisalPeriodAppraisalPeriodFK.EndDate)
                {
                    throw new Exception("Scoring for this appraisal criteria has not yet opened. Please contact Human resource department for more information.");
                }
            }
        } // ... end of the function

        /// <summary>
        /// Same flow, for a score detail. Unlike the appraisal mail, Notes is written here only
        /// when not null.
        /// </summary>
        public static async Task SendAlerts__Appraisal_DetailsAsync(AppraisalDetails _Appraisal_Details, ErpWeb.Services.MyCode.Utils.CrudAction crudAction, string filterWhereClause, bool bypassAlerts = false)
        {
            string _ClientName = ErpWeb.Services.MyCode.Utils.GetClientName();
            string _GarmeliaBuilderEmailAddress = "";
            string _TromaySMSAddress = "";

            (_GarmeliaBuilderEmailAddress, _TromaySMSAddress) = await ErpWeb.Services.MyCode.Utils.GetEmailSmsAddress(_Appraisal_Details._TableName, _Appraisal_Details.EntryID, _GarmeliaBuilderEmailAddress, _TromaySMSAddress);

            if (_GarmeliaBuilderEmailAddress != "")
            {
                string EmailBody__HTML = "Dear Sir/Madam<p>Notes are still open, please close off those <b>appraisal_old</b> with the following details</b>";

                //... Embedded Email
                EmailBody__HTML = EmailBody__HTML + "<p>" + "Oid: " + _Appraisal_Details.EntryID + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Create) EmailBody__HTML = EmailBody__HTML + "<p>" + "Added by: " + HtmlText(_Appraisal_Details.CreatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Edit) EmailBody__HTML = EmailBody__HTML + "<p>" + "Edited by: " + HtmlText(_Appraisal_Details.UpdatedBy) + "</p>";
                if (crudAction == ErpWeb.Services.MyCode.Utils.CrudAction.Delete) EmailBody__HTML = EmailBody__HTML + "<p>" + "Deleted by: " + HtmlText(_Appraisal_Details.UpdatedBy) + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "AppraisalFK: " + _Appraisal_Details.AppraisalFK + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "DepartmentAppraisalCriteriaFK: " + _Appraisal_Details.DepartmentAppraisalCriteriaFK + "</p>";
                EmailBody__HTML = EmailBody__HTML + "<p>" + "ActualScore: " + _Appraisal_Details.ActualScore + "</p>";
                if (_Appraisal_Details.Notes != null) EmailBody__HTML = EmailBody__HTML + "<p>" + "Notes: " + HtmlText(_Appraisal_Details.Notes) + "</p>";
                if (_Appraisal_Details.SysRef != null) EmailBody__HTML = EmailBody__HTML + "<p>" + "sysRef: " + HtmlText(_Appraisal_Details.SysRef) + "</p>";
                //... Ending Email
                string FromMailAddress = _GarmeliaBuilderEmailAddress;
                string ToMailAddress = await CommonBusinessLogic.GetUserEmail();
                await ErpWeb.Services.MyCode.Utils.SendMail(FromMailAddress, ToMailAddress, "", "", EmailBody__HTML, "SERVER FARM " + _ClientName.ToUpper() + ": DETAILS OF THE APPRAISAL_DETAIL");
                #region NULLING STRINGS
                FromMailAddress = null;
                ToMailAddress = null;
                EmailBody__HTML = null;
                #endregion NULLING STRINGS
            }
            if (_TromaySMSAddress != "")
            {
                await ErpWeb.Services.MyCode.Utils.SendSMS(_TromaySMSAddress, "ONE OF MULTIPLE APPRAISAL_DETAIL SMS TEST FROM SERVER FARM ON " + _ClientName + ".", "", "FREE", "", "");
            }
        } // ... end of the function
    }
    #endregion BusinessLogic

}
