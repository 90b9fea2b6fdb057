/*
 * Maps the dbo.tbNqrIssuedAttachmentType table to a model and renders it as text.
 * ToStringUrlParameters builds a JSON-like object whose "url" value is an Edit path followed by
 * query-string pairs. ToString, ToStringJson and ToStringUrl each derive their output from that
 * one string by text replacements. Static helpers build EXEC statements for the stored procedure
 * named in the shared static SysDataSP, adding conditions for IsDeleted = 0 and for the session's
 * user and source. A child-row method loads tbNqrIssuedAttachment rows whose AttachmentType equals
 * EntryID through DTO, and the companion _Search class turns its non-null criteria into extra AND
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
    /// Class definition for DB table 'dbo.tbNqrIssuedAttachmentType'.<br />
    /// </summary>

    [Table("tbNqrIssuedAttachmentType", Schema = "dbo")]
    public partial class NqrIssuedAttachmentType
    {
        /// <summary>
        /// NqrIssuedAttachmentType constructor.<br />
        /// </summary>
        public NqrIssuedAttachmentType() { }



        #region Public Properties and Fields (Database Fields and Parent table Linked fields)

        /// <summary>
        /// These three members are expression-bodied and return fixed strings, so nothing can
        /// change them at run time.
        /// </summary>
        public string _ModelName => "NqrIssuedAttachmentType";
        public string _TableName => "tbNqrIssuedAttachmentType";
        /// <summary>
        /// This query has no WHERE clause, so unlike ALL and the Row helpers it does not drop rows
        /// with IsDeleted set or limit rows to the session's user.
        /// </summary>
        public string _SelectSQL => "SELECT * FROM tbNqrIssuedAttachmentType";

        #endregion Public Properties and Fields (Database Fields and Parent table Linked fields)



        #region Private Properties and Fields (Database Fields and Parent table Linked fields)

        /// <summary>
        /// DebuggerBrowsableState.Never hides these fields from debugger variable windows. The
        /// methods read the public auto-properties declared at the end of the class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int entryID;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string nqrIssuedAttachmentTypeName;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool isRequired;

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



        #region Public Methods for the model class (ToString, ToStringJson, ToStringUrl, NqrIssuedAttachmentAttachmentTypes)



        /// <summary>
        /// Function to get a string representation of the current model class instance (concatenated property values).<br />
        /// </summary>
        public override string ToString()
        {
            // Works from the URL form: it renames the "url" key to "Url", drops "?Url=" and
            // deletes every ampersand. For example,
            // {"url":"/NqrIssuedAttachmentType/Edit?Url=&EntryID=5&IsRequired=True…"} becomes
            // {"Url":"/NqrIssuedAttachmentType/EditEntryID=5IsRequired=True…"}.
            return this.ToStringUrlParameters(false).Replace(@"""url"":", @"""Url"":").Replace(@"?Url=", "").Replace("&", "");
        }


        /// <summary>
        /// Function to get a JSON formatted string representation of the current model class instance.<br />
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            // Keeps the ampersands, unlike ToString, and additionally collapses each
            // quote-colon-quote into quote-colon and each two-quotes-semicolon into
            // quote-semicolon. The leading {"Url":"/NqrIssuedAttachmentType/Edit… therefore
            // becomes {"Url":/NqrIssuedAttachmentType/Edit… after the "?Url=" marker is removed.
            return this.ToStringUrlParameters(withParents).Replace(@"""url"":", @"""Url"":").Replace(@"?Url=", "").Replace(@"connSApps", @"""connSApps""").Replace(@""":""", @""":").Replace(@""""";", @""";");
        }

        /// <summary>
        /// Function to get a url/querystring formatted string representation of the current model class instance.<br />
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // Each field becomes one Name=value& pair, with these rules: EntryID below 1 is
            // written as -1, and null or empty values are written as \"\". A non-empty name gets
            // an opening quote only, and booleans print as True or False. With EntryID 5, name
            // "Scan", IsRequired true, CreatedBy 3, SysRowVersion 9 and the rest null or false,
            // the output is
            // {"url":"/NqrIssuedAttachmentType/Edit?Url=&EntryID=5&NqrIssuedAttachmentTypeName="Scan&IsRequired=True&CreatedBy=3&CreatedOn=\"\"&UpdatedBy=\"\"&UpdatedOn=\"\"&IsDeleted=False&SysRowVersion=9"}.
            return "{\"url\":\"" +
            "/NqrIssuedAttachmentType/Edit?Url=" +
            ((EntryID >= 1) ? "&EntryID=" + EntryID.ToString() + "&" : "&EntryID=-1&") + 
            (string.IsNullOrEmpty(NqrIssuedAttachmentTypeName) ? @"NqrIssuedAttachmentTypeName=\""\""&" : "NqrIssuedAttachmentTypeName=\"" + NqrIssuedAttachmentTypeName + "&") + 
            "IsRequired=" + IsRequired + "&" + 
            (!CreatedBy.HasValue ? @"CreatedBy=\""\""&" : "CreatedBy=" + CreatedBy.ToString() + "&") + 
            (!CreatedOn.HasValue ? @"CreatedOn=\""\""&" : "CreatedOn=\"" + CreatedOn.ToString() + "&") + 
            (!UpdatedBy.HasValue ? @"UpdatedBy=\""\""&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") + 
            (!UpdatedOn.HasValue ? @"UpdatedOn=\""\""&" : "UpdatedOn=\"" + UpdatedOn.ToString() + "&") + 
            "IsDeleted=" + IsDeleted + "&" + 
            "SysRowVersion=" + SysRowVersion + "" +           "\"}";
        }

        /// <summary>
        /// Produces the same compact text as ToString, except the key stays lowercase "url".
        /// </summary>
        public string ToStringUrl()
        {
            // "&undefined" must be removed before the bare "&" is stripped. After that strip the
            // whole word would no longer be found, and "undefined" would remain glued to the text.
            return this.ToStringUrlParameters(false).Replace(@"?Url=", "").Replace(@"&undefined", "").Replace("&", "");
        }


        /// <summary>
        /// Function to get the Parent child table data rows as Model class
        /// </summary>
        public async virtual System.Threading.Tasks.Task<ICollection<ErpWeb.Services.Models.NqrIssuedAttachment>> NqrIssuedAttachmentAttachmentTypes(string sqlFilter = "") =>
            await DTO.NqrIssuedAttachment("SELECT * FROM tbNqrIssuedAttachment WHERE AttachmentType=" + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND " + (ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter) ? sqlFilter : throw new Exception("Invalid filter")))).ConfigureAwait(false);

        #endregion Public Methods for the model class (ToString, ToStringJson, ToStringUrl, NqrIssuedAttachmentAttachmentTypes)



        #region SQL query Helper Methods (*ALL*, *RowFirst*, *RowLast*, *RowPrevious*, *RowNext*)


        /// <summary>
        /// Name of the stored procedure used to fetch the data.<br />
        /// </summary>
        private static string sysDataSP = "spNqrIssuedAttachmentType_Org";
        /// <summary>
        /// The value is static, so it is one value for the whole process. Setting it redirects
        /// every later ALL and Row call from any caller to another procedure until it is set again.
        /// </summary>
        public static string SysDataSP
        {
            // The getter is private, so only this class's SQL builders can read the procedure
            // name. Outside code can only replace it.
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
            // Builds one EXEC call with four positional arguments. The first is a quoted WHERE
            // text that carries the IsDeleted, SysUser and SysSource conditions, with the
            // {filterClause} and tab-separated {search_…} tokens left unfilled. The second is
            // Utils.valNull(search), and the last two are the page number and page size, formatted
            // with the invariant culture. ALL("", 2, 25) therefore ends in ",2,25". The session
            // values fall back to "0" when GetSessionValue is given that default.
            string sql = "EXEC " + NqrIssuedAttachmentType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrIssuedAttachmentType.IsDeleted = 0 " +
            " AND tbNqrIssuedAttachmentType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrIssuedAttachmentType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrIssuedAttachmentTypeName}	{search_IsRequired}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + "," + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the first row Model record
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            // Same statement as ALL, but the third argument is the navigation code 0 and the
            // fourth is the row id instead of the page size.
            string sql = "EXEC " + NqrIssuedAttachmentType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrIssuedAttachmentType.IsDeleted = 0 " +
            " AND tbNqrIssuedAttachmentType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrIssuedAttachmentType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrIssuedAttachmentTypeName}	{search_IsRequired}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",0," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the last row Model record
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            // Navigation code 1. RowLast(42) ends in ",1,42".
            string sql = "EXEC " + NqrIssuedAttachmentType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrIssuedAttachmentType.IsDeleted = 0 " +
            " AND tbNqrIssuedAttachmentType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrIssuedAttachmentType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrIssuedAttachmentTypeName}	{search_IsRequired}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",1," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the previous row Model record
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            // Navigation code 2, for the row before id.
            string sql = "EXEC " + NqrIssuedAttachmentType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrIssuedAttachmentType.IsDeleted = 0 " +
            " AND tbNqrIssuedAttachmentType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrIssuedAttachmentType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrIssuedAttachmentTypeName}	{search_IsRequired}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",2," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }
        /// <summary>
        /// Sql to get the next row Model record
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            // Navigation code 3. RowNext(42, "") ends in "," + Utils.valNull("") + ",3,42".
            string sql = "EXEC " + NqrIssuedAttachmentType.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrIssuedAttachmentType.IsDeleted = 0 " +
            " AND tbNqrIssuedAttachmentType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrIssuedAttachmentType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") + "	{search_blank}	{search_NqrIssuedAttachmentTypeName}	{search_IsRequired}	{search_CreatedBy}	{search_CreatedOn}	{search_UpdatedBy}	{search_UpdatedOn}	{search_IsDeleted}'," +
            Utils.valNull(search) + ",3," + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            return sql;
        }

        #endregion SQL query Helper Methods (*ALL*, *RowFirst*, *RowLast*, *RowPrevious*, *RowNext*)

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and UpdatedOn are written through DateTime.ToString without a culture, so
        /// their text in ToStringUrlParameters follows the current thread culture.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// Any value of 0 or less is rendered as -1 in the URL text. The child-row query uses the
        /// raw value.
        /// </summary>
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// String concatenation renders this as "True" or "False".
        /// </summary>
        public bool IsRequired { get; set; }
        public string NqrIssuedAttachmentTypeName { get; set; }
        /// <summary>
        /// Concatenated as a plain number with no quotes, and it is the last pair, so it has no
        /// trailing ampersand.
        /// </summary>
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }



    /// <summary>
    /// Explicit Class definition for DB table 'dbo.tbNqrIssuedAttachmentType'.<br />
    /// Contains model properties corresponding to db table columns typed for search / filters<br />
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class NqrIssuedAttachmentType_Search     {
        /// <summary>
        /// Name of the stored procedure used to fetch the data.<br />
        /// </summary>
        private string sysDataSP = "spNqrIssuedAttachmentType_Org";
        /// <summary>
        /// This copy is per instance, unlike the static one on the model. The class-level
        /// Bind(Exclude = "SysDataSP") stops MVC model binding from setting it from request data,
        /// so only code can change the procedure name.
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
        /// Adds a condition only for each non-null criterion, so with every criterion null the
        /// result carries just the IsDeleted, SysUser and SysSource conditions. Unlike ALL, it has
        /// no {search_…} tokens and no search, page or id arguments.
        /// </summary>
        public string Search()
        {
            // With EntryID_1 = 10 and EntryID_2 = 20, the text gains " AND
            // tbNqrIssuedAttachmentType.EntryID >= " and " AND tbNqrIssuedAttachmentType.EntryID
            // <= " pairs, each followed by Utils.valNull of "10" and "20" with true passed. The
            // name criterion is wrapped by SQL string concatenation as '%' + value + '%', giving a
            // contains match.
            string sql = "EXEC " + this.SysDataSP + " 'WHERE {filterClause} " +
            "1=1 AND " +
            "tbNqrIssuedAttachmentType.IsDeleted = 0 " +
            " AND tbNqrIssuedAttachmentType.SysUser = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
            " AND tbNqrIssuedAttachmentType.SysSource = " + Utils.GetSessionValue(Sessions.SessionID, "0") +            (this.EntryID_1 != null ? " AND tbNqrIssuedAttachmentType.EntryID >= " + Utils.valNull(this.EntryID_1.ToString(), true) : "")+            (this.EntryID_2 != null ? " AND tbNqrIssuedAttachmentType.EntryID <= " + Utils.valNull(this.EntryID_2.ToString(), true) : "")+            (this.NqrIssuedAttachmentTypeName_1 != null  ? " AND tbNqrIssuedAttachmentType.NqrIssuedAttachmentTypeName LIKE '%' + " + Utils.valNull(this.NqrIssuedAttachmentTypeName_1, false) + " + '%'" : ""                                                                            )+            (this.IsRequired_1 != null ? " AND tbNqrIssuedAttachmentType.IsRequired = " + Utils.valNull(this.IsRequired_1.ToString(), true) : "");
            return sql;
        }
        #endregion Explicit SQL query Methods (Search)



        #region Public Properties and Fields (Database Fields and Parent table Linked fields)

                /// <summary>
                /// None of the search methods shown read these backing fields. Search reads the
                /// auto-properties declared below.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string nqrIssuedAttachmentTypeName_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> isRequired_1;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> entryID_2;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string nqrIssuedAttachmentTypeName_2;

        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> isRequired_2;

        #endregion Public Properties and Fields (Database Fields and Parent table Linked fields)

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// An inclusive upper bound that can be set without EntryID_1, giving an open-ended range.
        /// </summary>
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Only a true or false value adds the equality condition. Null leaves IsRequired
        /// unrestricted.
        /// </summary>
        public bool? IsRequired_1 { get; set; }
        /// <summary>
        /// The test is against null only, so an empty string still adds the LIKE condition.
        /// </summary>
        public string NqrIssuedAttachmentTypeName_1 { get; set; }
    }
}
