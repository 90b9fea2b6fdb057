/*
 * Holds one row of dbo.tbMissingPersonReportAttachmentType and turns it into text in two ways.
 * ToStringUrlParameters writes the fields as an &name=value string, and ToString, ToStringJson and
 * ToStringUrl are derived from it by plain text replacement. The static builders produce call text
 * for the grid-search procedure named by SysDataSP, for paged listing and for first, last,
 * previous and next row navigation. The builders read the user and session ids through Utils when
 * called, so their output depends on the current session.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Globalization;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [Table("tbMissingPersonReportAttachmentType", Schema = "dbo")]
    public class MissingPersonReportAttachmentType
    {
        /// <summary>
        /// This field is static, so a change through SysDataSP redirects every builder in the class
        /// for all callers until it is set again.
        /// </summary>
        private static string sysDataSP = "spGridSearch_MissingPersonReportAttachmentType";
        public static string SysDataSP { get { return sysDataSP; } set { sysDataSP = value; } }

        public int EntryID { get; set; }
        public string MissingPersonReportAttachmentTypeName { get; set; }
        public bool IsRequired { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }

        public string _ModelName { get { return "MissingPersonReportAttachmentType"; } }
        public string _TableName { get { return "tbMissingPersonReportAttachmentType"; } }
        public string _SelectSQL { get { return "[dbo].[spGridSearch_MissingPersonReportAttachmentType]"; } }
        /// <summary>
        /// Turns each &amp; into ? and drops every =, so &amp;EntryID=3 becomes ?EntryID3.
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("[dbo]","").Replace("&", "?").Replace("=", ""); }
        /// <summary>
        /// withParents is accepted, but this type has no parents, so it changes nothing. Separators
        /// become commas, = becomes :, single quotes become escaped double quotes, and every "null"
        /// becomes 0. For example, &amp;CreatedBy=null gives ,CreatedBy:0 and a name 'Photo' gives
        /// :\"Photo\".
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("[dbo]", "").Replace("&", ",").Replace("null", "0").Replace("'", "\\\"").Replace("=", ":"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID of 0 or less and null or empty strings are written as null. Strings are
            // wrapped in single quotes, booleans are written as True/False, and dates use the
            // current culture. Example: EntryID 3, name Photo, IsRequired true, other nullables
            // null, IsDeleted false and SysRowVersion 7 give
            // &EntryID=3&MissingPersonReportAttachmentTypeName='Photo'&IsRequired=True&CreatedBy=null&CreatedOn=null&UpdatedBy=null&UpdatedOn=null&IsDeleted=False&SysRowVersion=7.
            return "" +
                "&EntryID=" + (EntryID > 0 ? EntryID.ToString() + "" : "null") +
                "&MissingPersonReportAttachmentTypeName=" + (string.IsNullOrEmpty(MissingPersonReportAttachmentTypeName) ? "null" : "'" + MissingPersonReportAttachmentTypeName + "'") +
                "&IsRequired=" + IsRequired.ToString() +
                "&CreatedBy=" + (CreatedBy == null ? "null" : "" + CreatedBy.ToString() + "") +
                "&CreatedOn=" + (CreatedOn == null ? "null" : "'" + CreatedOn.ToString() + "'") +
                "&UpdatedBy=" + (UpdatedBy == null ? "null" : "" + UpdatedBy.ToString() + "") +
                "&UpdatedOn=" + (UpdatedOn == null ? "null" : "'" + UpdatedOn.ToString() + "'") +
                "&IsDeleted=" + IsDeleted.ToString() +
                "&SysRowVersion=" + SysRowVersion.ToString() +
                "";
        }
        public string ToStringUrl()
        {
            // Removes every & and every pair of adjacent single quotes, leaving the name=value
            // pairs run together.
            return ToStringUrlParameters().Replace("&", "").Replace("''", "");
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Numbers are formatted with the invariant culture, so the call text has plain digits
            // in any locale. pageNo 2 with the default pageSize ends the text with @PageNo = 2,
            // @PageSize = 25.
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@PageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ", " +
                "@PageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowFirstEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowLastEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowPreviousEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "[dbo].[" + SysDataSP + "] " +
                "@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " +
                "@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", " +
                "@Search = " + Utils.valNull(search) + ", " +
                "@ForRowNextEntryID = " + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
