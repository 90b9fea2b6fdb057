using System;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Search criteria for parking records. Each field has a start (_1) and an end (_2) bound.
  /// Search() turns the bounds into a text call to the procedure named by SysDataSP.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class VehicleParking_Search
  {
    /// <summary>
    /// The start and end bounds share a display name, so validation messages for either bound name
    /// the same field. The regular expression checks the integer's text form. A null value passes,
    /// but a negative number such as -5 fails "^\d+$", so only zero or positive values are
    /// accepted.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "VehicleFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? VehicleFK_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ParkingLocationFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ParkingLocationFK_1 { get; set; }
    
    /// <summary>
    /// DataType.Date with this format shows and edits the value as a date only, for example
    /// 05-Mar-2024, even though the property is a DateTime.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryTime")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? EntryTime_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ExitTime")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? ExitTime_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ParkingAttendantFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ParkingAttendantFK_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDurationFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ExpectedDurationFK_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BillDetailsFK_1 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "PrepaidParkingVehicleFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PrepaidParkingVehicleFK_1 { get; set; }
    
    /// <summary>
    /// Each end bound is checked against its own start bound with GreaterThanOrEqual. An end equal
    /// to the start, for example 7 and 7, is accepted.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "VehicleFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(VehicleFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? VehicleFK_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ParkingLocationFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(ParkingLocationFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? ParkingLocationFK_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryTime")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(EntryTime_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? EntryTime_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ExitTime")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(ExitTime_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? ExitTime_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ParkingAttendantFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(ParkingAttendantFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? ParkingAttendantFK_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDurationFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(ExpectedDurationFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? ExpectedDurationFK_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(BillDetailsFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? BillDetailsFK_2 { get; set; }
    
    [System.ComponentModel.DataAnnotations.Display(Name = "PrepaidParkingVehicleFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = nameof(PrepaidParkingVehicleFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    public int? PrepaidParkingVehicleFK_2 { get; set; }
    /// <summary>
    /// The getter is private, so callers can change which procedure is called but can read the name
    /// only through Search(). It defaults to VehicleParkingDataSearch.
    /// </summary>
    public string SysDataSP { private get; set; } = "VehicleParkingDataSearch";
    
    /// <summary>
    /// Builds the call text: the procedure name, then 0, the session's user entry ID, the session
    /// ID and 1. After these come the bounds, in a fixed order: each field's start then its end,
    /// for entry, vehicle, location, entry time, exit time, attendant, expected duration, bill and
    /// prepaid vehicle. Changing this order changes which value the procedure receives in each
    /// position.
    /// </summary>
    #if REPEAT // built in VehicleParking_Search.Query.cs
    public string Search()
    {
      // A null bound adds an empty string. This method puts no comma between bound values, so any
      // separator comes from valNull. Integers are passed to valNull with true, while dates go
      // through ToDateString and call valNull without that argument. For example, if
      // GetSessionValue returns 12 and 345 and no bound is set, the result is
      // "VehicleParkingDataSearch,0,12,345,1,".
      return SysDataSP + ",0," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.ValueType.Numeric) + "," + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID, ErpWeb.Services.MyCode.Utils.ValueType.Numeric) + ",1," + (EntryID_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (VehicleFK_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_1.ToString(), true)) + (VehicleFK_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(VehicleFK_2.ToString(), true)) + (ParkingLocationFK_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationFK_1.ToString(), true)) + (ParkingLocationFK_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ParkingLocationFK_2.ToString(), true)) + (EntryTime_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EntryTime_1))) + (EntryTime_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EntryTime_2))) + (ExitTime_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExitTime_1))) + (ExitTime_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ExitTime_2))) + (ParkingAttendantFK_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ParkingAttendantFK_1.ToString(), true)) + (ParkingAttendantFK_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ParkingAttendantFK_2.ToString(), true)) + (ExpectedDurationFK_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationFK_1.ToString(), true)) + (ExpectedDurationFK_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationFK_2.ToString(), true)) + (BillDetailsFK_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) + (BillDetailsFK_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true)) + (PrepaidParkingVehicleFK_1 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(PrepaidParkingVehicleFK_1.ToString(), true)) + (PrepaidParkingVehicleFK_2 == null ? "" : ErpWeb.Services.MyCode.Utils.valNull(PrepaidParkingVehicleFK_2.ToString(), true));
    }
    #endif
  }
}
