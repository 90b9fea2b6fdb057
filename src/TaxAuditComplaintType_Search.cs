/*
 * Holds optional search filters and builds them into the text of a command that runs a stored
 * procedure, adding the current user ID and session ID read from session values. Null filters are
 * left out, so the procedure gets only the parameters that were set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxAuditComplaintType_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ComplaintTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ComplaintTypeName_2;

		/// <summary>
		/// Default procedure name, which the SysDataSP property can change; the Bind attribute
		/// keeps MVC model binding from setting it.
		/// </summary>
		private string _SysDataSP = "rp.rp_TaxAuditComplaintType_SELECT";
		public TaxAuditComplaintType_Search() { }

		public string Search()
		{
			// With EntryID_1 = 5 and the other filters null, the text holds the EXEC line,
			// @UserID, @SessionID and one @EntryID_1 line. Each added parameter starts with a
			// comma, so any mix of set filters joins correctly.
			return $@"EXEC {SysDataSP}
				@UserID = {Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}
				,@SessionID = {Services.MyCode.Utils.SingleQuotesExceptNull(Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
				+ (!EntryID_1.HasValue ? "" : $@"
				,@EntryID_1 = {Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)}")
				+ (!EntryID_2.HasValue ? "" : $@"
				,@EntryID_2 = {Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)}")
				+ (ComplaintTypeName_1 == null ? "" : $@"
				,@ComplaintTypeName_1 = {Services.MyCode.Utils.valNull(ComplaintTypeName_1, false)}");
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string ComplaintTypeName_1 { get { return _ComplaintTypeName_1; } set { _ComplaintTypeName_1 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
