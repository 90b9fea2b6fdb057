/*
 * Holds range criteria for searching online jobs and turns them into a text command for a stored
 * procedure. Each public _1 property reads and writes a private field with no suffix, and each _2
 * property a field ending in 2, which keeps the public names used by binding and validation apart
 * from the storage. Data-annotation attributes provide validation, with GenericCompare requiring
 * each _2 value except Notes_2 to be at least its _1 partner. Search starts from the name in
 * sysDataSP, adds the user entry ID and session ID from the session, then a named parameter for
 * each listed criterion that has a value. The class-level Bind attribute keeps the MVC model
 * binder from setting SysDataSP from a request.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public   partial class OnlineJob_Search
{
/// <summary>
/// The constructor does nothing, so every criterion starts null and sysDataSP keeps its field
/// initializer value until SysDataSP is set.
/// </summary>
public OnlineJob_Search()
{
}

[Display(Name="EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? EntryID_1
{
get {
return this.EntryID;}
set {
this.EntryID=value;}
}

[Display(Name="VacancyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? VacancyFK_1
{
get {
return this.VacancyFK;}
set {
this.VacancyFK=value;}
}

/// <summary>
/// Start of the EmployeeFK range. A value of 0 passes the pattern and counts as a value, so it is
/// sent, while null is not.
/// </summary>
[Display(Name="EmployeeFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? EmployeeFK_1
{
get {
return this.EmployeeFK;}
set {
this.EmployeeFK=value;}
}

/// <summary>
/// Start of the EmployeeAgencyFK range, kept in the EmployeeAgencyFK field.
/// </summary>
[Display(Name="EmployeeAgencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? EmployeeAgencyFK_1
{
get {
return this.EmployeeAgencyFK;}
set {
this.EmployeeAgencyFK=value;}
}

/// <summary>
/// Start of the EmployeeRankFK range, kept in the EmployeeRankFK field.
/// </summary>
[Display(Name="EmployeeRankFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? EmployeeRankFK_1
{
get {
return this.EmployeeRankFK;}
set {
this.EmployeeRankFK=value;}
}

/// <summary>
/// Start of the DepartmentFK range. Like every start property it has no compare attribute, because
/// the check sits on DepartmentFK_2.
/// </summary>
[Display(Name="DepartmentFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? DepartmentFK_1
{
get {
return this.DepartmentFK;}
set {
this.DepartmentFK=value;}
}

/// <summary>
/// Start of the expected duration in whole days. As int? it cannot hold a fraction.
/// </summary>
[Display(Name="ExpectedDurationDays")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? ExpectedDurationDays_1
{
get {
return this.ExpectedDurationDays;}
set {
this.ExpectedDurationDays=value;}
}

/// <summary>
/// Start of the DateOfferAccepted range. DataType.Date marks a date-only input, and DisplayFormat,
/// applied in edit mode as well, shows a two-digit day, short month name and four-digit year.
/// Search ignores that pattern and sends Utils.ToDateString of the value.
/// </summary>
[Display(Name="DateOfferAccepted")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
public DateTime? DateOfferAccepted_1
{
get {
return this.DateOfferAccepted;}
set {
this.DateOfferAccepted=value;}
}

/// <summary>
/// Start of the StartDate range, with the same date attributes as DateOfferAccepted_1.
/// </summary>
[Display(Name="StartDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
public DateTime? StartDate_1
{
get {
return this.StartDate;}
set {
this.StartDate=value;}
}

/// <summary>
/// Start of the EndDate range. Together with the StartDate pair it forms two separate date ranges,
/// and each range sends only the bounds that are set.
/// </summary>
[Display(Name="EndDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
public DateTime? EndDate_1
{
get {
return this.EndDate;}
set {
this.EndDate=value;}
}

/// <summary>
/// Start of the Salary range. DataType.Currency and the 0.00 format show two decimals, so 1234.5
/// appears as 1234.50 under a culture that uses a point. Search instead sends the invariant-culture
/// text, 1234.5.
/// </summary>
[Display(Name="Salary")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
public decimal? Salary_1
{
get {
return this.Salary;}
set {
this.Salary=value;}
}

/// <summary>
/// Start of the CurrencyFK range, kept in the CurrencyFK field.
/// </summary>
[Display(Name="CurrencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? CurrencyFK_1
{
get {
return this.CurrencyFK;}
set {
this.CurrencyFK=value;}
}

/// <summary>
/// Start of the SalaryFrequencyFK range, kept in the SalaryFrequencyFK field.
/// </summary>
[Display(Name="SalaryFrequencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? SalaryFrequencyFK_1
{
get {
return this.SalaryFrequencyFK;}
set {
this.SalaryFrequencyFK=value;}
}

/// <summary>
/// Start of the ReportingFrequencyFK range. Its pair is the last range Search appends before Notes.
/// </summary>
[Display(Name="ReportingFrequencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
public int? ReportingFrequencyFK_1
{
get {
return this.ReportingFrequencyFK;}
set {
this.ReportingFrequencyFK=value;}
}

[Display(Name="Notes")]
[MaxLength(800)]
public string Notes_1
{
get {
return this.Notes;}
set {
this.Notes=value;}
}

/// <summary>
/// End of the EntryID range, stored in EntryID2. GenericCompare names EntryID_1 by string, so a
/// start of 7 and an end of 3 fail with the range message, while equal values pass.
/// </summary>
[Display(Name="EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2
{
get {
return this.EntryID2;}
set {
this.EntryID2=value;}
}

[Display(Name="VacancyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="VacancyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? VacancyFK_2
{
get {
return this.VacancyFK2;}
set {
this.VacancyFK2=value;}
}

/// <summary>
/// End of the EmployeeFK range. If EmployeeFK_1 is renamed, the CompareToPropertyName string here
/// must change with it.
/// </summary>
[Display(Name="EmployeeFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="EmployeeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EmployeeFK_2
{
get {
return this.EmployeeFK2;}
set {
this.EmployeeFK2=value;}
}

/// <summary>
/// End of the EmployeeAgencyFK range, stored in EmployeeAgencyFK2.
/// </summary>
[Display(Name="EmployeeAgencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="EmployeeAgencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EmployeeAgencyFK_2
{
get {
return this.EmployeeAgencyFK2;}
set {
this.EmployeeAgencyFK2=value;}
}

/// <summary>
/// End of the EmployeeRankFK range, stored in EmployeeRankFK2.
/// </summary>
[Display(Name="EmployeeRankFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="EmployeeRankFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EmployeeRankFK_2
{
get {
return this.EmployeeRankFK2;}
set {
this.EmployeeRankFK2=value;}
}

/// <summary>
/// End of the DepartmentFK range, stored in DepartmentFK2.
/// </summary>
[Display(Name="DepartmentFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="DepartmentFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? DepartmentFK_2
{
get {
return this.DepartmentFK2;}
set {
this.DepartmentFK2=value;}
}

/// <summary>
/// End of the expected-days range. With ExpectedDurationDays_1 at 10, an end of 9 fails and an end
/// of 10 or more passes.
/// </summary>
[Display(Name="ExpectedDurationDays")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="ExpectedDurationDays_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? ExpectedDurationDays_2
{
get {
return this.ExpectedDurationDays2;}
set {
this.ExpectedDurationDays2=value;}
}

/// <summary>
/// End of the DateOfferAccepted range, compared with GreaterThanOrEqual, so a range of a single day
/// is allowed.
/// </summary>
[Display(Name="DateOfferAccepted")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[GenericCompare(CompareToPropertyName="DateOfferAccepted_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public DateTime? DateOfferAccepted_2
{
get {
return this.DateOfferAccepted2;}
set {
this.DateOfferAccepted2=value;}
}

/// <summary>
/// End of the StartDate range, stored in StartDate2.
/// </summary>
[Display(Name="StartDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[GenericCompare(CompareToPropertyName="StartDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public DateTime? StartDate_2
{
get {
return this.StartDate2;}
set {
this.StartDate2=value;}
}

/// <summary>
/// End of the EndDate range, stored in EndDate2.
/// </summary>
[Display(Name="EndDate")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[GenericCompare(CompareToPropertyName="EndDate_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public DateTime? EndDate_2
{
get {
return this.EndDate2;}
set {
this.EndDate2=value;}
}

/// <summary>
/// End of the Salary range. With Salary_1 at 1000.00, an end of 999.99 fails and an end of 1000
/// passes.
/// </summary>
[Display(Name="Salary")]
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
[GenericCompare(CompareToPropertyName="Salary_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public decimal? Salary_2
{
get {
return this.Salary2;}
set {
this.Salary2=value;}
}

/// <summary>
/// End of the CurrencyFK range, stored in CurrencyFK2.
/// </summary>
[Display(Name="CurrencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="CurrencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? CurrencyFK_2
{
get {
return this.CurrencyFK2;}
set {
this.CurrencyFK2=value;}
}

/// <summary>
/// End of the SalaryFrequencyFK range, stored in SalaryFrequencyFK2.
/// </summary>
[Display(Name="SalaryFrequencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="SalaryFrequencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? SalaryFrequencyFK_2
{
get {
return this.SalaryFrequencyFK2;}
set {
this.SalaryFrequencyFK2=value;}
}

/// <summary>
/// End of the ReportingFrequencyFK range, stored in ReportingFrequencyFK2.
/// </summary>
[Display(Name="ReportingFrequencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName="ReportingFrequencyFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName= Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? ReportingFrequencyFK_2
{
get {
return this.ReportingFrequencyFK2;}
set {
this.ReportingFrequencyFK2=value;}
}

/// <summary>
/// Notes_2 maps to the Notes2 field, with the same 800-character limit as Notes_1 and no
/// GenericCompare attribute.
/// </summary>
[Display(Name="Notes")]
[MaxLength(800)]
public string Notes_2
{
get {
return this.Notes2;}
set {
this.Notes2=value;}
}

/// <summary>
/// Wraps the sysDataSP field. The getter is private, so only this class, in Search, reads the
/// procedure name. Callers may set it, and the class-level Bind exclusion keeps request data from
/// setting it.
/// </summary>
public string SysDataSP
{
private get {
return this.sysDataSP;}
set {
sysDataSP = value;}}
public string Search()
{
// For example, with SysDataSP unchanged, EntryID_1 = 5, Salary_2 = 1234.5 and nothing else set,
// the result is OnlineJob_Seach and the two session parameters, then ", @EntryID1 = " with
// valNull("5", true), then ", @Salary2 = " with valNull("1234.5", true). Salary uses the invariant
// culture, so its decimal separator is always a point. Dates go through Utils.ToDateString and the
// one-argument valNull.
return SysDataSP+" @EntryID = "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,DefaultValues.Zero)+", @CompanyCpde = "+ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,DefaultValues.Zero)+
(EntryID_1.HasValue? ", @EntryID1 = "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true):"")+
(EntryID_2.HasValue? ", @EntryID2 = "+ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true):"")+
(VacancyFK_1.HasValue? ", @VacancyFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_1.ToString(),true):"")+
(VacancyFK_2.HasValue? ", @VacancyFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(VacancyFK_2.ToString(),true):"")+
(EmployeeFK_1.HasValue? ", @EmployeeFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(),true):"")+
(EmployeeFK_2.HasValue? ", @EmployeeFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(),true):"")+
(EmployeeAgencyFK_1.HasValue? ", @EmployeeAgencyFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeAgencyFK_1.ToString(),true):"")+
(EmployeeAgencyFK_2.HasValue? ", @EmployeeAgencyFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeAgencyFK_2.ToString(),true):"")+
(EmployeeRankFK_1.HasValue? ", @EmployeeRankFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeRankFK_1.ToString(),true):"")+
(EmployeeRankFK_2.HasValue? ", @EmployeeRankFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(EmployeeRankFK_2.ToString(),true):"")+
(DepartmentFK_1.HasValue? ", @DepartmentFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(),true):"")+
(DepartmentFK_2.HasValue? ", @DepartmentFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(),true):"")+
(ExpectedDurationDays_1.HasValue? ", @ExpectedDurationDays1 = "+ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationDays_1.ToString(),true):"")+
(ExpectedDurationDays_2.HasValue? ", @ExpectedDurationDays2 = "+ErpWeb.Services.MyCode.Utils.valNull(ExpectedDurationDays_2.ToString(),true):"")+
(DateOfferAccepted_1.HasValue? ", @DateOfferAccepted1 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOfferAccepted_1)):"")+
(DateOfferAccepted_2.HasValue? ", @DateOfferAccepted2 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateOfferAccepted_2)):"")+
(StartDate_1.HasValue? ", @StartDate1 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)):"")+
(StartDate_2.HasValue? ", @StartDate2 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)):"")+
(EndDate_1.HasValue? ", @EndDate1 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)):"")+
(EndDate_2.HasValue? ", @EndDate2 = "+ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)):"")+
(Salary_1.HasValue? ", @Salary1 = "+ErpWeb.Services.MyCode.Utils.valNull(Salary_1?.ToString(CultureInfo.InvariantCulture) ?? "",true):"")+
(Salary_2.HasValue? ", @Salary2 = "+ErpWeb.Services.MyCode.Utils.valNull(Salary_2?.ToString(CultureInfo.InvariantCulture) ?? "",true):"")+
(CurrencyFK_1.HasValue? ", @CurrencyFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(),true):"")+
(CurrencyFK_2.HasValue? ", @CurrencyFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(),true):"")+
(SalaryFrequencyFK_1.HasValue? ", @SalaryFrequencyFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(SalaryFrequencyFK_1.ToString(),true):"")+
(SalaryFrequencyFK_2.HasValue? ", @SalaryFrequencyFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(SalaryFrequencyFK_2.ToString(),true):"")+
(ReportingFrequencyFK_1.HasValue? ", @ReportingFrequencyFK1 = "+ErpWeb.Services.MyCode.Utils.valNull(ReportingFrequencyFK_1.ToString(),true):"")+
(ReportingFrequencyFK_2.HasValue? ", @ReportingFrequencyFK2 = "+ErpWeb.Services.MyCode.Utils.valNull(ReportingFrequencyFK_2.ToString(),true):"")+
((Notes_1==null)? "":", @Notes = "+ErpWeb.Services.MyCode.Utils.valNull(Notes_1,false));
}

/// <summary>
/// Storage for the start values. DebuggerBrowsable Never hides these fields from debugger windows,
/// so each criterion shows there once, through its property.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EntryID;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? VacancyFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EmployeeFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EmployeeAgencyFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EmployeeRankFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? DepartmentFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? ExpectedDurationDays;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? DateOfferAccepted;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? StartDate;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? EndDate;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal? Salary;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? CurrencyFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? SalaryFrequencyFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? ReportingFrequencyFK;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string Notes;
/// <summary>
/// Storage for the end values, named with a trailing 2 and read in this class only through the _2
/// properties.
/// </summary>
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EntryID2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? VacancyFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EmployeeFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EmployeeAgencyFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? EmployeeRankFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? DepartmentFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? ExpectedDurationDays2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? DateOfferAccepted2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? StartDate2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? EndDate2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private decimal? Salary2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? CurrencyFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? SalaryFrequencyFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private int? ReportingFrequencyFK2;
[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)] private string Notes2;
/// <summary>
/// The default procedure name that Search uses until SysDataSP is set.
/// </summary>
private string sysDataSP="OnlineJob_Seach";
}
}
