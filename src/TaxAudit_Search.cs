using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    // Search
    public partial class TaxAudit_Search
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CustomerTaxAuthorityFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _CustomerTaxAuthorityFK_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AuditTypeFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AuditTypeFK_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AuditLocationFK_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AuditLocationFK_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PeriodCoveredStart_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PeriodCoveredStart_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PeriodCoveredEnd_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _PeriodCoveredEnd_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AssignedBy_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _AssignedBy_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedStartDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedStartDate_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedReportDate_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ExpectedReportDate_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateAuditStarted_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateAuditStarted_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateAuditEnded_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateAuditEnded_2;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateReportSubmitted_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _DateReportSubmitted_2;
        
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;

        private string ModelName = ErpWeb.Services.MyCode.Utils.sTableTaxAudit;

        public TaxAudit_Search() { }

        #if REPEAT // built in TaxAudit_Search.Criteria.cs
        public string Search()
        {
            return ""
                + "exec " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1.HasValue ? " ,@a1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? " ,@a2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (CustomerTaxAuthorityFK_1.HasValue ? " ,@a3=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true) : "")
                + (CustomerTaxAuthorityFK_2.HasValue ? " ,@a4=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true) : "")
                + (AuditTypeFK_1.HasValue ? " ,@a5=" + ErpWeb.Services.MyCode.Utils.valNull(AuditTypeFK_1.ToString(), true) : "")
                + (AuditTypeFK_2.HasValue ? " ,@a6=" + ErpWeb.Services.MyCode.Utils.valNull(AuditTypeFK_2.ToString(), true) : "")
                + (AuditLocationFK_1.HasValue ? " ,@a7=" + ErpWeb.Services.MyCode.Utils.valNull(AuditLocationFK_1.ToString(), true) : "")
                + (AuditLocationFK_2.HasValue ? " ,@a8=" + ErpWeb.Services.MyCode.Utils.valNull(AuditLocationFK_2.ToString(), true) : "")
                + (PeriodCoveredStart_1.HasValue ? " ,@a9=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_1)) : "")
                + (PeriodCoveredStart_2.HasValue ? " ,@a10=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_2)) : "")
                + (PeriodCoveredEnd_1.HasValue ? " ,@a11=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_1)) : "")
                + (PeriodCoveredEnd_2.HasValue ? " ,@a12=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_2)) : "")
                + (AssignedBy_1.HasValue ? " ,@a13=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedBy_1.ToString(), true) : "")
                + (AssignedBy_2.HasValue ? " ,@a14=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedBy_2.ToString(), true) : "")
                + (ExpectedStartDate_1.HasValue ? " ,@a15=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedStartDate_1)) : "")
                + (ExpectedStartDate_2.HasValue ? " ,@a16=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedStartDate_2)) : "")
                + (ExpectedReportDate_1.HasValue ? " ,@a17=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedReportDate_1)) : "")
                + (ExpectedReportDate_2.HasValue ? " ,@a18=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExpectedReportDate_2)) : "")
                + (DateAuditStarted_1.HasValue ? " ,@a19=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAuditStarted_1)) : "")
                + (DateAuditStarted_2.HasValue ? " ,@a20=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAuditStarted_2)) : "")
                + (DateAuditEnded_1.HasValue ? " ,@a21=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAuditEnded_1)) : "")
                + (DateAuditEnded_2.HasValue ? " ,@a22=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAuditEnded_2)) : "")
                + (DateReportSubmitted_1.HasValue ? " ,@a23=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateReportSubmitted_1)) : "")
                + (DateReportSubmitted_2.HasValue ? " ,@a24=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateReportSubmitted_2)) : "")
                + (Notes_1 == null ? "" : " ,@a25=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
                ;
        }
        #endif
    }
}// ErpWeb.Services.Models.TaxAudit_Search
