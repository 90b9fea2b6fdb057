using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;

namespace ErpWeb.Services.Models
{
    public partial class ExchangeRate_Search
    {
        /// <summary>
        /// Each bound is added only when it is set. An unset bound sends nothing, so the service
        /// applies no limit on that side. Dates are sent through ToDateString. Numbers are sent
        /// through valNull with true.
        /// </summary>
        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public string Search()
        {
            return
            DTO._api_request + SysDataSP + "/SEARCH" + "?UID=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&SID=" + Utils.GetSessionValue(Sessions.SessionID) +
			(EntryID_1 == null ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))+
		    (EntryID_2 == null ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))+
		    (CurrencyFK_1 == null ? "" : "&CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))+
		    (CurrencyFK_2 == null ? "" : "&CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))+
		    (EquivalentPerUSD_1 == null ? "" : "&EquivalentPerUSD_1=" + Utils.valNull(EquivalentPerUSD_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+
		    (EquivalentPerUSD_2 == null ? "" : "&EquivalentPerUSD_2=" + Utils.valNull(EquivalentPerUSD_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))+
		    (ExchangeDate_1 == null ? "" : "&ExchangeDate_1=" + Utils.valNull(ExchangeDate_1.ToDateString()))+
		    (ExchangeDate_2 == null ? "" : "&ExchangeDate_2=" + Utils.valNull(ExchangeDate_2.ToDateString()))+
		    (OpenMarketPerUSD_1 == null ? "" : "&OpenMarketPerUSD_1=" + Utils.valNull(OpenMarketPerUSD_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))+
		    (OpenMarketPerUSD_2 == null ? "" : "&OpenMarketPerUSD_2=" + Utils.valNull(OpenMarketPerUSD_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endif
        /// <summary>
        /// The _1 and _2 properties form a pair of bounds for the same column. Either one may be
        /// set alone.
        /// </summary>
        #if REPEAT // built in ExchangeRate_Search-ExpectedDuration.cs
        public int? EntryID_1 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public decimal? EquivalentPerUSD_1 { get; set; }
        public System.DateTime? ExchangeDate_1 { get; set; }
        public decimal? OpenMarketPerUSD_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public decimal? EquivalentPerUSD_2 { get; set; }
        public System.DateTime? ExchangeDate_2 { get; set; }
        public decimal? OpenMarketPerUSD_2 { get; set; }
        #endif
		
    }
}
