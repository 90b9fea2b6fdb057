using System.Globalization;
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
    public partial class ShipmentItemsCharges_Search
    {

        #if REPEAT // built in ShipmentItemsCharges_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ShipmentItemsFK_1 { get; set; }
        public int? ShipmentItemsFK_2 { get; set; }
        public int? ChargeTypeFK_1 { get; set; }
        public int? ChargeTypeFK_2 { get; set; }
        public decimal? ChargeAmount_1 { get; set; }
        public decimal? ChargeAmount_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        public DateTime? DueDate_1 { get; set; }
        public DateTime? DueDate_2 { get; set; }
        public int? BillDetailsFK_1 { get; set; }
        public int? BillDetailsFK_2 { get; set; }
        public string SysDataSP { get; set; } = "tbShipmentItemsCharges";
        #endif

        public ShipmentItemsCharges_Search() 
        {
        }

        #if REPEAT // built in ShipmentItemsCharges_Search.Criteria.cs
        public string Search()
        {
            return "EXEC " + QuoteProcedureName(SysDataSP) + " @SysMode='Search'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                              ((EntryID_1 != null) ? (", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) : "") +
                              ((EntryID_2 != null) ? (", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) : "") +
                              ((ShipmentItemsFK_1 != null) ? (", @ShipmentItemsFK_1=" + Utils.valNull(ShipmentItemsFK_1.ToString(), true)) : "") +
                              ((ShipmentItemsFK_2 != null) ? (", @ShipmentItemsFK_2=" + Utils.valNull(ShipmentItemsFK_2.ToString(), true)) : "") +
                              ((ChargeTypeFK_1 != null) ? (", @ChargeTypeFK_1=" + Utils.valNull(ChargeTypeFK_1.ToString(), true)) : "") +
                              ((ChargeTypeFK_2 != null) ? (", @ChargeTypeFK_2=" + Utils.valNull(ChargeTypeFK_2.ToString(), true)) : "") +
                              ((ChargeAmount_1 != null) ? (", @ChargeAmount_1=" + Utils.valNull(ChargeAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                              ((ChargeAmount_2 != null) ? (", @ChargeAmount_2=" + Utils.valNull(ChargeAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "") +
                              ((CurrencyFK_1 != null) ? (", @CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) : "") +
                              ((CurrencyFK_2 != null) ? (", @CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) : "") +
                              ((DueDate_1 != null) ? (", @DueDate_1=" + Utils.valNull(Utils.ToDateString(DueDate_1))) : "") +
                              ((DueDate_2 != null) ? (", @DueDate_2=" + Utils.valNull(Utils.ToDateString(DueDate_2))) : "") +
                              ((BillDetailsFK_1 != null) ? (", @BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true)) : "") +
                              ((BillDetailsFK_2 != null) ? (", @BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true)) : "");
        }
        #endif

        private static string QuoteProcedureName(string name)
        {
            string[] parts = (name ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = "[" + parts[i].Replace("]", "]]") + "]";
            return string.Join(".", parts);
        }


    }

}
