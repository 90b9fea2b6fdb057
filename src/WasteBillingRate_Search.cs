using System.Globalization;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.Models;



namespace ErpWeb.Services.Models
{
    public partial class WasteBillingRate_Search
    {
        #if REPEAT // built in WasteBillingRate_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? AddressStreetFk_1 { get; set; }
        public int? PropertyUsageFK_1 { get; set; }
        public int? MaximumOccupants_1 { get; set; }
        public decimal? BillRate_1 { get; set; }
        public System.DateTime? StartDate_1 { get; set; }
        public System.DateTime? EndDate_1 { get; set; }
        public int? FrequencyFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressStreetFk_2 { get; set; }
        public int? PropertyUsageFK_2 { get; set; }
        public int? MaximumOccupants_2 { get; set; }
        public decimal? BillRate_2 { get; set; }
        public System.DateTime? StartDate_2 { get; set; }
        public System.DateTime? EndDate_2 { get; set; }
        public int? FrequencyFK_2 { get; set; }
        #endif

        string _SysDataSP = "";
        #if REPEAT // built in WasteBillingRate_Search.Criteria.cs
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        public WasteBillingRate_Search() { }
        #if REPEAT // built in WasteBillingRate_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " "
                            + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
                            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
                            + (!EntryID_1.HasValue ? "" : ", @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                            + (!EntryID_2.HasValue ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                            + (!AddressStreetFk_1.HasValue ? "" : ", @AddressStreetFk1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressStreetFk_1.ToString(), true))
                            + (!AddressStreetFk_2.HasValue ? "" : ", @AddressStreetFk2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressStreetFk_2.ToString(), true))
                            + (!PropertyUsageFK_1.HasValue ? "" : ", @PropertyUsageFK1=" + ErpWeb.Services.MyCode.Utils.valNull(PropertyUsageFK_1.ToString(), true))
                            + (!PropertyUsageFK_2.HasValue ? "" : ", @PropertyUsageFK2=" + ErpWeb.Services.MyCode.Utils.valNull(PropertyUsageFK_2.ToString(), true))
                            + (!MaximumOccupants_1.HasValue ? "" : ", @MaximumOccupants1=" + ErpWeb.Services.MyCode.Utils.valNull(MaximumOccupants_1.ToString(), true))
                            + (!MaximumOccupants_2.HasValue ? "" : ", @MaximumOccupants2=" + ErpWeb.Services.MyCode.Utils.valNull(MaximumOccupants_2.ToString(), true))
                            + (!BillRate_1.HasValue ? "" : ", @BillRate1=" + ErpWeb.Services.MyCode.Utils.valNull(BillRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (!BillRate_2.HasValue ? "" : ", @BillRate2=" + ErpWeb.Services.MyCode.Utils.valNull(BillRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (!StartDate_1.HasValue ? "" : ", @StartDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)))
                            + (!StartDate_2.HasValue ? "" : ", @StartDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)))
                            + (!EndDate_1.HasValue ? "" : ", @EndDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)))
                            + (!EndDate_2.HasValue ? "" : ", @EndDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)))
                            + (!FrequencyFK_1.HasValue ? "" : ", @FrequencyFK1=" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_1.ToString(), true))
                            + (!FrequencyFK_2.HasValue ? "" : ", @FrequencyFK2=" + ErpWeb.Services.MyCode.Utils.valNull(FrequencyFK_2.ToString(), true))
                            ;
        }
        #endif



    }
}
