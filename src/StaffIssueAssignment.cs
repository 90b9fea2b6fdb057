/*
 * Represents one row of dbo.tbStaffIssueAssignment, which ties a staff report issue to an assigned
 * person and, optionally, a task, and builds SQL text for reading such rows. The parent row behind
 * each key is loaded on first access through a DTO query and then cached on the instance. Child
 * appraisals and progress entries are queried again on every call. Paging and row navigation run
 * through one stored procedure whose name is held in a static field shared by all instances, and
 * each EXEC string carries the session's user and session IDs. The ToString variants all start
 * from the brace-wrapped text of ToStringUrlParameters.
 */
namespace ErpWeb.Services.Models
{
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static ErpWeb.Services.MyCode.Utils;

        [Table("tbStaffIssueAssignment", Schema = "dbo")]
        public class StaffIssueAssignment 
        {
            /// <summary>
            /// The rows of tbStaffIssueAssignment that meet sqlFilter (conditions starting with AND), as the table T0 that a caller
            /// can go on to filter with WHERE T0.column ...
            /// </summary>
            public static string SELECTSQL(string sqlFilter = "")
            {
                // WHERE 1=1 lets sqlFilter be empty or any run of AND conditions. For example, "
                // AND IsDeleted=0" gives SELECT T0.* FROM (SELECT * FROM tbStaffIssueAssignment
                // WHERE 1=1  AND IsDeleted=0) T0.
                return "SELECT T0.* FROM (SELECT * FROM tbStaffIssueAssignment WHERE 1=1 " + sqlFilter + ") T0";
            }
            // constructors
            public StaffIssueAssignment()
            {
            }

            public int EntryID { get; set; }
            public int StaffReportIssuesFK { get; set; }
            public int AssignedPersonFK { get; set; }
            public int? AssignedTaskFK { get; set; }
            public DateTime DateAssigned { get; set; }
            public DateTime? DateLeft { get; set; }
            public DateTime? TargetCompletionDate { get; set; }
            public DateTime? ActualCompletionDate { get; set; }
            public int? CreatedBy { get; set; }
            public DateTime? CreatedOn { get; set; }
            public int? UpdatedBy { get; set; }
            public DateTime? UpdatedOn { get; set; }
            public bool IsDeleted { get; set; }
            public long SysRowVersion { get; set; }
            public string SysRef { get; set; }

            static string _SysDataSP = "SysDataSP_web";
            public string _ModelName { get { return  "StaffIssueAssignment"; } }
            public string _TableName { get { return  "tbStaffIssueAssignment"; } }
            /// <summary>
            /// Reads from a view, whereas SELECTSQL and the parent loaders below read
            /// tbStaffReportIssues, tbNoncorporate and tbAssignedTask directly.
            /// </summary>
            public string _SelectSQL { get { return "SELECT * FROM dbo.StaffIssueAssignment_View "; } }

            public override string ToString()
            {
                // Removes braces and quotes and keeps the commas. EntryID 5, IsDeleted false and
                // SysRowVersion 3 with no optional values set give "EntryID: 5,DateAssigned:
                // <date>,IsDeleted: false,SysRowVersion: 3,", with a trailing comma because every
                // piece ends in one.
                return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
            }

            public string ToStringJson(bool withParents = true)
            {
                // Passes withParents, so parent rows may be loaded and nested.
                // ToStringUrlParameters writes no '&' or '=' of its own, so those replacements
                // only touch such characters inside values like SysRef. The visible effect is to
                // remove every brace, including those of nested parents.
                return ToStringUrlParameters(withParents).Replace("{", "").Replace("}", "").Replace("&", "&\r\n").Replace("=", ": \"").Replace("&\r\n", "\",\r\n");
            }

            public string ToStringUrlParameters(bool withParents = false)
            {
                // Keys below 1 are left out, but AssignedTaskFK is left out only when null. When
                // withParents is true, each set key is replaced by the parent's own
                // ToStringUrlParameters(withParents), which loads that parent through its
                // property. Dates are concatenated in the current culture's format, and every
                // entry ends with a comma, including the last.
                return "{" +
                    (EntryID >= 1 ? "\"EntryID\": " + EntryID.ToString()  + "," : "") +
                    (StaffReportIssuesFK < 1 ? "" : withParents ? "\"StaffReportIssuesFK\": " + StaffReportIssuesStaffReportIssuesFK.ToStringUrlParameters(withParents) + "," : "\"StaffReportIssuesFK\": " + StaffReportIssuesFK.ToString()  + ",") +
                    (AssignedPersonFK < 1 ? "" : withParents ? "\"AssignedPersonFK\": " + NoncorporateAssignedPersonFK.ToStringUrlParameters(withParents) + "," : "\"AssignedPersonFK\": " + AssignedPersonFK.ToString()  + ",") +
                    (!AssignedTaskFK.HasValue ? "" : withParents ? "\"AssignedTaskFK\": " + AssignedTaskAssignedTaskFK.ToStringUrlParameters(withParents) + "," : "\"AssignedTaskFK\": " + AssignedTaskFK.ToString()  + ",") +
                    "\"DateAssigned\": \"" + DateAssigned + "\"," +
                    (!DateLeft.HasValue ? "" : "\"DateLeft\": \"" + DateLeft + "\",") +
                    (!TargetCompletionDate.HasValue ? "" : "\"TargetCompletionDate\": \"" + TargetCompletionDate + "\",") +
                    (!ActualCompletionDate.HasValue ? "" : "\"ActualCompletionDate\": \"" + ActualCompletionDate + "\",") +
                    (!CreatedBy.HasValue ? "" : "\"CreatedBy\": " + CreatedBy  + ",") +
                    (!CreatedOn.HasValue ? "" : "\"CreatedOn\": \"" + CreatedOn  + "\",") +
                    (!UpdatedBy.HasValue ? "" : "\"UpdatedBy\": " + UpdatedBy  + ",") +
                    (!UpdatedOn.HasValue ? "" : "\"UpdatedOn\": \"" + UpdatedOn  + "\",") +
                    "\"IsDeleted\": " + IsDeleted.ToString().ToLower()  + "," +
                    "\"SysRowVersion\": " + SysRowVersion  + "," +
                    (string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\": \"" + SysRef + "\",") +
                    "}";
            }

