using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class WsHeritageAccountStmtTrans_Search
    {
        //Empty Constructor
        #if REPEAT // built in WsHeritageAccountStmtTrans_Search.Criteria.cs
        public WsHeritageAccountStmtTrans_Search()
        {
        }
        #endif

#pragma warning disable
        #if REPEAT // built in WsHeritageAccountStmtTrans_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "spDtSchema";
        #endif
#pragma warning restore

        #if REPEAT // built in WsHeritageAccountStmtTrans_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " 'tbWsHeritageAccountStmtTrans','" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + (EntryID_1.HasValue ? "," + MyCode.Utils.valNull(EntryID_1.ToString(), true) + "" : "")
            + (EntryID_2.HasValue ? ", " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + "" : "")
            + (WsHeritageAccountStmtFK_1.HasValue ? "," + MyCode.Utils.valNull(WsHeritageAccountStmtFK_1.ToString(), true) + "" : "")
            + (WsHeritageAccountStmtFK_2.HasValue ? ", " + MyCode.Utils.valNull(WsHeritageAccountStmtFK_2.ToString(), true) + "" : "")
            + (TransactionId_1 == null ? "" : "," + MyCode.Utils.valNull(TransactionId_1, false))
            + (Debit_1.HasValue ? ", " + MyCode.Utils.valNull(Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (Debit_2.HasValue ? ", " + MyCode.Utils.valNull(Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (Credit_1.HasValue ? ", " + MyCode.Utils.valNull(Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (Credit_2.HasValue ? ", " + MyCode.Utils.valNull(Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (TranParticular_1 == null ? "" : "," + MyCode.Utils.valNull(TranParticular_1, false))
            + (TransDate_1.HasValue ? "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) : "")
            + (TransDate_2.HasValue ? " ," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) : "")
            + (ValueDate_1.HasValue ? "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) : "")
            + (ValueDate_2.HasValue ? " ," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) : "")
            + (DrTranBalance_1.HasValue ? "," + MyCode.Utils.valNull(DrTranBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (DrTranBalance_2.HasValue ? ", " + MyCode.Utils.valNull(DrTranBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (TransPartyBankSortcode_1 == null ? "" : "," + MyCode.Utils.valNull(TransPartyBankSortcode_1, false))
            + (TransPartyBankAccountNumber_1 == null ? "" : "," + MyCode.Utils.valNull(TransPartyBankAccountNumber_1, false))
            + (TransPartyEmailCsv_1 == null ? "" : "," + MyCode.Utils.valNull(TransPartyEmailCsv_1, false))
            + (TransPartyPhoneCsv_1 == null ? "" : "," + MyCode.Utils.valNull(TransPartyPhoneCsv_1, false))
            + (BankUniqueID_1 == null ? "" : "," + MyCode.Utils.valNull(BankUniqueID_1, false))
            + (TransPartyBankAccountFK_1.HasValue ? "," + MyCode.Utils.valNull(TransPartyBankAccountFK_1.ToString(), true) + "" : "")
            + (TransPartyBankAccountFK_2.HasValue ? ", " + MyCode.Utils.valNull(TransPartyBankAccountFK_2.ToString(), true) + "" : "")
            + (CrTranBalance_1.HasValue ? "," + MyCode.Utils.valNull(CrTranBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + (CrTranBalance_2.HasValue ? ", " + MyCode.Utils.valNull(CrTranBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "" : "")
            + "";
        }
        #endif


        //Search Inputs

        #region search properties
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _WsHeritageAccountStmtFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _WsHeritageAccountStmtFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransactionId_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransactionId_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Debit_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Debit_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Credit_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _Credit_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TranParticular_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TranParticular_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DateTime? _ValueDate_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _DrTranBalance_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _DrTranBalance_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyBankSortcode_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyBankSortcode_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyBankAccountNumber_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyBankAccountNumber_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyEmailCsv_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyEmailCsv_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyPhoneCsv_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _TransPartyPhoneCsv_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _BankUniqueID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _BankUniqueID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TransPartyBankAccountFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _TransPartyBankAccountFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _CrTranBalance_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private decimal? _CrTranBalance_2;
        #endregion search properties
    }
}
