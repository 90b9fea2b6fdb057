using System.Linq;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.OleDb;
using System.Data.Common;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Utils = ErpWeb.Services.MyCode.Utils;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{ 
    #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
    [Table("tbStaffAttendanceAttachment", Schema = "dbo")]
    #endif
    public partial class StaffAttendanceAttachment 
    {
        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public int EntryID { get; set; }
        public int StaffAttendanceFK { get; set; }
        public string Filename { get; set; }
        public Nullable<int> FileSize { get; set; }
        public string MimeType { get; set; }
        public string Notes { get; set; }
        public Nullable<int> AttachmentType { get; set; }
        public Nullable<int> CreatedBy { get; set; }
        public Nullable<DateTime> CreatedOn { get; set; }
        public Nullable<int> UpdatedBy { get; set; }
        public Nullable<DateTime> UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        #endif
        public string SysRefUserFilter { get; set; }
        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public string SysRef { get; set; }
        #endif

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        private StaffAttendance _StaffAttendanceStaffAttendanceFK; 
        private StaffAttendanceAttachmentType _StaffAttendanceAttachmentTypeAttachmentType; 
        #endif
        private static string __T = "StaffAttendanceAttachment";

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public string _ModelName { get { return "StaffAttendanceAttachment"; } }
        public string _TableName { get { return "tbStaffAttendanceAttachment"; } }
        public string _SelectSQL { get { return "SELECT [EntryID],[StaffAttendanceFK],[Filename],[FileSize],[MimeType],[Notes],[AttachmentType],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef] FROM tbStaffAttendanceAttachment"; } } 
        #endif

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("{", "").Replace("}", "").Replace(":", ":").Replace(",", ",").Replace("'", "");
        }
        #endif

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents=false)
        {
            return "{" +  
                (EntryID < 1 ? "" : "\"EntryID\":" + EntryID.ToString() + "," ) + 
                (StaffAttendanceFK < 1 ? "" : withParents ? "\"StaffAttendanceAttachmentStaffAttendanceFK\":{" + StaffAttendanceStaffAttendanceFK.ToStringUrlParameters(withParents) + "}," : "\"StaffAttendanceFK\":" + StaffAttendanceFK.ToString() + ",") + 
                (string.IsNullOrEmpty(Filename) ? "" : "\"Filename\":\"" + Filename + "\"," ) + 
                (!FileSize.HasValue ? "" : "\"FileSize\":" + FileSize.ToString() + "," ) + 
                (string.IsNullOrEmpty(MimeType) ? "" : "\"MimeType\":\"" + MimeType + "\"," ) + 
                (string.IsNullOrEmpty(Notes) ? "" : "\"Notes\":\"" + Notes + "\"," ) + 
                (!AttachmentType.HasValue ? "" : withParents ? "\"StaffAttendanceAttachmentTypeAttachmentType\":{" + StaffAttendanceAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "}," : "\"AttachmentType\":" + AttachmentType.ToString() + ",") + 
                (!CreatedBy.HasValue ? "" : "\"CreatedBy\":" + CreatedBy.ToString() + "," ) + 
                (!CreatedOn.HasValue ? "" : "\"CreatedOn\":" + CreatedOn.ToString() + "," ) + 
                (!UpdatedBy.HasValue ? "" : "\"UpdatedBy\":" + UpdatedBy.ToString() + "," ) + 
                (!UpdatedOn.HasValue ? "" : "\"UpdatedOn\":" + UpdatedOn.ToString() + "," ) + 
                "\"IsDeleted\":" + IsDeleted.ToString().ToLower() + "," + 
                "\"SysRowVersion\":" + SysRowVersion.ToString() + "," + 
                (string.IsNullOrEmpty(SysRef) ? "" : "\"SysRef\":\"" + SysRef + "\"," ) + 
                "}";
        }
        #endif

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace(",", "");
        }
        #endif

        [ForeignKey("StaffAttendanceFK")]
        [InverseProperty("StaffAttendanceAttachmentStaffAttendanceFKs")]
        public virtual StaffAttendance StaffAttendanceStaffAttendanceFK
        {
            get
            {
                if (StaffAttendanceFK >= 1)
                {
                    if (_StaffAttendanceStaffAttendanceFK == null)
                    {
                        _StaffAttendanceStaffAttendanceFK = DTO.StaffAttendance_X("SELECT * FROM tbStaffAttendance WHERE EntryID = " + StaffAttendanceFK.ToString()).FirstOrDefault();
                    }
                    return _StaffAttendanceStaffAttendanceFK;
                }
                else
                {
                    return null;
                }
            }
        }

        [InverseProperty("StaffAttendanceAttachmentAttachmentTypes")]
        [ForeignKey("AttachmentType")]
        public virtual StaffAttendanceAttachmentType StaffAttendanceAttachmentTypeAttachmentType
        {
            get
            {
                if (AttachmentType != null)
                {
                    if (_StaffAttendanceAttachmentTypeAttachmentType == null)
                    {
                        _StaffAttendanceAttachmentTypeAttachmentType = DTO.StaffAttendanceAttachmentType_X("SELECT * FROM tbStaffAttendanceAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault();
                    }
                    return _StaffAttendanceAttachmentTypeAttachmentType;
                }
                else
                {
                    return null;
                }
            }
        }

        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENT_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENT_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@CurrentRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENT_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENT_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@PreviousID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENT_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@SysSearch=" + Utils.valNull(search) + ",@NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        #endif
    }

    public partial class StaffAttendanceAttachment_Search
    {
        #if REPEAT // built in StaffAttendanceAttachment.Mapped.cs
        public Nullable<int> EntryID_1 { get; set; }
        public Nullable<int> StaffAttendanceFK_1 { get; set; }
        public string Filename_1 { get; set; }
        public Nullable<int> FileSize_1 { get; set; }
        public string MimeType_1 { get; set; }
        public string Notes_1 { get; set; }
        public Nullable<int> AttachmentType_1 { get; set; }
        public Nullable<int> EntryID_2 { get; set; }
        public Nullable<int> StaffAttendanceFK_2 { get; set; }
        public string Filename_2 { get; set; }
        public Nullable<int> FileSize_2 { get; set; }
        public string MimeType_2 { get; set; }
        public string Notes_2 { get; set; }
        public Nullable<int> AttachmentType_2 { get; set; }
        #endif

        private string _ModelName = "StaffAttendanceAttachment";
        public StaffAttendanceAttachment_Search() { }

        public string Search()
        {
            return "EXEC " + SysDataSP + "STAFFATTENDANCEATTACHMENT_DT @SessionUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!StaffAttendanceFK_1.HasValue ? "" : ",@StaffAttendanceFK_1=" + Utils.valNull(StaffAttendanceFK_1.ToString(), true)) +
                (!StaffAttendanceFK_2.HasValue ? "" : ",@StaffAttendanceFK_2=" + Utils.valNull(StaffAttendanceFK_2.ToString(), true)) +
                (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1)) +
                (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) +
                (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) +
                (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1)) +
                (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1)) +
                (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) +
                (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
