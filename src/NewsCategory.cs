#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	// --- TABLE CLASS OBJECT -----------------------------------------------------
	
	/// <summary>
	/// Model object for the 'tbNewsCategory' table.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.Table("tbNewsCategory", Schema = "dbo")]
	public partial class NewsCategory
	{
		
		// -- Table Name --
		public string _ModelName { get { return "NewsCategory"; } }
		public string _TableName { get { return "tbNewsCategory"; } }
		public string _SelectSQL { get { return "[EntryID], [NewsCategoryName], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysDataSP] FROM [dbo].[vbNewsCategory]"; } }
		
		// -- Constructor --
		public NewsCategory()
		{
		}// -- ToString, ToStringJson && ToStringUrlParameters --
		public override string ToString()
		{ return ToStringUrlParameters(false).Replace("'", "").Replace("$", "").Replace("&", ""); }
		
		public string ToStringJson(bool withParents = true)
		{ return ToStringUrlParameters(withParents).Replace("'", "").Replace("$", "").Replace("[", "").Replace("{", "").Replace("}", "");  }
		
		public string ToStringUrlParameters(bool withParents = false)
		{ 
			string retVal = "$";
			retVal += EntryID < 1 ? "\"EntryID\":null," : EntryID.ToString() +"~";
			retVal += !string.IsNullOrEmpty(NewsCategoryName) ? "'" + NewsCategoryName +"'," : "\"NewsCategoryName\":null,";
			retVal += !CreatedBy.HasValue ? "\"CreatedBy\":null," : CreatedBy.ToString() +"~";
			retVal += !CreatedOn.HasValue ? "\"CreatedOn\":null," : CreatedOn.ToString() +"~";
			retVal += !UpdatedBy.HasValue ? "\"UpdatedBy\":null," : UpdatedBy.ToString() +"~";
			retVal += !UpdatedOn.HasValue ? "\"UpdatedOn\":null," : UpdatedOn.ToString() + "]";
			retVal += "wsd" +"|";
			retVal += IsDeleted.ToString() +"~";
			retVal += SysRowVersion.ToString() +"|";
			retVal += "&";
			return retVal; 
		}
		
		public string ToStringUrl()
		{ return ToStringUrlParameters(false).Replace("$", "").Replace("wsd", "").Replace("&", ""); }
		
		// -- PRIVATE FIELDS and PUBLIC PROPERTIES --- ---
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _NewsCategoryName;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _CreatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.DateTime? _UpdatedOn;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<NewsGroup>> NewsGroupNewsCategoryFKs(string sqlFilter = "")
		{
			var result = DTO.NewsGroup_X("SELECT * FROM tbNewsGroup WHERE [NewsCategoryFK] = " + EntryID.ToString() + " " + sqlFilter);
			return result;
		}
		
		/// <summary>
		/// Sets the system data stored procedure name.
		/// </summary>
		public static string SysDataSP { private get; set; } = "NewsCategory_X";
		
		// --- ALL ---
		/// <summary>
		/// Builds the call that returns all rows from the 'NewsCategory' table, paged.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return "EXEC [dbo].["+ SysDataSP +"] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +", "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /ALL
		
		// --- RowFirst ---
		/// <summary>
		/// Builds the call that returns the first ROW.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'F',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsCategoryFirst
		
		// --- RowLast ---
		/// <summary>
		/// Builds the call that returns the last ROW.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'L',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsCategoryLast
		
		// --- RowPrevious ---
		/// <summary>
		/// Builds the call that returns the previous ROW.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'P',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsCategoryPrevious
		
		// --- RowNext ---
		/// <summary>
		/// Builds the call that returns the next ROW.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'N',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsCategoryNext
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string HierachyID { get; set; }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public int LanguageFK { get; set; }
		public int? ModuleFK { get; set; }
		public string NewsCategoryIcon { get; set; }
		public string NewsCategoryName { get { return _NewsCategoryName; } set { _NewsCategoryName = value; } }
		public string NewsCategoryView { get; set; }
		public int? ParentFK { get; set; }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	}// -- /Table Class: NewsCategory
	
	// --- TABLE SEARCH CLASS OBJECT ---
	
	/// <summary>
	/// Search Model object for the 'NewsCategory' table.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NewsCategory_Search
	{
		// -- PRIVATE FIELDS and PUBLIC PROPERTIES --- ---
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _NewsCategoryName_1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _NewsCategoryName_2;
		
		/// <summary>
		/// Sets the system data stored procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "NewsCategory_X";
		
		// --- Search ---
		/// <summary>
		/// Builds the call that returns the rows from the 'NewsCategory' table that match the search criteria.
		/// </summary>
		public string Search()
		{
			return "EXEC [dbo].["+ SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + 
							", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + 
							(EntryID_1 != null ? ", NULL, '[EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'" : "") + 
							(EntryID_2 != null ? ", NULL, '[EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'" : "") + 
							(NewsCategoryName_1 != null ? ", NULL, '[NewsCategoryName] LIKE ''%' + " + ErpWeb.Services.MyCode.Utils.valNull(NewsCategoryName_1, false) : "");
		} // -- /Search
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string NewsCategoryName_1 { get { return _NewsCategoryName_1; } set { _NewsCategoryName_1 = value; } }
	}// -- /Search Table Class: NewsCategory_Search
}// -- /Namespace
