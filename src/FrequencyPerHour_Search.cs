/*
 * Builds the text of a stored-procedure call from search criteria for hourly frequencies. Search
 * starts with EXEC, the procedure name held in SysDataSP, and the session's user entry ID and
 * session ID, each falling back to "0" when the session lacks a value. It then appends a named
 * parameter for each criterion it checks whose property is not null, so unset criteria are left
 * out of the call.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FrequencyPerHour_Search
    {
        /// <summary>
        /// Each criterion has a _1 and a _2 backing field; Search treats a null property value as
        /// not set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FrequencyName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HoursInterval_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MinuteOfHour_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SecondOfMinute_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FrequencyName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HoursInterval_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MinuteOfHour_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SecondOfMinute_2;

        /// <summary>
        /// This is the default procedure name. The Bind attribute keeps MVC model binding from
        /// filling it from request data, but code can still replace it through the setter.
        /// </summary>
        private string _SysDataSP = "spFrequencyPerHour";
        public string SysDataSP
        {
            // Only code inside the class can read the name back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public string Search()
        {
            // Example: with only HoursInterval_1 = 2 set, the session part is followed by
            // ",@HoursInterval_1=" plus valNull of "2". The name goes to valNull with false, and
            // the numbers go with true.
            return
                "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ((EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
                ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
                ((FrequencyName_1 == null) ? "" : ",@FrequencyName_1=" + Utils.valNull(FrequencyName_1, false) + "") +
                ((HoursInterval_1 == null) ? "" : ",@HoursInterval_1=" + Utils.valNull(HoursInterval_1.ToString(), true) + "") +
                ((HoursInterval_2 == null) ? "" : ",@HoursInterval_2=" + Utils.valNull(HoursInterval_2.ToString(), true) + "") +
                ((MinuteOfHour_1 == null) ? "" : ",@MinuteOfHour_1=" + Utils.valNull(MinuteOfHour_1.ToString(), true) + "") +
                ((MinuteOfHour_2 == null) ? "" : ",@MinuteOfHour_2=" + Utils.valNull(MinuteOfHour_2.ToString(), true) + "") +
                ((SecondOfMinute_1 == null) ? "" : ",@SecondOfMinute_1=" + Utils.valNull(SecondOfMinute_1.ToString(), true) + "") +
                ((SecondOfMinute_2 == null) ? "" : ",@SecondOfMinute_2=" + Utils.valNull(SecondOfMinute_2.ToString(), true) + "") +
                ""
            ;
        }
    }
}
