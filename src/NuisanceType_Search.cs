using System.Globalization;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class NuisanceType_Search
    {
        public string Search()
        {
            return 
                "Exec " + SysDataSP + " " +
                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1").ToString() + ", " +
                ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1")).ToString() + " " +
                (EntryID_1 == null ? "" : ", @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))  +
                (EntryID_2 == null ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))  +
                (NuisanceTypeName_1 == null ? "" : ", @NuisanceTypeName1=" + ErpWeb.Services.MyCode.Utils.valNull(NuisanceTypeName_1, false))  +
                (ViolationCount_1 == null ? "" : ", @ViolationCount1=" + ErpWeb.Services.MyCode.Utils.valNull(ViolationCount_1.ToString(), true))  +
                (ViolationCount_2 == null ? "" : ", @ViolationCount2=" + ErpWeb.Services.MyCode.Utils.valNull(ViolationCount_2.ToString(), true))  +
                (ViolationFee_1 == null ? "" : ", @ViolationFee1=" + ErpWeb.Services.MyCode.Utils.valNull(ViolationFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))  +
                (ViolationFee_2 == null ? "" : ", @ViolationFee2=" + ErpWeb.Services.MyCode.Utils.valNull(ViolationFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))  +
                (CurrencyFK_1 == null ? "" : ", @CurrencyFK1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))  +
                (CurrencyFK_2 == null ? "" : ", @CurrencyFK2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true))  +
                (PayWithinDays_1 == null ? "" : ", @PayWithinDays1=" + ErpWeb.Services.MyCode.Utils.valNull(PayWithinDays_1.ToString(), true))  +
                (PayWithinDays_2 == null ? "" : ", @PayWithinDays2=" + ErpWeb.Services.MyCode.Utils.valNull(PayWithinDays_2.ToString(), true))  +
                (RevenueFK_1 == null ? "" : ", @RevenueFK1=" + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_1.ToString(), true))  +
                (RevenueFK_2 == null ? "" : ", @RevenueFK2=" + ErpWeb.Services.MyCode.Utils.valNull(RevenueFK_2.ToString(), true))  +
                (PostingChartFK_1 == null ? "" : ", @PostingChartFK1=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))  +
                (PostingChartFK_2 == null ? "" : ", @PostingChartFK2=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
                ;
        }


        #if REPEAT // built in NuisanceType_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public string NuisanceTypeName_1 { get; set; }
        public string NuisanceTypeName_2 { get; set; }
        public int? ViolationCount_1 { get; set; }
        public int? ViolationCount_2 { get; set; }
        public decimal? ViolationFee_1 { get; set; }
        public decimal? ViolationFee_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public int? PayWithinDays_1 { get; set; }
        public int? PayWithinDays_2 { get; set; }
        public int? RevenueFK_1 { get; set; }
        public int? RevenueFK_2 { get; set; }
        public int? PostingChartFK_1 { get; set; }
        public int? PostingChartFK_2 { get; set; }
        #endif

        #if REPEAT // built in NuisanceType_Search.Criteria.cs
        private string SysDataSP = "SP_NuisanceType_Search";
        #endif
    }
}
