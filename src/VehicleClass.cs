/*
 * Maps a row of tbVehicleClass to an object, renders it as loose brace-delimited text for display,
 * JSON-like output and URLs, and builds SQL text that other code executes. The parent VehicleType
 * is loaded on first read and cached in a private field. Child collections are queried again on
 * every call through the DTO helpers. The static navigation helpers and the search class build
 * EXEC statements against the procedure named in SysDataSP, passing the session user and session
 * id (each defaulting to "1") ahead of a search text and an action keyword.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleClass", Schema="dbo")]
	public partial class VehicleClass
	{
		/// <summary>
		/// Filled on the first read of VehicleTypeVehicleTypeFK and not reset when VehicleTypeFK
		/// changes, so the parent loaded first keeps being returned.
		/// </summary>
		private VehicleType _VehicleTypeVehicleTypeFK;
		private static string _sysDataName = @"Models.VehicleClass";

		public string _ModelName
		{
			get
			{
				return @"Models.VehicleClass";
			}
		}

		public string _TableName
		{
			get
			{
				return @"tbVehicleClass";
			}
		}

		public string _SelectSQL
		{
			get
			{
				return @"SELECT * From tbVehicleClass";
			}
		}

		public override string ToString() 
		{
			// Removing every comma runs the fields together, e.g. EntryID 5 gives "{EntryID:
			// 5VehicleTypeFK: ...". Commas inside string values are lost too.
			return this.ToStringUrlParameters(false).Replace("Â","").Replace(",","");
		}

		public string ToStringJson(bool withParents = true) 
		{
			// Keeps the commas and by default nests the parent's text, which reads
			// VehicleTypeVehicleTypeFK and can hit the database.
			return this.ToStringUrlParameters(withParents).Replace("Â","");
		}

		public string ToStringUrlParameters(bool withParents = false) 
		{
			// An EntryID below 1 is written as null. A VehicleTypeFK below 1 drops the key
			// entirely. Null or empty strings are written as null with no trailing comma, and
			// missing nullable values as undefined, also with no comma. Present values are
			// followed by a comma. Dates use the current culture. With EntryID 0, VehicleTypeFK 3
			// and withParents false, the text starts "{EntryID: null,VehicleTypeFK: 3,".
			return "{" +
				"EntryID: " + ((this.EntryID >= 1) ? ("" + this.EntryID + ",") : "null,") +
				((this.VehicleTypeFK < 1) ? "" : (withParents ? "VehicleTypeFK: {VehicleTypeVehicleTypeFK: {" + this.VehicleTypeVehicleTypeFK.ToStringUrlParameters(withParents) + "}}," : "VehicleTypeFK: " + this.VehicleTypeFK + @","))  +
				"EngineCapacityRangeFrom: " + ((string.IsNullOrEmpty(this.EngineCapacityRangeFrom)) ? "null" : "" + this.EngineCapacityRangeFrom + @",") +
				"EngineCapacityRangeTo: " + ((string.IsNullOrEmpty(this.EngineCapacityRangeTo)) ? "null" : "" + this.EngineCapacityRangeTo + @",") +
				"IsPrivateUse: " + this.IsPrivateUse + @"," +
				"CreatedBy: " + (!this.CreatedBy.HasValue ? "undefined" : this.CreatedBy.ToString() + @",") +
				"CreatedOn: " + (!this.CreatedOn.HasValue ? "undefined" : this.CreatedOn.ToString() + @",") +
				"UpdatedBy: " + (!this.UpdatedBy.HasValue ? "undefined" : this.UpdatedBy.ToString() + @",") +
				"UpdatedOn: " + (!this.UpdatedOn.HasValue ? "undefined" : this.UpdatedOn.ToString() + @",") +
				"IsDeleted: " + this.IsDeleted + @"," +
				"SysRowVersion: " + this.SysRowVersion + @"," +
				"SysRef: " + ((string.IsNullOrEmpty(this.SysRef)) ? "null" : "" + this.SysRef + @",") +
				"}";
		}

		public string ToStringUrl() 
		{
			// Strips braces and commas, so the result is only the labels and values run together,
			// e.g. "EntryID: 5VehicleTypeFK: 3EngineCapacityRangeFrom: ...".
			return this.ToStringUrlParameters(false).Replace("{","").Replace("}",@"").Replace(",","");
		}

		[InverseProperty("VehicleClassVehicleTypeFKs")]
		[ForeignKey("VehicleTypeFK")]
		public virtual VehicleType VehicleTypeVehicleTypeFK
		{
			get 
			{
				// Queries only when VehicleTypeFK is at least 1 and the cache is empty. If no row
				// matches, FirstOrDefault gives null, the cache stays empty, and the next read
				// queries again.
				return ((VehicleTypeFK >= 1) ? (_VehicleTypeVehicleTypeFK 
					?? (_VehicleTypeVehicleTypeFK = DTO.VehicleType_X(@"SELECT * FROM tbVehicleType WHERE EntryID = " + VehicleTypeFK).FirstOrDefault()))
					: null);
			}
		}

		/// <summary>
		/// Each call runs a fresh query with no caching. sqlFilter is appended directly after the
		/// WHERE condition, so it has to start with its own connector such as " AND ...".
		/// </summary>
		public virtual async System.Threading.Tasks.Task<ICollection<VehicleInspectionFrequency>> VehicleInspectionFrequencyVehicleClassFKs(string sqlFilter = "") 
		{
			var ret = (ICollection<VehicleInspectionFrequency>)(from x in await DTO.VehicleInspectionFrequency(@"SELECT * FROM tbVehicleInspectionFrequency WHERE VehicleClassFK = " + this.EntryID + sqlFilter)
				select x).ToList();
			return ret;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<VehicleLicenseFee>> VehicleLicenseFeeVehicleClassFKs(string sqlFilter = "") 
		{
			// License fees and roadworthiness fees come back highest EntryID first, while
			// inspection frequencies and parking rates keep the order the DTO call returns.
			var ret = (ICollection<VehicleLicenseFee>)(from x in await DTO.VehicleLicenseFee(@"SELECT * FROM tbVehicleLicenseFee WHERE VehicleClassFK = " + this.EntryID + sqlFilter)
				orderby x.EntryID descending
				select x).ToList();
			return ret;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<VehicleParkingRate>> VehicleParkingRateVehicleClassFKs(string sqlFilter = "") 
		{
			var ret = (ICollection<VehicleParkingRate>)(from x in await DTO.VehicleParkingRate(@"SELECT * FROM tbVehicleParkingRate WHERE VehicleClassFK = " + this.EntryID + sqlFilter)
				select x).ToList();
			return ret;
		}

		public virtual async System.Threading.Tasks.Task<ICollection<VehicleRoadWorthinessFee>> VehicleRoadWorthinessFeeVehicleClassFKs(string sqlFilter = "") 
		{
			var ret = (ICollection<VehicleRoadWorthinessFee>)(from x in await DTO.VehicleRoadWorthinessFee(@"SELECT * FROM tbVehicleRoadWorthinessFee WHERE VehicleClassFK = " + this.EntryID + sqlFilter)
				orderby x.EntryID descending
				select x).ToList();
			return ret;
		}

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) 
		{
			// Produces text of the form "EXEC dbo.<SysDataSP> '<user>', '<session>', <search>,
			// 'ALL', <pageNo>, <pageSize>". With pageNo 2 and the default size, the tail is
			// "'ALL', 2, 25". Numbers use invariant culture, so no group separators appear.
			return "EXEC dbo." + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") +  "', " + Utils.valNull(search) + ", 'ALL', " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "") 
		{
			// The four Row methods share this prefix and differ only in the action keyword. The
			// current id is passed as the last argument, and the procedure chooses which row to
			// return.
			return "EXEC dbo." + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") +  "', " + Utils.valNull(search) + ", 'ROW_FIRST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "") 
		{
			return "EXEC dbo." + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") +  "', " + Utils.valNull(search) + ", 'ROW_LAST', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "") 
		{
			return "EXEC dbo." + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") +  "', " + Utils.valNull(search) + ", 'ROW_PREVIOUS', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "") 
		{
			return "EXEC dbo." + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") +  "', " + Utils.valNull(search) + ", 'ROW_NEXT', " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string EngineCapacityRangeFrom { get; set; }
		public string EngineCapacityRangeTo { get; set; }
		/// <summary>
		/// Values below 1 are treated as absent by ToStringUrlParameters.
		/// </summary>
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public bool IsPrivateUse { get; set; }
		public string SysRef { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		/// <summary>
		/// A value below 1 means no parent, so VehicleTypeVehicleTypeFK returns null without
		/// querying.
		/// </summary>
		public int VehicleTypeFK { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	}
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleClass_Search
	{
		private string _ModelName = @"Models.VehicleClass";

		public VehicleClass_Search() { }

		public string Search() 
		{
			// Each set filter adds a clause starting with a newline and "AND". The joined text
			// goes through Utils.valNull as the single search argument. Pairs ending _1 and _2 are
			// inclusive lower and upper bounds. Text filters use LIKE with the value as given, so
			// callers supply any wildcards, and an empty string still adds a clause because only
			// null is skipped. With EntryID_1 10 and IsPrivateUse_1 true, the clauses compare
			// EntryID >= "10" and IsPrivateUse = "True".
			return "EXEC dbo." + SysDataSP + @" '" + Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', '" + Utils.GetSessionValue(Sessions.SessionID, "1") + "', " + Utils.valNull(
				(!EntryID_1.HasValue ? "" : "\n AND EntryID >= " + Utils.valNull(EntryID_1.ToString() ,true)) +
				(!EntryID_2.HasValue ? "" : "\n AND EntryID <= " + Utils.valNull(EntryID_2.ToString() ,true)) +
				(!VehicleTypeFK_1.HasValue ? "" : "\n AND VehicleTypeFK >= " + Utils.valNull(VehicleTypeFK_1.ToString() ,true)) +
				(!VehicleTypeFK_2.HasValue ? "" : "\n AND VehicleTypeFK <= " + Utils.valNull(VehicleTypeFK_2.ToString() ,true)) +
				(EngineCapacityRangeFrom_1 == null ? "" : "\n AND EngineCapacityRangeFrom LIKE " + Utils.valNull(EngineCapacityRangeFrom_1 ,false)) +
				(EngineCapacityRangeTo_1 == null ? "" : "\n AND EngineCapacityRangeTo LIKE " + Utils.valNull(EngineCapacityRangeTo_1 ,false)) +
				(!IsPrivateUse_1.HasValue ? "" : "\n AND IsPrivateUse = " + Utils.valNull(IsPrivateUse_1.ToString() ,true)));
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string EngineCapacityRangeFrom_1 { get; set; }
		public string EngineCapacityRangeTo_1 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// Null leaves IsPrivateUse unfiltered. A value is sent as "True" or "False", as produced
		/// by bool.ToString.
		/// </summary>
		public bool? IsPrivateUse_1 { get; set; }
		public int? VehicleTypeFK_1 { get; set; }
		public int? VehicleTypeFK_2 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	}
}
