using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CourseAttendanceAttachment.cs
    [Table("tbCourseAttendanceAttachment", Schema = "dbo")]
    #endif
    public partial class CourseAttendanceAttachment
    {
        #if REPEAT // built in CourseAttendanceAttachment.cs
        public CourseAttendanceAttachment() { }
        #endif

        private static string _SP = "pCourseAttendanceAttachment";
        #if REPEAT // built in CourseAttendanceAttachment.cs
        public static string SysDataSP { private get { return _SP; } set { _SP = value; } }
        #endif

        #region Entity
        [Key, DatabaseGeneratedAttribute(DatabaseGeneratedOption.Identity), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Id")]
        public int EntryID { get; set; }
        [Required, ForeignKey("CourseAttendanceCourseAttendanceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Course Attendance")]
        public int CourseAttendanceFK { get; set; }
        [Required, MaxLength(250), DataTypeAttribute(DataType.MultilineText), Display(Name = "Filename")]
        public string Filename { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "File Size")]
        public int? FileSize { get; set; }
        [MaxLength(150), Display(Name = "Mime Type")]
        public string MimeType { get; set; }
        [MaxLength(50), Display(Name = "Notes")]
        public string Notes { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Attachment Type")]
        public int? AttachmentType { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Created By")]
        public int? CreatedBy { get; set; }
        [DataTypeAttribute(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Created On")]
        public DateTime? CreatedOn { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "Updated By")]
        public int? UpdatedBy { get; set; }
        [DataTypeAttribute(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), Display(Name = "Updated On")]
        public DateTime? UpdatedOn { get; set; }
        [Required, Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }
        [HiddenInput, Display(Name = "Sys Row Version")]
        public long SysRowVersion { get; set; }
        [MaxLength(150), Display(Name = "Sys Ref")]
        public string SysRef { get; set; }
        #endregion

        #region Extra
        public string Base64Data { get; set; }

        public string _ModelName
        {
            get
            {
                return "CourseAttendanceAttachment";
            }
        }
        public string _TableName
        {
            get
            {
                return "tbCourseAttendanceAttachment";
            }
        }
        public string _SelectSQL
        {
            get
            {
                return "SELECT * FROM tbCourseAttendanceAttachment";
            }
        }
        #endregion

        #region Methods
        #if REPEAT // built in CourseAttendanceAttachment.cs
        public override string ToString() { return ToStringUrlParameters().Replace("&#39;", "'").Replace("&quot;", "\"").Replace("?", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("&#39;", "'").Replace("&quot;", "\"").Replace("?", "").Replace("\"", "\\\"").Replace("<br />", "\n").Replace("\r\n", "\n"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" +
                (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "") +
                (CourseAttendanceFK < 1 ? "" : (withParents == false ? "&CourseAttendanceFK=" + CourseAttendanceFK.ToString() + "" : "&CourseAttendanceCourseAttendanceFK=" + CourseAttendanceCourseAttendanceFK.ToStringUrlParameters(withParents) + "&")) +
                (string.IsNullOrEmpty(Filename) ? "" : "&Filename=" + Filename + "") +
                (FileSize == null ? "" : "&FileSize=" + FileSize.ToString() + "") +
                (string.IsNullOrEmpty(MimeType) ? "" : "&MimeType=" + MimeType + "") +
                (string.IsNullOrEmpty(Notes) ? "" : "&Notes=" + Notes + "") +
                (AttachmentType == null ? "" : (withParents == false ? "&AttachmentType=" + AttachmentType.ToString() + "" : "&CourseAttendanceAttachmentTypeAttachmentType=" + CourseAttendanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&")) +
                (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "") +
                (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "") +
                (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "") +
                (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "") + "" +
                "&IsDeleted=" + IsDeleted.ToString() + "" +
                "&SysRowVersion=" + SysRowVersion.ToString() + "" +
                (string.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "") +
                "";
        }
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("?", ""); }
        #endif
        #endregion

        #region Parents

        [InverseProperty("CourseAttendanceAttachmentCourseAttendanceFKs"), ForeignKey("CourseAttendanceFK")]
        public virtual CourseAttendance CourseAttendanceCourseAttendanceFK
        {
            get
            {
                if (CourseAttendanceFK >= 1)
                {
                    return _CourseAttendanceCourseAttendanceFK ?? (_CourseAttendanceCourseAttendanceFK = DTO.CourseAttendance_X("SELECT * FROM tbCourseAttendance WHERE EntryID=" + CourseAttendanceFK.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        #if REPEAT // built in CourseAttendanceAttachment.cs
        CourseAttendance _CourseAttendanceCourseAttendanceFK { get; set; }
        #endif


        [ForeignKey("AttachmentType"), System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourseAttendanceAttachmentAttachmentTypes")]
        public virtual CourseAttendanceAttachmentType CourseAttendanceAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType.HasValue)
                {
                    return _CourseAttendanceAttachmentTypeAttachmentType ?? (_CourseAttendanceAttachmentTypeAttachmentType = DTO.CourseAttendanceAttachmentType_X("SELECT * FROM tbCourseAttendanceAttachmentType WHERE EntryID=" + AttachmentType.ToString()).FirstOrDefault());
                }
                return null;
            }
        }
        #if REPEAT // built in CourseAttendanceAttachment.cs
        CourseAttendanceAttachmentType _CourseAttendanceAttachmentTypeAttachmentType { get; set; }
        #endif
        #endregion

        #region DatabaseSP
        public static string ALL(
            string search = "",
            int pageNo = 1, int pageSize = 25)
        {
            return
                "DECLARE @return_value int; EXEC @return_value = " + CourseAttendanceAttachment.SysDataSP + " " +
                "  @User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                ", @pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowFirst(int id, string search = "")
        {
            return
                "DECLARE @return_value int; EXEC @return_value = " + CourseAttendanceAttachment.SysDataSP + " " +
                "  @User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowLast(int id, string search = "")
        {
            return
                "DECLARE @return_value int; EXEC @return_value = " + CourseAttendanceAttachment.SysDataSP + " " +
                "  @User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",   @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return
                "DECLARE @return_value int; EXEC @return_value = " + CourseAttendanceAttachment.SysDataSP + " " +
                "  @User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",  @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        public static string RowNext(int id, string search = "")
        {
            return
                "DECLARE @return_value int; EXEC @return_value = " + CourseAttendanceAttachment.SysDataSP + " " +
                "  @User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                ", @Filter=" + ErpWeb.Services.MyCode.Utils.valNull(search) + 
                ",      @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                "";
        }
        #endregion
    }
    #region Class CourseAttendanceAttachment_Search
    public partial class CourseAttendanceAttachment_Search
    {
        public CourseAttendanceAttachment_Search() { }

        private string _SP = "pCourseAttendanceAttachment";
        #if REPEAT // built in CourseAttendanceAttachment_Search.cs
        public string SysDataSP { private get { return _SP; } set { _SP = value; } }
        #endif

        #region Entity
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CourseAttendanceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CourseAttendanceFK_1 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_1 { get; set; }
        [Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FileSize_1 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_1 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_1 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AttachmentType_1 { get; set; }
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CourseAttendanceFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "CourseAttendanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CourseAttendanceFK_2 { get; set; }
        [Display(Name = "Filename"), MaxLength(250)]
        public string Filename_2 { get; set; }
        [Display(Name = "FileSize"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "FileSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FileSize_2 { get; set; }
        [Display(Name = "MimeType"), MaxLength(150)]
        public string MimeType_2 { get; set; }
        [Display(Name = "Notes"), MaxLength(50)]
        public string Notes_2 { get; set; }
        [Display(Name = "AttachmentType"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "AttachmentType_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AttachmentType_2 { get; set; }
        #endregion
        #region Methods
        public string Search()
        {
            return
                "DECLARE @return_value int; EXEC @return_value = " + this.SysDataSP + " " +
                "  @User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                ", @Session='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
                (EntryID_2.HasValue ? (", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "") +
                (CourseAttendanceFK_1.HasValue ? (", @CourseAttendanceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CourseAttendanceFK_1.ToString(), true)) : "") +
                (CourseAttendanceFK_2.HasValue ? (", @CourseAttendanceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CourseAttendanceFK_2.ToString(), true)) : "") +
                (Filename_1 != null ? (", @Filename_1=" + ErpWeb.Services.MyCode.Utils.valNull(Filename_1, false)) : "") +
                (FileSize_1.HasValue ? (", @FileSize_1=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true)) : "") +
                (FileSize_2.HasValue ? (", @FileSize_2=" + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true)) : "") +
                (MimeType_1 != null ? (", @MimeType_1=" + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1, false)) : "") +
                (Notes_1 != null ? (", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) : "") +
                (AttachmentType_1.HasValue ? (", @AttachmentType_1=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true)) : "") +
                (AttachmentType_2.HasValue ? (", @AttachmentType_2=" + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true)) : "")
                ;
        }
        #endregion
    }
    #endregion
}
