using System;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
public partial class EmployeePromotionsProcessing_Search {


  public EmployeePromotionsProcessing_Search () {
  }

  [Display(Name=@"EntryID")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  public int? EntryID_1 { get; set; }
  [Display(Name=@"EmployeePromotionsFK")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  public int? EmployeePromotionsFK_1 { get; set; }
  [Display(Name=@"EmployeePromotionsProcessingActionFK")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  public int? EmployeePromotionsProcessingActionFK_1 { get; set; }
  [Display(Name=@"ActionBy")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  public int? ActionBy_1 { get; set; }
  [Display(Name=@"DateStarted")]
  [DataType(DataType.Date)]
  [DisplayFormatAttribute(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
  public DateTime? DateStarted_1 { get; set; }
  [Display(Name=@"DateCompleted")]
  [DataType(DataType.Date)]
  [DisplayFormatAttribute(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
  public DateTime? DateCompleted_1 { get; set; }
  [Display(Name=@"Notes")]
  [MaxLengthAttribute(150)]
  public string Notes_1 { get; set; }
  [Display(Name=@"EntryID")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  [GenericCompareAttribute(CompareToPropertyName="EntryID_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
  public int? EntryID_2 { get; set; }
  [Display(Name=@"EmployeePromotionsFK")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  [GenericCompareAttribute(CompareToPropertyName="EmployeePromotionsFK_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
  public int? EmployeePromotionsFK_2 { get; set; }
  [Display(Name=@"EmployeePromotionsProcessingActionFK")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  [GenericCompareAttribute(CompareToPropertyName="EmployeePromotionsProcessingActionFK_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
  public int? EmployeePromotionsProcessingActionFK_2 { get; set; }
  [Display(Name=@"ActionBy")]
  [RegularExpressionAttribute("^\\d+$",ErrorMessage="Please enter only numbers")]
  [GenericCompareAttribute(CompareToPropertyName="ActionBy_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
  public int? ActionBy_2 { get; set; }
  [Display(Name=@"DateStarted")]
  [DataType(DataType.Date)]
  [DisplayFormatAttribute(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
  [GenericCompareAttribute(CompareToPropertyName="DateStarted_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
  public DateTime? DateStarted_2 { get; set; }
  [Display(Name=@"DateCompleted")]
  [DataType(DataType.Date)]
  [DisplayFormatAttribute(ApplyFormatInEditMode=true, DataFormatString="{0:dd-MMM-yyyy}")]
  [GenericCompareAttribute(CompareToPropertyName="DateCompleted_1",OperatorName=GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]
  public DateTime? DateCompleted_2 { get; set; }
  [Display(Name=@"Notes")]
  [MaxLengthAttribute(150)]
  public string Notes_2 { get; set; }

  #if REPEAT // built in EmployeePromotionsProcessing_Search.cs
  public string SysDataSP { private get; set; } = "[Sp_EmployeePromotionsProcessing_Search]";
  #endif

public string Search ()
{
return
"Exec " + SysDataSP +" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")+ ",@SearchFormSessionID=" +  Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) +

 (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
 (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
 (!EmployeePromotionsFK_1.HasValue ? "" : ",@EmployeePromotionsFK_1=" + Utils.valNull(EmployeePromotionsFK_1.ToString(), true)) +
 (!EmployeePromotionsFK_2.HasValue ? "" : ",@EmployeePromotionsFK_2=" + Utils.valNull(EmployeePromotionsFK_2.ToString(), true)) +
 (!EmployeePromotionsProcessingActionFK_1.HasValue ? "" : ",@EmployeePromotionsProcessingActionFK_1=" + Utils.valNull(EmployeePromotionsProcessingActionFK_1.ToString(), true)) +
 (!EmployeePromotionsProcessingActionFK_2.HasValue ? "" : ",@EmployeePromotionsProcessingActionFK_2=" + Utils.valNull(EmployeePromotionsProcessingActionFK_2.ToString(), true)) +
 (!ActionBy_1.HasValue ? "" : ",@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) +
 (!ActionBy_2.HasValue ? "" : ",@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)) +
 (!DateStarted_1.HasValue ? "" : ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1))) +
 (!DateStarted_2.HasValue ? "" : ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2))) +
 (!DateCompleted_1.HasValue ? "" : ",@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1))) +
 (!DateCompleted_2.HasValue ? "" : ",@DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2))) +
 (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1, false));
}
}
}
