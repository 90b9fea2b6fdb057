/*
 * Holds range filters for searching building lease records and turns them into one comma-separated
 * command string. Each searchable column has a lower bound (suffix _1) and an upper bound (suffix
 * _2). Data annotations check that numeric IDs are digits only and that each upper bound is not
 * below its lower bound. After model binding fills the bounds, Search writes a fixed head with the
 * stored procedure name and two session values. It then adds a tagged token for each bound that
 * was supplied, so empty bounds leave nothing in the output.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models{
/// <summary>
/// SysDataSP is left out of MVC model binding, so a posted field with that name cannot replace the
/// procedure name; it keeps its initializer unless code sets it directly.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class AddressBuildingLease_Search {
/// <summary>
/// Lower bound of the range. The pattern allows only unsigned digits, so a negative ID fails
/// validation; an empty field stays null, passes, and turns this bound off.
/// </summary>
[Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<int> EntryID_1 {get;set;}
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "AddressBuildingFK")]
public Nullable<int> AddressBuildingFK_1 {get;set;}
[Display(Name = "LandlordFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<int> LandlordFK_1 {get;set;}
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "TenantFK")]
public Nullable<int> TenantFK_1 {get;set;}
/// <summary>
/// The date pattern also applies in edit mode, so the input box is prefilled in the same
/// day-month-year text form that is used for display.
/// </summary>
[Display(Name = "TenancyStartDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public Nullable<DateTime> TenancyStartDate_1 {get;set;}
[Display(Name = "TenancyEndDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
public Nullable<DateTime> TenancyEndDate_1 {get;set;}
/// <summary>
/// Shown with exactly two decimals in both display and edit mode, so 1234.5 appears as 1234.50.
/// </summary>
[Display(Name = "TotalRentalAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<decimal> TotalRentalAmount_1 {get;set;}
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), Display(Name = "DateRegistered")]
public Nullable<DateTime> DateRegistered_1 {get;set;}
[DataType(DataType.Currency), Display(Name = "StampDuty"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<decimal> StampDuty_1 {get;set;}
[Display(Name = "BillDetailsFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<int> BillDetailsFK_1 {get;set;}
/// <summary>
/// Free-text filter, limited to 250 characters by validation.
/// </summary>
[MaxLength(250), Display(Name = "Notes")]
public string Notes_1 {get;set;}
/// <summary>
/// Upper bound of the range. GenericCompare is pointed at EntryID_1 with GreaterThanOrEqual, so a
/// start of 10 and an end of 5 gives the end-value message, while 5 and 10, or two equal values,
/// pass.
/// </summary>
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="EntryID_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "EntryID")]
public Nullable<int> EntryID_2 {get;set;}
[GenericCompare(CompareToPropertyName="AddressBuildingFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "AddressBuildingFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<int> AddressBuildingFK_2 {get;set;}
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName="LandlordFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "LandlordFK")]
public Nullable<int> LandlordFK_2 {get;set;}
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "TenantFK"), GenericCompare(CompareToPropertyName="TenantFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public Nullable<int> TenantFK_2 {get;set;}
/// <summary>
/// Date ranges use the same pairing: GenericCompare compares this value with TenancyStartDate_1
/// using GreaterThanOrEqual, and a blank end date leaves the range open.
/// </summary>
[Display(Name = "TenancyStartDate"), DataType(DataType.Date), GenericCompare(CompareToPropertyName="TenancyStartDate_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public Nullable<DateTime> TenancyStartDate_2 {get;set;}
[GenericCompare(CompareToPropertyName="TenancyEndDate_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), DataType(DataType.Date), Display(Name = "TenancyEndDate"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public Nullable<DateTime> TenancyEndDate_2 {get;set;}
[Display(Name = "TotalRentalAmount"), DataType(DataType.Currency), GenericCompare(CompareToPropertyName="TotalRentalAmount_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
public Nullable<decimal> TotalRentalAmount_2 {get;set;}
[GenericCompare(CompareToPropertyName="DateRegistered_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), Display(Name = "DateRegistered"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public Nullable<DateTime> DateRegistered_2 {get;set;}
/// <summary>
/// Decimal upper bound, compared with StampDuty_1 in the same way as the ID and date pairs.
/// </summary>
[Display(Name = "StampDuty"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName="StampDuty_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public Nullable<decimal> StampDuty_2 {get;set;}
[Display(Name = "BillDetailsFK"), GenericCompare(CompareToPropertyName="BillDetailsFK_1", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public Nullable<int> BillDetailsFK_2 {get;set;}
/// <summary>
/// Carries the same 250-character cap as Notes_1 but has no comparison rule.
/// </summary>
[Display(Name = "Notes"), MaxLength(250)]
public string Notes_2 {get;set;}
/// <summary>
/// Procedure name placed second in the command string. The getter is private, so only Search reads
/// it; outside code may assign a new name but cannot read it back.
/// </summary>
public string SysDataSP {private get; set;} ="SP_AddressBuildingLease";
/// <summary>
/// Reads the session on every call, so the same filter values produce a different head for each
/// user or session.
/// </summary>
public string Search()
{
// The head is login, the procedure name, the user entry ID and the session ID. After that, for
// each column in order, the _1 token comes before the _2 token, and any bound whose HasValue is
// false adds nothing. For example, if only EntryID_1 = 5 and EntryID_2 = 9 are set, the tail is
// ,as-entryID1 plus valNull of "5", then ,as-entryID2 plus valNull of "9". Numbers are converted
// with ToString and dates with Utils.ToDateString. Notes_1 is checked for null rather than
// HasValue and is passed to valNull with false.
return "login," + SysDataSP + "," + Utils.GetSessionValue(Sessions.UserEntryID) + "," +  Utils.GetSessionValue(Sessions.SessionID) + (this.EntryID_1.HasValue == false ? "" : ",as-entryID1" + Utils.valNull(this.EntryID_1.ToString())) + (this.EntryID_2.HasValue == false ? "" : ",as-entryID2" + Utils.valNull(this.EntryID_2.ToString())) + (this.AddressBuildingFK_1.HasValue == false ? "" : ",as-addressBuildingFK1" + Utils.valNull(this.AddressBuildingFK_1.ToString())) + (this.AddressBuildingFK_2.HasValue == false ? "" : ",as-addressBuildingFK2" + Utils.valNull(this.AddressBuildingFK_2.ToString())) + (this.LandlordFK_1.HasValue == false ? "" : ",as-landlordFK1" + Utils.valNull(this.LandlordFK_1.ToString())) + (this.LandlordFK_2.HasValue == false ? "" : ",as-landlordFK2" + Utils.valNull(this.LandlordFK_2.ToString())) + (this.TenantFK_1.HasValue == false ? "" : ",as-tenantFK1" + Utils.valNull(this.TenantFK_1.ToString())) + (this.TenantFK_2.HasValue == false ? "" : ",as-tenantFK2" + Utils.valNull(this.TenantFK_2.ToString())) + (this.TenancyStartDate_1.HasValue == false ? "" : ",as-tenancyStartDate1" + Utils.valNull(Utils.ToDateString(this.TenancyStartDate_1))) + (this.TenancyStartDate_2.HasValue == false ? "" : ",as-tenancyStartDate2" + Utils.valNull(Utils.ToDateString(this.TenancyStartDate_2))) + (this.TenancyEndDate_1.HasValue == false ? "" : ",as-tenancyEndDate1" + Utils.valNull(Utils.ToDateString(this.TenancyEndDate_1))) + (this.TenancyEndDate_2.HasValue == false ? "" : ",as-tenancyEndDate2" + Utils.valNull(Utils.ToDateString(this.TenancyEndDate_2))) + (this.TotalRentalAmount_1.HasValue == false ? "" : ",as-totalRentalAmount1" + Utils.valNull(this.TotalRentalAmount_1.ToString())) + (this.TotalRentalAmount_2.HasValue == false ? "" : ",as-totalRentalAmount2" + Utils.valNull(this.TotalRentalAmount_2.ToString())) + (this.DateRegistered_1.HasValue == false ? "" : ",as-dateRegistered1" + Utils.valNull(Utils.ToDateString(this.DateRegistered_1))) + (this.DateRegistered_2.HasValue == false ? "" : ",as-dateRegistered2" + Utils.valNull(Utils.ToDateString(this.DateRegistered_2))) + (this.StampDuty_1.HasValue == false ? "" : ",as-stampDuty1" + Utils.valNull(this.StampDuty_1.ToString())) + (this.StampDuty_2.HasValue == false ? "" : ",as-stampDuty2" + Utils.valNull(this.StampDuty_2.ToString())) + (this.BillDetailsFK_1.HasValue == false ? "" : ",as-billDetailsFK1" + Utils.valNull(this.BillDetailsFK_1.ToString())) + (this.BillDetailsFK_2.HasValue == false ? "" : ",as-billDetailsFK2" + Utils.valNull(this.BillDetailsFK_2.ToString())) + (this.Notes_1 == null ? "" : ",as-notes" + Utils.valNull(this.Notes_1, false));
}
}
}
