namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;

    public partial class TaxAuditTeamStaff_Search
    {
        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public string Search()
        {
            return $"{"/*<2>*/EXEC "}{SysDataSP}{"TaxAuditTeamStaff_X @UserEntryID="}{Utils.GetSessionValue(Sessions.UserEntryID, "0")}{",@UserUserID="}{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))}{(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))}{(!TaxAuditFK_1.HasValue ? "" : ",@TaxAuditFK_1=" + Utils.valNull(TaxAuditFK_1.ToString(), true))}{(!TaxAuditFK_2.HasValue ? "" : ",@TaxAuditFK_2=" + Utils.valNull(TaxAuditFK_2.ToString(), true))}{(!EmployeeFK_1.HasValue ? "" : ",@EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true))}{(!EmployeeFK_2.HasValue ? "" : ",@EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true))}{(!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))}{(!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))}{(!DateEnded_1.HasValue ? "" : ",@DateEnded_1=" + Utils.valNull(Utils.ToDateString(DateEnded_1)))}{(!DateEnded_2.HasValue ? "" : ",@DateEnded_2=" + Utils.valNull(Utils.ToDateString(DateEnded_2)))}{(!IsTeamLeader_1.HasValue ? "" : ",@IsTeamLeader_1=" + Utils.valNull(IsTeamLeader_1.ToString(), true))}";
        }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public DateTime? DateEnded_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public DateTime? DateEnded_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public DateTime? DateStarted_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public DateTime? DateStarted_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public int? EmployeeFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public int? EmployeeFK_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public bool? IsTeamLeader_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public bool? IsTeamLeader_2 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public int? TaxAuditFK_1 { get; set; }
        #endif

        #if REPEAT // built in TaxAuditTeamStaff_Search.Criteria.cs
        public int? TaxAuditFK_2 { get; set; }
        #endif
    }
}
