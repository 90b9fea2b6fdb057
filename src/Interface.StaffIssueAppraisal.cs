using System;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class StaffIssueAppraisal_Search
    {
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _EntryID_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _StaffIssueAssignmentFK_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<int> _StaffIssueAssignmentFK_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _DateCompleted_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _DateCompleted_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> _CompletedOnTime_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<bool> _CompletedOnTime_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<byte> _PercentPerformanceRating_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<byte> _PercentPerformanceRating_2;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2;

        private string __SysDataSP = "DTO.Session_X";
        #if REPEAT // built in StaffIssueAppraisal_Search.cs
        public StaffIssueAppraisal_Search() { }
        #endif

        public string SysDataSP
        {
            private get { return QuoteProcedureName(__SysDataSP); }
            set { __SysDataSP = value; }
        }

        private static string QuoteProcedureName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            string[] parts = name.Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Trim().TrimStart('[').TrimEnd(']').Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }


        public string Search()
        {
            return @"EXEC " + SysDataSP + @" @DataAction = 'ALL'" +
                @", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"'" +
                @", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
                (EntryID_1 == null ? "" : @", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : @", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (StaffIssueAssignmentFK_1 == null ? "" : @", @StaffIssueAssignmentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(StaffIssueAssignmentFK_1.ToString(), true)) +
                (StaffIssueAssignmentFK_2 == null ? "" : @", @StaffIssueAssignmentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(StaffIssueAssignmentFK_2.ToString(), true)) +
                (DateCompleted_1 == null ? "" : @", @DateCompleted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))) +
                (DateCompleted_2 == null ? "" : @", @DateCompleted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))) +
                (CompletedOnTime_1 == null ? "" : @", @CompletedOnTime_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CompletedOnTime_1.ToString(), true)) +
                (PercentPerformanceRating_1 == null ? "" : @", @PercentPerformanceRating_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PercentPerformanceRating_1.ToString(), true)) +
                (PercentPerformanceRating_2 == null ? "" : @", @PercentPerformanceRating_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PercentPerformanceRating_2.ToString(), true)) +
                (Notes_1 == null ? "" : @", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1)) +
                "";
        }

    }
}
