using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class MissingVehicleReport_Search
    {
        #region Scalar properties

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _VehicleFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _VehicleFK_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReportedBy_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _ReportedBy_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _MissingDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _MissingDate_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _MissingLocation_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _MissingLocation_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PoliceReportDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PoliceReportDate_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _RecoveryDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _RecoveryDate_2;

        #if REPEAT // built in MissingVehicleReport_Search.Criteria.cs
        private string _SysDataSP = "spMissingVehicleReport";
        #endif

        #endregion
        #region Supporting Members

        #if REPEAT // built in MissingVehicleReport_Search.Criteria.cs
        public string Search()
        {
            return SysDataSP + " '*','" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (!EntryID_1.HasValue ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) +
            (!VehicleFK_1.HasValue ? "" : "," + Utils.valNull(VehicleFK_1.ToString(), true)) +
            (!VehicleFK_2.HasValue ? "" : "," + Utils.valNull(VehicleFK_2.ToString(), true)) +
            (!ReportedBy_1.HasValue ? "" : "," + Utils.valNull(ReportedBy_1.ToString(), true)) +
            (!ReportedBy_2.HasValue ? "" : "," + Utils.valNull(ReportedBy_2.ToString(), true)) +
            (!MissingDate_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(MissingDate_1))) +
            (!MissingDate_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(MissingDate_2))) +
            (!MissingLocation_1.HasValue ? "" : "," + Utils.valNull(MissingLocation_1.ToString(), true)) +
            (!MissingLocation_2.HasValue ? "" : "," + Utils.valNull(MissingLocation_2.ToString(), true)) +
            (!PoliceReportDate_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(PoliceReportDate_1))) +
            (!PoliceReportDate_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(PoliceReportDate_2))) +
            (!RecoveryDate_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(RecoveryDate_1))) +
            (!RecoveryDate_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(RecoveryDate_2)));
        }
        #endif
        #endregion
    }
}
