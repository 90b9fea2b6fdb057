/*
 * Builds the text of an EXEC statement for the stored procedure named by SysDataSP, which defaults
 * to EmployeeAgentList. Search adds the session user and session values, then appends one named
 * parameter for each filter property that is not null. The result depends on which properties are
 * set before the call.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmployeeAgent_Search
	{
		#region Properties
		string _SysDataSP = "EmployeeAgentList";

		/// <summary>
		/// The getter is private, so only Search reads the procedure name. The class-level Bind
		/// exclusion keeps MVC model binding from setting it from a request.
		/// </summary>
		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		#endregion Properties

		#region Methods
		public string Search()
		{
			string sql_search = "";
			sql_search
				= "EXEC " + SysDataSP
				+ " @sysUserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ",@sysSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (EntryID_1 == null ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
				+ (EmployeeFK_1 == null ? "" : ",@EmployeeFK_1=" + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true))
				+ (EmployeeFK_2 == null ? "" : ",@EmployeeFK_2=" + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true))
				+ (AgentFK_1 == null ? "" : ",@AgentFK_1=" + MyCode.Utils.valNull(AgentFK_1.ToString(), true))
				+ (AgentFK_2 == null ? "" : ",@AgentFK_2=" + MyCode.Utils.valNull(AgentFK_2.ToString(), true))
				+ (AgentCount_1 == null ? "" : ",@AgentCount_1=" + MyCode.Utils.valNull(AgentCount_1.ToString(), true))
				+ (AgentCount_2 == null ? "" : ",@AgentCount_2=" + MyCode.Utils.valNull(AgentCount_2.ToString(), true))
			;

            return sql_search;
        }//method
        #endregion Methods

        public int? AgentFK_1 { get; set; }
        public int? AgentFK_2 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AgentCount_1 { get; set; }
        public int? AgentCount_2 { get; set; }
    }//class
}//namespace
