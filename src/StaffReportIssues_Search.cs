using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class StaffReportIssues_Search
	{
		#if REPEAT // built in StaffReportIssues_Search.Criteria.cs
		private string SysDataSP = "\"EntryID\":" ;
		#endif

		#if REPEAT // built in StaffReportIssues_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? ParentFK_1 { get; set; }
		public int? StaffActivityReportFK_1 { get; set; }
		public int? IssueTypeFK_1 { get; set; }
		public string IssueTopic_1 { get; set; }
		public int? RaisedBy_1 { get; set; }
		public int? CustomerAffectedFK_1 { get; set; }
		public int? ProjectAffectedFK_1 { get; set; }
		public string IssueSummary_1 { get; set; }
		#endif
		public string ResolutionDetails_1 { get; set; }
		#if REPEAT // built in StaffReportIssues_Search.Criteria.cs
		public bool? IsResolved_1 { get; set; }
		public DateTime? DateResolved_1 { get; set; }
		public int? ReportedBy_1 { get; set; }
		public int? BillComplaintsFK_1 { get; set; }
		public int? EnvironmentalNuisanceComplaintFK_1 { get; set; }
		public int? TaxAuditComplaintsFK_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ParentFK_2 { get; set; }
		public int? StaffActivityReportFK_2 { get; set; }
		public int? IssueTypeFK_2 { get; set; }
		public string IssueTopic_2 { get; set; }
		public int? RaisedBy_2 { get; set; }
		public int? CustomerAffectedFK_2 { get; set; }
		public int? ProjectAffectedFK_2 { get; set; }
		public string IssueSummary_2 { get; set; }
		#endif
		public string ResolutionDetails_2 { get; set; }
		#if REPEAT // built in StaffReportIssues_Search.Criteria.cs
		public bool? IsResolved_2 { get; set; }
		public DateTime? DateResolved_2 { get; set; }
		public int? ReportedBy_2 { get; set; }
		public int? BillComplaintsFK_2 { get; set; }
		public int? EnvironmentalNuisanceComplaintFK_2 { get; set; }
		public int? TaxAuditComplaintsFK_2 { get; set; }
		#endif


		//Default constructor
		public StaffReportIssues_Search()
		{
		}



		#if REPEAT // built in StaffReportIssues_Search.Criteria.cs
		public string Search() {
			return  "[Admin].[Sp_SysData] @Data =" + SysDataSP +
                    ", @UserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                    ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
					(!EntryID_1.HasValue ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
					(!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
					(!ParentFK_1.HasValue ? "" : ", @ParentFK_1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
					(!ParentFK_2.HasValue ? "" : ", @ParentFK_2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
					(!StaffActivityReportFK_1.HasValue ? "" : ", @StaffActivityReportFK_1=" + MyCode.Utils.valNull(StaffActivityReportFK_1.ToString(), true)) +
					(!StaffActivityReportFK_2.HasValue ? "" : ", @StaffActivityReportFK_2=" + MyCode.Utils.valNull(StaffActivityReportFK_2.ToString(), true)) +
					(!IssueTypeFK_1.HasValue ? "" : ", @IssueTypeFK_1=" + MyCode.Utils.valNull(IssueTypeFK_1.ToString(), true)) +
					(!IssueTypeFK_2.HasValue ? "" : ", @IssueTypeFK_2=" + MyCode.Utils.valNull(IssueTypeFK_2.ToString(), true)) +
					(IssueTopic_1 == null ? "" : ", @IssueTopic_1=" + MyCode.Utils.valNull(IssueTopic_1, false)) +
					(!RaisedBy_1.HasValue ? "" : ", @RaisedBy_1=" + MyCode.Utils.valNull(RaisedBy_1.ToString(), true)) +
					(!RaisedBy_2.HasValue ? "" : ", @RaisedBy_2=" + MyCode.Utils.valNull(RaisedBy_2.ToString(), true)) +
					(!CustomerAffectedFK_1.HasValue ? "" : ", @CustomerAffectedFK_1=" + MyCode.Utils.valNull(CustomerAffectedFK_1.ToString(), true)) +
					(!CustomerAffectedFK_2.HasValue ? "" : ", @CustomerAffectedFK_2=" + MyCode.Utils.valNull(CustomerAffectedFK_2.ToString(), true)) +
					(!ProjectAffectedFK_1.HasValue ? "" : ", @ProjectAffectedFK_1=" + MyCode.Utils.valNull(ProjectAffectedFK_1.ToString(), true)) +
					(!ProjectAffectedFK_2.HasValue ? "" : ", @ProjectAffectedFK_2=" + MyCode.Utils.valNull(ProjectAffectedFK_2.ToString(), true)) +
					(IssueSummary_1 == null ? "" : ", @IssueSummary_1=" + MyCode.Utils.valNull(IssueSummary_1, false)) +
					(ResolutionDetails_1 == null ? "" : ", @ResolutionDetails_1=" + MyCode.Utils.valNull(ResolutionDetails_1, false)) +
					(!IsResolved_1.HasValue ? "" : ", @IsResolved_1=" + MyCode.Utils.valNull(IsResolved_1.ToString(), true)) +
					(!DateResolved_1.HasValue ? "" : ", @DateResolved_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_1))) +
					(!DateResolved_2.HasValue ? "" : ", @DateResolved_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResolved_2))) +
					(!ReportedBy_1.HasValue ? "" : ", @ReportedBy_1=" + MyCode.Utils.valNull(ReportedBy_1.ToString(), true)) +
					(!ReportedBy_2.HasValue ? "" : ", @ReportedBy_2=" + MyCode.Utils.valNull(ReportedBy_2.ToString(), true)) +
					(!BillComplaintsFK_1.HasValue ? "" : ", @BillComplaintsFK_1=" + MyCode.Utils.valNull(BillComplaintsFK_1.ToString(), true)) +
					(!BillComplaintsFK_2.HasValue ? "" : ", @BillComplaintsFK_2=" + MyCode.Utils.valNull(BillComplaintsFK_2.ToString(), true)) +
					(!EnvironmentalNuisanceComplaintFK_1.HasValue ? "" : ", @EnvironmentalNuisanceComplaintFK_1=" + MyCode.Utils.valNull(EnvironmentalNuisanceComplaintFK_1.ToString(), true)) +
					(!EnvironmentalNuisanceComplaintFK_2.HasValue ? "" : ", @EnvironmentalNuisanceComplaintFK_2=" + MyCode.Utils.valNull(EnvironmentalNuisanceComplaintFK_2.ToString(), true)) +
					(!TaxAuditComplaintsFK_1.HasValue ? "" : ", @TaxAuditComplaintsFK_1=" + MyCode.Utils.valNull(TaxAuditComplaintsFK_1.ToString(), true)) +
					(!TaxAuditComplaintsFK_2.HasValue ? "" : ", @TaxAuditComplaintsFK_2=" + MyCode.Utils.valNull(TaxAuditComplaintsFK_2.ToString(), true));
		}
		#endif
	}
}
