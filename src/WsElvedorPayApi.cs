/*
 * Maps one row of dbo.tbWsElvedorPayApi and turns it into text in two ways: key/value strings
 * built from its fields, and "execute" command strings for a shared data procedure.
 * ToStringUrlParameters is the base serializer, and ToString, ToStringJson and ToStringUrl each
 * reshape its output by replacing text. The static SysDataSP names the procedure that ALL and the
 * four Row methods run. Each of those commands starts with the session's user ID, the session ID
 * and the type tag 'WsElvedorPayApi'. The merchant accessor loads child rows whose foreign key
 * matches this EntryID.
 */
namespace ErpWeb.Services.Models
{
    using ErpWeb.Services.MyCode;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Threading.Tasks;

    [Table("tbWsElvedorPayApi", Schema = "dbo")]
    public partial class WsElvedorPayApi
    {
		/// <summary>
		/// This is static, so setting it changes the procedure for every later ALL and Row call.
		/// The private getter means only this class can read it back.
		/// </summary>
		public static string SysDataSP { private get; set; } = "srvCPS_Sys_GetData";
		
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

		public string _ModelName  { get { return "WsElvedorPayApi"; } }
		public string _TableName  { get { return "tbWsElvedorPayApi"; } }
		public string _SelectSQL  { get { return "srvCPS_WsElvedorPayApi_Data"; } }

        public override string ToString()
        {
            // The replacements run in order: "EntryID" becomes "id" first, and every "&" is
            // removed last, so the pairs run together. For example, EntryID 5 gives
            // "?id=5FunctionName=...".
            return this.ToStringUrlParameters(false).Replace("EntryID", "id").Replace(":?", "?").Replace("&", "");
        }
		
        public string ToStringJson(bool withParents = true)
        {
            // The "&" separators are kept and only the key names are rewritten, so the result is
            // still a query string. The replacements also match text inside field values, not just
            // keys.
            return this.ToStringUrlParameters(withParents).Replace("EntryID", "id").Replace(":?", "?").Replace("AccountNo", "account_no").Replace("IsDeleted", "is_deleted").Replace("SysRowVersion", "sys_row_version");
        }

        /// <summary>
        /// Every field always appears, even when unset. EntryID below 1, null or empty strings, and
        /// missing nullables all give "Key=&amp;". Values are inserted exactly as written, with no
        /// encoding, and every pair ends with "&amp;", including the last.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "?"
				+ (EntryID < 1 ? "EntryID=&" : "EntryID" + "=" + this.EntryID.ToString() + "&")
				+ (string.IsNullOrEmpty(this.FunctionName) ? "FunctionName=&" : "FunctionName" + "=" + this.FunctionName + "&")
				+ (string.IsNullOrEmpty(this.HttpEndPoint) ? "HttpEndPoint=&" : "HttpEndPoint" + "=" + this.HttpEndPoint + "&")
				+ (string.IsNullOrEmpty(this.HttpMethod) ? "HttpMethod=&" : "HttpMethod" + "=" + this.HttpMethod + "&")
				+ (string.IsNullOrEmpty(this.XmlRoot) ? "XmlRoot=&" : "XmlRoot" + "=" + this.XmlRoot + "&")
				+ (string.IsNullOrEmpty(this.XmlRootUser) ? "XmlRootUser=&" : "XmlRootUser" + "=" + this.XmlRootUser + "&")
				+ (string.IsNullOrEmpty(this.XmlRootTrans) ? "XmlRootTrans=&" : "XmlRootTrans" + "=" + this.XmlRootTrans + "&")
				+ (string.IsNullOrEmpty(this.Notes) ? "Notes=&" : "Notes" + "=" + this.Notes + "&")
				+ (string.IsNullOrEmpty(this.HttpResponseEndPoint) ? "HttpResponseEndPoint=&" : "HttpResponseEndPoint" + "=" + this.HttpResponseEndPoint + "&")
				+ (!this.CreatedBy.HasValue ? "CreatedBy=&" : "CreatedBy" + "=" + this.CreatedBy.ToString() + "&")
				+ (!this.CreatedOn.HasValue ? "CreatedOn=&" : "CreatedOn" + "=" + this.CreatedOn.ToString() + "&")
				+ (!this.UpdatedBy.HasValue ? "UpdatedBy=&" : "UpdatedBy" + "=" + this.UpdatedBy.ToString() + "&")
				+ (!this.UpdatedOn.HasValue ? "UpdatedOn=&" : "UpdatedOn" + "=" + this.UpdatedOn.ToString() + "&")
				+ "IsDeleted" + "=" + this.IsDeleted.ToString() + "&"
				+ "SysRowVersion" + "=" + this.SysRowVersion.ToString() + "&";
        }

        public string ToStringUrl()
        {
            // Both "?" and every "&" are stripped. With EntryID 0 and nothing else set, the result
            // starts "EntryID=FunctionName=" and ends "IsDeleted=FalseSysRowVersion=0".
            return this.ToStringUrlParameters(false).Replace("?", "").Replace("EntryID=-1", "").Replace("&", "");
        }
		
		/// <summary>
		/// Each call runs a fresh DataHelper query. It matches WsElvedorPayApiFK against this
		/// EntryID and passes sqlFilter through unchanged.
		/// </summary>
		public virtual async Task<ICollection<WsElvedorPayMerchant>> WsElvedorPayMerchantWsElvedorPayApiFKs(string sqlFilter = "") { return await DataHelper.ObjectListAsync<WsElvedorPayMerchant>(null, "WsElvedorPayApiFK", this.EntryID, sqlFilter); }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The "0" format with the invariant culture writes page numbers as plain digits, so
            // 1200 becomes "1200" with no group separator.
            return "execute " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Type = '" + "WsElvedorPayApi" + "', @Search = " + Utils.valNull(search) + ", @PageNo = " + pageNo.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize = " + pageSize.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }

        //-- paging
        public static string RowFirst(int id, string search = "")
        {
            // All four Row methods build the same text from the same inputs. The id goes out as
            // @entryid alongside the search, and no page number or page size is sent.
            return "execute " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Type = '" + "WsElvedorPayApi" + "', @Search = " + Utils.valNull(search) + ", @entryid= " + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "execute " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Type = '" + "WsElvedorPayApi" + "', @Search = " + Utils.valNull(search) + ", @entryid= " + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "execute " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Type = '" + "WsElvedorPayApi" + "', @Search = " + Utils.valNull(search) + ", @entryid= " + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "execute " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + ", @Type = '" + "WsElvedorPayApi" + "', @Search = " + Utils.valNull(search) + ", @entryid= " + id.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
