using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Globalization;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    #if REPEAT // built in ShipmentTracking.Mapped.cs
    [Table("tbShipmentTracking", Schema = "dbo")]
    #endif
    public partial class ShipmentTracking
    {

        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public int EntryID { get; set; }
        public int ShipmentFK { get; set; }
        public int AddressLocationFK { get; set; }
        public DateTime DateArrived { get; set; }
        public DateTime? DateLeft { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        #endif

        private Shipment _ShipmentShipmentFK;
        private AddressLocation _AddressLocationAddressLocationFK;

        #if REPEAT // built in ShipmentTracking.Mapped.cs
        [InverseProperty("ShipmentTrackingShipmentFKs")]
        [ForeignKey("ShipmentFK")]
        public virtual Shipment ShipmentShipmentFK { get { return (ShipmentFK >= 1) ? _ShipmentShipmentFK ?? (_ShipmentShipmentFK = DTO.Shipment_X("SELECT * FROM tbShipment WHERE tbShipment.EntryID=" + ShipmentFK.ToString()).FirstOrDefault()) : null; } }
        #endif

        #if REPEAT // built in ShipmentTracking.Mapped.cs
        [InverseProperty("ShipmentTrackingAddressLocationFKs")]
        [ForeignKey("AddressLocationFK")]
        public virtual AddressLocation AddressLocationAddressLocationFK { get { return (AddressLocationFK >= 1) ? _AddressLocationAddressLocationFK ?? (_AddressLocationAddressLocationFK = DTO.AddressLocation_X("SELECT * FROM tbAddressLocation WHERE tbAddressLocation.EntryID=" + AddressLocationFK.ToString()).FirstOrDefault()) : null; } }
        #endif

        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public string _ModelName { get { return "ShipmentTrackPoint"; } }
        public string _TableName { get { return "tbShipmentTracking"; } }
        public string _SelectSQL { get { return "SELECT * FROM tbShipmentTracking"; } }
        #endif


        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public static string SysDataSP { get; set; } = "tbShipmentTracking";
        #endif


        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("&", "§").Replace("=", "¶").Replace("?", "");
        }
        #endif

        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public string ToStringJson(Boolean withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("&", "§").Replace("=", "¶").Replace("%", "_g_").Replace("'", "").Replace("\"", "");
        }
        #endif

        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public string ToStringUrlParameters(Boolean withParents = false)
        {
            return
                "?" +
                    ((EntryID < 1) ? "EntryID=-1&" : "EntryID=" + EntryID.ToString() + "&") +
                    ((ShipmentFK < 1) ? "" : withParents ? "&ShipmentShipmentFK=" + ShipmentShipmentFK.ToStringUrlParameters(withParents) + "&" : "&_ShipmentFK=" + ShipmentFK.ToString() + "&") +
                    ((AddressLocationFK < 1) ? "" : withParents ? "&AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "&_AddressLocationFK=" + AddressLocationFK.ToString() + "&") +
                    "&DateArrived=" + DateArrived.ToString() + "&" +
                    ((DateLeft == null) ? "&DateLeft=&" : "&DateLeft=" + DateLeft.ToString() + "&") +
                    ((CreatedBy == null) ? "&CreatedBy=&" : "&CreatedBy=" + CreatedBy.ToString() + "&") +
                    ((CreatedOn == null) ? "&CreatedOn=&" : "&CreatedOn=" + CreatedOn.ToString() + "&") +
                    ((UpdatedBy == null) ? "&UpdatedBy=&" : "&UpdatedBy=" + UpdatedBy.ToString() + "&") +
                    ((UpdatedOn == null) ? "&UpdatedOn=&" : "&UpdatedOn=" + UpdatedOn.ToString() + "&") +
                    "&IsDeleted=" + IsDeleted.ToString() +
                    "&SysVersion=" + SysRowVersion.ToString() + "&" +
                    ((string.IsNullOrEmpty(SysRef)) ? "&SysRow=&" : "&SysRow=" + SysRef + "&") +
                    "&";
        }
        #endif


        #if REPEAT // built in ShipmentTracking.Mapped.cs
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }
        #endif




        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @SysMode='Rows'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                          ", @SysXtra=" + Utils.valNull(search) +
                          ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) +
                          ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SysMode='RowFirst'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                          ", @SysXtra=" + Utils.valNull(search) +
                          ", @SysRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SysMode='RowLast'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                          ", @SysXtra=" + Utils.valNull(search) +
                          ", @SysRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SysMode='RowPrevious'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                          ", @SysXtra=" + Utils.valNull(search) +
                          ", @SysRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @SysMode='RowNext'" +
                          ", @SysUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                          ", @SysSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                          ", @SysXtra=" + Utils.valNull(search) +
                          ", @SysRowID=" + id.ToString(CultureInfo.InvariantCulture);
        }

    }

}
