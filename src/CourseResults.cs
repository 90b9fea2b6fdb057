/*
 * Maps a row of dbo.tbCourseResults and turns it into text in two ways: EXEC statements for a
 * listing and navigation procedure, and tilde-delimited parameter strings. ToStringUrlParameters
 * builds the base string, and ToString, ToStringJson and ToStringUrl only post-process it with
 * Replace calls. When parents are requested, the registration navigation property loads the parent
 * row on first use, caches it, and embeds it recursively. The static builders share one procedure
 * name across the whole process.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseResults", Schema = "dbo")]
    public class CourseResults
    {

        #region parameters
        /// <summary>
        /// Static, so assigning SysDataSP changes the procedure for every static builder below, not
        /// for a single instance.
        /// </summary>
        static string _SysDataSP = "dbo.l8p_7cVTtrsOb6j0gOCR8w";
        public static string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #endregion


        #region Identity
        /// <summary>
        /// Identity value. ToStringUrlParameters treats anything below 1 as unsaved and writes an
        /// empty value for it.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get; set; }
        #endregion 

        /// <summary>
        /// Names the navigation property that resolves this key.
        /// </summary>
        [ForeignKey("SchoolCourseRegistrationSchoolCourseRegistrationFK")]
        [Display(Name = "School Course Registration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int SchoolCourseRegistrationFK { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [Display(Name = "Exam Date")]
        [Required]
        public DateTime ExamDate { get; set; }

        [Display(Name = "Mark Scored")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int MarkScored { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode = true)]
        [Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }

        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version")]
        [HiddenInput]
        public long SysRowVersion { get; set; }

        [Display(Name = "Sys Ref")]
        [MaxLength(150)]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get
            {
                return "CourseResults";
            }
        }
        public string _TableName
        {
            get
            {
                return "dbo.tbCourseResults";
            }
        }
        public string _SelectSQL
        {
            get
            {
                // Hard-coded to the default procedure name without a schema, so it ignores any
                // value assigned to SysDataSP.
                return "EXEC l8p_7cVTtrsOb6j0gOCR8w";
            }
        }


        /// <summary>
        /// Turns the leading "~/?" into "Api/" and deletes every "&amp;amp;" separator, so the
        /// pairs run together, for example
        /// "Api/EntryID=5SchoolCourseRegistrationFK=3ExamDate=...~".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("~/?", "Api/").Replace("~?", "Api?").Replace("&amp;", "");

        }
        /// <summary>
        /// Embeds parents by default. "~/?" is replaced first, so a nested "~#~~/?" becomes
        /// "~#~Api/". Backslashes are doubled before underscores get their backslash, so those
        /// added backslashes are not doubled again. "~~#" arises where a nested string's closing
        /// "~" meets the closing "~#~" marker, and it collapses to "~#".
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("~/?", "Api/").Replace("~?", "Api?").Replace("\\", "\\\\").Replace("_", "\\_").Replace("~~#", "~#");

        }


        /// <summary>
        /// Every field is written as name=value followed by "&amp;amp;", inside a leading "~/?" and
        /// a trailing "~". EntryID and MarkScored below 1, unset nullables and an empty SysRef give
        /// an empty value, so a mark of 0 is indistinguishable from none. The registration key is
        /// left out entirely when it is below 1. With withParents it is replaced by the parent's
        /// own string between "~#~" markers, which reads the navigation property and can query the
        /// database. Dates and the bool use default ToString formatting.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "~" + "/?" + (EntryID < 1 ? "EntryID" + "=" + "&amp;" : "EntryID" + "=" + EntryID + "&amp;") + (SchoolCourseRegistrationFK >= 1 ? ((withParents == false) ? "SchoolCourseRegistrationFK" + "=" + SchoolCourseRegistrationFK.ToString() + "&amp;" : "SchoolCourseRegistrationFK=~#~" + SchoolCourseRegistrationSchoolCourseRegistrationFK.ToStringUrlParameters(withParents) + "~#~&amp;") : "") + "" + "ExamDate" + "=" + ExamDate + "&amp;" + (MarkScored < 1 ? "MarkScored" + "=" + "&amp;" : "MarkScored" + "=" + MarkScored + "&amp;") + (CreatedBy.HasValue == false ? "CreatedBy" + "=" + "&amp;" : "CreatedBy" + "=" + CreatedBy + "&amp;") + (CreatedOn.HasValue == false ? "CreatedOn" + "=" + "&amp;" : "CreatedOn" + "=" + CreatedOn + "&amp;") + (UpdatedBy.HasValue == false ? "UpdatedBy" + "=" + "&amp;" : "UpdatedBy" + "=" + UpdatedBy + "&amp;") + (UpdatedOn.HasValue == false ? "UpdatedOn" + "=" + "&amp;" : "UpdatedOn" + "=" + UpdatedOn + "&amp;") + "IsDeleted" + "=" + IsDeleted + "&amp;" + "SysRowVersion" + "=" + SysRowVersion + "&amp;" + (string.IsNullOrEmpty(SysRef) ? "SysRef" + "=" + "&amp;" : "SysRef" + "=" + SysRef + "&amp;") + "~";

        }

        /// <summary>
        /// Strips the prefix, every "~" and every separator, leaving bare concatenated pairs.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("~/?", "").Replace("~", "").Replace("&amp;", "");

        }


        [InverseProperty("CourseResultsSchoolCourseRegistrationFKs")]
        [ForeignKey("SchoolCourseRegistrationFK")]
        public virtual SchoolCourseRegistration SchoolCourseRegistrationSchoolCourseRegistrationFK
        {
            get
            {
                // A key below 1 returns null without any query. Otherwise the first access runs
                // the SELECT and caches its first row. When no row matches, the cache stays null,
                // so each later access queries again.
                return (this.SchoolCourseRegistrationFK >= 1 ? (_CachedSchoolCourseRegistrationSchoolCourseRegistrationFK == null ? (_CachedSchoolCourseRegistrationSchoolCourseRegistrationFK = DTO.SchoolCourseRegistration_X("SELECT * FROM tbSchoolCourseRegistration WHERE EntryID=" + SchoolCourseRegistrationFK.ToString()).FirstOrDefault()) : _CachedSchoolCourseRegistrationSchoolCourseRegistrationFK) : null);
            }
        }

        /// <summary>
        /// Holds the loaded parent; nothing in this class clears it when SchoolCourseRegistrationFK
        /// changes.
        /// </summary>
        private SchoolCourseRegistration _CachedSchoolCourseRegistrationSchoolCourseRegistrationFK;



        #region Static Methods

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                  + " @LoginUserEntryID =" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ""
                 + ",@blindSearch=" + valNull(search) + ",@pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Action=1 with the current id selects the first-row request. RowLast, RowPrevious and
        /// RowNext differ only in passing 2, 3 and 4.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                  + " @LoginUserEntryID =" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ""
                 + ",@blindSearch=" + valNull(search) + ",@Action=1, @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Action=2 requests the last row.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                  + " @LoginUserEntryID =" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ""
                 + ",@blindSearch=" + valNull(search) + ",@Action=2, @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Action=3 requests the row before id.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                  + " @LoginUserEntryID =" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ""
                 + ",@blindSearch=" + valNull(search) + ",@Action=3, @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Action=4 requests the row after id, filtered by the same blind search text.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                  + " @LoginUserEntryID =" + GetSessionValue(Sessions.UserEntryID) + ", @SessionID =" + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID)) + ""
                 + ",@blindSearch=" + valNull(search) + ",@Action=4, @id=" + id.ToString(CultureInfo.InvariantCulture);
        }


        #endregion
    }
}
