using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class FrequencyPerDay_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FrequencyName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DaysInterval_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HourOfDay_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MinuteOfHour_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SecondOfMinute_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _FrequencyName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _DaysInterval_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _HourOfDay_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MinuteOfHour_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _SecondOfMinute_2;

        private string _SysDataSP = "spFrequencyPerDay";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in Web_FrequencyPerDay.cs
        public string Search()
        {
            return
                "EXEC " + SysDataSP + " @EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ",@SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
                ((EntryID_1 == null) ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) + "") +
                ((EntryID_2 == null) ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) + "") +
                ((FrequencyName_1 == null) ? "" : ",@FrequencyName_1=" + Utils.valNull(FrequencyName_1, false) + "") +
                ((DaysInterval_1 == null) ? "" : ",@DaysInterval_1=" + Utils.valNull(DaysInterval_1.ToString(), true) + "") +
                ((DaysInterval_2 == null) ? "" : ",@DaysInterval_2=" + Utils.valNull(DaysInterval_2.ToString(), true) + "") +
                ((HourOfDay_1 == null) ? "" : ",@HourOfDay_1=" + Utils.valNull(HourOfDay_1.ToString(), true) + "") +
                ((HourOfDay_2 == null) ? "" : ",@HourOfDay_2=" + Utils.valNull(HourOfDay_2.ToString(), true) + "") +
                ((MinuteOfHour_1 == null) ? "" : ",@MinuteOfHour_1=" + Utils.valNull(MinuteOfHour_1.ToString(), true) + "") +
                ((MinuteOfHour_2 == null) ? "" : ",@MinuteOfHour_2=" + Utils.valNull(MinuteOfHour_2.ToString(), true) + "") +
                ((SecondOfMinute_1 == null) ? "" : ",@SecondOfMinute_1=" + Utils.valNull(SecondOfMinute_1.ToString(), true) + "") +
                ((SecondOfMinute_2 == null) ? "" : ",@SecondOfMinute_2=" + Utils.valNull(SecondOfMinute_2.ToString(), true) + "") +
                ""
            ;
        }
        #endif
    }
}
