/*
 * Holds start and end bounds for searching plot buildings and builds the exec command text for the
 * procedure named in SysDataSP. Each _2 property carries a GenericCompare rule that checks it
 * against its _1 partner with GreaterThanOrEqual. Search adds an argument only for bounds that are
 * not null, after the user and session values taken from session state.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class PlotBuilding_Search
{
    /// <summary>
    /// Gives the default model binder a parameterless constructor. Every bound starts null, so a
    /// fresh instance sends only the user and session arguments.
    /// </summary>
    public PlotBuilding_Search()
    {
    }

    /// <summary>
    /// Start bounds. The digits-only pattern rejects signs and decimals in the posted text.
    /// </summary>
    [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 { get; set; }
    [Display(Name = "PlotOwnershipChangeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PlotOwnershipChangeFK_1 { get; set; }
    [Display(Name = "BuildingTypeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BuildingTypeFK_1 { get; set; }
    /// <summary>
    /// Valuations are shown with two decimals, so 1234.5 renders as 1234.50.
    /// </summary>
    [Display(Name = "BuildingValuation"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? BuildingValuation_1 { get; set; }
    [Display(Name = "ConstructionDurationMonths"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ConstructionDurationMonths_1 { get; set; }
    /// <summary>
    /// Dates are shown and edited as a two-digit day, an abbreviated month name and a four-digit
    /// year.
    /// </summary>
    [Display(Name = "ConstructionStartDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? ConstructionStartDate_1 { get; set; }
    /// <summary>
    /// End bounds. Each names its _1 partner in GenericCompare, so an end below its start fails
    /// validation with the shown message.
    /// </summary>
    [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1")]
    public int? EntryID_2 { get; set; }
    [Display(Name = "PlotOwnershipChangeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "PlotOwnershipChangeFK_1")]
    public int? PlotOwnershipChangeFK_2 { get; set; }
    [Display(Name = "BuildingTypeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BuildingTypeFK_1")]
    public int? BuildingTypeFK_2 { get; set; }
    [Display(Name = "BuildingValuation"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "BuildingValuation_1")]
    public decimal? BuildingValuation_2 { get; set; }
    [Display(Name = "ConstructionDurationMonths"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ConstructionDurationMonths_1")]
    public int? ConstructionDurationMonths_2 { get; set; }
    [Display(Name = "ConstructionStartDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "ConstructionStartDate_1")]
    public DateTime? ConstructionStartDate_2 { get; set; }
    /// <summary>
    /// Default procedure name. Bind(Exclude) on the class stops request data from setting it.
    /// </summary>
    private string _SysDataSP = "dbo.usp_tbPlotBuilding_ALL";
    public string SysDataSP
    {
        // The private getter leaves the name readable only inside this class, where Search uses
        // it.
        private get { return _SysDataSP; }
        set { _SysDataSP = value; }
    }
        
    public string Search()
    {
        // Valuations are formatted with the invariant culture so a period is always the decimal
        // separator, and a comma cannot break the argument list. Dates go through
        // Utils.ToDateString.
        return @"exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "1")
            + ",@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"))
            + (EntryID_1 == null ? "" : ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (PlotOwnershipChangeFK_1 == null ? "" : ",@PlotOwnershipChangeFK_1 = " + Utils.valNull(PlotOwnershipChangeFK_1.ToString(), true))
            + (PlotOwnershipChangeFK_2 == null ? "" : ",@PlotOwnershipChangeFK_2 = " + Utils.valNull(PlotOwnershipChangeFK_2.ToString(), true))
            + (BuildingTypeFK_1 == null ? "" : ",@BuildingTypeFK_1 = " + Utils.valNull(BuildingTypeFK_1.ToString(), true))
            + (BuildingTypeFK_2 == null ? "" : ",@BuildingTypeFK_2 = " + Utils.valNull(BuildingTypeFK_2.ToString(), true))
            + (BuildingValuation_1 == null ? "" : ",@BuildingValuation_1 = " + Utils.valNull(BuildingValuation_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (BuildingValuation_2 == null ? "" : ",@BuildingValuation_2 = " + Utils.valNull(BuildingValuation_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
            + (ConstructionDurationMonths_1 == null ? "" : ",@ConstructionDurationMonths_1 = " + Utils.valNull(ConstructionDurationMonths_1.ToString(), true))
            + (ConstructionDurationMonths_2 == null ? "" : ",@ConstructionDurationMonths_2 = " + Utils.valNull(ConstructionDurationMonths_2.ToString(), true))
            + (ConstructionStartDate_1 == null ? "" : ",@ConstructionStartDate_1 = " + Utils.valNull(Utils.ToDateString(ConstructionStartDate_1)))
            + (ConstructionStartDate_2 == null ? "" : ",@ConstructionStartDate_2 = " + Utils.valNull(Utils.ToDateString(ConstructionStartDate_2)))
            ;
    }
}
}
