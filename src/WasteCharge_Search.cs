using System.Globalization;
using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.Models;



namespace ErpWeb.Services.Models
{
    public partial class WasteCharge_Search
    {
        #if REPEAT // built in WasteCharge_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? OccupantFK_1 { get; set; }
        public int? PropertyUsageFK_1 { get; set; }
        public int? ActualOccupants_1 { get; set; }
        public System.DateTime? StartDate_1 { get; set; }
        public System.DateTime? EndDate_1 { get; set; }
        public decimal? AmountDue_1 { get; set; }
        public System.DateTime? DueDate_1 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public int? OccupantFK_2 { get; set; }
        public int? PropertyUsageFK_2 { get; set; }
        public int? ActualOccupants_2 { get; set; }
        public System.DateTime? StartDate_2 { get; set; }
        public System.DateTime? EndDate_2 { get; set; }
        public decimal? AmountDue_2 { get; set; }
        public System.DateTime? DueDate_2 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        #endif

        #if REPEAT // built in WasteCharge_Search.Criteria.cs
        string _SysDataSP = "";
        public string SysDataSP { get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in WasteCharge_Search.Criteria.cs
        public WasteCharge_Search() { }
        public string Search()
        {
            return "EXEC " + SysDataSP + " "
                            + "" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.UserEntryID)
                            + ", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Models.Sessions.SessionID))
                            + (!EntryID_1.HasValue ? "" : ", @EntryID1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                            + (!EntryID_2.HasValue ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                            + (!AddressLocationFK_1.HasValue ? "" : ", @AddressLocationFK1=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true))
                            + (!AddressLocationFK_2.HasValue ? "" : ", @AddressLocationFK2=" + ErpWeb.Services.MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true))
                            + (!OccupantFK_1.HasValue ? "" : ", @OccupantFK1=" + ErpWeb.Services.MyCode.Utils.valNull(OccupantFK_1.ToString(), true))
                            + (!OccupantFK_2.HasValue ? "" : ", @OccupantFK2=" + ErpWeb.Services.MyCode.Utils.valNull(OccupantFK_2.ToString(), true))
                            + (!PropertyUsageFK_1.HasValue ? "" : ", @PropertyUsageFK1=" + ErpWeb.Services.MyCode.Utils.valNull(PropertyUsageFK_1.ToString(), true))
                            + (!PropertyUsageFK_2.HasValue ? "" : ", @PropertyUsageFK2=" + ErpWeb.Services.MyCode.Utils.valNull(PropertyUsageFK_2.ToString(), true))
                            + (!ActualOccupants_1.HasValue ? "" : ", @ActualOccupants1=" + ErpWeb.Services.MyCode.Utils.valNull(ActualOccupants_1.ToString(), true))
                            + (!ActualOccupants_2.HasValue ? "" : ", @ActualOccupants2=" + ErpWeb.Services.MyCode.Utils.valNull(ActualOccupants_2.ToString(), true))
                            + (!StartDate_1.HasValue ? "" : ", @StartDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)))
                            + (!StartDate_2.HasValue ? "" : ", @StartDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)))
                            + (!EndDate_1.HasValue ? "" : ", @EndDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)))
                            + (!EndDate_2.HasValue ? "" : ", @EndDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)))
                            + (!AmountDue_1.HasValue ? "" : ", @AmountDue1=" + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (!AmountDue_2.HasValue ? "" : ", @AmountDue2=" + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (!DueDate_1.HasValue ? "" : ", @DueDate1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1)))
                            + (!DueDate_2.HasValue ? "" : ", @DueDate2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2)))
                            + (!BillDetailsFK_1.HasValue ? "" : ", @BillDetailsFK1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                            + (!BillDetailsFK_2.HasValue ? "" : ", @BillDetailsFK2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                            ;
        }
        #endif



    }
}
