using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using ErpWeb.Services.MyCode;
    using System.Web.Mvc;

    #region CorporateStaffing_Search
    public partial class CorporateStaffing_Search
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _entryID1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _noncorporateFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _corporateFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _dateResumed1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _rankFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _dateLeft1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _annualGrossSalary1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _currencyFK1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _entryID2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _noncorporateFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _corporateFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _dateResumed2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _rankFK2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] DateTime? _dateLeft2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] decimal? _annualGrossSalary2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] int? _currencyFK2;

        string _sysDataSP = "";

        public CorporateStaffing_Search()
        {

        }

        #if REPEAT // built in CorporateStaffing_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + ".CorporateStaffing_Select" +
            ' ' + "@UserName = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
            ", " + "@SessionGUID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
            (EntryID_1.HasValue ? (", @SearchEntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") +
            (EntryID_2.HasValue ? (", @SearchEntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "") +
            (NoncorporateFK_1.HasValue ? (", @SearchNoncorporateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_1.ToString(), true)) : "") +
            (NoncorporateFK_2.HasValue ? (", @SearchNoncorporateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(NoncorporateFK_2.ToString(), true)) : "") +
            (CorporateFK_1.HasValue ? (", @SearchCorporateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true)) : "") +
            (CorporateFK_2.HasValue ? (", @SearchCorporateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true)) : "") +
            (DateResumed_1.HasValue ? (", @SearchDateResumed_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResumed_1))) : "") +
            (DateResumed_2.HasValue ? (", @SearchDateResumed_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResumed_2))) : "") +
            (RankFK_1.HasValue ? (", @SearchRankFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(RankFK_1.ToString(), true)) : "") +
            (RankFK_2.HasValue ? (", @SearchRankFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(RankFK_2.ToString(), true)) : "") +
            (DateLeft_1.HasValue ? (", @SearchDateLeft_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateLeft_1))) : "") +
            (DateLeft_2.HasValue ? (", @SearchDateLeft_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateLeft_2))) : "") +
            (AnnualGrossSalary_1.HasValue ? (", @SearchAnnualGrossSalary_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AnnualGrossSalary_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
            (AnnualGrossSalary_2.HasValue ? (", @SearchAnnualGrossSalary_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AnnualGrossSalary_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
            (CurrencyFK_1.HasValue ? (", @SearchCurrencyFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) : "") +
            (CurrencyFK_2.HasValue ? (", @SearchCurrencyFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) : "");
        }
        #endif
    }
    #endregion
}
