/*
 * PayrollManager_Search collects optional payroll-manager criteria and turns them into EXEC text
 * for a stored procedure, adding only the criteria that are set. The procedure name defaults to
 * SysData.ERP_MARK_V1 and can be replaced per instance; callers execute the returned string.
 */
using System;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;


namespace ErpWeb.Services.Models
{
	#region XXXSearchBO
	/// <summary>
	/// MVC binding skips SysDataSP, so form or query values cannot redirect the procedure name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PayrollManager_Search
	{
		public PayrollManager_Search() { }

		/// <summary>
		/// Instance-level default drawn from SysData.ERP_MARK_V1 rather than
		/// MyCode.Consts.SysDataSP.
		/// </summary>
		private string _SysDataSP = SysData.ERP_MARK_V1;
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Criteria come in _1/_2 pairs for each key and date column; any left null is omitted from
		/// the command.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? UserDataFK_1 { get; set; }
		public int? UserDataFK_2 { get; set; }
		public int? DepartmentFK_1 { get; set; }
		public int? DepartmentFK_2 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public DateTime? EndDate_2 { get; set; }

		public string Search()
		{
			// Integer criteria use valNull with true, while dates go through ToDateString and then
			// valNull. With only UserDataFK_1 = 7 set, the command ends after '@SessionID = ...'
			// with ', @UserDataFK_1 = ' followed by valNull's rendering of "7".
			return "EXEC " + SysDataSP +
				  " @cmd = N'SearchPayrollManager'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				  (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				  (UserDataFK_1 == null ? "" : ", @UserDataFK_1 = " + Utils.valNull(UserDataFK_1.ToString(), true)) +
				  (UserDataFK_2 == null ? "" : ", @UserDataFK_2 = " + Utils.valNull(UserDataFK_2.ToString(), true)) +
				  (DepartmentFK_1 == null ? "" : ", @DepartmentFK_1 = " + Utils.valNull(DepartmentFK_1.ToString(), true)) +
				  (DepartmentFK_2 == null ? "" : ", @DepartmentFK_2 = " + Utils.valNull(DepartmentFK_2.ToString(), true)) +
				  (StartDate_1 == null ? "" : ", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1))) +
				  (StartDate_2 == null ? "" : ", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2))) +
				  (EndDate_1 == null ? "" : ", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1))) +
				  (EndDate_2 == null ? "" : ", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2))) +
				  "";
		}
	}
	#endregion
}
