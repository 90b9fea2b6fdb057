using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class ShipmentTracking_Search
    {
      
        #if REPEAT // built in ShipmentTracking_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ShipmentFK_1 { get; set; }
        public int? ShipmentFK_2 { get; set; }
        public int? AddressLocationFK_1 { get; set; }
        public int? AddressLocationFK_2 { get; set; }
        public DateTime? DateArrived_1 { get; set; }
        public DateTime? DateArrived_2 { get; set; }
        public DateTime? DateLeft_1 { get; set; }
        public DateTime? DateLeft_2 { get; set; }
        public string SysDataSP { get; set; } = "tbShipmentTracking";
        #endif

        public ShipmentTracking_Search() 
        {
        }

        public string Search()
        {
            return "EXEC " + QuoteProcedureName(SysDataSP) + " @SysMode='Search'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                              ((EntryID_1 != null) ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "") +
                              ((EntryID_2 != null) ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "") +
                              ((ShipmentFK_1 != null) ? (", @ShipmentFK_1=" + Utils.valNull(ShipmentFK_1.ToString(), true)) : "") +
                              ((ShipmentFK_2 != null) ? (", @ShipmentFK_2=" + Utils.valNull(ShipmentFK_2.ToString(), true)) : "") +
                              ((AddressLocationFK_1 != null) ? (", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) : "") +
                              ((AddressLocationFK_2 != null) ? (", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) : "") +
                              ((DateArrived_1 != null) ? (", @DateArrived_1=" + Utils.valNull(Utils.ToDateString(DateArrived_1))) : "") +
                              ((DateArrived_2 != null) ? (", @DateArrived_2=" + Utils.valNull(Utils.ToDateString(DateArrived_2))) : "") +
                              ((DateLeft_1 != null) ? (", @DateLeft_1=" + Utils.valNull(Utils.ToDateString(DateLeft_1))) : "") +
                              ((DateLeft_2 != null) ? (", @DateLeft_2=" + Utils.valNull(Utils.ToDateString(DateLeft_2))) : "");
        }

        private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }


    }

}
