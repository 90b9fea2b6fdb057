/*
 * Maps one row of the maintenance progress table and builds the SQL text used to read it. Instance
 * properties hold the columns. Four read-only reference properties fetch the related maintenance,
 * action and two courier agents on first access through DTO readers, then cache them in private
 * fields. The ToString family flattens the columns into query-string, plain or JSON-like text, and
 * can nest each parent's own text. Static methods return EXEC statements for paging and record
 * navigation against one shared procedure name; none of them runs the SQL.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Linq.Expressions;
using ErpWeb.Services.MyCode;
using System.Globalization;

namespace ErpWeb.Services.Models
{
    [Table("tbMaintenanceProgress", Schema = "dbo")]
    public partial class MaintenanceProgress
    {
        #region Instance

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Int32 _EntryID;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _MaintenanceFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Int32 _MaintenanceActionFK;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.DateTime _ActionOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _Notes;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.Int32> _ActionBy;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.DateTime> _CompletedOn;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Nullable<System.Int32> _CompletedBy;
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
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.String _SysRef;
        /// <summary>
        /// These fields cache the reference properties. Each is filled on the first lookup that
        /// finds a row and is then reused, so reading the same parent twice costs one query.
        /// </summary>
        private Maintenance _Maintenance;
        private MaintenanceAction _MaintenanceAction;
        /// <summary>
        /// ActionBy and CompletedBy both point at courier agents, so each keeps its own cache.
        /// </summary>
        private CourierAgent _CourierAgentActionBy;
        private CourierAgent _CourierAgentCompletedBy;
        #endregion
        #region Proxies

		#endregion

        public MaintenanceProgress() { }

        #region SQL Data Fields

        /// <summary>
        /// This field is static, so every instance and every static query builder shares one
        /// procedure name. Changing it through SysDataSP retargets them all.
        /// </summary>
        private static string _SysDataSP = "spddwf150";
        
        public string _ModelName { get { return "MaintenanceProgress"; } }
        public string _TableName { get { return "dbo.tbMaintenanceProgress"; } }
        /// <summary>
        /// Names every mapped column explicitly, matching the backing fields above.
        /// </summary>
        public string _SelectSQL { get { return "SELECT [EntryID], [MaintenanceFK], [MaintenanceActionFK], [ActionOn], [Notes], [ActionBy], [CompletedOn], [CompletedBy], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[tbMaintenanceProgress]"; } }

        #endregion

        #region Variable Panel

        #region Properties

        public override string ToString()
        {
            // Starts from the form without parents, escapes double quotes, then drops the ? prefix
            // and every & separator, so the pairs run together. For example, EntryID 7 and
            // MaintenanceFK 3 give "EntryID=7MaintenanceFK=3...".
            return ToStringUrlParameters().Replace("\"", "\\\"").Replace("?", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
			// Nests parents by default, unlike ToStringUrlParameters. Each = becomes : and each &
			// becomes , so "EntryID=7&IsDeleted=False&" turns into "EntryID:7,IsDeleted:False,".
			// Any "[true]" token is rewritten as true.
			return ToStringUrlParameters(withParents).Replace("\"", "\\\"").Replace("?", "").Replace("=", ":").Replace("&", ",").Replace("[true]", "true");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Builds ?name=value& pairs in column order. Integer keys below 1, null nullables and
            // empty strings are skipped, while ActionOn, IsDeleted and SysRowVersion are always
            // written. With withParents true, each set foreign key is replaced by its parent's own
            // ToStringUrlParameters output plus a comma; this triggers the lazy lookups and
            // recurses into their parents. Example without parents: EntryID 7, MaintenanceFK 3,
            // MaintenanceActionFK 0 and the rest null gives
            // "?EntryID=7&MaintenanceFK=3&ActionOn=...&IsDeleted=False&SysRowVersion=0&&".
            return "?" + (EntryID < 1 ? "" : "EntryID=" + EntryID + "&") + (MaintenanceFK < 1 ? "" : (withParents ? ("MaintenanceFK=" + MaintenanceMaintenanceFK.ToStringUrlParameters(withParents) + ",") : "MaintenanceFK=" + MaintenanceFK + "&"))+ (MaintenanceActionFK < 1 ? "" : (withParents ? ("MaintenanceActionFK=" + MaintenanceActionMaintenanceActionFK.ToStringUrlParameters(withParents) + ",") : "MaintenanceActionFK=" + MaintenanceActionFK + "&"))+ "ActionOn=" + ActionOn + "&" + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + (ActionBy == null ? "" : (withParents ? ("ActionBy=" + CourierAgentActionBy.ToStringUrlParameters(withParents) + ",") : "ActionBy=" + ActionBy + "&")) + (CompletedOn == null ? "" : "CompletedOn=" + CompletedOn + "&") + (CompletedBy == null ? "" : (withParents ? ("CompletedBy=" + CourierAgentCompletedBy.ToStringUrlParameters(withParents) + ",") : "CompletedBy=" + CompletedBy + "&")) + (CreatedBy == null ? "" : "CreatedBy=" + CreatedBy + "&") + (CreatedOn == null ? "" : "CreatedOn=" + CreatedOn + "&") + (UpdatedBy == null ? "" : "UpdatedBy=" + UpdatedBy + "&") + (UpdatedOn == null ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&") + "&";
        }
        public string ToStringUrl()
        {
            // Same as ToString, but without the quote escaping.
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endregion

        #region Refferals

        /* SELECT : [dbo].[tbMaintenance].[EntryID] */
        [ForeignKey("MaintenanceFK")]
		[InverseProperty("MaintenanceProgressMaintenanceFKs")]
		public virtual Maintenance MaintenanceMaintenanceFK
        {
            get
            {
                // A key below 1 means there is no parent, so no query runs and null is returned.
                if (MaintenanceFK >= 1)
                {
                    // FirstOrDefault yields null when no row matches; the cache then stays null,
                    // so the next read queries again.
                    return _Maintenance ?? (_Maintenance = DTO.Maintenance_X("SELECT * FROM tbMaintenance WHERE EntryID=" + MaintenanceFK.ToString()).FirstOrDefault());
                }else {
                    return null;
                }
            }
        }
        /* SELECT : [dbo].[tbMaintenanceAction].[EntryID] */
        [ForeignKey("MaintenanceActionFK")]
		[InverseProperty("MaintenanceProgressMaintenanceActionFKs")]
		public virtual MaintenanceAction MaintenanceActionMaintenanceActionFK
        {
            get
            {
                // Same rule as the maintenance reference: a key below 1 returns null without a
                // query.
                if (MaintenanceActionFK >= 1)
                {
                    return _MaintenanceAction ?? (_MaintenanceAction = DTO.MaintenanceAction_X("SELECT * FROM tbMaintenanceAction WHERE EntryID=" + MaintenanceActionFK.ToString()).FirstOrDefault());
                }else {
                    return null;
                }
            }
        }
        /* SELECT : [dbo].[tbCourierAgent].[UserFK] */
        [ForeignKey("ActionBy")]
		[InverseProperty("MaintenanceProgressActionBys")]
		public virtual CourierAgent CourierAgentActionBy
        {
            get
            {
                // Only null skips the lookup here; any value, including 0 or a negative number, is
                // queried.
                if (ActionBy.HasValue)
                {
                    // Matches ActionBy against the EntryID column of tbCourierAgent and caches the
                    // first row found.
                    return _CourierAgentActionBy ?? (_CourierAgentActionBy = DTO.CourierAgent_X("SELECT * FROM tbCourierAgent WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault());
                }else {
                    return null;
                }
            }
        }
        /* SELECT : [dbo].[tbCourierAgent].[UserFK] */
        [ForeignKey("CompletedBy")]
		[InverseProperty("MaintenanceProgressCompletedBys")]
		public virtual CourierAgent CourierAgentCompletedBy
        {
            get
            {
                // Same null-only check as ActionBy.
                if (CompletedBy.HasValue)
                {
                    // This property uses its own cache, so an agent who is both actor and
                    // completer is fetched twice, once per property.
                    return _CourierAgentCompletedBy ?? (_CourierAgentCompletedBy = DTO.CourierAgent_X("SELECT * FROM tbCourierAgent WHERE EntryID=" + CompletedBy.ToString()).FirstOrDefault());
                }else {
                    return null;
                }
            }
        }
        #endregion

        #region CRUD

        #region Static

        /// <summary>
        /// Returns a paging query. pageNo and pageSize are formatted with the invariant culture so
        /// their text does not depend on the thread culture, and search is passed through
        /// Utils.valNull. The user and session IDs are read from the session, with "null" given as
        /// the fallback value.
        /// </summary>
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

        /// <summary>
        /// The setter is public and the getter private, so outside code can retarget every query
        /// builder in this class, but only the class itself reads the name.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endregion
        #endregion

        #endregion
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Nullable<System.Int32> ActionBy { get { return _ActionBy; } set { _ActionBy = value; } }
        /// <summary>
        /// ActionOn is non-nullable, so it is always written to the text forms, even on a new
        /// object where it holds DateTime.MinValue.
        /// </summary>
        public System.DateTime ActionOn { get { return _ActionOn; } set { _ActionOn = value; } }
        public System.Nullable<System.Int32> CompletedBy { get { return _CompletedBy; } set { _CompletedBy = value; } }
        public System.Nullable<System.DateTime> CompletedOn { get { return _CompletedOn; } set { _CompletedOn = value; } }
        public System.Nullable<System.Int32> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// Zero, the default for a new object, counts as no entry and is left out of the text
        /// forms.
        /// </summary>
        public System.Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public System.Boolean IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        /// <summary>
        /// Values below 1 make MaintenanceActionMaintenanceActionFK return null and drop the key
        /// from the text forms.
        /// </summary>
        public System.Int32 MaintenanceActionFK { get { return _MaintenanceActionFK; } set { _MaintenanceActionFK = value; } }
        /// <summary>
        /// Values below 1 make MaintenanceMaintenanceFK return null and drop the key from the text
        /// forms.
        /// </summary>
        public System.Int32 MaintenanceFK { get { return _MaintenanceFK; } set { _MaintenanceFK = value; } }
        public System.String Notes { get { return _Notes; } set { _Notes = value; } }
        public System.String SysRef { get { return _SysRef; } set { _SysRef = value; } }
        /// <summary>
        /// Always written to the text forms; it is 0 on a new object.
        /// </summary>
        public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public System.Nullable<System.Int32> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
