using ErpWeb.Services.MyCode;
using System;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    public partial class FinancialAudit_Search
    {
        #region Fields
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _AuditTypeFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _PeriodCoveredStart_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _PeriodCoveredEnd_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAuditStarted_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAuditEnded_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateReportSubmitted_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _AuditTypeFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _PeriodCoveredStart_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _PeriodCoveredEnd_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAuditStarted_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateAuditEnded_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DateReportSubmitted_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        #endregion
        
        public FinancialAudit_Search() { }
        private string _SysDataSP = "up_SysData";
        #if REPEAT // built in FinancialAudit_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search() { return "exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")) + (EntryID_1 != null ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "" : "") + (EntryID_2 != null ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "" : "") + (AuditTypeFK_1 != null ? ", @AuditTypeFK_1=" + Utils.valNull(AuditTypeFK_1.ToString(), true) + "" : "") + (AuditTypeFK_2 != null ? ", @AuditTypeFK_2=" + Utils.valNull(AuditTypeFK_2.ToString(), true) + "" : "") + (PeriodCoveredStart_1 != null ? ", @PeriodCoveredStart_1=" + Utils.valNull(Utils.ToDateString(PeriodCoveredStart_1)) + "" : "") + (PeriodCoveredStart_2 != null ? ", @PeriodCoveredStart_2=" + Utils.valNull(Utils.ToDateString(PeriodCoveredStart_2)) + "" : "") + (PeriodCoveredEnd_1 != null ? ", @PeriodCoveredEnd_1=" + Utils.valNull(Utils.ToDateString(PeriodCoveredEnd_1)) + "" : "") + (PeriodCoveredEnd_2 != null ? ", @PeriodCoveredEnd_2=" + Utils.valNull(Utils.ToDateString(PeriodCoveredEnd_2)) + "" : "") + (DateAuditStarted_1 != null ? ", @DateAuditStarted_1=" + Utils.valNull(Utils.ToDateString(DateAuditStarted_1)) + "" : "") + (DateAuditStarted_2 != null ? ", @DateAuditStarted_2=" + Utils.valNull(Utils.ToDateString(DateAuditStarted_2)) + "" : "") + (DateAuditEnded_1 != null ? ", @DateAuditEnded_1=" + Utils.valNull(Utils.ToDateString(DateAuditEnded_1)) + "" : "") + (DateAuditEnded_2 != null ? ", @DateAuditEnded_2=" + Utils.valNull(Utils.ToDateString(DateAuditEnded_2)) + "" : "") + (DateReportSubmitted_1 != null ? ", @DateReportSubmitted_1=" + Utils.valNull(Utils.ToDateString(DateReportSubmitted_1)) + "" : "") + (DateReportSubmitted_2 != null ? ", @DateReportSubmitted_2=" + Utils.valNull(Utils.ToDateString(DateReportSubmitted_2)) + "" : "") + (Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1) + "" : "") + ""; }
        #endif
    }
}
