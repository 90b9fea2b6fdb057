/*
 * Maps a dbo.tbEmploymentType row to an EmploymentType object, renders it as key=value text in
 * several formats, loads its Employee rows with a direct SQL query, and builds EXEC command
 * strings for the stored procedure named in SysDataSP. The static query builders and
 * EmploymentType_Search.Search only return text, and running it is left to the caller. Each
 * builder reads the current user and session through Utils.GetSessionValue, so its output depends
 * on the session present at call time. ToString, ToStringJson and ToStringUrl all start from
 * ToStringUrlParameters and then rewrite its separators, so a change to that format reaches all
 * three.
 */
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // Entity 'EmploymentType'
    [Table("tbEmploymentType", Schema = "dbo")]
    public partial class EmploymentType
    {
        /// <summary>
        /// Backing fields are hidden from the debugger's variable view so that only the public
        /// properties below show up there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int _EntryID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _EmploymentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CreatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _CreatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _UpdatedBy;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _UpdatedOn;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool _IsDeleted;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        long _SysRowVersion;

        /// <summary>
        /// Constructor
        /// </summary>
        public EmploymentType()
        {


        }

        #region Common Properties

        /// <summary>
        /// Static, so one value is shared by every instance and every static builder in this class,
        /// and the setter below changes it for all later calls.
        /// </summary>
        private static string _SysDataSP = "uspEmploymentType";
        public string _ModelName { get => "EmploymentType"; }
        public string _TableName { get => "tbEmploymentType"; }
        /// <summary>
        /// Ends with WHERE, so callers must append a condition before running it.
        /// </summary>
        public string _SelectSQL { get => "SELECT * FROM tbEmploymentType WHERE "; }
        /// <summary>
        /// The ToStringUrlParameters example becomes
        /// EntryID:5,EmploymentTypeName:Full,CreatedBy:,...,IsDeleted:False,SysRowVersion:0, with
        /// the quotes dropped.
        /// </summary>
        public override string ToString() => ToStringUrlParameters()
                                                                .Replace("=", ":")
                                                                .Replace("&", ",")
                                                                .Replace("'", "");
        /// <summary>
        /// Turns the single quotes around IsDeleted into double quotes and escapes CR and LF,
        /// giving IsDeleted:"False", while keys and other values stay unquoted.
        /// </summary>
        public string ToStringJson(bool withParents = true) => ToStringUrlParameters(withParents)
                                                                .Replace("=", ":")
                                                                .Replace("&", ",")
                                                                .Replace("'", "\"")
                                                                .Replace("\r", "\\r")
                                                                .Replace("\n", "\\n");
        /// <summary>
        /// Fields come out in a fixed order joined by &amp;. An EntryID below 1 and null or empty
        /// values print as nothing after the =, IsDeleted is wrapped in single quotes, and dates
        /// use the current culture's default format. Example: EntryID 5, name Full, other nullables
        /// null, IsDeleted false and SysRowVersion 0 give
        /// EntryID=5&amp;EmploymentTypeName=Full&amp;CreatedBy=&amp;CreatedOn=&amp;UpdatedBy=&amp;UpdatedOn=&amp;IsDeleted='False'&amp;SysRowVersion=0.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false) => ""
                                                                + "EntryID=" + (EntryID >= 1 ? EntryID.ToString() : "") + "&"
                                                                + "EmploymentTypeName=" + (string.IsNullOrEmpty(EmploymentTypeName) ? "" : "" + EmploymentTypeName) + "&"
                                                                + "CreatedBy=" + (!CreatedBy.HasValue ? "" : "" + CreatedBy) + "&"
                                                                + "CreatedOn=" + (!CreatedOn.HasValue ? "" : "" + CreatedOn) + "&"
                                                                + "UpdatedBy=" + (!UpdatedBy.HasValue ? "" : "" + UpdatedBy) + "&"
                                                                + "UpdatedOn=" + (!UpdatedOn.HasValue ? "" : "" + UpdatedOn) + "&"
                                                                + "IsDeleted='" + IsDeleted + "'&"
                                                                + "SysRowVersion=" + SysRowVersion + "";
        /// <summary>
        /// Removes only the EntryID= and EmploymentTypeName= labels and the quotes, so the example
        /// above starts 5&amp;Full&amp;CreatedBy=&amp;.
        /// </summary>
        public string ToStringUrl() => ToStringUrlParameters()
                                                                .Replace("EntryID=", "")
                                                                .Replace("EmploymentTypeName=", "")
                                                                .Replace("'", "");


        #endregion


        #region Child Relations
        /// <summary>
        /// Loads the Employee rows whose EmploymentTypeFK equals this EntryID, highest EntryID
        /// first. The body contains no await, so the query has finished before the task is
        /// returned.
        /// </summary>
        public async virtual Task<ICollection<ErpWeb.Services.Models.Employee>> EmployeeEmploymentTypeFKs(string sqlFilter = "")
        {
            string connectionString = Utils.GetDataSource();
            var tdt = new DataTable();
            using (var oCon = new SqlConnection(connectionString))
            {
                oCon.Open();
                // A non-empty sqlFilter is inserted as written inside AND ( ), so it must be a
                // valid SQL condition over tbEmployee columns. For example, EntryID 3 and the
                // filter IsDeleted=0 give WHERE EmploymentTypeFK = 3 AND (IsDeleted=0) ORDER BY
                // EntryID DESC.
                var cmd = new SqlCommand("SELECT * FROM tbEmployee WHERE EmploymentTypeFK = " + EntryID + (string.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")") + " ORDER BY EntryID DESC", oCon);
                var dr = cmd.ExecuteReader();
                // Load reads every row into the table before the using block closes the
                // connection, so the conversion below works on data already in memory.
                tdt.Load(dr);
            }
            var obj = Utils.ConvertClassFromDataTable<Models.Employee>(tdt);
            return obj;
        }
        #endregion


        #region Static Methods
        /// <summary>
        /// Only this class can read the value, while any caller can redirect the procedure name
        /// used by all static builders.
        /// </summary>
        public static string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

            public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    => "EXEC " + SysDataSP + " @XSQLFilter=1,"
    + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
    + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
    + "  @XSearch =" + Utils.valNull(search) + ","
    + "  @XPageNo = " + pageNo.ToString(CultureInfo.InvariantCulture) + ","
    + "  @XPageSize = " + pageSize.ToString(CultureInfo.InvariantCulture);
            public static string RowFirst(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XFirstid=" + id.ToString(CultureInfo.InvariantCulture);
            public static string RowLast(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XLastid=" + id.ToString(CultureInfo.InvariantCulture);
            public static string RowPrevious(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XPrevid=" + id.ToString(CultureInfo.InvariantCulture);
            public static string RowNext(int id, string search = "")
            => "EXEC " + SysDataSP + " @XSQLFilter=1,"
            + "  @XUserFK = " + Utils.GetSessionValue(Sessions.UserEntryID) + ","
            + "  @XSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ","
            + "  @XSearch =" + Utils.valNull(search) + ","
            + "  @XNextid=" + id.ToString(CultureInfo.InvariantCulture);
        #endregion

        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public string EmploymentTypeName { get { return _EmploymentTypeName; } set { _EmploymentTypeName = value; } }
        /// <summary>
        /// EntryID values below 1 are treated as unset by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
    }

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class EmploymentType_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _EmploymentTypeName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _SearchOnName;

        /// <summary>
        /// Per-instance copy that is independent of the static EmploymentType.SysDataSP, and the
        /// Bind attribute on the class keeps model binding from setting it from request data.
        /// </summary>
        private string _SysDataSP = "uspEmploymentType";
        public string SysDataSP
        {
            private get => _SysDataSP;
            set => _SysDataSP = value;
        }

        public string Search() => "EXEC " + SysDataSP + " @XSQLFilter=1"
                                                    + " ,@XUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
                                                    + " ,@XSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                                                    + (!EntryID_1.HasValue ? "" : " ,@XEntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                                                    + (!EntryID_2.HasValue ? "" : " ,@XEntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                                                    + (EmploymentTypeName_1 == null ? "" : " ,@XEmploymentTypeName_1=" + Utils.valNull(EmploymentTypeName_1))
                                                    + "";
        public string EmploymentTypeName_1 { get; set; }
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
    }
}
