/*
 * Maps one row of the dbo.tbAppraisal table to an object, loads its parent records on demand,
 * fetches its child detail and note rows, and builds text forms of itself plus stored-procedure
 * calls for searching and moving between rows. Each parent getter caches what it loads in a
 * private field, and ToStringUrlParameters with withParents true calls those getters and recurses
 * into each parent's own builder. ToString, ToStringUrl and ToStringJson all start from
 * ToStringUrlParameters and strip characters from it. The static search builders read the static
 * SysDataSP, so it must be set first, and that one value is shared by every instance and caller in
 * the process.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Threading.Tasks;


namespace ErpWeb.Services.Models
{
    [Table("tbAppraisal", Schema = "dbo")]
    public class Appraisal
    {
        /// <summary>
        /// Caches for the parent navigation properties: each stays null until its getter first
        /// loads a row, and only those getters assign it, so changing a key afterwards leaves the
        /// earlier parent in place.
        /// </summary>
        private Noncorporate _NoncorporateAppraiseeFK;
        private Noncorporate _NoncorporateAppraiserFK;
        private AppraisalPeriod _AppraisalPeriodAppraisalPeriodFK;
        private Department _DepartmentDepartmentFK;
        private ProjectStaffing _ProjectStaffingProjectStaffingFK;
        private StaffIssueAssignment _StaffIssueAssignmentStaffIssueAssignmentFK;

        /// <summary>
        /// Static, so one value serves all instances; the getter is private, so only this class
        /// reads it, as the quoted first argument of usp_Search_Appraisal.
        /// </summary>
        private static string _SysDataSP = "";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public int EntryID { get; set; }
        public int AppraiseeFK { get; set; }
        public int AppraiserFK { get; set; }
        public DateTime DateAppraised { get; set; }
        public int? AppraisalPeriodFK { get; set; }
        public string Notes { get; set; }
        public int? DepartmentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public int? ProjectStaffingFK { get; set; }
        public int? StaffIssueAssignmentFK { get; set; }

        public string _ModelName { get { return "Appraisal"; } }
        public string _TableName { get { return "tbAppraisal"; } }
        /// <summary>
        /// Lists every mapped column through alias A in the same order as the properties above.
        /// </summary>
        public string _SelectSQL { get { return @"Select A.EntryID,A.AppraiseeFK,A.AppraiserFK,A.DateAppraised,A.AppraisalPeriodFK,A.Notes,A.DepartmentFK,A.CreatedBy,A.CreatedOn,A.UpdatedBy,A.UpdatedOn,A.IsDeleted,A.SysRowVersion,A.SysRef,A.ProjectStaffingFK,A.StaffIssueAssignmentFK From tbAppraisal A"; } }

        /// <summary>
        /// Uses the default withParents false, so keys stay plain numbers; removing '/', '?' and
        /// '&amp;' runs the pairs together, e.g. "/?EntryID=5&amp;AppraiseeFK=4&amp;" becomes
        /// "EntryID=5AppraiseeFK=4".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("/","").Replace("?","").Replace("&",""); }

        public string ToStringJson(bool withParents = true)
        {
            // Defaults withParents to true, so parent rows are loaded; "%20" becomes '@' before
            // other '%' signs are removed, and '&' is kept, e.g. "/?EntryID=5&" becomes
            // "EntryID5&".
            return ToStringUrlParameters(withParents).Replace("/", "").Replace("?", "").Replace("%20","@").Replace("%","").Replace("=", "");
        }

        /// <summary>
        /// Builds "/?Name=value&amp;…" with values inserted as they are, not encoded. AppraiseeFK
        /// and AppraiserFK below 1, null nullable fields and empty strings are left out, while an
        /// EntryID below 1 still writes "EntryID=&amp;". DateAppraised, IsDeleted and SysRowVersion
        /// always appear, and the dates use the current culture's format. Example: EntryID 0,
        /// AppraiseeFK 4 and withParents false start
        /// "/?EntryID=&amp;AppraiseeFK=4&amp;DateAppraised=". With withParents true, each key's
        /// value is replaced by the parent's own parameter string.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "/"
                + (EntryID >= 1 ? "?EntryID=" + EntryID.ToString() + "&" : "?EntryID=&")
                + (AppraiseeFK < 1 ? "" : withParents ? "AppraiseeFK=" + NoncorporateAppraiseeFK.ToStringUrlParameters(withParents) + "&" : "AppraiseeFK=" + AppraiseeFK.ToString() + "&")
                + (AppraiserFK < 1 ? "" : withParents ? "AppraiserFK=" + NoncorporateAppraiserFK.ToStringUrlParameters(withParents) + "&" : "AppraiserFK=" + AppraiserFK.ToString() + "&")
                +"DateAppraised=" + DateAppraised.ToString() + "&"
                + (AppraisalPeriodFK == null  ? "" : withParents ? "AppraisalPeriodFK=" + AppraisalPeriodAppraisalPeriodFK.ToStringUrlParameters(withParents) + "&" : "AppraisalPeriodFK=" + AppraisalPeriodFK.ToString() + "&")
                + (string.IsNullOrEmpty(Notes) ?  "" : "Notes=" + Notes + "&")
                + (DepartmentFK == null  ? "" : withParents ? "DepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "&" : "DepartmentFK=" + DepartmentFK.ToString() + "&")
                + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
                + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
                + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
                + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
                + "IsDeleted=" + IsDeleted.ToString() + "&"
                + "SysRowVersion=" + SysRowVersion.ToString() + "&"
                + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
                + (ProjectStaffingFK == null  ? "" : withParents ? "ProjectStaffingFK=" + ProjectStaffingProjectStaffingFK.ToStringUrlParameters(withParents) + "&" : "ProjectStaffingFK=" + ProjectStaffingFK.ToString() + "&")
                + (StaffIssueAssignmentFK == null  ? "" : withParents ? "StaffIssueAssignmentFK=" + StaffIssueAssignmentStaffIssueAssignmentFK.ToStringUrlParameters(withParents) + "&" : "StaffIssueAssignmentFK=" + StaffIssueAssignmentFK.ToString() + "&")
                + "";
        }

        public string ToStringUrl() { return ToStringUrlParameters().Replace("/", "").Replace("?", "").Replace("&", ""); }

        public virtual async Task<ICollection<AppraisalDetails>> AppraisalDetailsAppraisalFKs(string sqlFilter = "")
        {
            return DTO.AppraisalDetails(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAppraisalDetails] WHERE AppraisalFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        /// <summary>
        /// Same pattern as the details query, against tbAppraisalNotes.
        /// </summary>
        public virtual async Task<ICollection<AppraisalNotes>> AppraisalNotesAppraisalFKs(string sqlFilter = "")
        {
            return DTO.AppraisalNotes(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbAppraisalNotes] WHERE AppraisalFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        }

        [ForeignKey("AppraiseeFK")]
        [InverseProperty("AppraisalAppraiseeFKs")]

        public virtual Noncorporate NoncorporateAppraiseeFK
        {
            get
            {
                // No query runs while AppraiseeFK is below 1. Otherwise the first access keeps the
                // first row found; because of the ?? test, a lookup that finds nothing is not
                // cached and runs again on the next access.
                return AppraiseeFK >= 1 ? _NoncorporateAppraiseeFK ?? (_NoncorporateAppraiseeFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + AppraiseeFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("AppraiserFK")]
        [InverseProperty("AppraisalAppraiserFKs")]
        public virtual Noncorporate NoncorporateAppraiserFK
        {
            get
            {
                // Same loading and caching rule as the appraisee getter, keyed by AppraiserFK.
                return AppraiserFK >= 1 ? _NoncorporateAppraiserFK ?? (_NoncorporateAppraiserFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + AppraiserFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("AppraisalPeriodFK")]
        [InverseProperty("AppraisalAppraisalPeriodFKs")]

        public virtual AppraisalPeriod AppraisalPeriodAppraisalPeriodFK
        {
            get
            {
                // The nullable key is tested only for null, not for a value below 1, so a key of 0
                // still runs the query.
                return AppraisalPeriodFK != null ? _AppraisalPeriodAppraisalPeriodFK ?? (_AppraisalPeriodAppraisalPeriodFK = DTO.AppraisalPeriod_X("SELECT * FROM tbAppraisalPeriod WHERE EntryID=" + AppraisalPeriodFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("DepartmentFK")]
        [InverseProperty("AppraisalDepartmentFKs")]
        public virtual Department DepartmentDepartmentFK
        {
            get
            {
                // Loads the department on first access when DepartmentFK has a value, caching it
                // as the other parent getters do.
                return DepartmentFK != null ? _DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID=" + DepartmentFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("ProjectStaffingFK")]
        [InverseProperty("AppraisalProjectStaffingFKs")]

        public virtual ProjectStaffing ProjectStaffingProjectStaffingFK
        {
            get
            {
                // Loads the project staffing row on first access when ProjectStaffingFK has a
                // value.
                return ProjectStaffingFK != null ? _ProjectStaffingProjectStaffingFK ?? (_ProjectStaffingProjectStaffingFK = DTO.ProjectStaffing_X("SELECT * FROM tbProjectStaffing WHERE EntryID=" + ProjectStaffingFK.ToString()).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("StaffIssueAssignmentFK")]
        [InverseProperty("AppraisalStaffIssueAssignmentFKs")]
        public virtual StaffIssueAssignment StaffIssueAssignmentStaffIssueAssignmentFK
        {
            get
            {
                // Loads the staff issue assignment row on first access when StaffIssueAssignmentFK
                // has a value.
                return StaffIssueAssignmentFK != null ? _StaffIssueAssignmentStaffIssueAssignmentFK ?? (_StaffIssueAssignmentStaffIssueAssignmentFK = DTO.StaffIssueAssignment_X("SELECT * FROM tbStaffIssueAssignment WHERE EntryID=" + StaffIssueAssignmentFK.ToString()).FirstOrDefault()) : null;
            }
        }


        /// <summary>
        /// Builds the argument list in a fixed order: quoted SysDataSP, the session's user id, the
        /// session id (quoted unless null), the search text through valNull, then page number and
        /// page size written with the invariant culture. The defaults are page 1 with 25 rows.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec [dbo].[usp_Search_Appraisal] '" + SysDataSP + "'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))  + ","  + MyCode.Utils.valNull(search) +"," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Puts the row id where ALL puts the page number and sends no page size; RowLast,
        /// RowPrevious and RowNext build exactly the same text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec [dbo].[usp_Search_Appraisal] '" + SysDataSP + "'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","  + MyCode.Utils.valNull(search) +"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec [dbo].[usp_Search_Appraisal] '" + SysDataSP + "'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","  + MyCode.Utils.valNull(search) +"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec [dbo].[usp_Search_Appraisal] '" + SysDataSP + "'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","  + MyCode.Utils.valNull(search) +"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec [dbo].[usp_Search_Appraisal] '" + SysDataSP + "'," + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ","  + MyCode.Utils.valNull(search) +"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
