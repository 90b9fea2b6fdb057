using System.Globalization;
namespace ErpWeb.Services.Models
{
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
	/// <summary>
	/// Holds optional from/to search ranges. Each _1 property is the lower bound and the matching
	/// _2 property the upper bound. Search turns the filled ones into a stored procedure call.
	/// </summary>
	public partial class VehicleInsuranceRate_Search
	{
		#region Constructor
		public VehicleInsuranceRate_Search()
		{
		}
		#endregion
		
		#region Properties
		[Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// Where Criteria for EntryID
		/// </summary>
		public int?  EntryID_1 { get; set; }
		[Display(Name = "InsuranceCompany")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// Where Criteria for InsuranceCompany
		/// </summary>
		public int?  InsuranceCompany_1 { get; set; }
		[Display(Name = "VehicleTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// Where Criteria for VehicleTypeFK
		/// </summary>
		public int?  VehicleTypeFK_1 { get; set; }
		[Display(Name = "InsuranceTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		/// <summary>
		/// Where Criteria for InsuranceTypeFK
		/// </summary>
		public int?  InsuranceTypeFK_1 { get; set; }
		/// <summary>
		/// ApplyFormatInEditMode keeps two decimals in the edit box as well as on display.
		/// </summary>
		[Display(Name = "Premium")]
				[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		/// <summary>
		/// Where Criteria for Premium
		/// </summary>
		public decimal?  Premium_1 { get; set; }
		/// <summary>
		/// Shown as day, abbreviated month name and four-digit year in both display and edit mode.
		/// </summary>
		[Display(Name = "DateStarted")]
				[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		/// <summary>
		/// Where Criteria for DateStarted
		/// </summary>
		public DateTime?  DateStarted_1 { get; set; }
		[Display(Name = "DateEnded")]
				[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		/// <summary>
		/// Where Criteria for DateEnded
		/// </summary>
		public DateTime?  DateEnded_1 { get; set; }
		/// <summary>
		/// CompareToPropertyName names the lower-bound property as text. Renaming a _1 property
		/// without updating these strings breaks the range check.
		/// </summary>
		[Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for EntryID
		/// </summary>
public int? EntryID_2 {get;set;}
		[Display(Name = "InsuranceCompany")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InsuranceCompany_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for InsuranceCompany
		/// </summary>
public int? InsuranceCompany_2 {get;set;}
		[Display(Name = "VehicleTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "VehicleTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for VehicleTypeFK
		/// </summary>
public int? VehicleTypeFK_2 {get;set;}
		[Display(Name = "InsuranceTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InsuranceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for InsuranceTypeFK
		/// </summary>
public int? InsuranceTypeFK_2 {get;set;}
		[Display(Name = "Premium")]
				[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Premium_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for Premium
		/// </summary>
public decimal? Premium_2 {get;set;}
		[Display(Name = "DateStarted")]
				[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for DateStarted
		/// </summary>
public DateTime? DateStarted_2 {get;set;}
		[Display(Name = "DateEnded")]
				[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateEnded_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		/// <summary>
		/// Where Criteria for DateEnded
		/// </summary>
public DateTime? DateEnded_2 {get;set;}
		private string _sysDataSP = "";
		/// <summary>
		/// Can be set but not read from outside the class, so set it before calling Search.
		/// </summary>
		#if REPEAT // built in VehicleInsuranceRate_Search.cs
		public string SysDataSP {
			private get { return _sysDataSP; }
			set { _sysDataSP = value; }
		}
		#endif
		#endregion						
			
		#region Methods
		public string Search() {
			// Each parameter name here must match the procedure's own parameter, since the call
			// passes them by name. Numbers go through valNull with the true flag, while dates go
			// through ToDateString first and valNull without it. Keep that split when adding
			// fields.
			return "EXEC " + SysDataSP + 
				" @UserEntryID = " 
				+ Utils.GetSessionValue(Sessions.UserEntryID, DefaultValues.Int) 
				+ ", @SessionID =" + Utils.GetSessionValue(Sessions.SessionID, DefaultValues.Int) 
				+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
				+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
				+ (InsuranceCompany_1 == null ? "" : ", @InsuranceCompany_1 = " + Utils.valNull(InsuranceCompany_1.ToString(), true)) 
				+ (InsuranceCompany_2 == null ? "" : ", @InsuranceCompany_2 = " + Utils.valNull(InsuranceCompany_2.ToString(), true)) 
				+ (VehicleTypeFK_1 == null ? "" : ", @VehicleTypeFK_1 = " + Utils.valNull(VehicleTypeFK_1.ToString(), true)) 
				+ (VehicleTypeFK_2 == null ? "" : ", @VehicleTypeFK_2 = " + Utils.valNull(VehicleTypeFK_2.ToString(), true)) 
				+ (InsuranceTypeFK_1 == null ? "" : ", @InsuranceTypeFK_1 = " + Utils.valNull(InsuranceTypeFK_1.ToString(), true)) 
				+ (InsuranceTypeFK_2 == null ? "" : ", @InsuranceTypeFK_2 = " + Utils.valNull(InsuranceTypeFK_2.ToString(), true)) 
				+ (Premium_1 == null ? "" : ", @Premium_1 = " + Utils.valNull(Premium_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (Premium_2 == null ? "" : ", @Premium_2 = " + Utils.valNull(Premium_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
				+ (DateStarted_1 == null ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1))) 
				+ (DateStarted_2 == null ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2))) 
				+ (DateEnded_1 == null ? "" : ", @DateEnded_1 = " + Utils.valNull(Utils.ToDateString(DateEnded_1))) 
				+ (DateEnded_2 == null ? "" : ", @DateEnded_2 = " + Utils.valNull(Utils.ToDateString(DateEnded_2))) 
			;
		}
		#endregion
	}
}
