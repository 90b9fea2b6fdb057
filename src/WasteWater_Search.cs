/*
 * Builds the text of an exec call to pr_WasteWaterListSearch from filter values held on this
 * object, which MVC binds as a model. These include a pair of inspection dates. Search starts with
 * the current user and session from session state and appends one named argument for each filter
 * that has a value. The Bind attribute excludes SysDataSP from binding, so code must set it before
 * calling Search.
 */
using System;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WasteWater_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _AddressLocationFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _AddressLocationFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _InspectionDate_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _InspectionDate_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes_2 ;
		string _tableName = "tbWasteWater" ;
		
		public WasteWater_Search()
		{
		}
		
	
				
		/// <summary>
		/// Returns the statement text without executing it. Arguments appear in the order of the
		/// concatenation below, and unset filters are left out instead of being sent as NULL.
		/// </summary>
		public string Search()
		{
			// Dates take a different path from the ints. InspectionDate_1 and InspectionDate_2 go
			// through ToDateString before valNull and are passed without the true flag the int
			// filters use. With InspectionDate_1 set and InspectionDate_2 null, only
			// @InspectionDate_1 is appended after the ID and location filters.
			return "exec pr_WasteWaterListSearch "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key")
			+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (!AddressLocationFK_1.HasValue ? "" : ",@AddressLocationFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true))
			+ (!AddressLocationFK_2.HasValue ? "" : ",@AddressLocationFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true))
			+ (!InspectionDate_1.HasValue ? "" : ",@InspectionDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InspectionDate_1)))
			+ (!InspectionDate_2.HasValue ? "" : ",@InspectionDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(InspectionDate_2)))
			+ (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
		}		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? AddressLocationFK_1 { get; set; }
		public int? AddressLocationFK_2 { get; set; }
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// These dates are nullable so that a missing date leaves its argument out of the call.
		/// </summary>
		public DateTime? InspectionDate_1 { get; set; }
		public DateTime? InspectionDate_2 { get; set; }
		public string Notes_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	} // class

} // namespace
