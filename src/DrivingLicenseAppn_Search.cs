using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class DrivingLicenseAppn_Search
	{

        #region FIELDS

        [Display(Name = "EntryID")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? EntryID_1 {get; set;}
	
        [Display(Name = "ApplicantFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? ApplicantFK_1 {get; set;}
	
        [Display(Name = "DateSubmitted")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
	    public DateTime? DateSubmitted_1 {get; set;}
	
        [Display(Name = "DateCompleted")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
	    public DateTime? DateCompleted_1 {get; set;}
	
        [Display(Name = "DrivingLicenseClassFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? DrivingLicenseClassFK_1 {get; set;}
	
        [Display(Name = "DrivingSchoolFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? DrivingSchoolFK_1 {get; set;}
	
        [Display(Name = "BillDetailsFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? BillDetailsFK_1 {get; set;}
	
        [Display(Name = "RoadTypeFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? RoadTypeFK_1 {get; set;}
	

	    [Display(Name = "EntryID")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? EntryID_2 {get; set;}
	    
	    [Display(Name = "ApplicantFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="ApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? ApplicantFK_2 {get; set;}
	    
	    [Display(Name = "DateSubmitted")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="DateSubmitted_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public DateTime? DateSubmitted_2 {get; set;}
	    
	    [Display(Name = "DateCompleted")]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [DataType(DataType.Date)]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public DateTime? DateCompleted_2 {get; set;}
	    
	    [Display(Name = "DrivingLicenseClassFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="DrivingLicenseClassFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? DrivingLicenseClassFK_2 {get; set;}
	    
	    [Display(Name = "DrivingSchoolFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="DrivingSchoolFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? DrivingSchoolFK_2 {get; set;}
	    
	    [Display(Name = "BillDetailsFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? BillDetailsFK_2 {get; set;}
	    
	    [Display(Name = "RoadTypeFK")]
	    [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName="RoadTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? RoadTypeFK_2 {get; set;}
	    #endregion

	    #if REPEAT // built in DrivingLicenseAppn.cs
	    public string SysDataSP { private get; set; } = "BENSsp_DrivingLicenseAppns_Select_BySysData";
	    #endif

	    #if REPEAT // built in DrivingLicenseAppn.cs
	    public string Search()
	    {
	        return "EXEC " + SysDataSP + " @UserId=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ", @EntryID=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_gte=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (ApplicantFK_1.HasValue ? ", @ApplicantFK=" + Utils.valNull(ApplicantFK_1.ToString(), true) : "") + (ApplicantFK_2.HasValue ? ", @ApplicantFK_gte=" + Utils.valNull(ApplicantFK_2.ToString(), true) : "") + (DateSubmitted_1.HasValue ? ", @DateSubmitted=" + Utils.valNull(Utils.ToDateString(DateSubmitted_1)) : "") + (DateSubmitted_2.HasValue ? ", @DateSubmitted_gte=" + Utils.valNull(Utils.ToDateString(DateSubmitted_2)) : "") + (DateCompleted_1.HasValue ? ", @DateCompleted=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") + (DateCompleted_2.HasValue ? ", @DateCompleted_gte=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") + (DrivingLicenseClassFK_1.HasValue ? ", @DrivingLicenseClassFK=" + Utils.valNull(DrivingLicenseClassFK_1.ToString(), true) : "") + (DrivingLicenseClassFK_2.HasValue ? ", @DrivingLicenseClassFK_gte=" + Utils.valNull(DrivingLicenseClassFK_2.ToString(), true) : "") + (DrivingSchoolFK_1.HasValue ? ", @DrivingSchoolFK=" + Utils.valNull(DrivingSchoolFK_1.ToString(), true) : "") + (DrivingSchoolFK_2.HasValue ? ", @DrivingSchoolFK_gte=" + Utils.valNull(DrivingSchoolFK_2.ToString(), true) : "") + (BillDetailsFK_1.HasValue ? ", @BillDetailsFK=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") + (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_gte=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "") + (RoadTypeFK_1.HasValue ? ", @RoadTypeFK=" + Utils.valNull(RoadTypeFK_1.ToString(), true) : "") + (RoadTypeFK_2.HasValue ? ", @RoadTypeFK_gte=" + Utils.valNull(RoadTypeFK_2.ToString(), true) : "");
	    }
	    #endif
	}
}
