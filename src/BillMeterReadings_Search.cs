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

    public partial class BillMeterReadings_Search
    // Populate with Criteria properties to use as a search object.
    {
        #region constructors and destructors

        public BillMeterReadings_Search() //constructor
        {
        }


        #endregion constructors and destructors

        #region Criteria
        #if REPEAT // built in BillMeterReadings_Search.Criteria.cs
        public string Search()
        {
            return SysDataSP + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1 == null ? "" : ", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (BillMeterFK_1 == null ? "" : ", @BillMeterFK_1=" + MyCode.Utils.valNull(BillMeterFK_1.ToString(), true)) +
                (BillMeterFK_2 == null ? "" : ", @BillMeterFK_2=" + MyCode.Utils.valNull(BillMeterFK_2.ToString(), true)) +
                (ReadingDate_1 == null ? "" : ", @ReadingDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReadingDate_1))) +
                (ReadingDate_2 == null ? "" : ", @ReadingDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReadingDate_2))) +
                (MeterReading_1 == null ? "" : ", @MeterReading_1=" + MyCode.Utils.valNull(MeterReading_1.ToString(), true)) +
                (MeterReading_2 == null ? "" : ", @MeterReading_2=" + MyCode.Utils.valNull(MeterReading_2.ToString(), true)) +
                (ReadingBy_1 == null ? "" : ", @ReadingBy_1=" + MyCode.Utils.valNull(ReadingBy_1.ToString(), true)) +
                (ReadingBy_2 == null ? "" : ", @ReadingBy_2=" + MyCode.Utils.valNull(ReadingBy_2.ToString(), true))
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
        private Nullable<System.DateTime> _ReadingDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Nullable<System.DateTime> _ReadingDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MeterReading_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _MeterReading_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReadingBy_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ReadingBy_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillMeterFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _BillMeterFK_2;

        private string _SysDataSP = "BillMeterReadings_X"; // this is the default select SP

        #endregion //Properties
    } // class
} // namespace
