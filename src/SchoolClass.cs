/*
 * Maps a school-class record to the dbo.tbSchoolClass table, with validation and display
 * attributes for MVC forms, and builds raw SQL text for related rows and for the stored procedure
 * named by SysDataSP. The parent school year is fetched through DTO on first read and cached in a
 * private field, while each child collection is queried again on every call. The text forms all
 * derive from ToStringUrlParameters, which joins the set fields as key=value pairs after a
 * "SchoolClass_Search" prefix. SchoolClass_Search holds optional start (_1) and end (_2) bounds
 * and sends only the supplied ones to the procedure.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbSchoolClass", Schema = "dbo")]
    public partial class SchoolClass
    {
        public SchoolClass() { }
        /// <summary>
        /// Static, so assigning it changes the procedure used by every SchoolClass command builder
        /// in the process; the private getter means only this class reads it when composing the
        /// Exec strings.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSchoolClass_Tran";
        #region Public Properties
        [Display(Name = "Id")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Key]
        public int EntryID { get; set; }

        /// <summary>
        /// Here ForeignKey names the navigation property SchoolYearSchoolYearFK, which in turn
        /// carries a ForeignKey naming this column, so the two describe one relationship.
        /// </summary>
        [ForeignKey("SchoolYearSchoolYearFK")]
        [Display(Name = "School Year")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int SchoolYearFK { get; set; }

        [Display(Name = "Class Name")]
        [MaxLength(50)]
        [Required]
        public string ClassName { get; set; }

        [Display(Name = "Student Capacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Required]
        public int StudentCapacity { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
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
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Rendered as a hidden form field so the value comes back on post; ToStringUrlParameters
        /// always writes it, even when it is 0.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public Int64 SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        public string _ModelName
        {
            get { return ""; }
        }

        public string _TableName
        {
            get { return ""; }
        }

        public string _SelectSQL
        {
            get { return ""; }
        }

        #endregion
        #region Parents

        [ForeignKey("SchoolYearFK")]
        [InverseProperty("SchoolClassSchoolYearFKs")]
        public virtual SchoolYear SchoolYearSchoolYearFK
        {
            get
            {
                // An id below 1 counts as unset: null is returned without a query and nothing is
                // cached. Once a year is loaded it stays cached even if SchoolYearFK is changed
                // later, and a lookup that finds no row leaves the field null, so the next read
                // queries again.
                if (this.SchoolYearFK < 1)
                    return null;
                else
                    return _SchoolYearSchoolYearFK = _SchoolYearSchoolYearFK ?? DTO.SchoolYear_X("SELECT * FROM tbSchoolYear WHERE EntryID = " + this.SchoolYearFK.ToString()).FirstOrDefault();
            }
        }
        private SchoolYear _SchoolYearSchoolYearFK;

        #endregion
        #region Children
        /// <summary>
        /// sqlFilter is appended right after the WHERE clause, so a non-empty filter has to begin
        /// with a connector such as " AND ..."; the empty default returns every row for this class.
        /// The query runs before the task is returned, and nothing is cached.
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<AdmissionApplication>> AdmissionApplicationSchoolClassFKs(string sqlFilter = "")
        {
            return DTO.AdmissionApplication_X("SELECT * FROM tbAdmissionApplication WHERE SchoolClassFK = " + this.EntryID.ToString() + sqlFilter);
        }

        public async virtual System.Threading.Tasks.Task<ICollection<ClassRegistration>> ClassRegistrationSchoolClassFKs(string sqlFilter = "")
        {
            return DTO.ClassRegistration_X("SELECT * FROM tbClassRegistration WHERE SchoolClassFK = " + this.EntryID.ToString() + sqlFilter);
        }

        public async virtual System.Threading.Tasks.Task<ICollection<ClassTeacher>> ClassTeacherSchoolClassFKs(string sqlFilter = "")
        {
            return DTO.ClassTeacher_X("SELECT * FROM tbClassTeacher WHERE SchoolClassFK = " + this.EntryID.ToString() + sqlFilter);
        }

        public async virtual System.Threading.Tasks.Task<ICollection<ClassTimetable>> ClassTimetableSchoolClassFKs(string sqlFilter = "")
        {
            return DTO.ClassTimetable_X("SELECT * FROM tbClassTimetable WHERE SchoolClassFK = " + this.EntryID.ToString() + sqlFilter);
        }
        #endregion
        #region ToString
        /// <summary>
        /// Example: EntryID 5, SchoolYearFK 2, ClassName "A", capacity 30, IsDeleted false,
        /// SysRowVersion 0 gives "SchoolClass_Search, 5, SchoolYearFK2, ClassNameA,
        /// StudentCapacity30, IsDeletedFalse, SysRowVersion0". "EntryID=" has to be removed before
        /// every "=" is stripped, or the id would read "EntryID5".
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false)
                .Replace("&", ", ")
                .Replace("EntryID=", "")
                .Replace("=", "");
        }

        /// <summary>
        /// withParents defaults to true here, so the school-year pair is swapped for the parent's
        /// own parameter text. "=" becomes ": ", and any "&lt;null&gt;" or "&lt;empty&gt;" markers
        /// in the text are rewritten. The result is not wrapped in braces and its values are not
        /// quoted.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("&", ", ")
                .Replace("EntryID=", "")
                .Replace("=", ": ")
                .Replace("<null>", "null")
                .Replace("<empty>", "\"\"");
        }

        /// <summary>
        /// EntryID, SchoolYearFK and StudentCapacity are written only when at least 1, so a
        /// capacity of 0 is omitted. Strings are omitted when null or empty, and nullable fields
        /// when they have no value, while IsDeleted and SysRowVersion are always written. With
        /// withParents and a year id of 1 or more, "&amp;" plus the SchoolYear's own string
        /// replaces the FK pair, so a second prefix appears mid-string. Values are appended as they
        /// are, and dates use the current culture's format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "SchoolClass_Search"
             + (this.EntryID>=1 ?                                           "&EntryID="               +   this.EntryID.ToString()                                       : "")
            + (this.SchoolYearFK>=1 ?                  (!withParents ?     "&SchoolYearFK="          +   this.SchoolYearFK.ToString()              : "&"+ SchoolYearSchoolYearFK.ToStringUrlParameters(withParents) )    : "")
             + (string.IsNullOrEmpty(this.ClassName) ?                     "" :                        "&ClassName="             +   this.ClassName)
            + (this.StudentCapacity>=1 ?                                   "&StudentCapacity="       +   this.StudentCapacity.ToString()                               : "")
            + (!this.CreatedBy.HasValue ?                                  "" :                        "&CreatedBy="             +   this.CreatedBy.ToString())
            + (!this.CreatedOn.HasValue ?                                  "" :                        "&CreatedOn="             +   this.CreatedOn.ToString())
            + (!this.UpdatedBy.HasValue ?                                  "" :                        "&UpdatedBy="             +   this.UpdatedBy.ToString())
            + (!this.UpdatedOn.HasValue ?                                  "" :                        "&UpdatedOn="             +   this.UpdatedOn.ToString())
                                        +                                       "&IsDeleted="           +   this.IsDeleted
                                        +                                       "&SysRowVersion="       +   this.SysRowVersion
             + (string.IsNullOrEmpty(this.SysRef) ?                        "" :                        "&SysRef="                +   this.SysRef);
        }

        /// <summary>
        /// Removing the prefix leaves a string that starts with "&amp;", e.g.
        /// "&amp;EntryID=5&amp;SchoolYearFK=2...".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false)
                .Replace("SchoolClass_Search", "")
                .Replace("SchoolClass_Search", "");
        }
        #endregion
        #region Commands
        /// <summary>
        /// Builds, but does not run, an Exec call that starts with the user and session values read
        /// through Sessions. It then adds the search text and paging, which defaults to page 1 with
        /// 25 rows; the numbers are formatted with the invariant culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "Exec " + SysDataSP + " @UserEntryID = " + Sessions.UserEntryID.GetSessionValue("null") + ", @SessionID = " + Sessions.SessionID.GetSessionValue("null")
                + " ,@Search = " + search.valNull()
                + " ,@PageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + " ,@PageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The four Row* builders differ only in their last named parameter; id is the key of the
        /// current row, and choosing the row to return is left to the procedure together with the
        /// search text.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @UserEntryID = " + Sessions.UserEntryID.GetSessionValue("null") + ", @SessionID = " + Sessions.SessionID.GetSessionValue("null")
                + " ,@Search = " + search.valNull()
                + " ,@RowFirst = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @UserEntryID = " + Sessions.UserEntryID.GetSessionValue("null") + ", @SessionID = " + Sessions.SessionID.GetSessionValue("null")
                + " ,@Search = " + search.valNull()
                + " ,@RowLast = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @UserEntryID = " + Sessions.UserEntryID.GetSessionValue("null") + ", @SessionID = " + Sessions.SessionID.GetSessionValue("null")
                + " ,@Search = " + search.valNull()
                + " ,@RowPrevious = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "Exec " + SysDataSP + " @UserEntryID = " + Sessions.UserEntryID.GetSessionValue("null") + ", @SessionID = " + Sessions.SessionID.GetSessionValue("null")
                + " ,@Search = " + search.valNull()
                + " ,@RowNext = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endregion
    }


    /// <summary>
    /// Excluding SysDataSP from model binding stops posted form or query data from setting the
    /// procedure name, so it keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SchoolClass_Search
    {
        /// <summary>
        /// An instance property, unlike the static one on SchoolClass, so each search object
        /// carries its own procedure name.
        /// </summary>
        public string SysDataSP { private get; set; } = "spSchoolClass_Tran";
        #region Search Properties
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "SchoolYearFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolYearFK_1 { get; set; }

        [Display(Name = "ClassName")]
        [MaxLength(50)]
        public string ClassName_1 { get; set; }

        [Display(Name = "StudentCapacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StudentCapacity_1 { get; set; }

        /// <summary>
        /// The _2 fields are upper bounds; GenericCompare requires each to be greater than or equal
        /// to its _1 partner. ClassName_2 has no such check.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "SchoolYearFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SchoolYearFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SchoolYearFK_2 { get; set; }

        [Display(Name = "ClassName")]
        [MaxLength(50)]
        public string ClassName_2 { get; set; }

        [Display(Name = "StudentCapacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StudentCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? StudentCapacity_2 { get; set; }

        #endregion
        public string Search()
        {
            return "Exec " + SysDataSP + " @UserEntryID = " + Sessions.UserEntryID.GetSessionValue("null") + ", @SessionID = " + Sessions.SessionID.GetSessionValue("null")

                + (!this.EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + this.EntryID_1.ToString().valNull(true))

                + (!this.EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + this.EntryID_2.ToString().valNull(true))

                + (!this.SchoolYearFK_1.HasValue ? "" : " ,@SchoolYearFK_1 = " + this.SchoolYearFK_1.ToString().valNull(true))

                + (!this.SchoolYearFK_2.HasValue ? "" : " ,@SchoolYearFK_2 = " + this.SchoolYearFK_2.ToString().valNull(true))

                + (this.ClassName_1 == null ? "" : " ,@ClassName_1 = " + this.ClassName_1.valNull(false))

                + (!this.StudentCapacity_1.HasValue ? "" : " ,@StudentCapacity_1 = " + this.StudentCapacity_1.ToString().valNull(true))

                + (!this.StudentCapacity_2.HasValue ? "" : " ,@StudentCapacity_2 = " + this.StudentCapacity_2.ToString().valNull(true));
        }
    }
}
