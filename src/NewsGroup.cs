/*
 * Models one tbNewsGroup row, which links a news category to a news item through NewsCategoryFK
 * and NewsFK. Its static methods build EXEC strings for the stored procedure named in SysDataSP,
 * each starting with the session's user entry value and quoted session ID. The two parent
 * properties load the referenced NewsCategory or News row through DTO queries on first access and
 * cache it. ToStringUrlParameters builds a marker-delimited text of the row, and ToString,
 * ToStringJson and ToStringUrl each strip a different set of those markers. NewsGroup_Search
 * gathers optional range bounds and turns each one that is set into extra procedure arguments.
 */
using System.Linq;
#pragma warning disable 1591

namespace ErpWeb.Services.Models
{
	// --- TABLE CLASS OBJECT -----------------------------------------------------
	
	/// <summary>
	/// Model object for the 'tbNewsGroup' table.
	/// </summary>
	[System.ComponentModel.DataAnnotations.Schema.Table("tbNewsGroup", Schema = "dbo")]
	public partial class NewsGroup
	{
		
		// -- Table Name --
		public string _ModelName { get { return "NewsGroup"; } }
		/// <summary>
		/// The table name differs from the view named in _SelectSQL, so reads and writes target
		/// different objects.
		/// </summary>
		public string _TableName { get { return "tbNewsGroup"; } }
		/// <summary>
		/// Starts at the column list with no SELECT keyword, so it only works placed after one;
		/// rows come from the vbNewsGroup view.
		/// </summary>
		public string _SelectSQL { get { return "[EntryID], [NewsCategoryFK], [NewsFK], [CreatedBy], [CreatedOn], [UpdatedBy], [UpdatedOn], [IsDeleted], [SysRowVersion], [SysRef] FROM [dbo].[vbNewsGroup]"; } }
		
		// -- Constructor --
		public NewsGroup()
		{
		}// -- ToString, ToStringJson && ToStringUrlParameters --
		/// <summary>
		/// Removes single quotes, the $ start and the &amp; end marker, but keeps ~, | and wsd. For
		/// EntryID 5, NewsCategoryFK 2, NewsFK 0, SysRowVersion 7 and nothing else set, it starts
		/// 5~2~"NewsFK_WSD":null,"CreatedBy":null, and ends with wsd|False~7~"SysRef":null,
		/// </summary>
		public override string ToString()
		{ return ToStringUrlParameters(false).Replace("'", "").Replace("$", "").Replace("&", ""); }
		
		/// <summary>
		/// The default is true, so unlike ToString it nests both parents and can run their lookup
		/// queries. It removes [, { and }, while the ] after UpdatedOn and the &amp; marker stay.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{ return ToStringUrlParameters(withParents).Replace("'", "").Replace("$", "").Replace("[", "").Replace("{", "").Replace("}", "");  }
		
		/// <summary>
		/// When withParents is true and a key is 1 or more, the parent row is read through its lazy
		/// property and its own text is nested in braces. The loaded parent must exist, because its
		/// method is called directly on the result.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{ 
			// The $ start marker is what ToString, ToStringJson and ToStringUrl strip.
			string retVal = "$";
			// An EntryID below 1 counts as an unsaved row and gives a null token instead of a
			// number.
			retVal += EntryID >= 1 ? EntryID.ToString() +"~" : "\"EntryID\":null,";
			// Three cases: a key below 1 gives the null token, withParents gives the nested
			// category text, otherwise the bare key; for example, key 2 without parents gives 2~.
			retVal += NewsCategoryFK < 1 ? "\"'NewsCategoryFK_WSD'\":null," : withParents ? "NewsCategoryNewsCategoryFK~{"+ NewsCategoryNewsCategoryFK.ToStringUrlParameters(withParents) + "}" : NewsCategoryFK.ToString() + "~";
			// Uses the same three-way choice as the category key, applied to the News parent.
			retVal += NewsFK < 1 ? "\"'NewsFK_WSD'\":null," : withParents ? "NewsNewsFK~{"+ NewsNewsFK.ToStringUrlParameters(withParents) +"}" : NewsFK.ToString() + "~";
			// Every nullable column gives a quoted-name null token when it has no value, and
			// otherwise its value followed by ~.
			retVal += !CreatedBy.HasValue ? "\"CreatedBy\":null," : CreatedBy.ToString() +"~";
			// The date is written with DateTime.ToString, so its format follows the current
			// culture.
			retVal += !CreatedOn.HasValue ? "\"CreatedOn\":null," : CreatedOn.ToString() +"~";
			retVal += !UpdatedBy.HasValue ? "\"UpdatedBy\":null," : UpdatedBy.ToString() +"~";
			// UpdatedOn ends with ] instead of ~.
			retVal += !UpdatedOn.HasValue ? "\"UpdatedOn\":null," : UpdatedOn.ToString() + "]";
			// The wsd| separator is removed only by ToStringUrl.
			retVal += "wsd" +"|";
			// The bool is written as True or False.
			retVal += IsDeleted.ToString() +"~";
			retVal += SysRowVersion.ToString() +"~";
			// SysRef is wrapped in single quotes, which ToString and ToStringJson strip and
			// ToStringUrl keeps.
			retVal += string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null," : "'" + SysRef + "'";
			// The & end marker is stripped by ToString and ToStringUrl but not by ToStringJson.
			retVal += "&";
			return retVal; 
		}
		
