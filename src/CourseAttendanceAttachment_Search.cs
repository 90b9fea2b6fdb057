using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class CourseAttendanceAttachment_Search
    {
        #if REPEAT // built in CourseAttendanceAttachmentModel.cs
        public int? EntryID_1 { get; set; } public int? EntryID_2 { get; set; } public int? CourseAttendanceFK_1 { get; set; } public int? CourseAttendanceFK_2 { get; set; } public string Filename_1 { get; set; } public int? FileSize_1 { get; set; } public int? FileSize_2 { get; set; } public string MimeType_1 { get; set; } public string Notes_1 { get; set; } public int? AttachmentType_1 { get; set; } public int? AttachmentType_2 { get; set; } public string SysRef_1 { get; set; } public string Blob_1 { get; set; } public string SortBy { get; set; }
        #endif
        private string _SysDataSP = "sys_CourseAttendanceAttachment";
        [JsonIgnore]
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #if REPEAT // built in CourseAttendanceAttachmentModel.cs
        public string Search() {
            string q = "EXEC " + SysDataSP + " 11,:UserID" + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ",:SessionID" + Utils.GetSessionValue(Sessions.SessionID, "NULL") +
                 (!EntryID_1.HasValue ? "" : ",:EntryID_1" + Utils.valNull(EntryID_1.ToString(), true)) +
                 (!EntryID_2.HasValue ? "" : ",:EntryID_2" + Utils.valNull(EntryID_2.ToString(), true)) +
                 (!CourseAttendanceFK_1.HasValue ? "" : ",:CourseAttendanceFK_1" + Utils.valNull(CourseAttendanceFK_1.ToString(), true)) +
                 (!CourseAttendanceFK_2.HasValue ? "" : ",:CourseAttendanceFK_2" + Utils.valNull(CourseAttendanceFK_2.ToString(), true)) +
                 (Filename_1 == null ? "" : ",:Filename_1" + Utils.valNull(Filename_1)) +
                 (!FileSize_1.HasValue ? "" : ",:FileSize_1" + Utils.valNull(FileSize_1.ToString(), true)) +
                 (!FileSize_2.HasValue ? "" : ",:FileSize_2" + Utils.valNull(FileSize_2.ToString(), true)) +
                 (MimeType_1 == null ? "" : ",:MimeType_1" + Utils.valNull(MimeType_1)) +
                 (Notes_1 == null ? "" : ",:Notes_1" + Utils.valNull(Notes_1)) +
                 (!AttachmentType_1.HasValue ? "" : ",:AttachmentType_1" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                 (!AttachmentType_2.HasValue ? "" : ",:AttachmentType_2" + Utils.valNull(AttachmentType_2.ToString(), true)) +
            "";
            return q;
        }
        #endif
    }

}
