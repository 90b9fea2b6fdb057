/*
 * Holds one row of tbStaffIssuesMonitoring along with its table, foreign-key and inverse-property
 * attributes, and turns it into text or SQL. ToStringUrlParameters builds an ampersand-joined
 * key=value list, and ToString, ToStringJson and ToStringUrl reshape that list by plain string
 * replacement. The two navigation getters load a parent row once through the DTO helpers and keep
 * it in a private field. The static ALL and Row* methods only build EXEC text for the procedure
 * named in the static SysDataSP. That property must be set before any of them is called.
 */
namespace ErpWeb.Services.Models
{
    using System.Linq;
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using System.Globalization;
    using ErpWeb.Services.MyCode;

    [Table("tbStaffIssuesMonitoring", Schema = "dbo")]
    public partial class StaffIssuesMonitoring
    {
        /// <summary>
        /// The backing fields are hidden from the debugger, so a watch window shows only the public
        /// properties that wrap them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _StaffReportIssuesFK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _TrackingBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _SysRef;

        private StaffReportIssues _StaffReportIssuesStaffReportIssuesFK;

        private Employee _EmployeeTrackingBy;

        private static string _SelectSQLText = "";

        public string _ModelName => "StaffIssuesMonitoring";

        public string _TableName => "tbStaffIssuesMonitoring";

        public string _SelectSQL => "SELECT * FROM tbStaffIssuesMonitoring LEFT JOIN ..";

        /// <summary>
        /// Example: with EntryID 5, TrackingBy 3, IsDeleted false, SysRowVersion 7 and nothing else
        /// set, &amp;EntryID=5&amp;TrackingBy=3&amp;IsDeleted=False&amp;SysRowVersion=7 becomes
        /// ,EntryID:5,TrackingBy:3,IsDeleted:False,SysRowVersion:7, and the leading comma is kept.
        /// </summary>
        public override string ToString() => ToStringUrlParameters().Replace("&", ",").Replace("=", ":").Replace("\"", "");

        /// <summary>
        /// This defaults to withParents true, so parents are nested as their own parameter text,
        /// single quotes become double quotes and True/False are lowercased; no braces are added
        /// around the result.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("&", ",").Replace("=", ":").Replace("\'", "\"").Replace("True", "true").Replace("False", "false");

        /// <summary>
        /// Keys below 1 and unset nullable values are left out, but IsDeleted and SysRowVersion are
        /// always written, so the result is never empty and always starts with an ampersand. With
        /// withParents true, each foreign-key id is replaced by the parent's own parameter text,
        /// which is loaded through the navigation getters. Dates use the current culture's default
        /// format.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => "" + ((EntryID < 1) ? "" : ("&EntryID=" + EntryID + "")) + "" + ((StaffReportIssuesFK < 1) ? "" : ((!withParents) ? ("&StaffReportIssuesFK=" + StaffReportIssuesFK + "") : ("&StaffReportIssuesStaffReportIssuesFK=" + StaffReportIssuesStaffReportIssuesFK.ToStringUrlParameters(withParents) + ""))) + "" + ((TrackingBy < 1) ? "" : (withParents ? ("&EmployeeTrackingBy=" + EmployeeTrackingBy.ToStringUrlParameters(withParents) + "") : ("&TrackingBy=" + TrackingBy + ""))) + "" + ((!CreatedBy.HasValue) ? "" : ("&CreatedBy=" + CreatedBy + "")) + "" + ((!CreatedOn.HasValue) ? "" : ("&CreatedOn=" + CreatedOn + "")) + "" + ((!UpdatedBy.HasValue) ? "" : ("&UpdatedBy=" + UpdatedBy + "")) + "" + ((!UpdatedOn.HasValue) ? "" : ("&UpdatedOn=" + UpdatedOn + "")) + "&IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "" + ((string.IsNullOrEmpty(SysRef)) ? "" : ("&SysRef=" + SysRef + "")) + "";

        public string ToStringUrl() => ToStringUrlParameters().Replace("picSrc=&", "").Replace("\"", "");

        [ForeignKey("StaffReportIssuesFK")]
        [InverseProperty("StaffIssuesMonitoringStaffReportIssuesFKs")]
        public virtual StaffReportIssues StaffReportIssuesStaffReportIssuesFK
        {
            get
            {
                // A key of 0 or below means there is no parent, so no query is run.
                if (StaffReportIssuesFK > 0)
                {
                    // The first row found is stored and returned on later reads without a new
                    // query, even if StaffReportIssuesFK changes afterwards. When no row matches,
                    // FirstOrDefault gives null, nothing is cached and the next read queries
                    // again.
                    return _StaffReportIssuesStaffReportIssuesFK ?? (_StaffReportIssuesStaffReportIssuesFK = DTO.StaffReportIssues_X("SELECT * FROM tbStaffReportIssues WHERE EntryID=" + StaffReportIssuesFK + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        [ForeignKey("TrackingBy")]
        [InverseProperty("StaffIssuesMonitoringTrackingBys")]
        public virtual Employee EmployeeTrackingBy
        {
            get
            {
                if (TrackingBy > 0)
                {
                    // Same load-once rule: a found employee is kept for this object's lifetime,
                    // and a missing one is looked up again on every read.
                    return _EmployeeTrackingBy ?? (_EmployeeTrackingBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + TrackingBy + "").FirstOrDefault());
                }
                else
                {
                    return null;
                }
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share the prefix built by ALL and differ only
        /// in which named parameter receives id, written with the invariant culture.
        /// </summary>
        public static string RowFirst(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowFirst = " + id.ToString(CultureInfo.InvariantCulture) + "";

        public static string RowLast(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowLast = " + id.ToString(CultureInfo.InvariantCulture) + "";

        public static string RowPrevious(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowPrevious = " + id.ToString(CultureInfo.InvariantCulture) + "";

        public static string RowNext(int id, string search = "") => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'," + Utils.valNull(search) + ",  @RowNext = " + id.ToString(CultureInfo.InvariantCulture) + "";
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Nullable<int> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public int StaffReportIssuesFK { get { return _StaffReportIssuesFK; } set { _StaffReportIssuesFK = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int TrackingBy { get { return _TrackingBy; } set { _TrackingBy = value; } }
        public System.Nullable<int> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }
}
