/*
 * Models one row of the dbo.tbWsRmtGatewayFunctions table and builds the text requests sent to its
 * stored procedure. Instance members flatten the row's properties into "name=value&" text, and
 * ToString, ToStringUrl and ToStringJson each strip the separators from that text in their own
 * way. The static ALL and Row* builders share one prefix: the request type, the procedure name
 * held in SysDataSP, and the user and session ids read from the session at call time. That prefix
 * is followed by the search text and a paging or navigation key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using System.Web;

namespace ErpWeb.Services.Models
{
	[Table("tbWsRmtGatewayFunctions", Schema = "dbo")]
	public partial class WsRmtGatewayFunctions
	{
		#region Model

        public WsRmtGatewayFunctions()
        {
        }

		private static string _SysDataSP = "sp_WsRmtGatewayFunctions";

		public string _ModelName { get { return "WsRmtGatewayFunctions"; } }
		public string _TableName { get { return "tbWsRmtGatewayFunctions"; } }
		/// <summary>
		/// Bracketed column list for a select, naming the same thirteen columns as the properties
		/// declared below.
		/// </summary>
		public string _SelectSQL { get { return @"[EntryID],[FunctionName],[FunctionCode],[HttpEndPoint],[HttpMethod],[Notes],[CreatedBy],[CreatedOn],[UpdatedBy],[UpdatedOn],[IsDeleted],[SysRowVersion],[HttpResponseEndPoint]"; } }


		public override string ToString()
		{
			// Removing every "&" runs the pairs together, so EntryID 5 and FunctionName "Pay" come
			// out as "EntryID=5FunctionName=Pay" followed by the other fields.
			return ToStringUrlParameters().Replace("&EntityName=", "").Replace("&ModelName=", "").Replace("&", "");
		}

        public string ToStringJson(bool withParents = true)
        {
            // Unlike ToString, this keeps single "&" separators and only restores "&amp;" and
            // tidies "&, " and "&= ".
            return ToStringUrlParameters(withParents).Replace("&EntityName=", "").Replace("&ModelName=", "").Replace("&amp;", "&").Replace("&, ",", ").Replace("&= ", "=");
        }

        public string ToStringUrlParameters(bool withParents = false)
		{
			// An EntryID below 1, a null or empty string, or a null nullable field is written as
			// the literal text "' +Name + '" with no "&" after it. IsDeleted and SysRowVersion are
			// always written. Values are appended unencoded, and dates take the current culture's
			// format.
			return "&" + (EntryID < 1 ? "' +EntryID + '" : "EntryID=" + EntryID + "&") + (string.IsNullOrEmpty(FunctionName) ? "' +FunctionName + '" : "FunctionName=" + FunctionName + "&") + (string.IsNullOrEmpty(FunctionCode) ? "' +FunctionCode + '" : "FunctionCode=" + FunctionCode + "&") + (string.IsNullOrEmpty(HttpEndPoint) ? "' +HttpEndPoint + '" : "HttpEndPoint=" + HttpEndPoint + "&") + (string.IsNullOrEmpty(HttpMethod) ? "' +HttpMethod + '" : "HttpMethod=" + HttpMethod + "&") + (string.IsNullOrEmpty(Notes) ? "' +Notes + '" : "Notes=" + Notes + "&") + (CreatedBy == null ? "' +CreatedBy + '" : "CreatedBy=" + CreatedBy + "&") + (CreatedOn == null ? "' +CreatedOn + '" : "CreatedOn=" + CreatedOn + "&") + (UpdatedBy == null ? "' +UpdatedBy + '" : "UpdatedBy=" + UpdatedBy + "&") + (UpdatedOn == null ? "' +UpdatedOn + '" : "UpdatedOn=" + UpdatedOn + "&") + "IsDeleted=" + IsDeleted + "&" + "SysRowVersion=" + SysRowVersion + "&" + (string.IsNullOrEmpty(HttpResponseEndPoint) ? "' +HttpResponseEndPoint + '" : "HttpResponseEndPoint=" + HttpResponseEndPoint + "&") + "";
        }

        public string ToStringUrl()
        {
            // Gives the same result as ToString.
            return ToStringUrlParameters().Replace("&EntityName=", "").Replace("&ModelName=", "").Replace("&", "");
        }

        #endregion

		/// <summary>
		/// Static with a private getter, so a value set here changes the procedure named by every
		/// later ALL and Row* call in the process. It cannot be read back from outside.
		/// </summary>
		public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			// Only the search text is URL-encoded. Page numbers use the invariant culture so their
			// digits do not change with the server culture. With the defaults, the request asks
			// for page 1 with 25 rows.
			return "REQUEST=[SEARCH]&SPNAME=" + SysDataSP + "&ACTION_USER_ENTRYID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SESSIONID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SEARCH=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&PAGE_NO=" + pageNo.ToString(CultureInfo.InvariantCulture) + "&PAGE_SIZE=" + pageSize.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Uses the same prefix and encoded search as ALL, then sends the id as ROW_FIRST. RowLast,
		/// RowPrevious and RowNext differ only in that final key.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return "REQUEST=[SEARCH]&SPNAME=" + SysDataSP + "&ACTION_USER_ENTRYID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SESSIONID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SEARCH=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&ROW_FIRST=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowLast(int id, string search = "")
		{
			return "REQUEST=[SEARCH]&SPNAME=" + SysDataSP + "&ACTION_USER_ENTRYID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SESSIONID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SEARCH=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&ROW_LAST=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowPrevious(int id, string search = "")
		{
			return "REQUEST=[SEARCH]&SPNAME=" + SysDataSP + "&ACTION_USER_ENTRYID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SESSIONID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SEARCH=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&ROW_PREVIOUS=" + id.ToString(CultureInfo.InvariantCulture);
		}

		public static string RowNext(int id, string search = "")
		{
			return "REQUEST=[SEARCH]&SPNAME=" + SysDataSP + "&ACTION_USER_ENTRYID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "&SESSIONID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "&SEARCH=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(search)) + "&ROW_NEXT=" + id.ToString(CultureInfo.InvariantCulture);
		}
    	// Columns used by the class and its callers (DTO readers, searches) that no file declared.
    	public int? CreatedBy { get; set; }
    	public DateTime? CreatedOn { get; set; }
    	/// <summary>
    	/// A value below 1 counts as unset when the row is flattened.
    	/// </summary>
    	public int EntryID { get; set; }
    	public string FunctionCode { get; set; }
    	public string FunctionName { get; set; }
    	public string HttpEndPoint { get; set; }
    	public string HttpMethod { get; set; }
    	public string HttpResponseEndPoint { get; set; }
    	/// <summary>
    	/// Non-nullable, so this and SysRowVersion are written by ToStringUrlParameters even when
    	/// every other field is empty.
    	/// </summary>
    	public bool IsDeleted { get; set; }
    	public string Notes { get; set; }
    	public long SysRowVersion { get; set; }
    	public int? UpdatedBy { get; set; }
    	public DateTime? UpdatedOn { get; set; }
    }
}
