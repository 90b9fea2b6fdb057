namespace ErpWeb.Services.Models
{
    using System;

    public partial class CorporateOfficers_Search
    {
        // =================== NullibleFields ====================

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _CorporateFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _Officer_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _OfficerDesignationFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateAppointed_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateTerminated_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _CorporateFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _Officer_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _OfficerDesignationFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateAppointed_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateTerminated_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes_2;

        #if REPEAT // built in CorporateOfficers_Search.Criteria.cs
        private string _SysDataSP = OTWB.B(348975);
        #endif

        #if REPEAT // built in CorporateOfficers_Search.Criteria.cs
        public string Search() { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + (EntryID_1 == null ? "" : OTWB.bB + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : OTWB.bC + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (CorporateFK_1 == null ? "" : OTWB.bD + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true)) + (CorporateFK_2 == null ? "" : OTWB.bE + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true)) + (Officer_1 == null ? "" : OTWB.cA + ErpWeb.Services.MyCode.Utils.valNull(Officer_1.ToString(), true)) + (Officer_2 == null ? "" : OTWB.cB + ErpWeb.Services.MyCode.Utils.valNull(Officer_2.ToString(), true)) + (OfficerDesignationFK_1 == null ? "" : OTWB.cC + ErpWeb.Services.MyCode.Utils.valNull(OfficerDesignationFK_1.ToString(), true)) + (OfficerDesignationFK_2 == null ? "" : OTWB.cD + ErpWeb.Services.MyCode.Utils.valNull(OfficerDesignationFK_2.ToString(), true)) + (DateAppointed_1 == null ? "" : OTWB.cE + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAppointed_1))) + (DateAppointed_2 == null ? "" : OTWB.cF + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateAppointed_2))) + (DateTerminated_1 == null ? "" : OTWB.cG + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTerminated_1))) + (DateTerminated_2 == null ? "" : OTWB.cH + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateTerminated_2))) + (Notes_1 == null ? "" : OTWB.bS + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)); }
        #endif
    }
}
