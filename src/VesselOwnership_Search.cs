using System.Collections;
using System.Collections.Generic; // List, IEnumerable<T>
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Linq.Expressions;


namespace ErpWeb.Services.Models
{
[Bind(Exclude = "SysDataSP")]
public partial class VesselOwnership_Search
    {
        #if REPEAT // built in VesselOwnership_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? VesselRegisterFK_1 { get; set; }
        public int? VesselRegisterFK_2 { get; set; }
        public int? CustomerFK_1 { get; set; }
        public int? CustomerFK_2 { get; set; }
        public int? PercentHolding_1 { get; set; }
        public int? PercentHolding_2 { get; set; }
        public int? VesselOwnershipAppnFK_1 { get; set; }
        public int? VesselOwnershipAppnFK_2 { get; set; }
        #endif
        private string sysDataSP = "[usp_VesselOwnership_Search]";
        #if REPEAT // built in VesselOwnership_Search.Criteria.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public VesselOwnership_Search() { }
        public string Search()
        {
            return "EXEC " + SysDataSP +
            " @EntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
            (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
            (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
            (!VesselRegisterFK_1.HasValue ? "" : ", @VesselRegisterFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VesselRegisterFK_1.ToString(), true)) +
            (!VesselRegisterFK_2.HasValue ? "" : ", @VesselRegisterFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VesselRegisterFK_2.ToString(), true)) +
            (!CustomerFK_1.HasValue ? "" : ", @CustomerFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true)) +
            (!CustomerFK_2.HasValue ? "" : ", @CustomerFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true)) +
            (!PercentHolding_1.HasValue ? "" : ", @PercentHolding_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PercentHolding_1.ToString(), true)) +
            (!PercentHolding_2.HasValue ? "" : ", @PercentHolding_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PercentHolding_2.ToString(), true)) +
            (!VesselOwnershipAppnFK_1.HasValue ? "" : ", @VesselOwnershipAppnFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnFK_1.ToString(), true)) +
            (!VesselOwnershipAppnFK_2.HasValue ? "" : ", @VesselOwnershipAppnFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(VesselOwnershipAppnFK_2.ToString(), true));
        }
        #endif
    }
}
