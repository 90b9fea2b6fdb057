/*
 * Maps one row of dbo.tbCacNameReservationAppnProcessing and builds text forms of it:
 * "&key=value&" parameter strings, optionally with the three parent records nested, and "exec"
 * statements for a configurable stored procedure. Parent records load lazily through the DTO query
 * helpers and stay cached on the instance. The static helpers and the search class read the user
 * and session ids from the session to build statements, which callers then run. The search class
 * adds a filter only when its value is non-null.
 */
using System.Linq;
using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Web;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[Table("tbCacNameReservationAppnProcessing", Schema = "dbo")]
	public partial class CacNameReservationAppnProcessing
	{
		/// <summary>
		/// Caches the parent loaded on first read; once set, it is returned while the key stays
		/// positive, so the key's value at that first read decides which row it holds.
		/// </summary>
		private CacNameReservationAppn _CacNameReservationAppnCacNameReservationAppnFK;
		private CacNameReservationAppnProcessingAction _CacNameReservationAppnProcessingActionCacNameReservationAppnProcessingActionFK;
		private Employee _EmployeeActionBy;
		public CacNameReservationAppnProcessing()
		{
		}
		/// <summary>
		/// Static, so assigning SysDataSP changes the procedure name for every caller in the
		/// process.
		/// </summary>
		static string _SysDataSP = "ErpWebDataDBSP";
		/// <summary>
		/// Write-only from outside; only this class reads the name when building statements.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		#region "Generated constructor"
		#endregion

		#region "Generated Properties"
		public string _ModelName { get { return "CacNameReservationAppnProcessing"; } }
		public string _TableName { get { return "tbCacNameReservationAppnProcessing"; } }
		public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCacNameReservationAppnProcessing] AS [Extent1]"; } }
		public override string ToString()
		{
			// Uses the flat form and drops the trailing "&=". For EntryID 5 and parent key 7 the
			// text starts "&EntryID=5&CacNameReservationAppnFK=7&" and ends "&Sys_Row_Version=0".
			return ToStringUrlParameters(false).Replace("&Entry_ID=", "&EntryID=").Replace("&Cac_Name_Reservation_Appn_FK=", "&CacNameReservationAppnFK=").Replace("&=", "");
		}
		/// <summary>
		/// Returns the Json parameters for this entry separated with delim &
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
			// Defaults to nesting parents, which runs their lookups. The renames also apply inside
			// the nested parent text, and the trailing "&=" is kept.
			return ToStringUrlParameters(withParents).Replace("&Entry_ID=", "&EntryID=").Replace("&Cac_Name_Reservation_Appn_FK=", "&CacNameReservationAppnFK=").Replace("&Action_By=", "&ActionBy=").Replace("&Date_Started=", "&DateStarted=").Replace("&Date_Completed=", "&DateCompleted=");
		}
		public string ToStringUrlParameters(bool withParents = false)
		{
			// Each field adds a "key=value&" segment. Keys below 1, null nullables and empty
			// strings are skipped, but DateStarted, IsDeleted and SysRowVersion are always written
			// ("Date_Started=&" when null). Values use plain ToString, so date text follows the
			// current culture. With withParents, a positive key is replaced by that parent's own
			// parameter string, which needs the parent row to exist.
			return "&" +(EntryID < 1 ? "" : "Entry_ID=" + EntryID.ToString() + "&") +
(CacNameReservationAppnFK < 1 ? "" : 
	withParents ? "CacNameReservationAppnFK.CacNameReservationAppnFK=" + this.CacNameReservationAppnCacNameReservationAppnFK.ToStringUrlParameters(withParents) + "&" :

"Cac_Name_Reservation_Appn_FK=" + CacNameReservationAppnFK.ToString() + "&") +
(CacNameReservationAppnProcessingActionFK < 1 ? "" :
	withParents ? "CacNameReservationAppnProcessingActionFK.CacNameReservationAppnProcessingActionFK=" + CacNameReservationAppnProcessingActionCacNameReservationAppnProcessingActionFK.ToStringUrlParameters(withParents) + "&" :

"Cac_Name_Reservation_Appn_Processing_Action_FK=" + CacNameReservationAppnProcessingActionFK.ToString() + "&") +
(ActionBy < 1 ? "" : 
	withParents ? "ActionBy.ActionBy=" + this.EmployeeActionBy.ToStringUrlParameters(withParents) + "&" :

"Action_By=" + ActionBy.ToString() + "&") +
"Date_Started=" + DateStarted.ToString() + "&" +
(!DateCompleted.HasValue ? "" : "Date_Completed=" + DateCompleted.ToString() + "&") +
(string.IsNullOrEmpty(Notes) ? "" : "Notes=" + Notes + "&") +
(!CreatedBy.HasValue ? "" : "Created_By=" + CreatedBy.ToString() + "&") +
(!CreatedOn.HasValue ? "" : "Created_On=" + CreatedOn.ToString() + "&") +
(!UpdatedBy.HasValue ? "" : "Updated_By=" + UpdatedBy.ToString() + "&") +
(!UpdatedOn.HasValue ? "" : "Updated_On=" + UpdatedOn.ToString() + "&") +
"Is_Deleted=" + IsDeleted.ToString() + "&" +
"Sys_Row_Version=" + SysRowVersion.ToString() + "&" +
(string.IsNullOrEmpty(SysRef) ? "" : "Sys_Ref=" + SysRef + "&") + "=";
		}
		public string ToStringUrl()
		{
			// Removing every "&" runs the pairs together, e.g.
			// "Entry_ID=5Cac_Name_Reservation_Appn_FK=7...=".
			return ToStringUrlParameters(false).Replace("&", "").Replace("&", "");
		}
		[InverseProperty("CacNameReservationAppnProcessingCacNameReservationAppnFKs")]
		[ForeignKey("CacNameReservationAppnFK")]
		public virtual CacNameReservationAppn CacNameReservationAppnCacNameReservationAppnFK
		{
			get
			{
				// A key below 1 gives null without a query. Otherwise the first read runs a SELECT
				// by EntryID and keeps the first row. A missing row leaves the cache null, so each
				// later read queries again.
				return CacNameReservationAppnFK < 1 ? null : _CacNameReservationAppnCacNameReservationAppnFK ?? (_CacNameReservationAppnCacNameReservationAppnFK = DTO.CacNameReservationAppn_X("SELECT * FROM tbCacNameReservationAppn WHERE EntryID=" + CacNameReservationAppnFK.ToString()).FirstOrDefault());
			}
		}
		[InverseProperty("CacNameReservationAppnProcessingCacNameReservationAppnProcessingActionFKs")]
		[ForeignKey("CacNameReservationAppnProcessingActionFK")]
		public virtual CacNameReservationAppnProcessingAction CacNameReservationAppnProcessingActionCacNameReservationAppnProcessingActionFK
		{
			get
			{
				// Same lazy lookup as above, against tbCacNameReservationAppnProcessingAction.
				return CacNameReservationAppnProcessingActionFK < 1 ? null : _CacNameReservationAppnProcessingActionCacNameReservationAppnProcessingActionFK ?? (_CacNameReservationAppnProcessingActionCacNameReservationAppnProcessingActionFK = DTO.CacNameReservationAppnProcessingAction_X("SELECT * FROM tbCacNameReservationAppnProcessingAction WHERE EntryID=" + CacNameReservationAppnProcessingActionFK.ToString()).FirstOrDefault());
			}
		}
		[InverseProperty("CacNameReservationAppnProcessingActionBys")]
		[ForeignKey("ActionBy")]
		public virtual Employee EmployeeActionBy
		{
			get
			{
				// Same lazy lookup, resolving ActionBy to a tbEmployee row.
				return ActionBy < 1 ? null : _EmployeeActionBy ?? (_EmployeeActionBy = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID=" + ActionBy.ToString()).FirstOrDefault());
			}
		}
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Returns text only; the caller executes it. The user id falls back to "0" when the
			// session has none. Page values use invariant culture, so pageNo 2 and pageSize 25 end
			// the text with ", @__PageNo = 2, @__PageSize = 25".
			return "exec " + CacNameReservationAppnProcessing.SysDataSP +" " +
"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
"@__SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @__Search = " + Utils.valNull(search) +
", @__PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) +
", @__PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowFirst(int id, string search = "")
		{
			// RowFirst, RowLast, RowPrevious and RowNext build the same session and search prefix.
			// They differ only in the final id parameter: @RowFirstID, @RowLastID, @PreviousID or
			// @NextID.
			return "exec " + CacNameReservationAppnProcessing.SysDataSP +" " +
"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
"@__SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @__Search = " + Utils.valNull(search) +
"" + ", @RowFirstID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowLast(int id, string search = "")
		{
			// Passes id as @RowLastID.
			return "exec " + CacNameReservationAppnProcessing.SysDataSP +" " +
"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
"@__SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @__Search = " + Utils.valNull(search) + "" + ", @RowLastID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowPrevious(int id, string search = "")
		{
			// Passes id as @PreviousID, with no paging parameters.
			return "exec " + CacNameReservationAppnProcessing.SysDataSP + " " +
"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
"@__SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @__Search = " + Utils.valNull(search) + "" + ", @PreviousID = " + id.ToString(CultureInfo.InvariantCulture);
		}
		public static string RowNext(int id, string search = "")
		{
			// Passes id as @NextID, with no paging parameters.
			return "exec " + CacNameReservationAppnProcessing.SysDataSP + " " +
"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +
"@__SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @__Search = " + Utils.valNull(search) + "" + ", @NextID = " + id.ToString(CultureInfo.InvariantCulture);
		}

		#endregion

		#region "Parents"
		#endregion

		/// <summary>
		/// Values below 1 count as absent: no parent lookup, and left out of the parameter strings.
		/// </summary>
		public int ActionBy { get; set; }
		public int CacNameReservationAppnFK { get; set; }
		public int CacNameReservationAppnProcessingActionFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public DateTime? DateCompleted { get; set; }
		/// <summary>
		/// Nullable, yet always written by ToStringUrlParameters, as an empty value when null.
		/// </summary>
		public DateTime? DateStarted { get; set; }
		/// <summary>
		/// Values below 1 are left out of the parameter strings.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public string SysRef { get; set; }
		/// <summary>
		/// Always written by ToStringUrlParameters, including 0.
		/// </summary>
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacNameReservationAppnProcessing_Search
	{
		/// <summary>
		/// Per instance, unlike the entity's static name. The Bind exclusion on the class keeps
		/// request data from setting it.
		/// </summary>
		string _SysDataSP = "ErpWebDataDBSP";
		public CacNameReservationAppnProcessing_Search()
		{
		}
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
		public string Search()
		{
			// Each filter adds ", @Name = value" only when it is non-null. Numeric filters pass
			// true to valNull, dates go through ToDateString first, and Notes_1 passes false.
			// Leaving every filter null yields just the procedure with user and session ids.
			return "exec " + SysDataSP + " " +
"@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @__SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
(this.EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
(this.EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
(this.CacNameReservationAppnFK_1 == null ? "" : ", @CacNameReservationAppnFK_1 = " + Utils.valNull(CacNameReservationAppnFK_1.ToString(), true)) +
(this.CacNameReservationAppnFK_2 == null ? "" : ", @CacNameReservationAppnFK_2 = " + Utils.valNull(CacNameReservationAppnFK_2.ToString(), true)) +
(this.CacNameReservationAppnProcessingActionFK_1 == null ? "" : ", @CacNameReservationAppnProcessingActionFK_1 = " + Utils.valNull(CacNameReservationAppnProcessingActionFK_1.ToString(), true)) +
(this.CacNameReservationAppnProcessingActionFK_2 == null ? "" : ", @CacNameReservationAppnProcessingActionFK_2 = " + Utils.valNull(CacNameReservationAppnProcessingActionFK_2.ToString(), true)) +
(this.ActionBy_1 == null ? "" : ", @ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true)) +
(this.ActionBy_2 == null ? "" : ", @ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true)) +
(this.DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
(this.DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
(this.DateCompleted_1 == null ? "" : ", @DateCompleted_1 = " + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
(this.DateCompleted_2 == null ? "" : ", @DateCompleted_2 = " + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
(this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false));
		}
	}
}
