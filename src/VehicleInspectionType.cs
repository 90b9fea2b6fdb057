/*
 * Maps inspection types to their dbo table and exposes fixed model, table and select strings. It
 * also turns an instance into a compact name::value text used for ToString, JSON-style and URL
 * output. The related inspections are fetched by querying on this record's EntryID. Static
 * builders produce Exec commands for the procedure in sysDataSP, carrying the session's user and
 * session IDs, with @Action choosing a paged list or row navigation from a given EntryID.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
	[Table("tbVehicleInspectionType", Schema = "dbo")]
	public partial class VehicleInspectionType
	{
		#region private declarations

		// Field level declarations

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int entryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vehicleInspectionTypeName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? createdBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? createdOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? updatedBy;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? updatedOn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool isDeleted;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long sysRowVersion;

		/// <summary>
		/// Static, so a change made through SysDataSP redirects every builder in this class at
		/// once.
		/// </summary>
		private static string sysDataSP = "Models.VehicleInspectionType_Data";

		#endregion

		#region Auto Fill Properties

		/// <summary>
		/// Fixed identifiers for the model, its table and an unfiltered select of all its rows.
		/// </summary>
		public string _ModelName
		{
			get { return "VehicleInspectionType"; }
		}

		public string _TableName
		{
			get { return "tbVehicleInspectionType"; }
		}
		public string _SelectSQL
		{
			get { return "SELECT * FROM tbVehicleInspectionType"; }
		}

		#endregion

		#region Parsing Methods

		// Parsing methods allow an object to be converted into a string or json or urlparameters. Some also parse child objects.

		public override string ToString()
		{
			// Starts from the parameter form without parents, then swaps double quotes for single
			// quotes and each :: separator for ":".
			return this.ToStringUrlParameters(withParents: false)
				  .Replace("\"", "'").Replace("::", "\":\"");
		}

		public string ToStringJson(bool withParents = true)
		{
			// Applies the same conversions as ToString, then turns / into \/ and each ~ into the
			// literal text \r\n.
			return this.ToStringUrlParameters(withParents)
				  .Replace("\"", "'").Replace("::", "\":\"")
				  .Replace("/", @"\/")
				  .Replace("~", @"\r\n");
		}

		public string ToStringUrlParameters(bool withParents = false)
		{
			// Pairs are appended with no separator between them. EntryID appears only when it is 1
			// or more, so an unsaved row with 0 omits it. An empty name and null audit fields are
			// skipped, while IsDeleted and SysRowVersion are always written. Example: EntryID 5,
			// name Brake, nulls elsewhere, IsDeleted false and SysRowVersion 3 give
			// EntryID::5VehicleInspectionTypeName::BrakeIsDeleted::FalseSysRowVersion::3.
			return ""
			   + "" + (EntryID >= 1 ? @"EntryID::" + EntryID + "" : "")
			   + "" + (String.IsNullOrEmpty(VehicleInspectionTypeName) ? "" : @"VehicleInspectionTypeName::" + VehicleInspectionTypeName + "")
			   + "" + (!CreatedBy.HasValue ? "" : @"CreatedBy::" + CreatedBy + "")
			   + "" + (!CreatedOn.HasValue ? "" : @"CreatedOn::" + CreatedOn + "")
			   + "" + (!UpdatedBy.HasValue ? "" : @"UpdatedBy::" + UpdatedBy + "")
			   + "" + (!UpdatedOn.HasValue ? "" : @"UpdatedOn::" + UpdatedOn + "")
			   + "" + @"IsDeleted::" + IsDeleted + ""
			   + "" + @"SysRowVersion::" + SysRowVersion + ""
			   + ""
			;
		}

		public string ToStringUrl()
		{
			return this.ToStringUrlParameters(withParents: false);
		}

		#endregion

		#region Navigation Properties

		/// <summary>
		/// Runs a new query on every call, with no caching, and returns all inspections whose
		/// VehicleInspectionTypeFK equals this record's EntryID.
		/// </summary>
		public virtual async Task<ICollection<VehicleInspection>> VehicleInspectionVehicleInspectionTypeFKs(string sqlFilter = "")
		{
			return await DTO.VehicleInspection("SELECT * FROM tbVehicleInspection WHERE tbVehicleInspection.VehicleInspectionTypeFK = " + this.EntryID.ToString());
		}

		#endregion

		#region Data Lists

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ALL' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@PageNo='" + pageNo.ToString(CultureInfo.InvariantCulture) + "' " +
				",@PageSize='" + pageSize.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowFirst(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_FIRST' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowLast(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_LAST' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_PREVIOUS' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		public static string RowNext(int id, string search = "")
		{
			return "Exec " + SysDataSP + " " +
				" @Action='ROW_NEXT' " +
				",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				",@Search=" + Utils.valNull(search) + " " +
				",@EntryID='" + id.ToString(CultureInfo.InvariantCulture) + "' " +
				"";
		}

		#endregion
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Static wrapper over sysDataSP, so setting it here applies to all instances and to every
		/// static builder.
		/// </summary>
		public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string VehicleInspectionTypeName { get; set; }
	}


}
