/*
 * Builds the text of a call to the shared select procedure, carrying the session user and session
 * ID, for searching pickup request schedule rows. Each search column has a pair of nullable
 * bounds, _1 for the lower and _2 for the upper. Every bound that is set appends an inclusive "
 * And column >= value" or " And column <= value" fragment, and a null bound appends nothing.
 * Callers set the bounds, for example through the MVC model binding that the Bind attribute
 * shapes, and then call Search.
 */
#region //[ Using ]
using System;
using System.Net.Http;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
#endregion //{ Using }

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Use to block of SQL code [ And ... ] 
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PickupRequestSchedule_Search
    {
        public PickupRequestSchedule_Search() { }

        /// <summary>
        /// Procedure name placed after EXEC. The class's Bind attribute excludes it from model
        /// binding, and the private getter means only this class reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "spLINQSelect";
        public string Search()
        {
            // With only EntryID_1 = 5 and PickupDate_2 set, the result is the prefix, then " And
            // EntryID >= " plus valNull of "5", then " And PickupDate <= " plus valNull of the
            // ToDateString form of the date. With no bound set, only the prefix is returned.
            // Session values are read again on every call.
            return "EXEC " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1") + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                + (EntryID_1 == null ? "" : " And EntryID >= " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " And EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (PickupRequestFK_1 == null ? "" : " And PickupRequestFK >= " + Utils.valNull(PickupRequestFK_1.ToString(), true))
                + (PickupRequestFK_2 == null ? "" : " And PickupRequestFK <= " + Utils.valNull(PickupRequestFK_2.ToString(), true))
                + (PickupDate_1 == null ? "" : " And PickupDate >= " + Utils.valNull(Utils.ToDateString(PickupDate_1)))
                + (PickupDate_2 == null ? "" : " And PickupDate <= " + Utils.valNull(Utils.ToDateString(PickupDate_2)))
                + (PickupScheduleFK_1 == null ? "" : " And PickupScheduleFK >= " + Utils.valNull(PickupScheduleFK_1.ToString(), true))
                + (PickupScheduleFK_2 == null ? "" : " And PickupScheduleFK <= " + Utils.valNull(PickupScheduleFK_2.ToString(), true))
                + (SenderFK_1 == null ? "" : " And SenderFK >= " + Utils.valNull(SenderFK_1.ToString(), true))
                + (SenderFK_2 == null ? "" : " And SenderFK <= " + Utils.valNull(SenderFK_2.ToString(), true))
                + "";
        }

        /// <summary>
        /// A null backing field means that bound is left out. DebuggerBrowsable Never hides these
        /// fields from debugger windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _PickupRequestFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _PickupRequestFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _PickupDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _PickupDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _PickupScheduleFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _PickupScheduleFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _SenderFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? _SenderFK_2;
        // Columns used by the class and its callers (DTO readers, searches) that no file declared.
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
        /// <summary>
        /// Upper bound paired with EntryID_1. The two are independent, so either may be set alone
        /// to give an open-ended range.
        /// </summary>
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
        /// <summary>
        /// Date bounds pass through Utils.ToDateString before valNull, and without the true flag
        /// the integer bounds use.
        /// </summary>
        public DateTime? PickupDate_1 { get { return _PickupDate_1; } set { _PickupDate_1 = value; } }
        public DateTime? PickupDate_2 { get { return _PickupDate_2; } set { _PickupDate_2 = value; } }
        public int? PickupRequestFK_1 { get { return _PickupRequestFK_1; } set { _PickupRequestFK_1 = value; } }
        public int? PickupRequestFK_2 { get { return _PickupRequestFK_2; } set { _PickupRequestFK_2 = value; } }
        public int? PickupScheduleFK_1 { get { return _PickupScheduleFK_1; } set { _PickupScheduleFK_1 = value; } }
        public int? PickupScheduleFK_2 { get { return _PickupScheduleFK_2; } set { _PickupScheduleFK_2 = value; } }
        public int? SenderFK_1 { get { return _SenderFK_1; } set { _SenderFK_1 = value; } }
        public int? SenderFK_2 { get { return _SenderFK_2; } set { _SenderFK_2 = value; } }
    }

}
