/*
 * Maps a route row of dbo.tbRoute and builds text forms and command strings for it.
 * ToStringUrlParameters writes the set fields as "{$Name:value...}", and ToString, ToStringJson
 * and ToStringUrl strip its markers into other forms. The start and end AddressLocation properties
 * load their row on first access and keep it in private fields. Child RouteFare and Trip lists are
 * fetched with a RouteFK filter built from EntryID. Static methods build EXEC text for the
 * procedure held in the shared SysDataSP, passing the session user and session id first.
 */
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	using System.Linq;
	using System;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using System.Collections.Generic;

	using ErpWeb.Services.MyCode;

	// Route
	[Table("tbRoute", Schema = "dbo")]
	public class Route
	{
		/// <summary>
		/// Used as the key in child filters. It is written to the text form only when it is 1 or
		/// more, so a row with 0 is left out.
		/// </summary>
		public int EntryID { get; set; }
		public string RouteName { get; set; }
		public int? StartLocation { get; set; }
		public int? EndLocation { get; set; }
		/// <summary>
		/// The four coordinates are left out of the text form when exactly 0, so a real zero
		/// coordinate reads the same as an unset one.
		/// </summary>
		public decimal StartLat { get; set; }
		public decimal StartLng { get; set; }
		public decimal EndLat { get; set; }
		public decimal EndLng { get; set; }
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		public long SysRowVersion { get; set; }
		public string SysRef { get; set; }

		/// <summary>
		/// Caches for the lazily loaded parent locations. They start null and are filled by the
		/// matching properties.
		/// </summary>
		private AddressLocation _AddressLocationStartLocation;
		private AddressLocation _AddressLocationEndLocation;

		/// <summary>
		/// Static, so assigning SysDataSP changes the procedure for every command built by ALL and
		/// the Row methods, across all instances.
		/// </summary>
		private static string _SysDataSP = "dbo.spRoute";
		public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }

		public string _ModelName { get { return "Route"; } }
		public string _TableName { get { return "dbo.tbRoute"; } }
		public string _SelectSQL { get { return "SELECT * FROM dbo.tbRoute WITH (NOLOCK) "; } }

	#region Constructors
		public override string ToString()
		{
			// Uses the form without parents and removes braces and "$", so fields run together:
			// EntryID 5 and RouteName "A" give "EntryID:5RouteName:A...".
			return ToStringUrlParameters().Replace("{","").Replace("}","").Replace("$","");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Defaults to including parents, so it runs the location lookups. It also drops
			// quotes, apostrophes and backslashes.
			return ToStringUrlParameters(withParents).Replace("{","").Replace("}","").Replace("\"", "").Replace("'", "").Replace("\\","");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Null, empty and zero values are skipped, while IsDeleted and SysRowVersion are
			// always written. EntryID 5, RouteName "A", IsDeleted false and SysRowVersion 0 give
			// "{$EntryID:5$RouteName:A$IsDeleted:False$SysRowVersion:0}". With parents, the
			// location's own braced string is nested and one more "}" follows it.
			return
				"{" +
				(EntryID >= 1 ? "$EntryID:" + EntryID.ToString() + "" : "") +
				(string.IsNullOrEmpty(RouteName) ? "" : "$RouteName:" + RouteName + "") +
				(!StartLocation.HasValue ? "" : withParents ? "$StartLocation:" + AddressLocationStartLocation.ToStringUrlParameters(withParents) + "}" : "$StartLocation:" + StartLocation.ToString() + "") +
				(!EndLocation.HasValue ? "" : withParents ? "$EndLocation:" + AddressLocationEndLocation.ToStringUrlParameters(withParents) + "}" : "$EndLocation:" + EndLocation.ToString() + "") +
				(StartLat == 0 ? "" : "$StartLat:" + StartLat.ToString() + "") +
				(StartLng == 0 ? "" : "$StartLng:" + StartLng.ToString() + "") +
				(EndLat == 0 ? "" : "$EndLat:" + EndLat.ToString() + "") +
				(EndLng == 0 ? "" : "$EndLng:" + EndLng.ToString() + "") +
				(!CreatedBy.HasValue ? "" : "$CreatedBy:" + CreatedBy.ToString() + "") +
				(!CreatedOn.HasValue ? "" : "$CreatedOn:" + CreatedOn.ToString() + "") +
				(!UpdatedBy.HasValue ? "" : "$UpdatedBy:" + UpdatedBy.ToString() + "") +
				(!UpdatedOn.HasValue ? "" : "$UpdatedOn:" + UpdatedOn.ToString() + "") +
				"$IsDeleted:" + IsDeleted.ToString() +
				"$SysRowVersion:" + SysRowVersion.ToString() + "" +
				(string.IsNullOrEmpty(SysRef) ? "" : "$SysRef:" + SysRef + "") +
				"}";
		}

        public string ToStringUrl()
        {
            // Gives the same text as ToString; only the order of removals differs.
            return ToStringUrlParameters().Replace("$","").Replace("}", "").Replace("{", "");
        }
	#endregion
