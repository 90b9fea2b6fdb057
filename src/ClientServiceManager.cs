/*
 * ClientServiceManager maps one row of tbClientServiceManager, which links a manager, a client
 * department and a service menu over a start and optional end date, with audit and row-version
 * columns. Instances serialize themselves into '~'-delimited parameter strings, and ToString,
 * ToStringJson and ToStringUrl post-process those strings. Parent rows are loaded lazily on first
 * access through DTO queries and cached in private fields. Static builders and
 * ClientServiceManager_Search return EXEC text for the procedure named in SysDataSP, stamped with
 * the session's user and session IDs; callers must execute that text themselves.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	#region Model

	/// <summary>
	/// Row model bound to dbo.tbClientServiceManager; the three navigation properties read their
	/// keys from ManagerFK, ClientFK and ServiceMenuFK.
	/// </summary>
	[Table("tbClientServiceManager", Schema = "dbo")]
	public class ClientServiceManager
	{
		public ClientServiceManager() { }

		/// <summary>
		/// Static, so setting SysDataSP changes the procedure name for every instance and every
		/// later ALL/Row* call; the getter is private, so only this class's builders read it.
		/// </summary>
		private static string _SysDataSP = MyCode.Consts.SysDataSP;
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		private UserData _UserDataManagerFK;
		private Department _DepartmentClientFK;
		private ServiceMenu _ServiceMenuServiceMenuFK;

		public string _ModelName { get { return "ClientServiceManager"; } }
		public string _TableName { get { return "tbClientServiceManager"; } }
		/// <summary>
		/// Selects every column with no filter or paging.
		/// </summary>
		public string _SelectSQL { get { return "SELECT tbClientServiceManager.* FROM tbClientServiceManager"; } }

		public override String ToString()
		{
			// Strips the '?' prefix and 'EntryID=' label, turns '&Ref=' into '|', then drops every
			// '~'. As a result, the remaining labelled fields follow one another with no separator
			// between them.
			return (ToStringUrlParameters()).Replace("?", "").Replace("EntryID=", "").Replace("&Ref=", "|").Replace("~", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Replacement order matters: '??' and '--' must become braces before single '?'
			// characters are removed. A nested parent arrives as '???EntryID=...', which becomes
			// '{?EntryID=...' and then '{EntryID=...'. Unlike ToStringUrlParameters, withParents
			// defaults to true here.
			return (ToStringUrlParameters(withParents)).Replace("??", "{").Replace("--", "}").Replace("~~", "").Replace("?", "").Replace("EntryID=", "").Replace("&Ref=", "|").Replace("~", "");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Every field ends in '~'. Keys below 1 are omitted entirely. With withParents set,
			// the parent's own parameter string replaces the key, wrapped in '??' and '--'. When
			// EntryID is below 1, null is concatenated, which leaves a bare 'EntryID='. Null
			// nullable columns print the literal NULL. A null or empty SysRef yields 'SysRef=NULL'
			// with no trailing '~'.
			return "?" +
				  "EntryID=" + (EntryID < 1 ? null : EntryID.ToString() + "~") +
				  (ManagerFK < 1 ? "" : (withParents ? "??" + UserDataManagerFK.ToStringUrlParameters(withParents) + "--" : "ManagerFK=" + ManagerFK.ToString() + "~")) +
				  (ClientFK < 1 ? "" : (withParents ? "??" + DepartmentClientFK.ToStringUrlParameters(withParents) + "--" : "ClientFK=" + ClientFK.ToString() + "~")) +
				  (ServiceMenuFK < 1 ? "" : (withParents ? "??" + ServiceMenuServiceMenuFK.ToStringUrlParameters(withParents) + "--" : "ServiceMenuFK=" + ServiceMenuFK.ToString() + "~")) +
				  "StartDate=" + StartDate.ToString() + "~" +
				  (EndDate == null ? "EndDate=NULL~" : "EndDate=" + EndDate.ToString() + "~") +
				  (CreatedBy == null ? "CreatedBy=NULL~" : "CreatedBy=" + CreatedBy.ToString() + "~") +
				  (CreatedOn == null ? "CreatedOn=NULL~" : "CreatedOn=" + CreatedOn.ToString() + "~") +
				  (UpdatedBy == null ? "UpdatedBy=NULL~" : "UpdatedBy=" + UpdatedBy.ToString() + "~") +
				  (UpdatedOn == null ? "UpdatedOn=NULL~" : "UpdatedOn=" + UpdatedOn.ToString() + "~") +
				  "IsDeleted=" + IsDeleted.ToString() + "~" +
				  "SysRowVersion=" + SysRowVersion.ToString() + "~" +
				  (string.IsNullOrEmpty(SysRef) ? "SysRef=NULL" : "SysRef=" + SysRef + "~") +
				  "";
		}

		public string ToStringUrl()
		{
			// Same as ToString except that '&Ref=' is left intact.
			return (ToStringUrlParameters()).Replace("?", "").Replace("EntryID=", "").Replace("~", "");
		}

		[ForeignKey("ManagerFK")]
		[InverseProperty("ClientServiceManagerManagerFKs")]
		public virtual UserData UserDataManagerFK
		{
			get {
				// A ManagerFK below 1 returns null without querying. Otherwise the first access
				// runs the query and caches the first row. If no row matches, the field stays null
				// and the query runs again on the next access.
				return (ManagerFK < 1 ? null : (_UserDataManagerFK ?? (_UserDataManagerFK = (DTO.UserData_X("SELECT * FROM tbUserData WHERE EntryID =" + ManagerFK.ToString())).FirstOrDefault())));
			}
		}

		[ForeignKey("ClientFK")]
		[InverseProperty("ClientServiceManagerClientFKs")]
		public virtual Department DepartmentClientFK
		{
			get {
				// Same lazy pattern as UserDataManagerFK, keyed on ClientFK against tbDepartment.
				return (ClientFK < 1 ? null : (_DepartmentClientFK ?? (_DepartmentClientFK = (DTO.Department_X("SELECT * FROM tbDepartment WHERE EntryID =" + ClientFK.ToString())).FirstOrDefault())));
			}
		}

		[ForeignKey("ServiceMenuFK")]
		[InverseProperty("ClientServiceManagerServiceMenuFKs")]
		public virtual ServiceMenu ServiceMenuServiceMenuFK
		{
			get {
				// Same lazy pattern, keyed on ServiceMenuFK against tbServiceMenu.
				return (ServiceMenuFK < 1 ? null : (_ServiceMenuServiceMenuFK ?? (_ServiceMenuServiceMenuFK = (DTO.ServiceMenu_X("SELECT * FROM tbServiceMenu WHERE EntryID =" + ServiceMenuFK.ToString())).FirstOrDefault())));
			}
		}

		/// <summary>
		/// All
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Only builds text. The user ID goes in unquoted, the session ID is quoted unless
			// null, and search goes through valNull. Paging numbers use the invariant culture, so
			// pageNo 2 with pageSize 25 always renders as '@pageNo = 2, @pageSize = 25'.
			return "EXEC " + SysDataSP +
				  " @cmd = N'All'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  ", @search = " + Utils.valNull(search) +
				  ", @pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  ", @pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  "";
		}

		/// <summary>
		/// First
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext share one shape and differ only in @cmd;
			// id is the current row that navigation starts from.
			return "EXEC " + SysDataSP +
				  " @cmd = N'RowFirst'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  ", @search = " + Utils.valNull(search) +
				  ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  "";
		}

		/// <summary>
		/// Last
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				  " @cmd = N'RowLast'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  ", @search = " + Utils.valNull(search) +
				  ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  "";
		}

		/// <summary>
		/// Previous
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				  " @cmd = N'RowPrevious'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  ", @search = " + Utils.valNull(search) +
				  ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  "";
		}

		/// <summary>
		/// Next
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP +
				  " @cmd = N'RowNext'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  ", @search = " + Utils.valNull(search) +
				  ", @id = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) +
				  "";
		}

		/// <summary>
		/// Values below 1 count as "no row yet" during serialization.
		/// </summary>
		public int EntryID { get; set; }
		/// <summary>
		/// For all three keys, a value below 1 means no parent: no lookup is made and nothing is
		/// serialized.
		/// </summary>
		public int ManagerFK { get; set; }
		public int ClientFK { get; set; }
		public int ServiceMenuFK { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime? EndDate { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Serialized as a plain number alongside the other fields.
		/// </summary>
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Static, so one value is shared by every instance.
		/// </summary>
		public static string SysData { get; set; }
	}

	#endregion

	#region XXXSearchBO
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ClientServiceManager_Search
	{
		/// <summary>
		/// Filter model whose optional criteria come in pairs suffixed _1 and _2.
		/// </summary>
		public ClientServiceManager_Search() { }

		/// <summary>
		/// Per-instance here, unlike the static field on ClientServiceManager. The Bind exclusion
		/// stops MVC model binding from filling SysDataSP from request data.
		/// </summary>
		private string _SysDataSP = MyCode.Consts.SysDataSP;
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ManagerFK_1 { get; set; }
		public int? ManagerFK_2 { get; set; }
		public int? ClientFK_1 { get; set; }
		public int? ClientFK_2 { get; set; }
		public int? ServiceMenuFK_1 { get; set; }
		public int? ServiceMenuFK_2 { get; set; }
		public DateTime? StartDate_1 { get; set; }
		public DateTime? StartDate_2 { get; set; }
		public DateTime? EndDate_1 { get; set; }
		public DateTime? EndDate_2 { get; set; }

		public string Search()
		{
			// Appends a parameter only when its criterion is non-null, so unset criteria never
			// appear in the EXEC text. Integers pass through valNull with true; dates are
			// formatted by ToDateString first and then passed to valNull without that flag.
			return "EXEC " + SysDataSP +
				  " @cmd = N'SearchClientServiceManager'" +
				  ", @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
				  ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				  (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
				  (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
				  (ManagerFK_1 == null ? "" : ", @ManagerFK_1 = " + Utils.valNull(ManagerFK_1.ToString(), true)) +
				  (ManagerFK_2 == null ? "" : ", @ManagerFK_2 = " + Utils.valNull(ManagerFK_2.ToString(), true)) +
				  (ClientFK_1 == null ? "" : ", @ClientFK_1 = " + Utils.valNull(ClientFK_1.ToString(), true)) +
				  (ClientFK_2 == null ? "" : ", @ClientFK_2 = " + Utils.valNull(ClientFK_2.ToString(), true)) +
				  (ServiceMenuFK_1 == null ? "" : ", @ServiceMenuFK_1 = " + Utils.valNull(ServiceMenuFK_1.ToString(), true)) +
				  (ServiceMenuFK_2 == null ? "" : ", @ServiceMenuFK_2 = " + Utils.valNull(ServiceMenuFK_2.ToString(), true)) +
				  (StartDate_1 == null ? "" : ", @StartDate_1 = " + Utils.valNull(Utils.ToDateString(StartDate_1))) +
				  (StartDate_2 == null ? "" : ", @StartDate_2 = " + Utils.valNull(Utils.ToDateString(StartDate_2))) +
				  (EndDate_1 == null ? "" : ", @EndDate_1 = " + Utils.valNull(Utils.ToDateString(EndDate_1))) +
				  (EndDate_2 == null ? "" : ", @EndDate_2 = " + Utils.valNull(Utils.ToDateString(EndDate_2))) +
				  "";
		}
		/// <summary>
		/// Instance property here, separate from the static SysData on ClientServiceManager.
		/// </summary>
		public string SysData { get; set; }
	}
	#endregion
}
