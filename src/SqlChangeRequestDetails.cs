using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filter for detail lines; same rule as the request filter, with _1 as inclusive
    /// minimum and _2 as inclusive maximum.
    /// </summary>
    public partial class SqlChangeRequestDetails_Search
    {
        #if REPEAT // built in SqlChangeRequestDetails_Search.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SqlChangeRequestFK_1 { get; set; }
        public int? SqlChangeRequestFK_2 { get; set; }
        public string SqlNotes_1 { get; set; }
        public string SqlNotes_2 { get; set; }
        public int? SqlCount_1 { get; set; }
        public int? SqlCount_2 { get; set; }
        public string ChangeSql_1 { get; set; }
        public string ChangeSql_2 { get; set; }
        public string ArchiveSql_1 { get; set; }
        public string ArchiveSql_2 { get; set; }
        public int? ExecutedBy_1 { get; set; }
        public int? ExecutedBy_2 { get; set; }
        public string ExecutionResult_1 { get; set; }
        public string ExecutionResult_2 { get; set; }
        #endif
        private string sysDataSP = "ApiData_Select";
        #if REPEAT // built in SqlChangeRequestDetails_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        public string Search()
        {
            // Base call for the detail view; one " and ..." clause per non-null bound goes into the filter argument.
            string p = "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequestDetails_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "";
            string s = "1=1";
            s += EntryID_1 == null ? "" : " and EntryID>=" + Utils.valNull(EntryID_1.ToString(), true);
            s += EntryID_2 == null ? "" : " and EntryID<=" + Utils.valNull(EntryID_2.ToString(), true);
            s += SqlChangeRequestFK_1 == null ? "" : " and SqlChangeRequestFK>=" + Utils.valNull(SqlChangeRequestFK_1.ToString(), true);
            s += SqlChangeRequestFK_2 == null ? "" : " and SqlChangeRequestFK<=" + Utils.valNull(SqlChangeRequestFK_2.ToString(), true);
            // Only SqlNotes_1 is matched, exactly and as Unicode; the other text filters add no
            // clause.
            s += SqlNotes_1 == null ? "" : " and SqlNotes = N" + Utils.valNull(SqlNotes_1, false);
            s += SqlCount_1 == null ? "" : " and SqlCount>=" + Utils.valNull(SqlCount_1.ToString(), true);
            s += SqlCount_2 == null ? "" : " and SqlCount<=" + Utils.valNull(SqlCount_2.ToString(), true);
            s += ExecutedBy_1 == null ? "" : " and ExecutedBy>=" + Utils.valNull(ExecutedBy_1.ToString(), true);
            s += ExecutedBy_2 == null ? "" : " and ExecutedBy<=" + Utils.valNull(ExecutedBy_2.ToString(), true);
            return p + ", " + Utils.valNull(s);
        }
        private static string QuoteProcedureName(string name)
        {
            return string.Join(".", Array.ConvertAll((name ?? "").Split('.'), p => "[" + p.Replace("]", "]]") + "]"));
        }
    }
    
    [Table("tbSqlChangeRequestDetails", Schema = "dbo")]
    public class SqlChangeRequestDetails
    {
        /// <summary>
        /// Static, so a change applies to every query built by this class, not to one instance.
        /// </summary>
        private static string sysDataSP = "ApiData_Select";
        public static string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        private static string QuoteProcedureName(string name)
        {
            return string.Join(".", Array.ConvertAll((name ?? "").Split('.'), p => "[" + p.Replace("]", "]]") + "]"));
        }
        /// <summary>
        /// Page query; numbers use the invariant culture so the text does not depend on the server
        /// locale, e.g. page 3 of 25 ends ", 3, 25".
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
           => "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequestDetails_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
              + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// The navigation queries reuse the paging slot with a code (1 first, -1 last, -2 previous,
        /// 2 next) and pass the current id where the page size would go.
        /// </summary>
        public static string RowFirst(int id, string search = "") => "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequestDetails_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowLast(int id, string search = "") => "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequestDetails_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowPrevious(int id, string search = "") => "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequestDetails_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + Utils.valNull(search) + ", -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        public static string RowNext(int id, string search = "") => "exec " + QuoteProcedureName(SysDataSP) + " 'SqlChangeRequestDetails_X', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", "
            + Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);


        public string _ModelName
        {
            get
            {
                return "SqlChangeRequestDetails";
            }
        }

        public string _TableName
        {
            get
            {
                return "tbSqlChangeRequestDetails";
            }
        }

        public string _SelectSQL
        {
            get
            {
                return "Select SD.* ";
            }
        }
    
        public int EntryID { get; set; }

        public int SqlChangeRequestFK { get; set; }

        public string SqlNotes { get; set; }

        public int? SqlCount { get; set; }

        public string ChangeSql { get; set; }

        public string ArchiveSql { get; set; }

        public int? ExecutedBy { get; set; }

        public string ExecutionResult { get; set; }

        public int? CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public int? UpdatedBy { get; set; }

        public DateTime? UpdatedOn { get; set; }

        public bool IsDeleted { get; set; }

        public long SysRowVersion { get; set; }

        public string SysRef { get; set; }

    
    
        /// <summary>
        /// Readable form without parents: drops the leading dummy pair and turns the &amp;q;
        /// markers into quotes.
        /// </summary>
        public override String ToString()
        {
            return ToStringUrlParameters(false).Replace("{\"\":\"\",", "{").Replace("&q;", "\"").Replace("&a;", "");
        }
        /// <summary>
        /// JSON form; with parents, nested objects come out inline, and |q| and &amp;g; markers are
        /// also decoded to a quote and a pipe.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("{\"\":\"\",", "{").Replace("&q;", "\"").Replace("|q|", "\"").Replace("&a;", "").Replace("&g;", "|");
        }
        /// <summary>
        /// Builds the object with &amp;q; in place of quotes so the same text can serve URL or JSON
        /// use. It starts with an empty dummy pair so every real field can lead with a comma;
        /// callers strip that pair. Keys below 1 and null or empty values are left out, while
        /// IsDeleted and SysRowVersion are always written. With withParents set, the keys are
        /// replaced by the loaded parent objects, which triggers their lazy loads.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{\"\":\"\""
            + (EntryID < 1 ? "" :  ",&q;EntryID&q;:" + EntryID.ToString() + "")
            + (SqlChangeRequestFK < 1 ? "" : !withParents ? ",&q;SqlChangeRequestFK&q;:" + SqlChangeRequestFK.ToString() + "" : ",&q;SqlChangeRequest&q;:" + SqlChangeRequestSqlChangeRequestFK.ToStringUrlParameters(withParents) + "&a;")
            + (String.IsNullOrEmpty(SqlNotes) ?  "" : ",&q;SqlNotes&q;:&q;" + SqlNotes + "&q;") 
            + (SqlCount == null ? "" :  ",&q;SqlCount&q;:" + SqlCount.ToString() + "")
            + (String.IsNullOrEmpty(ChangeSql) ?  "" : ",&q;ChangeSql&q;:&q;" + ChangeSql + "&q;") 
            + (String.IsNullOrEmpty(ArchiveSql) ?  "" : ",&q;ArchiveSql&q;:&q;" + ArchiveSql + "&q;") 
            + (ExecutedBy == null ? "" : !withParents ? ",&q;ExecutedBy&q;:" + ExecutedBy.ToString() + "" : ",&q;Noncorporate&q;:" + NoncorporateExecutedBy.ToStringUrlParameters(withParents) + "&a;")
            + (String.IsNullOrEmpty(ExecutionResult) ?  "" : ",&q;ExecutionResult&q;:&q;" + ExecutionResult + "&q;") 
            + (CreatedBy == null ? "" :  ",&q;CreatedBy&q;:" + CreatedBy.ToString() + "")
            + (CreatedOn == null ? "" :  ",&q;CreatedOn&q;:" + CreatedOn.ToString() + "")
            + (UpdatedBy == null ? "" :  ",&q;UpdatedBy&q;:" + UpdatedBy.ToString() + "")
            + (UpdatedOn == null ? "" :  ",&q;UpdatedOn&q;:" + UpdatedOn.ToString() + "")
            + ",&q;IsDeleted&q;:" + IsDeleted.ToString() + ""
            + ",&q;SysRowVersion&q;:" + SysRowVersion.ToString() + ""
            + (String.IsNullOrEmpty(SysRef) ?  "" : ",&q;SysRef&q;:&q;" + SysRef + "&q;") 
            + "}";
        }

        /// <summary>
        /// Bare "key:value" list for URLs: removes the dummy pair and all braces, which also
        /// flattens any nested braces.
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{\"\":\"\",", "").Replace("{", "").Replace("}", "");
        }
        /// <summary>
        /// Lazy parent load: a key below 1 gives null; otherwise the first row of the lookup is
        /// cached. An empty result makes [0] throw.
        /// </summary>
        [ForeignKey("SqlChangeRequestFK")]
        [InverseProperty("SqlChangeRequestDetailsSqlChangeRequestFKs")]
        public virtual SqlChangeRequest SqlChangeRequestSqlChangeRequestFK
        {
            get
            {
                return SqlChangeRequestFK < 1
                    ? null : _sqlChangeRequestSqlChangeRequestFK ??
                    (_sqlChangeRequestSqlChangeRequestFK = DTO.SqlChangeRequest_X("SELECT * FROM tbSqlChangeRequest WHERE EntryID=" + SqlChangeRequestFK.ToString()).FirstOrDefault());

            }
        }
        private SqlChangeRequest _sqlChangeRequestSqlChangeRequestFK;
        /// <summary>
        /// Lazy load of the executing person; null ExecutedBy gives null, and the first row found
        /// is cached for later calls.
        /// </summary>
        [ForeignKey("ExecutedBy")]
        [InverseProperty("SqlChangeRequestDetailsExecutedBys")]
        public virtual Noncorporate NoncorporateExecutedBy
        {
            get
            {
                return !ExecutedBy.HasValue
                    ? null : _noncorporateExecutedBy ??
                    (_noncorporateExecutedBy = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID=" + ExecutedBy.ToString()).FirstOrDefault());

            }
        }
        private Noncorporate _noncorporateExecutedBy;
    }
}
