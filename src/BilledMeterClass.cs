/*
 * Maps rows of the billed meter class table to an entity and turns its fields into key=value text.
 * It also loads child bill items and bill headers by foreign key through the DTO helpers, and
 * builds "exec" command strings for a shared stored procedure. Those strings carry the session's
 * user ID and session ID. A companion search class holds lower and upper bounds for a few fields
 * and builds the same kind of command string from them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	// BilledMeterClass
	[Table("tbBilledMeterClass", Schema = "dbo")]
	public class BilledMeterClass
	{
		/// <summary>
		/// Values below 1 count as unset, so ToStringUrlParameters leaves out the EntryID pair for
		/// a new row with ID 0.
		/// </summary>
		public int EntryID { get; set; }

		public string BilledMeterClassName { get; set; }

		public decimal? MeterClassRate { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		/// <summary>
		/// Always written by ToStringUrlParameters, even when zero.
		/// </summary>
		public long SysRowVersion { get; set; }

		public string _ModelName { get { return "BilledMeterClass"; } }

		public string _TableName { get { return "tbBilledMeterClass"; } }

		/// <summary>
		/// Reads all nine mapped columns from the table, with no WHERE clause.
		/// </summary>
		public string _SelectSQL { get { return @"
				SELECT 
					[tbBilledMeterClass].[EntryID], 
					[tbBilledMeterClass].[BilledMeterClassName], 
					[tbBilledMeterClass].[MeterClassRate], 
					[tbBilledMeterClass].[CreatedBy], 
					[tbBilledMeterClass].[CreatedOn], 
					[tbBilledMeterClass].[UpdatedBy], 
					[tbBilledMeterClass].[UpdatedOn], 
					[tbBilledMeterClass].[IsDeleted], 
					[tbBilledMeterClass].[SysRowVersion]
				FROM [tbBilledMeterClass] 
			"; } }

		// Override ToString
		public override string ToString()
		{
			// ToString turns "&quot;" back into a double quote and "%23" into "+". For EntryID 0,
			// IsDeleted false and SysRowVersion 5, it returns "+IsDeleted=False&SysRowVersion=5".
			return this.ToStringUrlParameters(false).Replace("&quot;", "\"").Replace("%23", "+").Replace("&aacute;", "");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Maps the same markers as ToString but differently: "%23" becomes a space, "&aacute;"
			// becomes a backslash, "&nbsp;" becomes "&" and "&nbsp2;" becomes "/".
			return this.ToStringUrlParameters(withParents).Replace("&quot;", "\"").Replace("%23", " ").Replace("&aacute;", @"\").Replace("&nbsp;", "&").Replace("&nbsp2;", "/");
		}

		// Used in URLS passing field values
		public string ToStringUrlParameters(bool withParents = false)
		{
			// The text always begins with "+". Each optional field that is set adds "name=value&".
			// IsDeleted and SysRowVersion always close the string, and the last pair has no
			// trailing "&". Nullable values use current-culture ToString, so a rate of 1.5 may
			// appear as "1,5" under some cultures.
			return "" +
				"+" + 
				(this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&") +
				(string.IsNullOrEmpty(this.BilledMeterClassName) ? "" : "BilledMeterClassName=" + this.BilledMeterClassName + "&") +
				(!this.MeterClassRate.HasValue ? "" : "MeterClassRate=" + this.MeterClassRate.ToString() + "&") +
				(!this.CreatedBy.HasValue ? "" : "CreatedBy=" + this.CreatedBy.ToString() + "&") +
				(!this.CreatedOn.HasValue ? "" : "CreatedOn=" + this.CreatedOn.ToString() + "&") +
				(!this.UpdatedBy.HasValue ? "" : "UpdatedBy=" + this.UpdatedBy.ToString() + "&") +
				(!this.UpdatedOn.HasValue ? "" : "UpdatedOn=" + this.UpdatedOn.ToString() + "&") +
				"IsDeleted=" + this.IsDeleted.ToString() + "&" +
				"SysRowVersion=" + this.SysRowVersion.ToString() +
				"";
		}

		// Used for Urls and controls
		public string ToStringUrl()
		{
			// Strips every "+" and "&", so "+IsDeleted=False&SysRowVersion=5" becomes
			// "IsDeleted=FalseSysRowVersion=5".
			return this.ToStringUrlParameters(false).Replace("+", "").Replace("&", "").Replace("&quot;", "");
		}

		// BilledMeterItemBilledMeterClassFKs, relationship one-to-many
		public virtual async Task<ICollection<BilledMeterItem>> BilledMeterItemBilledMeterClassFKs(string sqlFilter = "")
		{
			// This entity's EntryID goes into the query as a quoted literal. sqlFilter is appended
			// verbatim after it, so a filter has to continue the WHERE clause, for example "AND
			// ...".
			var collection = DTO.BilledMeterItem_X("SELECT * FROM tbBilledMeterItem WHERE BilledMeterClassFK='" + this.EntryID + "' " + sqlFilter);

			return collection;
		}

		// BillHeaderBilledMeterClassFKs, relationship one-to-many
		public virtual async Task<ICollection<BillHeader>> BillHeaderBilledMeterClassFKs(string sqlFilter = "")
		{
			// Same pattern as the bill item lookup, run against the bill header table.
			var collection = DTO.BillHeader_X("SELECT * FROM tbBillHeader WHERE BilledMeterClassFK='" + this.EntryID + "' " + sqlFilter);

			return collection;
		}

		// Stored Procedures

		private static string _SysDataSP = "System_data_Model_SP";

		/// <summary>
		/// Static, so a value set here is seen by ALL and by every Row method across all callers.
		/// The getter is private, so only this class reads the procedure name.
		/// </summary>
		public static string SysDataSP
		{
			private get {return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		// Models access methods

		public static string ALL(string search = "",  int pageNo = 1, int pageSize = 25)
		{
			// Arguments in order: an empty string, the quoted session user ID, the quoted session
			// ID, the search text through Utils.valNull, then page number and page size in
			// invariant culture.
			return "exec " + BilledMeterClass.SysDataSP +
				"'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) +
				"," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + 
				"," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// RowFirst, RowLast, RowPrevious and RowNext build identical argument lists, ending with
		/// id in invariant culture.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "exec " + BilledMeterClass.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) + 
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + BilledMeterClass.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) +
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + BilledMeterClass.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) +
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + BilledMeterClass.SysDataSP + "'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				"," + Utils.valNull(search) + 
				"," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}





	/// <summary>
	/// Excludes SysDataSP from MVC model binding, so request data cannot set the procedure name.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BilledMeterClass_Search
	{
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string BilledMeterClassName_1 { get; set; }
		public string BilledMeterClassName_2 { get; set; }
		public decimal? MeterClassRate_1 { get; set; }
		public decimal? MeterClassRate_2 { get; set; }

		/// <summary>
		/// Instance field, separate from the static procedure name on BilledMeterClass.
		/// </summary>
		private string _SysDataSP = "System_data_Model_SP";

		public string SysDataSP
		{
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		/// <summary>
		/// Passes both EntryID bounds, only the first name value, then both rate bounds. A null
		/// rate becomes "" before it reaches Utils.valNull. Rates use invariant culture, so 1.5 is
		/// sent as "1.5".
		/// </summary>
		public string Search()
		{
			return "exec " + SysDataSP + 
				"'','" + Utils.GetSessionValue(Sessions.UserEntryID) + "'" + 
				",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" + 
				"" + "," + Utils.valNull(EntryID_1?.ToString(), true) + 
				"" + "," + Utils.valNull(EntryID_2?.ToString(), true) + 
				"" + "," + Utils.valNull(BilledMeterClassName_1, false) + 
				"" + "," + Utils.valNull(MeterClassRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
				"" + "," + Utils.valNull(MeterClassRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + 
				"";
		}

	}

}
