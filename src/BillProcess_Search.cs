namespace ErpWeb.Services.Models
{
    using System;
    using System.Diagnostics;
    using System.Web;
    using System.Web.Mvc;
    using System.Net.Http;
    using System.Data.SqlClient;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Web.SessionState;
    using Newtonsoft.Json;

    public partial class BillProcess_Search
    // Populate with Criteria properties to use as a search object.
    {
        #region constructors and destructors

        public BillProcess_Search() //constructor
        {
        }


        #endregion constructors and destructors

        #region Criteria
        #if REPEAT // built in BillProcess_Search.Criteria.cs
        public string Search()
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (BillProcessName_1 == null ? "" : ", @BillProcessName_1=" + MyCode.Utils.valNull(BillProcessName_1)) +
                (BillGroupFK_1 == null ? "" : ", @BillGroupFK_1=" + MyCode.Utils.valNull(BillGroupFK_1.ToString(), true)) +
                (BillGroupFK_2 == null ? "" : ", @BillGroupFK_2=" + MyCode.Utils.valNull(BillGroupFK_2.ToString(), true)) +
                (BillYear_1 == null ? "" : ", @BillYear_1=" + MyCode.Utils.valNull(BillYear_1.ToString(), true)) +
                (BillYear_2 == null ? "" : ", @BillYear_2=" + MyCode.Utils.valNull(BillYear_2.ToString(), true)) +
                (BillMonth_1 == null ? "" : ", @BillMonth_1=" + MyCode.Utils.valNull(BillMonth_1.ToString(), true)) +
                (BillMonth_2 == null ? "" : ", @BillMonth_2=" + MyCode.Utils.valNull(BillMonth_2.ToString(), true)) +
                (IsClosed_1 == null ? "" : ", @IsClosed_1=" + MyCode.Utils.valNull(IsClosed_1.ToString(), true)) +
                (ClosedDate_1 == null ? "" : ", @ClosedDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ClosedDate_1))) +
                (ClosedDate_2 == null ? "" : ", @ClosedDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ClosedDate_2)))
            ;
        }
        #endif
        #endregion Criteria

        #region Properties

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BillProcessName_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _BillProcessName_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillGroupFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillGroupFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _BillYear_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private short? _BillYear_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _BillMonth_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte? _BillMonth_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsClosed_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool? _IsClosed_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _ClosedDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _ClosedDate_2;

        #if REPEAT // built in BillProcess_Search.Criteria.cs
        private string _SysDataSP = "BillProcess_X"; // this is the default select SP
        #endif

        #endregion //Properties
    } // class
} // namespace
