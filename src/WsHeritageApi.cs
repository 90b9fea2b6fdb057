/*
 * Maps one row of the dbo.tbWsHeritageApi table to an object and builds the SQL text used to read,
 * page, step through and search those rows. The property values flow into one text form, the
 * "?name=value&" string from ToStringUrlParameters, and ToString, ToStringJson and ToStringUrl
 * only rewrite that string by character replacement. The static list and navigation methods and
 * the search class each return an EXEC command for the same stored procedure, always passing the
 * session's user id and session id first. The static procedure name is shared by every call in the
 * process, while the search class keeps its own copy. The foreign-key method runs a parameterized
 * query for related authorization-token rows keyed on EntryID.
 */
namespace ErpWeb.Services.Models
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data.Common;
	using System.Data.SqlClient;
	using System.Dynamic;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using Newtonsoft.Json;
	using ErpWeb.Services.MyCode;
	using System.Threading.Tasks;
	using System.ComponentModel.DataAnnotations;
	using System.ComponentModel.DataAnnotations.Schema;
	using ErpWeb.Services;
	using ErpWeb.Services.Models;

	/*
	EntityName:    WsHeritageApi
	DatabaseTable: "tbWsHeritageApi"
	*/
	[Table("tbWsHeritageApi", Schema = "dbo")]
	public partial class WsHeritageApi
	{
		//----------------------------------------------------------------------
		// Fields
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _EntryID;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _FunctionName;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpEndPoint;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpMethod;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRoot;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootHdr;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootIn;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _XmlRootOut;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _Notes;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _HttpResponseEndPoint;
		/// <summary>
		/// The audit columns are nullable, and ToStringUrlParameters writes the literal text null
		/// for any of them without a value.
		/// </summary>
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
		/// <summary>
		/// Is always written into the parameter string, even when zero, unlike the nullable
		/// columns.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _SysRowVersion;


		//----------------------------------------------------------------------
		// Constructors
		public WsHeritageApi()
		{
		}

    
		//----------------------------------------------------------------------
		// SQL
		static string _SysDataSP = "ali.WsHeritageApi_Data";

		//----------------------------------------------------------------------------------------------------
		public string _ModelName { get { return ("WsHeritageApi"); }}
		public string _TableName { get { return ("tbWsHeritageApi"); }}
		public string _SelectSQL { get { return ("SELECT * FROM [dbo].[tbWsHeritageApi] WHERE ([EntryID] = @EntryID)"); }}


				
			//----------------------------------------------------------------------------------------------------
			// ToString ToStringJson
			public override string ToString()
			{
				// Rewrites the parameter string by dropping every "&" and breaking lines at each
				// ", ". For example "?EntryID=5&Notes=null&" becomes "?EntryID=5Notes=null", with
				// the leading "?" kept.
				return (ToStringUrlParameters().Replace("\n", "\r\n").Replace(", ", ",\r\n\t").Replace("&", ""));
			}
			    
			public string ToStringJson(bool withParents = true)
			{
				// The replacements run in order, so the "&" to ",\r\n\t" step comes before the "="
				// to "\":\t\"" step. For example "EntryID=5&" becomes "EntryID\":\t\"5,\r\n\t".
				// The leading "?" is left in place, and any "=" or ": " inside a value is
				// rewritten too.
				return (ToStringUrlParameters(withParents).Replace("\n", "\r\n").Replace(", ", ",\r\n\t").Replace("&", ",\r\n\t").Replace(": ", "\": \"").Replace("=", "\":\t\""));
			}
			
			//----------------------------------------------------------------------------------------------------
			// ToStringUrlParameters
			public string ToStringUrlParameters(bool withParents = false)
			{
				// An EntryID below 1 is written as null, and null or empty strings are written as
				// null. Every pair ends with "&", so the result always ends with one. Values go in
				// as they are, with no escaping. The dates use the current culture's ToString
				// format. In the body shown, withParents does not change the output.
				return(
					"?" +
					((EntryID >= 1)? ("EntryID=" + EntryID.ToString() + "&"): "EntryID=null&") +
					(string.IsNullOrEmpty(FunctionName)? "FunctionName=null&": "FunctionName=" + FunctionName + "&") +
					(string.IsNullOrEmpty(HttpEndPoint)? "HttpEndPoint=null&": "HttpEndPoint=" + HttpEndPoint + "&") +
					(string.IsNullOrEmpty(HttpMethod)? "HttpMethod=null&": "HttpMethod=" + HttpMethod + "&") +
					(string.IsNullOrEmpty(XmlRoot)? "XmlRoot=null&": "XmlRoot=" + XmlRoot + "&") +
					(string.IsNullOrEmpty(XmlRootHdr)? "XmlRootHdr=null&": "XmlRootHdr=" + XmlRootHdr + "&") +
					(string.IsNullOrEmpty(XmlRootIn)? "XmlRootIn=null&": "XmlRootIn=" + XmlRootIn + "&") +
					(string.IsNullOrEmpty(XmlRootOut)? "XmlRootOut=null&": "XmlRootOut=" + XmlRootOut + "&") +
					(string.IsNullOrEmpty(Notes)? "Notes=null&": "Notes=" + Notes + "&") +
					(string.IsNullOrEmpty(HttpResponseEndPoint)? "HttpResponseEndPoint=null&": "HttpResponseEndPoint=" + HttpResponseEndPoint + "&") +
					(!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
					(!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
					(!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
					(!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
					"IsDeleted=" + IsDeleted.ToString() + "&" +
					"SysRowVersion=" + SysRowVersion.ToString() + "&" +
					""
				);
			}
			
			//----------------------------------------------------------------------------------------------------
			// ToStringUrl
			public string ToStringUrl()
			{
				// Removes every "?" and "&", including any that appear inside values, so only the
				// name=value text is left.
				return (ToStringUrlParameters().Replace("?", "").Replace("&", ""));
			}

			// FK
			//----------------------------------------------------------------------------------------------------
			[DebuggerStepThrough]
			public virtual async Task<ICollection<WsHeritageAuthorizationToken>> WsHeritageAuthorizationTokenWsheritageApiFKs(string sqlFilter = "")
			{
				// Binds EntryID as a SqlParameter and appends sqlFilter as raw SQL text inside
				// parentheses. For example "IsDeleted = 0" gives "... WHERE WsheritageApiFK =
				// @EntryID AND (IsDeleted = 0)". An empty or null filter adds nothing, and the
				// rows read come back through DTO.WsHeritageAuthorizationToken.
				return DTO.WsHeritageAuthorizationToken(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsHeritageAuthorizationToken] WHERE WsheritageApiFK = @EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
			}
		//----------------------------------------------------------------------
		// SQL
		public static string SysDataSP
		{
			// The getter is private, so outside code can replace the procedure name but cannot
			// read it back.
			private get { return (_SysDataSP); }
			// The backing field is static, so one assignment changes the procedure used by every
			// later ALL and Row* command in the process.
			set { _SysDataSP = value; }
		}

		
		//----------------------------------------------------------------------
		// List page
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Builds positional arguments in a fixed order: user id unquoted, session id quoted,
			// the search value, the mode 'List', page number and page size. Their order must match
			// the procedure's parameter order. The numbers use the invariant culture, so pageNo 2
			// and pageSize 25 end the text with "'List', 2, 25" in any locale.
			return("" +
				"EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
				Utils.valNull(search) + ", " +
				"'List', " +
				"" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " +
				"" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			);
		}
		
		//----------------------------------------------------------------------
		// Navigate list
		public static string RowFirst(int id, string search = "")
		{
			// Has the same prefix as ALL but takes no paging. It ends with the mode 'First' and
			// the current id, so the procedure finds the row relative to id under the same search.
			return("" +
				"EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
				Utils.valNull(search) + ", " +
				"'First', " +
				"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			);
		}

		public static string RowLast(int id, string search = "")
		{
			// Same shape as RowFirst. Only the mode text differs, here 'Last'.
			return("" +
				"EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
				Utils.valNull(search) + ", " +
				"'Last', " +
				"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			);
		}

		public static string RowPrevious(int id, string search = "")
		{
			// Same shape as RowFirst with mode 'Previous'. The id passed is the row the caller is
			// currently on.
			return("" +
				"EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
				Utils.valNull(search) + ", " +
				"'Previous', " +
				"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			);
		}

		public static string RowNext(int id, string search = "")
		{
			// Same shape as RowFirst with mode 'Next'. The id passed is the row the caller is
			// currently on.
			return("" +
				"EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", " +
				Utils.valNull(search) + ", " +
				"'Next', " +
				"" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""
			);
		}

		// Columns used by the class and its callers (DTO readers, searches) that no file declared.
		public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
		public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
		public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
		public string FunctionName { get { return _FunctionName; } set { _FunctionName = value; } }
		public string HttpEndPoint { get { return _HttpEndPoint; } set { _HttpEndPoint = value; } }
		public string HttpMethod { get { return _HttpMethod; } set { _HttpMethod = value; } }
		public string HttpResponseEndPoint { get { return _HttpResponseEndPoint; } set { _HttpResponseEndPoint = value; } }
		/// <summary>
		/// ToStringUrlParameters always writes this as True or False, never as null.
		/// </summary>
		public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
		public string Notes { get { return _Notes; } set { _Notes = value; } }
		public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
		public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
		public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
		public string XmlRoot { get { return _XmlRoot; } set { _XmlRoot = value; } }
		public string XmlRootHdr { get { return _XmlRootHdr; } set { _XmlRootHdr = value; } }
		public string XmlRootIn { get { return _XmlRootIn; } set { _XmlRootIn = value; } }
		public string XmlRootOut { get { return _XmlRootOut; } set { _XmlRootOut = value; } }
	}
		//----------------------------------------------------------------------
		// Class for Filter/Search/Query
		[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
		public partial class WsHeritageApi_Search
		{
			// search fields
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FunctionName_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _HttpEndPoint_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _HttpMethod_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRoot_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRootHdr_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRootIn_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRootOut_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Notes_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _HttpResponseEndPoint_1;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private int? _EntryID_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _FunctionName_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _HttpEndPoint_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _HttpMethod_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRoot_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRootHdr_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRootIn_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _XmlRootOut_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _Notes_2;
			[DebuggerBrowsable(DebuggerBrowsableState.Never)]
			private string _HttpResponseEndPoint_2;
			

			// sql
			private string _SysDataSP = "ali.WsHeritageApi_Data";
			/// <summary>
			/// The class's Bind attribute excludes this property from MVC model binding, so request
			/// data cannot set it, though code can still assign it. It starts with the same name as
			/// the static default but does not follow later changes to it.
			/// </summary>
			public string SysDataSP { private get { return (_SysDataSP); } set { _SysDataSP = value; } }
			
			//----------------------------------------------------------------------------------------------------
			// Search
			public string Search()
			{
				// Starts with the positional user id and session id, then adds a named argument
				// only for each filter that is set. A null string is left out, but an empty string
				// is still sent. With only FunctionName_1 set, the text is the EXEC prefix
				// followed by ", @FunctionName=" and what Utils.valNull returns for it. Named
				// arguments must come after all the positional ones, which this order keeps. No
				// mode word is sent, so the procedure gets no 'List' or paging values here.
				return("EXEC " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "") + ", " +
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +
				 (EntryID_1.HasValue? (", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true)) :"") +
				 (EntryID_2.HasValue? (", @EntryID2=" + Utils.valNull(EntryID_2.ToString(), true)) :"") +
				 (FunctionName_1 == null? "": (", @FunctionName=" + Utils.valNull(FunctionName_1, false))) +
				 (HttpEndPoint_1 == null? "": (", @HttpEndPoint=" + Utils.valNull(HttpEndPoint_1, false))) +
				 (HttpMethod_1 == null? "": (", @HttpMethod=" + Utils.valNull(HttpMethod_1, false))) +
				 (XmlRoot_1 == null? "": (", @XmlRoot=" + Utils.valNull(XmlRoot_1, false))) +
				 (XmlRootHdr_1 == null? "": (", @XmlRootHdr=" + Utils.valNull(XmlRootHdr_1, false))) +
				 (XmlRootIn_1 == null? "": (", @XmlRootIn=" + Utils.valNull(XmlRootIn_1, false))) +
				 (XmlRootOut_1 == null? "": (", @XmlRootOut=" + Utils.valNull(XmlRootOut_1, false))) +
				 (Notes_1 == null? "": (", @Notes=" + Utils.valNull(Notes_1, false))) +
				 (HttpResponseEndPoint_1 == null? "": (", @HttpResponseEndPoint=" + Utils.valNull(HttpResponseEndPoint_1, false))) +
				 "");
			}
		}
}