#region Child Elements
		/// <summary>
		/// The filter is "{RouteFK:" plus EntryID and "}". When a filter is given, ",sqlFilter" is
		/// appended, so EntryID 5 and filter x give "{RouteFK:5},x".
		/// </summary>
		public virtual async Task<ICollection<RouteFare>> RouteFareRouteFKs(string sqlFilter = "") { return await DTO.RouteFare("{RouteFK:" + EntryID.ToString() + "}" + (!string.IsNullOrEmpty(sqlFilter) ? "," + sqlFilter : "")); }

		public virtual async Task<ICollection<Trip>> TripRouteFKs(string sqlFilter = "") { return await DTO.Trip("{RouteFK:" + EntryID.ToString() + "}" + (!string.IsNullOrEmpty(sqlFilter) ? "," + sqlFilter : "")); }

		 /// <summary>
		 /// Returns null without a query when StartLocation has no value. A query that finds no row
		 /// leaves the cache null, so the lookup runs again on the next access.
		 /// </summary>
		 [ForeignKey("StartLocation")]
		 [InverseProperty("RouteStartLocations")]
		 public virtual AddressLocation AddressLocationStartLocation { get { if (!StartLocation.HasValue) { return null; } return _AddressLocationStartLocation ?? (_AddressLocationStartLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + StartLocation.ToString()).FirstOrDefault()); } }

		 /// <summary>
		 /// Same lookup and caching as the start location, keyed by EndLocation.
		 /// </summary>
		 [ForeignKey("EndLocation")]
		 [InverseProperty("RouteEndLocations")]
		 public virtual AddressLocation AddressLocationEndLocation { get { if (!EndLocation.HasValue) { return null; } return _AddressLocationEndLocation ?? (_AddressLocationEndLocation = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE EntryID = " + EndLocation.ToString()).FirstOrDefault()); } }

		/// <summary>
		/// Arguments go in a fixed order: action 'Load', session user id, quoted session id,
		/// search, page number, page size. Invariant culture keeps the numbers as plain digits, so
		/// page 2 with size 25 ends in ",2,25".
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return "EXEC " + SysDataSP + " 'Load'," +
			(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
			(ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))) + "," +
			(ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
			(pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "," +
			(pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		/// <summary>
		/// The navigation builders share one shape and differ only in the action keyword. The row
		/// id takes the place of the paging pair as the last argument.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowFirst'," +
			(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
			(ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))) + "," +
			(ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
			(id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static string RowLast(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowLast'," +
			(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
			(ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))) + "," +
			(ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
			(id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		public static string RowPrevious(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowPrevious'," +
			(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
			(ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))) + "," +
			(ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
			(id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
		/// <summary>
		/// As in the others, a comma is always written after the search value, which keeps the id
		/// in the fifth position.
		/// </summary>
		public static string RowNext(int id, string search = "") { return "EXEC " + SysDataSP + " 'RowNext'," +
			(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)) + "," +
			(ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))) + "," +
			(ErpWeb.Services.MyCode.Utils.valNull(search)) + "," +
			(id.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
	}
#endregion

}

#pragma warning restore 1591
