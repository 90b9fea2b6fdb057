using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
    [Table(@"tbTrafficViolationAttachment", Schema = @"dbo")]
    #endif
    public partial class TrafficViolationAttachment
    {
        #region ORM

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _TrafficViolationFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SysRef;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SyncGuid;

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public string _ModelName { get { return "TrafficViolationAttachment"; } }
        public string _TableName { get { return "tbTrafficViolationAttachment"; } }
        public string _SelectSQL { get { return "select tbTrafficViolationAttachment.* from tbTrafficViolationAttachment WITH (NOLOCK) "; } }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", Environment.NewLine).Replace("?", "").Replace("=", "");
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public string ToStringJson(bool withParents = true)
        {
           return ToStringUrlParameters(withParents).Replace("&", Environment.NewLine).Replace("?", "").Replace("=", ":").Replace("'", @"""").Replace("null", "\"\"");
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + "EntryID=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" + (TrafficViolationFK < 1 ? "" : (!withParents ? "TrafficViolationFK=" + TrafficViolationFK.ToString() + "&" : "TrafficViolationTrafficViolationFK=" + TrafficViolationTrafficViolationFK.ToStringUrlParameters(withParents) + "&")) + "Filename=" + (String.IsNullOrEmpty(Filename) ? "" : Filename) + "&" + "FileSize=" + (!FileSize.HasValue ? "" : FileSize.ToString()) + "&" + "MimeType=" + (String.IsNullOrEmpty(MimeType) ? "" : MimeType) + "&" + "Notes=" + (String.IsNullOrEmpty(Notes) ? "" : Notes) + "&" + (!AttachmentType.HasValue ? "" : (withParents ? "TrafficViolationAttachmentTypeAttachmentType=" + TrafficViolationAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")) + "CreatedBy=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" + "CreatedOn=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" + "IsDeleted=" + IsDeleted.ToString() + "&" + "SysRowVersion=" + SysRowVersion.ToString() + "&" + "SysRef=" + (String.IsNullOrEmpty(SysRef) ? "" : SysRef + "&") + "";
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif
        #endregion

        #region Parent

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        [ForeignKey(@"TrafficViolationFK")]
        [InverseProperty(@"TrafficViolationAttachmentTrafficViolationFKs")]
        public virtual TrafficViolation TrafficViolationTrafficViolationFK
        {
            get
            {
                 return TrafficViolationFK < 1 ? null : _TrafficViolationTrafficViolationFK ?? (_TrafficViolationTrafficViolationFK = DTO.TrafficViolation_X("SELECT * FROM tbTrafficViolation WHERE EntryID = " + TrafficViolationFK.ToString()).FirstOrDefault()); 
            }
        }
        TrafficViolation _TrafficViolationTrafficViolationFK;
        #endif

        #endregion

        #region Parent

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        [ForeignKey(@"AttachmentType")]
        [InverseProperty(@"TrafficViolationAttachmentAttachmentTypes")]
        public virtual TrafficViolationAttachmentType TrafficViolationAttachmentTypeAttachmentType
        {
            get
            {
                 return !AttachmentType.HasValue ? null : _TrafficViolationAttachmentTypeAttachmentType ?? (_TrafficViolationAttachmentTypeAttachmentType = DTO.TrafficViolationAttachmentType_X("SELECT * FROM tbTrafficViolationAttachmentType WHERE EntryID = " + AttachmentType.ToString()).FirstOrDefault()); 
            }
        }
        TrafficViolationAttachmentType _TrafficViolationAttachmentTypeAttachmentType;
        #endif

        #endregion

        #region Action

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        static string SysDataSP = "sp_TrafficViolationAttachment";
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowFirst=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowLast=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
             return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowPrevious=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif

        #if REPEAT // built in TrafficViolationAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "',@Search=" + Utils.valNull(search) + ",@RowNext=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #endif
        #endregion
    }

    public partial class TrafficViolationAttachment_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TrafficViolationFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _TrafficViolationFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _MimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _MimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AttachmentType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _AttachmentType_2;
        string SysDataSP = "sp_TrafficViolationAttachment";

        public TrafficViolationAttachment_Search() { }

        public string Search()
        {
            return "exec " + SysDataSP+" @UserGuid='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'"+",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (!TrafficViolationFK_1.HasValue ? "" : ",@TrafficViolationFK_1=" + Utils.valNull(TrafficViolationFK_1.ToString(), true)) + (!TrafficViolationFK_2.HasValue ? "" : ",@TrafficViolationFK_2=" + Utils.valNull(TrafficViolationFK_2.ToString(), true)) + (Filename_1 == null ? "" : ",@Filename_1=" + Utils.valNull(Filename_1, false)) + (!FileSize_1.HasValue ? "" : ",@FileSize_1=" + Utils.valNull(FileSize_1.ToString(), true)) + (!FileSize_2.HasValue ? "" : ",@FileSize_2=" + Utils.valNull(FileSize_2.ToString(), true)) + (MimeType_1 == null ? "" : ",@MimeType_1=" + Utils.valNull(MimeType_1, false)) + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false)) + (!AttachmentType_1.HasValue ? "" : ",@AttachmentType_1=" + Utils.valNull(AttachmentType_1.ToString(), true)) + (!AttachmentType_2.HasValue ? "" : ",@AttachmentType_2=" + Utils.valNull(AttachmentType_2.ToString(), true));
        }
    }
}
