/*
 * Builds a T-SQL EXEC statement string for an agent-role search procedure, adding the session's
 * user and session IDs plus only the filters that were set.
 */
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
 /// <summary>
 /// Excluding SysDataSP from model binding keeps request data from choosing the procedure name.
 /// </summary>
 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
 public class AgentRole_Search
 {
 	private string _SysDataSP = "SysAppAgentRole_Search2Json";
	public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value;} }
 	//--- Optional Filter Parameters
 		public int? EntryID_1 { get; set; }
 		public string AgentRoleName_1 { get; set; }
 		public int? EntryID_2 { get; set; }
 		public string Search()
	 	{
	 		// An unset filter adds nothing to the call. A name set to an empty string is still
	 		// passed, because only null is skipped.
	 		return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "",
				EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "",
				AgentRoleName_1 == null ? "" : ", @AgentRoleName_1=" + Utils.valNull(AgentRoleName_1, false)
			);
	 	}
 } // end class AgentRole_Search
 
} // end Namespace
