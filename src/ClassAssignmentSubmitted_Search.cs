/*
 * Produces the command text for searching submitted class assignments. It follows the same pattern
 * as the result search: the procedure name, the session's user and session ID, and then a named
 * argument for each filter that is not null. The string is returned for the caller to run.
 */
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Net.Http;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from MVC binding means request data cannot choose which procedure runs.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class ClassAssignmentSubmitted_Search
	{
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ClassAssignmentDetailsFK_1 { get; set; }
		public int? ClassAssignmentDetailsFK_2 { get; set; }
		public bool? IsPending_2 { get; set; }
		public int? StudentFK_1 { get; set; }
		public int? StudentFK_2 { get; set; }
		public int? QuestionBankOptionFK_1 { get; set; }
		public int? QuestionBankOptionFK_2 { get; set; }
		public bool? IsPending_1 { get; set; }

		/// <summary>
		/// This is the procedure used by Search unless code sets SysDataSP beforehand.
		/// </summary>
		private string sysDataSP = "sp1ClassAssignmentSubmitted";

		public ClassAssignmentSubmitted_Search() { }
	
		/// <summary>
		/// The getter is private, so outside code can set the procedure name but cannot read it
		/// back.
		/// </summary>
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
	
		public string Search()
			{
				// Session values are read when Search runs, not when the filters are set. The
				// string reflects whichever session is current at that moment.
				return "Exec " + this.SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
				(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
				(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
				(ClassAssignmentDetailsFK_1 == null ? "" : ", @ClassAssignmentDetailsFK_1=" + Utils.valNull(ClassAssignmentDetailsFK_1.ToString(), true)) + 
				(ClassAssignmentDetailsFK_2 == null ? "" : ", @ClassAssignmentDetailsFK_2=" + Utils.valNull(ClassAssignmentDetailsFK_2.ToString(), true)) + 
				(StudentFK_1 == null ? "" : ", @StudentFK_1=" + Utils.valNull(StudentFK_1.ToString(), true)) + 
				(StudentFK_2 == null ? "" : ", @StudentFK_2=" + Utils.valNull(StudentFK_2.ToString(), true)) + 
				(QuestionBankOptionFK_1 == null ? "" : ", @QuestionBankOptionFK_1=" + Utils.valNull(QuestionBankOptionFK_1.ToString(), true)) + 
				(QuestionBankOptionFK_2 == null ? "" : ", @QuestionBankOptionFK_2=" + Utils.valNull(QuestionBankOptionFK_2.ToString(), true)) + 
				(IsPending_1 == null ? "" : ", @IsPending=" + Utils.valNull(IsPending_1.ToString(), true));
			}
	}
}
