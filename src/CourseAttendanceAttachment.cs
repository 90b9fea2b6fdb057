using System.Linq;
using System;
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseAttendanceAttachment", Schema = "dbo")]
    public partial class CourseAttendanceAttachment
    {
        // Column names that the DTO readers look up (rdr[CourseAttendanceAttachment.keyX]).
        public const string keyAttachmentType = "AttachmentType";
        public const string keyCourseAttendanceFK = "CourseAttendanceFK";
        public const string keyCreatedBy = "CreatedBy";
        public const string keyCreatedOn = "CreatedOn";
        public const string keyEntryID = "EntryID";
        public const string keyFileSize = "FileSize";
        public const string keyFilename = "Filename";
        public const string keyIsDeleted = "IsDeleted";
        public const string keyMimeType = "MimeType";
        public const string keyNotes = "Notes";
        public const string keySysRef = "SysRef";
        public const string keySysRowVersion = "SysRowVersion";
        public const string keyUpdatedBy = "UpdatedBy";
        public const string keyUpdatedOn = "UpdatedOn";
        public CourseAttendanceAttachment() { }
        #if REPEAT // built in CourseAttendanceAttachmentModel.cs
        public int EntryID { get; set; } public int CourseAttendanceFK { get; set; } public string Filename { get; set; } public int? FileSize { get; set; } public string MimeType { get; set; } public string Notes { get; set; } public int? AttachmentType { get; set; } public int? CreatedBy { get; set; } public DateTime? CreatedOn { get; set; } public int? UpdatedBy { get; set; } public DateTime? UpdatedOn { get; set; } public bool IsDeleted { get; set; } public long SysRowVersion { get; set; } public string SysRef { get; set; } public string Blob { get; set; }
        #endif

        private CourseAttendance _CourseAttendanceCourseAttendanceFK;
        private CourseAttendanceAttachmentType _CourseAttendanceAttachmentTypeAttachmentType;

        private static string _SysDataSP = "sys_CourseAttendanceAttachment";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in CourseAttendanceAttachmentModel.cs
        public string _ModelName { get { return "CourseAttendanceAttachment"; } }
        public string _TableName { get { return "tbCourseAttendanceAttachment"; } }
        public string _SelectSQL {
            get { return "SELECT *... FROM tbCourseAttendanceAttachment "; }
        }
        #endif

        public override string ToString() { return ToStringUrlParameters().Replace("?", "").Replace("{M:", "?").Replace(",", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "").Replace("{M:", "?").Replace("{", @"{""").Replace(":", @""":").Replace(",", @", """); }
        public string ToStringUrlParameters(bool withParents = false) {
            return
                 "?" +
                   (EntryID < 1 ? "" : "EntryID:" + EntryID.ToString() + ",") +
                   (CourseAttendanceFK < 1 ? "" : !withParents ? "CourseAttendanceFK:" + CourseAttendanceFK.ToString() + "," : "CourseAttendanceCourseAttendanceFK:" + CourseAttendanceCourseAttendanceFK.ToStringUrlParameters(withParents) + "|") +
                   (string.IsNullOrEmpty(Filename) ? "" : "Filename:" + Filename + ",") +
                   (!FileSize.HasValue ? "" : "FileSize:" + FileSize.ToString() + ",") +
                   (string.IsNullOrEmpty(MimeType) ? "" : "MimeType:" + MimeType + ",") +
                   (string.IsNullOrEmpty(Notes) ? "" : "Notes:" + Notes + ",") +
                   (!AttachmentType.HasValue ? "" : withParents ? "CourseAttendanceAttachmentTypeAttachmentType:" + CourseAttendanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "|" : "AttachmentType:" + AttachmentType.ToString() + ",") +
                   (!CreatedBy.HasValue ? "" : "CreatedBy:" + CreatedBy.ToString() + ",") +
                   (!CreatedOn.HasValue ? "" : "CreatedOn:" + CreatedOn.ToString() + ",") +
                   (!UpdatedBy.HasValue ? "" : "UpdatedBy:" + UpdatedBy.ToString() + ",") +
                   (!UpdatedOn.HasValue ? "" : "UpdatedOn:" + UpdatedOn.ToString() + ",") +
                   "IsDeleted:" + IsDeleted.ToString() + "," +
                   "SysRowVersion:" + SysRowVersion.ToString() + "," +
                   (string.IsNullOrEmpty(SysRef) ? "" : "SysRef:" + SysRef + ",") +

                   "M:" +
                 "";
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("M:", "").Replace(",", ""); }



        #if REPEAT // built in CourseAttendanceAttachmentModel.cs
        [ForeignKey("CourseAttendanceFK")]
        [InverseProperty("CourseAttendanceAttachmentCourseAttendanceFKs")]
        public virtual CourseAttendance CourseAttendanceCourseAttendanceFK
        {
            get
            {
                if (CourseAttendanceFK < 1) return null;
                return _CourseAttendanceCourseAttendanceFK ?? (_CourseAttendanceCourseAttendanceFK = DTO.CourseAttendance_X("10," + CourseAttendanceFK.ToString()).FirstOrDefault());
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("CourseAttendanceAttachmentAttachmentTypes")]
        public virtual CourseAttendanceAttachmentType CourseAttendanceAttachmentTypeAttachmentType
        {
            get
            {
                if (!AttachmentType.HasValue) return null;
                return _CourseAttendanceAttachmentTypeAttachmentType ?? (_CourseAttendanceAttachmentTypeAttachmentType = DTO.CourseAttendanceAttachmentType_X("10," + AttachmentType.ToString()).FirstOrDefault());
            }
        }
        #endif

        // LIST
        #if REPEAT // built in CourseAttendanceAttachmentModel.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " 11,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:PageNo" + pageNo.ToString(CultureInfo.InvariantCulture) + ",:PageSize" + pageSize.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowFirst(int id, string search = "")  { return "EXEC " + SysDataSP + " 12,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 13,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 14,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 15,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") + ",:Search" + Utils.valNull(search) + ",:ID" + id.ToString(CultureInfo.InvariantCulture) + ""; }
        #endif



    }
}
