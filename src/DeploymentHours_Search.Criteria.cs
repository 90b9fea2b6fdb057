using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
	public partial class DeploymentHours_Search
{
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? EntryID_1{set;get;}
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="DeploymentFK")]
		public int? DeploymentFK_1{set;get;}

		[Display(Name="pYear")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public short? pYear_1{set;get;}

		[Display(Name="pMonth")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public byte? pMonth_1{set;get;}

		[Display(Name="WeekdayNormalHoursWorked")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public byte? WeekdayNormalHoursWorked_1{set;get;}
		[Display(Name="WeekdayOvertimeHoursWorked")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public byte? WeekdayOvertimeHoursWorked_1{set;get;}
		[Display(Name="WeekendOvertimeHoursWorked")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public byte? WeekendOvertimeHoursWorked_1{set;get;}
		[Display(Name="HolidayOvertimeHoursWorked")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public byte? HolidayOvertimeHoursWorked_1{set;get;}

		[Display(Name="ApprovedBy")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		public int? ApprovedBy_1{set;get;}
		[Display(Name="Notes")]
		[MaxLength(800)]
		public string Notes_1{set;get;}
		[Display(Name="EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value")]
		public int? EntryID_2{set;get;}

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="DeploymentFK")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="DeploymentFK_1", ErrorMessage="End value must be greater than or equal to start value")]
		public int? DeploymentFK_2{set;get;}

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="pYear")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="pYear_1", ErrorMessage="End value must be greater than or equal to start value")]
		public short? pYear_2{set;get;}

		[Display(Name="pMonth")]
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="pMonth_1", ErrorMessage="End value must be greater than or equal to start value")]
		public byte? pMonth_2{set;get;}
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="WeekdayNormalHoursWorked")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="WeekdayNormalHoursWorked_1", ErrorMessage="End value must be greater than or equal to start value")]
		public byte? WeekdayNormalHoursWorked_2{set;get;}
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="WeekdayOvertimeHoursWorked")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="WeekdayOvertimeHoursWorked_1", ErrorMessage="End value must be greater than or equal to start value")]
		public byte? WeekdayOvertimeHoursWorked_2{set;get;}
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="WeekendOvertimeHoursWorked")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="WeekendOvertimeHoursWorked_1", ErrorMessage="End value must be greater than or equal to start value")]
		public byte? WeekendOvertimeHoursWorked_2{set;get;}
		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="HolidayOvertimeHoursWorked")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="HolidayOvertimeHoursWorked_1", ErrorMessage="End value must be greater than or equal to start value")]
		public byte? HolidayOvertimeHoursWorked_2{set;get;}

		[RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
		[Display(Name="ApprovedBy")]
		[GenericCompare(OperatorName=GenericCompareOperator.GreaterThanOrEqual,CompareToPropertyName="ApprovedBy_1", ErrorMessage="End value must be greater than or equal to start value")]
		public int? ApprovedBy_2{set;get;}

		[Display(Name="Notes")]
		[MaxLength(800)]
		public string Notes_2{set;get;}

		#if REPEAT // built in DeploymentHours_Search.cs
		public string SysDataSP{
set; private get; } = "Tiw7XTE2tymHQdtMVI8a/A==";
		#endif

		public string Search()
		{ 
				return "exec " + this.SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) + " " +(this.EntryID_1!=null? ",@EntryID_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(),true):"" ) + 
 (this.EntryID_2!=null? ",@Range_EntryID_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(),true):"" ) + 
 
 (this.DeploymentFK_1!=null? ",@DeploymentFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.DeploymentFK_1.ToString(),true):"" ) + 

 (this.DeploymentFK_2!=null? ",@Range_DeploymentFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.DeploymentFK_2.ToString(),true):"" ) + 


 (this.pYear_1!=null? ",@pYear_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.pYear_1.ToString(),true):"" ) + 

 (this.pYear_2!=null? ",@Range_pYear_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.pYear_2.ToString(),true):"" ) + 

 (this.pMonth_1!=null? ",@pMonth_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.pMonth_1.ToString(),true):"" ) + 

 (this.pMonth_2!=null? ",@Range_pMonth_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.pMonth_2.ToString(),true):"" ) + 

 (this.WeekdayNormalHoursWorked_1!=null? ",@WeekdayNormalHoursWorked_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.WeekdayNormalHoursWorked_1.ToString(),true):"" ) + 

 (this.WeekdayNormalHoursWorked_2!=null? ",@Range_WeekdayNormalHoursWorked_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.WeekdayNormalHoursWorked_2.ToString(),true):"" ) + 

 (this.WeekdayOvertimeHoursWorked_1!=null? ",@WeekdayOvertimeHoursWorked_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.WeekdayOvertimeHoursWorked_1.ToString(),true):"" ) + 

 (this.WeekdayOvertimeHoursWorked_2!=null? ",@Range_WeekdayOvertimeHoursWorked_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.WeekdayOvertimeHoursWorked_2.ToString(),true):"" ) + 

 (this.WeekendOvertimeHoursWorked_1!=null? ",@WeekendOvertimeHoursWorked_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.WeekendOvertimeHoursWorked_1.ToString(),true):"" ) + 

 (this.WeekendOvertimeHoursWorked_2!=null? ",@Range_WeekendOvertimeHoursWorked_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.WeekendOvertimeHoursWorked_2.ToString(),true):"" ) + 

 (this.HolidayOvertimeHoursWorked_1!=null? ",@HolidayOvertimeHoursWorked_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.HolidayOvertimeHoursWorked_1.ToString(),true):"" ) + 

 (this.HolidayOvertimeHoursWorked_2!=null? ",@Range_HolidayOvertimeHoursWorked_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.HolidayOvertimeHoursWorked_2.ToString(),true):"" ) + 

 (this.ApprovedBy_1!=null? ",@ApprovedBy_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.ApprovedBy_1.ToString(),true):"" ) + 

 (this.ApprovedBy_2!=null? ",@Range_ApprovedBy_2="+ ErpWeb.Services.MyCode.Utils.valNull(this.ApprovedBy_2.ToString(),true):"" ) + 

 (this.Notes_1!=null? ",@Notes_1="+ ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1,false):"" );
		}
}
}
