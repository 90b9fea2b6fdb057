/*
 * Maps one row of dbo.tbSchoolCourse and builds the SQL text used to list, page and fetch those
 * rows, treating rows with IsDeleted set as absent. The static query builders prefix every
 * statement with the shared SysDataSP text and a global temp table name derived from two session
 * values, so all results land in a per-user, per-session table. Each instance lazily loads its
 * School, SchoolDegree and parent course on first access and caches them in private fields. The
 * child-collection methods query dependent tables by this row's EntryID, and the string helpers
 * flatten the fields into key=value text.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolCourse", Schema = "dbo")]
    public class SchoolCourse
    {
        public SchoolCourse() { }
        /// <summary>
        /// Static, so one value is shared by every instance and every request in the process;
        /// assigning SysDataSP changes the prefix of all later queries.
        /// </summary>
        static string _sysDataSP { get; set; } = "select dbo.[fxSchoolCourse_](0, 'dbo.TempOut') x into #x select * from dbo.TempOut";
        /// <summary>
        /// Write-only from outside: callers may replace the prefix but only this class reads it.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }
            set
            {
                _sysDataSP = value;
            }
        }
        /// <summary>
        /// Numbers the filtered, non-deleted rows by EntryID and keeps one page. Example: pageNo 2,
        /// pageSize 25 keeps _RowNo greater than 25 and at most 50, rows 26 to 50; pageNo 1 keeps
        /// rows 1 to 25. Single quotes in search are doubled before the text is spliced into the
        /// literal, and the invariant culture keeps the numbers free of group separators.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"-- Query {SysDataSP} select * into ##Out{Utils.GetSessionValue(Sessions.UserEntryID, "1")}_{Utils.GetSessionValue(Sessions.SessionID, "1")} from (select *, row_number() over (order by EntryID) as _RowNo from (select SchoolCourse.* from dbo.tbSchoolCourse as SchoolCourse where 1 = 1 and isnull(SchoolCourse.IsDeleted, 0) = 0 and upper(concat(SchoolCourse.CourseName)) like '%' + {Utils.valNull(search?.Replace("'", "''"))} + '%') z) SchoolCourse where _RowNo > ({pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} - 1) * {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)} and _RowNo <= {pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)} * {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Applies the same search filter and row numbering as ALL, then keeps only the row whose
        /// EntryID equals id, so the result holds at most one row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $@"-- Query {SysDataSP} select * into ##Out{Utils.GetSessionValue(Sessions.UserEntryID, "1")}_{Utils.GetSessionValue(Sessions.SessionID, "1")} from (select *, row_number() over (order by EntryID) as _RowNo from (select SchoolCourse.* from dbo.tbSchoolCourse as SchoolCourse where 1 = 1 and isnull(SchoolCourse.IsDeleted, 0) = 0 and upper(concat(SchoolCourse.CourseName)) like '%' + {Utils.valNull(search?.Replace("'", "''"))} + '%') z) SchoolCourse where EntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Selects the single row whose EntryID equals id under the search filter; no ordering or
        /// offset is applied to id.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return $@"-- Query {SysDataSP} select * into ##Out{Utils.GetSessionValue(Sessions.UserEntryID, "1")}_{Utils.GetSessionValue(Sessions.SessionID, "1")} from (select *, row_number() over (order by EntryID) as _RowNo from (select SchoolCourse.* from dbo.tbSchoolCourse as SchoolCourse where 1 = 1 and isnull(SchoolCourse.IsDeleted, 0) = 0 and upper(concat(SchoolCourse.CourseName)) like '%' + {Utils.valNull(search?.Replace("'", "''"))} + '%') z) SchoolCourse where EntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Selects the single row whose EntryID equals id under the search filter, exactly as
        /// RowFirst does.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return $@"-- Query {SysDataSP} select * into ##Out{Utils.GetSessionValue(Sessions.UserEntryID, "1")}_{Utils.GetSessionValue(Sessions.SessionID, "1")} from (select *, row_number() over (order by EntryID) as _RowNo from (select SchoolCourse.* from dbo.tbSchoolCourse as SchoolCourse where 1 = 1 and isnull(SchoolCourse.IsDeleted, 0) = 0 and upper(concat(SchoolCourse.CourseName)) like '%' + {Utils.valNull(search?.Replace("'", "''"))} + '%') z) SchoolCourse where EntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }
        /// <summary>
        /// Selects the single row whose EntryID equals id under the search filter, exactly as
        /// RowFirst does.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return $@"-- Query {SysDataSP} select * into ##Out{Utils.GetSessionValue(Sessions.UserEntryID, "1")}_{Utils.GetSessionValue(Sessions.SessionID, "1")} from (select *, row_number() over (order by EntryID) as _RowNo from (select SchoolCourse.* from dbo.tbSchoolCourse as SchoolCourse where 1 = 1 and isnull(SchoolCourse.IsDeleted, 0) = 0 and upper(concat(SchoolCourse.CourseName)) like '%' + {Utils.valNull(search?.Replace("'", "''"))} + '%') z) SchoolCourse where EntryID = {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        /// <summary>
        /// Identity key; a value below 1 counts as unsaved, so the string helpers and child queries
        /// treat it as no id.
        /// </summary>
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }        
        
        /// <summary>
        /// Required link to tbSchool; SchoolSchoolFK returns null while this is below 1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [ForeignKey("SchoolSchoolFK")]
        [Display(Name = "School")]
        [Required()]
        public int SchoolFK { get; set; }
        [Display(Name = "Course Name")]
        [MaxLength(250)]
        [Required()]
        [DataType(DataType.MultilineText)]
        public string CourseName { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Course Grade Point")]
        public int? CourseGradePoint { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Registration Fee")]
        public int? RegistrationFee { get; set; }
        
        [Display(Name = "School Degree")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolDegreeFK { get; set; }
        
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Soft-delete flag; every query built here excludes rows where it is set, treating a null
        /// column as not deleted.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required()]
        public bool IsDeleted { get; set; }
        
        /// <summary>
        /// Hidden input so the value round-trips through edit forms unchanged.
        /// </summary>
        [Display(Name = "Sys Row Version")]
        [HiddenInput()]
        public long SysRowVersion { get; set; }
        
        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }
        
        /// <summary>
        /// Points at another row of this same table; SchoolCourseParentFKs returns the rows
        /// pointing back here.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "Parent")]
        public int? ParentFK { get; set; }


        /// <summary>
        /// Caches for the lazy navigation getters; once filled they are kept even if the matching
        /// key property later changes.
        /// </summary>
        private School SchoolFKObject { get; set; } = null;
        private SchoolDegree SchoolDegreeFKObject { get; set; } = null;
        private SchoolCourse ParentFKObject { get; set; } = null;


        public string _ModelName
        {
            get
            {
                return "SchoolCourse";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbSchoolCourse";
            }
        }

        /// <summary>
        /// Same base filter as the inner query of ALL and the Row methods, without search or
        /// paging.
        /// </summary>
        public string _SelectSQL
        {
            get
            {
                return "select SchoolCourse.* from dbo.tbSchoolCourse as SchoolCourse where 1 = 1 and isnull(SchoolCourse.IsDeleted, 0) = 0";
            }
        }

        /// <summary>
        /// Uses the form without parents, drops the leading "?" and every "&amp;", and turns
        /// "SchoolCourse" into "?". Example: EntryID 5, SchoolFK 3, CourseName "Math", IsDeleted
        /// false, SysRowVersion 0 gives
        /// "EntryID=5SchoolFK=3CourseName=MathIsDeleted=FalseSysRowVersion=0EntryID=".
        /// </summary>
        public override string ToString()
        {
            return this.ToStringUrlParameters().Replace("?", "&").Replace("SchoolCourse", "?").Replace("&", "");
        }

        /// <summary>
        /// Includes parents by default, so reading it can trigger the lazy database loads; "&amp;"
        /// becomes "__", a run of three spaces becomes "___" and "+" becomes "_".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("?", "&").Replace("SchoolCourse", "?").Replace("&", "__").Replace("   ", "___").Replace("+", "_");
        }

        /// <summary>
        /// Emits only fields that are set: keys below 1, null nullables and empty strings are
        /// skipped, while IsDeleted and SysRowVersion always appear and a trailing "EntryID="
        /// always closes the text. With withParents true, each foreign key is replaced by the
        /// loaded parent's own output followed by "__", which recurses up the ParentFK chain.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return $@"?{(this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")}{(this.SchoolFK < 1 ? "" : withParents ? "SchoolSchoolFK=" + SchoolSchoolFK.ToStringUrlParameters(withParents) + "__" : "SchoolFK=" + this.SchoolFK.ToString() + "&")}{(string.IsNullOrEmpty(this.CourseName) ? "" : "CourseName=" + this.CourseName + "&")}{(!this.CourseGradePoint.HasValue ? "" : "CourseGradePoint=" + this.CourseGradePoint.ToString() + "&")}{(!this.RegistrationFee.HasValue ? "" : "RegistrationFee=" + this.RegistrationFee.ToString() + "&")}{(!this.SchoolDegreeFK.HasValue ? "" : withParents ? "SchoolDegreeSchoolDegreeFK=" + SchoolDegreeSchoolDegreeFK.ToStringUrlParameters(withParents) + "__" : "SchoolDegreeFK=" + this.SchoolDegreeFK.ToString() + "&")}{(!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&")}{(!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&")}{(!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&")}{(!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&")}IsDeleted={this.IsDeleted.ToString()}&SysRowVersion={this.SysRowVersion.ToString()}&{(string.IsNullOrEmpty(this.SysRef) ? "" : "SysRef=" + this.SysRef + "&")}{(!this.ParentFK.HasValue ? "" : withParents ? "SchoolCourseParentFK=" + SchoolCourseParentFK.ToStringUrlParameters(withParents) + "__" : "ParentFK=" + this.ParentFK.ToString() + "&")}EntryID=";
        }
        /// <summary>
        /// Removes every "EntryID=" as well as "?" and "&amp;", so the id value is kept but its
        /// label is not; for the example in ToString this gives
        /// "5SchoolFK=3CourseName=MathIsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("EntryID=", "").Replace("&", "");
        }


        /// <summary>
        /// The method has no await, so the query runs before the task is returned. sqlFilter is
        /// appended directly after the key condition, so it must begin with its own separator, for
        /// example " AND IsDeleted = 0".
        /// </summary>
        public virtual async Task<ICollection<ClassTimetable>> ClassTimetableSchoolCourseFKs(string sqlFilter = "")
        {
            return (DTO.ClassTimetable_X("SELECT * FROM tbClassTimetable WHERE SchoolCourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        /// <summary>
        /// Returns the prerequisite rows in which this course is the dependent course.
        /// </summary>
        public virtual async Task<ICollection<CoursePrerequisite>> CoursePrerequisiteCourseFKs(string sqlFilter = "")
        {
            return (DTO.CoursePrerequisite_X("SELECT * FROM tbCoursePrerequisite WHERE CourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        /// <summary>
        /// Returns the prerequisite rows in which this course is the required one.
        /// </summary>
        public virtual async Task<ICollection<CoursePrerequisite>> CoursePrerequisitePrerequisiteFKs(string sqlFilter = "")
        {
            return (DTO.CoursePrerequisite_X("SELECT * FROM tbCoursePrerequisite WHERE PrerequisiteFK=" + this.EntryID.ToString() + sqlFilter));
        }
        public virtual async Task<ICollection<CourseTeacher>> CourseTeacherSchoolCourseFKs(string sqlFilter = "")
        {
            return (DTO.CourseTeacher_X("SELECT * FROM tbCourseTeacher WHERE SchoolCourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        public virtual async Task<ICollection<CourseTimetable>> CourseTimetableSchoolCourseFKs(string sqlFilter = "")
        {
            return (DTO.CourseTimetable_X("SELECT * FROM tbCourseTimetable WHERE SchoolCourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        public virtual async Task<ICollection<ExamScoreGrade>> ExamScoreGradeCourseFKs(string sqlFilter = "")
        {
            return (DTO.ExamScoreGrade_X("SELECT * FROM tbExamScoreGrade WHERE CourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        /// <summary>
        /// Child courses whose ParentFK equals this EntryID; the reverse of SchoolCourseParentFK.
        /// </summary>
        public virtual async Task<ICollection<SchoolCourse>> SchoolCourseParentFKs(string sqlFilter = "")
        {
            return (DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE ParentFK=" + this.EntryID.ToString() + sqlFilter));
        }
        public virtual async Task<ICollection<SchoolCourseCurricula>> SchoolCourseCurriculaSchoolCourseFKs(string sqlFilter = "")
        {
            return (DTO.SchoolCourseCurricula_X("SELECT * FROM tbSchoolCourseCurricula WHERE SchoolCourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        public virtual async Task<ICollection<SchoolCourseRegistration>> SchoolCourseRegistrationCourseFKs(string sqlFilter = "")
        {
            return (DTO.SchoolCourseRegistration_X("SELECT * FROM tbSchoolCourseRegistration WHERE CourseFK=" + this.EntryID.ToString() + sqlFilter));
        }
        public virtual async Task<ICollection<SchoolYearCurricula>> SchoolYearCurriculaSchoolCourseFKs(string sqlFilter = "")
        {
            return (DTO.SchoolYearCurricula_X("SELECT * FROM tbSchoolYearCurricula WHERE SchoolCourseFK=" + this.EntryID.ToString() + sqlFilter));
        }


        [InverseProperty("SchoolCourseSchoolFKs")]
        [ForeignKey("SchoolFK")]
        public virtual School SchoolSchoolFK
        {
            get
            {
                // Returns null without querying while SchoolFK is below 1. If no school row
                // matches, FirstOrDefault yields null, the cache stays empty, and the next read
                // queries again.
                return (this.SchoolFK < 1) ? null : SchoolFKObject ?? (SchoolFKObject = DTO.School_X("SELECT * FROM tbSchool WHERE EntryID=" + this.SchoolFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("SchoolCourseSchoolDegreeFKs")]
        [ForeignKey("SchoolDegreeFK")]
        public virtual SchoolDegree SchoolDegreeSchoolDegreeFK
        {
            get
            {
                // A null SchoolDegreeFK short-circuits to null; otherwise the first matching row
                // is loaded once and cached.
                return (!this.SchoolDegreeFK.HasValue) ? null : SchoolDegreeFKObject ?? (SchoolDegreeFKObject = DTO.SchoolDegree_X("SELECT * FROM tbSchoolDegree WHERE EntryID=" + this.SchoolDegreeFK.ToString()).FirstOrDefault());
            }
        }

        [InverseProperty("SchoolCourseParentFKs")]
        [ForeignKey("ParentFK")]
        public virtual SchoolCourse SchoolCourseParentFK
        {
            get
            {
                // Loads the parent course once per instance; when the lookup finds no row, null is
                // returned and the query is retried on the next read.
                return (!this.ParentFK.HasValue) ? null : ParentFKObject ?? (ParentFKObject = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID=" + this.ParentFK.ToString()).FirstOrDefault());
            }
        }
    }
}
