using System;
using System.Collections.Generic;
using System.Threading.Tasks;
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
    #if REPEAT // built in EmployeePreviousWorkHistoryAttachmentType.Mapped.cs
    [Table("tbEmployeePreviousWorkHistoryAttachmentType", Schema = "dbo")]
    #endif
    public partial class EmployeePreviousWorkHistoryAttachmentType 
    {
        #region Properties 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string  _EmployeePreviousWorkHistoryAttachmentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsRequired;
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
        private static string _SysDataSP = "EmployeePreviousWorkHistoryAttachmentType_SysDataSP";
        #if REPEAT // built in EmployeePreviousWorkHistoryAttachmentType.Mapped.cs
        public string _ModelName { get { return "EmployeePreviousWorkHistoryAttachmentType"; } } 
        public string _TableName { get { return "tbEmployeePreviousWorkHistoryAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbEmployeePreviousWorkHistoryAttachmentType "; } }
        #endif
        #endregion

        #region Overrides 
        #if REPEAT // built in EmployeePreviousWorkHistoryAttachmentType.Mapped.cs
        public override string ToString() { return ToStringUrlParameters().Replace("\n", "<br />") .Replace("\r", "") .Replace("&", ""); } 
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\n", "<br />").Replace("\r", "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\\\\\\\"", "\\\""); }
        public string ToStringUrlParameters(bool withParents = false) 
        { return "&" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") + (string.IsNullOrEmpty(EmployeePreviousWorkHistoryAttachmentTypeName) ? "EmployeePreviousWorkHistoryAttachmentTypeName=&" : ("EmployeePreviousWorkHistoryAttachmentTypeName=" + EmployeePreviousWorkHistoryAttachmentTypeName + "&")) + "IsRequired=" + IsRequired + "&" + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + ""; } 
        public string ToStringUrl() { return ToStringUrlParameters().Replace("&", "").Replace("&", ""); }
        #endif
        #endregion

        #region Relations

        #endregion

        #region Children 

        #if REPEAT // built in EmployeePreviousWorkHistoryAttachmentType.Mapped.cs
        public virtual async Task<ICollection<EmployeePreviousWorkHistoryAttachment>> EmployeePreviousWorkHistoryAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await Task.FromResult(DTO.EmployeePreviousWorkHistoryAttachment_X((string.IsNullOrEmpty(sqlFilter) ? "" : "(" + sqlFilter + ") AND ") + "AttachmentType=" + EntryID));
        }
        #endif

        #endregion

        #region DataManipulation 

        #if REPEAT // built in EmployeePreviousWorkHistoryAttachmentType.Mapped.cs
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachmentType' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture.NumberFormat) + ", @pPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowFirst(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachmentType' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID = " + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachmentType' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pID = -" + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachmentType' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pPreviousEquivalentTo = " + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachmentType' , @pUserFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = "+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + ", @pSearch = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @pNextEquivalentTo = " + id.ToString(CultureInfo.InvariantCulture.NumberFormat) + ""; }
        #endif
        #endregion
    }

    #region Filtering 
    public partial class EmployeePreviousWorkHistoryAttachmentType_Search 
    {
        #region Properties 
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int?  _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmployeePreviousWorkHistoryAttachmentTypeName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmployeePreviousWorkHistoryAttachmentTypeName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsRequired_2;
        private string _SysDataSP = "EmployeePreviousWorkHistoryAttachmentType_SysDataSP";
        #endregion

        #region DataManipulation 
        #if REPEAT // built in EmployeePreviousWorkHistoryAttachmentType_Search.cs
        public string Search() 
        { 
return "EXEC " + SysDataSP + " 'EmployeePreviousWorkHistoryAttachmentType' , @pUserFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @pSessionFK = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" + (EntryID_1 == null ? "" : ", @pEntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "") + (EntryID_2 == null ? "" : ", @pEntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "") + (EmployeePreviousWorkHistoryAttachmentTypeName_1 == null ? "" : ", @pEmployeePreviousWorkHistoryAttachmentTypeName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeePreviousWorkHistoryAttachmentTypeName_1) + "") + (IsRequired_1 == null ? "" : ", @pIsRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) + "") + ""; 
        } 
        #endif
        #endregion
    }
    #endregion
}
