/*
 * Maps one row of tbCourseAssignmentSubmitted and builds the SQL text used to read it, its parents
 * and its children. Parent records (course assignment details, student registration, question bank
 * option) are fetched through DTO queries on first access and cached in private fields, while
 * child collections are queried again on every call. The static batch builders share one
 * stored-procedure name held in a static field. Each builder emits a prefix that runs that
 * procedure and declares user and session variables before its paging or row-navigation variables.
 * Every text rendering derives from ToStringUrlParameters and is reshaped by string replacement.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading.Tasks;
using System.Web;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseAssignmentSubmitted", Schema = "dbo")]
    public partial class CourseAssignmentSubmitted
    {
        /// <summary>
        /// Caches for the lazily loaded parents below. Each stays null until its navigation
        /// property first finds a row, so a lookup that returns nothing is repeated on the next
        /// access.
        /// </summary>
        private CourseAssignmentDetails _CourseAssignmentDetailsCourseAssignmentDetailsFK;
        private SchoolCourseRegistration _SchoolCourseRegistrationStudentFK;
        private QuestionBankOption _QuestionBankOptionQuestionBankOptionFK;

        /// <summary>
        /// Static, so one value is shared by every instance and by all the batch builders; a change
        /// made through SysDataSP affects every later call in the process.
        /// </summary>
        private static string _SysDataSP = MyCode.Consts.SysDataSP;

        public string _ModelName => "CourseAssignmentSubmitted";

        public string _TableName => "tbCourseAssignmentSubmitted";

        public string _SelectSQL
        {
            get
            {
                // LEFT OUTER JOINs keep submissions whose parent rows are missing, and their
                // *_Display columns are then null. The closing WHERE TB.Entry_ID >= 0 gives
                // callers a clause they can extend with conditions that begin with AND.
                return "SELECT TB.*" +
                    ", [CourseAssignmentDetails_CourseAssignmentDetailsFK].NVarcharField1 AS CourseAssignmentDetailsCourseAssignmentDetailsFK_Display, [SchoolCourseRegistration_StudentFK].StudentNo AS SchoolCourseRegistrationStudentFK_Display, [QuestionBankOption_QuestionBankOptionFK].DateField11 AS QuestionBankOptionQuestionBankOptionFK_Display" +
                    " FROM tbCourseAssignmentSubmitted AS TB" +
                    " LEFT OUTER JOIN CourseAssignmentDetails AS [CourseAssignmentDetails_CourseAssignmentDetailsFK] ON [CourseAssignmentDetails_CourseAssignmentDetailsFK].Entry_ID = TB.CourseAssignmentDetailsFK" +
                    " LEFT OUTER JOIN SchoolCourseRegistration AS [SchoolCourseRegistration_StudentFK] ON [SchoolCourseRegistration_StudentFK].Entry_ID = TB.StudentFK" +
                    " LEFT OUTER JOIN QuestionBankOption AS [QuestionBankOption_QuestionBankOptionFK] ON [QuestionBankOption_QuestionBankOptionFK].Entry_ID = TB.QuestionBankOptionFK" +
                    " WHERE TB.Entry_ID >= 0";
            }
        }

        public override string ToString()
        {
            // Works from the parameter string without parents, so it never triggers a parent
            // lookup; the fields= prefix is dropped and each = is widened to spaces.
            return this.ToStringUrlParameters(false)
                .Replace("&", "\r\n")
                .Replace("fields=", "")
                .Replace("=", "     ");
        }

        public string ToStringJson(bool withParents = true)
        {
            // With withParents true, each parent object is loaded (a database query if it is not
            // yet cached) and its own parameter string is nested in place of the key number.
            return this.ToStringUrlParameters(withParents)
                .Replace("&", "\r\n")
                .Replace("fields=", "")
                .Replace("CourseAssignmentDetails_CourseAssignmentDetailsFK", "CourseAssignmentDetailsFK{ ... }")
                .Replace("SchoolCourseRegistration_StudentFK", "StudentFK{ ... }")
                .Replace("QuestionBankOption_QuestionBankOptionFK", "QuestionBankOptionFK{ ... }");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            // Fields are separated by spaces. Foreign keys below 1, or a null
            // QuestionBankOptionFK, are left out entirely, while empty nullable scalars still emit
            // their name with nothing after the =. An EntryID below 1 emits EntryID= with no
            // leading space. Example with EntryID 5, CourseAssignmentDetailsFK 0, StudentFK 7 and
            // withParents false: fields= EntryID=5 StudentFK=7 CreatedBy= CreatedOn= ...
            // IsPending=False, followed by a trailing space.
            return "fields=" +
                (EntryID < 1 ? "EntryID=" : " EntryID=" + EntryID.ToString() + "") +
                (CourseAssignmentDetailsFK < 1 ? "" : (withParents ? " CourseAssignmentDetailsFK=" + CourseAssignmentDetailsCourseAssignmentDetailsFK.ToStringUrlParameters(withParents) + "" : " CourseAssignmentDetailsFK=" + CourseAssignmentDetailsFK.ToString() + "")) +
                (StudentFK < 1 ? "" : (withParents ? " StudentFK=" + SchoolCourseRegistrationStudentFK.ToStringUrlParameters(withParents) + "" : " StudentFK=" + StudentFK.ToString() + "")) +
                (!CreatedBy.HasValue ? " CreatedBy=" : " CreatedBy=" + CreatedBy.ToString() + "") +
                (!CreatedOn.HasValue ? " CreatedOn=" : " CreatedOn=" + CreatedOn.ToString() + "") +
                (!UpdatedBy.HasValue ? " UpdatedBy=" : " UpdatedBy=" + UpdatedBy.ToString() + "") +
                (!UpdatedOn.HasValue ? " UpdatedOn=" : " UpdatedOn=" + UpdatedOn.ToString() + "") +
                (" IsDeleted=" + IsDeleted.ToString()) +
                (" SysRowVersion=" + SysRowVersion.ToString() + "") +
                (string.IsNullOrEmpty(SysRef) ? " SysRef=" : " SysRef=" + SysRef + "") +
                (!QuestionBankOptionFK.HasValue ? "" : (withParents ? " QuestionBankOptionFK=" + QuestionBankOptionQuestionBankOptionFK.ToStringUrlParameters(withParents) + "" : " QuestionBankOptionFK=" + QuestionBankOptionFK.ToString() + "")) +
                " IsPending=" + IsPending.ToString() +
                " ";
        }

        public string ToStringUrl()
        {
            // Every space is removed before = becomes four spaces, so neighbouring fields run
            // together: fields= EntryID=5 StudentFK=7 becomes EntryID    5StudentFK    7.
            return this.ToStringUrlParameters(false)
                .Replace("fields=", "")
                .Replace(" ", "")
                .Replace("=", "    ");
        }

        /// <summary>
        /// Runs a fresh query on every call and caches nothing. sqlFilter is appended directly
        /// after the key test, so it must supply its own connector. For EntryID 5 and sqlFilter "
        /// AND TB.MarksAwarded &gt;= 50", the filter passed on is TB.CourseAssignmentSubmittedFK =
        /// 5 AND TB.MarksAwarded &gt;= 50.
        /// </summary>
        public virtual async Task<ICollection<CourseAssignmentResult>> CourseAssignmentResultCourseAssignmentSubmittedFKs(string sqlFilter = "")
        {
            return await DTO.CourseAssignmentResult("TB.CourseAssignmentSubmittedFK = " + this.EntryID + sqlFilter);
        }

        /// <summary>
        /// Returns null without querying when the key is below 1, and 0 is the default of the int
        /// property. Otherwise the first matching row is cached in the private field, or the result
        /// is null if no row is found.
        /// </summary>
        [ForeignKey("CourseAssignmentDetailsFK")]
        [InverseProperty("CourseAssignmentSubmittedCourseAssignmentDetailsFKs")]
        public virtual CourseAssignmentDetails CourseAssignmentDetailsCourseAssignmentDetailsFK => CourseAssignmentDetailsFK < 1 ? null : _CourseAssignmentDetailsCourseAssignmentDetailsFK ?? (_CourseAssignmentDetailsCourseAssignmentDetailsFK = DTO.CourseAssignmentDetails_X("SELECT * FROM tbCourseAssignmentDetails WHERE EntryID = " + CourseAssignmentDetailsFK.ToString()).FirstOrDefault());
        /// <summary>
        /// Follows the same pattern as the result children: a new query on each call, with
        /// sqlFilter appended after the key test.
        /// </summary>
        public virtual async Task<ICollection<CourseAssignmentSubmittedAttachment>> CourseAssignmentSubmittedAttachmentCourseAssignmentSubmittedFKs(string sqlFilter = "")
        {
            return await DTO.CourseAssignmentSubmittedAttachment("TB.CourseAssignmentSubmittedFK = " + this.EntryID + sqlFilter);
        }

        [ForeignKey("StudentFK")]
        [InverseProperty("CourseAssignmentSubmittedStudentFKs")]
        public virtual SchoolCourseRegistration SchoolCourseRegistrationStudentFK => StudentFK < 1 ? null : _SchoolCourseRegistrationStudentFK ?? (_SchoolCourseRegistrationStudentFK = DTO.SchoolCourseRegistration_X("SELECT * FROM tbSchoolCourseRegistration WHERE EntryID = " + StudentFK.ToString()).FirstOrDefault());
        /// <summary>
        /// Tests HasValue instead of the below-1 check used by the other parents, so a stored 0
        /// still triggers a lookup.
        /// </summary>
        [ForeignKey("QuestionBankOptionFK")]
        [InverseProperty("CourseAssignmentSubmittedQuestionBankOptionFKs")]
        public virtual QuestionBankOption QuestionBankOptionQuestionBankOptionFK => !QuestionBankOptionFK.HasValue ? null : _QuestionBankOptionQuestionBankOptionFK ?? (_QuestionBankOptionQuestionBankOptionFK = DTO.QuestionBankOption_X("SELECT * FROM tbQuestionBankOption WHERE EntryID = " + QuestionBankOptionFK.ToString()).FirstOrDefault());

        /// <summary>
        /// Callers can point all the builders below to another procedure but cannot read the
        /// current name, because the getter is private.
        /// </summary>
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) +
                "), @Search NVARCHAR(MAX) = " + Utils.valNull(search) +
                ", @PageNo int = " + pageNo.ToString(CultureInfo.InvariantCulture) +
                ", @PageSize int = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) +
                "), @Search NVARCHAR(MAX) = " + Utils.valNull(search) +
                ", @RowFirst int = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) +
                "), @Search NVARCHAR(MAX) = " + Utils.valNull(search) +
                ", @RowLast int = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) +
                "), @Search NVARCHAR(MAX) = " + Utils.valNull(search) +
                ", @RowPrevious int = " + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @JsonData NVARCHAR(MAX); EXEC " + SysDataSP + " @JsonData OUTPUT;" +
                " DECLARE @UserEntryID int = CONVERT(int, " + Utils.GetSessionValue(Sessions.UserEntryID, "Null") + ")," +
                " @SessionID uniqueidentifier = CONVERT(uniqueidentifier, " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "Null")) +
                "), @Search NVARCHAR(MAX) = " + Utils.valNull(search) +
                ", @RowNext int = " + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Non-nullable keys default to 0, which the navigation properties and
        /// ToStringUrlParameters treat as having no parent.
        /// </summary>
        public int CourseAssignmentDetailsFK { get; set; }
        public int CourseAssignmentFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? DateSubmitted { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsPending { get; set; }
        public int? QuestionBankOptionFK { get; set; }
        public int StudentFK { get; set; }
        public string SubmittedAnswer { get; set; }
        public string SubmittedComment { get; set; }
        public string SysRef { get; set; }
        /// <summary>
        /// ToStringUrlParameters always prints this value, even when it is 0.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public int CourseAssignmentSubmittedPK { get; set; }
        public string SubmittedType { get; set; }
    }
}
