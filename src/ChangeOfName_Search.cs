using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class ChangeOfName_Search
  {
    [Display(Name="EntryID")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1 {get;set;}
[Display(Name="DateOfChange")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
public DateTime? DateOfChange_1 {get;set;}
[Display(Name="Notes")]
[MaxLength(800)]
public string Notes_1 {get;set;}
[Display(Name="BillDetailsFK")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? BillDetailsFK_1 {get;set;}
[Display(Name="Applicant")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
public int? Applicant_1 {get;set;}
[Display(Name="IsExpired")]
public bool? IsExpired_1 {get;set;}
[Display(Name="NewNoncorporateFullName")]
[MaxLength(550)]
public string NewNoncorporateFullName_1 {get;set;}
[Display(Name="OldNoncorporateFullName")]
[MaxLength(550)]
public string OldNoncorporateFullName_1 {get;set;}
[Display(Name="EntryID")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public int? EntryID_2 {get;set;}
[Display(Name="DateOfChange")]
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
[GenericCompare(CompareToPropertyName="DateOfChange_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public DateTime? DateOfChange_2 {get;set;}
[Display(Name="Notes")]
[MaxLength(800)]
public string Notes_2 {get;set;}
[Display(Name="BillDetailsFK")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="BillDetailsFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public int? BillDetailsFK_2 {get;set;}
[Display(Name="Applicant")]
[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(CompareToPropertyName="Applicant_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
public int? Applicant_2 {get;set;}
[Display(Name="IsExpired")]
public bool? IsExpired_2 {get;set;}
[Display(Name="NewNoncorporateFullName")]
[MaxLength(550)]
public string NewNoncorporateFullName_2 {get;set;}
[Display(Name="OldNoncorporateFullName")]
[MaxLength(550)]
public string OldNoncorporateFullName_2 {get;set;}
    
    public string SysDataSP { private get; set; } = "";

    #if REPEAT // built in ChangeOfName.cs
    public string Search()
    {
      return SysDataSP + " '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" + 
        (EntryID_1.HasValue ? "" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") + 
        (EntryID_2.HasValue ? "" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") + 
        (DateOfChange_1.HasValue ? "" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfChange_1)) : "") + 
        (DateOfChange_2.HasValue ? "" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateOfChange_2)) : "") + 
        (Notes_1 != null ? "" + MyCode.Utils.valNull(Notes_1) : "") + 
        (BillDetailsFK_1.HasValue ? "" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "") + 
        (BillDetailsFK_2.HasValue ? "" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "") + 
        (Applicant_1.HasValue ? "" + MyCode.Utils.valNull(Applicant_1.ToString(), true) : "") + 
        (Applicant_2.HasValue ? "" + MyCode.Utils.valNull(Applicant_2.ToString(), true) : "") + 
        (IsExpired_1.HasValue ? "" + MyCode.Utils.valNull(IsExpired_1.ToString(), true) : "") + 
        (NewNoncorporateFullName_1 != null ? "" + MyCode.Utils.valNull(NewNoncorporateFullName_1) : "") + 
        (OldNoncorporateFullName_1 != null ? "" + MyCode.Utils.valNull(OldNoncorporateFullName_1) : "");
    }
    #endif
  }
}
