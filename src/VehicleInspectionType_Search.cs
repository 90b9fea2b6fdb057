/*
 * Holds search criteria for vehicle inspection types and turns them into a text command that runs
 * the stored procedure named in SysDataSP with action SEARCH. Search reads the user and session
 * IDs from session state, then adds a named parameter for each criterion that is not null, so
 * criteria must be set before it is called.
 */
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehicleInspectionType_Search
	{
		#region private declarations

		// Field level declarations

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? entryID_2;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vehicleInspectionTypeName_1;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string vehicleInspectionTypeName_2;

		/// <summary>
		/// Default procedure name; the setter can replace it, but the class's Bind attribute keeps
		/// model binding from setting it.
		/// </summary>
		private string sysDataSP = "Models.VehicleInspectionType_Data";
		#endregion

		public VehicleInspectionType_Search() { }

		/// <summary>
		/// Build SQL and Set Values
		/// </summary>
		/// <returns></returns>
		public string Search()
		{
			// Each optional parameter begins with a comma, so an omitted criterion leaves no gap.
			// For example, with EntryID_1 = 5 and the others null, only the EntryID_1 parameter is
			// added. The name value is added without quotes around it.
			return "Exec " + SysDataSP + " " +
				" @Action='SEARCH' " +
				 ",@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "' " +
				",@SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "' " +
				"" + (this.EntryID_1 == null ? "" : ",@EntryID_1='" + Utils.valNull(this.EntryID_1.ToString(), true) + "' ") +
				"" + (this.EntryID_2 == null ? "" : ",@EntryID_2='" + Utils.valNull(this.EntryID_2.ToString(), true) + "' ") +
				"" + (this.VehicleInspectionTypeName_1 == null ? "" : ",@VehicleInspectionTypeName_1=" + Utils.valNull(this.VehicleInspectionTypeName_1, false) + " ") +
				"";
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// An empty string is not null, so it still adds the parameter.
		/// </summary>
		public string VehicleInspectionTypeName_1 { get { return vehicleInspectionTypeName_1; } set { vehicleInspectionTypeName_1 = value; } }
		public string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }
	}
}
