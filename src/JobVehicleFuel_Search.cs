using System;
using System.Web;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  public partial class JobVehicleFuel_Search
  {
    #if REPEAT // built in JobVehicleFuel_Search.Criteria.cs
    public int? EntryID_1 { get; set; }
    public int? JobFK_1 { get; set; }
    public int? VehicleFK_1 { get; set; }
    public int? Mileage_1 { get; set; }
    public int? Quantity_1 { get; set; }
    public int? UnitsOfMeasureFK_1 { get; set; }
    public decimal? Amount_1 { get; set; }
    public int? CurrencyFK_1 { get; set; }
    public DateTime? TransDate_1 { get; set; }
    public string Reference_1 { get; set; }
    public string Notes_1 { get; set; }
    public int? CostAllocation_1 { get; set; }
    public int? ItemCount_1 { get; set; }
    #endif

    #if REPEAT // built in JobVehicleFuel_Search.Criteria.cs
    public int? EntryID_2 { get; set; }
    public int? JobFK_2 { get; set; }
    public int? VehicleFK_2 { get; set; }
    public int? Mileage_2 { get; set; }
    public int? Quantity_2 { get; set; }
    public int? UnitsOfMeasureFK_2 { get; set; }
    public decimal? Amount_2 { get; set; }
    public int? CurrencyFK_2 { get; set; }
    public DateTime? TransDate_2 { get; set; }
    public string Reference_2 { get; set; }
    public string Notes_2 { get; set; }
    public int? CostAllocation_2 { get; set; }
    public int? ItemCount_2 { get; set; }
    #endif

    #if REPEAT // built in JobVehicleFuel_Search.Criteria.cs
    public string SysDataSP { private get; set; } = "JobVehicleFuel";
    #endif

    #if REPEAT // built in JobVehicleFuel_Search.Criteria.cs
    public string Search()
    {
      return "EXEC " + SysDataSP
      + " @Login = " + Utils.GetSessionValue(SessionSpace.Sessions.UserEntryID, "null")
      + ", @SessionID = " + Utils.GetSessionValue(SessionSpace.Sessions.SessionID, "null")
      + (            EntryID_1.HasValue            ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString())            : "")
      + (            EntryID_2.HasValue            ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString())            : "")
      + (                 JobFK_1.HasValue         ? ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString())         : "")
      + (                 JobFK_2.HasValue         ? ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString())         : "")
      + (              VehicleFK_1.HasValue        ? ", @VehicleFK_1 = " + Utils.valNull(VehicleFK_1.ToString())        : "")
      + (              VehicleFK_2.HasValue        ? ", @VehicleFK_2 = " + Utils.valNull(VehicleFK_2.ToString())        : "")
      + (               Mileage_1.HasValue         ? ", @Mileage_1 = " + Utils.valNull(Mileage_1.ToString())         : "")
      + (               Mileage_2.HasValue         ? ", @Mileage_2 = " + Utils.valNull(Mileage_2.ToString())         : "")
      + (               Quantity_1.HasValue        ? ", @Quantity_1 = " + Utils.valNull(Quantity_1.ToString())        : "")
      + (               Quantity_2.HasValue        ? ", @Quantity_2 = " + Utils.valNull(Quantity_2.ToString())        : "")
      + (        UnitsOfMeasureFK_1.HasValue       ? ", @UnitsOfMeasureFK_1 = " + Utils.valNull(UnitsOfMeasureFK_1.ToString())       : "")
      + (        UnitsOfMeasureFK_2.HasValue       ? ", @UnitsOfMeasureFK_2 = " + Utils.valNull(UnitsOfMeasureFK_2.ToString())       : "")
      + (                Amount_1.HasValue        ? ", @Amount_1 = " + Utils.valNull(Amount_1.ToString())        : "")
      + (                Amount_2.HasValue        ? ", @Amount_2 = " + Utils.valNull(Amount_2.ToString())        : "")
      + (             CurrencyFK_1.HasValue       ? ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString())       : "")
      + (             CurrencyFK_2.HasValue       ? ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString())       : "")
      + (              TransDate_1.HasValue       ? ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1))       : "")
      + (              TransDate_2.HasValue       ? ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2))       : "")
      + (                Reference_1 != null  ? ", @Reference_1 = " + Utils.valNull(Reference_1, false)  : "")
      + (                    Notes_1 != null  ? ", @Notes_1 = " + Utils.valNull(Notes_1, false)  : "")
      + (            CostAllocation_1.HasValue        ? ", @CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString())        : "")
      + (            CostAllocation_2.HasValue        ? ", @CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString())        : "")
      + (               ItemCount_1.HasValue         ? ", @ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString())         : "")
      + (               ItemCount_2.HasValue         ? ", @ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString())         : "")
      ;
    }
    #endif
  }
}