            public string ToStringUrl()
            {
                // Gives the same text as ToString, with no parents nested.
                return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");
            }




			public virtual async Task<ICollection<Appraisal>> AppraisalStaffIssueAssignmentFKs(string sqlFilter = "")
			{
				// The WHERE clause is already in place, so sqlFilter must begin with AND. An
				// unsaved instance with EntryID 0 matches child rows whose StaffIssueAssignmentFK
				// is 0.
				return DTO.Appraisal_X(new Appraisal()._SelectSQL + " WHERE StaffIssueAssignmentFK=" + EntryID + sqlFilter);
			} // AppraisalStaffIssueAssignmentFKs
			public virtual async Task<ICollection<StaffIssueProgress>> StaffIssueProgressStaffIssueAssignmentFKs(string sqlFilter = "")
			{
				// Follows the same pattern as the appraisal query, with no caching, so each call
				// runs a new query.
				return DTO.StaffIssueProgress_X(new StaffIssueProgress()._SelectSQL + " WHERE StaffIssueAssignmentFK=" + EntryID + sqlFilter);

			} // StaffIssueProgressStaffIssueAssignmentFKs

            StaffReportIssues _StaffReportIssuesStaffReportIssuesFK;
            [ForeignKey("StaffReportIssuesFK")]
            [InverseProperty("StaffIssueAssignmentStaffReportIssuesFKs")]
            public virtual StaffReportIssues StaffReportIssuesStaffReportIssuesFK
            {
              get
              {
                if ((StaffReportIssuesFK >= 1))
                {
                    // Keeps the first row returned and caches it, so changing StaffReportIssuesFK
                    // later does not reload the parent. A null result is not cached, so a key with
                    // no matching row is queried again on every access.
                    return _StaffReportIssuesStaffReportIssuesFK ?? (_StaffReportIssuesStaffReportIssuesFK = DTO.StaffReportIssues_X("SELECT * FROM tbStaffReportIssues WHERE [EntryID]=" + StaffReportIssuesFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
              }
            } // StaffReportIssuesStaffReportIssuesFK
            Noncorporate _Noncorporate_AssignedPersonFK;
            [ForeignKey("AssignedPersonFK")]
            [InverseProperty("StaffIssueAssignmentAssignedPersonFKs")]
            public virtual Noncorporate NoncorporateAssignedPersonFK
            {
              get
              {
                if ((AssignedPersonFK >= 1))
                {
                    // Uses the same lazy load and cache rules as
                    // StaffReportIssuesStaffReportIssuesFK. A key of 0 or below returns null
                    // without any query.
                    return _Noncorporate_AssignedPersonFK ?? (_Noncorporate_AssignedPersonFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE [EntryID]=" + AssignedPersonFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
              }
            } // NoncorporateAssignedPersonFK
            AssignedTask _AssignedTask_AssignedTaskFK;
            [ForeignKey("AssignedTaskFK")]
            [InverseProperty("StaffIssueAssignmentAssignedTaskFKs")]
            public virtual AssignedTask AssignedTaskAssignedTaskFK
            {
              get
              {
                // The test is HasValue rather than >= 1, so an AssignedTaskFK of 0 still runs a
                // lookup.
                if ((AssignedTaskFK.HasValue))
                {
                    return _AssignedTask_AssignedTaskFK ?? (_AssignedTask_AssignedTaskFK = DTO.AssignedTask_X("SELECT * FROM tbAssignedTask WHERE [EntryID]=" + AssignedTaskFK.ToString()).FirstOrDefault());
                }
                else
                {
                    return null;
                }
              }
            } // AssignedTaskAssignedTaskFK

            /// <summary>
            /// Static, so setting it changes the procedure for every later ALL and Row* call across
            /// all instances. The getter is private, so only this class reads the name.
            /// </summary>
            public static string SysDataSP
            {
                private get { return _SysDataSP; }
                set { _SysDataSP = value; }
            }

            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
            {
                // Page numbers and sizes use invariant culture, so the digits never carry
                // culture-specific formatting. ALL("x", 2, 25) ends with ", @PageNo=2,
                // @PageSize=25" after the session and search values.
                return "EXEC " + SysDataSP + " @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowFirst(int id, string search = "")
            {
                // RowFirst, RowLast, RowPrevious and RowNext build the same EXEC prefix and differ
                // only in the parameter name that carries id.
                return "EXEC " + SysDataSP + " @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowLast(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowPrevious(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
            }

            public static string RowNext(int id, string search = "")
            {
                return "EXEC " + SysDataSP + " @UserEntryID=" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) +
                    ", @Search=" + valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
            }
		} // StaffIssueAssignment
		
		
    } // ErpWeb.Services.Models
