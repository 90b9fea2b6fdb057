using System.Linq;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using Newtonsoft.Json.Schema;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;

// Model SupportAttachment
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// ORM class for table\View 'tbSupportAttachment'
    /// </summary>
    #if REPEAT // built in SupportAttachment.Mapped.cs
    [Table("tbSupportAttachment", Schema = "dbo")]
    #endif
    public partial class SupportAttachment
    {
        private static string _BaseSelectSQL = @"SELECT ";

        #region Fields and Properties
        #if REPEAT // built in SupportAttachment.Mapped.cs
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        #endif
        private int _EntryID;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public int SupportFK { get { return _SupportFK; } set { _SupportFK = value; } }
        #endif
        private int _SupportFK;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string Filename { get { return _Filename; } set { _Filename = value; } }
        #endif
        private string _Filename;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public Int32? FileSize { get { return _FileSize; } set { _FileSize = value; } }
        #endif
        private Int32? _FileSize;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }
        #endif
        private string _MimeType;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        #endif
        private string _Notes;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public Int32? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }
        #endif
        private Int32? _AttachmentType;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        #endif
        private Int32? _CreatedBy;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        #endif
        private DateTime? _CreatedOn;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        #endif
        private Int32? _UpdatedBy;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        #endif
        private DateTime? _UpdatedOn;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        #endif
        private bool _IsDeleted;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        #endif
        private long _SysRowVersion;

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        #endif
        private string _SysRef;

        #endregion
        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string _ModelName { get { return "SupportAttachment"; } }
        public string _TableName { get { return "tbSupportAttachment"; } }
        private Support _SupportSupportFK;
        private SupportAttachmentType _SupportAttachmentTypeAttachmentType;
        public string _SelectSQL { get { return "Select SupportAttachment.* FROM (SELECT EntryID,SupportFK,Filename,FileSize,MimeType,Notes,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef from  " + _TableName + ")SupportAttachment "; } }
        #endif

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public override String ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\\", "\\\\").Replace("\"", "?").Replace("&", "");
        }
        #endif

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "?").Replace(":\"", ":").Replace("\",", ",").Replace("?", "{");
        }
        #endif

        /// <summary>
        /// conevrts object to parameter string Example:
        /// ?Param1=Value1&Param2=Value2&ParamN=ValueN
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
        #if REPEAT // built in SupportAttachment.Mapped.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            var overridable = "?" + $@"{(EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "")}"
               + (SupportFK < 1 ? "" : withParents ? "Support=" + SupportSupportFK.ToStringUrlParameters(withParents) + "&" : "SupportFK=" + SupportFK.ToString() + "&")
               + $@"{(string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&")}"
               + $@"{(FileSize is null ? "" : "FileSize=" + FileSize.ToString() + "&")}"
               + $@"{(string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&")}"
               + $@"{(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&")}"
            + (!AttachmentType.HasValue ? "" : withParents ? "AttachmentType=" + SupportAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType.ToString() + "&")
               + $@"{(CreatedBy is null ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")}"
               + $@"{(CreatedOn is null ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")}"
               + $@"{(UpdatedBy is null ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")}"
               + $@"{(UpdatedOn is null ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")}"
               + "IsDeleted" + "=" + IsDeleted.ToString() + "&"
               + "SysRowVersion" + "=" + SysRowVersion.ToString() + "&"
               + $@"{(string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")}"
               + "_=_&";
            return overridable;
        }
        public string ToStringUrl()
        {
            return this.ToStringUrlParameters().Replace("?", "").Replace("_=_&", "").Replace("&", "");
        }
        #endif

        /// <summary>
        /// Parent Properties for foreign Keys
        /// </summary>
        #if REPEAT // built in SupportAttachment.Mapped.cs
        [ForeignKey("SupportFK")]
        [InverseProperty("SupportAttachmentSupportFKs")]
        public virtual Support SupportSupportFK
        {
            get
            {
                return this.SupportFK >= 1 ? _SupportSupportFK = _SupportSupportFK is null ? _SupportSupportFK = DTO.Support_X($@"SELECT * FROM tbSupport WHERE EntryID = '{SupportFK.ToString()}'").FirstOrDefault() : _SupportSupportFK : null;
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("SupportAttachmentAttachmentTypes")]
        public virtual SupportAttachmentType SupportAttachmentTypeAttachmentType
        {
            get
            {
                return this.AttachmentType.HasValue ? _SupportAttachmentTypeAttachmentType = _SupportAttachmentTypeAttachmentType is null ? _SupportAttachmentTypeAttachmentType = DTO.SupportAttachmentType_X($@"SELECT * FROM tbSupportAttachmentType WHERE EntryID = '{AttachmentType.ToString()}'").FirstOrDefault() : _SupportAttachmentTypeAttachmentType : null;
            }
        }
        #endif

        #region static

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions={Utils.valNull(search) },@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions={Utils.valNull(search) },@FirstEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions={Utils.valNull(search) },@LastEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions={Utils.valNull(search) },@PreviousEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif

        #if REPEAT // built in SupportAttachment.Mapped.cs
        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions={Utils.valNull(search) },@NextEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endif
        #endregion
    }
}
