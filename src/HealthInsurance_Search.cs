/*
 * Holds optional lower (_1) and upper (_2) bounds for filtering health insurance entries,
 * validated by data annotations when MVC binds a search form, and Search turns whichever bounds
 * are set into one text command that executes a stored procedure. Model binding skips SysDataSP
 * because of the Bind attribute, so form values never set it and it keeps its initializer unless
 * code assigns it. The expected order is to bind and validate the instance first, then call
 * Search.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class HealthInsurance_Search
	{
		/// <summary>
		/// Empty parameterless constructor; MVC model binding creates the instance through it
		/// before setting properties.
		/// </summary>
		public HealthInsurance_Search()
		{

		}

		/// <summary>
		/// On an int?, the pattern is checked against the value's string form, so a negative number
		/// such as -5 fails because "-" is not a digit.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BeneficiaryFK")]
		public int? BeneficiaryFK_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PayingCustomerFK")]
		public int? PayingCustomerFK_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InsuranceCompany")]
		public int? InsuranceCompany_1 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "HealthInsuranceTypeFK")]
		public int? HealthInsuranceTypeFK_1 { get; set; }
		/// <summary>
		/// Dates are shown and edited as day, abbreviated month name and four-digit year, and
		/// DataType.Date marks the value as a date only.
		/// </summary>
		[Display(Name = "CoverageStartDate")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		public DateTime? CoverageStartDate_1 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "CoverageExpiryDate")]
		public DateTime? CoverageExpiryDate_1 { get; set; }
		/// <summary>
		/// Free-text reference limited to 50 characters; unlike the numeric and date fields it has
		/// no pattern check.
		/// </summary>
		[Display(Name = "InsuranceRef")]
		[MaxLength(50)]
		public string InsuranceRef_1 { get; set; }
		[Display(Name = "BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillDetailsFK_1 { get; set; }
		/// <summary>
		/// Each _2 property is the upper bound of a range whose lower bound is the matching _1
		/// property, and GenericCompare is configured with GreaterThanOrEqual against that _1 name.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BeneficiaryFK")]
		[GenericCompare(CompareToPropertyName = "BeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BeneficiaryFK_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PayingCustomerFK")]
		[GenericCompare(CompareToPropertyName = "PayingCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PayingCustomerFK_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "InsuranceCompany")]
		[GenericCompare(CompareToPropertyName = "InsuranceCompany_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? InsuranceCompany_2 { get; set; }
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "HealthInsuranceTypeFK")]
		[GenericCompare(CompareToPropertyName = "HealthInsuranceTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? HealthInsuranceTypeFK_2 { get; set; }
		/// <summary>
		/// Upper date bound, with the same display format and the same GenericCompare set-up
		/// against CoverageStartDate_1 as the numeric ranges.
		/// </summary>
		[Display(Name = "CoverageStartDate")]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "CoverageStartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CoverageStartDate_2 { get; set; }
		[DataType(DataType.Date)]
		[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[Display(Name = "CoverageExpiryDate")]
		[GenericCompare(CompareToPropertyName = "CoverageExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? CoverageExpiryDate_2 { get; set; }
		[MaxLength(50)]
		[Display(Name = "InsuranceRef")]
		public string InsuranceRef_2 { get; set; }
		[Display(Name = "BillDetailsFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillDetailsFK_2 { get; set; }

		/// <summary>
		/// The getter is private, so outside code can set the procedure name but only Search reads
		/// it.
		/// </summary>
		public string SysDataSP { private get; set; } = "sysDataSP";
		/// <summary>
		/// Builds the command text on each call from the current property values and session
		/// values; it does not run the command itself.
		/// </summary>
		public string Search()
		{
			// The fixed part is EXEC, the procedure name, the quoted search name, the user entry
			// ID and the session ID, with "0" passed as the fallback to both GetSessionValue
			// calls. Each set bound then adds a quoted property name followed by its value as
			// returned by Utils.valNull, and unset bounds add nothing. For example, if only
			// EntryID_1 = 3 is set, the text ends with ", 'EntryID_1'," and then whatever valNull
			// returns for "3". Dates first go through Utils.ToDateString, and InsuranceRef_1 is
			// tested for null rather than HasValue because it is a string.
			return " "
				+ "EXEC " + SysDataSP + " 'HealthInsurance_Search'"
				+ ", " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
				+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (!EntryID_1.HasValue ? "" : ", 'EntryID_1'," + Utils.valNull(EntryID_1.ToString(), true))
+ (!EntryID_2.HasValue ? "" : ", 'EntryID_2'," + Utils.valNull(EntryID_2.ToString(), true))
+ (!BeneficiaryFK_1.HasValue ? "" : ", 'BeneficiaryFK_1'," + Utils.valNull(BeneficiaryFK_1.ToString(), true))
+ (!BeneficiaryFK_2.HasValue ? "" : ", 'BeneficiaryFK_2'," + Utils.valNull(BeneficiaryFK_2.ToString(), true))
+ (!PayingCustomerFK_1.HasValue ? "" : ", 'PayingCustomerFK_1'," + Utils.valNull(PayingCustomerFK_1.ToString(), true))
+ (!PayingCustomerFK_2.HasValue ? "" : ", 'PayingCustomerFK_2'," + Utils.valNull(PayingCustomerFK_2.ToString(), true))
+ (!InsuranceCompany_1.HasValue ? "" : ", 'InsuranceCompany_1'," + Utils.valNull(InsuranceCompany_1.ToString(), true))
+ (!InsuranceCompany_2.HasValue ? "" : ", 'InsuranceCompany_2'," + Utils.valNull(InsuranceCompany_2.ToString(), true))
+ (!HealthInsuranceTypeFK_1.HasValue ? "" : ", 'HealthInsuranceTypeFK_1'," + Utils.valNull(HealthInsuranceTypeFK_1.ToString(), true))
+ (!HealthInsuranceTypeFK_2.HasValue ? "" : ", 'HealthInsuranceTypeFK_2'," + Utils.valNull(HealthInsuranceTypeFK_2.ToString(), true))
+ (!CoverageStartDate_1.HasValue ? "" : ", 'CoverageStartDate_1'," + Utils.valNull(Utils.ToDateString(CoverageStartDate_1)))
+ (!CoverageStartDate_2.HasValue ? "" : ", 'CoverageStartDate_2'," + Utils.valNull(Utils.ToDateString(CoverageStartDate_2)))
+ (!CoverageExpiryDate_1.HasValue ? "" : ", 'CoverageExpiryDate_1'," + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_1)))
+ (!CoverageExpiryDate_2.HasValue ? "" : ", 'CoverageExpiryDate_2'," + Utils.valNull(Utils.ToDateString(CoverageExpiryDate_2)))
+ (InsuranceRef_1 == null ? "" : ", 'InsuranceRef_1'," + Utils.valNull(InsuranceRef_1))
+ (!BillDetailsFK_1.HasValue ? "" : ", 'BillDetailsFK_1'," + Utils.valNull(BillDetailsFK_1.ToString(), true))
+ (!BillDetailsFK_2.HasValue ? "" : ", 'BillDetailsFK_2'," + Utils.valNull(BillDetailsFK_2.ToString(), true))
			;
		}
	}
}
