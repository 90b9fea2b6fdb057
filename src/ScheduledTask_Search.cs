using ErpWeb.Services.MyCode;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Web.UI;
using System.Net.NetworkInformation;
namespace ErpWeb.Services.Models
{
    public partial class ScheduledTask_Search
    {
        public ScheduledTask_Search()
        {

        }


        #region 1. Search Properties
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {get;set;}
        [Display(Name = "TaskName")]
        [MaxLength(50)]
        public string TaskName_1 {get;set;}
        [Display(Name = "FrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK_1 {get;set;}
        [Display(Name = "Interval")]
        [MaxLength(20)]
        public string Interval_1 {get;set;}
        [Display(Name = "Notes")]
        [MaxLength(200)]
        public string Notes_1 {get;set;}
        [Display(Name = "IsEnabled")]
        public bool? IsEnabled_1 {get;set;}
        [Display(Name = "IsStopOnError")]
        public bool? IsStopOnError_1 {get;set;}
        [Display(Name = "LastStartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       public DateTime? LastStartDate_1 {get;set;}
        [Display(Name = "LastEndDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       public DateTime? LastEndDate_1 {get;set;}
        #endregion

	    #region 2. Search Properties		
	    [Display(Name = "EntryID")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	    public int? EntryID_2 {get;set;}
	    [Display(Name = "TaskName")]
	    [MaxLength(50)]
	    public string TaskName_2 {get;set;}
	    [Display(Name = "FrequencyFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	    public int? FrequencyFK_2 {get;set;}
	    [Display(Name = "Interval")]
	    [MaxLength(20)]
	    public string Interval_2 {get;set;}
	    [Display(Name = "Notes")]
	    [MaxLength(200)]
	    public string Notes_2 {get;set;}
	    [Display(Name = "IsEnabled")]
	    public bool? IsEnabled_2 {get;set;}
	    [Display(Name = "IsStopOnError")]
	    public bool? IsStopOnError_2 {get;set;}
	    [Display(Name = "LastStartDate")]
        [GenericCompare(CompareToPropertyName = "LastStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       public DateTime? LastStartDate_2 {get;set;}
	    [Display(Name = "LastEndDate")]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
       [DataType(DataType.Date)]
       [GenericCompare(CompareToPropertyName = "LastEndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
       public DateTime? LastEndDate_2 {get;set;}
	    #endregion

        #if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
        public String SysDataSP { private get; set; } = "Erp_ScheduledTask_Search";
        #endif

        #if REPEAT // built in Models7_ScheduledTask_ScheduledTaskHistory.cs
        public string Search()
        {
            return "exec " + SysDataSP +
                " @UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "'" +
				" ,@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
				(!EntryID_1.HasValue ? "" : " ,@EntryID_1 = " + EntryID_1.ToString().valNull(true))+(!EntryID_2.HasValue ? "" : " ,@EntryID_2 = " + EntryID_2.ToString().valNull(true))+(TaskName_1 is null ? "" : " ,@TaskName_1 = " + TaskName_1.valNull())+(!FrequencyFK_1.HasValue ? "" : " ,@FrequencyFK_1 = " + FrequencyFK_1.ToString().valNull(true))+(!FrequencyFK_2.HasValue ? "" : " ,@FrequencyFK_2 = " + FrequencyFK_2.ToString().valNull(true))+(Interval_1 is null ? "" : " ,@Interval_1 = " + Interval_1.valNull())+(Notes_1 is null ? "" : " ,@Notes_1 = " + Notes_1.valNull())+(IsEnabled_1 is null ? "" : " ,@IsEnabled_1 = " + IsEnabled_1.ToString().valNull(true))+(IsStopOnError_1 is null ? "" : " ,@IsStopOnError_1 = " + IsStopOnError_1.ToString().valNull(true))+(!LastStartDate_1.HasValue ? "" : " ,@LastStartDate_1 = " + LastStartDate_1.ToDateString().valNull())+(!LastStartDate_2.HasValue ? "" : " ,@LastStartDate_2 = " + LastStartDate_2.ToDateString().valNull())+(!LastEndDate_1.HasValue ? "" : " ,@LastEndDate_1 = " + LastEndDate_1.ToDateString().valNull())+(!LastEndDate_2.HasValue ? "" : " ,@LastEndDate_2 = " + LastEndDate_2.ToDateString().valNull());
}
        #endif

        }
}
