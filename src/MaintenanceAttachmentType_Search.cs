/*
 * Builds the text of an EXEC call to a stored procedure that searches maintenance attachment
 * types. Search() always sends the event 'SELECT-ALL', the session's user and session ID, and each
 * filter property only when it is set. SysDataSP names the procedure; the Bind attribute keeps MVC
 * model binding from filling it.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MaintenanceAttachmentType_Search
    {
        #region Instance

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.Int32> _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _MaintenanceAttachmentTypeName;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.Boolean> _IsRequired;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.Int32> _UpdatedBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _UpdatedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.Boolean> _IsDeleted;
        #endregion
        #region Proxies

		#endregion
		public MaintenanceAttachmentType_Search() { }

        #region SQL Data Fields
        
        private string _SysDataSP = "spddwf163";
        /// <summary>
        /// The getter is private, so only Search reads the procedure name; outside code can only
        /// replace it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #endregion

        #region CRUD

        #region Single Search
        public string Search()
        {
            // A null filter adds nothing, so the procedure keeps its default for that parameter.
            // With only EntryID_1 = 5, the call text ends in ", @EntryID_1=" followed by
            // valNull("5", true). The name filter passes false to valNull and the others pass
            // true.
            return "EXEC " + SysDataSP + " @xEvent='SELECT-ALL', @iUser=" + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", @xSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + "" + (EntryID_1==null?"":", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (MaintenanceAttachmentTypeName_1==null?"": ", @MaintenanceAttachmentTypeName_1=" + Utils.valNull(MaintenanceAttachmentTypeName_1, false)) + (IsRequired_1 == null ? "" : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
        #endregion

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
        public string MaintenanceAttachmentTypeName_1 { get; set; }
    }
}
