/*
 * Collects optional filters for ownership-change "from" rows and renders them as one T-SQL EXEC of
 * spPlotOwnershipChangeFroms. Each filter is a pair of nullable properties suffixed _1 and _2.
 * Search adds a named argument only for a member that holds a value, after the SysDataSP text, the
 * user ID and the session ID. Callers set properties, may override SysDataSP, and take the string
 * from Search; nothing here runs the query.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Net.Http;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnershipChangeFrom_Search
    {

        public PlotOwnershipChangeFrom_Search()
        {
        }

        private string _SysDataSP = "spSysData";

        /// <summary>
        /// Backing fields are hidden from debugger windows, so only the public properties show up
        /// while stepping through code.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlotOwnershipChangeFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _OwnerFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _OwnershipInterestPercent_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WitnessFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _PlotOwnershipChangeFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _OwnerFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _OwnershipInterestPercent_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _WitnessFK_2;

        public string SysDataSP
        {
            // Only Search reads this value, and the class-level Bind exclusion stops MVC model
            // binding from setting it from posted form or query data.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        public string Search()
        {
            // Arguments are appended in a fixed order: EntryID, PlotOwnershipChangeFK, OwnerFK,
            // OwnershipInterestPercent, then WitnessFK, each as _1 before _2. Session values
            // default to "1" when absent. The percentages are formatted with the invariant
            // culture, so 12.5 becomes "12.5" even when the current culture writes "12,5"; a comma
            // inside the value would otherwise read as an extra argument separator in the EXEC
            // text.
            return "EXEC [spPlotOwnershipChangeFroms] " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "1") + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (!PlotOwnershipChangeFK_1.HasValue ? "" : ", @PlotOwnershipChangeFK_1 = " + Utils.valNull(PlotOwnershipChangeFK_1.ToString(), true)) + (!PlotOwnershipChangeFK_2.HasValue ? "" : ", @PlotOwnershipChangeFK_2 = " + Utils.valNull(PlotOwnershipChangeFK_2.ToString(), true)) + (!OwnerFK_1.HasValue ? "" : ", @OwnerFK_1 = " + Utils.valNull(OwnerFK_1.ToString(), true)) + (!OwnerFK_2.HasValue ? "" : ", @OwnerFK_2 = " + Utils.valNull(OwnerFK_2.ToString(), true)) + (!OwnershipInterestPercent_1.HasValue ? "" : ", @OwnershipInterestPercent_1 = " + Utils.valNull(OwnershipInterestPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!OwnershipInterestPercent_2.HasValue ? "" : ", @OwnershipInterestPercent_2 = " + Utils.valNull(OwnershipInterestPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!WitnessFK_1.HasValue ? "" : ", @WitnessFK_1 = " + Utils.valNull(WitnessFK_1.ToString(), true)) + (!WitnessFK_2.HasValue ? "" : ", @WitnessFK_2 = " + Utils.valNull(WitnessFK_2.ToString(), true));
        }
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? OwnerFK_1 { get { return _OwnerFK_1; } set { _OwnerFK_1 = value; } }
        public int? OwnerFK_2 { get { return _OwnerFK_2; } set { _OwnerFK_2 = value; } }
        /// <summary>
        /// Rendered with the invariant culture in Search, so the SQL text always uses a dot as the
        /// decimal separator for this value.
        /// </summary>
        public decimal? OwnershipInterestPercent_1 { get { return _OwnershipInterestPercent_1; } set { _OwnershipInterestPercent_1 = value; } }
        public decimal? OwnershipInterestPercent_2 { get { return _OwnershipInterestPercent_2; } set { _OwnershipInterestPercent_2 = value; } }
        public int? PlotOwnershipChangeFK_1 { get { return _PlotOwnershipChangeFK_1; } set { _PlotOwnershipChangeFK_1 = value; } }
        public int? PlotOwnershipChangeFK_2 { get { return _PlotOwnershipChangeFK_2; } set { _PlotOwnershipChangeFK_2 = value; } }
        public int? WitnessFK_1 { get { return _WitnessFK_1; } set { _WitnessFK_1 = value; } }
        public int? WitnessFK_2 { get { return _WitnessFK_2; } set { _WitnessFK_2 = value; } }
    }
}
