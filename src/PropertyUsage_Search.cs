/*
 * Holds optional filter values for PropertyUsage and turns them into a 'SEARCH' call on the
 * procedure named by SysDataSP, passing the session user and session id ahead of the filters.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    #region Namespaces

    using System.Web;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;

    #endregion

    public partial class PropertyUsage_Search
    {
        #region Variables
        /// <summary>
        /// Each filtered column has a _1 and a _2 value. Unset ones stay null and reach the call
        /// through Utils.valNull.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PropertyUsageName_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _PropertyUsageName_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _MillRate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _MillRate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ParentFK_2;
        #endregion

        #region Properties
        private string _sysModelName = "PropertyUsage";

        #endregion

        #region Methods
        public PropertyUsage_Search()
        {
        }

        /// <summary>
        /// Arguments are positional: the EntryID pair, PropertyUsageName_1, the MillRate pair, then
        /// the ParentFK pair, so this order must match the procedure's parameter list. MillRate
        /// uses invariant culture so 2.5 is written as 2.5, not 2,5, which would split into two
        /// arguments. A null MillRate becomes an empty string before valNull.
        /// </summary>
        public string Search()
        {
            return "EXEC " + SysDataSP + " 'SEARCH', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", " + Utils.valNull(EntryID_1?.ToString(), true)
                + ", " + Utils.valNull(EntryID_2?.ToString(), true)
                + ", " + Utils.valNull(PropertyUsageName_1)
                + ", " + Utils.valNull(MillRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", " + Utils.valNull(MillRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                + ", " + Utils.valNull(ParentFK_1?.ToString(), true)
                + ", " + Utils.valNull(ParentFK_2?.ToString(), true)
                + "";
        }
        #endregion
    }
}
