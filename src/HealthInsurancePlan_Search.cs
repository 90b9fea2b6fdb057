/*
 * Holds the optional start and end bounds that a search form posts for a plan's id, insurance
 * company and type, and turns them into a stored-procedure call. GenericCompare requires each _2
 * bound to be at least its _1 bound, and Search adds a parameter only for bounds that have a
 * value, after the session's user and session ids.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
/// <summary>
/// Excluded from binding so that a posted form cannot change which procedure Search runs.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class HealthInsurancePlan_Search {



[Display(Name="EntryID")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
public int? EntryID_1 {get; set;}

[Display(Name="InsuranceCompany")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
public int? InsuranceCompany_1 {get; set;}

[Display(Name="HealthInsuranceTypeFK")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
public int? HealthInsuranceTypeFK_1 {get; set;}


/// <summary>
/// Upper bound paired with EntryID_1; when both are set it must be greater than or equal to it.
/// </summary>
[Display(Name="EntryID")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2 {get; set;}

[Display(Name="InsuranceCompany")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "InsuranceCompany_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? InsuranceCompany_2 {get; set;}

[Display(Name="HealthInsuranceTypeFK")]
[RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
[GenericCompare(CompareToPropertyName = "HealthInsuranceTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? HealthInsuranceTypeFK_2 {get; set;}

/// <summary>
/// Per-instance default procedure name, separate from the static one on HealthInsurancePlan.
/// </summary>
private string _SysDataSP = "TVP_HealthInsurancePlan";

public string SysDataSP {private get{return _SysDataSP;}set{_SysDataSP = value;}}


public string Search () {

// Unset bounds add nothing, so with only EntryID_1 = 10 and InsuranceCompany_2 = 4 the call ends
// with the session parameters followed by the @EntryID_1 and @InsuranceCompany_2 assignments; the
// differently written HasValue tests in the first two lines have the same effect.
string result = "EXEC " + SysDataSP + @" 
@UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) + @",
@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
	(EntryID_1.HasValue ? @", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "" )
	
	+ (!EntryID_2.HasValue ? "" : @", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
	
	+ (!InsuranceCompany_1.HasValue ? "" : @", @InsuranceCompany_1 = " + Utils.valNull(InsuranceCompany_1.ToString(), true))
	
	+ (!InsuranceCompany_2.HasValue ? "" : @", @InsuranceCompany_2 = " + Utils.valNull(InsuranceCompany_2.ToString(), true))
	
	+ (!HealthInsuranceTypeFK_1.HasValue ? "" : @", @HealthInsuranceTypeFK_1 = " + Utils.valNull(HealthInsuranceTypeFK_1.ToString(), true))
	
	+ (!HealthInsuranceTypeFK_2.HasValue ? "" : @", @HealthInsuranceTypeFK_2 = " + Utils.valNull(HealthInsuranceTypeFK_2.ToString(), true))
	
;
return result;}
}}
