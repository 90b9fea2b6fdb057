/*
 * Models one row of the dbo.tbHolidays table and builds the text the rest of the program sends to
 * the database or puts in URLs. Instance properties wrap private fields, and the ToString family
 * reads them to produce one query-string-like text that the other formats reshape. Static methods
 * return ready-to-run EXEC statements for the procedure held in the shared static SysDataSP,
 * filling the user and session parameters from the current session. Nothing here runs SQL itself,
 * so callers must execute the returned strings.
 */
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Net.Http;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models {
	[System.ComponentModel.DataAnnotations.Schema.Table("tbHolidays", Schema = "dbo")]

	public partial class Holidays {
		/// <summary>
		/// DebuggerBrowsable Never hides each backing field in the debugger, so only the matching
		/// public property is shown.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime _Holiday;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _Notes;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsRecurring;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		/// <summary>
		/// Static, so one value is shared by every Holidays instance and by all the static SP
		/// methods; assigning SysDataSP changes the procedure for every later call in the process.
		/// </summary>
		private static string _SysDataSP = "Services_Holidays";


		/// <summary>
		/// Fixed identifiers that let generic code ask an instance for its model and table names
		/// without reflection.
		/// </summary>
		public String _ModelName { get { return "Holidays"; } }
		public String _TableName { get { return "tbHolidays"; } }
		/// <summary>
		/// Selects every column of dbo.tbHolidays with no filter and ends with a space, so text
		/// appended by a caller, such as a WHERE clause, stays separated from the table name.
		/// </summary>
		public String _SelectSQL { get { return "SELECT [_EntryID],[_Holiday],[_Notes],[_IsRecurring],[_CreatedBy],[_CreatedOn],[_UpdatedBy],[_UpdatedOn],[_IsDeleted],[_SysRowVersion] FROM [dbo].[tbHolidays] "; } }
		#region ToString Methods
		/// <summary>
		/// The first Replace turns the leading "?" into "&amp;" and the second turns every "&amp;"
		/// into "?", so "?EntryID=5&amp;Holiday=…" becomes "?EntryID=5?Holiday=…"; the third
		/// Replace then finds nothing left to remove.
		/// </summary>
		public override string ToString() { return ToStringUrlParameters().Replace("?", "&").Replace("&", "?").Replace("&", ""); }
		/// <summary>
		/// Works on the same parameter string, reshaped by a chain of replacements whose order
		/// matters, because each step acts on the output of the one before.
		/// </summary>
		public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "&").Replace("&", "?").Replace("{&", "{\"").Replace("?", "\": \"").Replace("&", "\", \""); }
		public string ToStringUrlParameters(bool withParents = false) {
			// Starts with "?" and adds "name=value&" pairs, leaving out EntryID when below 1,
			// Notes when null or empty and nullable fields without a value; for example EntryID 0
			// and Notes null give "?Holiday=…&IsRecurring=False&IsDeleted=False&SysRowVersion=0".
			// Values use their default ToString, so the date follows the current culture.
			return "?" + (EntryID >= 1 ? "EntryID=" + EntryID + "&" : "") + "Holiday=" + Holiday
			 + "&" + (string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") + "IsRecurring=" + IsRecurring + "&" + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy + "&") + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn + "&") + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy + "&") + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&SysRowVersion=" + SysRowVersion + "";
		}
		/// <summary>
		/// Strips every "?" and "&amp;", so the pairs run together, for example
		/// "EntryID=5Holiday=…".
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("&", ""); }
		#endregion

		#region SP Methods
		/// <summary>
		/// Builds the paging call: the user id is inserted as returned, the session id goes through
		/// SingleQuotesExceptNull and the search text through valNull, and the page numbers use the
		/// invariant culture so the digits never carry culture-specific formatting.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@pageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
				+ ",@pageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@entryID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@columnId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@columnId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "") {
			return "EXEC " + SysDataSP
				+ " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")
				+ ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))
				+ ",@Search=" + Utils.valNull(search)
				+ ",@columnId=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion

		#region Parents 
		#endregion

		#region Children 
		#endregion

		#region Navigation 
		#endregion

		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// An EntryID below 1 is left out of the string outputs entirely.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public DateTime Holiday { get { return _Holiday; } set { _Holiday = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public bool IsRecurring { get { return _IsRecurring; } set { _IsRecurring = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		/// <summary>
		/// Static property over the shared procedure name; see _SysDataSP.
		/// </summary>
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
