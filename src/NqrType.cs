/*
 * Maps the dbo.tbNqrType table to a model and renders it as text. ToStringUrlParameters builds a
 * JSON-like object whose "url" value is an Edit path with query-string pairs. ToString,
 * ToStringJson and ToStringUrl each reshape that one string by text replacements. Static helpers
 * build EXEC statements for the procedure held in the shared static SysDataSP, adding conditions
 * for IsDeleted = 0 and for the session's user and source. A child-row method loads tbNqrIssued
 * rows whose NqrTypeFK equals EntryID, and NqrType_Search turns non-null criteria into extra AND
 * conditions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using Utils = ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Class definition for DB table 'dbo.tbNqrType'.<br />
    /// </summary>

    [Table("tbNqrType", Schema = "dbo")]
    public partial class NqrType
    {
        /// <summary>
        /// NqrType constructor.<br />
        /// </summary>
        public NqrType() { }



        #region Public Properties and Fields (Database Fields and Parent table Linked fields)

        /// <summary>
        /// Fixed metadata strings computed on each read, with no setter.
        /// </summary>
        public string _ModelName => "NqrType";
        public string _TableName => "tbNqrType";
        /// <summary>
        /// This query has no WHERE clause, so it also returns rows with IsDeleted set and rows from
        /// other users, which ALL excludes.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM tbNqrType";

        #endregion Public Properties and Fields (Database Fields and Parent table Linked fields)



        #region Private Properties and Fields (Database Fields and Parent table Linked fields)

        /// <summary>
        /// DebuggerBrowsableState.Never hides these fields from debugger variable windows. The
        /// methods read the auto-properties declared at the end of the class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int entryID;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string nqrTypeName;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> createdBy;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> createdOn;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> updatedBy;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> updatedOn;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isDeleted;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long sysRowVersion;

        #endregion Private Properties and Fields (Database Fields and Parent table Linked fields)



        #region Public Methods for the model class (ToString, ToStringJson, ToStringUrl, NqrIssuedNqrTypeFKs)



        /// <summary>
        /// Function to get a string representation of the current model class instance (concatenated property values).<br />
        /// </summary>
        public override string ToString()
        {
            // Renames the "url" key to "Url", removes "?Url=" and then every ampersand. For
            // example, ".../NqrType/Edit?Url=&EntryID=4&NqrTypeName="Minor&..." becomes
            // ".../NqrType/EditEntryID=4NqrTypeName="Minor...".
            return this.ToStringUrlParameters(false).Replace(@"""url"":", @"""Url"":").Replace(@"?Url=", "").Replace("&", "");
        }


        /// <summary>
        /// Function to get a JSON formatted string representation of the current model class instance.<br />
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Keeps the ampersands and rewrites each quote-colon-quote to quote-colon. The opening
            // {"Url":"/NqrType/Edit becomes {"Url":/NqrType/Edit, leaving the path unquoted. It
            // also rewrites each two-quotes-semicolon to quote-semicolon.
            return this.ToStringUrlParameters(withParents).Replace(@"""url"":", @"""Url"":").Replace(@"?Url=", "").Replace(@"connSApps", @"""connSApps""").Replace(@""":""", @""":").Replace(@""""";", @""";");
        }

        /// <summary>
        /// Function to get a url/querystring formatted string representation of the current model class instance.<br />
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Emits one Name=value& pair per column. EntryID 0 or below becomes -1, and null or
            // empty values become \"\". A non-empty NqrTypeName gets an opening quote only. For
            // example, EntryID 0, name "Minor", UpdatedBy 8 and SysRowVersion 2 give
            // {"url":"/NqrType/Edit?Url=&EntryID=-1&NqrTypeName="Minor&CreatedBy=\"\"&CreatedOn=\"\"&UpdatedBy=8&UpdatedOn=\"\"&IsDeleted=False&SysRowVersion=2"}.
            return "{\"url\":\"" +
            "/NqrType/Edit?Url=" +
            ((EntryID >= 1) ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=-1&") + 
            (string.IsNullOrEmpty(NqrTypeName) ? @"NqrTypeName=\""\""&" : "NqrTypeName=\"" + NqrTypeName + "&") + 
            (!CreatedBy.HasValue ? @"CreatedBy=\""\""&" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
            (!CreatedOn.HasValue ? @"CreatedOn=\""\""&" : "CreatedOn=\"" + CreatedOn.ToString() + "&") + 
            (!UpdatedBy.HasValue ? @"UpdatedBy=\""\""&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
            (!UpdatedOn.HasValue ? @"UpdatedOn=\""\""&" : "UpdatedOn=\"" + UpdatedOn.ToString() + "&") + 
            "IsDeleted=" + IsDeleted + "&" + 
            "SysRowVersion=" + SysRowVersion + "" +           "\"}";
        }

        /// <summary>
        /// Matches ToString except that the key stays lowercase "url".
        /// </summary>
        public string ToStringUrl()
        {
            // "&undefined" has to go first. Once the ampersands are stripped, the text "undefined"
            // could no longer be matched as a unit and would stay in the output.
            return this.ToStringUrlParameters(false).Replace(@"?Url=", "").Replace(@"&undefined", "").Replace("&", "");
        }


        /// <summary>
        /// Function to get the Parent child table data rows as Model class
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<ErpWeb.Services.Models.NqrIssued>> NqrIssuedNqrTypeFKs(string sqlFilter = "") =>
            await DTO.NqrIssued("SELECT * FROM tbNqrIssued WHERE NqrTypeFK=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + (ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter) ? sqlFilter : throw new Exception("Invalid filter")))).ConfigureAwait(false);

        #endregion Public Methods for the model class (ToString, ToStringJson, ToStringUrl, NqrIssuedNqrTypeFKs)



        #region SQL query Helper Methods (*ALL*, *RowFirst*, *RowLast*, *RowPrevious*, *RowNext*)


        /// <summary>
        /// Name of the stored procedure used to fetch the data.<br />
        /// </summary>
        private static string sysDataSP = "spNqrType_Org";
        /// <summary>
        /// The value is static and shared by every caller in the process. Assigning it changes
        /// which procedure all later ALL and Row calls execute.
        /// </summary>
        public static string SysDataSP
        {
            // Only this class can read the name through the private getter. Other code can only
            // assign it.
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Sql to get a page of Model records
        /// </summary>
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Builds a four-argument EXEC call. The first argument is a quoted WHERE text with the
            // IsDeleted, SysUser and SysSource conditions plus unfilled {filterClause} and
            // tab-separated {search_…} tokens. Then come Utils.valNull(search), the page number
            // and the page size, formatted with the invariant culture so they never pick up locale
            // digit grouping. ALL("", 3, 50) ends in ",3,50".
            string sql = "EXEC " + NqrType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrType.IsDeleted = 0 " +
            " AND tbNqrType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrTypeName}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the first row Model record
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Reuses the ALL statement with navigation code 0 as the third argument and the row id
            // as the fourth.
            string sql = "EXEC " + NqrType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrType.IsDeleted = 0 " +
            " AND tbNqrType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrTypeName}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the last row Model record
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Navigation code 1. RowLast(17) ends in ",1,17".
            string sql = "EXEC " + NqrType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrType.IsDeleted = 0 " +
            " AND tbNqrType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrTypeName}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the previous row Model record
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Navigation code 2, for the row preceding id.
            string sql = "EXEC " + NqrType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrType.IsDeleted = 0 " +
            " AND tbNqrType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrTypeName}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the next row Model record
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Navigation code 3, for the row following id.
            string sql = "EXEC " + NqrType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrType.IsDeleted = 0 " +
            " AND tbNqrType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrTypeName}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        #endregion SQL query Helper Methods (*ALL*, *RowFirst*, *RowLast*, *RowPrevious*, *RowNext*)

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// DateTime.ToString without a culture is used when this is rendered, so the text varies
        /// with the current thread culture.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Values of 0 or below render as -1 in ToStringUrlParameters, while the child-row query
        /// embeds the raw number after "NqrTypeFK=".
        /// </summary>
        public int EntryID { get; set; }
        /// <summary>
        /// Rendered as "True" or "False" by string concatenation.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string NqrTypeName { get; set; }
        /// <summary>
        /// The final pair in the URL text, written without quotes or a trailing ampersand.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }



    /// <summary>
    /// Explicit Class definition for DB table 'dbo.tbNqrType'.<br />
    /// Contains model properties corresponding to db table columns typed for search / filters<br />
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NqrType_Search     {
        /// <summary>
        /// Name of the stored procedure used to fetch the data.<br />
        /// </summary>
        private string sysDataSP = "spNqrType_Org";
        /// <summary>
        /// A per-instance copy, so changing it affects only this search object. Bind(Exclude =
        /// "SysDataSP") on the class keeps MVC model binding from filling it from posted data.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        #region Explicit SQL query Methods (Search)
        /// <summary>
        /// Starts from the same base conditions as ALL and appends one AND clause per non-null
        /// criterion, so an empty search object adds none. It passes no search, page or id
        /// arguments and no {search_…} tokens.
        /// </summary>
        public string Search()
        {
            // With EntryID_1 = 3 and NqrTypeName_1 = "Min", the text gains " AND tbNqrType.EntryID
            // >= " + Utils.valNull("3", true) and " AND tbNqrType.NqrTypeName LIKE '%' + " +
            // Utils.valNull("Min", false) + " + '%'". The percent signs are joined to the value
            // inside SQL, giving a contains match.
            string sql = "EXEC " + this.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrType.IsDeleted = 0 " +
            " AND tbNqrType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") +            (this.EntryID_1 != null ? " AND tbNqrType.EntryID >= " + Utils.valNull(this.EntryID_1.ToString(), true) : "")+            (this.EntryID_2 != null ? " AND tbNqrType.EntryID <= " + Utils.valNull(this.EntryID_2.ToString(), true) : "")+            (this.NqrTypeName_1 != null  ? " AND tbNqrType.NqrTypeName LIKE '%' + " + Utils.valNull(this.NqrTypeName_1, false) + " + '%'" : ""             );
            return sql;
        }
        #endregion Explicit SQL query Methods (Search)



        #region Public Properties and Fields (Database Fields and Parent table Linked fields)

                /// <summary>
                /// None of the methods shown read these backing fields. Search uses the
                /// auto-properties declared below.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string nqrTypeName_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID_2;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string nqrTypeName_2;

        #endregion Public Properties and Fields (Database Fields and Parent table Linked fields)

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// An inclusive upper bound that works alone or together with EntryID_1.
        /// </summary>
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Only null skips the name condition, so an empty string still adds a LIKE clause.
        /// </summary>
        public string NqrTypeName_1 { get; set; }
    }
}
