using System.Globalization;
using System;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class JobVehicleMtce_Search
    {

        #region SearchSP

        private string _SysDataSP = "Sys_Data";

        #if REPEAT // built in JobVehicleMtce_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #endregion

        #region Search
        #if REPEAT // built in JobVehicleMtce_Search.Criteria.cs
        public string Search()
        {
            String JSon = "EXEC " + SysDataSP + " @FormId=" + Utils.GetSessionValue(Sessions.UserEntryID, "1");
            JSon += ",@SID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"));
            JSon += (EntryID_1.HasValue) ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "";
            JSon += (EntryID_2.HasValue) ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "";
            JSon += (JobFK_1.HasValue) ? ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true) : "";
            JSon += (JobFK_2.HasValue) ? ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true) : "";
            JSon += (VehicleFK_1.HasValue) ? ",@VehicleFK_1=" + Utils.valNull(VehicleFK_1.ToString(), true) : "";
            JSon += (VehicleFK_2.HasValue) ? ",@VehicleFK_2=" + Utils.valNull(VehicleFK_2.ToString(), true) : "";
            JSon += (Mileage_1.HasValue) ? ",@Mileage_1=" + Utils.valNull(Mileage_1.ToString(), true) : "";
            JSon += (Mileage_2.HasValue) ? ",@Mileage_2=" + Utils.valNull(Mileage_2.ToString(), true) : "";
            JSon += (MaintenanceTypeFK_1.HasValue) ? ",@MaintenanceTypeFK_1=" + Utils.valNull(MaintenanceTypeFK_1.ToString(), true) : "";
            JSon += (MaintenanceTypeFK_2.HasValue) ? ",@MaintenanceTypeFK_2=" + Utils.valNull(MaintenanceTypeFK_2.ToString(), true) : "";
            JSon += (ServiceProviderFK_1.HasValue) ? ",@ServiceProviderFK_1=" + Utils.valNull(ServiceProviderFK_1.ToString(), true) : "";
            JSon += (ServiceProviderFK_2.HasValue) ? ",@ServiceProviderFK_2=" + Utils.valNull(ServiceProviderFK_2.ToString(), true) : "";
            JSon += (Amount_1.HasValue) ? ",@Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            JSon += (Amount_2.HasValue) ? ",@Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "";
            JSon += (CurrencyFK_1.HasValue) ? ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "";
            JSon += (CurrencyFK_2.HasValue) ? ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "";
            JSon += (TransDate_1.HasValue) ? ",@TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)) : "";
            JSon += (TransDate_2.HasValue) ? ",@TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)) : "";
            JSon += (Reference_1 != null) ? ",@Reference_1=" + Utils.valNull(Reference_1, false) : "";
            JSon += (Notes_1 != null) ? ",@Notes_1=" + Utils.valNull(Notes_1, false) : "";
            JSon += (CostAllocation_1.HasValue) ? ",@CostAllocation_1=" + Utils.valNull(CostAllocation_1.ToString(), true) : "";
            JSon += (CostAllocation_2.HasValue) ? ",@CostAllocation_2=" + Utils.valNull(CostAllocation_2.ToString(), true) : "";
            JSon += (ItemCount_1.HasValue) ? ",@ItemCount_1=" + Utils.valNull(ItemCount_1.ToString(), true) : "";
            JSon += (ItemCount_2.HasValue) ? ",@ItemCount_2=" + Utils.valNull(ItemCount_2.ToString(), true) : "";
            return JSon;
        }
        #endif
        #endregion

    }

}
