using System;
using System.Diagnostics;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeQueryResponse_Search
    {
        #region Search Parameters
        private string _sysDataSP = "EmployeeQueryResponse_SP";
        #endregion

        #region Search Model Properties
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeQueriesFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EmployeeQueriesFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _EmployeeQuery_ResponseCode;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ResponseDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _ResponseRequired;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HODNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HRNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MDNotes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _ResponseDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HODNotes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _HRNotes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _MDNotes_2;
        #endregion

        #region Public Properties
        #if REPEAT // built in Generated_EmployeeQueryResponse.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif
        #endregion

        public EmployeeQueryResponse_Search() { }

        #region Methods
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
                + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                + (!EmployeeQueriesFK_1.HasValue ? "" : ", @EmployeeQueriesFK_1 = " + Utils.valNull(EmployeeQueriesFK_1.ToString(), true))
                + (!EmployeeQueriesFK_2.HasValue ? "" : ", @EmployeeQueriesFK_2 = " + Utils.valNull(EmployeeQueriesFK_2.ToString(), true))
                + (!ResponseDate_1.HasValue ? "" : ", @ResponseDate_1 = " + Utils.valNull(Utils.ToDateString(ResponseDate_1)))
                + (!ResponseDate_2.HasValue ? "" : ", @ResponseDate_2 = " + Utils.valNull(Utils.ToDateString(ResponseDate_2)))
                + (HODNotes_1 == null ? "" : ", @HODNotes_1 = " + Utils.valNull(HODNotes_1, false))
                + (HRNotes_1 == null ? "" : ", @HRNotes_1 = " + Utils.valNull(HRNotes_1, false))
                + (MDNotes_1 == null ? "" : ", @MDNotes_1 = " + Utils.valNull(MDNotes_1, false))
                ;
        }
        #endregion
    }
}
