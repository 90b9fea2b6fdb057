/*
 * Maps one row of the tbMeetingAgenda table onto a class with backing fields and plain properties,
 * and turns that row into text. ToStringUrlParameters is the single serializer, and ToString,
 * ToStringJson and ToStringUrl each reshape its "Name=value&" output with string replacements. Two
 * parent properties fetch the linked Meeting and Noncorporate rows through DTO queries on first
 * read and cache them. The static methods only build EXEC statements for the procedure named by
 * SysDataSP, passing the session user and session id, and the caller must run them.
 */
using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
		[Table("tbMeetingAgenda", Schema = "dbo")]
		public partial class MeetingAgenda
		{
			/// <summary>
			/// The backing fields are hidden from debugger variable views, so only the properties
			/// show up there.
			/// </summary>
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int _EntryID;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int _MeetingFK;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Agenda;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _FollowUpBy;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FollowUpActionRequired;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _FollowUpDeadline;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FollowUpResult;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _CreatedBy;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _CreatedOn;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _UpdatedBy;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private DateTime? _UpdatedOn;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private bool _IsDeleted;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private long _SysRowVersion;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _SysRef;

			/// <summary>
			/// These cache the parent rows. The property setters never clear them, so changing
			/// MeetingFK or FollowUpBy after a parent has been read still returns the earlier
			/// parent.
			/// </summary>
			private Meeting _MyMeetingMeetingFK;
			private Noncorporate _MyNoncorporateFollowUpBy;

			public string _ModelName { get { return "MeetingAgenda"; } }
			public string _TableName { get { return "tbMeetingAgenda"; } }
			/// <summary>
			/// WITH (NOLOCK) lets SQL Server read the table without taking shared locks, so the
			/// rows returned can include uncommitted changes.
			/// </summary>
			public string _SelectSQL { get { return "SELECT * FROM tbMeetingAgenda WITH (NOLOCK)"; } }

			public override string ToString()
			{
				// With EntryID=5, no parents and no SysRef, the parameter string
				// "Model=MeetingAgenda&EntryID=5&IsDeleted=False&SysRowVersion=0&&" becomes
				// "MeetingAgenda =new MeetingAgenda{ EntryID=5,IsDeleted=False,SysRowVersion=0,,".
				return this.ToStringUrlParameters(false).Replace("Model=MeetingAgenda&", "MeetingAgenda =new MeetingAgenda{ ").Replace("&", ",").Replace("&", "");
			}

			public string ToStringJson(bool withParents = true)
			{
				// withParents defaults to true here, so parent rows are loaded and their own text
				// is inlined. Only the MeetingAgenda prefix is rewritten, and every "=" gets
				// spaces around it, including any "=" inside values.
				return this.ToStringUrlParameters(withParents).Replace("Model=MeetingAgenda&", "MeetingAgenda =new MeetingAgenda{ ").Replace("&", ",").Replace("=", " = ").Replace("Prop: ", "Prop: \"").Replace("<BR>", " ,");
			}

			public string ToStringUrlParameters(bool withParents = false)
			{
				// A field is written only when set, meaning an int of 1 or more, a non-null
				// nullable, or a non-empty string. IsDeleted and SysRowVersion are always written.
				// The closing "&" is added even when SysRef is empty, so the string then ends in
				// "&&". With withParents true, a set MeetingFK or FollowUpBy is swapped for the
				// parent's string. If that lookup finds no row, the parent property is null and
				// the call throws NullReferenceException.
				return
					"" +
					"Model=MeetingAgenda&" +
					((EntryID < 1) ? "" : "EntryID=" + EntryID + "&") +
(MeetingFK<1 ? "" : (!withParents? "MeetingFK=" + MeetingFK + "&" : MeetingMeetingFK.ToStringUrlParameters(withParents) + "&")) +
					(string.IsNullOrEmpty(Agenda) ? "" : "Agenda=" + Agenda + "&") +
(FollowUpBy == null ? "" : (!withParents? "FollowUpBy=" + FollowUpBy + "&" : NoncorporateFollowUpBy.ToStringUrlParameters(withParents) + "&")) +
					(string.IsNullOrEmpty(FollowUpActionRequired) ? "" : "FollowUpActionRequired=" + FollowUpActionRequired + "&") +
					((FollowUpDeadline != null) ? "FollowUpDeadline=" + FollowUpDeadline + "&" : "") +
					(string.IsNullOrEmpty(FollowUpResult) ? "" : "FollowUpResult=" + FollowUpResult + "&") +
					((CreatedBy != null) ? "CreatedBy=" + CreatedBy + "&" : "") +
					((CreatedOn != null) ? "CreatedOn=" + CreatedOn + "&" : "") +
					((UpdatedBy != null) ? "UpdatedBy=" + UpdatedBy + "&" : "") +
					((UpdatedOn != null) ? "UpdatedOn=" + UpdatedOn + "&" : "") +
					"" +
					"IsDeleted=" + IsDeleted + "&" +
					"" +
					"SysRowVersion=" + SysRowVersion + "&" +
					((string.IsNullOrEmpty(SysRef)) ? "" : "SysRef=" + SysRef) + "&" +
					"";
			}

			public string ToStringUrl()
			{
				// Every "&" is removed without a separator, so the fields run together, for
				// example "EntryID=5IsDeleted=FalseSysRowVersion=0".
				return this.ToStringUrlParameters(false).Replace("Model=MeetingAgenda&", "").Replace("&", "");
			}


			[InverseProperty("MeetingAgendaMeetingFKs")]
			[ForeignKey("MeetingFK")]
			public virtual Meeting MeetingMeetingFK{
			get{
					// When MeetingFK is below 1 this returns null with no query. When
					// FirstOrDefault finds no row, the cache stays null, so the query runs again
					// on every read.
					return this.MeetingFK < 1 ? null : (_MyMeetingMeetingFK ?? (_MyMeetingMeetingFK = DTO.Meeting_X("SELECT * FROM tbMeeting WHERE EntryID=" + this.MeetingFK).FirstOrDefault()));
					}
			}
			[InverseProperty("MeetingAgendaFollowUpBys")]
			[ForeignKey("FollowUpBy")]
			public virtual Noncorporate NoncorporateFollowUpBy{
			get{
					// The check uses HasValue rather than a range test, so a FollowUpBy of 0 or
					// below still runs the lookup.
					return !this.FollowUpBy.HasValue ? null : (_MyNoncorporateFollowUpBy ?? (_MyNoncorporateFollowUpBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + this.FollowUpBy).FirstOrDefault()));
					}
			}



			/// <summary>
			/// The name is static, so setting SysDataSP changes the procedure used by every later
			/// command built in the process. The setter is public but the getter is private.
			/// </summary>
			private static string _SysDataSP = "API_SYS_Load_Data"; // name of sp
			public static string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }

			public static String ALL(string search = "", int pageNo = 1, int pageSize = 25)
			{
				// The user id is inserted unquoted, while the session id goes through
				// SingleQuotesExceptNull and the search text through valNull. Page numbers use the
				// invariant culture, so pageNo 2 and pageSize 25 always render as "@pageNo = 2,
				// @pageSize = 25".
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAgenda', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@pageNo = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
								"@pageSize = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
							return cmd;
					}
			public static String RowFirst(int id, string search = "")
			{
				// This differs from RowLast only in naming the id @firstEntryID instead of
				// @lastEntryID. The procedure interprets the id.
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAgenda', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@firstEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
							return cmd;
					}
			public static String RowLast(int id, string search = "")
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAgenda', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@lastEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
							return cmd;
					}
			public static String RowPrevious(int id, string search = "")
			{
				// RowPrevious and RowNext pass the current id as @basisEntryID and differ only in
				// the quoted @navigationDirection value, so the same search text must be given to
				// both to stay in one result set.
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAgenda', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@basisEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
								"@navigationDirection = 'Previous'";
							return cmd;
					}
			public static String RowNext(int id, string search = "")
			{
				String cmd =
								"EXEC [" + SysDataSP + "] " +
								"@LoggedIn_UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "," +
								"@LoggedIn_SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) + "," +
								"@ModelName = 'MeetingAgenda', " +
								"@search = " + ErpWeb.Services.MyCode.Utils.valNull(search) + ", " +
								"@basisEntryID = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
								"@navigationDirection = 'Next'";
							return cmd;
					}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string Agenda { get { return _Agenda; } set { _Agenda = value; } }
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// An EntryID below 1 is left out of every serialized form.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string FollowUpActionRequired { get { return _FollowUpActionRequired; } set { _FollowUpActionRequired = value; } }
		public int? FollowUpBy { get { return _FollowUpBy; } set { _FollowUpBy = value; } }
		public DateTime? FollowUpDeadline { get { return _FollowUpDeadline; } set { _FollowUpDeadline = value; } }
		public string FollowUpResult { get { return _FollowUpResult; } set { _FollowUpResult = value; } }
		/// <summary>
		/// IsDeleted is serialized even when false, using bool.ToString, which gives "True" or
		/// "False".
		/// </summary>
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		/// <summary>
		/// A MeetingFK below 1 counts as having no meeting: it is left out of the output, and
		/// MeetingMeetingFK returns null.
		/// </summary>
		public int MeetingFK { get { return _MeetingFK; } set { _MeetingFK = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}
}
