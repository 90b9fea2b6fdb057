/*
 * Maps a row of dbo.tbWsGlobalPayApi, which holds an endpoint, an HTTP method, XML root names and
 * a response endpoint for each function name, to an Entity Framework entity. Its view methods all
 * reshape the text built by ToStringUrlParameters. The FK method loads tbWsGlobalPayMerchant rows
 * whose WsGlobalPayApiID equals this EntryID. The static sys methods return exec statements for
 * the procedure in SysDataSP without running them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    [Table("tbWsGlobalPayApi", Schema = "dbo")]
    public class WsGlobalPayApi
    {
        public WsGlobalPayApi()
        {
        }

#region Data properties

		#region Automatic properties

		/// <summary>
		/// These members have only getters, so convention mapping does not treat them as columns.
		/// </summary>
		public string _ModelName { get { return nameof(WsGlobalPayApi); } }
		
		public string _TableName { get { return "tbWsGlobalPayApi"; } }
		
		public string _SelectSQL { get { return "select * from dbo.tbWsGlobalPayApi"; } }

		public int EntryID { get; set; }

		public string FunctionName { get; set; }

		public string HttpEndPoint { get; set; }

		public string HttpMethod { get; set; }

		public string XmlRoot { get; set; }

		public string XmlRootUser { get; set; }

		public string XmlRootTrans { get; set; }

		public string Notes { get; set; }

		public string HttpResponseEndPoint { get; set; }

		public int? CreatedBy { get; set; }

		public DateTime? CreatedOn { get; set; }

		public int? UpdatedBy { get; set; }

		public DateTime? UpdatedOn { get; set; }

		public bool IsDeleted { get; set; }

		public long SysRowVersion { get; set; }

		#endregion Automatic properties

#endregion Data properties

#region View

		public override string ToString()
		{
			// Each '=' becomes a colon followed by an opening quote and every '&' is dropped, so
			// the pairs are not separated. The leading '?' and the closing newline and brace
			// remain.
			return ToStringUrlParameters(false)
				.Replace("\"", "\\\"")
				.Replace("=", ": \"")
				.Replace("&", "");
		}

		/// <summary>
		/// Returns a Json object string that contains all the values of this object instance.
		/// </summary>		
		public string ToStringJson(bool withParents = true)
		{
			// Escaping quotes first leaves the quotes added later unescaped. For FunctionName Pay,
			// "&FunctionName=Pay&" yields ",\n FunctionName: "Pay",\n. The final replacement
			// supplies the closing quote of SysRowVersion, which no '&' follows.
			return ToStringUrlParameters(withParents)
				.Replace("\"", "\\\"")
				.Replace("=", ": \"")
				.Replace("&", "\",\n ")
				.Replace("?", "{\n")
				.Replace("\n}", "\"\n}");
		}

		/// <summary>
		/// Returns an URL query string that contains all the values of this object instance.
		/// </summary>
		public string ToStringUrlParameters(bool withParents = false)
		{
			// All fourteen columns are always written. An EntryID below 1, any null or empty
			// string and any null nullable appear as null. The text ends with the newline and
			// brace that ToStringJson relies on.
			var queryString =
				 "?"
				+ (EntryID < 1 ? "EntryID=null" : "EntryID=" + EntryID.ToString() + "")
				+ (string.IsNullOrEmpty(FunctionName) ? "&FunctionName=null" : "&FunctionName=" + FunctionName + "")
				+ (string.IsNullOrEmpty(HttpEndPoint) ? "&HttpEndPoint=null" : "&HttpEndPoint=" + HttpEndPoint + "")
				+ (string.IsNullOrEmpty(HttpMethod) ? "&HttpMethod=null" : "&HttpMethod=" + HttpMethod + "")
				+ (string.IsNullOrEmpty(XmlRoot) ? "&XmlRoot=null" : "&XmlRoot=" + XmlRoot + "")
				+ (string.IsNullOrEmpty(XmlRootUser) ? "&XmlRootUser=null" : "&XmlRootUser=" + XmlRootUser + "")
				+ (string.IsNullOrEmpty(XmlRootTrans) ? "&XmlRootTrans=null" : "&XmlRootTrans=" + XmlRootTrans + "")
				+ (string.IsNullOrEmpty(Notes) ? "&Notes=null" : "&Notes=" + Notes + "")
				+ (string.IsNullOrEmpty(HttpResponseEndPoint) ? "&HttpResponseEndPoint=null" : "&HttpResponseEndPoint=" + HttpResponseEndPoint + "")
				+ (CreatedBy == null ? "&CreatedBy=null" : "&CreatedBy=" + CreatedBy.ToString() + "")
				+ (CreatedOn == null ? "&CreatedOn=null" : "&CreatedOn=" + CreatedOn.ToString() + "")
				+ (UpdatedBy == null ? "&UpdatedBy=null" : "&UpdatedBy=" + UpdatedBy.ToString() + "")
				+ (UpdatedOn == null ? "&UpdatedOn=null" : "&UpdatedOn=" + UpdatedOn.ToString() + "")
				+ "&IsDeleted=" + IsDeleted
				+ "&SysRowVersion=" + SysRowVersion
				+ "\n}"
				;
			return queryString;
		}

		/// <summary>
		/// Returns an URL query string that contains all the values of this object instance.
		/// </summary>
		public string ToStringUrl()
		{
			// Only the '?' and the '&' separators are removed. No replacement here touches the
			// closing newline and brace, so they stay at the end.
			return ToStringUrlParameters(false)
				.Replace("?", "")
				.Replace("&&&", "")
				.Replace("&", "");
		}

		#endregion View
        #region FKs

		/// <summary>
		/// Async Method. Gets a collection of WsGlobalPayMerchant instances through the referential relationship 'WsGobalPayMerchantWsGlobalPayApiFK'.
		/// </summary>
		/// <param name="sqlFilter">
		/// A valid fragment of T-SQL expression to filter the returned collection, for example:
		///   "Population > 2500000 and Area > 1200"
		///</param>
		public virtual async Task<ICollection<WsGlobalPayMerchant>> WsGlobalPayMerchantWsGlobalPayApiFKs(string sqlFilter = "")
		{
			// A filter such as ' IsDeleted = 0 ' becomes ' and (IsDeleted = 0)'. A null or empty
			// filter leaves only the key condition.
			var xFilter = (string.IsNullOrEmpty(sqlFilter) ? "" : System.String.Concat(" and (", sqlFilter.Trim(), ")"));
			// The ErpDb here is built from Sessions.ConnectionString(), so the rows come from
			// whatever connection the current session supplies.
			var result = new ErpDb(Sessions.ConnectionString()).Database.SqlQuery<WsGlobalPayMerchant>("select * from tbWsGlobalPayMerchant where (WsGlobalPayApiID = " + this.EntryID.ToString() + ")" + xFilter + " Order By WsGlobalPayApiID");
			return await result.ToListAsync();
		}

		#endregion FKs
        #region sys

        /// <summary>
        /// This is a static field shared by all callers in the process. Setting it redirects every
        /// later statement built by this class.
        /// </summary>
        private static string _SysDataSP = "sysWsGlobalPayApi";

		public static string SysDataSP
		{
			// The name can be replaced from outside but not read back.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// The statement starts with operation code 1, then the session's user entry ID, the
			// quoted session ID and the search text after an N prefix. It ends with
			// invariant-culture page number and size, e.g. ", 1, 25" for the defaults.
			return "exec " + SysDataSP + " 1" + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                                   + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                                   + ", N" + valNull(search)
											   + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
											   + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowFirst(int id, string search = "")
		{
			// The codes are 2 for RowFirst through 5 for RowNext. Each Row statement ends with the
			// given row id.
			return "exec " + SysDataSP + " 2" + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                                   + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                                   + ", N" + valNull(search)
											   +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "exec " + SysDataSP + " 3" + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                                   + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                                   + ", N" + valNull(search)
											   +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "exec " + SysDataSP + " 4" + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                                   + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                                   + ", N" + valNull(search)
											   +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "exec " + SysDataSP + " 5" + ", " + GetSessionValue(Sessions.UserEntryID, "0")
			                                   + ", " + SingleQuotesExceptNull(GetSessionValue(Sessions.SessionID, "0"))
			                                   + ", N" + valNull(search)
											   +", " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

        #endregion sys
    }
}
