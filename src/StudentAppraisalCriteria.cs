/*
 * Describes one student appraisal criterion: it renders the row as "@"/"&" text, builds SQL text
 * for the student assessments that point at it, and builds calls to a stored procedure for paging,
 * row navigation and searching. It has no parent link, so its text forms never nest another row.
 * The static builders share one procedure name for the whole application, and each search instance
 * keeps its own.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbStudentAppraisalCriteria", Schema = "dbo")]
    public partial class StudentAppraisalCriteria
    {
        public StudentAppraisalCriteria() { }
        /// <summary>
        /// Because the field is static, a value written to SysDataSP is used by every later ALL and
        /// Row call in the process; the getter is private, so callers can set the name but not read
        /// it back.
        /// </summary>
        private static string _SysDataSP = "qtbStudentAppraisalCriteria_Select"; public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string _ModelName { get { return "StudentAppraisalCriteria"; } }
        public string _TableName { get { return "tbStudentAppraisalCriteria"; } }
        public string _SelectSQL { get { return "SELECT * FROM \"tbStudentAppraisalCriteria\""; } }

        public override string ToString()
        {
            // Removes "{" and "&" while keeping the closing brace, so EntryID 7, name Effort,
            // IsDeleted true and SysRowVersion 2 give
            // "EntryID@7CriteriaName@EffortIsDeleted@TrueSysRowVersion@2}".
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("{", "").Replace("&", "");
        }
        /// <summary>
        /// withParents has no effect here because the criterion has no parent field to nest. The
        /// output is the parameter text without braces, with "@" turned into ":" and a line break
        /// after each comma.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("{", "").Replace("}", "").Replace(",", ",\n").Replace("@", ":");
        }
        /// <summary>
        /// Optional fields appear only when they have a value, and EntryID only when it is at least
        /// 1. The same row as above yields
        /// "{&amp;EntryID@7&amp;CriteriaName@Effort&amp;IsDeleted@True&amp;SysRowVersion@2}".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
                + "" + "{"
                + (EntryID >= 1 ? "" + "&" + "EntryID@" + EntryID.ToString() + "" : "")
                + (string.IsNullOrEmpty(CriteriaName) ? "" : "" + "&" + "CriteriaName@" + CriteriaName + "")
                + (!CreatedBy.HasValue ? "" : "" + "&" + "CreatedBy@" + CreatedBy.ToString() + "")
                + (!CreatedOn.HasValue ? "" : "" + "&" + "CreatedOn@" + CreatedOn.ToString() + "")
                + (!UpdatedBy.HasValue ? "" : "" + "&" + "UpdatedBy@" + UpdatedBy.ToString() + "")
                + (!UpdatedOn.HasValue ? "" : "" + "&" + "UpdatedOn@" + UpdatedOn.ToString() + "")
                + "" + "&" + "IsDeleted" + "@" + IsDeleted.ToString() + ""
                + "" + "&" + "SysRowVersion" + "@" + SysRowVersion.ToString() + ""
                + "" + "}";
        }
        /// <summary>
        /// The pairs end up directly adjacent, for example "EntryID@7CriteriaName@Effort...",
        /// because both braces and every "&amp;" are removed.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("&", "");
        }
        #region Virtual Properties ToMany
        /// <summary>
        /// Matches assessments on CriteriaFK equal to this EntryID. Any sqlFilter text is appended
        /// directly after the number, so it must supply its own leading space and AND.
        /// </summary>
        public async virtual Task<ICollection<StudentAssessment>> StudentAssessmentCriteriaFKs(string sqlFilter = "") { return DTO.StudentAssessment_X("SELECT * FROM \"tbStudentAssessment\" WHERE \"CriteriaFK\" = " + EntryID.ToString() + sqlFilter); }

        #endregion
        #region Virtual Properties ToOne

        #endregion

        #region STATIC
        /// <summary>
        /// The search text goes through valNull, and pageNo and pageSize are formatted with the
        /// invariant culture, so the defaults produce ", 1, 25" at the end of the call.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Navigation calls replace the page arguments with a position word and the current row id,
        /// so RowFirst with id 7 ends in ", First, 7".
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", First, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", Last, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", Previous, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Ends in ", Next, id", asking the procedure for the row after id under the same search
        /// text.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "', " + MyCode.Utils.valNull(search) + ", Next, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CriteriaName { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    public partial class StudentAppraisalCriteria_Search
    {
        public StudentAppraisalCriteria_Search() { }
        /// <summary>
        /// Set this per search instance to send its Search call to a different procedure without
        /// touching the static name used by the entity's builders.
        /// </summary>
        private string _SysDataSP = "qtbStudentAppraisalCriteria_Select"; public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Sends user, session, then EntryID_1, EntryID_2 and CriteriaName_1 in that order. The
        /// name is passed to valNull directly rather than through "?.ToString()", and its flag is
        /// false while the two id arguments use true.
        /// </summary>
        public string Search()
        {
            return "[" + _SysDataSP + "] '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + ", " + MyCode.Utils.valNull(EntryID_1?.ToString(), true) + ", " + MyCode.Utils.valNull(EntryID_2?.ToString(), true)
                + ", " + MyCode.Utils.valNull(CriteriaName_1, false);
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string CriteriaName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
