using System.Linq;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Dynamic;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    #region JobApplicantAttachment
    #if REPEAT // built in JobApplicantAttachment.Mapped.cs
    [Table("tbJobApplicantAttachment", Schema = "dbo")]
    #endif
    public partial class JobApplicantAttachment
    {
        private JobApplicant _JobApplicantJobApplicantFK;
        private JobApplicantAttachmentType _JobApplicantAttachmentTypeAttachmentType;
        private static string _sysKey = "";

        #if REPEAT // built in JobApplicantAttachment.Mapped.cs
        public string _ModelName { get { return "JobApplicantAttachment"; } }
        public string _TableName { get { return "tbJobApplicantAttachment"; } }
        public string _SelectSQL { get { return "SELECT T.[EntryID], T.[JobApplicantFK], T.[Filename], T.[FileSize], T.[MimeType], T.[Notes], T.[FileData], T.[AttachmentType], T.[CreatedBy], T.[CreatedOn], T.[UpdatedBy], T.[UpdatedOn], T.[IsDeleted], T.[SysRowVersion], T.[SysRef] FROM dbo.[tbJobApplicantAttachment] AS T"; } }
        public override string ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\"", "'").Replace("/Date(", "new Date(").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return this.ToStringUrlParameters(withParents).Replace("\"", "'").Replace("/Date(", "new Date(").Replace("&", "").Replace("undefined", "(null)").Replace("{external", "{\"external");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "" + (this.EntryID >= 1 ? "&EntryID=" + this.EntryID.ToString() + "" : "&EntryID=UNASSIGNED") + (this.JobApplicantFK < 1 ? "" : withParents
            ? "&JobApplicantJobApplicantFK=[JSON]" + this.JobApplicantJobApplicantFK.ToStringUrlParameters(withParents) + "[/JSON]"
            : "&JobApplicantFK=" + this.JobApplicantFK.ToString() + "") + (string.IsNullOrEmpty(this.Filename) ? "" : "&Filename=" + this.Filename + "") + (this.FileSize is null ? "" : "&FileSize=" + this.FileSize.ToString() + "") + (string.IsNullOrEmpty(this.MimeType) ? "" : "&MimeType=" + this.MimeType + "") + (string.IsNullOrEmpty(this.Notes) ? "" : "&Notes=" + this.Notes + "") + (this.AttachmentType is null ? "" : withParents
            ? "&AttachmentTypeAttachmentType=[JSON]" + this.JobApplicantAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "[/JSON]"
            : "&AttachmentType=" + this.AttachmentType.ToString() + "") + (this.CreatedBy is null ? "" : "&CreatedBy=" + this.CreatedBy.ToString() + "") + (this.CreatedOn is null ? "" : "&CreatedOn=" + this.CreatedOn.ToString() + "") + (this.UpdatedBy is null ? "" : "&UpdatedBy=" + this.UpdatedBy.ToString() + "") + (this.UpdatedOn is null ? "" : "&UpdatedOn=" + this.UpdatedOn.ToString() + "") + "&IsDeleted=" + this.IsDeleted.ToString() + "" + "&SysRowVersion=" + this.SysRowVersion.ToString() + "" + (string.IsNullOrEmpty(this.SysRef) ? "" : "&SysRef=" + this.SysRef + "") + "";
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("&EntryID=", "").Replace("&[JSON]", "").Replace("&", "");
        }
        #endif
        #region ParentsFKs

        #if REPEAT // built in JobApplicantAttachment.Mapped.cs
        [InverseProperty("JobApplicantAttachmentJobApplicantFKs")]
        [ForeignKey(nameof(JobApplicantFK))]
        public virtual JobApplicant JobApplicantJobApplicantFK
        {
            get { return this.JobApplicantFK < 1 ? null : _JobApplicantJobApplicantFK ?? (_JobApplicantJobApplicantFK = DTO.JobApplicant_X("SELECT * FROM tbJobApplicant WHERE EntryID = " + (this.JobApplicantFK).ToString()).FirstOrDefault()); }
        }
        [InverseProperty("JobApplicantAttachmentAttachmentTypes")]
        [ForeignKey(nameof(AttachmentType))]
        public virtual JobApplicantAttachmentType JobApplicantAttachmentTypeAttachmentType
        {
            get { return !this.AttachmentType.HasValue ? null : _JobApplicantAttachmentTypeAttachmentType ?? (_JobApplicantAttachmentTypeAttachmentType = DTO.JobApplicantAttachmentType_X("SELECT * FROM tbJobApplicantAttachmentType WHERE EntryID = " + (this.AttachmentType).ToString()).FirstOrDefault()); }
        }
        #endif
        #endregion ParentsFKs

        #region ChildrenFKs
        #endregion ChildrenFKs
        #if REPEAT // built in JobApplicantAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicantAttachment_All',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
            @Search = " + Utils.valNull(search) + @",
            @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + @",
            @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicantAttachment_RowFirst',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
            @Search = " + Utils.valNull(search) + @",
            @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicantAttachment_RowLast',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
            @Search = " + Utils.valNull(search) + @",
            @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicantAttachment_RowPrevious',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
            @Search = " + Utils.valNull(search) + @",
            @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicantAttachment_RowNext',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + @",
            @Search = " + Utils.valNull(search) + @",
            @EntryID = " + id.ToString(CultureInfo.InvariantCulture) + @"";
        }
        #endif
        public static string SelectColumns { get; set; }
    }
    #endregion JobApplicantAttachment

    #region JobApplicantAttachment_Search
    public partial class JobApplicantAttachment_Search
    {
        private string _sysKey = "";

        public String Search()
        {
            return "EXEC [dbo].spSysData" + SysDataSP + @"
            @Realm = 'JobApplicantAttachment_Search',
            @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
            @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (this.EntryID_1.HasValue ? @",
            @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true) : "")
            + (this.EntryID_2.HasValue ? @",
            @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true) : "")
            + (this.JobApplicantFK_1.HasValue ? @",
            @JobApplicantFK_1 = " + Utils.valNull(this.JobApplicantFK_1.ToString(), true) : "")
            + (this.JobApplicantFK_2.HasValue ? @",
            @JobApplicantFK_2 = " + Utils.valNull(this.JobApplicantFK_2.ToString(), true) : "")
            + (this.Filename_1 is null ? "" : @",
            @Filename_1 = " + Utils.valNull(this.Filename_1, false))
            + (this.FileSize_1.HasValue ? @",
            @FileSize_1 = " + Utils.valNull(this.FileSize_1.ToString(), true) : "")
            + (this.FileSize_2.HasValue ? @",
            @FileSize_2 = " + Utils.valNull(this.FileSize_2.ToString(), true) : "")
            + (this.MimeType_1 is null ? "" : @",
            @MimeType_1 = " + Utils.valNull(this.MimeType_1, false))
            + (this.Notes_1 is null ? "" : @",
            @Notes_1 = " + Utils.valNull(this.Notes_1, false))
            + (this.AttachmentType_1.HasValue ? @",
            @AttachmentType_1 = " + Utils.valNull(this.AttachmentType_1.ToString(), true) : "")
            + (this.AttachmentType_2.HasValue ? @",
            @AttachmentType_2 = " + Utils.valNull(this.AttachmentType_2.ToString(), true) : "");
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _JobApplicantFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _JobApplicantFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Filename_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _FileSize_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _FileSize_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _MimeType_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _AttachmentType_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<Int32> _AttachmentType_2;

        #region EntryID
        public Nullable<Int32> EntryID_1
        {
            get { return _EntryID_1; }
            set { this._EntryID_1 = value; }
        }

        public Nullable<Int32> EntryID_2
        {
            get { return _EntryID_2; }
            set { this._EntryID_2 = value; }
        }
        #endregion EntryID

        #region JobApplicantFK
        public Nullable<Int32> JobApplicantFK_1
        {
            get { return _JobApplicantFK_1; }
            set { this._JobApplicantFK_1 = value; }
        }

        public Nullable<Int32> JobApplicantFK_2
        {
            get { return _JobApplicantFK_2; }
            set { this._JobApplicantFK_2 = value; }
        }
        #endregion JobApplicantFK

        #region Filename
        public String Filename_1
        {
            get { return _Filename_1; }
            set { this._Filename_1 = value; }
        }

        public String Filename_2
        {
            get { return _Filename_2; }
            set { this._Filename_2 = value; }
        }
        #endregion Filename

        #region FileSize
        public Nullable<Int32> FileSize_1
        {
            get { return _FileSize_1; }
            set { this._FileSize_1 = value; }
        }

        public Nullable<Int32> FileSize_2
        {
            get { return _FileSize_2; }
            set { this._FileSize_2 = value; }
        }
        #endregion FileSize

        #region MimeType
        public String MimeType_1
        {
            get { return _MimeType_1; }
            set { this._MimeType_1 = value; }
        }

        public String MimeType_2
        {
            get { return _MimeType_2; }
            set { this._MimeType_2 = value; }
        }
        #endregion MimeType

        #region Notes
        public String Notes_1
        {
            get { return _Notes_1; }
            set { this._Notes_1 = value; }
        }

        public String Notes_2
        {
            get { return _Notes_2; }
            set { this._Notes_2 = value; }
        }
        #endregion Notes

        #region AttachmentType
        public Nullable<Int32> AttachmentType_1
        {
            get { return _AttachmentType_1; }
            set { this._AttachmentType_1 = value; }
        }

        public Nullable<Int32> AttachmentType_2
        {
            get { return _AttachmentType_2; }
            set { this._AttachmentType_2 = value; }
        }
        #endregion AttachmentType
    }
    #endregion JobApplicantAttachment_Search
}
