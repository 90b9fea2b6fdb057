/*
 * Turns optional filters on travel-from-destination rows into the request text for a
 * stored-procedure search. The integer filters on EntryID, RiderFK and CpDriverFromDestinationFK,
 * and the date filters on Pickup and DropOff, come in _1 and _2 pairs. Callers set any subset and
 * then call Search, which reads the filters together with two session values and the procedure
 * name. SysDataSP can be set but not read from outside, and it is excluded from MVC model binding.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <Summary>
    /// Model class for CpTravelFromDestination_Search
    /// </Summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CpTravelFromDestination_Search
    {
        #region ==========  Properties  ==========

        /// <summary>
        /// Backing fields, hidden from the debugger; a null here means the key is left out of the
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
        private Nullable<int> _CpDriverFromDestinationFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<int> _CpDriverFromDestinationFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _Pickup_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _Pickup_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DropOff_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DropOff_2;

        /// <summary>
        /// Database sysdata SP name for WebSql
        /// </summary>
        private string _SysDataSP = "sysdataspCpTravelFromDestination";
        /// <summary>
        /// This is an instance field, unlike the static one on CpTravelFromDestination, so changing
        /// it affects only this search object.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endregion


        #region ==========  Search  ==========

        /// <summary>
        /// Each filter that is not null adds one key, and a null filter adds nothing, so an empty
        /// search sends only SysSQL, SessionID and SessionMenu; the text is closed with a brace.
        /// Integers go through Utils.valNull with its flag true. Dates are first turned into text
        /// by Utils.ToDateString and then passed to Utils.valNull without that flag. For example,
        /// with only Pickup_1 set, the result gains a single Pickup_1 key after the session values.
        /// </summary>
        public string Search()
        {
            return
                  $"{{\"SysSQL\":\"{_SysDataSP}\""
                   + $",\"SessionID\":{Utils.GetSessionValue(Sessions.UserEntryID)}" 
                   + $",\"SessionMenu\":{Utils.GetSessionValue(Sessions.SessionID)}" 
                + (EntryID_1 == null ? "" : $",\"EntryID_1\":{Utils.valNull(EntryID_1.ToString(), true)}")
                + (EntryID_2 == null ? "" : $",\"EntryID_2\":{Utils.valNull(EntryID_2.ToString(), true)}")
                + (RiderFK_1 == null ? "" : $",\"RiderFK_1\":{Utils.valNull(RiderFK_1.ToString(), true)}")
                + (RiderFK_2 == null ? "" : $",\"RiderFK_2\":{Utils.valNull(RiderFK_2.ToString(), true)}")
                + (CpDriverFromDestinationFK_1 == null ? "" : $",\"CpDriverFromDestinationFK_1\":{Utils.valNull(CpDriverFromDestinationFK_1.ToString(), true)}")
                + (CpDriverFromDestinationFK_2 == null ? "" : $",\"CpDriverFromDestinationFK_2\":{Utils.valNull(CpDriverFromDestinationFK_2.ToString(), true)}")
                + (Pickup_1 == null ? "" : $",\"Pickup_1\":{Utils.valNull(Utils.ToDateString(Pickup_1))}")
                + (Pickup_2 == null ? "" : $",\"Pickup_2\":{Utils.valNull(Utils.ToDateString(Pickup_2))}")
                + (DropOff_1 == null ? "" : $",\"DropOff_1\":{Utils.valNull(Utils.ToDateString(DropOff_1))}")
                + (DropOff_2 == null ? "" : $",\"DropOff_2\":{Utils.valNull(Utils.ToDateString(DropOff_2))}") + "}";
        }
        #endregion
        /// <summary>
        /// These are plain accessors. Search reads the filters through them, so any logic added to
        /// a getter changes what is sent.
        /// </summary>
        public int? CpDriverFromDestinationFK_1 { get { return _CpDriverFromDestinationFK_1; } set { _CpDriverFromDestinationFK_1 = value; } }
        public int? CpDriverFromDestinationFK_2 { get { return _CpDriverFromDestinationFK_2; } set { _CpDriverFromDestinationFK_2 = value; } }
        public DateTime? DropOff_1 { get { return _DropOff_1; } set { _DropOff_1 = value; } }
        public DateTime? DropOff_2 { get { return _DropOff_2; } set { _DropOff_2 = value; } }
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        public DateTime? Pickup_1 { get { return _Pickup_1; } set { _Pickup_1 = value; } }
        public DateTime? Pickup_2 { get { return _Pickup_2; } set { _Pickup_2 = value; } }
        public int? RiderFK_1 { get { return _RiderFK_1; } set { _RiderFK_1 = value; } }
        public int? RiderFK_2 { get { return _RiderFK_2; } set { _RiderFK_2 = value; } }
    } 

}
