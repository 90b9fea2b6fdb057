/*
 * Holds one content type row and renders it as URL-style, JSON-style and plain text, all by
 * reshaping ToStringUrlParameters. Static builders compose "exec" strings for paging and row
 * navigation against the procedure in the static SysDataSP, quoting the session ID through
 * Utils.SingleQuotesExceptNull. BillBoardRateContentTypeFKs fetches the BillBoardRate rows whose
 * ContentTypeFK equals this EntryID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Globalization;

using ErpWeb.Services.MyCode;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace ErpWeb.Services.Models
{
	[System.ComponentModel.DataAnnotations.Schema.Table("tbContentType", Schema = "dbo")]
    public class ContentType
    {
		/// <summary>
		/// Values below 1 are written as "EntryID=null".
		/// </summary>
		public int EntryID { get; set; }
		public string ContentTypeName { get; set; }

		public int? CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public int? UpdatedBy { get; set; }
		public DateTime? UpdatedOn { get; set; }
		public bool IsDeleted { get; set; }
		/// <summary>
		/// Always written, since a long cannot be null.
		/// </summary>
		public long SysRowVersion { get; set; }

        private static string _selectSQL = "exec @SQLToRun=@SelectSQL, @wc='tbContentType_Select'";

        public string _ModelName { get { return "ContentType"; } }
        public string _TableName { get { return "tbContentType"; } }
        public string _SelectSQL { get { return "exec @SQLToRun=@SelectSQL, @wc='tbContentType_Select'"; } }

        public override string ToString()
        {
            // Drops "?" and "&" and turns commas into ";", leaving the pairs run together with the
            // trailing "}".
            return ToStringUrlParameters().Replace(",", ";").Replace("?", "").Replace("&", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            // "?" first becomes "{", then every "{" becomes "{\"". Any "{" inside a value gets a
            // quote too. Commas become ";" before the pair separators are inserted.
            return ToStringUrlParameters(withParents).Replace(",", ";").Replace("?", "{").Replace("&", "\",\"").Replace("=", "\":\"").Replace("{", "{\"").Replace("}", "\"}");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            string p = "";
            p += "?";
            p += (EntryID < 1 ? "EntryID=null" : "EntryID=" + EntryID.ToString()) + "&";
            // null and "" both give "ContentTypeName=null".
            p += (string.IsNullOrEmpty(ContentTypeName) ? "ContentTypeName=null" : "ContentTypeName="+ ContentTypeName) + "&";

            p += (!CreatedBy.HasValue ? "CreatedBy=null" : "CreatedBy=" + CreatedBy.ToString()) + "&";
            // Dates are formatted with the current culture.
            p += (!CreatedOn.HasValue ? "CreatedOn=null" : "CreatedOn=" + CreatedOn.ToString()) + "&";
            p += (!UpdatedBy.HasValue ? "UpdatedBy=null" : "UpdatedBy=" + UpdatedBy.ToString()) + "&";
            p += (!UpdatedOn.HasValue ? "UpdatedOn=null" : "UpdatedOn=" + UpdatedOn.ToString()) + "&";
            p += "IsDeleted=" + IsDeleted.ToString() + "&";
            // The closing "}" stands where a final "&" would otherwise be.
            p += "SysRowVersion=" + SysRowVersion.ToString() + "}";

            return p;
        }

        public string ToStringUrl()
        {
            string p = ToStringUrlParameters();
            // "?EntryID=null&..." becomes "EntryID=...", and any "null" text inside values is
            // removed as well.
            return p.Replace("?", "").Replace("null", "").Replace("&", "");
        }

		public virtual async Task<ICollection<BillBoardRate>> BillBoardRateContentTypeFKs(string sqlFilter = "")
        {
            // For EntryID 7 and an empty sqlFilter, this gives " and tb.ContentTypeFK = 7"; any
            // extra filter follows after one space.
            sqlFilter = " and tb.ContentTypeFK = " + EntryID + (sqlFilter == "" ? "" : " " + sqlFilter);
            
            // Only the filter fragment is passed, with no SELECT text.
            var result = await DTO.BillBoardRate(sqlFilter);
            return result;
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The session ID goes through SingleQuotesExceptNull, and the search text goes through
            // valNull. The numbers are formatted with the invariant culture.
            return "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SQLToRun=@SelectSQL, @search=" + Utils.valNull(search) + ", @pageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @pageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            // @id, @rl, @rp and @rn are the only differences among the four row builders.
            return "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SQLToRun=@SelectSQL, @search=" + Utils.valNull(search) + ", @id=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SQLToRun=@SelectSQL, @search=" + Utils.valNull(search) + ", @rl=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SQLToRun=@SelectSQL, @search=" + Utils.valNull(search) + ", @rp=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " @SessionUserID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @SQLToRun=@SelectSQL, @search=" + Utils.valNull(search) + ", @rn=" + id.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// Static and shared by all instances; it must be set before any builder runs.
        /// </summary>
        public static string SysDataSP { get; set; }
    }
}
