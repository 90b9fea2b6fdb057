/*
 * Maps a course-prerequisite row of dbo.tbCoursePrerequisite, linking one course to another course
 * it requires, along with audit fields, a soft-delete flag and a row version. Two navigation
 * properties load the linked SchoolCourse records on first access through DTO.SchoolCourse_X and
 * cache them in the instance. The ToString family flattens the field values into one query-string
 * form and reshapes it by character replacement. The static methods build command strings for
 * paging and row navigation; each starts with the shared procedure name in SysDataSP plus the user
 * and session ids.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCoursePrerequisite", Schema = "dbo")]
    public class CoursePrerequisite
    {
        public CoursePrerequisite()
        {
        }

        /// <summary>
        /// Static, so one procedure name is shared by every CoursePrerequisite and every caller.
        /// Changing it through SysDataSP affects all later ALL and Row calls.
        /// </summary>
        static string _SysDataSP = "CoursePrerequisite_X";

        [Key]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        public int EntryID { get; set; }

        /// <summary>
        /// The ForeignKey attribute names the SchoolCourseCourseFK navigation property, which in
        /// turn names this key.
        /// </summary>
        [ForeignKey("SchoolCourseCourseFK")]
        [Display(Name = "Course")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int CourseFK { get; set; }

        [Display(Name = "Prerequisite")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int PrerequisiteFK { get; set; }

        [Display(Name = "Max Elapsed Months")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaxElapsedMonths { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [Display(Name = "Updated On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; } = false;

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; } = 0;

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName => "CoursePrerequisite";
        public string _TableName => "tbCoursePrerequisite";
        /// <summary>
        /// Fixed text equal to the initial procedure name. It does not follow later changes made
        /// through SysDataSP.
        /// </summary>
        public string _SelectSQL => "CoursePrerequisite_X";

        /// <summary>
        /// With EntryID 3, no foreign keys or optional values, IsDeleted false and SysRowVersion 0,
        /// the parameter string "?EntryID=3&amp;IsDeleted=False&amp;SysRowVersion=0&amp;" becomes
        /// "EntryID3, IsDeletedFalse, SysRowVersion0, ". The replacements act on the whole text, so
        /// any ?, &amp; or = inside SysRef is altered too.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ", ").Replace("=", "");
        }

        /// <summary>
        /// Unlike ToString, this defaults to including parents, so each set foreign key embeds the
        /// linked course's own parameter string. Here = becomes : instead of being dropped.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ", ").Replace("=", ":").Replace("\r\n", " ").Replace(",,", "");
        }

        /// <summary>
        /// Starts with ? and appends name=value&amp; for each key above zero and each optional
        /// value that is set; IsDeleted and SysRowVersion always appear. With withParents true, a
        /// key greater than zero is replaced by the linked course's string, which reads the
        /// navigation property and so may load that course.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +

             (EntryID < 1 ? "" : $"EntryID={EntryID}&") +
             (CourseFK < 1 ? "" : withParents ? $"SchoolCourseCourseFK.Course={SchoolCourseCourseFK.ToStringUrlParameters(withParents)}&":$"CourseFK={CourseFK}&") +
             (PrerequisiteFK < 1 ? "" : withParents ? $"SchoolCoursePrerequisiteFK.Prerequisite={SchoolCoursePrerequisiteFK.ToStringUrlParameters(withParents)}&" :$"PrerequisiteFK={PrerequisiteFK}&") +
             (!MaxElapsedMonths.HasValue ? "" : $"MaxElapsedMonths:{MaxElapsedMonths}&") +
             (!CreatedBy.HasValue ? "" : $"CreatedBy={CreatedBy}&") +
             (!CreatedOn.HasValue ? "" : $"CreatedOn={CreatedOn}&") +
             (!UpdatedBy.HasValue ? "" : $"UpdatedBy={UpdatedBy}&") +
             (!UpdatedOn.HasValue ? "" : $"UpdatedOn={UpdatedOn}&") +
             "IsDeleted=" + IsDeleted + "&" +
             "SysRowVersion=" + SysRowVersion + "&" +
             (string.IsNullOrEmpty(SysRef) ? "" : $"SysRef={SysRef}&") +
             "";

        }

        /// <summary>
        /// Drops only ? and &amp;, so the pairs run together, for example
        /// "EntryID=3IsDeleted=FalseSysRowVersion=0".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }  // ToStringUrl

        // ------  PARENTS -------------------------

        private SchoolCourse _SchoolCourseCourseFK;
        /// <summary>
        /// Returns null for keys below 1 without a lookup. Otherwise it queries on first access and
        /// keeps the result. A lookup that finds nothing leaves the cache null, so the next access
        /// queries again; the prerequisite property below works the same way.
        /// </summary>
        [ForeignKey("CourseFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CoursePrerequisiteCourseFKs")]
        public virtual ErpWeb.Services.Models.SchoolCourse SchoolCourseCourseFK { get { if (CourseFK < 1) { return null; } else { if (_SchoolCourseCourseFK == null) { _SchoolCourseCourseFK = DTO.SchoolCourse_X("/EntryID/" + CourseFK).FirstOrDefault(); } return _SchoolCourseCourseFK; } } }

        private SchoolCourse _SchoolCoursePrerequisiteFK;
        [ForeignKey("PrerequisiteFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CoursePrerequisitePrerequisiteFKs")]
        public virtual ErpWeb.Services.Models.SchoolCourse SchoolCoursePrerequisiteFK { get { if (PrerequisiteFK < 1) { return null; } else { if (_SchoolCoursePrerequisiteFK == null) { _SchoolCoursePrerequisiteFK = DTO.SchoolCourse_X("/EntryID/" + PrerequisiteFK).FirstOrDefault(); } return _SchoolCoursePrerequisiteFK; } } }

        // -------- Statics ----------------------------------------

        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Produces the paging command. With the defaults it asks for page 1 of 25 rows, and the
        /// search text goes through Utils.valNull.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)} {Utils.GetSessionValue(Sessions.SessionID)} Search={Utils.valNull(search)} PageNo={pageNo} PageSize={pageSize}";
        }  // ALL

        /// <summary>
        /// The Row methods differ only in the final key (First, Last, Previous or Next), which
        /// carries the current id to navigate from that row.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return $"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)} {Utils.GetSessionValue(Sessions.SessionID)} Search={Utils.valNull(search)} First={id}";
        }  // RowFirst

        public static string RowLast(int id, string search = "")
        {
            return $"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)} {Utils.GetSessionValue(Sessions.SessionID)} Search={Utils.valNull(search)} Last={id}";
        }  // RowLast

        public static string RowPrevious(int id, string search = "")
        {
            return $"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)} {Utils.GetSessionValue(Sessions.SessionID)} Search={Utils.valNull(search)} Previous={id}";
        }  // RowPrevious

        public static string RowNext(int id, string search = "")
        {
            return $"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)} {Utils.GetSessionValue(Sessions.SessionID)} Search={Utils.valNull(search)} Next={id}";
        }  // RowNext

    }  // class CoursePrerequisite  
}
