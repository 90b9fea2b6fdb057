/*
 * Builds the text of a call to the sp_MeetingMinutes_SearchResults stored procedure, passing the
 * session's user entry and session IDs by position and each set filter as a named parameter.
 * Filters left null are omitted entirely.
 */
using System.Web.UI.WebControls;

namespace ErpWeb.Services.Models {
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class MeetingMinutes_Search {

		private string _SysDataSP = "";

		public string Search() {
			// With only EntryID_1 = 5 set, the text ends with ", @EntryID_1 = " followed by
			// valNull's rendering of "5".
			string t = SysDataSP + "dbo.sp_MeetingMinutes_SearchResults "
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null") + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
			+ (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
			+ (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
			+ (MeetingFK_1.HasValue ? ", @MeetingFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_1.ToString(), true) : "")
			+ (MeetingFK_2.HasValue ? ", @MeetingFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(MeetingFK_2.ToString(), true) : "")
			+ (Minutes_1 != null ? ", @Minutes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Minutes_1, false) : "")
			;
			return t;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? MeetingFK_1 { get; set; }
		public int? MeetingFK_2 { get; set; }
		public string Minutes_1 { get; set; }
		/// <summary>
		/// Model binding excludes this prefix, so only code can set it. It defaults to an empty
		/// string.
		/// </summary>
		public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
	}
}
