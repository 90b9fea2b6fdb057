/*
 * Maps rows of dbo.tbPgLinks, each tying a PgSelf row to a PgActions row, and builds the SQL text
 * used to read them. ToString, ToStringUrl and ToStringJson all start from ToStringUrlParameters,
 * which emits "&Name=value" pairs, and then reshape that string with replacements. Parent rows are
 * loaded lazily through DTO on first access and kept in private fields. The list and
 * row-navigation methods, and PgLinks_Search.Search, return EXEC strings for the procedure named
 * by SysDataSP, passing the session's user and session IDs, with a negative @Mode choosing the
 * operation.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbPgLinks", Schema = "dbo")]
	public class PgLinks
	{
		public int EntryID { get; set; }
		public int PgSelfFK { get; set; }
		public int PgActionsFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <summary>
		/// Filled on the first read of the matching navigation property and returned on later
		/// reads, so each parent is queried at most once per instance while it is found.
		/// </summary>
		private PgSelf _PgSelfPgSelfFK;
		private PgActions _PgActionsPgActionsFK;

		public string _ModelName { get { return "PgLinks"; } }
		public string _TableName { get { return "tbPgLinks"; } }
		/// <summary>
		/// The link table is aliased [tPay], so any WHERE text appended to this query, as in
		/// PgLinksPgSelfFKs, must use that alias. The LEFT JOINs keep link rows whose parent rows
		/// are missing.
		/// </summary>
		public string _SelectSQL { get {  return "SELECT [tPay].*,[tSelf].*,[TableAction].*	FROM dbo.tbPgLinks [tPay] 		LEFT JOIN dbo.tbPgSelf [tSelf] ON [tPay].PgSelfFK=[tSelf].EntryID		LEFT JOIN dbo.tbPgActions [TableAction] ON [tPay].PgActionsFK=[TableAction].EntryID"; } }


		public override string ToString()
		{
			// Removing every "&" runs the pairs together: EntryID=5, PgSelfFK=2, PgActionsFK=3,
			// IsDeleted false and SysRowVersion 7 give
			// "EntryID=5PgSelfFK=2PgActionsFK=3IsDeleted=FalseSysRowVersion=7". Any "&" inside
			// SysRef is removed as well.
			return ToStringUrlParameters(false).Replace("&PgSelfFK=0", "").Replace("&PgActionsFK=0", "").Replace("&","");
		}

		public string ToStringJson(Boolean withParents = true)
		{
			// The parent markers become quoted keys, and every remaining "&" becomes "},{".
			// Because Replace acts on the whole string, this includes the separators inside the
			// nested parent strings.
			return ToStringUrlParameters(withParents).Replace("&PgSelfFK=0", "").Replace("&PgActionsFK=0", "").Replace("&PgSelfPgSelfFK=", "\"PgSelfPgSelfFK\":").Replace("&PgActionsPgActionsFK=", ",\"PgActionsPgActionsFK\":").Replace("&","},{");
		}

		/// <summary>
		/// Url or form parameters
		/// </summary>
		/// <param name="withParents"></param>
		public string ToStringUrlParameters(Boolean withParents = false)
		{
			// EntryID and both FKs are left out when below 1, the audit fields when null, and
			// SysRef when null or empty. IsDeleted and SysRowVersion are always written. With
			// withParents, reading the navigation property can query the database, and the
			// parent's own parameters followed by "}" replace the FK value. Dates go through
			// ToString, so their format follows the current culture.
			return ""
						 + ""
						 + (EntryID < 1 ? "" : "&EntryID=" + EntryID.ToString() + "")
						 + (PgSelfFK < 1 ? "" : withParents ? "&PgSelfPgSelfFK=" + PgSelfPgSelfFK.ToStringUrlParameters(withParents) + "}" : "&PgSelfFK=" + PgSelfFK.ToString() + "" )
						 + (PgActionsFK < 1 ? "" : withParents ? "&PgActionsPgActionsFK=" + PgActionsPgActionsFK.ToStringUrlParameters(withParents) + "}" : "&PgActionsFK=" + PgActionsFK.ToString() + "" )
						 + (CreatedBy == null ? "" : "&CreatedBy=" + CreatedBy.ToString() + "" )
						 + (CreatedOn == null ? "" : "&CreatedOn=" + CreatedOn.ToString() + "" )
						 + (UpdatedBy == null ? "" : "&UpdatedBy=" + UpdatedBy.ToString() + "" )
						 + (UpdatedOn == null ? "" : "&UpdatedOn=" + UpdatedOn.ToString() + "" )
						 + "&IsDeleted=" + IsDeleted.ToString() +
						 "&SysRowVersion=" + SysRowVersion.ToString() + "" +
						 (String.IsNullOrEmpty(SysRef) ? "" : "&SysRef=" + SysRef + "" )
						 + "";
		}

		/// <summary>
		/// Url or form parameters
		/// </summary>
		public string ToStringUrl()
		{
			// Produces the same text as ToString.
			return ToStringUrlParameters(false).Replace("&PgSelfFK=0", "").Replace("&PgActionsFK=0", "").Replace("&","");
		}

		/// <summary>
		/// PgLinks rows of one PgSelf
		/// </summary>
		public static async Task<List<PgLinks>> PgLinksPgSelfFKs(int pgSelfFK, string sqlFilter = "")
		{
			// Only pgSelfFK is sent as a SQL parameter. A non-empty sqlFilter is pasted verbatim
			// in parentheses and ANDed to the condition.
			return DTO.PgLinks(await Utils.V(new PgLinks()._SelectSQL + " WHERE [tPay].PgSelfFK = @PgSelfFK" + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@PgSelfFK", pgSelfFK)));
		}

		/// <summary>
		/// Static, so a value set through SysDataSP applies to every later ALL and Row* call on any
		/// PgLinks. The getter is private, so only this class reads it.
		/// </summary>
		private static string _SysDataSP = "dbo.sp_qSys";

		public static string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		#region Navigation Properties

		/// <summary>
		/// Get PgPaymentList List via "PgLinksFK"
		/// </summary>
		public virtual async Task<ICollection<PgPayment>> PgPaymentPgLinksFKs(string sqlFilter = "")
		{

			return null;
		}

		/// <summary>
		/// Returns parent PgSelf via "PgSelfFK"
		/// </summary>
		[ForeignKey("PgSelfFK"), InverseProperty("PgLinksPgSelfFKs")]
		public virtual PgSelf PgSelfPgSelfFK => PgSelfFK >= 1 ? _PgSelfPgSelfFK ?? ( _PgSelfPgSelfFK = DTO.PgSelf_X($"SELECT * FROM tbPgSelf WHERE EntryID = {PgSelfFK}").FirstOrDefault()) : (PgSelf)null;

		/// <summary>
		/// Returns parent PgActions via "PgActionsFK"
		/// </summary>
		[ForeignKey("PgActionsFK"), InverseProperty("PgLinksPgActionsFKs")]
		public virtual PgActions PgActionsPgActionsFK => PgActionsFK >= 1 ? _PgActionsPgActionsFK ?? ( _PgActionsPgActionsFK = DTO.PgActions_X($"SELECT * FROM tbPgActions WHERE EntryID = {PgActionsFK}").FirstOrDefault()) : (PgActions)null;

		#endregion

		#region "DataSource"

		#region "List"
		/// <summary>
		/// Mode -1 returns a page of rows. pageNo and pageSize are formatted with the invariant
		/// culture, so the numbers never pick up culture-specific characters. The defaults are page
		/// 1 with 25 rows.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " @Mode=-1,@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);												
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Mode=-2,@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Mode=-3,@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
		}


		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Mode=-4,@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " @Mode=-5,@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ",@Search=" + Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
		}


		#endregion  List

		#endregion DataSource

	}

	/// <summary>
	/// Bind Exclude stops MVC model binding from filling SysDataSP from request data.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class PgLinks_Search
	{
		/// <summary>
		/// Each of these six values is sent as its own procedure parameter. One that is null is
		/// left out of the call entirely.
		/// </summary>
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? PgSelfFK_1 { get; set; }
		public int? PgSelfFK_2 { get; set; }
		public int? PgActionsFK_1 { get; set; }
		public int? PgActionsFK_2 { get; set; }

		/// <summary>
		/// A default per instance, independent of the static value in PgLinks.
		/// </summary>
		private string _SysDataSP = "dbo.sp_qSys";
		public PgLinks_Search() { }

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		public string Search()
		{
			// Uses the same @Mode=-1 as ALL but sends the individual criteria instead of @Search
			// and paging. For example, EntryID_1 = 3 with the rest null adds only ",@EntryID_1="
			// followed by Utils.valNull("3", true).
			return "Exec " + SysDataSP + " @Mode=-1,@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + 
			(!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + ""+
			(!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + ""+
			(!PgSelfFK_1.HasValue ? "" : ",@PgSelfFK_1=" + Utils.valNull(PgSelfFK_1.ToString(), true)) + ""+
			(!PgSelfFK_2.HasValue ? "" : ",@PgSelfFK_2=" + Utils.valNull(PgSelfFK_2.ToString(), true)) + ""+
			(!PgActionsFK_1.HasValue ? "" : ",@PgActionsFK_1=" + Utils.valNull(PgActionsFK_1.ToString(), true)) + ""+
			(!PgActionsFK_2.HasValue ? "" : ",@PgActionsFK_2=" + Utils.valNull(PgActionsFK_2.ToString(), true)) + ""
			;
		}

	}

}
