/*
 * Maps one table row onto a model: the row's columns hold a function name, HTTP endpoints, an HTTP
 * method, XML root names and audit fields, and each column has a hidden backing field and a
 * pass-through property. ToStringUrlParameters is the single serializer, and ToString,
 * ToStringJson and ToStringUrl only rewrite its text. Two async methods load child rows keyed by
 * EntryID through a parameterized query. The static ALL and Row* methods return exec text for the
 * stored procedure held in the shared static SysDataSP and leave running it to the caller.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for ErpWeb.Services.Models.WsStanbicApi, ErpWeb in the schema.
    /// </summary>
    [Table("tbWsStanbicApi", Schema = "dbo")]
    public  partial class WsStanbicApi
    {
        /// <summary>
        /// Backing fields are hidden from the debugger, so only the public properties appear when
        /// an instance is inspected; nothing validates a value between a property and its field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int32 _EntryID;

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

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _CreatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _CreatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.Int32> _UpdatedBy;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Nullable<System.DateTime> _UpdatedOn;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;

        /// <summary>
        /// Unlike the nullable audit columns, this is a plain Int64, so it always has a value and
        /// is always serialized, as 0 when never set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Int64 _SysRowVersion;





        #region Optional Methods
        /// <summary>
        /// Leaves EntryID and SysRowVersion at 0, IsDeleted false and every string and nullable
        /// null, so a fresh instance serializes as empty values except IsDeleted=False and
        /// SysRowVersion=0.
        /// </summary>
        public WsStanbicApi()
        {
        }
        #endregion

        #region Properties
        public string _ModelName => "WsStanbicApi";

        public string _TableName => "tbWsStanbicApi";

        /// <summary>
        /// The placeholders {0} and {1} follow the table name directly, so callers must fill them
        /// with text valid in that position, or with empty strings.
        /// </summary>
        public string _SelectSQL => "select * from dbo.tbWsStanbicApi {0} {1}";




		public override string ToString()
		{
			// Turns the query form into quoted pairs, so "?EntryID=5&FunctionName=Pay&..." becomes
			// "?EntryID\": \"5, FunctionName\": \"Pay, ..." and keeps the leading question mark.
			return ToStringUrlParameters().Replace("&", ", ").Replace("=", "\": \"").Replace("&", "");
		}


		public string ToStringJson(bool withParents = true)
		{
			// Same rewrite as ToString, except the leading question mark becomes a double quote,
			// so "?EntryID=5&..." yields "\"EntryID\": \"5, ...".
			return ToStringUrlParameters(withParents).Replace("&", ", ").Replace("=", "\": \"").Replace("?", "\"" );
		} // ToStringJson


		/// <summary>
		/// Adapted for WebApi 2.0
		/// </summary>
		/// <param name="withParents">Not used.</param>
		/// <returns>Return a string who'se contents equal the properties of the Model instance on which it is called</returns>
		public string ToStringUrlParameters(bool withParents = false) {
			// Output always starts with a question mark and lists all sixteen columns in a fixed
			// order as Name=value, each followed by an ampersand except the last, so the set of
			// keys never changes with the data.
			var stringBuilder = new StringBuilder("?");

    		// An EntryID of zero or below is written with an empty value instead of the number.
    		if (EntryID >= 1) {
                stringBuilder.Append("EntryID=").Append(EntryID).Append("&");
            } else {
                stringBuilder.Append("EntryID=&");
            }
            // Strings are tested with IsNullOrEmpty, so null and empty both produce
            // "FunctionName=&"; every string column below follows the same rule.
            if (!string.IsNullOrEmpty(FunctionName)) {
                stringBuilder.Append("FunctionName=").Append(FunctionName).Append("&");
            } else {
                stringBuilder.Append("FunctionName=&");
            }
            if (!string.IsNullOrEmpty(HttpEndPoint)) {
                stringBuilder.Append("HttpEndPoint=").Append(HttpEndPoint).Append("&");
            } else {
                stringBuilder.Append("HttpEndPoint=&");
            }
            if (!string.IsNullOrEmpty(HttpMethod)) {
                stringBuilder.Append("HttpMethod=").Append(HttpMethod).Append("&");
            } else {
                stringBuilder.Append("HttpMethod=&");
            }
            if (!string.IsNullOrEmpty(XmlRoot)) {
                stringBuilder.Append("XmlRoot=").Append(XmlRoot).Append("&");
            } else {
                stringBuilder.Append("XmlRoot=&");
            }
            if (!string.IsNullOrEmpty(XmlRootHdr)) {
                stringBuilder.Append("XmlRootHdr=").Append(XmlRootHdr).Append("&");
            } else {
                stringBuilder.Append("XmlRootHdr=&");
            }
            if (!string.IsNullOrEmpty(XmlRootIn)) {
                stringBuilder.Append("XmlRootIn=").Append(XmlRootIn).Append("&");
            } else {
                stringBuilder.Append("XmlRootIn=&");
            }
            if (!string.IsNullOrEmpty(XmlRootOut)) {
                stringBuilder.Append("XmlRootOut=").Append(XmlRootOut).Append("&");
            } else {
                stringBuilder.Append("XmlRootOut=&");
            }
            if (!string.IsNullOrEmpty(Notes)) {
                stringBuilder.Append("Notes=").Append(Notes).Append("&");
            } else {
                stringBuilder.Append("Notes=&");
            }
            if (!string.IsNullOrEmpty(HttpResponseEndPoint)) {
                stringBuilder.Append("HttpResponseEndPoint=").Append(HttpResponseEndPoint).Append("&");
            } else {
                stringBuilder.Append("HttpResponseEndPoint=&");
            }
            // Nullables with a value go through Append(object), which writes the value's own
            // ToString text in the current culture.
            if (CreatedBy.HasValue) {
                stringBuilder.Append("CreatedBy=").Append(CreatedBy).Append("&");
            } else {
                stringBuilder.Append("CreatedBy=&");
            }
            // Dates are therefore written in the current culture's date and time format, not an
            // invariant one, so the text differs between servers with different cultures.
            if (CreatedOn.HasValue) {
                stringBuilder.Append("CreatedOn=").Append(CreatedOn).Append("&");
            } else {
                stringBuilder.Append("CreatedOn=&");
            }
            if (UpdatedBy.HasValue) {
                stringBuilder.Append("UpdatedBy=").Append(UpdatedBy).Append("&");
            } else {
                stringBuilder.Append("UpdatedBy=&");
            }
            if (UpdatedOn.HasValue) {
                stringBuilder.Append("UpdatedOn=").Append(UpdatedOn).Append("&");
            } else {
                stringBuilder.Append("UpdatedOn=&");
            }
            // IsDeleted is always written, as True or False from bool's text.
            stringBuilder.Append("IsDeleted=").Append(IsDeleted).Append("&");
            // SysRowVersion closes the string, with no trailing ampersand.
            stringBuilder.Append("SysRowVersion=").Append(SysRowVersion);
            return stringBuilder.ToString();

    	} // ToStringUrlParameters ()

        /// <summary>
        /// Adapted for WebApi 2.0
        /// </summary>
        /// <returns>Return a string who'se contents equal the properties of the Model instance on which it is called</returns>
        public string ToStringUrl() {
            // Strips the question mark, every "1900-01-01" substring and every ampersand, so pairs
            // run together as "EntryID=5FunctionName=Pay..."; the date text is removed only where
            // the culture formats dates in that year-month-day form.
            return ToStringUrlParameters().Replace("?", "").Replace("1900-01-01", "").Replace("&", "");
    	} // ToStringUrl ()


        #endregion

        #region Standard.FKs

        /// <summary>
        /// Load all tbWsStanbicAccountBalances filtered by parent's [Api]
        /// </summary>
        /// <param name="sqlFilter"> filter on this Dbo.sp_WsStanbicAccountBalance_Select   @SqlFilter = [Api]  =" + EntryID </param>
        public async virtual Task<ICollection<WsStanbicAccountBalance>> WsStanbicAccountBalanceWsStanbicApiFKs(string sqlFilter = "")
        {
            // Binds EntryID as @EntryID, and when sqlFilter is non-empty appends it in
            // parentheses, so "IsDeleted=0" gives "... WHERE WsStanbicApiFK=@EntryID AND
            // (IsDeleted=0)". The query text and parameter go to Utils.V, and its awaited result
            // goes to DTO.WsStanbicAccountBalance, which produces the returned collection.
            return DTO.WsStanbicAccountBalance(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsStanbicAccountBalance] WHERE WsStanbicApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        } // WsStanbicAccountBalanceWsStanbicApiFKs

        /// <summary>
        /// Load all tbWsStanbicAccountStmts filtered by parent's [Api]
        /// </summary>
        /// <param name="sqlFilter"> filter on this Dbo.sp_WsStanbicAccountStmt_Select   @SqlFilter = [Api]  =" + EntryID </param>
        public async virtual Task<ICollection<WsStanbicAccountStmt>> WsStanbicAccountStmtWsStanbicApiFKs(string sqlFilter = "")
        {
            // Same pattern as the balance loader, but over the statement table and converted by
            // DTO.WsStanbicAccountStmt; an EntryID of 0 is bound as is and matches only rows whose
            // key is 0.
            return DTO.WsStanbicAccountStmt(await ErpWeb.Services.MyCode.Utils.V("SELECT * FROM [dbo].[tbWsStanbicAccountStmt] WHERE WsStanbicApiFK=@EntryID" + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), new System.Data.SqlClient.SqlParameter("@EntryID", EntryID)));
        } // WsStanbicAccountStmtWsStanbicApiFKs


        #endregion Standard.FKs


        #region SP
        /// <summary>
        /// Static, so one value is shared by every instance and thread; changing it redirects all
        /// later ALL and Row* statements in the process.
        /// </summary>
        private static string _SysDataSP = "dbo.[sp_WsStanbicApi_Trn]" ;
        /// <summary>
        /// The setter is public but the getter is private, so other code can replace the procedure
        /// name but only this class reads it; the name goes into the exec text unquoted.
        /// </summary>
        public static string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds the text only and runs nothing. @UserName is wrapped in single quotes,
            // @SessionID is inserted bare, and @Params takes valNull(search). With pageNo 2 and
            // pageSize 25 the text ends ", @PageNo= 2, @PageSize = 25"; InvariantCulture keeps the
            // numbers free of culture-specific formatting.
            return @"
                    exec " + SysDataSP + " @DataAction = 'ALL', @UserName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @Params = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                           @", @PageNo= " + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return @"
                    exec " + SysDataSP + " @DataAction = 'ROW_FIRST', @UserName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @Params = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                           @", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the action name 'ROW_LAST'; the same id and search are
        /// passed.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return @"
                    exec " + SysDataSP + " @DataAction = 'ROW_LAST', @UserName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @Params = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                           @", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the action name 'ROW_PREVIOUS'; the same id and search are
        /// passed.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return @"
                    exec " + SysDataSP + " @DataAction = 'ROW_PREVIOUS', @UserName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @Params = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                           @", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Differs from RowFirst only in the action name 'ROW_NEXT'; the same id and search are
        /// passed.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return @"
                    exec " + SysDataSP + " @DataAction = 'ROW_NEXT', @UserName='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + ", @Params = " + ErpWeb.Services.MyCode.Utils.valNull(search) +
                           @", @EntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
                
        #endregion SP


	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public System.Nullable<System.Int32> CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
	    public System.Nullable<System.DateTime> CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
	    public System.Int32 EntryID { get { return _EntryID; } set { _EntryID = value; } }
	    public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
	    public string Notes { get { return _Notes; } set { _Notes = value; } }
	    public System.Int64 SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
	    public System.Nullable<System.Int32> UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
	    public System.Nullable<System.DateTime> UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
	    // Columns used by the class and its callers (DTO readers, searches) that no file declared.
	    public string FunctionName { get { return _FunctionName; } set { _FunctionName = value; } }
	    /// <summary>
	    /// The HTTP and XML settings are plain strings with no format checks; serialization alone
	    /// treats null and empty alike.
	    /// </summary>
	    public string HttpEndPoint { get { return _HttpEndPoint; } set { _HttpEndPoint = value; } }
	    public string HttpMethod { get { return _HttpMethod; } set { _HttpMethod = value; } }
	    public string HttpResponseEndPoint { get { return _HttpResponseEndPoint; } set { _HttpResponseEndPoint = value; } }
	    public string XmlRoot { get { return _XmlRoot; } set { _XmlRoot = value; } }
	    public string XmlRootHdr { get { return _XmlRootHdr; } set { _XmlRootHdr = value; } }
	    public string XmlRootIn { get { return _XmlRootIn; } set { _XmlRootIn = value; } }
	    public string XmlRootOut { get { return _XmlRootOut; } set { _XmlRootOut = value; } }
	} // Class

} // Namespace
