using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class FuelSupplierOutlet_Search
    {
        public string Search()
        {
            string rCon;
            rCon = "{  exec " + SysDataSP + " @REC_OR_COUNTS=1,@SysUserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID) +"',@SysSessionID='" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
                   (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                   (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                   (FuelSupplierFK_1.HasValue ? ",@FuelSupplierFK_1=" + Utils.valNull(FuelSupplierFK_1.ToString(), true) : "") +
                   (FuelSupplierFK_2.HasValue ? ",@FuelSupplierFK_2=" + Utils.valNull(FuelSupplierFK_2.ToString(), true) : "") +
                   (Outlet_1.HasValue ? ",@Outlet_1=" + Utils.valNull(Outlet_1.ToString(), true) : "") +
                   (Outlet_2.HasValue ? ",@Outlet_2=" + Utils.valNull(Outlet_2.ToString(), true) : "") +
                   (OutletName_1 != null ? ",@OutletName_1=" + Utils.valNull(OutletName_1.ToString()) : "") +
                   "";

            return rCon;
        }

        #if REPEAT // built in FuelSupplierOutlet_Search.Criteria.cs
        private string SysDataSP = "_Erp_SpringData";
        #endif

        // Search Fields
        #if REPEAT // built in FuelSupplierOutlet_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? FuelSupplierFK_1 { get; set; }
        public int? FuelSupplierFK_2 { get; set; }
        public int? Outlet_1 { get; set; }
        public int? Outlet_2 { get; set; }
        public string OutletName_1 { get; set; }
        public string OutletName_2 { get; set; }
        #endif
    }

}
