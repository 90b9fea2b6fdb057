/*
 * Describes the tbCommunicationType row and builds command strings for the
 * [spCommunicationType_GetData] procedure. Each command is the procedure name followed by named
 * parameters, two of them read through Utils.GetSessionValue. CommunicationType turns a row into
 * query-string-like text and builds paging and row-navigation commands. CommunicationType_Search
 * builds a filtered call from whichever filter properties are set.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using ErpWeb.Services.MyCode;

    [Table("tbCommunicationType", Schema = "dbo")]
    public partial class CommunicationType
    {
        /// <summary>
        /// The trailing space separates the procedure name from the parameter list appended after
        /// it.
        /// </summary>
        private static string _SysDataSP = "[spCommunicationType_GetData] ";

        /// <summary>
        /// These return fixed text naming the model, its table and an unfiltered SELECT over that
        /// table.
        /// </summary>
        public string _ModelName { get { return "CommunicationType"; } }
        public string _TableName { get { return "tbCommunicationType"; } }
        public string _SelectSQL { get { return "SELECT * FROM [dbo].[tbCommunicationType]"; } }
        public override string ToString()
        {
            // For example, EntryID=5 and CommType="Email" give "=5CommType=Email…": the "?EntryID"
            // marker is cut out and every ampersand is removed.
            return ToStringUrlParameters().Replace("?EntryID", "").Replace("\"EntryID=0\"", "").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            // Ampersands are handled before quotes are escaped, so single quotes become \' and
            // double quotes become \".
            return ToStringUrlParameters(withParents).Replace("?EntryID", "").Replace("\"EntryID=0\"", "").Replace(@"'", @"\'").Replace(@"\&", " ").Replace(@"""", @"\""");
        }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each optional segment has an ampersand on both sides, so adjacent segments join with
            // "&&". EntryID below 1 and null or empty fields are omitted, while IsDeleted and
            // SysRowVersion are always appended.
            return ""
                + (EntryID < 1 ? "" : "?EntryID=" + EntryID.ToString() + "&")
                + (string.IsNullOrEmpty(CommType) ? "" : "&CommType=" + CommType + "&")
                + (CreatedBy.HasValue ? "&CreatedBy=" + CreatedBy.ToString() + "&" : "")
                + (CreatedOn.HasValue ? "&CreatedOn=" + CreatedOn.ToString() + "&" : "")
                + (UpdatedBy.HasValue ? "&UpdatedBy=" + UpdatedBy.ToString() + "&" : "")
                + (UpdatedOn.HasValue ? "&UpdatedOn=" + UpdatedOn.ToString() + "&" : "")
                + "&IsDeleted=" + IsDeleted.ToString()
                + "&SysRowVersion=" + SysRowVersion.ToString()
                + "";
        }
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?EntryID", "").Replace("&", "").Replace("\"EntryID=0\"", "");
        }

        /// <summary>
        /// Page number and size use invariant formatting, so the digits do not depend on the server
        /// culture.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowFirst(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @ColumnNameNoIsSet='EntryID', @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @GreaterThanOrLessThanColumn=-1, @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @GreaterThanOrLessThanColumn=-1, @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "") { return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @SearchField=" + Utils.valNull(search) + ", @GreaterThanOrLessThanColumn=1, @Value=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public string CommType { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// The setter changes a static field, so a new name applies to every command built
        /// afterwards by any caller.
        /// </summary>
        public static string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CommunicationType_Search
    {
        /// <summary>
        /// Unlike the row class, this holds the procedure name per instance. The Bind attribute
        /// keeps MVC model binding from setting it from request data.
        /// </summary>
        private string _SysDataSP = "[spCommunicationType_GetData] ";
        public CommunicationType_Search()
        {
        }
        public string Search()
        {
            // Each filter is added only when set. CommType_1 is checked only for null, so an empty
            // string is still sent as @CommType_1.
            return SysDataSP + "@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" + (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "") + (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "") + (CommType_1 == null ? "" : ", @CommType_1=" + Utils.valNull(CommType_1, false)) + "";
        }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string CommType_1 { get; set; }
    }


}
