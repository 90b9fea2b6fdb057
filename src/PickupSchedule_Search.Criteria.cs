using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.OleDb;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class PickupSchedule_Search
    {
		#if REPEAT // built in PickupSchedule_Search.cs
		public string SysDataSP { private get; set; } = "dbo.spGetSchedule";
		#endif
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Int32? EntryID_1{ get; set; }
        
        [MaxLength(150)]
		[Display(Name = "ScheduleName")]
		public String ScheduleName_1{ get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "StartTime")]
		public Byte? StartTime_1{ get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EndTime")]
		public Byte? EndTime_1{ get; set; }
        
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "StartMinute")]
		public Byte? StartMinute_1{ get; set; }
        
        [Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? EntryID_2{ get; set; }
        
        [Display(Name = "ScheduleName")]
		[MaxLength(150)]
		public String ScheduleName_2{ get; set; }
        
        [Display(Name = "StartTime")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "StartTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Byte? StartTime_2{ get; set; }
        
        [Display(Name = "EndTime")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EndTime_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Byte? EndTime_2{ get; set; }
        
        [Display(Name = "StartMinute")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "StartMinute_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Byte? StartMinute_2{ get; set; }
        
		public string Search()
        {
            return "SELECT * FROM " + SysDataSP + "('*S*Search', " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
			  + ", " + Utils.valNull(EntryID_1?.ToString(), true)
			  + ", " + Utils.valNull(EntryID_2?.ToString(), true)
			  + ", " + Utils.valNull(ScheduleName_1, false)
			  + ", " + Utils.valNull(StartTime_1?.ToString(), true)
			  + ", " + Utils.valNull(StartTime_2?.ToString(), true)
			  + ", " + Utils.valNull(EndTime_1?.ToString(), true)
			  + ", " + Utils.valNull(EndTime_2?.ToString(), true)
			  + ", " + Utils.valNull(StartMinute_1?.ToString(), true)
			  + ", " + Utils.valNull(StartMinute_2?.ToString(), true) + ")"
			;	
        }
		
    }
}
