/*
 * Maps one row of dbo.tbWasteWaterCriteria and builds the text that other code sends to the
 * database for it. The instance methods render the row's columns as one delimited string in three
 * shapes, all taken from ToStringUrlParameters, and ask DTO.WasteWaterDetails for the detail rows
 * whose WasteWaterCriteriaFK equals this EntryID. The static methods only compose exec statements
 * for the list and row procedures and run nothing themselves. Each statement begins with the
 * static SysDataSP and the session values for UserEntryID and SessionID, so these must be in place
 * before any statement is built.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	[Table("tbWasteWaterCriteria",Schema="dbo")]
	public partial class WasteWaterCriteria
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int _EntryID ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		string _WasteWaterCriteriaName ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _CreatedBy ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _CreatedOn ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		int? _UpdatedBy ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DateTime? _UpdatedOn ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		bool _IsDeleted ;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		long _SysRowVersion ;
		private static string _tableName= "tbWasteWaterCriteria" ;
		
		public string _ModelName { get {return "WasteWaterCriteria";}}
		public string _TableName { get {return "tbWasteWaterCriteria";}}
		/// <summary>
		/// Selects every column, leaves out rows with IsDeleted set and adds a constant false
		/// _ModelSelected column. The closing space keeps directly appended text, such as "and
		/// X.EntryID=5", a separate token.
		/// </summary>
		public string _SelectSQL { get {return "select cast(0 as bit) _ModelSelected,X.* from dbo.tbWasteWaterCriteria X where X.IsDeleted=0 ";}}
		
		public override string ToString()
		{
			// Example: with EntryID 5, name "pH" and the rest empty,
			// "?EntryID=5&WasteWaterCriteriaName=pH&CreatedBy=null&..." becomes
			// "EntryID5+WasteWaterCriteriaNamepH+CreatedBynull+...". The replacements also change
			// any ?, & or = inside the name itself.
			return ToStringUrlParameters(false).Replace("?","").Replace("&","+").Replace("=","");
		}
		
		public string ToStringJson(bool withParents=true)
		{
			// Same as ToString, except that double quotes inside values also become single quotes.
			return ToStringUrlParameters(withParents).Replace("?","").Replace("&","+").Replace("=","").Replace("\"","'");
		}
		
		/// <summary>
		/// Columns always appear in this fixed order as Name=value pairs joined by &amp;. An
		/// EntryID below 1, an empty name and null nullable columns print the word null. IsDeleted
		/// prints True or False, and SysRowVersion always prints its number.
		/// </summary>
		public string ToStringUrlParameters(bool withParents=false)
		{
			return "?"
			 + "EntryID=" + (EntryID<1?"null":EntryID.ToString())+"&"
			 + "WasteWaterCriteriaName=" + (string.IsNullOrEmpty(WasteWaterCriteriaName)?"null":WasteWaterCriteriaName)+"&"
			 + "CreatedBy=" + (CreatedBy==null?"null":CreatedBy.ToString())+"&"
			 + "CreatedOn=" + (CreatedOn==null?"null":CreatedOn.ToString())+"&"
			 + "UpdatedBy=" + (UpdatedBy==null?"null":UpdatedBy.ToString())+"&"
			 + "UpdatedOn=" + (UpdatedOn==null?"null":UpdatedOn.ToString())+"&"
			 + "IsDeleted=" + IsDeleted
			 + "&"
			 + "SysRowVersion=" + SysRowVersion ;
		}
		
		public string ToStringUrl()
		{
			// Drops the ? and every & but keeps the = signs, so the example row reads
			// "EntryID=5WasteWaterCriteriaName=pHCreatedBy=null...".
			return ToStringUrlParameters(false).Replace("?","").Replace("&&","").Replace("&","");
		}
				

		// Get List(WasteWaterDetails) for this WasteWaterCriteria
		public virtual async Task<ICollection<WasteWaterDetails>> WasteWaterDetailsWasteWaterCriteriaFKs(string sqlFilter="")
		{
			// Passes "WasteWaterDetails? WasteWaterCriteriaFK=" plus this row's EntryID to
			// DTO.WasteWaterDetails and awaits the collection it returns. With EntryID 5, that
			// text ends in "=5".
			return await DTO.WasteWaterDetails("WasteWaterDetails? WasteWaterCriteriaFK="+EntryID.ToString());
		}	
	
		public static string ALL(string search="",int pageNo=1,int pageSize=25)
		{
			return "exec pr_WasteWaterCriteriaList "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key")
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture)
			+ ",@PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowFirst(int id,string search="")
		{
			return "exec pr_WasteWaterCriteriaListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=3"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowLast(int id,string search="")
		{
			return "exec pr_WasteWaterCriteriaListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=4"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}		

		public static string RowPrevious(int id,string search="")
		{
			return "exec pr_WasteWaterCriteriaListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=1"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}
		
		public static string RowNext(int id,string search="")
		{
			return "exec pr_WasteWaterCriteriaListRow "+SysDataSP+",@UserId=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Missing Key")+",@SessionID=" 
			+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Missing Key") 
			+ ",@Search=" + ErpWeb.Services.MyCode.Utils.valNull(search)
			+ ",@WhichRow=2"
			+ ",@EntryID=" + id.ToString(CultureInfo.InvariantCulture);
		}			
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int EntryID { get; set; }
		public bool IsDeleted { get; set; }
		public string Notes { get; set; }
		/// <summary>The columns of a measured criterion (as in WasteWaterDetails), which CRUD.WasteWaterDetails-WasteWaterCriteria.cs writes with the criteria.</summary>
		public int WasteWaterFK { get; set; }
		public int WasteWaterCriteriaFK { get; set; }
		public int MeasuredValue { get; set; }
		public long SysRowVersion { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public string WasteWaterCriteriaName { get; set; }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public static string SysDataSP { get; set; }
	} // class

} // namespace
