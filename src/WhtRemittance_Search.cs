using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Diagnostics;
using static ErpWeb.Services.MyCode.Utils;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public  partial class WhtRemittance_Search
    {
        #if REPEAT // built in WhtRemittance_Search.Criteria.cs
        public  string SysDataSP { private get; set; } = "SP_WhtRemittance";
        #endif
        #region " METHODS SEARCH(),  __RowNo "
        #if REPEAT // built in WhtRemittance_Search.Criteria.cs
        public string Search() => $"EXEC {SysDataSP} "+
        $"@xParam1={Utils.GetSessionValue(Sessions.UserEntryID)}, "+
        $"@xParam2={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}" +
        (EntryID_1   == null ? "" : $", @EntryID_1={valNull(EntryID_1.ToString(),true)}") +
        (EntryID_2   == null ? "" : $", @EntryID_2={valNull(EntryID_2.ToString(),true)}") +
        (WhtDeductionFK_1   == null ? "" : $", @WhtDeductionFK_1={valNull(WhtDeductionFK_1.ToString(),true)}") +
        (WhtDeductionFK_2   == null ? "" : $", @WhtDeductionFK_2={valNull(WhtDeductionFK_2.ToString(),true)}") +
        (WhtAmountRemitted_1   == null ? "" : $", @WhtAmountRemitted_1={valNull(WhtAmountRemitted_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
        (WhtAmountRemitted_2   == null ? "" : $", @WhtAmountRemitted_2={valNull(WhtAmountRemitted_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)}") +
        (DateRemitted_1   == null ? "" : $", @DateRemitted_1={valNull(ToDateString(DateRemitted_1))}") +
        (DateRemitted_2   == null ? "" : $", @DateRemitted_2={valNull(ToDateString(DateRemitted_2))}") +
        (CurrencyFK_1   == null ? "" : $", @CurrencyFK_1={valNull(CurrencyFK_1.ToString(),true)}") +
        (CurrencyFK_2   == null ? "" : $", @CurrencyFK_2={valNull(CurrencyFK_2.ToString(),true)}") +
        (RemittedFromAccountFK_1   == null ? "" : $", @RemittedFromAccountFK_1={valNull(RemittedFromAccountFK_1.ToString(),true)}") +
        (RemittedFromAccountFK_2   == null ? "" : $", @RemittedFromAccountFK_2={valNull(RemittedFromAccountFK_2.ToString(),true)}") +
        (RemittedToAccountFK_1   == null ? "" : $", @RemittedToAccountFK_1={valNull(RemittedToAccountFK_1.ToString(),true)}") +
        (RemittedToAccountFK_2   == null ? "" : $", @RemittedToAccountFK_2={valNull(RemittedToAccountFK_2.ToString(),true)}") +
        (RemittedBy_1   == null ? "" : $", @RemittedBy_1={valNull(RemittedBy_1.ToString(),true)}") +
        (RemittedBy_2   == null ? "" : $", @RemittedBy_2={valNull(RemittedBy_2.ToString(),true)}") +
        (RemittanceRef_1   == null ? "" : $", @RemittanceRef_1={valNull(RemittanceRef_1,false)}") +
             (Notes_1   == null ? "" : $", @Notes_1={valNull(Notes_1,false)}")
          ;
        #endif
        #endregion " METHODS SEARCH(),  __RowNo "

    #region " PROPERTIES  SEARCH("
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _entryID_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _whtDeductionFK_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _whtAmountRemitted_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _dateRemitted_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _currencyFK_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _remittedFromAccountFK_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _remittedToAccountFK_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _remittedBy_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _remittanceRef_1;
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _notes_1;
        #endregion " PROPERTIES  SEARCH("

        #region " PROPERTIES  SEARCH_OPTIONAL( "
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _whtDeductionFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _whtAmountRemitted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _dateRemitted_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _currencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _remittedFromAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _remittedToAccountFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _remittedBy_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _remittanceRef_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _notes_2;
        #endregion " PROPERTIES  SEARCH_OPTIONAL( "
    }
}
