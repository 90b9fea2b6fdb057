using System.Linq;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in CacRegistrationAppnAttachment.Mapped.cs
    [System.ComponentModel.DataAnnotations.Schema.Table(@"tbCacRegistrationAppnAttachment", Schema = @"dbo")]
    #endif
    public partial class CacRegistrationAppnAttachment
    {
        public CacRegistrationAppnAttachment()
        {
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _CacRegistrationAppnFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _FileSize;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _AttachmentType;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _SysRowVersion;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _SysRef;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _FilePath;
        private CacRegistrationAppn _CacRegistrationAppnCacRegistrationAppnFK;
        #if REPEAT // built in CacRegistrationAppnAttachment.Mapped.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @MaximumRows=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @FirstRowOnPageEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @LastRowOnPageEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @PreviousRowsFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + ", @SearchString=" + MyCode.Utils.valNull(search) + ", @NextRowsFromEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        #if REPEAT // built in CacRegistrationAppnAttachment.Mapped.cs
        public string _ModelName { get { return "CacRegistrationAppnAttachment"; } }
        public string _TableName { get { return "tbCacRegistrationAppnAttachment"; } }
        public string _SelectSQL { get { return "SELECT tbCacRegistrationAppnAttachment.EntryID, tbCacRegistrationAppnAttachment.CacRegistrationAppnFK, tbCacRegistrationAppnAttachment.Filename, tbCacRegistrationAppnAttachment.FileSize, tbCacRegistrationAppnAttachment.MimeType, tbCacRegistrationAppnAttachment.Notes, tbCacRegistrationAppnAttachment.AttachmentType, tbCacRegistrationAppnAttachment.CreatedBy, tbCacRegistrationAppnAttachment.CreatedOn, tbCacRegistrationAppnAttachment.UpdatedBy, tbCacRegistrationAppnAttachment.UpdatedOn, tbCacRegistrationAppnAttachment.IsDeleted, tbCacRegistrationAppnAttachment.SysRowVersion, tbCacRegistrationAppnAttachment.SysRef FROM dbo.tbCacRegistrationAppnAttachment AS tbCacRegistrationAppnAttachment"; } }
        private static string _SysDataSP = "spSearchEntryCacRegistrationAppnAttachment";
        #endif

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("Id=0", "EntryID=0").Replace("{ ", "").Replace("?", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("Id=0", "EntryID=0").Replace("{ ", "").Replace(":", "\":\"").Replace(", ", "\", \"").Replace("}", "\"}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{ " +
            ((EntryID < 1) ? "Id=0" : "Id=" + EntryID.ToString() + "?") +
            ((CacRegistrationAppnFK < 1) ? "" : (withParents) ? "&CacRegistrationAppnFK=" + CacRegistrationAppnCacRegistrationAppnFK.ToStringUrlParameters(withParents) + "?" : "&CacRegistrationAppnFK=" + CacRegistrationAppnFK.ToString() + "?") +
            ((string.IsNullOrEmpty(Filename)) ? "&Filename=" : "&Filename=" + Filename + "?") +
            ((!FileSize.HasValue) ? "&FileSize=" : "&FileSize=" + FileSize.ToString() + "?") +
            ((string.IsNullOrEmpty(MimeType)) ? "&MimeType=" : "&MimeType=" + MimeType + "?") +
            ((string.IsNullOrEmpty(Notes)) ? "&Notes=" : "&Notes=" + Notes + "?") +
            ((!AttachmentType.HasValue) ? "" : (withParents) ? "&AttachmentType=" + CacRegistrationAppnAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "?" : "&AttachmentType=" + AttachmentType.ToString() + "?") +
            ((!CreatedBy.HasValue) ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy.ToString() + "?") +
            ((!CreatedOn.HasValue) ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn.ToString() + "?") +
            ((!UpdatedBy.HasValue) ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy.ToString() + "?") +
            ((!UpdatedOn.HasValue) ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn.ToString() + "?") +
            "&IsDeleted=" + IsDeleted.ToString() + "?" +
            "&SysRowVersion=" + SysRowVersion.ToString() + "?" +
            ((string.IsNullOrEmpty(SysRef)) ? "&SysRef=" : "&SysRef=" + SysRef + "?") +
            " }";
        }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("{ ", "").Replace(" }", "").Replace("?", "");
        }

        #if REPEAT // built in CacRegistrationAppnAttachment.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CacRegistrationAppnFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CacRegistrationAppnAttachmentCacRegistrationAppnFKs")]
        public virtual CacRegistrationAppn CacRegistrationAppnCacRegistrationAppnFK { get { return (CacRegistrationAppnFK < 1) ? null : _CacRegistrationAppnCacRegistrationAppnFK ?? (_CacRegistrationAppnCacRegistrationAppnFK = DTO.CacRegistrationAppn_X("SELECT * FROM tbCacRegistrationAppn WHERE EntryID = " + CacRegistrationAppnFK.ToString()).FirstOrDefault()); } }
        #endif
        private CacRegistrationAppnAttachmentType _CacRegistrationAppnAttachmentTypeAttachmentType;
        #if REPEAT // built in CacRegistrationAppnAttachment.Mapped.cs
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("AttachmentType")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CacRegistrationAppnAttachmentAttachmentTypes")]
        public virtual CacRegistrationAppnAttachmentType CacRegistrationAppnAttachmentTypeAttachmentType { get { return (!AttachmentType.HasValue) ? null : _CacRegistrationAppnAttachmentTypeAttachmentType ?? (_CacRegistrationAppnAttachmentTypeAttachmentType = DTO.CacRegistrationAppnAttachmentType_X("SELECT * FROM tbCacRegistrationAppnAttachmentType WHERE tbCacRegistrationAppnAttachmentType.EntryID = " + AttachmentType.ToString()).FirstOrDefault()); } }
        #endif

    }

    public partial class CacRegistrationAppnAttachment_Search
    {

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CacRegistrationAppnFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _CacRegistrationAppnFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Filename_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _FileSize_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _FileSize_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MimeType_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _AttachmentType_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _AttachmentType_2;

        public CacRegistrationAppnAttachment_Search()
        {
        }

        #if REPEAT // built in CacRegistrationAppnAttachment.Mapped.cs
        private string _SysDataSP = "spSearchEntryCacRegistrationAppnAttachment";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public string Search()
        {
            return "DECLARE @RC int; EXECUTE @RC = " + SysDataSP + " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-404") + ", @SessionID=" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "-404") + 
            ((EntryID_1.HasValue)? ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
            ((EntryID_2.HasValue)? ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
            ((CacRegistrationAppnFK_1.HasValue)? ", @CacRegistrationAppnFK_1=" + MyCode.Utils.valNull(CacRegistrationAppnFK_1.ToString(), true) : "") +
            ((CacRegistrationAppnFK_2.HasValue)? ", @CacRegistrationAppnFK_2=" + MyCode.Utils.valNull(CacRegistrationAppnFK_2.ToString(), true) : "") +
            ((Filename_1 == null)? "" : ", @Filename_1=" + MyCode.Utils.valNull(Filename_1)) +
            ((FileSize_1.HasValue)? ", @FileSize_1=" + MyCode.Utils.valNull(FileSize_1.ToString(), true) : "") +
            ((FileSize_2.HasValue)? ", @FileSize_2=" + MyCode.Utils.valNull(FileSize_2.ToString(), true) : "") +
            ((MimeType_1 == null)? "" : ", @MimeType_1=" + MyCode.Utils.valNull(MimeType_1)) +
            ((Notes_1 == null)? "" : ", @Notes_1=" + MyCode.Utils.valNull(Notes_1)) +
            ((AttachmentType_1.HasValue)? ", @AttachmentType_1=" + MyCode.Utils.valNull(AttachmentType_1.ToString(), true) : "") +
            ((AttachmentType_2.HasValue)? ", @AttachmentType_2=" + MyCode.Utils.valNull(AttachmentType_2.ToString(), true) : "");

        }
    }
}
