/*
 * Maps rows of the dbo.tbTitle table to Title objects, renders a Title as parameter strings, and
 * loads related Employee, Noncorporate and UserData rows whose titleENT column equals this title's
 * EntryID. The exec_sp builders do not run anything. They return EXEC command text for the stored
 * procedure named in the static SysDataSP, together with the current session's user id and session
 * id, and the caller runs that text. SysDataSP must be assigned before those builders are called,
 * because its value becomes the procedure name. Title_Search builds the same kind of EXEC text,
 * adding only the filter fields that are set.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbTitle", Schema="dbo")]
    public partial class Title
    {
        /// <summary>
        /// Backing fields for the column properties below. DebuggerBrowsable(Never) hides them in
        /// debugger variable windows, so only the properties appear there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TitleName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long _SysRowVersion;

        /// <summary>
        /// Query text with the alias T. It ends in a space so that a WHERE clause can be appended
        /// directly.
        /// </summary>
        private static string SelectSQL = "SELECT T.titleENT, T.titleNam, T.createdBy, T.createdOn, T.updatedBy, T.updatedOn, T.isDeleted, T.sysRowVersion FROM dbo.tbTitle T WITH (NOLOCK) ";

        #region Properties
        public string _ModelName { get { return "Title_deutsch"; } }
        public string _TableName { get { return "dbo.tbTitle"; } }
        /// <summary>
        /// Instance copy of the select text. The related-row loaders call _SelectSQL on other
        /// models, Trim it, and append "WHERE T.titleENT = ...", so each model's query must alias
        /// its table as T.
        /// </summary>
        public string _SelectSQL { get { return "SELECT T.titleENT, T.titleNam, T.createdBy, T.createdOn, T.updatedBy, T.updatedOn, T.isDeleted, T.sysRowVersion FROM dbo.tbTitle T WITH (NOLOCK) "; } }
        #endregion Properties

        /// <summary>
        /// Uses the form without parents. Carriage returns become &lt;br/&gt;, line feeds are
        /// dropped and double quotes are removed, so a TitleName of "A\r\nB" renders as
        /// "A&lt;br/&gt;B".
        /// </summary>
        public override string ToString() { return ToStringUrlParameters().Replace("\r", "<br/>").Replace("\n", "").Replace("\"", ""); }
        /// <summary>
        /// The replacements run in order: \r becomes &lt;br/&gt;, \n is dropped, a backslash
        /// becomes &lt;br/&gt;, an apostrophe becomes "&amp;apos; " with a trailing space, and a
        /// quote followed by a space becomes "&amp;quot ".
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("\r", "<br/>").Replace("\n", "").Replace("\\", "<br/>").Replace("'", "&apos; ").Replace("\" ", "&quot "); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1 prints as NULL, as do an empty or null TitleName and any nullable
            // field without a value. Dates use the current culture's ToString. For example,
            // EntryID 5, TitleName "Dr", IsDeleted false and SysRowVersion 3, with the other
            // fields null, give
            // "&EntryID=5&TitleName=Dr&CreatedBy=NULL&CreatedOn=NULL&UpdatedBy=NULL&UpdatedOn=NULL&IsDeleted=False&SysRowVersion=3".
            return "" +
                    "&EntryID=" + (EntryID >= 1 ? EntryID.ToString() + "" : "NULL") +
                    "&TitleName=" + (string.IsNullOrEmpty(TitleName) ? "NULL" : "" + TitleName + "") +
                    "&CreatedBy=" + (!CreatedBy.HasValue ? "NULL" : "" + CreatedBy.ToString() + "") +
                    "&CreatedOn=" + (!CreatedOn.HasValue ? "NULL" : "" + CreatedOn.ToString() + "") +
                    "&UpdatedBy=" + (!UpdatedBy.HasValue ? "NULL" : "" + UpdatedBy.ToString() + "") +
                    "&UpdatedOn=" + (!UpdatedOn.HasValue ? "NULL" : "" + UpdatedOn.ToString() + "") +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysRowVersion=" + SysRowVersion.ToString() + ""
                    ;
        }
        /// <summary>
        /// Removes every "&amp;", every occurrence of "Title" and every double quote.
        /// "&amp;EntryID=5&amp;TitleName=Dr" becomes "EntryID=5Name=Dr", and a "Title" inside the
        /// name value is removed as well.
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters(false).Replace("&", "").Replace("Title", "").Replace("\"", ""); }

        #region DataFrames
        /// <summary>
        /// Opens its own connection for each call and returns a new list, which is empty when
        /// nothing matches. sqlFilter is inserted into the SQL text as written, so it must be a
        /// valid condition against the Employee query's columns.
        /// </summary>
        public virtual async Task<ICollection<Employee>> EmployeeTitleFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                // The filter is wrapped in parentheses so that an OR inside it cannot escape the
                // titleENT condition. EntryID 5 with the filter "isDeleted = 0 OR x = 1" gives
                // "WHERE T.titleENT = 5 AND (isDeleted = 0 OR x = 1)".
                var cmd = new SqlCommand(new Employee()._SelectSQL.Trim() + " WHERE T.titleENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                // Load reads the whole result set into memory, so the rows are still available
                // after the using block closes the connection.
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<Employee> rows = new List<Employee>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    // Columns are read by name, so the Employee select must return userEntityENT,
                    // titleENT and the audit columns. A missing column makes the DataRow indexer
                    // throw ArgumentException. Each value is converted from its string form by the
                    // DB helpers.
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        Employee x = new Employee();
                        // The Employee key comes from userEntityENT, and the title link is stored
                        // in TitleID_FK rather than TitleFK.
                        x.EntryID = DB.v_int(r["userEntityENT"].ToString());
                        x.TitleID_FK = DB.v_int(r["titleENT"].ToString());
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        /// <summary>
        /// Follows the same steps as EmployeeTitleFKs, but for Noncorporate rows. The key again
        /// comes from userEntityENT, and the link is stored in TitleFK.
        /// </summary>
        public virtual async Task<ICollection<Noncorporate>> NoncorporateTitleFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                var cmd = new SqlCommand(new Noncorporate()._SelectSQL.Trim() + " WHERE T.titleENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<Noncorporate> rows = new List<Noncorporate>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        Noncorporate x = new Noncorporate();
                        x.EntryID = DB.v_int(r["userEntityENT"].ToString());
                        x.TitleFK = DB.v_int(r["titleENT"].ToString());
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        /// <summary>
        /// Follows the same steps for UserData. Its key column is userENT, not userEntityENT, so
        /// the mapping below differs from the other two loaders.
        /// </summary>
        public virtual async Task<ICollection<UserData>> UserDataTitleFKs(string sqlFilter = "")
        {
            var d = new DataSet();
            using (SqlConnection cn = new SqlConnection(Utils.GetDataSource()))
            {
                await cn.OpenAsync();
                var cmd = new SqlCommand(new UserData()._SelectSQL.Trim() + " WHERE T.titleENT = " + this.EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"), cn);
                cmd.Parameters.Add("@WhereClause", SqlDbType.NVarChar).Value = sqlFilter;
                cmd.Parameters.Add("@OffsetNum", SqlDbType.BigInt).Value = 0;
                cmd.Parameters.Add("@LimitNum", SqlDbType.BigInt).Value = 9999;
                cmd.Parameters.Add("@OrderBy", SqlDbType.NVarChar).Value = "";
                SqlDataReader reader = await cmd.ExecuteReaderAsync();
                DataTable dataTable = new DataTable();
                dataTable.Load(reader);
                d = new DataSet();
                d.Tables.Add(dataTable);
            }
            ICollection<UserData> rows = new List<UserData>();
            if (d.Tables.Count > 0)
            {
                if (d.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in d.Tables[0].Rows)
                    {
                        UserData x = new UserData();
                        x.EntryID = DB.v_int(r["userENT"].ToString());
                        x.TitleFK = DB.v_int(r["titleENT"].ToString());
                        x.CreatedBy = DB.v_int(r["createdBy"].ToString());
                        x.CreatedOn = DB.v_datetime(r["createdOn"].ToString());
                        x.UpdatedBy = DB.v_int(r["updatedBy"].ToString());
                        x.UpdatedOn = DB.v_datetime(r["updatedOn"].ToString());
                        x.IsDeleted = DB.v_bool(r["isDeleted"].ToString());
                        x.SysRowVersion = DB.v_long(r["sysRowVersion"].ToString());
                        rows.Add(x);
                    }
                }
            }

            return rows;
        }
        #endregion DataFrames

        #region exec_sp

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowFirst (int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @FirstID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowLast(int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ",@LastID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowPrevious(int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @PrevID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        public static string RowNext(int id, string search = "")
        { return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "', @Search=" + Utils.valNull(search) + ", @NextID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + ""; }
        #endregion exec_sp
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        /// <summary>
        /// The titleENT key. The FK loaders embed it in their WHERE text, and ToStringUrlParameters
        /// prints values below 1 as NULL.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public string TitleName { get { return _TitleName; } set { _TitleName = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Title_Search
    {
        /// <summary>
        /// Filter inputs. A null value means the matching parameter is left out of the EXEC text.
        /// The class-level Bind attribute excludes SysDataSP from MVC model binding, so posted form
        /// values cannot set the procedure name.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TitleName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _TitleName_2;

        /// <summary>
        /// Same select text as Title's, held here as a per-instance field.
        /// </summary>
        private string SelectSQL = "SELECT T.titleENT, T.titleNam, T.createdBy, T.createdOn, T.updatedBy, T.updatedOn, T.isDeleted, T.sysRowVersion FROM dbo.tbTitle T WITH (NOLOCK) ";

        public string Search()
        {
            // Ids are passed to Utils.valNull with true and the name with false. With EntryID_1 =
            // 3 and everything else null, the result is the session prefix followed by
            // ",@EntryID_1=" and valNull("3", true). Unlike Title, SysDataSP here is an instance
            // property and must be set on each search object.
            return "EXEC " + SysDataSP + " @UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) + "', @SessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'"
            + (EntryID_1 != null ? (",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "")
            + (EntryID_2 != null ? (",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "")
            + (TitleName_1 != null ? (",@TitleName_1=" + Utils.valNull(TitleName_1, false)) : "");
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string TitleName_1 { get { return _TitleName_1; } set { _TitleName_1 = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public string SysDataSP { get; set; }
    }
}
