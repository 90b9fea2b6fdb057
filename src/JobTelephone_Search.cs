using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Web.Configuration;
using Newtonsoft.Json;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class JobTelephone_Search
    {
        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _JobFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerPhoneFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ServiceProviderFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Reference_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CostAllocation_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ItemCount_1;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _JobFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CustomerPhoneFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ServiceProviderFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private decimal? _Amount_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CurrencyFK_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _TransDate_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Reference_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _CostAllocation_2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ItemCount_2;

        #if REPEAT // built in JobTelephone_Search.Criteria.cs
        private string _SysDataSP = WebConfigurationManager.AppSettings[Wrf("_DB_CurrentERP_Active")];
        #endif

        #endregion

        #if REPEAT // built in JobTelephone_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #region Search & Paging

        #if REPEAT // built in JobTelephone_Search.Criteria.cs
        public string Search()
        {
            string Search = _SysDataSP + ".[ixdatro_" + "Search_Job" + "Tel" + "eph" + "one]" + " '" + GetSessionValue(Sessions.UserEntryID) + "', '" + GetSessionValue(Sessions.SessionID) + "'"
                + (EntryID_1 == null ? "" : ", @EntryID_1 = " + valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ", @EntryID_2 = " + valNull(EntryID_2.ToString(), true))
                + (JobFK_1 == null ? "" : ", @JobFK_1 = " + valNull(JobFK_1.ToString(), true))
                + (JobFK_2 == null ? "" : ", @JobFK_2 = " + valNull(JobFK_2.ToString(), true))
                + (CustomerPhoneFK_1 == null ? "" : ", @CustomerPhoneFK_1 = " + valNull(CustomerPhoneFK_1.ToString(), true))
                + (CustomerPhoneFK_2 == null ? "" : ", @CustomerPhoneFK_2 = " + valNull(CustomerPhoneFK_2.ToString(), true))
                + (ServiceProviderFK_1 == null ? "" : ", @ServiceProviderFK_1 = " + valNull(ServiceProviderFK_1.ToString(), true))
                + (ServiceProviderFK_2 == null ? "" : ", @ServiceProviderFK_2 = " + valNull(ServiceProviderFK_2.ToString(), true))
                + (Amount_1 == null ? "" : ", @Amount_1 = " + valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : ", @Amount_2 = " + valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1 = " + valNull(CurrencyFK_1.ToString(), true))
                + (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2 = " + valNull(CurrencyFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : ", @TransDate_1 = " + valNull(ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : ", @TransDate_2 = " + valNull(ToDateString(TransDate_2)))
                + (Reference_1 == null ? "" : ", @Reference_1 = " + valNull("" + Reference_1, false))
                + (Notes_1 == null ? "" : ", @Notes_1 = " + valNull("" + Notes_1, false))
                + (CostAllocation_1 == null ? "" : ", @CostAllocation_1 = " + valNull(CostAllocation_1.ToString(), true))
                + (CostAllocation_2 == null ? "" : ", @CostAllocation_2 = " + valNull(CostAllocation_2.ToString(), true))
                + (ItemCount_1 == null ? "" : ", @ItemCount_1 = " + valNull(ItemCount_1.ToString(), true))
                + (ItemCount_2 == null ? "" : ", @ItemCount_2 = " + valNull(ItemCount_2.ToString(), true))
            ;
            return Search;
        }
        #endif

        #endregion
    }
}
