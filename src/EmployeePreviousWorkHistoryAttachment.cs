using System.Linq;
using System;
using System.Diagnostics;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using System.Globalization;

using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [Table("tbEmployeePreviousWorkHistoryAttachment", Schema = "dbo")]
    public partial class EmployeePreviousWorkHistoryAttachment 
    {
        #region Properties 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int   _EmployeePreviousWorkHistoryFK;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string  _Filename;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?   _FileSize;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string  _MimeType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string  _Notes;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?   _AttachmentType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?   _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?   _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?   _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime?   _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool   _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Int64 _SysRowVersion;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef; 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ExtraInfo;
        private EmployeePreviousWorkHistory _EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK;
        private EmployeePreviousWorkHistoryAttachmentType _EmployeePreviousWorkHistoryAttachmentTypeAttachmentType;
        private static string _SysDataSP = "EmployeePreviousWorkHistoryAttachment_SysDataSP";
        public string _ModelName { get { return "EmployeePreviousWorkHistoryAttachment"; } } 
        public string _TableName { get { return "tbEmployeePreviousWorkHistoryAttachment"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbEmployeePreviousWorkHistoryAttachment "; } }
        #endregion

        #region Overrides 
        public override string ToString() { return ToStringUrlParameters().Replace("\n", "<br />") .Replace("\r", "") .Replace("&", ""); } 
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\n", "<br />").Replace("\r", "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\\\\\\\"", "\\\""); }
        public string ToStringUrlParameters(bool withParents = false) 
        { return "&" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") + (EmployeePreviousWorkHistoryFK < 1 ? "" : (withParents ? "EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK=" + EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK.ToStringUrlParameters(withParents) + "&" : "EmployeePreviousWorkHistoryFK=" + EmployeePreviousWorkHistoryFK + "&")) + (string.IsNullOrEmpty(Filename) ? "" : "Filename=" + Filename + "&") + (FileSize == null ? "" : "FileSize=" + FileSize + "&") + (string.IsNullOrEmpty(MimeType) ? "" : "MimeType=" + MimeType + "&") + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (AttachmentType == null ? "" : (withParents ? "AttachmentTypeAttachmentType=" + EmployeePreviousWorkHistoryAttachmentTypeAttachmentType.ToStringUrlParameters(withParents) + "&" : "AttachmentType=" + AttachmentType + "&")) + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "SysRef=&" : ("SysRef=" + SysRef + "&")) + ""; } 
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&", ""); }
        #endregion

        #region Relations
        [ForeignKey("EmployeePreviousWorkHistoryFK")]
        [InverseProperty("EmployeePreviousWorkHistoryAttachmentEmployeePreviousWorkHistoryFKs")]
        public virtual EmployeePreviousWorkHistory EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK
        {
            get
            {
                return (EmployeePreviousWorkHistoryFK >= 1) ? _EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK ?? (_EmployeePreviousWorkHistoryEmployeePreviousWorkHistoryFK = DTO.EmployeePreviousWorkHistory_X("SELECT * FROM tbEmployeePreviousWorkHistory WHERE EntryID=" + EmployeePreviousWorkHistoryFK).FirstOrDefault()) : null;
            }
        }

        [ForeignKey("AttachmentType")]
        [InverseProperty("EmployeePreviousWorkHistoryAttachmentAttachmentTypes")]
        public virtual EmployeePreviousWorkHistoryAttachmentType EmployeePreviousWorkHistoryAttachmentTypeAttachmentType
        {
            get
            {
                return (AttachmentType != null) ? _EmployeePreviousWorkHistoryAttachmentTypeAttachmentType ?? (_EmployeePreviousWorkHistoryAttachmentTypeAttachmentType = DTO.EmployeePreviousWorkHistoryAttachmentType_X("SELECT * FROM tbEmployeePreviousWorkHistoryAttachmentType WHERE EntryID=" + AttachmentType).FirstOrDefault()) : null;
            }
        }

        #endregion



        #region DataManipulation 

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachment' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture.NumberFormat) + ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowFirst(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachment' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID = " + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachment' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID = -" + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachment' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pPreviousEquivalentTo = " + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachment' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pNextEquivalentTo = " + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        #endregion
        public int? AttachmentType { get { return _AttachmentType; } set { _AttachmentType = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EmployeePreviousWorkHistoryFK { get { return _EmployeePreviousWorkHistoryFK; } set { _EmployeePreviousWorkHistoryFK = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public int? FileSize { get { return _FileSize; } set { _FileSize = value; } }
        public string Filename { get { return _Filename; } set { _Filename = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public string MimeType { get { return _MimeType; } set { _MimeType = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    #region Filtering 
    public partial class EmployeePreviousWorkHistoryAttachment_Search 
    {
        #region Properties 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeePreviousWorkHistoryFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeePreviousWorkHistoryFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Filename_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _FileSize_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MimeType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _AttachmentType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _AttachmentType_2;
        private string _SysDataSP = "EmployeePreviousWorkHistoryAttachment_SysDataSP";
        #endregion

        #region DataManipulation 
        #if REPEAT // built in EmployeePreviousWorkHistoryAttachment_Search.cs
        public string Search() 
        { 
return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachment' , @pUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "" + (EntryID_1 == null ? "" : ", @pEntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") + (EntryID_2 == null ? "" : ", @pEntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") + (EmployeePreviousWorkHistoryFK_1 == null ? "" : ", @pEmployeePreviousWorkHistoryFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeePreviousWorkHistoryFK_1.ToString(), true) + "") + (EmployeePreviousWorkHistoryFK_2 == null ? "" : ", @pEmployeePreviousWorkHistoryFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeePreviousWorkHistoryFK_2.ToString(), true) + "") + (Filename_1 == null ? "" : ", @pFilename_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Filename_1) + "") + (FileSize_1 == null ? "" : ", @pFileSize_1 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_1.ToString(), true) + "") + (FileSize_2 == null ? "" : ", @pFileSize_2 = " + ErpWeb.Services.MyCode.Utils.valNull(FileSize_2.ToString(), true) + "") + (MimeType_1 == null ? "" : ", @pMimeType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MimeType_1) + "") + (Notes_1 == null ? "" : ", @pNotes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) + "") + (AttachmentType_1 == null ? "" : ", @pAttachmentType_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_1.ToString(), true) + "") + (AttachmentType_2 == null ? "" : ", @pAttachmentType_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AttachmentType_2.ToString(), true) + "") + ""; 
        } 
        #endif
        #endregion
    }
    #endregion
}
