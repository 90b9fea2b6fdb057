/*
 * Represents one row of tbWsCalrariaApi, holding a function name, an HTTP endpoint and method,
 * several XML root names, notes and a response endpoint. ToStringUrlParameters is the single
 * source that ToString, ToStringJson and ToStringUrl post-process with replacements. The static
 * builders produce EXEC command text for the procedure named by the static, publicly settable
 * SysDataSP, reading the user's entry ID and session ID at call time. Filter supplies two SELECT
 * prefixes that a caller completes by appending a value.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// There are no comments for WsCalrariaApi in the schema.
    /// </summary>
	[Table("tbWsCalrariaApi",Schema = "dbo")]
	public class WsCalrariaApi
	{
        /// <summary>
        /// There are no comments for _ModelName in the schema.
        /// </summary>
        public string _ModelName => "WsCalrariaApi";
        /// <summary>
        /// There are no comments for _TableName in the schema.
        /// </summary>
        public string _TableName => "tbWsCalrariaApi";
        /// <summary>
        /// Queries of the rows of an EntryID or a FunctionName (the value follows).
        /// </summary>
        public static class Filter
        {
            /// <summary>
            /// The table is named without a database prefix, so unlike _SelectSQL it resolves
            /// against whichever database the connection is using.
            /// </summary>
            public const string _EntryID = "SELECT * FROM tbWsCalrariaApi WHERE EntryID = ";
            /// <summary>
            /// FunctionName is text, so the appended value has to be a complete SQL literal with
            /// its own quotes, whereas _EntryID takes a bare number such as 12.
            /// </summary>
            public const string _FunctionName = "SELECT * FROM tbWsCalrariaApi WHERE FunctionName = ";
        }
        /// <summary>
        /// There are no comments for _SelectSQL in the schema.
        /// </summary>
        public string _SelectSQL => @"
				SELECT  tt.* , t2.SysFullName
				FROM    Recruitment.dbo.tbWsCalrariaApi tt
						LEFT JOIN Security.dbo.tbSysEntries t2 ON tt.SysEntryID = t2.SysEntryID";

        /// <summary>
        /// There are no comments for EntryID in the schema.
        /// </summary>
        public int EntryID
		{
			// Zero or less counts as unassigned, and the EntryID pair is then left out of
			// ToStringUrlParameters output.
			get;
			set;
		}
        /// <summary>
        /// There are no comments for FunctionName in the schema.
        /// </summary>
        public string FunctionName
        {
            // The string fields from here to HttpResponseEndPoint are written into
            // ToStringUrlParameters as they are: null comes out as "", and an embedded quote or
            // comma is not escaped.
            get;
            set;
        }
        /// <summary>
        /// There are no comments for HttpEndPoint in the schema.
        /// </summary>
        public string HttpEndPoint
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for HttpMethod in the schema.
        /// </summary>
        public string HttpMethod
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for XmlRoot in the schema.
        /// </summary>
        public string XmlRoot
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for XmlRootHdr in the schema.
        /// </summary>
        public string XmlRootHdr
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for XmlRootIn in the schema.
        /// </summary>
        public string XmlRootIn
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for XmlRootOut in the schema.
        /// </summary>
        public string XmlRootOut
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for Notes in the schema.
        /// </summary>
        public string Notes
        {
            // A comma in Notes becomes & in ToStringUrl, so "a,b" turns into Notes:a&b there.
            get;
            set;
        }
        /// <summary>
        /// There are no comments for HttpResponseEndPoint in the schema.
        /// </summary>
        public string HttpResponseEndPoint
        {
            get;
            set;
        }
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        public int? CreatedBy
		{
			// Null audit values are written as ""; the DateTime? fields use ToString without a
			// format, so their text follows the current thread culture.
			get;
			set;
		}
        /// <summary>
        /// There are no comments for CreatedOn in the schema.
        /// </summary>
        public System.DateTime? CreatedOn
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for UpdatedBy in the schema.
        /// </summary>
        public int? UpdatedBy
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for UpdatedOn in the schema.
        /// </summary>
        public System.DateTime? UpdatedOn
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for IsDeleted in the schema.
        /// </summary>
        public bool IsDeleted
		{
			get;
			set;
		}
        /// <summary>
        /// There are no comments for SysRowVersion in the schema.
        /// </summary>
        public long SysRowVersion
		{
			get;
			set;
		}

        #region JSON Model

        /// <summary>
        /// Backslash-escapes every quote and removes the opening brace, keeping the closing one;
        /// EntryID 4 makes it begin \"EntryID\":\"4\",\"FunctionName\":\".
        /// </summary>
        public override string ToString() {
			return ToStringUrlParameters().Replace(@"""",@"\""").Replace("{","").Replace(":\"\"",":null");
		}

		/// <summary>
		/// Same as ToString plus Replace passes for :"null" and Date":, with withParents handed on
		/// to ToStringUrlParameters.
		/// </summary>
		public string ToStringJson(bool withParents = true)
		{
            return ToStringUrlParameters(withParents).Replace(@"""",@"\""").Replace("{","").Replace(":\"\"",":null").Replace(":\"null\"",":null").Replace("Date\":",@"Date\"":");
		}

		/// <summary>
		/// Lists all sixteen columns in declaration order, every value quoted. FunctionName F,
		/// HttpMethod POST, IsDeleted true and the rest empty gives
		/// {"FunctionName":"F","HttpEndPoint":"","HttpMethod":"POST",...,"IsDeleted":"True","SysRowVersion":"0"}
		/// when EntryID is 0, with "EntryID":"4", in front when EntryID is 4.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false){
			return "{"
+(EntryID<=0?"":@"""EntryID"":"""+EntryID+@""",")+"\"FunctionName\":\""+FunctionName+@""""+",\"HttpEndPoint\":\""+HttpEndPoint+@""""+",\"HttpMethod\":\""+HttpMethod+@""""+",\"XmlRoot\":\""+XmlRoot+@""""+",\"XmlRootHdr\":\""+XmlRootHdr+@""""+",\"XmlRootIn\":\""+XmlRootIn+@""""+",\"XmlRootOut\":\""+XmlRootOut+@""""+",\"Notes\":\""+Notes+@""""+",\"HttpResponseEndPoint\":\""+HttpResponseEndPoint+@""""+",\"CreatedBy\":\""+CreatedBy.ToString()+@""""+",\"CreatedOn\":\""+CreatedOn.ToString()+@""""+",\"UpdatedBy\":\""+UpdatedBy.ToString()+@""""+",\"UpdatedOn\":\""+UpdatedOn.ToString()+@""""+",\"IsDeleted\":\""+IsDeleted+@""""+",\"SysRowVersion\":\""+SysRowVersion+@""""+"}";
		}

		/// <summary>
		/// Drops the opening brace, turns commas into &amp; and deletes quotes, so the example
		/// above becomes
		/// FunctionName:F&amp;HttpEndPoint:&amp;HttpMethod:POST&amp;...&amp;SysRowVersion:0} with
		/// colons and the closing brace kept.
		/// </summary>
		public string ToStringUrl()
		{
			return ToStringUrlParameters().Replace("{","").Replace(",","&").Replace(@"""","");

		}

		#endregion
		#region Relation Methods

		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsCalrariaGetBalance>> WsCalrariaGetBalanceWsCalrariaApiFKs(string sqlFilter = "")
		{
            return new System.Collections.Generic.List<WsCalrariaGetBalance>();
		}
        public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<WsCalrariaGetStatement>> WsCalrariaGetStatementWsCalrariaApiFKs(string sqlFilter = "")
		{
            return new System.Collections.Generic.List<WsCalrariaGetStatement>();
		}
        #endregion
		#region SysDataSP
		
		/// <summary>
		/// There are no comments for SysDataSP in the schema.
		/// </summary>
		public static string SysDataSP { private get; set; } = ("ModelSysDataSP");

		#endregion

        public static string ALL(string search = "", int pageNo=1, int pageSize=25) {
            return "EXEC " + SysDataSP + " @Args = 'Method:ALL;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:WsCalrariaApi;SearchParameters:" + MyCode.Utils.valNull(search) + ";PageNo:" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ";PageSize:" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowFirst in the schema.
        /// </summary>
        public static string RowFirst (int id,string search = "") {
            // Same shape as ALL with Method:RowFirst and the given id as EntryID instead of the
            // paging pairs.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowFirst;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:WsCalrariaApi;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowLast in the schema.
        /// </summary>
        public static string RowLast(int id,string search="") {
            // Differs from RowFirst only in the Method value.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowLast;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:WsCalrariaApi;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowPrevious in the schema.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Differs from RowFirst only in the Method value.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowPrevious;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:WsCalrariaApi;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
        /// <summary>
        /// There are no comments for RowNext in the schema.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Differs from RowFirst only in the Method value.
            return "EXEC " + SysDataSP + " @Args = 'Method:RowNext;SysEntryID:" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";UserSessionID:" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ";ModelName:WsCalrariaApi;SearchParameters:" + MyCode.Utils.valNull(search) + ";EntryID:" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'";
        }
    }
}
