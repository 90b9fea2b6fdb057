/*
 * Builds the text of an exec call to pr_WasteWaterCriteriaListSearch from filter values held on
 * this object, which MVC binds as a model. Search adds the current user and session from session
 * state, then one named argument for each filter that has a value. The Bind attribute keeps
 * SysDataSP out of model binding, so code must set it before Search is called.
 */
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using ErpWeb.Services.Models;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WasteWaterCriteria_Search
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _EntryID_2 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _WasteWaterCriteriaName_1 ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _WasteWaterCriteriaName_2 ;
		string _tableName = "tbWasteWaterCriteria" ;
		
		public WasteWaterCriteria_Search()
		{
		}
		
	
				
		public string Search()
		{
			return "exec pr_WasteWaterCriteriaListSearch "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key")
			+ (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
			+ (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
			+ (WasteWaterCriteriaName_1 == null ? "" : ",@WasteWaterCriteriaName_1=" + ErpWeb.Services.MyCode.Utils.valNull(WasteWaterCriteriaName_1));
		}		
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public string WasteWaterCriteriaName_1 { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public string SysDataSP { get; set; }
	} // class

} // namespace
