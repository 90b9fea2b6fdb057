/*
 * Builds the text of a stored-procedure call that searches class assignment results. Search starts
 * with the procedure name in SysDataSP and the current session's user and session identifiers. It
 * then appends one named argument for each filter property that has a value. The command string is
 * returned to the caller and is not executed here.
 */
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// MVC model binding skips SysDataSP, so posted request data cannot replace the procedure name.
	/// Only code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ClassAssignmentResult_Search
	{
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ClassAssignmentSubmittedFK_1 { get; set; }
		public int? ClassAssignmentSubmittedFK_2 { get; set; }
		public int? StudentFK_1 { get; set; }
		public int? StudentFK_2 { get; set; }
		public int? MarksAwarded_1 { get; set; }
		public int? MarksAwarded_2 { get; set; }

		/// <summary>
		/// This is the procedure Search calls unless SysDataSP is assigned first.
		/// </summary>
		private string sysDataSP = "sp1ClassAssignmentResult";

		public ClassAssignmentResult_Search() { }
	
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
	
		public string Search()
			{
				// Null filters are left out instead of being sent as null, so the procedure
				// applies its own defaults for them. For example, if only StudentFK_1 = 7 is set,
				// the string ends with ", @StudentFK_1=" followed by valNull's rendering of "7".
				return "Exec " + this.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
				(ClassAssignmentSubmittedFK_1 == null ? "" : ", @ClassAssignmentSubmittedFK_1=" + Utils.valNull(ClassAssignmentSubmittedFK_1.ToString(), true)) + 
				(ClassAssignmentSubmittedFK_2 == null ? "" : ", @ClassAssignmentSubmittedFK_2=" + Utils.valNull(ClassAssignmentSubmittedFK_2.ToString(), true)) + 
				(StudentFK_1 == null ? "" : ", @StudentFK_1=" + Utils.valNull(StudentFK_1.ToString(), true)) + 
				(StudentFK_2 == null ? "" : ", @StudentFK_2=" + Utils.valNull(StudentFK_2.ToString(), true)) + 
				(MarksAwarded_1 == null ? "" : ", @MarksAwarded_1=" + Utils.valNull(MarksAwarded_1.ToString(), true)) + 
				(MarksAwarded_2 == null ? "" : ", @MarksAwarded_2=" + Utils.valNull(MarksAwarded_2.ToString(), true));
			}
	}
}
