/***********************************************************************************
	NAMESPACE:	ErpWeb.Services.Models
	MODEL:		LeaveSchedule_Search
***********************************************************************************/

namespace ErpWeb.Services.Models
{
	public partial class LeaveSchedule_Search 
	{
		/*== PRIVATE VARIABLE ================================================================*/
		private string _Search = SYSConst.DataSPSpecialSearch;

		#if REPEAT // built in LeaveSchedule_Search.cs
		public LeaveSchedule_Search()
		{}
		#endif

		

		/*=== METHOD: Search ========================================================================*/
		public string Search() {
			return "EXEC " + SysDataSP + " "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+","+ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
						
						(EntryID_1==null				?"" : ",' AND a.EntryID >= "					+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
						(EntryID_2==null				?"" : ",' AND a.EntryID <= "					+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
						(EmployeeFK_1==null				?"" : ",' AND a.EmployeeFK >= "					+ ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
						(EmployeeFK_2==null				?"" : ",' AND a.EmployeeFK <= "					+ ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
						(LeaveTypeFK_1==null			?"" : ",' AND a.LeaveTypeFK >= "				+ ErpWeb.Services.MyCode.Utils.valNull(LeaveTypeFK_1.ToString(), true)) +
						(LeaveTypeFK_2==null			?"" : ",' AND a.LeaveTypeFK <= "				+ ErpWeb.Services.MyCode.Utils.valNull(LeaveTypeFK_2.ToString(), true)) +
						(ScheduledDate_1==null			?"" : ",' AND a.ScheduledDate >= "				+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ScheduledDate_1))) +
						(ScheduledDate_2==null			?"" : ",' AND a.ScheduledDate <= "				+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ScheduledDate_2))) +
						(RelatedYear_1==null			?"" : ",' AND a.RelatedYear >= "				+ ErpWeb.Services.MyCode.Utils.valNull(RelatedYear_1.ToString(), true)) +
						(RelatedYear_2==null			?"" : ",' AND a.RelatedYear <= "				+ ErpWeb.Services.MyCode.Utils.valNull(RelatedYear_2.ToString(), true)) +
						(LeaveDays_1==null				?"" : ",' AND a.LeaveDays >= "					+ ErpWeb.Services.MyCode.Utils.valNull(LeaveDays_1.ToString(), true)) +
						(LeaveDays_2==null				?"" : ",' AND a.LeaveDays <= "					+ ErpWeb.Services.MyCode.Utils.valNull(LeaveDays_2.ToString(), true)) +
						(ProposedReliefStaff_1==null	?"" : ",' AND a.ProposedReliefStaff >= "		+ ErpWeb.Services.MyCode.Utils.valNull(ProposedReliefStaff_1.ToString(), true)) +
						(ProposedReliefStaff_2==null	?"" : ",' AND a.ProposedReliefStaff <= "		+ ErpWeb.Services.MyCode.Utils.valNull(ProposedReliefStaff_2.ToString(), true)) +
						(Notes_1==null					?"" : ",' AND a.Notes LIKE "					+ ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) +
						(IsApprovalComplete_1==null		?"" : ",' AND a.IsApprovalComplete IN "			+ ErpWeb.Services.MyCode.Utils.valNull(IsApprovalComplete_1.ToString(), true))
						;
		}
	}
}
