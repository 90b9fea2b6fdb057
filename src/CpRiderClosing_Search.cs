/*
 * Turns a set of optional integer filters into the JSON-style request text that a stored-procedure
 * search receives. The eight nullable fields come in _1 and _2 pairs for EntryID, RiderFK,
 * ClosingTime and DaysOfWeekFK. Callers set any subset of them and then call Search, which reads
 * them through their properties together with two session values and the procedure name. SysDataSP
 * can be set but not read from outside, and it is excluded from MVC model binding, so a posted
 * form cannot change which procedure is named.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <Summary>
    /// Model class for CpRiderClosing_Search
    /// </Summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CpRiderClosing_Search
    {
        #region ==========  Properties  ==========

        /// <summary>
        /// Backing fields for the filter properties, hidden from the debugger so that only the
        /// properties show there; a null here means the matching key is not written into the
        /// request.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _RiderFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _RiderFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _ClosingTime_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _ClosingTime_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _DaysOfWeekFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _DaysOfWeekFK_2;

        /// <summary>
        /// Database sysdata SP name for WebSql
        /// </summary>
        private string _SysDataSP = "sysdataspCpRiderClosing";
        /// <summary>
        /// Only this class reads the name back, inside Search. Code elsewhere may assign another
        /// procedure name, and whatever is assigned goes into the SysSQL value as is.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endregion


        #region ==========  Search  ==========

        /// <summary>
        /// The request is closed with a closing brace. A field that is null is left out
        /// entirely rather than sent as null. So with no filters set, only SysSQL, SessionID and
        /// SessionMenu are sent.
        /// </summary>
        public string Search()
        {
            // Session values are written unquoted. The SessionID key takes the user's entry ID,
            // while SessionMenu takes the session ID. For example, with only RiderFK_1 = 12 set,
            // the text gains ,"RiderFK_1": followed by whatever Utils.valNull returns for "12"
            // with its flag true.
            return
                  $"{{\"SysSQL\":\"{_SysDataSP}\""
                   + $",\"SessionID\":{Utils.GetSessionValue(Sessions.UserEntryID)}" 
                   + $",\"SessionMenu\":{Utils.GetSessionValue(Sessions.SessionID)}" 
                + (EntryID_1 == null ? "" : $",\"EntryID_1\":{Utils.valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $",\"EntryID_2\":{Utils.valNull(EntryID_2.ToString(), true)}")
                + (RiderFK_1 == null ? "" : $",\"RiderFK_1\":{Utils.valNull(RiderFK_1.ToString(), true)}")
                + (RiderFK_2 == null ? "" : $",\"RiderFK_2\":{Utils.valNull(RiderFK_2.ToString(), true)}")
                + (ClosingTime_1 == null ? "" : $",\"ClosingTime_1\":{Utils.valNull(ClosingTime_1.ToString(), true)}")
                + (ClosingTime_2 == null ? "" : $",\"ClosingTime_2\":{Utils.valNull(ClosingTime_2.ToString(), true)}")
                + (DaysOfWeekFK_1 == null ? "" : $",\"DaysOfWeekFK_1\":{Utils.valNull(DaysOfWeekFK_1.ToString(), true)}")
                + (DaysOfWeekFK_2 == null ? "" : $",\"DaysOfWeekFK_2\":{Utils.valNull(DaysOfWeekFK_2.ToString(), true)}")
                + "}";
        }
        #endregion
        /// <summary>
        /// These are plain pass-through accessors; setting one back to null removes its key from
        /// the next Search result.
        /// </summary>
        public int? ClosingTime_1 { get { return _ClosingTime_1; } set { _ClosingTime_1 = value; } }
        public int? ClosingTime_2 { get { return _ClosingTime_2; } set { _ClosingTime_2 = value; } }
        public int? DaysOfWeekFK_1 { get { return _DaysOfWeekFK_1; } set { _DaysOfWeekFK_1 = value; } }
        public int? DaysOfWeekFK_2 { get { return _DaysOfWeekFK_2; } set { _DaysOfWeekFK_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public int? RiderFK_1 { get { return _RiderFK_1; } set { _RiderFK_1 = value; } }
        public int? RiderFK_2 { get { return _RiderFK_2; } set { _RiderFK_2 = value; } }
    } 

}
