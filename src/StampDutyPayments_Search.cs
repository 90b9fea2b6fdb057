using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    public partial class StampDutyPayments_Search
    {
        public StampDutyPayments_Search() { }

        #if REPEAT // built in StampDutyPayments_Search.Criteria.cs
        public string Search()
        {
            return 
                "EXEC " + SysDataSP + " @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : " AND [EntryID] >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " AND [EntryID] <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (StampDutyFK_1 == null ? "" : " AND [StampDutyFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(StampDutyFK_1.ToString(), true))
                + (StampDutyFK_2 == null ? "" : " AND [StampDutyFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(StampDutyFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : " AND [TransDate] >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : " AND [TransDate] <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)))
                + (ValueDate_1 == null ? "" : " AND [ValueDate] >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)))
                + (ValueDate_2 == null ? "" : " AND [ValueDate] <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)))
                + (BankAccountFK_1 == null ? "" : " AND [BankAccountFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_1.ToString(), true))
                + (BankAccountFK_2 == null ? "" : " AND [BankAccountFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(BankAccountFK_2.ToString(), true))
                + (Amount_1 == null ? "" : " AND [Amount] >= " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : " AND [Amount] <= " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PaymentRef_1 == null ? "" : " AND [PaymentRef] LIKE N" + ErpWeb.Services.MyCode.Utils.valNull(PaymentRef_1))
                + (ReceiptRef_1 == null ? "" : " AND [ReceiptRef] LIKE N" + ErpWeb.Services.MyCode.Utils.valNull(ReceiptRef_1))
                + (CurrencyFK_1 == null ? "" : " AND [CurrencyFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : " AND [CurrencyFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))
                + (PaidBy_1 == null ? "" : " AND [PaidBy] >= " + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_1.ToString(), true))
                + (PaidBy_2 == null ? "" : " AND [PaidBy] <= " + ErpWeb.Services.MyCode.Utils.valNull(PaidBy_2.ToString(), true))
                + (PostingChartFK_1 == null ? "" : " AND [PostingChartFK] >= " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
                + (PostingChartFK_2 == null ? "" : " AND [PostingChartFK] <= " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
            ;
        }
        #endif

        #region Properties

        #region EntryID (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_1 = null;
        #endregion

        #region EntryID (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _EntryID_2 = null;
        #endregion

        #region StampDutyFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _StampDutyFK_1 = null;
        #endregion

        #region StampDutyFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _StampDutyFK_2 = null;
        #endregion

        #region TransDate (DateTime(3))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _TransDate_1 = null;
        #endregion

        #region TransDate (DateTime(3))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _TransDate_2 = null;
        #endregion

        #region ValueDate (DateTime(3))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _ValueDate_1 = null;
        #endregion

        #region ValueDate (DateTime(3))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<DateTime> _ValueDate_2 = null;
        #endregion

        #region BankAccountFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _BankAccountFK_1 = null;
        #endregion

        #region BankAccountFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _BankAccountFK_2 = null;
        #endregion

        #region Amount (Decimal(9))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Amount_1 = null;
        #endregion

        #region Amount (Decimal(9))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<decimal> _Amount_2 = null;
        #endregion

        #region PaymentRef string(8)

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentRef_1 = null;
        #endregion

        #region PaymentRef string(8)

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _PaymentRef_2 = null;
        #endregion

        #region ReceiptRef string(8)

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReceiptRef_1 = null;
        #endregion

        #region ReceiptRef string(8)

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _ReceiptRef_2 = null;
        #endregion

        #region CurrencyFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CurrencyFK_1 = null;
        #endregion

        #region CurrencyFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _CurrencyFK_2 = null;
        #endregion

        #region PaidBy (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PaidBy_1 = null;
        #endregion

        #region PaidBy (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PaidBy_2 = null;
        #endregion

        #region PostingChartFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PostingChartFK_1 = null;
        #endregion

        #region PostingChartFK (Int32(4))
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Nullable<Int32> _PostingChartFK_2 = null;
        #endregion

        #endregion

        private string _SysDataSP = "STAMPDUTYPAYMENTS_SYSDATA_SP";
    }
}
