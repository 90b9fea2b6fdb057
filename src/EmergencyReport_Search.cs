using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{

	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class EmergencyReport_Search
	{
		public EmergencyReport_Search()
		{
		}

		
		[Display(Name ="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		[Display(Name ="NonCorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? NonCorporateFK_1 { get; set; }
		
		[Display(Name ="ReportedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ReportedBy_1 { get; set; }
		
		[Display(Name ="EmergencyDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? EmergencyDate_1 { get; set; }
		
		[Display(Name ="EmergencyLocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmergencyLocation_1 { get; set; }
	
		
		[Display(Name ="PoliceReportDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? PoliceReportDate_1 { get; set; }
		
		
							
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="EntryID")]
		public int? EntryID_2 { get; set; }
		
		
		[Display(Name ="NonCorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "NonCorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? NonCorporateFK_2 { get; set; }
		
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "ReportedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="ReportedBy")]
		public int? ReportedBy_2 { get; set; }
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name ="EmergencyDate")]
		[GenericCompare(CompareToPropertyName= "EmergencyDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? EmergencyDate_2 { get; set; }
		
		
		[Display(Name ="EmergencyLocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName= "EmergencyLocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EmergencyLocation_2 { get; set; }
		
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName= "PoliceReportDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name ="PoliceReportDate")]
		public DateTime? PoliceReportDate_2 { get; set; }
		
		
		
	
		public string SysDataSP { private get; set;  } = "EmergencyReport_GetMany";
		
		
		#if REPEAT // built in EmergencyReport.cs
		public  string  Search()
		{
			return  
				"exec " + SysDataSP +
				" @UserID="+Utils.GetSessionValue(Sessions.UserEntryID, "null")+
				", @SessionID="+Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))+
				(EntryID_1.HasValue==true?", @EntryID= "+Utils.valNull(EntryID_1.ToString(),true):"")+  
				(EntryID_2.HasValue==true?", @EntryID_End= "+Utils.valNull(EntryID_2.ToString(),true):"")+  
				(NonCorporateFK_1.HasValue==true?", @NonCorporateFK= "+Utils.valNull(NonCorporateFK_1.ToString(),true):"")+  
				(NonCorporateFK_2.HasValue==true?", @NonCorporateFK_End= "+Utils.valNull(NonCorporateFK_2.ToString(),true):"")+  
				(ReportedBy_1.HasValue==true?", @ReportedBy= "+Utils.valNull(ReportedBy_1.ToString(),true):"")+  
				(ReportedBy_2.HasValue==true?", @ReportedBy_End= "+Utils.valNull(ReportedBy_2.ToString(),true):"")+  
				(EmergencyDate_1.HasValue==true?", @EmergencyDate= "+Utils.valNull(Utils.ToDateString(EmergencyDate_1)):"")+  
				(EmergencyDate_2.HasValue==true?", @EmergencyDate_End= "+Utils.valNull(Utils.ToDateString(EmergencyDate_2)):"")+  
				(EmergencyLocation_1.HasValue==true?", @EmergencyLocation= "+Utils.valNull(EmergencyLocation_1.ToString(),true):"")+  
				(EmergencyLocation_2.HasValue==true?", @EmergencyLocation_End= "+Utils.valNull(EmergencyLocation_2.ToString(),true):"")+  
				(PoliceReportDate_1.HasValue==true?", @PoliceReportDate= "+Utils.valNull(Utils.ToDateString(PoliceReportDate_1)):"")+  
				(PoliceReportDate_2.HasValue==true?", @PoliceReportDate_End= "+Utils.valNull(Utils.ToDateString(PoliceReportDate_2)):""); 
		}
		#endif
	}
}
