using System.Globalization;
#region referenced namespaces

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

#endregion referenced namespaces

namespace ErpWeb.Services.Models
{
    public partial class WsUnityAccountStmtTrans_Search
    {
        public WsUnityAccountStmtTrans_Search() { }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _WsUnityAccountStmtFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _WsUnityAccountStmtFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _RefNumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _RefNumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _TransactionDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _TransactionDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _ValueDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        DateTime? _ValueDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _Narration_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _Narration_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransactionType_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransactionType_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyBankSortcode_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyBankSortcode_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyBankAccountNumber_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyBankAccountNumber_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyEmailCsv_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyEmailCsv_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyPhoneCsv_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _TransPartyPhoneCsv_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _BankUniqueID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        string _BankUniqueID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _TransPartyBankAccountFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        int? _TransPartyBankAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _DrAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _DrAmount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _CrAmount_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _CrAmount_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _DrBalanceAfterTransaction_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _DrBalanceAfterTransaction_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _CrBalanceAfterTransaction_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] // debugger skip over
        decimal? _CrBalanceAfterTransaction_2;

        string _SysDataSP = MyCode.Consts.SysDataSP;
        #if REPEAT // built in WsUnityAccountStmtTrans_Search.Criteria.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WsUnityAccountStmtTrans_Search.Criteria.cs
        public string Search()
        {
            return "exec " + SysDataSP + " '_default', 'WsUnityAccountStmtTrans_1', 'search', @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                        + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
                           + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
                           + (!WsUnityAccountStmtFK_1.HasValue ? "" : ", @WsUnityAccountStmtFK_1 = " + Utils.valNull(WsUnityAccountStmtFK_1.ToString(), true))
                           + (!WsUnityAccountStmtFK_2.HasValue ? "" : ", @WsUnityAccountStmtFK_2 = " + Utils.valNull(WsUnityAccountStmtFK_2.ToString(), true))
                           + (RefNumber_1 == null ? "" : ", @RefNumber_1 = " + Utils.valNull(RefNumber_1, false))
                           + (!TransactionDate_1.HasValue ? "" : ", @TransactionDate_1 = " + Utils.valNull(Utils.ToDateString(TransactionDate_1)))
                           + (!TransactionDate_2.HasValue ? "" : ", @TransactionDate_2 = " + Utils.valNull(Utils.ToDateString(TransactionDate_2)))
                           + (!ValueDate_1.HasValue ? "" : ", @ValueDate_1 = " + Utils.valNull(Utils.ToDateString(ValueDate_1)))
                           + (!ValueDate_2.HasValue ? "" : ", @ValueDate_2 = " + Utils.valNull(Utils.ToDateString(ValueDate_2)))
                           + (Narration_1 == null ? "" : ", @Narration_1 = " + Utils.valNull(Narration_1, false))
                           + (TransactionType_1 == null ? "" : ", @TransactionType_1 = " + Utils.valNull(TransactionType_1, false))
                           + (TransPartyBankSortcode_1 == null ? "" : ", @TransPartyBankSortcode_1 = " + Utils.valNull(TransPartyBankSortcode_1, false))
                           + (TransPartyBankAccountNumber_1 == null ? "" : ", @TransPartyBankAccountNumber_1 = " + Utils.valNull(TransPartyBankAccountNumber_1, false))
                           + (TransPartyEmailCsv_1 == null ? "" : ", @TransPartyEmailCsv_1 = " + Utils.valNull(TransPartyEmailCsv_1, false))
                           + (TransPartyPhoneCsv_1 == null ? "" : ", @TransPartyPhoneCsv_1 = " + Utils.valNull(TransPartyPhoneCsv_1, false))
                           + (BankUniqueID_1 == null ? "" : ", @BankUniqueID_1 = " + Utils.valNull(BankUniqueID_1, false))
                           + (!TransPartyBankAccountFK_1.HasValue ? "" : ", @TransPartyBankAccountFK_1 = " + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true))
                           + (!TransPartyBankAccountFK_2.HasValue ? "" : ", @TransPartyBankAccountFK_2 = " + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true))
                           + (!DrAmount_1.HasValue ? "" : ", @DrAmount_1 = " + Utils.valNull(DrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!DrAmount_2.HasValue ? "" : ", @DrAmount_2 = " + Utils.valNull(DrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!CrAmount_1.HasValue ? "" : ", @CrAmount_1 = " + Utils.valNull(CrAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!CrAmount_2.HasValue ? "" : ", @CrAmount_2 = " + Utils.valNull(CrAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!DrBalanceAfterTransaction_1.HasValue ? "" : ", @DrBalanceAfterTransaction_1 = " + Utils.valNull(DrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!DrBalanceAfterTransaction_2.HasValue ? "" : ", @DrBalanceAfterTransaction_2 = " + Utils.valNull(DrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!CrBalanceAfterTransaction_1.HasValue ? "" : ", @CrBalanceAfterTransaction_1 = " + Utils.valNull(CrBalanceAfterTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                           + (!CrBalanceAfterTransaction_2.HasValue ? "" : ", @CrBalanceAfterTransaction_2 = " + Utils.valNull(CrBalanceAfterTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
    }
}
