using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    #if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
    [Table("tbMaintenanceAttachmentType", Schema = "dbo")]
    #endif
    public partial class MaintenanceAttachmentType
    {
        #region Instance

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _MaintenanceAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Boolean _IsRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.Int32> _CreatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _CreatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.Int32> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Boolean _IsDeleted;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int64 _SysRowVersion;
        #endregion
        #region Proxies

		#endregion

        public MaintenanceAttachmentType() { }

        #region SQL Data Fields

        private static string _SysDataSP = "spddwf163";
        
        #if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
        public string _ModelName { get { return "MaintenanceAttachmentType"; } }
        public string _TableName { get { return "dbo.tbMaintenanceAttachmentType"; } }
        public string _SelectSQL { get { return "SELECT [EntryID], [MaintenanceAttachmentTypeName], [IsRequired], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion] FROM [dbo].[tbMaintenanceAttachmentType]"; } }
        #endif

        #endregion

        #region Variable Panel

        #region Properties

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("?", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
			return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "").Replace("=", ":").Replace("&", ",").Replace("[true]", "true");
        }
        #if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") + (string.IsNullOrEmpty(MaintenanceAttachmentTypeName) ? "" : "MaintenanceAttachmentTypeName=" + MaintenanceAttachmentTypeName + "&") + "IsRequired=" + IsRequired + "&" + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region Models
        /* SELECT : [dbo].[tbMaintenanceAttachment].[MaintenanceAttachmentTypeFK] */
        #if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
        public virtual async Task<ICollection<MaintenanceAttachment>> MaintenanceAttachmentAttachmentTypes(string sqlFilter = "")
        {
            return await MaintenanceAttachment.MaintenanceAttachmentTypeMaintenanceAttachmentTypeFKs(this.EntryID, sqlFilter);
        }
        #endif

        #endregion

        #region CRUD

        #region Static

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @xEvent='SELECT-ALL', @iUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @xSessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID,"null"))+",@xSearch="+Utils.valNull(search)+", @iPageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @iPageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @xEvent='SELECT-ROW-FIRST', @iUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ",@xSearch=" + Utils.valNull(search) + ", @iEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @xEvent='SELECT-ROW-LAST', @iUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ",@xSearch=" + Utils.valNull(search) + ", @iEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @xEvent='SELECT-ROW-PREVIOUS', @iUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ",@xSearch=" + Utils.valNull(search) + ", @iEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @xEvent='SELECT-ROW-NEXT', @iUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + ",@xSearch=" + Utils.valNull(search) + ", @iEntryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        #if REPEAT // built in MaintenanceAttachment_Search-MaintenanceAttachmentType.cs
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        #endregion
        #endregion

        #endregion
    }
}
