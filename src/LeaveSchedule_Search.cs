using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Search for leave schedules; each "_1"/"_2" pair gives two values of one field, and
	/// IsApprovalComplete has only one.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class LeaveSchedule_Search
	{
		#if REPEAT // built in LeaveSchedule_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? EmployeeFK_1 { get; set; }
		public int? EmployeeFK_2 { get; set; }
		public int? LeaveTypeFK_1 { get; set; }
		public int? LeaveTypeFK_2 { get; set; }
		public short? RelatedYear_1 { get; set; }
		public short? RelatedYear_2 { get; set; }
		public byte? LeaveDays_1 { get; set; }
		public byte? LeaveDays_2 { get; set; }
		public int? ProposedReliefStaff_1 { get; set; }
		public int? ProposedReliefStaff_2 { get; set; }
		#endif
		/// <summary>
		/// Nullable, so leaving it null drops the approval filter, while false asks only for
		/// entries not yet approved.
		/// </summary>
		public bool? IsApprovalComplete { get; set; }

		/// <summary>
		/// Instance field, so unlike the model's static one a change here stays with this search
		/// object.
		/// </summary>
		#if REPEAT // built in LeaveSchedule_Search.Criteria.cs
		private string _SysDataSP = "spLeaveSchedule";
		#endif

		public string SysDataSP
		{
			get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public LeaveSchedule_Search()
		{
		}
		

		/// <summary>
		/// Each non-null filter adds "&amp;Name=value" through Utils.valNull with true; null
		/// filters are left out. E.g. LeaveDays_1 = 5 only adds "&amp;LeaveDays_1=5".
		/// </summary>
		#if REPEAT // built in LeaveSchedule_Search.Query.cs
		public string Search()
		{
			return "&DataSP=" + SysDataSP 
			+ "&UserID=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
			+ (this.EntryID_1 == null ? "" : ("&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) ))
			+ (this.EntryID_2 == null ? "" : ("&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) ))
			+ (this.EmployeeFK_1 == null ? "" : ("&EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true) ))
			+ (this.EmployeeFK_2 == null ? "" : ("&EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true) ))
			+ (this.LeaveTypeFK_1 == null ? "" : ("&LeaveTypeFK_1=" + Utils.valNull(LeaveTypeFK_1.ToString(), true) ))
			+ (this.LeaveTypeFK_2 == null ? "" : ("&LeaveTypeFK_2=" + Utils.valNull(LeaveTypeFK_2.ToString(), true) ))
			+ (this.RelatedYear_1 == null ? "" : ("&RelatedYear_1=" + Utils.valNull(RelatedYear_1.ToString(), true) ))
			+ (this.RelatedYear_2 == null ? "" : ("&RelatedYear_2=" + Utils.valNull(RelatedYear_2.ToString(), true) ))
			+ (this.LeaveDays_1 == null ? "" : ("&LeaveDays_1=" + Utils.valNull(LeaveDays_1.ToString(), true) ))
			+ (this.LeaveDays_2 == null ? "" : ("&LeaveDays_2=" + Utils.valNull(LeaveDays_2.ToString(), true) ))
			+ (this.ProposedReliefStaff_1 == null ? "" : ("&ProposedReliefStaff_1=" + Utils.valNull(ProposedReliefStaff_1.ToString(), true) ))
			+ (this.ProposedReliefStaff_2 == null ? "" : ("&ProposedReliefStaff_2=" + Utils.valNull(ProposedReliefStaff_2.ToString(), true) ))
			+ (this.IsApprovalComplete == null ? "" : ("&IsApprovalComplete=" + Utils.valNull(IsApprovalComplete.ToString(), true) ))
			+ "";
		}
		#endif
	}
}
