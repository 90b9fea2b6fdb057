using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class Shipment_Search
    {
        #region properties
        #if REPEAT // built in Shipment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ContainerTypeFK_1 { get; set; }
        public int? ContainerTypeFK_2 { get; set; }
        public int? OriginPort_1 { get; set; }
        public int? OriginPort_2 { get; set; }
        public int? DestinationPort_1 { get; set; }
        public int? DestinationPort_2 { get; set; }
        public DateTime? ShipmentDate_1 { get; set; }
        public DateTime? ShipmentDate_2 { get; set; }
        public DateTime? ArrivalDate_1 { get; set; }
        public DateTime? ArrivalDate_2 { get; set; }
        public DateTime? ClearanceDate_1 { get; set; }
        public DateTime? ClearanceDate_2 { get; set; }
        public int? Carrier_1 { get; set; }
        public int? Carrier_2 { get; set; }
        public int? CarriageModeFK_1 { get; set; }
        public int? CarriageModeFK_2 { get; set; }
        public int? Shipper_1 { get; set; }
        public int? Shipper_2 { get; set; }
        public int? Assignee_1 { get; set; }
        public int? Assignee_2 { get; set; }
        public int? Owner_1 { get; set; }
        public int? Owner_2 { get; set; }
        public int? ClearingAgent_1 { get; set; }
        public int? ClearingAgent_2 { get; set; }
        public int? NotifyParty_1 { get; set; }
        public int? NotifyParty_2 { get; set; }
        public string FormM_1 { get; set; }
        public string FormM_2 { get; set; }
        public decimal? ShipmentValue_1 { get; set; }
        public decimal? ShipmentValue_2 { get; set; }
        public int? CurrencyFK_1 { get; set; }
        public int? CurrencyFK_2 { get; set; }
        #endif
        #endregion
        string SelectData = "dbo.[sp_data_Shipment]";
        #if REPEAT // built in Shipment_Search.Criteria.cs
        public string Search()
        {
            string _sql= "exec " + SysDataSP + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
                + ", @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
                                        + (EntryID_1.HasValue ? (", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) : "")
                                        + (EntryID_2.HasValue ? (", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) : "")
                                        + (ContainerTypeFK_1.HasValue ? (", @ContainerTypeFK_1 = " + Utils.valNull(ContainerTypeFK_1.ToString(), true)) : "")
                                        + (ContainerTypeFK_2.HasValue ? (", @ContainerTypeFK_2 = " + Utils.valNull(ContainerTypeFK_2.ToString(), true)) : "")
                                        + (OriginPort_1.HasValue ? (", @OriginPort_1 = " + Utils.valNull(OriginPort_1.ToString(), true)) : "")
                                        + (OriginPort_2.HasValue ? (", @OriginPort_2 = " + Utils.valNull(OriginPort_2.ToString(), true)) : "")
                                        + (DestinationPort_1.HasValue ? (", @DestinationPort_1 = " + Utils.valNull(DestinationPort_1.ToString(), true)) : "")
                                        + (DestinationPort_2.HasValue ? (", @DestinationPort_2 = " + Utils.valNull(DestinationPort_2.ToString(), true)) : "")
                                        + (ShipmentDate_1.HasValue ? (", @ShipmentDate_1 = " + Utils.valNull(Utils.ToDateString(ShipmentDate_1))) : "")
                                        + (ShipmentDate_2.HasValue ? (", @ShipmentDate_2 = " + Utils.valNull(Utils.ToDateString(ShipmentDate_2))) : "")
                                        + (ArrivalDate_1.HasValue ? (", @ArrivalDate_1 = " + Utils.valNull(Utils.ToDateString(ArrivalDate_1))) : "")
                                        + (ArrivalDate_2.HasValue ? (", @ArrivalDate_2 = " + Utils.valNull(Utils.ToDateString(ArrivalDate_2))) : "")
                                        + (ClearanceDate_1.HasValue ? (", @ClearanceDate_1 = " + Utils.valNull(Utils.ToDateString(ClearanceDate_1))) : "")
                                        + (ClearanceDate_2.HasValue ? (", @ClearanceDate_2 = " + Utils.valNull(Utils.ToDateString(ClearanceDate_2))) : "")
                                        + (Carrier_1.HasValue ? (", @Carrier_1 = " + Utils.valNull(Carrier_1.ToString(), true)) : "")
                                        + (Carrier_2.HasValue ? (", @Carrier_2 = " + Utils.valNull(Carrier_2.ToString(), true)) : "")
                                        + (CarriageModeFK_1.HasValue ? (", @CarriageModeFK_1 = " + Utils.valNull(CarriageModeFK_1.ToString(), true)) : "")
                                        + (CarriageModeFK_2.HasValue ? (", @CarriageModeFK_2 = " + Utils.valNull(CarriageModeFK_2.ToString(), true)) : "")
                                        + (Shipper_1.HasValue ? (", @Shipper_1 = " + Utils.valNull(Shipper_1.ToString(), true)) : "")
                                        + (Shipper_2.HasValue ? (", @Shipper_2 = " + Utils.valNull(Shipper_2.ToString(), true)) : "")
                                        + (Assignee_1.HasValue ? (", @Assignee_1 = " + Utils.valNull(Assignee_1.ToString(), true)) : "")
                                        + (Assignee_2.HasValue ? (", @Assignee_2 = " + Utils.valNull(Assignee_2.ToString(), true)) : "")
                                        + (Owner_1.HasValue ? (", @Owner_1 = " + Utils.valNull(Owner_1.ToString(), true)) : "")
                                        + (Owner_2.HasValue ? (", @Owner_2 = " + Utils.valNull(Owner_2.ToString(), true)) : "")
                                        + (ClearingAgent_1.HasValue ? (", @ClearingAgent_1 = " + Utils.valNull(ClearingAgent_1.ToString(), true)) : "")
                                        + (ClearingAgent_2.HasValue ? (", @ClearingAgent_2 = " + Utils.valNull(ClearingAgent_2.ToString(), true)) : "")
                                        + (NotifyParty_1.HasValue ? (", @NotifyParty_1 = " + Utils.valNull(NotifyParty_1.ToString(), true)) : "")
                                        + (NotifyParty_2.HasValue ? (", @NotifyParty_2 = " + Utils.valNull(NotifyParty_2.ToString(), true)) : "")
                                        + (FormM_1 != null ? (", @FormM_1 = " + Utils.valNull(FormM_1, false)) : "")
                                        + (ShipmentValue_1.HasValue ? (", @ShipmentValue_1 = " + Utils.valNull(ShipmentValue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                                        + (ShipmentValue_2.HasValue ? (", @ShipmentValue_2 = " + Utils.valNull(ShipmentValue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) : "")
                                        + (CurrencyFK_1.HasValue ? (", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) : "")
                                        + (CurrencyFK_2.HasValue ? (", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) : "")
                                        ;

            return _sql;
        }
        #endif
    }
}
