/*
 * Maps one row of tbCourseAssignmentDetails, which links a tbCourseAssignment row to a
 * tbQuestionBank row and holds three byte-sized scoring columns. ToStringUrlParameters builds the
 * base string. ToString, ToStringJson and ToStringUrl each rewrite that string, so a format change
 * there alters all four. The two parent properties and the child method build SQL text from the
 * key columns and run it through DTO, and the parent properties cache what they load on the
 * instance. The static ALL and Row methods only return exec text for the procedure held in the
 * shared SysDataSP, stamped with the session's user and session values.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Globalization;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    ///<summary>
    ///This entity maps the table tbCourseAssignmentDetails and builds the string forms and stored procedure calls for the model CourseAssignmentDetails<br />
    ///Models\CourseAssignmentDetails.cs 
    ///</summary>
    [Table("tbCourseAssignmentDetails", Schema = "dbo")]
    public partial class CourseAssignmentDetails
    {
        /// <summary>
        /// Creates an empty instance of CourseAssignmentDetails <br />
        /// Models\CourseAssignmentDetails.cs
        /// </summary>
        public CourseAssignmentDetails() { }

        /// <summary>
        /// ModelName of the current data row / class instance<br />
        /// Models\CourseAssignmentDetails.cs
        /// </summary>
        public string _ModelName { get { return "CourseAssignmentDetails"; } }

        /// <summary>
        /// Database table name of the current data row / class instance<br />
        /// Models\CourseAssignmentDetails.cs
        /// </summary>
        public string _TableName { get { return "tbCourseAssignmentDetails"; } }

        /// <summary>
        /// SQL statement to run to select the current data row / class instance<br />
        /// Models\CourseAssignmentDetails.cs
        /// </summary>
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCourseAssignmentDetails] WHERE EntryID = @EntryID"; } }

        [Required(ErrorMessage = "! Required")]
        public int EntryID { get; set; }
        [Required(ErrorMessage = "! Required")]
        public int CourseAssignmentFK { get; set; }
        [Required(ErrorMessage = "! Required")]
        public int QuestionBankFK { get; set; }
        /// <summary>
        /// These audit columns are nullable, and a null is written as 'null' in the string forms
        /// rather than left out.
        /// </summary>
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        [Required(ErrorMessage = "! Required")]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// This column is always written in the string forms, even when it is 0, unlike the key
        /// columns.
        /// </summary>
        public long SysRowVersion { get; set; }
        [StringLength(50, ErrorMessage = "! Max 50")]
        public string SysRef { get; set; }
        /// <summary>
        /// These are byte columns, so each holds 0 to 255, and a null is written as 'null' in the
        /// string forms.
        /// </summary>
        public byte? MultipleChoiceCount { get; set; }
        public byte? CorrectAnswerPoints { get; set; }
        public byte? WrongAnswerPoints { get; set; }

        /// <summary>
        /// Take EntryID 7, CourseAssignmentFK 3, QuestionBankFK 0 and CreatedBy null. The base
        /// string starts "?EntryID=7&amp;CourseAssignmentFK=3&amp;CreatedBy='null'&amp;", and the
        /// quotes around null are dropped. Then "&amp;CreatedBy=null" becomes "?" and the other
        /// ampersands are removed, giving "?EntryID=7CourseAssignmentFK=3?CreatedOn=null…".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters(false).Replace("'null'", "null").Replace("&CreatedBy=null", "?").Replace("&", ""); }

        /// <summary>
        /// withParents defaults to true here, so the parent rows are read and their strings are
        /// nested inside. Quotes are escaped as \", ": " is tightened to ":", and each ampersand
        /// becomes ", ".
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("&CreatedBy=null", "?").Replace("\"", "\\\"").Replace(": ", ":").Replace("&", ", "); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each column adds "Name=value&". An EntryID below 1 is written as 'null', while a
            // foreign key below 1 is left out entirely. With withParents true, a positive key is
            // replaced by the parent's own ToStringUrlParameters output, which reads the parent
            // property and may query the database. WrongAnswerPoints writes 'null' followed by a
            // space when it is null, and the string always ends with "=". The dates use ToString()
            // with no culture, so they follow the current thread culture.
            return "?" + (this.EntryID < 1 ? "EntryID='null'&" : "EntryID=" + this.EntryID.ToString() + "&") +
                        (this.CourseAssignmentFK >= 1 ? (!withParents ? "CourseAssignmentFK=" + this.CourseAssignmentFK.ToString() + "&" : "CourseAssignmentCourseAssignmentFK=" + this.CourseAssignmentCourseAssignmentFK.ToStringUrlParameters(withParents) + "&") : "") +
                        (this.QuestionBankFK >= 1 ? (!withParents ? "QuestionBankFK=" + this.QuestionBankFK.ToString() + "&" : "QuestionBankQuestionBankFK=" + this.QuestionBankQuestionBankFK.ToStringUrlParameters(withParents) + "&") : "") +
                        (this.CreatedBy == null ? "CreatedBy='null'&" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
                        (this.CreatedOn == null ? "CreatedOn='null'&" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
                        (this.UpdatedBy == null ? "UpdatedBy='null'&" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
                        (this.UpdatedOn == null ? "UpdatedOn='null'&" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
                        "IsDeleted=" + this.IsDeleted.ToString() + "&" +
                        "SysRowVersion=" + this.SysRowVersion.ToString() + "&" +
                        (string.IsNullOrEmpty(this.SysRef) ? "SysRef='null'&" : "SysRef=" + this.SysRef + "&") +
                        (this.MultipleChoiceCount == null ? "MultipleChoiceCount='null'&" : "MultipleChoiceCount=" + this.MultipleChoiceCount.ToString() + "&") +
                        (this.CorrectAnswerPoints == null ? "CorrectAnswerPoints='null'&" : "CorrectAnswerPoints=" + this.CorrectAnswerPoints.ToString() + "&") +
                        (this.WrongAnswerPoints == null ? "WrongAnswerPoints='null' " : "WrongAnswerPoints=" + this.WrongAnswerPoints.ToString() + "&") +
                        "=";
        }

        /// <summary>
        /// This strips every "?" and "&amp;" without the null rewriting that ToString does, so
        /// nulls stay as 'null' with their quotes.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", "").Replace("&", "") ; }

        [InverseProperty("CourseAssignmentDetailsCourseAssignmentFKs")]
        [ForeignKey("CourseAssignmentFK")]
        public virtual CourseAssignment CourseAssignmentCourseAssignmentFK
        {
            // The parent is loaded on first read. A key below 1 returns null without a query;
            // otherwise the row is fetched by EntryID and kept in _CourseAssignment.
            get
            {
                if (CourseAssignmentFK < 1) return null;
                // A missing row leaves the field null, so each later read queries again. A loaded
                // row stays cached even if CourseAssignmentFK is changed afterwards.
                if (_CourseAssignment == null)
                {
                    _CourseAssignment = DTO.CourseAssignment_X("SELECT * FROM tbCourseAssignment WHERE EntryID = " + CourseAssignmentFK.ToString()).FirstOrDefault();
                }
                return _CourseAssignment;
            }
        }
        private CourseAssignment _CourseAssignment = null;
        [InverseProperty("CourseAssignmentDetailsQuestionBankFKs")]
        [ForeignKey("QuestionBankFK")]
        public virtual QuestionBank QuestionBankQuestionBankFK
        {
            // This getter follows the same rules as CourseAssignmentCourseAssignmentFK, using
            // QuestionBankFK and the _QuestionBank cache.
            get
            {
                if (QuestionBankFK < 1) return null;
                if (_QuestionBank == null)
                {
                    _QuestionBank = DTO.QuestionBank_X("SELECT * FROM tbQuestionBank WHERE EntryID = " + QuestionBankFK.ToString()).FirstOrDefault();
                }
                return _QuestionBank;
            }
        }
        private QuestionBank _QuestionBank = null;
        private static string _SysDataSP = "dbo.[z_tbCourseAssignmentDetails_Search]";
        /// <summary>
        /// The field is static, so it is shared by every instance. The getter is private, so only
        /// this class reads it, and setting it redirects ALL and all four Row methods.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// With pageNo 2 and pageSize 25 this returns "exec
        /// dbo.[z_tbCourseAssignmentDetails_Search] '&lt;user&gt;','&lt;session&gt;',&lt;valNull
        /// result&gt;, 2, 25". The session values are placed inside single quotes exactly as read.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " + pageSize.ToString(CultureInfo.InvariantCulture); }
        /// <summary>
        /// The Row methods put a code in the page-number slot: -1, -2, -3 and -4 for first, last,
        /// previous and next, matching their names. The id goes where pageSize goes, so RowNext(42)
        /// ends in ", -4, 42".
        /// </summary>
        public static string RowFirst(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -1, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -2, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -3, " + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'," + Utils.valNull(search) + ", -4, " + id.ToString(CultureInfo.InvariantCulture) + ""; }

        public virtual async Task<ICollection<CourseAssignmentSubmitted>> CourseAssignmentSubmittedCourseAssignmentDetailsFKs(string sqlFilter = "")
        {
            // With EntryID 5 and sqlFilter "IsDeleted = 0", the query ends
            // "CourseAssignmentDetailsFK = 5 AND (IsDeleted = 0)". The parentheses keep an OR
            // inside sqlFilter from reaching rows of other parents, and a blank filter adds
            // nothing.
            string filter = "SELECT * FROM tbCourseAssignmentSubmitted WHERE CourseAssignmentDetailsFK = " + EntryID.ToString(CultureInfo.InvariantCulture) + (string.IsNullOrWhiteSpace(sqlFilter) ? "" : " AND (" + sqlFilter + ")");
            // The query runs synchronously, and Task.FromResult only wraps the finished list, so
            // awaiting this method never frees the thread.
            return await Task.FromResult<ICollection<CourseAssignmentSubmitted>>(DTO.CourseAssignmentSubmitted_X(filter));
        }
        public int CourseAssignmentDetailsId { get; set; }
    }
}
