/*
 * Carries optional integer filters for staff issue monitoring and turns them into one EXEC
 * statement string for the stored procedure named by SysDataSP. The caller sets SysDataSP and any
 * filters, then calls Search. The procedure name goes into the text exactly as given, so it must
 * be set before Search is called. A filter becomes a named parameter only when it has a value, so
 * unset filters are left out of the call.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffIssuesMonitoring_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _StaffReportIssuesFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _StaffReportIssuesFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _TrackingBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<int> _TrackingBy_2;

        private string _SelectSQL = "";

        public StaffIssuesMonitoring_Search()
        {
        }

        public string Search() => " EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" + ((!EntryID_1.HasValue) ? "" : (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))) + ((!StaffReportIssuesFK_1.HasValue) ? "" : (",@StaffReportIssuesFK_1=" + Utils.valNull(StaffReportIssuesFK_1.ToString(), true))) + ((!StaffReportIssuesFK_2.HasValue) ? "" : (",@StaffReportIssuesFK_2=" + Utils.valNull(StaffReportIssuesFK_2.ToString(), true))) + ((!TrackingBy_1.HasValue) ? "" : (",@TrackingBy_1=" + Utils.valNull(TrackingBy_1.ToString(), true))) + ((!TrackingBy_2.HasValue) ? "" : (",@TrackingBy_2=" + Utils.valNull(TrackingBy_2.ToString(), true)));
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public System.Nullable<int> EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// Each numbered property maps to the parameter of the same name with a leading @, and a
        /// null value means that parameter is not sent.
        /// </summary>
        public System.Nullable<int> EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public System.Nullable<int> StaffReportIssuesFK_1 { get { return _StaffReportIssuesFK_1; } set { _StaffReportIssuesFK_1 = value; } }
        public System.Nullable<int> StaffReportIssuesFK_2 { get { return _StaffReportIssuesFK_2; } set { _StaffReportIssuesFK_2 = value; } }
        public System.Nullable<int> TrackingBy_1 { get { return _TrackingBy_1; } set { _TrackingBy_1 = value; } }
        public System.Nullable<int> TrackingBy_2 { get { return _TrackingBy_2; } set { _TrackingBy_2 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
