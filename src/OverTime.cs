/*
 * Maps rows of the dbo.tbOverTime table onto OverTime and builds command text for a stored
 * procedure whose name is held in the static SysDataSP. OverTime keeps each column in a backing
 * field and flattens the row into name=value text for URLs and JSON. It loads the linked Employee
 * lazily and fetches processing and exception child rows with Dapper. The static builders and
 * OverTime_Search read the current user and session IDs from session state when they build a
 * command. SysDataSP must be assigned before any builder runs.
 */
using Dapper;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace ErpWeb.Services.Models
{
    // tbOverTime
    //==========================================================
    [Table("tbOverTime", Schema = "dbo")]
    public partial class OverTime
    {
        // Fields
        //===========================
        #region Generated Fields
        //===========================
        private int _EntryID;
        private int _EmployeeFK;
        private DateTime _AppliedDate;
        /// <summary>
        /// A byte column, so overtime hours per entry can only be from 0 to 255.
        /// </summary>
        private byte _HoursOT;
        private string _Notes;
        private bool _IsWeekend;
        private bool _IsHoliday;
        private bool _IsApprovalComplete;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        #endregion

        // Functions
        //===========================
        #region Generated Functions
        //=============================
        public string _ModelName { get { return "OverTime"; } }
        //=============================
        public string _TableName { get { return "tbOverTime"; } }
        //==============================
        public string _SelectSQL { get { return "exec spOverTime_Select "; } }
        //==============================
        #endregion

        //==============================
        public override string ToString()
        {
            // Escapes single quotes as &#39; and percent signs as &#37;, and drops every plus
            // sign. For example, Notes "50% o'clock+" becomes "50&#37; o&#39;clock".
            return ToStringUrlParameters().Replace("'", "&#39;").Replace("%", "&#37;").Replace("+", "");
        }
        //==============================
        public string ToStringJson(Boolean withParents = true)
        {
            // Runs the same chain as ToString but with parent rows inlined by default. It also
            // turns &#38; into &amp; and &#43; into &#37;2B. Plus signs are stripped last, so an
            // encoded &#43; survives as &#37;2B while a raw + disappears.
            return ToStringUrlParameters(withParents).Replace("'", "&#39;").Replace("%", "&#37;").Replace("&#38;", "&amp;").Replace("&#43;", "&#37;2B").Replace("+", "");
        }
        //==============================
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            // Builds the text by plain concatenation with no URL encoding. An EntryID or
            // EmployeeFK below 1 leaves its pair out entirely. Other fields always emit their key,
            // so HoursOT 0 or a null CreatedBy gives "&HoursOT=" or "&CreatedBy=". Dates and
            // nullable values use their default ToString, so their format follows the current
            // culture. With withParents, the employee's own parameter text goes between the
            // markers "mp" and "ep". That text is built from the lazily loaded EmployeeEmployeeFK,
            // which can run a query.
            return ""
            + "&"
            + "" + (EntryID < 1 ? "" : "" + "EntryID" + "=" + EntryID.ToString() + "") + ""
            + "" + (EmployeeFK < 1 ? "" : withParents ? "" + "EmployeeFK" + "mp" + EmployeeEmployeeFK.ToStringUrlParameters(withParents) + "ep" : "" + "EmployeeFK" + "=" + EmployeeFK.ToString() + "") + ""
            + "" + "&" + "AppliedDate" + "=" + AppliedDate.ToString() + ""
            + "" + (HoursOT < 1 ? "&HoursOT=" : "" + "&" + "HoursOT" + "=" + HoursOT.ToString() + "") + ""
            + "" + (String.IsNullOrEmpty(Notes) ? "&Notes=" : "" + "&" + "Notes" + "=" + Notes + "") + ""
            + "" + "&" + "IsWeekend" + "=" + IsWeekend.ToString() + ""
            + "" + "&" + "IsHoliday" + "=" + IsHoliday.ToString() + ""
            + "" + "&" + "IsApprovalComplete" + "=" + IsApprovalComplete.ToString() + ""
            + "" + (CreatedBy == null ? "&CreatedBy=" : "" + "&" + "CreatedBy" + "=" + CreatedBy.ToString() + "") + ""
            + "" + (CreatedOn == null ? "&CreatedOn=" : "" + "&" + "CreatedOn" + "=" + CreatedOn.ToString() + "") + ""
            + "" + (UpdatedBy == null ? "&UpdatedBy=" : "" + "&" + "UpdatedBy" + "=" + UpdatedBy.ToString() + "") + ""
            + "" + (UpdatedOn == null ? "&UpdatedOn=" : "" + "&" + "UpdatedOn" + "=" + UpdatedOn.ToString() + "") + ""
            + "" + "&" + "IsDeleted" + "=" + IsDeleted.ToString() + ""
            + "" + "&" + "SysRowVersion" + "=" + SysRowVersion.ToString() + ""
            + "" + (String.IsNullOrEmpty(SysRef) ? "&SysRef=" : "" + "&" + "SysRef" + "=" + SysRef + "") + ""
            + "" + ""
            + "";
        }
        //==============================
        public string ToStringUrl()
        {
            // Strips every ampersand and plus sign from the default parameter text. For example,
            // "&IsDeleted=False&SysRowVersion=3" becomes "IsDeleted=FalseSysRowVersion=3".
            return ""
            + "" + ToStringUrlParameters().Replace("&", "").Replace("+", "") + ""
            + "";
        }
        //==============================
        public virtual async Task<ICollection<OverTimeProcessing>> OverTimeProcessingOverTimeFKs(string sqlFilter = "")
        {
            // Extends the caller's filter with this row's key. For example, EntryID 42 and an
            // empty filter give " and OverTimeFK=42".
            sqlFilter += " and OverTimeFK=" + EntryID;

            var x = new OverTimeProcessing_Search();
            var ss = ""
                + "exec OverTimeProcessing_Select '"
                + "1=1 "
                + sqlFilter
                + "'"
                + "";
            // From here on ss holds the text returned by OverTimeProcessing_Search.Search(), and
            // that text is what the next line runs.
            ss = x.Search();
            // Task.Run moves the blocking Dapper Query onto the thread pool. The call opens a
            // connection from Utils.NewConnection and reads the whole result into a list before
            // returning.
            var list = await Task.Run(() => ErpWeb.Services.MyCode.Utils.NewConnection().Query<OverTimeProcessing>(ss).ToList());
            return list;
        }
        //=============================
        public virtual async Task<ICollection<OverTimeProcessingException>> OverTimeProcessingExceptionOverTimeFKs(string sqlFilter = "")
        {
            // Same key clause as the processing list; the extra space has no effect on the SQL
            // text.
            sqlFilter += " and  OverTimeFK=" + EntryID;
            var x = new OverTimeProcessingException_Search();
            var ss = ""
                + "exec OverTimeProcessingException_Select '"
                + "1=1 "
                + sqlFilter
                + "'"
                + "";
            ss = x.Search();
            // Same pattern as the processing query: run synchronously on the thread pool and read
            // everything into a list.
            var list = await Task.Run(() => ErpWeb.Services.MyCode.Utils.NewConnection().Query<OverTimeProcessingException>(ss).ToList());
            return list;
        }

        //===========================
        #region Generated Relations

        private Employee _EmployeeEmployeeFK;
        /// <summary>
        /// Maps the foreign key for the data annotations layer, but the getter below reads the
        /// employee itself. The getter runs the query through DTO.Employee_X, not through any
        /// context.
        /// </summary>
        [InverseProperty("OverTimeEmployeeFKs")]
        [ForeignKey("EmployeeFK")]
        public virtual Employee EmployeeEmployeeFK
        {
            get
            {
                // An EmployeeFK of 0 or below means no employee, so nothing is queried and the
                // result is null.
                if (this.EmployeeFK < 1)
                    return null;
                // The first read after a valid key runs one query and caches the first row, or
                // null if there is none. Later reads return the cached object without going back
                // to the database.
                if (_EmployeeEmployeeFK == null)
                    _EmployeeEmployeeFK = DTO.Employee_X("SELECT * FROM tbEmployee WHERE EntryID = " + this.EmployeeFK).FirstOrDefault();
                return _EmployeeEmployeeFK;
            }
        }
        #endregion

        //===========================
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // Every static builder returns command text and runs nothing. The user and session IDs
            // are read from session state when the string is built. The search text goes through
            // valNull, and paging numbers are formatted with the invariant culture, so a thousands
            // separator can never break the call. For example, ALL("", 2, 25) ends with
            // ",@PageNo='2',@PageSize=25".
            return "" + "exec " + SysDataSP + " @Action='all'" + ",@UserEntryID=" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID='" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ",@PageNo='" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + "'" + ",@PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //==============================
        public static string RowFirst(int id, string search = "")
        {
            // The four row builders differ only in @Action ('first', 'last', 'previous', 'next').
            // Each passes the current row as @RowID, so the procedure chooses the target row
            // relative to it and within the same search text.
            return "" + "exec " + SysDataSP + " @Action='first'" + ",@UserEntryID=" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID='" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //=============================
        public static string RowLast(int id, string search = "")
        {
            return "" + "exec " + SysDataSP + " @Action='last'" + ",@UserEntryID=" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID='" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //=============================
        public static string RowPrevious(int id, string search = "")
        {
            return "" + "exec " + SysDataSP + " @Action='previous'" + ",@UserEntryID=" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID='" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        //=============================
        public static string RowNext(int id, string search = "")
        {
            return "" + "exec " + SysDataSP + " @Action='next'" + ",@UserEntryID=" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ",@SessionID='" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'" + ",@Search=" + global::ErpWeb.Services.MyCode.Utils.valNull(search) + ",@RowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public DateTime AppliedDate { get { return _AppliedDate; } set { _AppliedDate = value; } }
        public int? CreatedBy { get { return _CreatedBy; } set { _CreatedBy = value; } }
        public DateTime? CreatedOn { get { return _CreatedOn; } set { _CreatedOn = value; } }
        public int EmployeeFK { get { return _EmployeeFK; } set { _EmployeeFK = value; } }
        /// <summary>
        /// Values below 1 are treated as "no row" by ToStringUrlParameters.
        /// </summary>
        public int EntryID { get { return _EntryID; } set { _EntryID = value; } }
        public byte HoursOT { get { return _HoursOT; } set { _HoursOT = value; } }
        public bool IsApprovalComplete { get { return _IsApprovalComplete; } set { _IsApprovalComplete = value; } }
        public bool IsDeleted { get { return _IsDeleted; } set { _IsDeleted = value; } }
        public bool IsHoliday { get { return _IsHoliday; } set { _IsHoliday = value; } }
        public bool IsWeekend { get { return _IsWeekend; } set { _IsWeekend = value; } }
        public string Notes { get { return _Notes; } set { _Notes = value; } }
        public string SysRef { get { return _SysRef; } set { _SysRef = value; } }
        public long SysRowVersion { get { return _SysRowVersion; } set { _SysRowVersion = value; } }
        public int? UpdatedBy { get { return _UpdatedBy; } set { _UpdatedBy = value; } }
        public DateTime? UpdatedOn { get { return _UpdatedOn; } set { _UpdatedOn = value; } }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public static string SysDataSP { get; set; }
    } //END class

    //
    //==========================================================
    public partial class OverTime_Search
    {
        #region Fields
        /// <summary>
        /// Criteria come in _1/_2 pairs, and all start null. Search() only emits the criteria that
        /// have been set.
        /// </summary>
        private int? _EntryID_1;
        private int? _EntryID_2;
        private int? _EmployeeFK_1;
        private int? _EmployeeFK_2;
        private DateTime? _AppliedDate_1;
        private byte? _HoursOT_1;
        private string _Notes_1;
        private bool? _IsWeekend_1;
        private bool? _IsHoliday_1;
        private bool? _IsApprovalComplete_1;
        private DateTime? _AppliedDate_2;
        private byte? _HoursOT_2;
        private string _Notes_2;
        private bool? _IsWeekend_2;
        private bool? _IsHoliday_2;
        private bool? _IsApprovalComplete_2;
        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every criterion null. Calling Search() right away yields only the action, user
        /// and session arguments.
        /// </summary>
        public OverTime_Search()
        {
        }
        #endregion

        #region Searching
        //==============================
        public string Search()
        {
            // Adds each criterion as a named argument only when it is non-null, so unset criteria
            // never appear in the call. Numeric and boolean values go through valNull with true,
            // Notes_1 with false, and dates through Utils.ToDateString first. For example, with
            // only EmployeeFK_1 = 7 set, the text ends with ",@SessionID='…',@EmployeeFK_1="
            // followed by what valNull returns for "7". Of the second-of-pair fields, only the
            // EntryID, EmployeeFK, AppliedDate and HoursOT ones are emitted.
            return ""
            + "" + "exec " + SysDataSP + ""
            + "" + " @Action='search'"
            + "" + ",@UserEntryID=" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + ""
            + "" + ",@SessionID='" + global::ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "'"
            + "" + (EntryID_1 == null ? "" : ",@EntryID_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ""
            + "" + (EntryID_2 == null ? "" : ",@EntryID_2=" + global::ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ""
            + "" + (EmployeeFK_1 == null ? "" : ",@EmployeeFK_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) + ""
            + "" + (EmployeeFK_2 == null ? "" : ",@EmployeeFK_2=" + global::ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) + ""
            + "" + (AppliedDate_1 == null ? "" : ",@AppliedDate_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(AppliedDate_1))) + ""
            + "" + (AppliedDate_2 == null ? "" : ",@AppliedDate_2=" + global::ErpWeb.Services.MyCode.Utils.valNull(global::ErpWeb.Services.MyCode.Utils.ToDateString(AppliedDate_2))) + ""
            + "" + (HoursOT_1 == null ? "" : ",@HoursOT_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(HoursOT_1.ToString(), true)) + ""
            + "" + (HoursOT_2 == null ? "" : ",@HoursOT_2=" + global::ErpWeb.Services.MyCode.Utils.valNull(HoursOT_2.ToString(), true)) + ""
            + "" + (Notes_1 == null ? "" : ",@Notes_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + ""
            + "" + (IsWeekend_1 == null ? "" : ",@IsWeekend_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(IsWeekend_1.ToString(), true)) + ""
            + "" + (IsHoliday_1 == null ? "" : ",@IsHoliday_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(IsHoliday_1.ToString(), true)) + ""
            + "" + (IsApprovalComplete_1 == null ? "" : ",@IsApprovalComplete_1=" + global::ErpWeb.Services.MyCode.Utils.valNull(IsApprovalComplete_1.ToString(), true)) + ""
            + "";
        }
        #endregion
    }
}
