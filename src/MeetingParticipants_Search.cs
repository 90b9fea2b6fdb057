/*
 * Holds optional search filters for meeting participant records and turns them into the text of a
 * single SQL EXEC statement. Callers set SysDataSP and any of the filter properties, then call
 * Search to get the command string. MVC model binding excludes SysDataSP, so it cannot be filled
 * from request data. Each filter becomes a named parameter only when its value is non-null, and
 * all filters follow the current user's entry id and session id, which are read from the session.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Diagnostics;
namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MeetingParticipants_Search {
		/// <summary>
		/// Backing fields for the filter properties below. Each stays null until it is set, and a
		/// null value means Search leaves that parameter out of the statement.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _MeetingFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _MeetingFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsDeleted_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EmployeeFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CustomerFK_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ParticipantName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool? _IsPresent_1;
		string constr = "fubar0";
		public MeetingParticipants_Search () {}
		/// <summary>
		/// Returns the statement text without running it. SysDataSP should be set first, because
		/// its value is placed directly after EXEC.
		/// </summary>
		public string Search (){
			// Both session values fall back to -1 when absent. For example, if only MeetingFK_1 is
			// set to 5, the text after the session id is just ",@MeetingFK_1 = " plus valNull("5",
			// true). ParticipantName_1 is the only filter passed to valNull with false.
			return "EXEC " + SysDataSP
					+ " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1")
					+ ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1"))
					+ ((EntryID_1 == null) ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(),true))
					+ ((EntryID_2 == null) ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(),true))
					+ ((MeetingFK_1 == null) ? "" : ",@MeetingFK_1 = " + Utils.valNull(MeetingFK_1.ToString(),true))
					+ ((MeetingFK_2 == null) ? "" : ",@MeetingFK_2 = " + Utils.valNull(MeetingFK_2.ToString(),true))
					+ ((EmployeeFK_1 == null) ? "" : ",@EmployeeFK_1 = " + Utils.valNull(EmployeeFK_1.ToString(),true))
					+ ((EmployeeFK_2 == null) ? "" : ",@EmployeeFK_2 = " + Utils.valNull(EmployeeFK_2.ToString(),true))
					+ ((CustomerFK_1 == null) ? "" : ",@CustomerFK_1 = " + Utils.valNull(CustomerFK_1.ToString(),true))
					+ ((CustomerFK_2 == null) ? "" : ",@CustomerFK_2 = " + Utils.valNull(CustomerFK_2.ToString(),true))
					+ ((ParticipantName_1 == null) ? "" : ",@ParticipantName_1 = " + Utils.valNull(ParticipantName_1,false))
					+ ((IsPresent_1 == null) ? "" : ",@IsPresent_1 = " + Utils.valNull(IsPresent_1.ToString(),true))
					;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CustomerFK_1 { get { return _CustomerFK_1; } set { _CustomerFK_1 = value; } }
		public int? CustomerFK_2 { get { return _CustomerFK_2; } set { _CustomerFK_2 = value; } }
		public int? EmployeeFK_1 { get { return _EmployeeFK_1; } set { _EmployeeFK_1 = value; } }
		public int? EmployeeFK_2 { get { return _EmployeeFK_2; } set { _EmployeeFK_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		/// <summary>
		/// Search writes this value through bool.ToString, so a set value reaches valNull as True
		/// or False.
		/// </summary>
		public bool? IsPresent_1 { get { return _IsPresent_1; } set { _IsPresent_1 = value; } }
		public int? MeetingFK_1 { get { return _MeetingFK_1; } set { _MeetingFK_1 = value; } }
		public int? MeetingFK_2 { get { return _MeetingFK_2; } set { _MeetingFK_2 = value; } }
		public string ParticipantName_1 { get { return _ParticipantName_1; } set { _ParticipantName_1 = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
