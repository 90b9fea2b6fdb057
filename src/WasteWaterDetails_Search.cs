/*
 * Builds the text of an exec call to pr_WasteWaterDetailsListSearch from filter values held on
 * this object, which MVC binds as a model. Search starts with the current user and session from
 * session state, then appends one named argument for each filter that has a value, in a fixed
 * order. The Bind attribute excludes SysDataSP from binding, so it has to be assigned in code
 * before Search runs.
 */
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WasteWaterDetails_Search
	{
		/// <summary>
		/// These fields are hidden from debugger variable windows, and Search reads the public
		/// auto-properties rather than these fields.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _WasteWaterFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _WasteWaterFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _WasteWaterCriteriaFK_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _WasteWaterCriteriaFK_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _MeasuredValue_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _MeasuredValue_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _Notes_2 ;
		string _tableName = "tbWasteWaterDetails" ;
		
		public WasteWaterDetails_Search()
		{
		}
		
	
				
		public string Search()
		{
			// Each nullable int is tested with HasValue and converted with ToString before it goes
			// to valNull, and the _1 and _2 members of a pair are sent as separate arguments. For
			// example, WasteWaterFK_1 = 12 and MeasuredValue_2 = 0 add @WasteWaterFK_1 and
			// @MeasuredValue_2, because zero still counts as a value; the other pairs stay out of
			// the call.
			return "exec pr_WasteWaterDetailsListSearch "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key")
			+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (!WasteWaterFK_1.HasValue ? "" : ",@WasteWaterFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WasteWaterFK_1.ToString(), true))
			+ (!WasteWaterFK_2.HasValue ? "" : ",@WasteWaterFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WasteWaterFK_2.ToString(), true))
			+ (!WasteWaterCriteriaFK_1.HasValue ? "" : ",@WasteWaterCriteriaFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(WasteWaterCriteriaFK_1.ToString(), true))
			+ (!WasteWaterCriteriaFK_2.HasValue ? "" : ",@WasteWaterCriteriaFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(WasteWaterCriteriaFK_2.ToString(), true))
			+ (!MeasuredValue_1.HasValue ? "" : ",@MeasuredValue_1=" + ErpWeb.Services.MyCode.Utils.valNull(MeasuredValue_1.ToString(), true))
			+ (!MeasuredValue_2.HasValue ? "" : ",@MeasuredValue_2=" + ErpWeb.Services.MyCode.Utils.valNull(MeasuredValue_2.ToString(), true))
			+ (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1));
		}		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? MeasuredValue_1 { get; set; }
		public int? MeasuredValue_2 { get; set; }
		/// <summary>
		/// Notes_1 is the only notes filter Search sends. As a reference type it is tested against
		/// null instead of HasValue.
		/// </summary>
		public string Notes_1 { get; set; }
		public int? WasteWaterCriteriaFK_1 { get; set; }
		public int? WasteWaterCriteriaFK_2 { get; set; }
		public int? WasteWaterFK_1 { get; set; }
		public int? WasteWaterFK_2 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	} // class

} // namespace
