/*
 * Holds one scheduled billing row, with an amount for a bill year and month that is tied to a
 * billed property, one of its items and optionally a posting chart row, and turns that row into
 * text in several forms. ToStringUrlParameters builds a tagged key/value string, and ToString,
 * ToStringJson and ToStringUrl each rewrite it through chained replacements. The three navigation
 * properties load their parent rows on first read through DTO query helpers and cache them in
 * private fields; ToStringUrlParameters walks into them when asked for parents. The static methods
 * only build EXEC command text for the procedure named in the shared static SysDataSP, which must
 * be set before they are called.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// BilledPropertyItemSchedule DTO - Properties, public/stock functions
	/// </summary>
	[Table("tbBilledPropertyItemSchedule", Schema="dbo")]
	public partial class BilledPropertyItemSchedule 
	{
		#region Properties

		/// <summary>
		/// Per-instance caches filled by the navigation getters below; each stays null until its
		/// getter finds a row.
		/// </summary>
		private BilledProperty billedProperty;
		private BilledPropertyItem billedPropertyItem;
		private PostingChart postingChart;
		private static string sysDataSP = "";

		public string _ModelName { get { return "BilledPropertyItemSchedule"; } }
		public string _TableName { get { return "tbBilledPropertyItemSchedule"; } }
		public string _SelectSQL { get { return "SELECT * FROM tbBilledPropertyItemSchedule"; } }

		/// <summary>
		/// level 2 Child Summary ToString
		/// </summary>
		public override string ToString() // Child (deep)
		{
			// Uses the text without parents, turns quoted null markers into a bare null and
			// removes every remaining single quote, so "i:5'&s:BilledPropertyFK:i:3'" becomes
			// "i:5&s:BilledPropertyFK:i:3".
			return ToStringUrlParameters(false).Replace("'null'", "null").Replace("'NULL'", "null").Replace("'", "");
		}
		/// <summary>
		/// level 3 Child Summary ToString
		/// </summary>
		public string ToStringJson(bool withParents = true) //Child Summary (deep) 
		{
			// The replacements run left to right, so every single quote has already become a
			// double quote when the later "s: and d-pattern substitutions look at the text; unlike
			// ToString, this includes parents by default.
			return ToStringUrlParameters(withParents).Replace("'null'", "null").Replace("'NULL'", "null").Replace("'", "\"").Replace("\"s:", "'").Replace("\"d\":\"0\"", "\"d\":null");
		}
		/// <summary>
		/// Raw Data List for Clients to build own ToString outputs 
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false) //Child Summary (deep) 
		{
			// Each field is written as "&s:Name:", then a type tag (i:, d:, s:, b:, l:) and a
			// value closed by a single quote, but a missing EntryID writes a bare null with no
			// key. A BillYear or BillMonth of 0 is written as null. Foreign keys below 1 (or null)
			// are left out entirely; with withParents the parent's own string is nested in braces,
			// which loads that parent through its navigation property. For EntryID 5,
			// BilledPropertyFK 3 and no parents, the text begins
			// "i:5'&s:BilledPropertyFK:i:3'&s:Amount:".
			string rtn = ""
				+ (EntryID < 1 ? "null" : "i:" + EntryID.ToString() + "'")
				+ (BilledPropertyFK < 1 ? "" : withParents ? "&s:BilledPropertyFK:{" + BilledPropertyBilledPropertyFK.ToStringUrlParameters(withParents) + "}" : "&s:BilledPropertyFK:i:" + BilledPropertyFK.ToString() + "'")
				+ (BilledPropertyItemFK < 1 ? "" : withParents ? "&s:BilledPropertyItemFK:{" + BilledPropertyItemBilledPropertyItemFK.ToStringUrlParameters(withParents) + "}" : "&s:BilledPropertyItemFK:i:" + BilledPropertyItemFK.ToString() + "'")
				+ "&s:Amount:" + (Amount == null ? "null" : "d:" + Amount.ToString() + "'")
				+ "&s:BillYear:" + (BillYear < 1 ? "null" : "i:" + BillYear.ToString() + "'")
				+ "&s:BillMonth:" + (BillMonth < 1 ? "null" : "i:" + BillMonth.ToString() + "'")
				+ (PostingChartFK == null ? "" : withParents ? "&s:PostingChartFK:{" + PostingChartPostingChartFK.ToStringUrlParameters(withParents) + "}" : "&s:PostingChartFK:i:" + PostingChartFK.ToString() + "'")
				+ "&s:Notes:" + (string.IsNullOrEmpty(Notes) ? "null" : "s:" + Notes + "'")
				+ "&s:CreatedBy:" + (CreatedBy == null ? "null" : "d:" + CreatedBy.ToString() + "'")
				+ "&s:CreatedOn:" + (CreatedOn == null ? "null" : "d:" + CreatedOn.ToString() + "'")
				+ "&s:UpdatedBy:" + (UpdatedBy == null ? "null" : "d:" + UpdatedBy.ToString() + "'")
				+ "&s:UpdatedOn:" + (UpdatedOn == null ? "null" : "d:" + UpdatedOn.ToString() + "'")
				+ "&s:"
				+ "&b:" + IsDeleted.ToString()
				+ "&s:SysRowVersion:"
				+ "&l:" + SysRowVersion.ToString()
				+ "'"
				+ "&s:SysRef:" + (string.IsNullOrEmpty(SysRef) ? "null" : "s:" + SysRef + "'")
				+ "&"
					;
			return rtn;
		}

		/// <summary> url params String </summary> 
		public string ToStringUrl() // Level 0 // Child (deep)
		{
			// Removing "&s:" before "&" matters, because the other order would leave stray "s:"
			// markers behind; "i:5'&s:BilledPropertyFK:i:3'" becomes "i:5BilledPropertyFK:i:3".
			return ToStringUrlParameters(false).Replace("&s:", "").Replace("&", "").Replace("'", "");
		}

		[ForeignKey("BilledPropertyFK")]
		[InverseProperty("BilledPropertyItemScheduleBilledPropertyFKs")]
		public virtual BilledProperty BilledPropertyBilledPropertyFK
		{
			get {
				// A key below 1 means there is no parent, so no query runs. A lookup that finds no
				// row leaves the cache null, so the next read queries again; once a row is cached
				// it is returned without being checked against the current BilledPropertyFK.
				if (BilledPropertyFK < 1) return null;
				if (billedProperty == null)
					billedProperty = DTO.BilledProperty_X("SELECT * FROM tbBilledProperty WHERE EntryID = " + BilledPropertyFK.ToString()).FirstOrDefault();
				return billedProperty;
			}
		}

		[ForeignKey("BilledPropertyItemFK")]
		[InverseProperty("BilledPropertyItemScheduleBilledPropertyItemFKs")]
		public virtual BilledPropertyItem BilledPropertyItemBilledPropertyItemFK
		{
			get {
				// Same lazy load-and-cache steps as the billed property getter, keyed on
				// BilledPropertyItemFK.
				if (BilledPropertyItemFK < 1) return null;
				if (billedPropertyItem == null)
					billedPropertyItem = DTO.BilledPropertyItem_X("SELECT * FROM tbBilledPropertyItem WHERE EntryID = " + BilledPropertyItemFK.ToString()).FirstOrDefault();
				return billedPropertyItem;
			}
		}

		[ForeignKey("PostingChartFK")]
		[InverseProperty("BilledPropertyItemSchedulePostingChartFKs")]
		public virtual PostingChart PostingChartPostingChartFK
		{
			get {
				// PostingChartFK is nullable, so null rather than a value below 1 marks a missing
				// parent.
				if (PostingChartFK == null) return null;
				if (postingChart == null)
					postingChart = DTO.PostingChart_X("SELECT * FROM tbPostingChart WHERE EntryID = " + PostingChartFK.ToString()).FirstOrDefault();
				return postingChart;
			}
		}
		#endregion
		#region Public Functions
		/// <summary>
		/// Get sql string - Plugin t-sql
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Only builds the command text and runs nothing. The session user and session IDs are
			// read with "0" passed as the fallback, the session ID goes through
			// SingleQuotesExceptNull, and paging uses the invariant culture, so pageNo 2 and
			// pageSize 25 end the text with "@pageNo=2, @pageSize=25". A null SysDataSP
			// concatenates as empty, which leaves "EXEC  @userEntryID=".
			return "EXEC " + SysDataSP + " @userEntryID="
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search="
				+ Utils.valNull(search) + ", @pageNo="
				+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @pageSize="
				+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Get sql string - Plugin t-sql - This set return only the first row
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// Same command shape as ALL, with @EntryId in place of the paging parameters; an id of
			// 7 ends the text with "@EntryId=7".
			return "EXEC " + SysDataSP + " @userEntryID="
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search="
				+ Utils.valNull(search) + ", @EntryId="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Get sql string - Plugin t-sql This set return only the last row
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Builds exactly the same text as RowFirst for the same id and search, as do
			// RowPrevious and RowNext.
			return "EXEC " + SysDataSP + " @userEntryID="
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search="
				+ Utils.valNull(search) + ", @EntryId="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Get sql string - Plugin t-sql  This set return only the row before the one with the ID specified
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @userEntryID="
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search="
				+ Utils.valNull(search) + ", @EntryId="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		/// <summary>
		/// Get sql string - Plugin t-sql  This set return only the row after the one with the ID specified
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC " + SysDataSP + " @userEntryID="
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @sessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @search="
				+ Utils.valNull(search) + ", @EntryId="
				+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		#endregion
		public decimal? Amount { get; set; }
		public byte BillMonth { get; set; }
		public short BillYear { get; set; }
		public int BilledPropertyFK { get; set; }
		public int BilledPropertyItemFK { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		/// <summary>
		/// An EntryID below 1 is written as a bare null in the text forms.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		public int? PostingChartFK { get; set; }
		/// <summary>
		/// Static, so one procedure name is shared by every instance and by every caller of the
		/// static command builders.
		/// </summary>
		public static string SysDataSP { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
	}
}
