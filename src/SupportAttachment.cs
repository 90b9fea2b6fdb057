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
    [Table("tbSupportAttachment", Schema = "dbo")]
    public partial class SupportAttachment
    {
        private static string _BaseSelectSQL = @"SELECT ";

        #region Fields and Properties
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        private int _EntryID;

        public int SupportFK { get { return _SupportFK; } set { _SupportFK = value; } }
        private int _SupportFK;

        public string Filename { get { return _Filename; } set { _Filename = value; } }
        private string _Filename;

        public Int32? FileSize { get { return _FileSize; } set { _FileSize = value; } }
        private Int32? _FileSize;

        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }
        private string _MimeType;

        public string Notes { get { return _Notes; } set { _Notes = value; } }
        private string _Notes;

        public Int32? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }
        private Int32? _AttachmentType;

        public Int32? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        private Int32? _CreatedBy;

        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        private DateTime? _CreatedOn;

        public Int32? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        private Int32? _UpdatedBy;

        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        private DateTime? _UpdatedOn;

        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        private bool _IsDeleted;

        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        private long _SysRowVersion;

        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        private string _SysRef;

        #endregion
        public string _ModelName { get { return "SupportAttachment"; } }
        public string _TableName { get { return "tbSupportAttachment"; } }
        private Support _SupportSupportFK;
        private SupportAttachmentType _SupportAttachmentTypeAttachmentType;
        public string _SelectSQL { get { return "Select SupportAttachment.* FROM (SELECT EntryID,SupportFK,Filename,FileSize,MimeType,AttachmentType,CreatedBy,CreatedOn,UpdatedBy,UpdatedOn,IsDeleted,SysRowVersion,SysRef from  " + _TableName + ")SupportAttachment "; } }

        public override String ToString()
        {
            return this.ToStringUrlParameters(false).Replace("\\", "\\\\").Replace("\"", "?").Replace("&", "");
        }

        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("\\", "\\\\").Replace("\"", "?").Replace(":\"", ":").Replace("\",", ",").Replace("?", "{");
        }

        /// <summary>
        /// conevrts object to parameter string Example:
        /// ?Param1=Value1&Param2=Value2&ParamN=ValueN
        /// </summary>
        /// <param name="withParents"></param>
        /// <returns></returns>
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

        /// <summary>
        /// Parent Properties for foreign Keys
        /// </summary>
        [ForeignKey("SupportFK")]
        [InverseProperty("SupportAttachmentSupportFKs")]
        public virtual Support SupportSupportFK
        {
            get
            {
                return this.SupportFK >= 1 ? _SupportSupportFK = _SupportSupportFK is null ? _SupportSupportFK = DTO.Support_X($@" EntryID = '{SupportFK.ToString()}'")[0] : _SupportSupportFK : null;
            }
        }
        [ForeignKey("AttachmentType")]
        [InverseProperty("SupportAttachmentAttachmentTypes")]
        public virtual SupportAttachmentType SupportAttachmentTypeAttachmentType
        {
            get
            {
                return this.AttachmentType.HasValue ? _SupportAttachmentTypeAttachmentType = _SupportAttachmentTypeAttachmentType is null ? _SupportAttachmentTypeAttachmentType = DTO.SupportAttachmentType_X($@" EntryID = '{AttachmentType.ToString()}'")[0] : _SupportAttachmentTypeAttachmentType : null;
            }
        }

        #region static

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions='{Utils.valNull(search) }',@PageNo={pageNo.ToString(CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowFirst(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions='{Utils.valNull(search) }',@FirstEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowLast(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions='{Utils.valNull(search) }',@LastEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowPrevious(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions='{Utils.valNull(search) }',@PreviousEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }

        public static string RowNext(int id, string search = "")
        {
            return $@"exec {SysDataSP}_SELECT_SupportAttachments @sUserEntryID={Utils.GetSessionValue(Sessions.UserEntryID)},@sSessionID='{Utils.GetSessionValue(Sessions.SessionID)}',@SearchOptions='{Utils.valNull(search) }',@NextEntryID={id.ToString(CultureInfo.InvariantCulture)}";
        }
        #endregion
    }
}
