/*
 * Builds the text of one stored procedure EXEC statement from optional bore hole usage filters.
 * The caller sets SysDataSP and any filter properties, then calls Search. Search adds the
 * session-based @EntryID and @SessionID, then one named parameter for each filter that has a
 * value. Model binding skips SysDataSP because of the Bind attribute, so code must set it.
 */
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BoreHoleUsage_Search
    {
        #region "Private"
        /// <summary>
        /// DebuggerBrowsable Never keeps these fields out of debugger variable windows, and the
        /// public properties expose the same values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Keyword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleUsageTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BoreHoleUsageTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        #endregion
        private string _ModelName = "Models.BoreHoleUsage";
        #region "Column and Parent Methods"
        #endregion
        #region "Search"
        public BoreHoleUsage_Search()
        {
        }
        public string Search()
        {
            // A null integer filter drops out of the text entirely. Notes_1 is skipped only when
            // it is null, and the N before its value marks a quoted literal as Unicode in T-SQL.
            return "EXEC " + SysDataSP +
                "  @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") +
                ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
                (EntryID_1.HasValue ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true) : "") +
                (EntryID_2.HasValue ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true) : "") +
                (BoreHoleFK_1.HasValue ? ", @BoreHoleFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleFK_1.ToString(),true) : "") +
                (BoreHoleFK_2.HasValue ? ", @BoreHoleFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleFK_2.ToString(),true) : "") +
                (BoreHoleUsageTypeFK_1.HasValue ? ", @BoreHoleUsageTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleUsageTypeFK_1.ToString(),true) : "") +
                (BoreHoleUsageTypeFK_2.HasValue ? ", @BoreHoleUsageTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(BoreHoleUsageTypeFK_2.ToString(),true) : "") +
                (Notes_1 != null ? ", @Notes_1 = N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "");
        }
        #endregion
        public int? BoreHoleFK_1 { get { return _BoreHoleFK_1; } set { _BoreHoleFK_1 = value; } }
        public int? BoreHoleFK_2 { get { return _BoreHoleFK_2; } set { _BoreHoleFK_2 = value; } }
        public int? BoreHoleUsageTypeFK_1 { get { return _BoreHoleUsageTypeFK_1; } set { _BoreHoleUsageTypeFK_1 = value; } }
        public int? BoreHoleUsageTypeFK_2 { get { return _BoreHoleUsageTypeFK_2; } set { _BoreHoleUsageTypeFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public string Notes_1 { get { return _Notes_1; } set { _Notes_1 = value; } }
        /// <summary>
        /// Procedure name written after EXEC. Request data does not fill it because the class Bind
        /// attribute excludes it.
        /// </summary>
        public string SysDataSP { get; set; }
    }
}
