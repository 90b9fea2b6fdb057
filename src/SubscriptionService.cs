/*
 * Maps the dbo tables tbSubscriptionService and tbSubscriptionServiceFeatures to entity classes,
 * and adds a search class that turns filter values into a stored-procedure call. Each entity
 * builds three kinds of text: SQL strings that read related rows through the DTO *_X readers, EXEC
 * commands for the list and row-navigation procedure, and a JSON-like object.
 * ToStringUrlParameters is the only serializer; ToString, ToStringJson and ToStringUrl
 * post-process its output with string replacements. A parent row is loaded on first read from its
 * foreign key and kept in a private field. A static SysDataSP per entity class names the procedure
 * that every ALL and Row* command runs.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using System.Web.Configuration;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    // ------------------------ EXISTING POCO's ------------------------
	[Table("tbSubscriptionService",Schema="dbo")]
	public partial class SubscriptionService
    {
		/// <summary>
		/// The key of the row. ToStringUrlParameters writes any value below 1, including the
		/// default 0, as null, so an unsaved object serializes as "EntryID":null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		/// <summary>
		/// A null value means no parent. In that case ToStringUrlParameters leaves out the parent
		/// key entirely, and the SubscriptionServiceParentFK getter returns null without querying.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ServiceName;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		/// <summary>
		/// ToStringUrlParameters always emits this flag unquoted as lower-case true or false.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		/// <summary>
		/// ToStringUrlParameters always emits this as a bare number, even when it is 0.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		/// <summary>
		/// Caches the parent that the SubscriptionServiceParentFK getter loads on first read. The
		/// cache is filled only when the query finds a row; if FirstOrDefault returns null, the
		/// next read queries again. Changing ParentFK does not clear the cache, so after a read the
		/// old parent is still returned.
		/// </summary>
		private SubscriptionService _SubscriptionServiceParentFK;
		public SubscriptionService() { }

	// get table and schema
	public string _ModelName { get { return "SubscriptionService"; } }
	/// <summary>
	/// The table name without schema; the Table attribute on the class adds dbo.
	/// </summary>
	public string _TableName { get { return "tbSubscriptionService"; } }	
	public string _SelectSQL { get { return @"SELECT						dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [EntryID]
						,dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [_PK]
						,dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [_Name]
						,dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [_Code]
						,dbo.[fnTranslate](a.ParentFK, default, default, default, default, default) [ParentFK]
						,dbo.[fnTranslate](a.ParentFK, default, default, default, default, default) [SubscriptionServiceParentFK]
						,dbo.[fnTranslate](a.ServiceName, default, default, default, default, default) [ServiceName]
						,dbo.[fnTranslate](a.Notes, default, default, default, default, default) [Notes]	
						,dbo.[fnTranslate](a.CreatedBy, default, default, default, default, default) [CreatedBy]
						,dbo.[fnTranslate](a.CreatedOn, default, default, default, default, default) [CreatedOn]
						,dbo.[fnTranslate](a.UpdatedBy, default, default, default, default, default) [UpdatedBy]
						,dbo.[fnTranslate](a.UpdatedOn, default, default, default, default, default) [UpdatedOn]		
						,CASE WHEN fav.EntryID IS NULL THEN 0 ELSE 1 END [_IsFavorite]
						,a.IsDeleted
						,a.SysRowVersion
						,a.SysRef
				FROM tbSubscriptionService [a]
				LEFT JOIN sysFavorites fav ON fav.UserFK = @EntryID1 AND fav.TableName = 'Table_tbSubscriptionService' AND fav.RecordFk = a.EntryID"; } }

/// <summary>
/// The replacements act only on quoted tokens, so the bare null and false that
/// ToStringUrlParameters writes are left alone. A string column whose text is exactly null becomes
/// 0, true loses its quotes, and false becomes empty.
/// </summary>
public override string ToString() { return ToStringUrlParameters(withParents:false).Replace("\"null\"", "0").Replace("\"true\"", "true").Replace("\"false\"", ""); }
		/// <summary>
		/// The replacements run in order. &amp;quot; becomes a double quote; &amp;#39; becomes an
		/// apostrophe, and then every apostrophe is backslash-escaped. So Notes "it&amp;#39;s"
		/// comes out as it\'s. By default the parent is nested as a full object, not given as its
		/// key.
		/// </summary>
		public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents:withParents).Replace("\"null\"", "0").Replace("\"true\"", "true").Replace("&quot;", "\"").Replace("&#39;","'").Replace("'",@"\'"); }
		/// <summary>
		/// Builds the object by concatenating one piece per column. With withParents false, foreign
		/// keys are written as numbers. With withParents true, each present parent is written as
		/// its own ToStringUrlParameters output, passing the flag on, so a chain of ParentFK links
		/// nests one level per ancestor.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
					// Every piece ends with a comma except SysRef, so the object never has a
					// trailing comma. Example: EntryID 0, ParentFK null, ServiceName "Basic",
					// Notes empty gives {"EntryID":null,"ServiceName":"Basic","Notes":null,...
					// ending in "SysRef":null}. Strings and dates are inserted unescaped, and
					// dates use DateTime's default ToString format.
					return "{"

						    +(EntryID < 1 ? "\"EntryID\":null," : "\"EntryID\":"+EntryID+",")

						    +(ParentFK == null ? "" : withParents ? "\"SubscriptionServiceParentFK\":"+SubscriptionServiceParentFK.ToStringUrlParameters(withParents)+"," : "\"ParentFK\":"+ParentFK+",")
						    +(string.IsNullOrEmpty(ServiceName) ? "\"ServiceName\":null," : "\"ServiceName\":\""+ServiceName+"\",")
						    +(string.IsNullOrEmpty(Notes) ? "\"Notes\":null," : "\"Notes\":\""+Notes+"\",")
						    +(CreatedBy == null ? "\"CreatedBy\":null," : "\"CreatedBy\":"+CreatedBy+",")
						    +(CreatedOn == null ? "\"CreatedOn\":null," : "\"CreatedOn\":\""+CreatedOn+"\",")
						    +(UpdatedBy == null ? "\"UpdatedBy\":null," : "\"UpdatedBy\":"+UpdatedBy+",")
						    +(UpdatedOn == null ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\""+UpdatedOn+"\",")

				    			+"\"IsDeleted\":"+IsDeleted.ToString().ToLower()+","
				    			+"\"SysRowVersion\":"+SysRowVersion+","
						    +(string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null" : "\"SysRef\":\""+SysRef+"\"")
					+"}";
		}
		/// <summary>
		/// Removes every double quote, closing brace and comma, including those inside values, and
		/// keeps the opening brace. So {"EntryID":5,"ServiceName":"Basic" becomes
		/// {EntryID:5ServiceName:Basic.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters(withParents:false).Replace("\"","").Replace("}","").Replace(",",""); }

		// CHILD (many) TABLES to return
		public virtual async Task<ICollection<SubscriptionPricing>> SubscriptionPricingSubscriptionServiceFKs(string sqlFilter = "") { return await Task.Run(() => DTO.SubscriptionPricing_X("SELECT * FROM tbSubscriptionPricing a WHERE (a.SubscriptionServiceFK= "+ EntryID + ") " + sqlFilter));}
		/// <summary>
		/// Loads the child services whose ParentFK equals this EntryID. The sqlFilter text is
		/// appended after the closing parenthesis, so it must begin with its own connector, such as
		/// " AND a.IsDeleted = 0". Task.Run moves the synchronous DTO read onto a thread-pool
		/// thread.
		/// </summary>
		public virtual async Task<ICollection<SubscriptionService>> SubscriptionServiceParentFKs(string sqlFilter = "") { return await Task.Run(() => DTO.SubscriptionService_X("SELECT * FROM tbSubscriptionService a WHERE (a.ParentFK= "+ EntryID + ") " + sqlFilter));}
		/// <summary>
		/// Uses the same pattern as the other child loaders, matching tbSubscriptionServiceFeatures
		/// rows on SubscriptionServiceFK = EntryID.
		/// </summary>
		public virtual async Task<ICollection<SubscriptionServiceFeatures>> SubscriptionServiceFeaturesSubscriptionServiceFKs(string sqlFilter = "") { return await Task.Run(() => DTO.SubscriptionServiceFeatures_X("SELECT * FROM tbSubscriptionServiceFeatures a WHERE (a.SubscriptionServiceFK= "+ EntryID + ") " + sqlFilter));}
		/// <summary>
		/// Uses the same pattern, for tbSubscriptionSubscribers rows that point at this service.
		/// </summary>
		public virtual async Task<ICollection<SubscriptionSubscribers>> SubscriptionSubscribersSubscriptionServiceFKs(string sqlFilter = "") { return await Task.Run(() => DTO.SubscriptionSubscribers_X("SELECT * FROM tbSubscriptionSubscribers a WHERE (a.SubscriptionServiceFK= "+ EntryID + ") " + sqlFilter));}

		// REFERENCE (one) TABLES to return - consolidated in App
		[InverseProperty("SubscriptionServiceParentFKs")]
		[ForeignKey("ParentFK")]
		public virtual SubscriptionService SubscriptionServiceParentFK { get { return ParentFK == null ? null : _SubscriptionServiceParentFK ?? (_SubscriptionServiceParentFK = DTO.SubscriptionService_X("SELECT * FROM tbSubscriptionService WHERE EntryID = "+ParentFK).FirstOrDefault()); } }
		/// <summary>
		/// The field is static, so one value is shared by every SubscriptionService command built
		/// in the process.
		/// </summary>
		private static string _GetSP = "spTableDataGet_Web";
		/// <summary>
		/// The public setter changes the procedure for all later ALL and Row* calls on this class.
		/// The private getter lets only this class read it.
		/// </summary>
		public static string SysDataSP { private get { return _GetSP; } set { _GetSP = value; } }

		// call default spTableDataGet
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @PageNo={4}, @PageSize={5}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), pageNo, pageSize); } 
		public static string RowFirst(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowFirst={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
		public static string RowLast(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowLast={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
		public static string RowPrevious(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowPrevious={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
		/// <summary>
		/// id is an int, so it is formatted as a bare number; search passes through Utils.valNull.
		/// </summary>
		public static string RowNext(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowNext={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	/// <summary>
    	/// These properties only read and write the hidden backing fields, which carry the rules
    	/// noted on them.
    	/// </summary>
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public string Notes { get { return _Notes; } set { _Notes = value; } }
    	public int? ParentFK { get { return _ParentFK; } set { _ParentFK = value; } }
    	public string ServiceName { get { return _ServiceName; } set { _ServiceName = value; } }
    	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class SubscriptionService_Search
	{
		/// <summary>
		/// Each nullable filter field is sent to the procedure only when it is non-null.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _EntryID_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ServiceName_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_1;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _ParentFK_2;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Search;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SortCol;
		/// <summary>
		/// This is an instance field, unlike the static one on the entity classes, so each search
		/// object can target its own procedure.
		/// </summary>
		private string _GetSP = "spTableDataGet_Web";
		/// <summary>
		/// The Bind attribute on the class excludes SysDataSP, so MVC model binding cannot set it
		/// from request data; only code can change it.
		/// </summary>
		public string SysDataSP { private get { return _GetSP; } set { _GetSP = value; } }
		public SubscriptionService_Search() { }

		// call default spTableDataGet
		public string Search()
		{
			// Starts with the procedure name, the user id and the session id, then appends one ",
			// @Name=value" pair for each non-null filter. Numeric filters pass through valNull
			// with isNumeric true. An empty string is not null, so ServiceName_1 = "" is still
			// sent. Example: only EntryID_1 = 5 gives the base EXEC text followed by ",
			// @EntryID_1=" and valNull("5", isNumeric:true).
			return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")))

							+(EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isNumeric:true))
							+(EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isNumeric:true))
							+(ParentFK_1 == null ? "" : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), isNumeric:true))
							+(ParentFK_2 == null ? "" : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), isNumeric:true))
							+(ServiceName_1 == null ? "" : ", @ServiceName_1=" + Utils.valNull(ServiceName_1))
							+(Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1))
							;
		}
		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
		public int? ParentFK_1 { get { return _ParentFK_1; } set { _ParentFK_1 = value; } }
		public int? ParentFK_2 { get { return _ParentFK_2; } set { _ParentFK_2 = value; } }
		public string ServiceName_1 { get { return _ServiceName_1; } set { _ServiceName_1 = value; } }
	}

	[Table("tbSubscriptionServiceFeatures",Schema="dbo")]
	public partial class SubscriptionServiceFeatures
    {
		/// <summary>
		/// A value below 1 is written as null by ToStringUrlParameters, as in SubscriptionService.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		
		/// <summary>
		/// Not nullable, so "no service" is the default 0. ToStringUrlParameters leaves out the key
		/// when the value is below 1, and the navigation getter returns null in that case.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SubscriptionServiceFK;
		
		/// <summary>
		/// Follows the same below-1 rule as SubscriptionServiceFK, for the SubscriptionFeatures
		/// parent.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _SubscriptionFeaturesFK;
		
		/// <summary>
		/// Stored as a string; an empty or null value serializes as null, and anything else as
		/// quoted text.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ConfigMinValue;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _ConfigMaxValue;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _CreatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _CreatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _UpdatedBy;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private DateTime? _UpdatedOn;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _IsDeleted;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;
		
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _SysRef;

		/// <summary>
		/// Caches the service loaded by SubscriptionServiceSubscriptionServiceFK. It is filled only
		/// when a row is found and is not cleared when SubscriptionServiceFK changes.
		/// </summary>
		private SubscriptionService _SubscriptionServiceSubscriptionServiceFK;

		/// <summary>
		/// Caches the SubscriptionFeatures row loaded on first read, under the same rules as the
		/// service cache.
		/// </summary>
		private SubscriptionFeatures _SubscriptionFeaturesSubscriptionFeaturesFK;
		public SubscriptionServiceFeatures() { }

	// get table and schema
	public string _ModelName { get { return "SubscriptionServiceFeatures"; } }
	/// <summary>
	/// The table name without schema; the Table attribute on the class adds dbo.
	/// </summary>
	public string _TableName { get { return "tbSubscriptionServiceFeatures"; } }	
	/// <summary>
	/// Works like SubscriptionService._SelectSQL. Each foreign key is also aliased under its
	/// navigation property's name, and the favorites join uses this table's own tag, so favorites
	/// of the two tables stay separate.
	/// </summary>
	public string _SelectSQL { get { return @"SELECT						dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [EntryID]
						,dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [_PK]
						,dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [_Name]
						,dbo.[fnTranslate](a.EntryID, default, default, default, default, default) [_Code]
						,dbo.[fnTranslate](a.SubscriptionServiceFK, default, default, default, default, default) [SubscriptionServiceFK]
						,dbo.[fnTranslate](a.SubscriptionServiceFK, default, default, default, default, default) [SubscriptionServiceSubscriptionServiceFK]
						,dbo.[fnTranslate](a.SubscriptionFeaturesFK, default, default, default, default, default) [SubscriptionFeaturesFK]
						,dbo.[fnTranslate](a.SubscriptionFeaturesFK, default, default, default, default, default) [SubscriptionFeaturesSubscriptionFeaturesFK]
						,dbo.[fnTranslate](a.ConfigMinValue, default, default, default, default, default) [ConfigMinValue]
						,dbo.[fnTranslate](a.ConfigMaxValue, default, default, default, default, default) [ConfigMaxValue]
						,dbo.[fnTranslate](a.Notes, default, default, default, default, default) [Notes]	
						,dbo.[fnTranslate](a.CreatedBy, default, default, default, default, default) [CreatedBy]
						,dbo.[fnTranslate](a.CreatedOn, default, default, default, default, default) [CreatedOn]
						,dbo.[fnTranslate](a.UpdatedBy, default, default, default, default, default) [UpdatedBy]
						,dbo.[fnTranslate](a.UpdatedOn, default, default, default, default, default) [UpdatedOn]		
						,CASE WHEN fav.EntryID IS NULL THEN 0 ELSE 1 END [_IsFavorite]
						,a.IsDeleted
						,a.SysRowVersion
						,a.SysRef
				FROM tbSubscriptionServiceFeatures [a]
				LEFT JOIN sysFavorites fav ON fav.UserFK = @EntryID1 AND fav.TableName = 'Table_tbSubscriptionServiceFeatures' AND fav.RecordFk = a.EntryID"; } }

/// <summary>
/// Post-processes the serializer output in the same way as SubscriptionService.ToString, touching
/// only quoted null, true and false.
/// </summary>
public override string ToString() { return ToStringUrlParameters(withParents:false).Replace("\"null\"", "0").Replace("\"true\"", "true").Replace("\"false\"", ""); }
		public string ToStringJson(bool withParents=true) { return ToStringUrlParameters(withParents:withParents).Replace("\"null\"", "0").Replace("\"true\"", "true").Replace("&quot;", "\"").Replace("&#39;","'").Replace("'",@"\'"); }
		/// <summary>
		/// Works like SubscriptionService's version, with two parents. With withParents true, the
		/// service and the feature each nest their own ToStringUrlParameters output, but only when
		/// their key is at least 1.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
					// Every piece ends with a comma except SysRef. An absent parent, with its key
					// below 1, leaves out both the key and the nested object.
					return "{"

						    +(EntryID < 1 ? "\"EntryID\":null," : "\"EntryID\":"+EntryID+",")

						    +(SubscriptionServiceFK < 1 ? "" : withParents ? "\"SubscriptionServiceSubscriptionServiceFK\":"+SubscriptionServiceSubscriptionServiceFK.ToStringUrlParameters(withParents)+"," : "\"SubscriptionServiceFK\":"+SubscriptionServiceFK+",")
						    +(SubscriptionFeaturesFK < 1 ? "" : withParents ? "\"SubscriptionFeaturesSubscriptionFeaturesFK\":"+SubscriptionFeaturesSubscriptionFeaturesFK.ToStringUrlParameters(withParents)+"," : "\"SubscriptionFeaturesFK\":"+SubscriptionFeaturesFK+",")
						    +(string.IsNullOrEmpty(ConfigMinValue) ? "\"ConfigMinValue\":null," : "\"ConfigMinValue\":\""+ConfigMinValue+"\",")
						    +(string.IsNullOrEmpty(ConfigMaxValue) ? "\"ConfigMaxValue\":null," : "\"ConfigMaxValue\":\""+ConfigMaxValue+"\",")
						    +(string.IsNullOrEmpty(Notes) ? "\"Notes\":null," : "\"Notes\":\""+Notes+"\",")
						    +(CreatedBy == null ? "\"CreatedBy\":null," : "\"CreatedBy\":"+CreatedBy+",")
						    +(CreatedOn == null ? "\"CreatedOn\":null," : "\"CreatedOn\":\""+CreatedOn+"\",")
						    +(UpdatedBy == null ? "\"UpdatedBy\":null," : "\"UpdatedBy\":"+UpdatedBy+",")
						    +(UpdatedOn == null ? "\"UpdatedOn\":null," : "\"UpdatedOn\":\""+UpdatedOn+"\",")

				    			+"\"IsDeleted\":"+IsDeleted.ToString().ToLower()+","
				    			+"\"SysRowVersion\":"+SysRowVersion+","
						    +(string.IsNullOrEmpty(SysRef) ? "\"SysRef\":null" : "\"SysRef\":\""+SysRef+"\"")
					+"}";
		}
		/// <summary>
		/// Strips the same characters as SubscriptionService.ToStringUrl, so the opening brace
		/// stays.
		/// </summary>
		public string ToStringUrl() { return ToStringUrlParameters(withParents:false).Replace("\"","").Replace("}","").Replace(",",""); }

		// REFERENCE (one) TABLES to return - consolidated in App
		[InverseProperty("SubscriptionServiceFeaturesSubscriptionServiceFKs")]
		[ForeignKey("SubscriptionServiceFK")]
		public virtual SubscriptionService SubscriptionServiceSubscriptionServiceFK { get { return SubscriptionServiceFK>= 1 ? _SubscriptionServiceSubscriptionServiceFK ?? (_SubscriptionServiceSubscriptionServiceFK = DTO.SubscriptionService_X("SELECT * FROM tbSubscriptionService WHERE EntryID = "+SubscriptionServiceFK).FirstOrDefault()) : null; } }
		/// <summary>
		/// Loads tbSubscriptionFeatures by SubscriptionFeaturesFK on first read when the key is at
		/// least 1. Otherwise it returns null without querying.
		/// </summary>
		[InverseProperty("SubscriptionServiceFeaturesSubscriptionFeaturesFKs")]
		[ForeignKey("SubscriptionFeaturesFK")]
		public virtual SubscriptionFeatures SubscriptionFeaturesSubscriptionFeaturesFK { get { return SubscriptionFeaturesFK>= 1 ? _SubscriptionFeaturesSubscriptionFeaturesFK ?? (_SubscriptionFeaturesSubscriptionFeaturesFK = DTO.SubscriptionFeatures_X("SELECT * FROM tbSubscriptionFeatures WHERE EntryID = "+SubscriptionFeaturesFK).FirstOrDefault()) : null; } }
		/// <summary>
		/// This static is separate from SubscriptionService._GetSP, so setting one class's
		/// SysDataSP does not affect the other.
		/// </summary>
		private static string _GetSP = "spTableDataGet_Web";
		public static string SysDataSP { private get { return _GetSP; } set { _GetSP = value; } }

		// call default spTableDataGet
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @PageNo={4}, @PageSize={5}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), pageNo, pageSize); } 
		/// <summary>
		/// Builds the same EXEC text as SubscriptionService.RowFirst, but with this class's
		/// SysDataSP.
		/// </summary>
		public static string RowFirst(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowFirst={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
		public static string RowLast(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowLast={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
		public static string RowPrevious(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowPrevious={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
		public static string RowNext(int id, string search = "") { return string.Format("EXEC {0} @EntryID1={1}, @SessionID={2}, @Search={3}, @RowNext={4}", SysDataSP, Utils.GetSessionValue(Sessions.UserEntryID, "null"), Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null")), Utils.valNull(search), id); }
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public string ConfigMaxValue { get { return _ConfigMaxValue; } set { _ConfigMaxValue = value; } }
    	public string ConfigMinValue { get { return _ConfigMinValue; } set { _ConfigMinValue = value; } }
    	public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
    	public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
    	public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
    	public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
    	public string Notes { get { return _Notes; } set { _Notes = value; } }
    	/// <summary>
    	/// Setting this property leaves any cached feature in place.
    	/// </summary>
    	public int SubscriptionFeaturesFK { get { return _SubscriptionFeaturesFK; } set { _SubscriptionFeaturesFK = value; } }
    	/// <summary>
    	/// Setting this property leaves any cached service in place, so a later read still returns
    	/// the earlier parent.
    	/// </summary>
    	public int SubscriptionServiceFK { get { return _SubscriptionServiceFK; } set { _SubscriptionServiceFK = value; } }
    	public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
    	public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
    	public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
    	public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }
}
