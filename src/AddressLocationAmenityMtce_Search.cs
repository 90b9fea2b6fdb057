using System.Globalization;
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressLocationAmenityMtce_Search
    {
        #if REPEAT // built in AddressLocationAmenityMtce_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? AddressLocationAmenityFK_1 { get; set; }
        public DateTime? MaintenanceDate_1 { get; set; }
        public int? MaintainedBy_1 { get; set; }
        public string Notes_1 { get; set; }
        public decimal? MaintenanceCharge_1 { get; set; }
        public int? MaintenanceChargeIcePaymentFK_1 { get; set; }
        public DateTime? PeriodStart_1 { get; set; }
        public DateTime? PeriodEnd_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? AddressLocationAmenityFK_2 { get; set; }
        public DateTime? MaintenanceDate_2 { get; set; }
        public int? MaintainedBy_2 { get; set; }
        public string Notes_2 { get; set; }
        public decimal? MaintenanceCharge_2 { get; set; }
        public int? MaintenanceChargeIcePaymentFK_2 { get; set; }
        public DateTime? PeriodStart_2 { get; set; }
        public DateTime? PeriodEnd_2 { get; set; }
        #endif

        private string _SysDataSP = "dbo.AddressLocationAmenityMtce_json";

        #if REPEAT // built in AddressLocationAmenityMtce_Search.Criteria.cs
        public AddressLocationAmenityMtce_Search() { }
        #endif

        public string SysDataSP
        {
            private get { return _SysDataSP; } set { _SysDataSP = value; }
        }

        #if REPEAT // built in AddressLocationAmenityMtce_Search.Criteria.cs
        public string Search()
        {
            string sql = @"exec " + SysDataSP + @" 
@SessionSysUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionSysUserToken = '" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
            (AddressLocationAmenityFK_1 == null ? "" : ", @AddressLocationAmenityFK_1 = " + Utils.valNull(AddressLocationAmenityFK_1.ToString(), true)) +
            (AddressLocationAmenityFK_2 == null ? "" : ", @AddressLocationAmenityFK_2 = " + Utils.valNull(AddressLocationAmenityFK_2.ToString(), true)) +
            (MaintenanceDate_1 == null ? "" : ", @MaintenanceDate_1 = " + Utils.valNull(Utils.ToDateString(MaintenanceDate_1))) +
            (MaintenanceDate_2 == null ? "" : ", @MaintenanceDate_2 = " + Utils.valNull(Utils.ToDateString(MaintenanceDate_2))) +
            (MaintainedBy_1 == null ? "" : ", @MaintainedBy_1 = " + Utils.valNull(MaintainedBy_1.ToString(), true)) +
            (MaintainedBy_2 == null ? "" : ", @MaintainedBy_2 = " + Utils.valNull(MaintainedBy_2.ToString(), true)) +
            (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1)) +
            (MaintenanceCharge_1 == null ? "" : ", @MaintenanceCharge_1 = " + Utils.valNull(MaintenanceCharge_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (MaintenanceCharge_2 == null ? "" : ", @MaintenanceCharge_2 = " + Utils.valNull(MaintenanceCharge_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (MaintenanceChargeIcePaymentFK_1 == null ? "" : ", @MaintenanceChargeIcePaymentFK_1 = " + Utils.valNull(MaintenanceChargeIcePaymentFK_1.ToString(), true)) +
            (MaintenanceChargeIcePaymentFK_2 == null ? "" : ", @MaintenanceChargeIcePaymentFK_2 = " + Utils.valNull(MaintenanceChargeIcePaymentFK_2.ToString(), true)) +
            (PeriodStart_1 == null ? "" : ", @PeriodStart_1 = " + Utils.valNull(Utils.ToDateString(PeriodStart_1))) +
            (PeriodStart_2 == null ? "" : ", @PeriodStart_2 = " + Utils.valNull(Utils.ToDateString(PeriodStart_2))) +
            (PeriodEnd_1 == null ? "" : ", @PeriodEnd_1 = " + Utils.valNull(Utils.ToDateString(PeriodEnd_1))) +
            (PeriodEnd_2 == null ? "" : ", @PeriodEnd_2 = " + Utils.valNull(Utils.ToDateString(PeriodEnd_2)))
            ;

            return sql;
        }
        #endif
    }
}
