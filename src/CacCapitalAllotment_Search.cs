using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Web;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacCapitalAllotment_Search
    {
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _EntryID_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CacCapitalChangeFK_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _CacCapitalChangeFK_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ShareholderFK_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ShareholderFK_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _QuantityAlloted_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _QuantityAlloted_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateAlloted_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateAlloted_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _FilingDate_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _FilingDate_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FiledBy_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _FiledBy_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateConfirmed_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        DateTime? _DateConfirmed_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ConfirmedBy_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _ConfirmedBy_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BillDetailsFK_1;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int? _BillDetailsFK_2;
		
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        string _Notes_1 = null;
		
        string _SysDataSP = "rvsCacCapitalAllotment";
		
		#region Objects:
        public string SysDataSP {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; } }
        #if REPEAT // built in CacCapitalAllotment_Search.Criteria.cs
        public string Search()
        {
            return 
                @"EXEC " + SysDataSP + @" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + (!EntryID_1.HasValue ? "" : (@", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : (@", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) + (!CacCapitalChangeFK_1.HasValue ? "" : (@", @CacCapitalChangeFK_1 = " + Utils.valNull(CacCapitalChangeFK_1.ToString(), true))) + (!CacCapitalChangeFK_2.HasValue ? "" : (@", @CacCapitalChangeFK_2 = " + Utils.valNull(CacCapitalChangeFK_2.ToString(), true))) + (!ShareholderFK_1.HasValue ? "" : (@", @ShareholderFK_1 = " + Utils.valNull(ShareholderFK_1.ToString(), true))) + (!ShareholderFK_2.HasValue ? "" : (@", @ShareholderFK_2 = " + Utils.valNull(ShareholderFK_2.ToString(), true))) + (!QuantityAlloted_1.HasValue ? "" : (@", @QuantityAlloted_1 = " + Utils.valNull(QuantityAlloted_1.ToString(), true))) + (!QuantityAlloted_2.HasValue ? "" : (@", @QuantityAlloted_2 = " + Utils.valNull(QuantityAlloted_2.ToString(), true))) + (!DateAlloted_1.HasValue ? "" : (@", @DateAlloted_1 = " + Utils.valNull(Utils.ToDateString(DateAlloted_1)))) + (!DateAlloted_2.HasValue ? "" : (@", @DateAlloted_2 = " + Utils.valNull(Utils.ToDateString(DateAlloted_2)))) + (!FilingDate_1.HasValue ? "" : (@", @FilingDate_1 = " + Utils.valNull(Utils.ToDateString(FilingDate_1)))) + (!FilingDate_2.HasValue ? "" : (@", @FilingDate_2 = " + Utils.valNull(Utils.ToDateString(FilingDate_2)))) + (!FiledBy_1.HasValue ? "" : (@", @FiledBy_1 = " + Utils.valNull(FiledBy_1.ToString(), true))) + (!FiledBy_2.HasValue ? "" : (@", @FiledBy_2 = " + Utils.valNull(FiledBy_2.ToString(), true))) + (!DateConfirmed_1.HasValue ? "" : (@", @DateConfirmed_1 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_1)))) + (!DateConfirmed_2.HasValue ? "" : (@", @DateConfirmed_2 = " + Utils.valNull(Utils.ToDateString(DateConfirmed_2)))) + (!ConfirmedBy_1.HasValue ? "" : (@", @ConfirmedBy_1 = " + Utils.valNull(ConfirmedBy_1.ToString(), true))) + (!ConfirmedBy_2.HasValue ? "" : (@", @ConfirmedBy_2 = " + Utils.valNull(ConfirmedBy_2.ToString(), true))) + (!BillDetailsFK_1.HasValue ? "" : (@", @BillDetailsFK_1 = " + Utils.valNull(BillDetailsFK_1.ToString(), true))) + (!BillDetailsFK_2.HasValue ? "" : (@", @BillDetailsFK_2 = " + Utils.valNull(BillDetailsFK_2.ToString(), true))) + (Notes_1 == null ? "" : (@", @Notes_1 = " + Utils.valNull(Notes_1, false)))
                                ;
        }
        #endif
        #endregion
    }
}
