namespace ErpWeb.Services.Models
{
    using System;

    public partial class CorporateLocation_Search
    {
        // =================== NullibleFields ====================

        #if REPEAT // built in CorporateLocation_Search.Criteria.cs
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _CorporateFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _AddressLocationFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateOccupied_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateVacated_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _IsHeadOffice_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _IsRegionalOffice_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _IsRegisteredOffice_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _LandlordFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _LastInspectionFK_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _LocationName_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _AddressVerified_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _VerifiedBy_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _AdjoiningStreets_1;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _EntryID_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _CorporateFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _AddressLocationFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateOccupied_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private DateTime? _DateVacated_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _IsHeadOffice_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _IsRegionalOffice_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _IsRegisteredOffice_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _LandlordFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _LastInspectionFK_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _Notes_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _LocationName_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private bool? _AddressVerified_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private int? _VerifiedBy_2;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
private string _AdjoiningStreets_2;
        #endif

        #if REPEAT // built in CorporateLocation_Search.Criteria.cs
        private string _SysDataSP = OTWB.B(347800);
        #endif

        #if REPEAT // built in CorporateLocation_Search.Criteria.cs
        public string Search() { return OTWB.@W + SysDataSP + OTWB.@X + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.@Y) + OTWB.@Z + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.@Y) + (EntryID_1 == null ? "" : OTWB.bB + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : OTWB.bC + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (CorporateFK_1 == null ? "" : OTWB.bD + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true)) + (CorporateFK_2 == null ? "" : OTWB.bE + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true)) + (AddressLocationFK_1 == null ? "" : OTWB.bF + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true)) + (AddressLocationFK_2 == null ? "" : OTWB.bG + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true)) + (DateOccupied_1 == null ? "" : OTWB.bH + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOccupied_1))) + (DateOccupied_2 == null ? "" : OTWB.bI + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOccupied_2))) + (DateVacated_1 == null ? "" : OTWB.bJ + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVacated_1))) + (DateVacated_2 == null ? "" : OTWB.bK + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateVacated_2))) + (IsHeadOffice_1 == null ? "" : OTWB.bL + ErpWeb.Services.MyCode.Utils.valNull(IsHeadOffice_1.ToString(), true)) + (IsRegionalOffice_1 == null ? "" : OTWB.bM + ErpWeb.Services.MyCode.Utils.valNull(IsRegionalOffice_1.ToString(), true)) + (IsRegisteredOffice_1 == null ? "" : OTWB.bN + ErpWeb.Services.MyCode.Utils.valNull(IsRegisteredOffice_1.ToString(), true)) + (LandlordFK_1 == null ? "" : OTWB.bO + ErpWeb.Services.MyCode.Utils.valNull(LandlordFK_1.ToString(), true)) + (LandlordFK_2 == null ? "" : OTWB.bP + ErpWeb.Services.MyCode.Utils.valNull(LandlordFK_2.ToString(), true)) + (LastInspectionFK_1 == null ? "" : OTWB.bQ + ErpWeb.Services.MyCode.Utils.valNull(LastInspectionFK_1.ToString(), true)) + (LastInspectionFK_2 == null ? "" : OTWB.bR + ErpWeb.Services.MyCode.Utils.valNull(LastInspectionFK_2.ToString(), true)) + (Notes_1 == null ? "" : OTWB.bS + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) + (LocationName_1 == null ? "" : OTWB.bT + ErpWeb.Services.MyCode.Utils.valNull(LocationName_1, false)) + (AddressVerified_1 == null ? "" : OTWB.bU + ErpWeb.Services.MyCode.Utils.valNull(AddressVerified_1.ToString(), true)) + (VerifiedBy_1 == null ? "" : OTWB.bV + ErpWeb.Services.MyCode.Utils.valNull(VerifiedBy_1.ToString(), true)) + (VerifiedBy_2 == null ? "" : OTWB.bW + ErpWeb.Services.MyCode.Utils.valNull(VerifiedBy_2.ToString(), true)) + (AdjoiningStreets_1 == null ? "" : OTWB.bX + ErpWeb.Services.MyCode.Utils.valNull(AdjoiningStreets_1, false)); }
        #endif
    }
}