		/// <summary>
		/// Never loads parents, and keeps single quotes, so a SysRef value stays quoted.
		/// </summary>
		public string ToStringUrl()
		{ return ToStringUrlParameters(false).Replace("$", "").Replace("wsd", "").Replace("&", ""); }
		
		// -- PRIVATE FIELDS and PUBLIC PROPERTIES --- ---
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		/// <summary>
		/// A value below 1 means the row has no category, and the lazy loader skips the query.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _NewsCategoryFK;
		
		/// <summary>
		/// A value below 1 means the row has no news item.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int _NewsFK;
		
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
		
		/// <summary>
		/// A null or empty value is written as a null token by ToStringUrlParameters.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _SysRef;
		
		/// <summary>
		/// Holds the category after its first successful load. Changing NewsCategoryFK later does
		/// not clear it, because the setter only writes _NewsCategoryFK.
		/// </summary>
		private NewsCategory _NewsCategoryNewsCategoryFK;
		/// <summary>
		/// Works like the category cache, for the News parent.
		/// </summary>
		private News _NewsNewsFK;
		
		/// <summary>
		/// A key below 1 returns null without a query. Otherwise it selects tbNewsCategory by
		/// EntryID and keeps the first row. A lookup that finds nothing leaves the cache null, so
		/// every later access runs the query again.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("NewsGroupNewsCategoryFKs")]
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("NewsCategoryFK")]
		public virtual NewsCategory NewsCategoryNewsCategoryFK { get { return NewsCategoryFK < 1 ? null : (_NewsCategoryNewsCategoryFK ?? (_NewsCategoryNewsCategoryFK = DTO.NewsCategory_X("SELECT * FROM tbNewsCategory WHERE [EntryID] = " + NewsCategoryFK.ToString()).FirstOrDefault())); } }
		
		/// <summary>
		/// Uses the same lazy load and cache as the category property, against tbNews. The order of
		/// the two attributes has no effect.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Schema.ForeignKey("NewsFK")]
		[System.ComponentModel.DataAnnotations.Schema.InverseProperty("NewsGroupNewsFKs")]
		public virtual News NewsNewsFK { get { return NewsFK < 1 ? null : (_NewsNewsFK ?? (_NewsNewsFK = DTO.News_X("SELECT * FROM tbNews WHERE [EntryID] = " + NewsFK.ToString()).FirstOrDefault())); } }
		
		/// <summary>
		/// Sets the system data stored procedure name.
		/// </summary>
		public static string SysDataSP { private get; set; } = "NewsGroup_X";
		
		// --- ALL ---
		/// <summary>
		/// Builds the call that returns all rows from the 'NewsGroup' table, paged.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The procedure arguments are the session user value (with "1" passed as the second
			// argument), the session ID quoted by SingleQuotesExceptNull, the search through
			// valNull, then page number and page size. For pageNo 2 the string ends with , 2, 25.
			return "EXEC [dbo].["+ SysDataSP +"] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", "+ pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +", "+ pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /ALL
		
		// --- RowFirst ---
		/// <summary>
		/// Builds the call that returns the first ROW.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			// Has the same first three arguments as ALL, then a mode letter and the current row
			// id; F, L, P and N choose the first, last, previous or next row. The id is formatted
			// with the invariant culture.
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'F',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsGroupFirst
		
		// --- RowLast ---
		/// <summary>
		/// Builds the call that returns the last ROW.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			// Differs from RowFirst only in the L letter.
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'L',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsGroupLast
		
		// --- RowPrevious ---
		/// <summary>
		/// Builds the call that returns the previous ROW.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			// Passes P with the id of the row to move back from.
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'P',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsGroupPrevious
		
		// --- RowNext ---
		/// <summary>
		/// Builds the call that returns the next ROW.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			// Passes N with the id of the row to move forward from.
			return "EXEC [dbo].[" + SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") +", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +", "+ ErpWeb.Services.MyCode.Utils.valNull(search) +", 'N',"+ id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		} // -- /NewsGroupNext
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public System.DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		/// <summary>
		/// A value below 1 is treated as no row in ToStringUrlParameters.
		/// </summary>
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public System.DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int NewsCategoryFK { get { return _NewsCategoryFK; } set { _NewsCategoryFK = value; } }
		/// <summary>
		/// Setting this does not reset the cached News parent.
		/// </summary>
		public int NewsFK { get { return _NewsFK; } set { _NewsFK = value; } }
	}// -- /Table Class: NewsGroup
	
	// --- TABLE SEARCH CLASS OBJECT ---
	
	/// <summary>
	/// Search Model object for the 'NewsGroup' table.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class NewsGroup_Search
	{
		// -- PRIVATE FIELDS and PUBLIC PROPERTIES --- ---
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		/// <summary>
		/// Fields ending in _1 are inclusive lower bounds, and those ending in _2 are inclusive
		/// upper bounds; each can be set without the other.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _NewsCategoryFK_1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _NewsFK_1;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _NewsCategoryFK_2;
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int? _NewsFK_2;
		
		/// <summary>
		/// Sets the system data stored procedure name.
		/// </summary>
		public string SysDataSP { private get; set; } = "NewsGroup_X";
		
		// --- Search ---
		/// <summary>
		/// Builds the call that returns the rows from the 'NewsGroup' table that match the search criteria.
		/// </summary>
		public string Search()
		{
			// Each bound that is set adds a NULL argument and a quoted condition, in a fixed
			// order: EntryID, NewsCategoryFK, then NewsFK. With all bounds null only the user and
			// session arguments are passed. For EntryID_1 10 and NewsFK_2 3 it appends , NULL,
			// '[EntryID] >= <value>', NULL, '[NewsFK] <= <value>'. The class attribute excludes
			// SysDataSP from MVC model binding, so request data cannot set it.
			return "EXEC [dbo].["+ SysDataSP + "] " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + 
							", "+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + 
							(EntryID_1 != null ? ", NULL, '[EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'" : "") + 
							(EntryID_2 != null ? ", NULL, '[EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'" : "") + 
							(NewsCategoryFK_1 != null ? ", NULL, '[NewsCategoryFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(NewsCategoryFK_1.ToString(), true) + "'" : "") + 
							(NewsCategoryFK_2 != null ? ", NULL, '[NewsCategoryFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(NewsCategoryFK_2.ToString(), true) + "'" : "") + 
							(NewsFK_1 != null ? ", NULL, '[NewsFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(NewsFK_1.ToString(), true) + "'" : "") + 
							(NewsFK_2 != null ? ", NULL, '[NewsFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(NewsFK_2.ToString(), true) + "'" : "");
		} // -- /Search
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		/// <summary>
		/// When set, adds an upper-bound condition on EntryID.
		/// </summary>
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		/// <summary>
		/// When set, adds a lower-bound condition on NewsCategoryFK.
		/// </summary>
		public int? NewsCategoryFK_1 { get { return _NewsCategoryFK_1; } set { _NewsCategoryFK_1 = value; } }
		/// <summary>
		/// When set, adds an upper-bound condition on NewsCategoryFK.
		/// </summary>
		public int? NewsCategoryFK_2 { get { return _NewsCategoryFK_2; } set { _NewsCategoryFK_2 = value; } }
		/// <summary>
		/// When set, adds a lower-bound condition on NewsFK.
		/// </summary>
		public int? NewsFK_1 { get { return _NewsFK_1; } set { _NewsFK_1 = value; } }
		/// <summary>
		/// When set, adds an upper-bound condition on NewsFK, the last argument Search appends.
		/// </summary>
		public int? NewsFK_2 { get { return _NewsFK_2; } set { _NewsFK_2 = value; } }
	}// -- /Search Table Class: NewsGroup_Search
}// -- /Namespace
