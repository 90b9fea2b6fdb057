/*
 * Turns a set of optional filter values into the text of one stored procedure EXEC statement. A
 * caller fills the nullable filter properties and sets SysDataSP to the procedure name, then calls
 * Search. Search reads the user entry and session values from session state and appends one named
 * parameter for each filter that is set. The Bind attribute keeps MVC model binding from filling
 * SysDataSP from request data, so code must assign it before Search runs.
 */
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BoreHoleIssueDetails_Search
    {
        #region "Private"
        /// <summary>
        /// DebuggerBrowsable Never hides these backing fields from debugger variable windows, so
        /// only the matching public properties show there.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleIssueFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleIssueFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Keyword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleCriteriaFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleCriteriaFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MeasuredValue_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MeasuredValue_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        #endregion
        private string _ModelName = "Models.BoreHoleIssueDetails";
        #region "Column and Parent Methods"
        #endregion
        #region "Search"
        public BoreHoleIssueDetails_Search()
        {
        }
        public string Search()
        {
            // Integer filters are tested with HasValue and left out when null, but Notes_1 is
            // tested only against null, so an empty string is still sent. The N placed before its
            // value makes T-SQL read a quoted literal as Unicode.
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") +
                (BoreHoleIssueFK_1.HasValue ? ", @BoreHoleIssueFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleIssueFK_1.ToString(),true) : "") +
                (BoreHoleIssueFK_2.HasValue ? ", @BoreHoleIssueFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleIssueFK_2.ToString(),true) : "") +
                (BoreHoleCriteriaFK_1.HasValue ? ", @BoreHoleCriteriaFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleCriteriaFK_1.ToString(),true) : "") +
                (BoreHoleCriteriaFK_2.HasValue ? ", @BoreHoleCriteriaFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleCriteriaFK_2.ToString(),true) : "") +
                (MeasuredValue_1.HasValue ? ", @MeasuredValue_1 = " + ErpWeb.Services.MyCode.Utils.valNull(MeasuredValue_1.ToString(),true) : "") +
                (MeasuredValue_2.HasValue ? ", @MeasuredValue_2 = " + ErpWeb.Services.MyCode.Utils.valNull(MeasuredValue_2.ToString(),true) : "") +
                (Notes_1 != null ? ", @Notes_1 = N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "");
        }
        #endregion
        public int? BoreHoleCriteriaFK_1 { get { return _BoreHoleCriteriaFK_1; } set { _BoreHoleCriteriaFK_1 = value; } }
        public int? BoreHoleCriteriaFK_2 { get { return _BoreHoleCriteriaFK_2; } set { _BoreHoleCriteriaFK_2 = value; } }
        public int? BoreHoleIssueFK_1 { get { return _BoreHoleIssueFK_1; } set { _BoreHoleIssueFK_1 = value; } }
        public int? BoreHoleIssueFK_2 { get { return _BoreHoleIssueFK_2; } set { _BoreHoleIssueFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? MeasuredValue_1 { get { return _MeasuredValue_1; } set { _MeasuredValue_1 = value; } }
        public int? MeasuredValue_2 { get { return _MeasuredValue_2; } set { _MeasuredValue_2 = value; } }
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        /// <summary>
        /// Holds the procedure name written right after EXEC.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
