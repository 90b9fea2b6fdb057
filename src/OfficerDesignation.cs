/*
 * Maps rows of dbo.tbOfficerDesignation and builds raw SQL command strings that call the stored
 * procedure named in SysDataSP under the addsys schema. Each command passes the session user ID
 * and session ID as @p0 and @p1. The child loaders run these commands themselves. ALL and the Row*
 * builders only return text for a caller to run. SysDataSP is static and is interpolated as it
 * stands, so it must be assigned before those builders are called. The search class builds its
 * filter command the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
	[Table("tbOfficerDesignation", Schema = "dbo")]
	public partial class OfficerDesignation
	{
		#region ===============================================================  COLUMNS

		public string _ModelName => "OfficerDesignation";
		public string _TableName => "tbOfficerDesignation";
		public string _SelectSQL => $"";
		private string _QP = "";
		/// <summary>
		/// The setter turns null into "", so the getter never returns null.
		/// </summary>
		public string ?_QueryParameters { get { return _QP; } set { _QP = value ?? ""; } }

		#endregion =============================================================

		#region ================================================  START-OF-EXTENDED-INTERFACE

		#endregion =================================================


		#region =======================================================  GETTERS & SETTERS

		#endregion ===================================================


		#region ====================================================  STRING-GETTERS

		/// <summary>
		/// Any ~ or ` inside field values becomes a brace, and any | is dropped.
		/// </summary>
		public override string ToString() => ToStringUrlParameters().Replace("~", "{").Replace("`", "}").Replace("|", "");
		/// <summary>
		/// Double and single quotes are swapped through a temporary || marker. For example,
		/// "EntryID":5 becomes 'EntryID':5. Any || already inside a value also comes out as a
		/// single quote.
		/// </summary>
		public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents).Replace("~", "{").Replace("`", "}").Replace("\"", "||").Replace("'", "\"").Replace("||", "'");
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Fields are left out when EntryID is below 1, when the name is null or empty, or when
			// a nullable value has no value. IsDeleted and SysRowVersion are always written, and
			// SysRowVersion closes the object without a trailing comma. For example, ID 5, name
			// CFO, IsDeleted false and row version 7 give
			// {"EntryID":5,"OfficerDesignationName":"CFO","IsDeleted":"False","SysRowVersion":"7"}.
			// Dates use the current culture's format.
			return "{"
				+ (EntryID < 1 ? "" : (@"""EntryID"":" + EntryID + ","))
				+ (string.IsNullOrEmpty(OfficerDesignationName) ? "" : (@"""OfficerDesignationName"":""" + OfficerDesignationName + @""","))
				+ (!CreatedBy.HasValue ? "" : (@"""CreatedBy"":""" + CreatedBy + @""","))
				+ (!CreatedOn.HasValue ? "" : (@"""CreatedOn"":""" + CreatedOn + @""","))
				+ (!UpdatedBy.HasValue ? "" : (@"""UpdatedBy"":""" + UpdatedBy + @""","))
				+ (!UpdatedOn.HasValue ? "" : (@"""UpdatedOn"":""" + UpdatedOn + @""","))
				+ @"""IsDeleted"":""" + IsDeleted + @""","
				+ @"""SysRowVersion"":""" + SysRowVersion + @"""}"
				;
		}
		/// <summary>
		/// The example above becomes
		/// EntryID:5,OfficerDesignationName:CFO,IsDeleted:False,SysRowVersion:7.
		/// </summary>
		public string ToStringUrl() => ToStringUrlParameters().Replace("{", "").Replace("}", "").Replace("\"", "");

		#endregion ===================================================


		#region ================================================  EXTENDED PART OF PARENTS FOR CHILDERN METHODS

		public virtual async Task<ICollection<Models.CorporateOfficers>> CorporateOfficersOfficerDesignationFKs(string sqlFilter = "")
		{
			// sqlFilter is added word for word after the WHERE condition, so it has to continue
			// that clause, for example by starting with AND. EntryID is formatted with the
			// invariant culture so the SQL number is the same under any locale.
			string SQLCommand = $"addsys.spSysData @p0, @p1 {CorporateOfficers.Fields} FROM tbCorporateOfficers where OfficerDesignationFK = {EntryID.ToString(CultureInfo.InvariantCulture)} {sqlFilter}";
			object[] param = new object[] { GetSessionValue(Sessions.UserEntryID), GetSessionValue(Sessions.SessionID) };

			// Each call creates its own context and runs the query on it.
			ErpWebContext db = new ErpWebContext();
			List<CorporateOfficers> list = await db.CorporateOfficers.FromSqlRaw<CorporateOfficers>(SQLCommand, param).ToListAsync();
			return list;
		}

		public virtual async Task<ICollection<Models.MeetingParticipant>> MeetingParticipantDesignationFKs(string sqlFilter = "")
		{
			// This follows the corporate-officers loader, but matches on the DesignationFK column
			// of tbMeetingParticipant.
			string SQLCommand = $"addsys.spSysData @p0, @p1 {MeetingParticipant.Fields} FROM tbMeetingParticipant where DesignationFK = {EntryID.ToString(CultureInfo.InvariantCulture)} {sqlFilter}";
			object[] param = new object[] { GetSessionValue(Sessions.UserEntryID), GetSessionValue(Sessions.SessionID) };

			ErpWebContext db = new ErpWebContext();
			List<MeetingParticipant> list = await db.MeetingParticipant.FromSqlRaw<MeetingParticipant>(SQLCommand, param).ToListAsync();
			return list;
		}
		#endregion ==========================================================


		#region  =========================================== SELECT came from table's StoreProcedures

		/// <summary>
		/// Arguments are written as backtick-quoted name:value pairs. Page number and size use the
		/// invariant culture, and the search text goes through valNull first.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `pageNo`:`{pageNo.ToString(CultureInfo.InvariantCulture)}`, `pageSize`:`{pageSize.ToString(CultureInfo.InvariantCulture)}";
		/// <summary>
		/// Each Row* builder differs only in its key: EntryFirst, EntryLast, EntryPrevious or
		/// EntryNext, with id as the row to move from.
		/// </summary>
		public static string RowFirst(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryFirst`:`{id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowLast(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryLast`:`{id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowPrevious(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryPrevious`:`{id.ToString(CultureInfo.InvariantCulture)}";
		public static string RowNext(int id, string search = "") => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}`, `search`:`{valNull(search)}`, `EntryNext`:`{id.ToString(CultureInfo.InvariantCulture)}";

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// A value below 1 is left out of the string output. The child loaders use this value as
		/// the foreign key they match on.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string OfficerDesignationName { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class OfficerDesignation_Search
	{
		private string _QP = "";

		public OfficerDesignation_Search() { }

		/// <summary>
		/// SysDataSP here is this class's own instance property, not the static one on
		/// OfficerDesignation. The Bind attribute keeps MVC form binding from filling it, so code
		/// must set it. Each non-null criterion adds one pair. The ID criteria go through valNull
		/// with true and the name with false. For example, with only EntryID_1 set to 3, the
		/// command ends with `EntryID_1` followed by valNull's result for "3".
		/// </summary>
		public string Search() => $"addsys.{SysDataSP} @p0, @p1 `userEntryID`:`{GetSessionValue(Sessions.UserEntryID)}`, `userSessionID`:`{GetSessionValue(Sessions.SessionID)}"
			+ (EntryID_1 == null ? "" : ("`, `EntryID_1`:`" + valNull(EntryID_1.ToString(), true))) + (EntryID_2 == null ? "" : ("`, `EntryID_2`:`" + valNull(EntryID_2.ToString(), true)))
			+ (OfficerDesignationName_1 == null ? "" : ("`, `OfficerDesignationName_1`:`" + valNull(OfficerDesignationName_1, false)))
			;
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string OfficerDesignationName_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
