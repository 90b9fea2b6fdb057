/*
 * Holds one attachment-type row and builds text and SQL from it. The properties mirror the table's
 * columns. ToStringUrlParameters produces an ampersand-joined key=value string, which ToString,
 * ToStringJson and ToStringUrl each reshape. AffidavitAttachmentAttachmentTypes loads the related
 * AffidavitAttachment rows through a table-valued function keyed on EntryID. The static builders
 * and AffidavitAttachmentType_Search return SQL text that calls the function named by SysDataSP,
 * passing the session's user and session IDs first.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbAffidavitAttachmentType", Schema="dbo")]
    public partial class AffidavitAttachmentType
        
    {
        /// <summary>
        /// This is static, so it is shared by every instance; setting SysDataSP changes the
        /// function that all of the static builders below target.
        /// </summary>
        private static string _sysDataSP = "dbo.sysDataSP";
        public string _ModelName { get { return "AffidavitAttachmentType"; } }
        public string _TableName { get { return "tbAffidavitAttachmentType"; } }
        public string _SelectSQL
        {
            get
            {
                // Returns at most 26 rows, with the columns in the same order as the key=value
                // pairs built further down.
                return "SELECT TOP 26 tbAffidavitAttachmentType.EntryID, tbAffidavitAttachmentType.DivorceAttachmentTypeName, tbAffidavitAttachmentType.IsRequired, tbAffidavitAttachmentType.CreatedBy, tbAffidavitAttachmentType.CreatedOn, tbAffidavitAttachmentType.UpdatedBy, tbAffidavitAttachmentType.UpdatedOn, tbAffidavitAttachmentType.IsDeleted, tbAffidavitAttachmentType.SysRowVersion FROM dbo.tbAffidavitAttachmentType AS tbAffidavitAttachmentType";
            }
        }

        /// <summary>
        /// Reuses the parameter string without parents, puts fixed markers before each carriage
        /// return and line feed, then drops every ampersand so the pairs run together.
        /// </summary>
        public override string ToString()
        { return ToStringUrlParameters(false).Replace("\r", "-=\r").Replace("\n", "+-\n").Replace("&", ""); }
        /// <summary>
        /// Marks line breaks and both quote kinds with fixed prefixes, then turns any run of three
        /// "-+" pairs into the word JsonComma.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("\r", "-=\r").Replace("\n", "+-\n").Replace("\"", "-+\"").Replace("'", "+^'").Replace("-+-+-+", "JsonComma"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, or an empty or null name, leaves its value blank, and null audit
            // fields also render blank. Booleans print as True or False, and dates use the current
            // culture. For example, EntryID 0 with a null name starts
            // "&id=&AttachmentTypeName=&IsRequired=False&CreatedBy=".
            return 
                "&id=" + (EntryID < 1 ? "" : "" + EntryID + "") + 
                "&AttachmentTypeName=" + (string.IsNullOrEmpty(DivorceAttachmentTypeName) ? "" : "" + DivorceAttachmentTypeName + "") + 
                        "&IsRequired=" + IsRequired + "&" +  
                    $"CreatedBy={(CreatedBy == null ? "" : "" + $"{CreatedBy}" + "")}" +
$"&CreatedOn={(CreatedOn == null ? "" : "" + $"{CreatedOn}" + "")}" +
$"&UpdatedBy={(UpdatedBy == null ? "" : "" + $"{UpdatedBy}" + "")}" +
$"&UpdatedOn={(UpdatedOn == null ? "" : "" + $"{UpdatedOn}" + "")}" +

"&IsDeleted=" + IsDeleted + 
"&SysRowVersion=" + SysRowVersion + 
"" +
"";
        }

        /// <summary>
        /// Only the "&amp;id=" label is removed, so the id digits stay at the front. For example,
        /// EntryID 5 gives "5AttachmentTypeName=...".
        /// </summary>
        public string ToStringUrl()
        { return ToStringUrlParameters(false).Replace("&id=", "").Replace("&", "").Replace("\r", ""); }

        /// <summary>
        /// {EntryID} refer to :: AffidavitAttachment
        /// </summary>
        public virtual async Task<ICollection<AffidavitAttachment>> AffidavitAttachmentAttachmentTypes(string sqlFilter="")
        {
            // Each call opens its own connection, and the using block disposes it when the method
            // returns.
            using (SqlConnection conn = new SqlConnection(System.Configuration.ConfigurationManager.ConnectionStrings["fendatoJD7"].ConnectionString))
            {
                conn.Open();
                // EntryID is an int, so it is inlined as a number in the 18th of 26 arguments; the
                // filter and session values go in as parameters.
                var tbl = new SqlDataAdapter($"SELECT * FROM [dbo].[fnAffidavitAttachment_SEARCH](@sqlFilter, default, default, default, default, default, default, default, default, @userEntryID, @sessionID, default, default, default, default, default, default, {EntryID}, default, default, default, default, default, default, default, default)", conn);
                // A null or empty filter is sent as DBNull, so the function receives SQL NULL.
                tbl.SelectCommand.Parameters.AddWithValue("@sqlFilter", string.IsNullOrEmpty(sqlFilter) ? DBNull.Value : sqlFilter);
                // "0" is passed as the fallback when the session has no value.
                tbl.SelectCommand.Parameters.AddWithValue("@userEntryID", Utils.GetSessionValue(Sessions.UserEntryID, "0"));
                tbl.SelectCommand.Parameters.AddWithValue("@sessionID", Utils.GetSessionValue(Sessions.SessionID, "0"));
                DataSet ds = new DataSet(); tbl.Fill(ds);
                // Serializing the first DataTable to JSON and back maps its columns onto
                // AffidavitAttachment properties by name. If Fill creates no table, indexing
                // Tables[0] throws.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<List<AffidavitAttachment>>(Newtonsoft.Json.JsonConvert.SerializeObject(ds.Tables[0]));
            }
        }

        /// <summary>
        /// Each dot becomes "].[", so "dbo.sysDataSP" turns into [dbo].[sysDataSP]. The user ID is
        /// inlined bare, while the session ID is wrapped in quotes. Invariant formatting keeps the
        /// page numbers as plain digits.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, {pageNo.ToString(CultureInfo.InvariantCulture)}, {pageSize.ToString(CultureInfo.InvariantCulture)})"; }

        /// <summary>
        /// RowFirst, RowLast, RowPrevious and RowNext share this shape. Each one passes its own
        /// fixed negative code where ALL passes pageNo, and passes the id where ALL passes
        /// pageSize.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -11, {id.ToString(CultureInfo.InvariantCulture)})"; }

        public static string RowLast(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -12, {id.ToString(CultureInfo.InvariantCulture)})"; }

        public static string RowPrevious(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -19, {id.ToString(CultureInfo.InvariantCulture)})"; }

        public static string RowNext(int id, string search = "")
        { return $"SELECT * FROM [{SysDataSP.Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}', {Utils.valNull(search)}, -22, {id.ToString(CultureInfo.InvariantCulture)})"; }
        public int AffidavitAttachmentTypeID { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DivorceAttachmentTypeName { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsRequired { get; set; }
        public static string SysDataSP { get { return _sysDataSP; } set { _sysDataSP = value; } }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AffidavitAttachmentType_Search
    {
        /// <summary>
        /// This is an instance copy, separate from the model's static value. The Bind Exclude
        /// attribute stops MVC model binding from setting it from request data.
        /// </summary>
        private string _sysDataSP = "dbo.sysDataSP";

        public string SysDataSP
        {
            // The getter is private, so only Search reads this value.
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        public string Search()
        {
            // Closing brackets are doubled before the dot replacement, so a "]" in the name stays
            // inside the identifier, and a null name falls back to empty. Filters follow in a
            // fixed order: EntryID_1, EntryID_2, the name and IsRequired_1. The name is the only
            // one passed to valNull with false.
            string strSql =
                $"SELECT * FROM [{(SysDataSP ?? "").Replace("]", "]]").Replace(".", "].[")}]({Utils.GetSessionValue(Sessions.UserEntryID, "0")}, '{Utils.GetSessionValue(Sessions.SessionID, "0")}'" +
                ", " + Utils.valNull(EntryID_1?.ToString(), true) +
                ", " + Utils.valNull(EntryID_2?.ToString(), true) +
                ", " + Utils.valNull(DivorceAttachmentTypeName_1, false) +
                ", " + Utils.valNull(IsRequired_1?.ToString(), true) + ")";
            return strSql;
        }
        public string DivorceAttachmentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public bool? IsRequired_1 { get; set; }
    }
}
