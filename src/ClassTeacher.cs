/*
 * Maps one row of dbo.tbClassTeacher, which links a school class to a teacher with start and stop
 * dates, audit fields and deleted and principal flags. It also builds strings for listing and row
 * navigation, and it loads related records. The two parent objects are loaded lazily through DTO
 * calls only when their key is at least 1, and the loaded object is kept in a field. The static
 * builders all share the static SysDataSP value and the current session's user and session values.
 * ToString, ToStringJson and ToStringUrl all start from ToStringUrlParameters and then apply
 * string replacements. The student assessments query runs again on every call.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using A;
    using ErpWeb.Services.MyCode;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Globalization;
    using System.Web.Mvc;

    [Table("tbClassTeacher", Schema="dbo")]
    public class ClassTeacher
    {
        private int _entryID;
        private int _schoolClassFK;
        private int _teacherFK;
        private DateTime _dateStarted;
        private DateTime? _dateStopped;
        private int? _createdBy;
        private DateTime? _createdOn;
        private int? _updatedBy;
        private DateTime? _updatedOn;
        private bool _isDeleted;
        private long _sysRowVersion;
        private string _sysRef;
        private bool _isPrincipal;
        /// <summary>
        /// These cache fields are filled on the first read of the matching navigation property.
        /// Once filled, the stored object is returned as is, even if SchoolClassFK or TeacherFK
        /// changes afterwards.
        /// </summary>
        private SchoolClass _schoolClass;
        private Noncorporate _teacher;
        /// <summary>
        /// The field is static, so one value serves every instance and every static builder.
        /// Assigning SysDataSP changes the output of all later ALL and Row* calls.
        /// </summary>
        private static string _sysDataSP = OTWB.B(0xC3E1F);

        public ClassTeacher()
        {
        }

        /// <summary>
        /// The foreign key names the navigation property that loads the school class for this key.
        /// </summary>
        [ForeignKey("SchoolClassSchoolClassFK"), Display(Name="School Class"), RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Required]
        public int SchoolClassFK
        {
            get => 
                this._schoolClassFK;
            set => 
                this._schoolClassFK = value;
        }

        [Required, RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="Teacher")]
        public int TeacherFK
        {
            get => 
                this._teacherFK;
            set => 
                this._teacherFK = value;
        }

        /// <summary>
        /// The dd-MMM-yyyy format also applies in edit mode, so edit fields show dates in the same
        /// form as read-only views.
        /// </summary>
        [Required, Display(Name="Date Started"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime DateStarted
        {
            get => 
                this._dateStarted;
            set => 
                this._dateStarted = value;
        }

        [DataType(DataType.Date), Display(Name="Date Stopped"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? DateStopped
        {
            get => 
                this._dateStopped;
            set => 
                this._dateStopped = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="Created By")]
        public int? CreatedBy
        {
            get => 
                this._createdBy;
            set => 
                this._createdBy = value;
        }

        [DataType(DataType.Date), Display(Name="Created On"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? CreatedOn
        {
            get => 
                this._createdOn;
            set => 
                this._createdOn = value;
        }

        [RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), Display(Name="Updated By")]
        public int? UpdatedBy
        {
            get => 
                this._updatedBy;
            set => 
                this._updatedBy = value;
        }

        [DataType(DataType.Date), Display(Name="Updated On"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
        public DateTime? UpdatedOn
        {
            get => 
                this._updatedOn;
            set => 
                this._updatedOn = value;
        }

        [Display(Name="Deleted?"), Required]
        public bool IsDeleted
        {
            get => 
                this._isDeleted;
            set => 
                this._isDeleted = value;
        }

        /// <summary>
        /// HiddenInput makes MVC render the value as a hidden field, so it is posted back with the
        /// form.
        /// </summary>
        [Display(Name="Sys Row Version"), HiddenInput]
        public long SysRowVersion
        {
            get => 
                this._sysRowVersion;
            set => 
                this._sysRowVersion = value;
        }

        /// <summary>
        /// MaxLength caps the value at 150 characters. ToStringUrlParameters uses a separate
        /// fragment when the value is null or empty.
        /// </summary>
        [Display(Name="Sys Ref"), MaxLength(150)]
        public string SysRef
        {
            get => 
                this._sysRef;
            set => 
                this._sysRef = value;
        }

        [Display(Name="Principal?"), Required]
        public bool IsPrincipal
        {
            get => 
                this._isPrincipal;
            set => 
                this._isPrincipal = value;
        }

        /// <summary>
        /// These name properties return a fresh OTWB.B string on each read.
        /// </summary>
        public string _ModelName =>
            OTWB.B(0xC3D4B);

        public string _TableName =>
            OTWB.B(0xC3D64);

        public string _SelectSQL =>
            OTWB.B(0xC3D81);

        /// <summary>
        /// The database assigns the identity value, so a new, unsaved object holds 0.
        /// ToStringUrlParameters treats any value below 1 as absent.
        /// </summary>
        [Key, RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers"), DatabaseGenerated(DatabaseGeneratedOption.Identity), Display(Name="Id")]
        public int EntryID
        {
            get => 
                this._entryID;
            set => 
                this._entryID = value;
        }

        /// <summary>
        /// When TeacherFK is below 1, this returns null without a lookup. Otherwise it returns the
        /// cached object, or it runs DTO.Noncorporate_X with OTWB.B(0x2BBD9) followed by the key
        /// and keeps the first result. If no row comes back, the cache stays null, so the next read
        /// runs the lookup again.
        /// </summary>
        [ForeignKey("TeacherFK"), InverseProperty("ClassTeacherTeacherFKs")]
        public virtual Noncorporate NoncorporateTeacherFK
        {
            get
            {
                Noncorporate teacher;
                if (this.TeacherFK >= 1)
                {
                    teacher = this._teacher;
                    if (teacher == null)
                    {
                        teacher = this._teacher = DTO.Noncorporate_X(OTWB.B(0x2BBD9) + this.TeacherFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    teacher = null;
                }
                return teacher;
            }
        }

        /// <summary>
        /// Follows the same rule as NoncorporateTeacherFK: a key below 1 gives null, a cached
        /// object is reused, and otherwise DTO.SchoolClass_X runs with OTWB.B(0xC3B4E) plus the key
        /// and the first result is kept.
        /// </summary>
        [ForeignKey("SchoolClassFK"), InverseProperty("ClassTeacherSchoolClassFKs")]
        public virtual SchoolClass SchoolClassSchoolClassFK
        {
            get
            {
                SchoolClass schoolClass;
                if (this.SchoolClassFK >= 1)
                {
                    schoolClass = this._schoolClass;
                    if (schoolClass == null)
                    {
                        schoolClass = this._schoolClass = DTO.SchoolClass_X(OTWB.B(0xC3B4E) + this.SchoolClassFK.ToString()).FirstOrDefault();
                    }
                }
                else
                {
                    schoolClass = null;
                }
                return schoolClass;
            }
        }

        public static string SysDataSP
        {
            private get => 
                _sysDataSP;
            set => 
                _sysDataSP = value;
        }

        /// <summary>
        /// Paging defaults are page 1 and a page size of 0x19 (25). Numbers are formatted with the
        /// invariant culture, so the server's locale cannot add separators. The search text goes
        /// through valNull before it is appended.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 0x19) => 
            OTWB.B(0x165A) + SysDataSP + OTWB.B(0x3FF5) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(0x5F5)) + OTWB.B(0x4008) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(0x5F5)) + OTWB.B(0x402B) + Utils.valNull(search) + OTWB.B(0x4044) + pageNo.ToString(CultureInfo.InvariantCulture) + OTWB.B(0x405D) + pageSize.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the same leading part as ALL. They
        /// differ only in the OTWB.B fragment placed before the id.
        /// </summary>
        public static string RowFirst(int id, string search = "") => 
            OTWB.B(0x165A) + SysDataSP + OTWB.B(0x3FF5) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(0x5F5)) + OTWB.B(0x4008) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(0x5F5)) + OTWB.B(0x402B) + Utils.valNull(search) + OTWB.B(0x407A) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowLast(int id, string search = "") => 
            OTWB.B(0x165A) + SysDataSP + OTWB.B(0x3FF5) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(0x5F5)) + OTWB.B(0x4008) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(0x5F5)) + OTWB.B(0x402B) + Utils.valNull(search) + OTWB.B(0x4097) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowPrevious(int id, string search = "") => 
            OTWB.B(0x165A) + SysDataSP + OTWB.B(0x3FF5) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(0x5F5)) + OTWB.B(0x4008) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(0x5F5)) + OTWB.B(0x402B) + Utils.valNull(search) + OTWB.B(0x40B2) + id.ToString(CultureInfo.InvariantCulture);

        public static string RowNext(int id, string search = "") => 
            OTWB.B(0x165A) + SysDataSP + OTWB.B(0x3FF5) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(0x5F5)) + OTWB.B(0x4008) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(0x5F5)) + OTWB.B(0x402B) + Utils.valNull(search) + OTWB.B(0x40D5) + id.ToString(CultureInfo.InvariantCulture);

        /// <summary>
        /// Starts from the form without parents and applies three replacements in order. The last
        /// replacement removes every occurrence of OTWB.B(0x193D).
        /// </summary>
        public override string ToString() => 
            this.ToStringUrlParameters(false).Replace(OTWB.B(0x2780), OTWB.B(0x112A)).Replace(OTWB.B(0x3AD6), OTWB.B(0x20E3)).Replace(OTWB.B(0x193D), "");

        /// <summary>
        /// Parents are included by default. The five replacements run left to right, and each one
        /// works on the output of the one before.
        /// </summary>
        public string ToStringJson(bool withParents = true) => 
            this.ToStringUrlParameters(withParents).Replace(OTWB.B(0x2780), OTWB.B(0x112A)).Replace(OTWB.B(0x3AD6), OTWB.B(0x20E3)).Replace(OTWB.B(0xECC), OTWB.B(0x2E7C)).Replace(OTWB.B(0x3ADB), OTWB.B(0xE14)).Replace(OTWB.B(0x3AE2), OTWB.B(0x3AE7));

        /// <summary>
        /// Builds the record field by field. EntryID below 1 gives OTWB.B(0x3B05) instead of the
        /// id, and a key below 1 leaves out its whole piece. With withParents true, a parent's own
        /// ToStringUrlParameters is nested inside, which triggers the lazy load and can recurse.
        /// Null nullable fields and an empty SysRef use their own alternate fragments. Dates use
        /// DateTime.ToString without a format, so they follow the current culture. Example: EntryID
        /// 0 and SchoolClassFK 7 without parents gives OTWB.B(0x3B05) then OTWB.B(0xC3A39) + "7" +
        /// OTWB.B(0x193D).
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => 
            OTWB.B(0x20E3) + ((this.EntryID >= 1) ? (OTWB.B(0x3AEC) + this.EntryID.ToString() + OTWB.B(0x193D)) : OTWB.B(0x3B05)) + ((this.SchoolClassFK >= 1) ? (!withParents ? (OTWB.B(0xC3A39) + this.SchoolClassFK.ToString() + OTWB.B(0x193D)) : (OTWB.B(0xC3A5E) + this.SchoolClassSchoolClassFK.ToStringUrlParameters(withParents) + OTWB.B(0xE17))) : "") + ((this.TeacherFK >= 1) ? (!withParents ? (OTWB.B(0xC3DC4) + this.TeacherFK.ToString() + OTWB.B(0x193D)) : (OTWB.B(0xC3DE1) + this.NoncorporateTeacherFK.ToStringUrlParameters(withParents) + OTWB.B(0xE17))) : "") + OTWB.B(0x2B628) + this.DateStarted.ToString() + OTWB.B(0x193D) + (!this.DateStopped.HasValue ? OTWB.B(0x2B66A) : (OTWB.B(0x2B649) + this.DateStopped.ToString() + OTWB.B(0x193D))) + (!this.CreatedBy.HasValue ? OTWB.B(0x3E19) : (OTWB.B(0x3DFC) + this.CreatedBy.ToString() + OTWB.B(0x193D))) + (!this.CreatedOn.HasValue ? OTWB.B(0x3E55) : (OTWB.B(0x3E38) + this.CreatedOn.ToString() + OTWB.B(0x193D))) + (!this.UpdatedBy.HasValue ? OTWB.B(0x3E91) : (OTWB.B(0x3E74) + this.UpdatedBy.ToString() + OTWB.B(0x193D))) + (!this.UpdatedOn.HasValue ? OTWB.B(0x3ECD) : (OTWB.B(0x3EB0) + this.UpdatedOn.ToString() + OTWB.B(0x193D))) + OTWB.B(0x3EEC) + this.IsDeleted.ToString() + OTWB.B(0x3F09) + this.SysRowVersion.ToString() + OTWB.B(0x193D) + (string.IsNullOrEmpty(this.SysRef) ? OTWB.B(0x3F47) : (OTWB.B(0x3F30) + this.SysRef + OTWB.B(0x193D))) + OTWB.B(0xC3DFE) + this.IsPrincipal.ToString() + OTWB.B(0x612D);

        /// <summary>
        /// Removes OTWB.B(0x20E3), OTWB.B(0x3F60) and OTWB.B(0x193D) from the form without parents.
        /// </summary>
        public string ToStringUrl() => 
            this.ToStringUrlParameters(false).Replace(OTWB.B(0x20E3), "").Replace(OTWB.B(0x3F60), "").Replace(OTWB.B(0x193D), "");

        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<StudentAssessment>> StudentAssessmentClassTeacherFKs(string sqlFilter = "") =>
            DTO.StudentAssessment(await Utils.V("SELECT * FROM [dbo].[tbStudentAssessment] WHERE ClassTeacherFK = @ClassTeacherFK " + sqlFilter, new System.Data.SqlClient.SqlParameter("@ClassTeacherFK", this.EntryID)));
    }
}
