/*
 * Builds the text of a stored-procedure call that searches hearing appearances by optional numeric
 * ranges. Each searchable column has a start bound (suffix _1) and an end bound (suffix _2),
 * filled by MVC model binding and checked by the attributes before Search() runs. Search() always
 * starts the call with the current user's session id and session id. It then adds only the bounds
 * that hold a value, so an empty form searches with no column filters. The procedure name comes
 * from SysDataSP, which binding is told to skip.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  /// <summary>
  /// Excluding SysDataSP from binding means a posted field named SysDataSP cannot replace the
  /// procedure name, so only code can change it.
  /// </summary>
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public class CaseHearingAppearance_Search
    {
    /// <summary>
    /// Start bounds of each range. RegularExpressionAttribute treats a null value as valid, so an
    /// empty bound passes validation and is later left out of the call.
    /// </summary>
    [Display(Name = "EntryID")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> EntryID_1 {get;set;}  
    [Display(Name = "CaseHearingFK")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> CaseHearingFK_1 {get;set;}  
    [Display(Name = "Appearance")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> Appearance_1 {get;set;}  
    [Display(Name = "AppearanceRoleFK")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> AppearanceRoleFK_1 {get;set;}  
    [Display(Name = "OrganisationRepresented")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> OrganisationRepresented_1 {get;set;}  
    [Display(Name = "CaseInvitationFK")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]public Nullable<int> CaseInvitationFK_1 {get;set;}  
    /// <summary>
    /// End bounds. The GenericCompare attribute is set up to compare each one with its matching _1
    /// start bound using GreaterThanOrEqual, and it reports the start/end message otherwise.
    /// </summary>
    [Display(Name = "EntryID")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public Nullable<int> EntryID_2 {get;set;}  
    [Display(Name = "CaseHearingFK")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "CaseHearingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public Nullable<int> CaseHearingFK_2 {get;set;}  
    [Display(Name = "Appearance")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "Appearance_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public Nullable<int> Appearance_2 {get;set;}  
    [Display(Name = "AppearanceRoleFK")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "AppearanceRoleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public Nullable<int> AppearanceRoleFK_2 {get;set;}  
    [Display(Name = "OrganisationRepresented")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "OrganisationRepresented_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public Nullable<int> OrganisationRepresented_2 {get;set;}  
    [Display(Name = "CaseInvitationFK")]    
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(CompareToPropertyName = "CaseInvitationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]public Nullable<int> CaseInvitationFK_2 {get;set;}  

        /// <summary>
        /// Default procedure name. The public setter can swap it, but its getter is private, so
        /// only Search() reads it.
        /// </summary>
        string _sysDataSP = "tbCaseHearingAppearance_X";
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
    public string Search()
    {
      return "exec " + SysDataSP + " @EntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'"+(!EntryID_1.HasValue ? "" : ", @EntryID_1 = '" + Utils.valNull(EntryID_1.ToString(), true ) + "'")+(!EntryID_2.HasValue ? "" : ", @EntryID_2 = '" + Utils.valNull(EntryID_2.ToString(), true ) + "'")+(!CaseHearingFK_1.HasValue ? "" : ", @CaseHearingFK_1 = '" + Utils.valNull(CaseHearingFK_1.ToString(), true ) + "'")+(!CaseHearingFK_2.HasValue ? "" : ", @CaseHearingFK_2 = '" + Utils.valNull(CaseHearingFK_2.ToString(), true ) + "'")+(!Appearance_1.HasValue ? "" : ", @Appearance_1 = '" + Utils.valNull(Appearance_1.ToString(), true ) + "'")+(!Appearance_2.HasValue ? "" : ", @Appearance_2 = '" + Utils.valNull(Appearance_2.ToString(), true ) + "'")+(!AppearanceRoleFK_1.HasValue ? "" : ", @AppearanceRoleFK_1 = '" + Utils.valNull(AppearanceRoleFK_1.ToString(), true ) + "'")+(!AppearanceRoleFK_2.HasValue ? "" : ", @AppearanceRoleFK_2 = '" + Utils.valNull(AppearanceRoleFK_2.ToString(), true ) + "'")+(!OrganisationRepresented_1.HasValue ? "" : ", @OrganisationRepresented_1 = '" + Utils.valNull(OrganisationRepresented_1.ToString(), true ) + "'")+(!OrganisationRepresented_2.HasValue ? "" : ", @OrganisationRepresented_2 = '" + Utils.valNull(OrganisationRepresented_2.ToString(), true ) + "'")+(!CaseInvitationFK_1.HasValue ? "" : ", @CaseInvitationFK_1 = '" + Utils.valNull(CaseInvitationFK_1.ToString(), true ) + "'")+(!CaseInvitationFK_2.HasValue ? "" : ", @CaseInvitationFK_2 = '" + Utils.valNull(CaseInvitationFK_2.ToString(), true ) + "'");
      
    }
  }
}
