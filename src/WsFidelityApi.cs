/*
 * Maps a row of the dbo.tbWsFidelityApi table and builds SQL text and query-string forms from it.
 * ToStringUrlParameters produces the marked-up string, and ToString, ToStringJson and ToStringUrl
 * each clean its &amp; and null=null markers differently. Static builders return exec statements
 * for the procedure named in the shared SysDataSP, starting with the session user id and the
 * session id. The two FK methods query tbWsFidelityGetBalance and tbWsFidelityGetStatement through
 * MyCode.SQL for rows whose WsFidelityApiFK matches this EntryID, with an optional extra filter.
 */
using ErpWeb.Services.MyCode;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    [Table("tbWsFidelityApi", Schema = "dbo")]
    public partial class WsFidelityApi
    {

        public WsFidelityApi()
        {
        }


        /// <summary>
        /// Static, so one assignment retargets every WsFidelityApi builder; outside code can set it
        /// but only this class can read it.
        /// </summary>
        public static string SysDataSP { private get; set; } = "spSysData";

        public string _ModelName
        {
            get { return "WsFidelityApi"; }
        }

        public string _TableName
        {
            get { return "tbWsFidelityApi"; }
        }

        /// <summary>
        /// Uses spSysData literally, so it does not follow changes to SysDataSP.
        /// </summary>
        public string _SelectSQL
        {
            get { return "exec spSysData 'ALL', '1', '1'"; }
        }

        /// <summary>
        /// With EntryID 2, HttpMethod POST, IsDeleted false and SysRowVersion 9, dropping every
        /// &amp;amp; gives
        /// null=null&amp;EntryID=2&amp;HttpMethod=POST&amp;IsDeleted=False&amp;SysRowVersion=9; the
        /// leading null=null has no &amp; before it and stays.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters(false).Replace("&null=null", "").Replace("amp;null=null", "null=null").Replace("&amp;", "");
        }

        /// <summary>
        /// Also maps &amp;nbsp; to a space and &amp;quot; to %22, so those sequences inside field
        /// values are rewritten along with the markers.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&null=null", "").Replace("amp;null=null", "null=null").Replace("&nbsp;", " ").Replace("&amp;", "&").Replace("&quot;", "%22");
        }

        /// <summary>
        /// EntryID is written only when at least 1, text fields only when non-empty and audit
        /// fields only when set; IsDeleted and SysRowVersion always appear. Values are appended
        /// unescaped, so an &amp; inside Notes or an endpoint adds extra separators.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return ""
             + "null=null"
             + ((EntryID >= 1) ? ("&EntryID=" + EntryID.ToString() + "&amp;") : "")
             + ((string.IsNullOrEmpty(FunctionName)) ? "" : ("&FunctionName=" + FunctionName + "&amp;"))
             + ((string.IsNullOrEmpty(HttpEndPoint)) ? "" : ("&HttpEndPoint=" + HttpEndPoint + "&amp;"))
             + ((string.IsNullOrEmpty(HttpMethod)) ? "" : ("&HttpMethod=" + HttpMethod + "&amp;"))
             + ((string.IsNullOrEmpty(XmlRoot)) ? "" : ("&XmlRoot=" + XmlRoot + "&amp;"))
             + ((string.IsNullOrEmpty(XmlRootHdr)) ? "" : ("&XmlRootHdr=" + XmlRootHdr + "&amp;"))
             + ((string.IsNullOrEmpty(XmlRootIn)) ? "" : ("&XmlRootIn=" + XmlRootIn + "&amp;"))
             + ((string.IsNullOrEmpty(XmlRootOut)) ? "" : ("&XmlRootOut=" + XmlRootOut + "&amp;"))
             + ((string.IsNullOrEmpty(Notes)) ? "" : ("&Notes=" + Notes + "&amp;"))
             + ((string.IsNullOrEmpty(HttpResponseEndPoint)) ? "" : ("&HttpResponseEndPoint=" + HttpResponseEndPoint + "&amp;"))
             + ((!CreatedBy.HasValue)      ? "" : ("&CreatedBy="      + CreatedBy.ToString()      + "&amp;"))
             + ((!CreatedOn.HasValue)      ? "" : ("&CreatedOn="      + CreatedOn.ToString()      + "&amp;"))
             + ((!UpdatedBy.HasValue)      ? "" : ("&UpdatedBy="      + UpdatedBy.ToString()      + "&amp;"))
             + ((!UpdatedOn.HasValue)      ? "" : ("&UpdatedOn="      + UpdatedOn.ToString()      + "&amp;"))
             + "&amp;"
             + "&IsDeleted="           + IsDeleted.ToString()
             + "&amp;&amp;&amp;"
             + "&SysRowVersion="       + SysRowVersion.ToString()
             + "&amp;&amp;&amp;&amp;&amp;&amp;&amp;&amp;&amp;"
             + "";
        }

        /// <summary>
        /// Strips null=null, then runs of three &amp;amp; markers, then single ones, so the earlier
        /// example yields
        /// &amp;EntryID=2&amp;HttpMethod=POST&amp;IsDeleted=False&amp;SysRowVersion=9, beginning
        /// with &amp;.
        /// </summary>
        public string ToStringUrl()
        {
            return ""
             + (ToStringUrlParameters(false).Replace("null=null", "").Replace("&amp;&amp;&amp;", "").Replace("&amp;", ""))
             + "";
        }




        public virtual async Task<ICollection<WsFidelityGetBalance>> WsFidelityGetBalanceWsFidelityApiFKs(
            string sqlFilter = "")
        {
            // A filter whose trimmed text starts with where, in any letter case, loses those five
            // letters. WHERE Amount > 0 becomes AND ( Amount > 0) and Amount > 0 becomes AND
            // (Amount > 0), each added after the key condition; an empty filter adds nothing.
            if (!string.IsNullOrEmpty(sqlFilter))
                sqlFilter = " AND (" + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter) + ")";
            // The WHERE on this EntryID is part of the fixed text, so it is present even without a
            // filter. EntryID 4 gives WHERE tbWsFidelityApi.EntryID = 4, formatted in the current
            // culture.
            var list = (List<WsFidelityGetBalance>)MyCode.SQL.SelectTypeList((new WsFidelityGetBalance()).GetType(),
                "SELECT tbWsFidelityGetBalance.* FROM tbWsFidelityGetBalance" +
                " INNER JOIN tbWsFidelityApi ON tbWsFidelityApi.EntryID = tbWsFidelityGetBalance.WsFidelityApiFK" +
                " WHERE tbWsFidelityApi.EntryID = " + EntryID.ToString() +
                ((string.IsNullOrEmpty(sqlFilter)) ? "" : sqlFilter) + "",
                this.GetType());
            return list;
        }

        public virtual async Task<ICollection<WsFidelityGetStatement>> WsFidelityGetStatementWsFidelityApiFKs(
            string sqlFilter = "")
        {
            // Applies the same where-stripping rule as the balance query before the filter is
            // joined with AND.
            if (!string.IsNullOrEmpty(sqlFilter))
                sqlFilter = " AND (" + (sqlFilter.Trim().ToLower().StartsWith("where") ? sqlFilter.Trim().Substring(5) : sqlFilter) + ")";
            // Same shape as the balance query but over tbWsFidelityGetStatement; the result is
            // cast to List of WsFidelityGetStatement and returned as the collection.
            var list = (List<WsFidelityGetStatement>)MyCode.SQL.SelectTypeList((new WsFidelityGetStatement()).GetType(),
                "SELECT tbWsFidelityGetStatement.* FROM tbWsFidelityGetStatement" +
                " INNER JOIN tbWsFidelityApi ON tbWsFidelityApi.EntryID = tbWsFidelityGetStatement.WsFidelityApiFK" +
                " WHERE tbWsFidelityApi.EntryID = " + EntryID.ToString() +
                ((string.IsNullOrEmpty(sqlFilter)) ? "" : sqlFilter) + "",
                this.GetType());
            return list;
        }

        /// <summary>
        /// Page number and page size are formatted in invariant culture and follow the search text
        /// as the fourth and fifth arguments.
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The row builders share one layout and differ only in the fourth argument, -1 here and 1,
        /// -2 or 2 in the others, with the row id in the fifth position.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", -1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", 1, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", -2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "exec " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + Utils.GetSessionValue(Sessions.SessionID) + "', "
                + Utils.valNull(search) + ", 2, " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }





        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int EntryID { get; set; }
        public string FunctionName { get; set; }
        public string HttpEndPoint { get; set; }
        public string HttpMethod { get; set; }
        public string HttpResponseEndPoint { get; set; }
        public bool IsDeleted { get; set; }
        public string Notes { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string XmlRoot { get; set; }
        public string XmlRootHdr { get; set; }
        public string XmlRootIn { get; set; }
        public string XmlRootOut { get; set; }
        // Columns BusinessLogic.ContractAwardee-PhaseType.cs reads on WsFidelityApi.
        public int Iid { get; set; }
        /// <summary>
        /// These columns, like Iid, never appear in the string forms built above.
        /// </summary>
        public bool IsPopup { get; set; }
        public string MailerBaseUrl { get; set; }
        public string RequestUrl { get; set; }
        public string TestAppReplAt { get; set; }
        public string TestAppUrl { get; set; }
    }
}
