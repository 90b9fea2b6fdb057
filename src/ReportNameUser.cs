/*
 * Maps rows of the dbo.tbReportNameUser table to objects and builds the SQL text used to read them
 * and their related rows. Column values live in private backing fields behind plain properties,
 * while the two parent properties load their ReportName and Department rows on first read and
 * cache them per instance. ToStringUrlParameters builds one marker-delimited string of name=value
 * pairs, and ToString, ToStringJson and ToStringUrl reshape it by character replacement. The
 * static ALL and Row methods and ReportNameUser_Search.Search return Exec command strings for the
 * procedure named in SysDataSP, each beginning with -3 and the session's user id and session id.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using System.ComponentModel.DataAnnotations.Schema;
using System.Collections;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbReportNameUser", Schema = "dbo")]
	public partial class ReportNameUser
	{
		/// <summary>
		/// Backing fields are hidden from the debugger; the public properties at the end of the
		/// class expose them.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _ReportNameFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _Eid;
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
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _DepartmentFK;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ReportFullPath;
		/// <summary>
		/// Per-instance caches for the parent rows, filled by the parent getters; nothing clears
		/// them, so a parent read before its key is changed stays cached.
		/// </summary>
		private ReportName _ReportNameReportNameFK;
		private Department _DepartmentDepartmentFK;

		public ReportNameUser() {
		}

		public string _ModelName {
			get {
				return "ReportNameUser";
			}
		}
		public string _TableName {
			get {
				return "tbReportNameUser";
			}
		}
		/// <summary>
		/// The column list follows the order of the backing fields.
		/// </summary>
		public string _SelectSQL {
			get {
				return "SELECT [EntryID],[ReportNameFK],[Eid],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[SysRef],[DepartmentFK],[ReportFullPath] FROM [dbo].[tbReportNameUser]";
			}
		}

		/// <summary>
		/// Replaces "?" with "{", "&amp;" with "," and drops "#", so "&amp;EntryID=5#" becomes
		/// ",EntryID=5"; parents are never expanded here.
		/// </summary>
		public override string ToString() {
			return ToStringUrlParameters(false).Replace("?", "{").Replace("&", ",").Replace("#", "");
		}
		/// <summary>
		/// Tracing one segment, "&amp;EntryID=5#" becomes ",EntryID:5\"" once "&amp;", "=" and "#"
		/// are replaced in turn. Because withParents defaults to true, calling this can query the
		/// database for both parents.
		/// </summary>
		public string ToStringJson(bool withParents = true) {
			return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ":").Replace("#", "\"").Replace("null", "null");
		}

		/// <summary>
		/// Set values end with "#", while nulls print as "name=null" with no "#", and IsDeleted
		/// never gets one. An EntryID below 1 starts the string with "?EntryID=" and no value. A
		/// parent segment is left out when its key is missing, and with withParents the parent's
		/// own string is nested in its place.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) {
			return "" +
                (EntryID < 1 ? "?EntryID=" : "&EntryID=" + EntryID.ToString() + "#") +
				(ReportNameFK < 1 ? "" : withParents ? "&ReportNameReportNameFK=" + ReportNameReportNameFK.ToStringUrlParameters(withParents) + "#" : "&ReportNameFK=" + ReportNameFK.ToString() + "#") +
				(Eid.HasValue ? "&Eid=" + Eid.ToString() + "#" : "&Eid=null") +
				(CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.ToString() + "#" : "&CreatedBy=null") +
				(CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.ToString() + "#" : "&CreatedOn=null") +
				(UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.ToString() + "#" : "&UpdatedBy=null") +
				(UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.ToString() + "#" : "&UpdatedOn=null") +
				"&IsDeleted=" + IsDeleted.ToString() +
				"&SysRowVersion=" + SysRowVersion.ToString() + "#" +
				(string.IsNullOrEmpty(SysRef) ? "&SysRef=null" : "&SysRef=" + SysRef + "#") +
				(DepartmentFK == null ? "" : withParents ? "&DepartmentDepartmentFK=" + DepartmentDepartmentFK.ToStringUrlParameters(withParents) + "#" : "&DepartmentFK=" + DepartmentFK.ToString() + "#") +
				(string.IsNullOrEmpty(ReportFullPath) ? "&ReportFullPath=null" : "&ReportFullPath=" + ReportFullPath + "#") +
				"";
		}

		/// <summary>
		/// Drops "?" and "#" but keeps "&amp;", so EntryID 5 with ReportNameFK 2 starts
		/// "&amp;EntryID=5&amp;ReportNameFK=2". Dates go through DateTime.ToString and follow the
		/// current culture.
		/// </summary>
		public string ToStringUrl() {
			return ToStringUrlParameters(false).Replace("?", "").Replace("#", "");
		}




		/// <summary>
		/// Throws when CRUD.IsFilterCondition rejects sqlFilter. EntryID is bound as a parameter,
		/// and a non-empty filter is appended after AND, so an empty filter returns every download
		/// row pointing at this entry.
		/// </summary>
		public virtual async Task<ICollection<ReportDownload>> ReportDownloadReportNameUserFKs(String sqlFilter = "") {
			if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
			return DTO.ReportDownload(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbReportDownload] WHERE ReportNameUserFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + sqlFilter), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
		}



		/// <summary>
		/// A key below 1 returns null without a query. Otherwise the first matching row is cached,
		/// but a missing row leaves the cache null, so each later read queries again.
		/// </summary>
		[InverseProperty("ReportNameUserReportNameFKs")]
		[ForeignKey("ReportNameFK")]
		public virtual ReportName ReportNameReportNameFK {
			get {
				return ReportNameFK < 1 ? null : (_ReportNameReportNameFK ?? (_ReportNameReportNameFK = DTO.ReportName_X("SELECT * FROM tbReportName WHERE EntryID = " + ReportNameFK.ToString()).FirstOrDefault()));
			}
		}

		/// <summary>
		/// Same lazy load as the report parent, but the guard is a null DepartmentFK rather than a
		/// key below 1.
		/// </summary>
		[InverseProperty("ReportNameUserDepartmentFKs")]
		[ForeignKey("DepartmentFK")]
		public virtual Department DepartmentDepartmentFK {
			get {
				return DepartmentFK == null ? null : (_DepartmentDepartmentFK ?? (_DepartmentDepartmentFK = DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID = " + DepartmentFK.ToString()).FirstOrDefault()));
			}
		}

		/// <summary>
		/// Static, so one value is shared by every caller of ALL and the Row methods. Setting it
		/// redirects all later commands. The getter is private, so only this class reads it.
		/// </summary>
		private static string _SysDataSP = "ReportNameUser_X";
		public static string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		/// <summary>
		/// Page numbers use the invariant culture. For example, pageNo 2 and pageSize 25 end the
		/// command with "&lt;search&gt;, 2, 25" after the -3, user id and session id arguments.
		/// </summary>
		public static string ALL(String search = "", int pageNo = 1, int pageSize = 25) {
			return "Exec " + SysDataSP + " -3," + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// The Row methods share one shape: zeros for page number and size, then a mode digit and
		/// the id. The digit is 0 here, 1 in RowLast, 2 in RowPrevious and 3 in RowNext.
		/// </summary>
		public static string RowFirst(int id, String search = "") {
			return "Exec " + SysDataSP + " -3," + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," + Utils.valNull(search) + ", 0, 0, 0, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, String search = "") {
			return "Exec " + SysDataSP + " -3," + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," + Utils.valNull(search) + ", 0, 0, 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, String search = "") {
			return "Exec " + SysDataSP + " -3," + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," + Utils.valNull(search) + ", 0, 0, 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, String search = "") {
			return "Exec " + SysDataSP + " -3," + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "," + Utils.valNull(search) + ", 0, 0, 3, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int? DepartmentFK { get { return _DepartmentFK; } set { _DepartmentFK = value; } }
		public int? Eid { get { return _Eid; } set { _Eid = value; } }
		/// <summary>
		/// ToStringUrlParameters writes a different prefix when EntryID is below 1.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string ReportFullPath { get { return _ReportFullPath; } set { _ReportFullPath = value; } }
		/// <summary>
		/// A value below 1 counts as no parent: the getter returns null and the string output omits
		/// the key.
		/// </summary>
		public int ReportNameFK { get { return _ReportNameFK; } set { _ReportNameFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns read by BusinessLogic.RewardPointRedeemed-ReportNameUser.cs that no file declared.
		public string ReportName { get; set; }
		/// <summary>
		/// These four auto-properties have no backing field and appear neither in _SelectSQL nor in
		/// the string output, so they hold only what is assigned directly.
		/// </summary>
		public string ReportData { get; set; }
		public string ReportDrillDown { get; set; }
		public string HelpLink { get; set; }
	}


	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ReportNameUser_Search
	{
		/// <summary>
		/// Each paired _1 and _2 value is sent to the procedure as two consecutive arguments by
		/// Search.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ReportNameFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _ReportNameFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ReportName_Name;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _Eid_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _Eid_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _DepartmentFK_1;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _DepartmentFK_2;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _ReportFullPath_1;

		/// <summary>
		/// An instance field, unlike the static one on ReportNameUser. The Bind attribute excludes
		/// it from MVC model binding, so request data cannot set it.
		/// </summary>
		private string _SysDataSP = "ReportNameUser_X";
		public string SysDataSP {
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		/// <summary>
		/// Arguments are positional, so their order must match the procedure's parameter list: -3,
		/// user id, session id, then the nine search values. Null numbers are passed to
		/// Utils.valNull as null with isNumeric true.
		/// </summary>
		public string Search() {
			return "Exec " + SysDataSP + " -3," + Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
				"," + Utils.valNull(EntryID_1?.ToString(), isNumeric: true) +
				"," + Utils.valNull(EntryID_2?.ToString(), isNumeric: true) +
				"," + Utils.valNull(ReportNameFK_1?.ToString(), isNumeric: true) +
				"," + Utils.valNull(ReportNameFK_2?.ToString(), isNumeric: true) +
				"," + Utils.valNull(Eid_1?.ToString(), isNumeric: true) +
				"," + Utils.valNull(Eid_2?.ToString(), isNumeric: true) +
				"," + Utils.valNull(DepartmentFK_1?.ToString(), isNumeric: true) +
				"," + Utils.valNull(DepartmentFK_2?.ToString(), isNumeric: true) +
				"," + Utils.valNull(ReportFullPath_1, isNumeric: false) +
				"";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? DepartmentFK_1 { get { return _DepartmentFK_1; } set { _DepartmentFK_1 = value; } }
		public int? DepartmentFK_2 { get { return _DepartmentFK_2; } set { _DepartmentFK_2 = value; } }
		public int? Eid_1 { get { return _Eid_1; } set { _Eid_1 = value; } }
		public int? Eid_2 { get { return _Eid_2; } set { _Eid_2 = value; } }
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string ReportFullPath_1 { get { return _ReportFullPath_1; } set { _ReportFullPath_1 = value; } }
		public int? ReportNameFK_1 { get { return _ReportNameFK_1; } set { _ReportNameFK_1 = value; } }
		public int? ReportNameFK_2 { get { return _ReportNameFK_2; } set { _ReportNameFK_2 = value; } }
	}

}
