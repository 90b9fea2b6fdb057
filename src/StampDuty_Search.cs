using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class StampDuty_Search
    {
        public StampDuty_Search() { }

        public string Search()
        {
            return 
                "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : " AND [EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " AND [EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (ContractFK_1 == null ? "" : " AND [ContractFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(ContractFK_1.ToString(), true))
                + (ContractFK_2 == null ? "" : " AND [ContractFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(ContractFK_2.ToString(), true))
                + (PayableBy_1 == null ? "" : " AND [PayableBy] >= " + ErpWeb.Services.MyCode.Utils.valNull(PayableBy_1.ToString(), true))
                + (PayableBy_2 == null ? "" : " AND [PayableBy] <= " + ErpWeb.Services.MyCode.Utils.valNull(PayableBy_2.ToString(), true))
                + (AssessedStampDuty_1 == null ? "" : " AND [AssessedStampDuty] >= " + ErpWeb.Services.MyCode.Utils.valNull(AssessedStampDuty_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (AssessedStampDuty_2 == null ? "" : " AND [AssessedStampDuty] <= " + ErpWeb.Services.MyCode.Utils.valNull(AssessedStampDuty_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (DueDate_1 == null ? "" : " AND [DueDate] >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1)))
                + (DueDate_2 == null ? "" : " AND [DueDate] <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2)))
                + (BillDetailsFK_1 == null ? "" : " AND [BillDetailsFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : " AND [BillDetailsFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                + (Notes_1 == null ? "" : " AND [Notes] LIKE N" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
            ;
        }

        #region Properties

        #region EntryID (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1 = null;
        #endregion

        #region EntryID (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2 = null;
        #endregion

        #region ContractFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _ContractFK_1 = null;
        #endregion

        #region ContractFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _ContractFK_2 = null;
        #endregion

        #region PayableBy (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PayableBy_1 = null;
        #endregion

        #region PayableBy (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PayableBy_2 = null;
        #endregion

        #region AssessedStampDuty (Decimal(9))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<decimal> _AssessedStampDuty_1 = null;
        #endregion

        #region AssessedStampDuty (Decimal(9))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<decimal> _AssessedStampDuty_2 = null;
        #endregion

        #region DueDate (DateTime(3))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DueDate_1 = null;
        #endregion

        #region DueDate (DateTime(3))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _DueDate_2 = null;
        #endregion

        #region BillDetailsFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _BillDetailsFK_1 = null;
        #endregion

        #region BillDetailsFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _BillDetailsFK_2 = null;
        #endregion

        #region Notes string(8)

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_1 = null;
        #endregion

        #region Notes string(8)

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _Notes_2 = null;
        #endregion

        #endregion

        #if REPEAT // built in StampDuty_Search.Criteria.cs
        private string _SysDataSP = "STAMPDUTY_SYSDATA_SP";
        #endif
    }
}
