/*
 * Maps one row of tbCourseAssignmentResult, which ties a tbCourseAssignmentSubmitted row to a
 * tbSchoolCourseRegistration row through StudentFK, with a whole-number MarksAwarded. As in the
 * details model, ToStringUrlParameters is the single source for ToString, ToStringJson and
 * ToStringUrl. The parent properties build SQL from the key columns, run it through DTO and cache
 * each loaded row on the instance. The static ALL and Row methods return exec text for the search
 * procedure named by the shared SysDataSP.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///This entity maps the table tbCourseAssignmentResult and builds the string forms and stored procedure calls for the model CourseAssignmentResult<br />
    ///Models\CourseAssignmentResult.cs 
    ///</summary>
    [Table("tbCourseAssignmentResult", Schema = "dbo")]
    public partial class CourseAssignmentResult
    {
        /// <summary>
        /// Creates an empty instance of CourseAssignmentResult <br />
        /// Models\CourseAssignmentResult.cs
        /// </summary>
        public CourseAssignmentResult() { }

        /// <summary>
        /// ModelName of the current data row / class instance<br />
        /// Models\CourseAssignmentResult.cs
        /// </summary>
        public string _ModelName { get { return "CourseAssignmentResult"; } }

        /// <summary>
        /// Database table name of the current data row / class instance<br />
        /// Models\CourseAssignmentResult.cs
        /// </summary>
        public string _TableName { get { return "tbCourseAssignmentResult"; } }

        /// <summary>
        /// SQL statement to run to select the current data row / class instance<br />
        /// Models\CourseAssignmentResult.cs
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCourseAssignmentResult] WHERE EntryID = @EntryID"; } }

        [Required(ErrorMessage = "! Required")]
        public int EntryID { get; set; }
        [Required(ErrorMessage = "! Required")]
        public int CourseAssignmentSubmittedFK { get; set; }
        /// <summary>
        /// This key is looked up in tbSchoolCourseRegistration by
        /// SchoolCourseRegistrationStudentFK, not in a table named after students.
        /// </summary>
        [Required(ErrorMessage = "! Required")]
        public int StudentFK { get; set; }
        /// <summary>
        /// Only values of 1 or more are written as numbers in the string forms, so 0 and negative
        /// marks appear as 'null'.
        /// </summary>
        [Required(ErrorMessage = "! Required")]
        public int MarksAwarded { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        [Required(ErrorMessage = "! Required")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// This column is always written in the string forms, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        [StringLength(50, ErrorMessage = "! Max 50")]
        public string SysRef { get; set; }

        /// <summary>
        /// Take EntryID 4, CourseAssignmentSubmittedFK 9, StudentFK 0, MarksAwarded 0 and CreatedBy
        /// null. The result is
        /// "?EntryID=4CourseAssignmentSubmittedFK=9MarksAwarded=null?CreatedOn=…", because
        /// StudentFK is left out and "&amp;CreatedBy=null" becomes "?".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("'null'", "null").Replace("&CreatedBy=null", "?").Replace("&", ""); }

        /// <summary>
        /// withParents defaults to true here, so reading this loads both the submitted row and the
        /// registration row and nests their strings before the escaping.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("&CreatedBy=null", "?").Replace("\"", "\\\"").Replace(": ", ":").Replace("&", ", "); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Unlike the details model, every column here ends with an ampersand, so only the
            // closing "=" follows SysRef. With withParents true, a positive StudentFK is written
            // under the name SchoolCourseRegistrationStudentFK with the registration's own string.
            return "?" + (this.EntryID < 1 ? "EntryID='null'&" : "EntryID=" + this.EntryID.ToString() + "&") +
                        (this.CourseAssignmentSubmittedFK >= 1 ? (!withParents ? "CourseAssignmentSubmittedFK=" + this.CourseAssignmentSubmittedFK.ToString() + "&" : "CourseAssignmentSubmittedCourseAssignmentSubmittedFK=" + this.CourseAssignmentSubmittedCourseAssignmentSubmittedFK.ToStringUrlParameters(withParents) + "&") : "") +
                        (this.StudentFK >= 1 ? (!withParents ? "StudentFK=" + this.StudentFK.ToString() + "&" : "SchoolCourseRegistrationStudentFK=" + this.SchoolCourseRegistrationStudentFK.ToStringUrlParameters(withParents) + "&") : "") +
                        (this.MarksAwarded < 1 ? "MarksAwarded='null'&" : "MarksAwarded=" + this.MarksAwarded.ToString() + "&") +
                        (this.CreatedBy == null ? "CreatedBy='null'&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                        (this.CreatedOn == null ? "CreatedOn='null'&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                        (this.UpdatedBy == null ? "UpdatedBy='null'&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                        (this.UpdatedOn == null ? "UpdatedOn='null'&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                        "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                        "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                        (string.IsNullOrEmpty(this.SysRef) ? "SysRef='null'&" : "SysRef=" + this.SysRef + "&") +
                        "=";
        }

        /// <summary>
        /// Nulls stay as 'null' with their quotes, because only "?" and "&amp;" are removed.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", "") ; }

        [ForeignKey("CourseAssignmentSubmittedFK")]
        [InverseProperty("CourseAssignmentResultCourseAssignmentSubmittedFKs")]
        public virtual CourseAssignmentSubmitted CourseAssignmentSubmittedCourseAssignmentSubmittedFK
        {
            // A key below 1 returns null without a query; otherwise the row is fetched by EntryID
            // on first read and kept in _CourseAssignmentSubmitted.
            get
            {
                if (CourseAssignmentSubmittedFK < 1) return null;
                // A missing row leaves the cache null, so the next read queries again. A loaded
                // row is kept even if CourseAssignmentSubmittedFK changes later.
                if (_CourseAssignmentSubmitted == null)
                {
                    _CourseAssignmentSubmitted = DTO.CourseAssignmentSubmitted_X("SELECT * FROM tbCourseAssignmentSubmitted WHERE EntryID = " + CourseAssignmentSubmittedFK.ToString()).FirstOrDefault();
                }
                return _CourseAssignmentSubmitted;
            }
        }
        private CourseAssignmentSubmitted _CourseAssignmentSubmitted = null;
        [ForeignKey("StudentFK")]
        [InverseProperty("CourseAssignmentResultStudentFKs")]
        public virtual SchoolCourseRegistration SchoolCourseRegistrationStudentFK
        {
            // This getter follows the same rules using StudentFK, but it queries
            // tbSchoolCourseRegistration and caches the row in _SchoolCourseRegistration.
            get
            {
                if (StudentFK < 1) return null;
                if (_SchoolCourseRegistration == null)
                {
                    _SchoolCourseRegistration = DTO.SchoolCourseRegistration_X("SELECT * FROM tbSchoolCourseRegistration WHERE EntryID = " + StudentFK.ToString()).FirstOrDefault();
                }
                return _SchoolCourseRegistration;
            }
        }
        private SchoolCourseRegistration _SchoolCourseRegistration = null;
        private static string _SysDataSP = "dbo.[z_tbCourseAssignmentResult_Search]";
        /// <summary>
        /// The field is static, so setting it changes the procedure for ALL and every Row method
        /// across all instances, while only this class can read it.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// The exec text is the procedure name, the quoted user and session values, the valNull
        /// result for search, then the page number and page size in invariant culture. For example,
        /// pageNo 1 and pageSize 25 end in ", 1, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The codes -1 to -4 take the page-number slot and the id takes the page-size slot, so
        /// RowPrevious(10) ends in ", -3, 10".
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -1, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -2, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -3, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -4, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public int CourseAssignmentResultId { get; set; }
    }
}
