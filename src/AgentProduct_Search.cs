/*
 * Builds a T-SQL EXEC statement string for a stored procedure from optional agent-product filters.
 * The current session's user entry ID and session ID are always passed, and any filter left null
 * is omitted from the call.
 */
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
 /// <summary>
 /// MVC model binding skips SysDataSP, so request values cannot pick which procedure runs; only
 /// code can set it.
 /// </summary>
 [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
 public class AgentProduct_Search
 {
 	private string _SysDataSP = "SysAppAgentProduct_Search2Json";
	public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value;} }
 	//--- Optional Filter Parameters
 		public int? EntryID_1 { get; set; }
 		public string AgentProductName_1 { get; set; }
 		/// <summary>
 		/// Search formats this with the invariant culture, so 12.5 is written as 12.5 even under a
 		/// culture that writes 12,5.
 		/// </summary>
 		public decimal? CommissionDuePercent_1 { get; set; }
 		public int? EntryID_2 { get; set; }
 		public decimal? CommissionDuePercent_2 { get; set; }
 		public string Search()
	 	{
	 		// Missing session values fall back to "0". Each filter is appended only when set. For
	 		// example, with only EntryID_1 set, the call carries @UserEntryID, @SessionID and
	 		// @EntryID_1.
	 		return string.Concat(
				" EXEC dbo.", SysDataSP,
		 		" @UserEntryID=", Utils.GetSessionValue(Sessions.UserEntryID, "0"),
				", @SessionID=", Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")),
				EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "",
				EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "",
				AgentProductName_1 == null ? "" : ", @AgentProductName_1=" + Utils.valNull(AgentProductName_1, false),
				CommissionDuePercent_1.HasValue ? ", @CommissionDuePercent_1=" + Utils.valNull(CommissionDuePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "",
				CommissionDuePercent_2.HasValue ? ", @CommissionDuePercent_2=" + Utils.valNull(CommissionDuePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : ""
			);
	 	}
 } // end class AgentProduct_Search
 
} // end Namespace
