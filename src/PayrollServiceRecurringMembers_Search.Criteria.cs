using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class PayrollServiceRecurringMembers_Search
	{
		public PayrollServiceRecurringMembers_Search()
		{
		}
		
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "PayrollServiceRecurringFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayrollServiceRecurringFK_1 { get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeFK_1 { get; set; }

		[Display(Name = "PayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayItemFK_1 { get; set; }

		[Display(Name = "IsDeduction")]
		public bool? IsDeduction_1 { get; set; }

		[Display(Name = "ItemAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ItemAmount_1 { get; set; }

		[Display(Name = "ItemRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ItemRate_1 { get; set; }

		[Display(Name = "PayrollStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? PayrollStartDate_1 { get; set; }

		[Display(Name = "PayrollEndDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? PayrollEndDate_1 { get; set; }

		[Display(Name = "IsDaily")]
		public bool? IsDaily_1 { get; set; }

		[Display(Name = "IsWeekly")]
		public bool? IsWeekly_1 { get; set; }

		[Display(Name = "IsMonthly")]
		public bool? IsMonthly_1 { get; set; }

		[Display(Name = "IsQuarterly")]
		public bool? IsQuarterly_1 { get; set; }

		[Display(Name = "IsAnnual")]
		public bool? IsAnnual_1 { get; set; }

		[Display(Name = "LastPaidDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		public DateTime? LastPaidDate_1 { get; set; }

		[Display(Name = "DeductionBeneficiaryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DeductionBeneficiaryFK_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }

		[Display(Name = "DeductionBeneficiaryAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DeductionBeneficiaryAccountFK_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }

		[Display(Name = "PayrollServiceRecurringFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayrollServiceRecurringFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PayrollServiceRecurringFK_2 { get; set; }

		[Display(Name = "EmployeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EmployeeFK_2 { get; set; }

		[Display(Name = "PayItemFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayItemFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PayItemFK_2 { get; set; }

		[Display(Name = "IsDeduction")]
		public bool? IsDeduction_2 { get; set; }

		[Display(Name = "ItemAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ItemAmount_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ItemAmount_2 { get; set; }

		[Display(Name = "ItemRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ItemRate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ItemRate_2 { get; set; }

		[Display(Name = "PayrollStartDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "PayrollStartDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? PayrollStartDate_2 { get; set; }

		[Display(Name = "PayrollEndDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "PayrollEndDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? PayrollEndDate_2 { get; set; }

		[Display(Name = "IsDaily")]
		public bool? IsDaily_2 { get; set; }

		[Display(Name = "IsWeekly")]
		public bool? IsWeekly_2 { get; set; }

		[Display(Name = "IsMonthly")]
		public bool? IsMonthly_2 { get; set; }

		[Display(Name = "IsQuarterly")]
		public bool? IsQuarterly_2 { get; set; }

		[Display(Name = "IsAnnual")]
		public bool? IsAnnual_2 { get; set; }

		[Display(Name = "LastPaidDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "LastPaidDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? LastPaidDate_2 { get; set; }

		[Display(Name = "DeductionBeneficiaryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DeductionBeneficiaryFK_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		[Display(Name = "DeductionBeneficiaryAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DeductionBeneficiaryAccountFK_2 { get; set; }

		
		public string Search()
		{
			return "Exec " + SysDataSP + ".PayrollServiceRecurringMembers_Select "
				+ Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", "
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
				+ (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
+ (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
+ (PayrollServiceRecurringFK_1.HasValue ? ", @PayrollServiceRecurringFK_1=" + Utils.valNull(PayrollServiceRecurringFK_1.ToString(), true) : "")
+ (PayrollServiceRecurringFK_2.HasValue ? ", @PayrollServiceRecurringFK_2=" + Utils.valNull(PayrollServiceRecurringFK_2.ToString(), true) : "")
+ (EmployeeFK_1.HasValue ? ", @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true) : "")
+ (EmployeeFK_2.HasValue ? ", @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true) : "")
+ (PayItemFK_1.HasValue ? ", @PayItemFK_1=" + Utils.valNull(PayItemFK_1.ToString(), true) : "")
+ (PayItemFK_2.HasValue ? ", @PayItemFK_2=" + Utils.valNull(PayItemFK_2.ToString(), true) : "")
+ (IsDeduction_1.HasValue ? ", @IsDeduction_1=" + Utils.valNull(IsDeduction_1.ToString(), true) : "")
+ (ItemAmount_1.HasValue ? ", @ItemAmount_1=" + Utils.valNull(ItemAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (ItemAmount_2.HasValue ? ", @ItemAmount_2=" + Utils.valNull(ItemAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (ItemRate_1.HasValue ? ", @ItemRate_1=" + Utils.valNull(ItemRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (ItemRate_2.HasValue ? ", @ItemRate_2=" + Utils.valNull(ItemRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
+ (PayrollStartDate_1.HasValue ? ", @PayrollStartDate_1=" + Utils.valNull(Utils.ToDateString(PayrollStartDate_1)) : "")
+ (PayrollStartDate_2.HasValue ? ", @PayrollStartDate_2=" + Utils.valNull(Utils.ToDateString(PayrollStartDate_2)) : "")
+ (PayrollEndDate_1.HasValue ? ", @PayrollEndDate_1=" + Utils.valNull(Utils.ToDateString(PayrollEndDate_1)) : "")
+ (PayrollEndDate_2.HasValue ? ", @PayrollEndDate_2=" + Utils.valNull(Utils.ToDateString(PayrollEndDate_2)) : "")
+ (IsDaily_1.HasValue ? ", @IsDaily_1=" + Utils.valNull(IsDaily_1.ToString(), true) : "")
+ (IsWeekly_1.HasValue ? ", @IsWeekly_1=" + Utils.valNull(IsWeekly_1.ToString(), true) : "")
+ (IsMonthly_1.HasValue ? ", @IsMonthly_1=" + Utils.valNull(IsMonthly_1.ToString(), true) : "")
+ (IsQuarterly_1.HasValue ? ", @IsQuarterly_1=" + Utils.valNull(IsQuarterly_1.ToString(), true) : "")
+ (IsAnnual_1.HasValue ? ", @IsAnnual_1=" + Utils.valNull(IsAnnual_1.ToString(), true) : "")
+ (LastPaidDate_1.HasValue ? ", @LastPaidDate_1=" + Utils.valNull(Utils.ToDateString(LastPaidDate_1)) : "")
+ (LastPaidDate_2.HasValue ? ", @LastPaidDate_2=" + Utils.valNull(Utils.ToDateString(LastPaidDate_2)) : "")
+ (DeductionBeneficiaryFK_1.HasValue ? ", @DeductionBeneficiaryFK_1=" + Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true) : "")
+ (DeductionBeneficiaryFK_2.HasValue ? ", @DeductionBeneficiaryFK_2=" + Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true) : "")
+ (Notes_1 != null ? ", @Notes_1=" + Utils.valNull(Notes_1, false) : "")
+ (DeductionBeneficiaryAccountFK_1.HasValue ? ", @DeductionBeneficiaryAccountFK_1=" + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true) : "")
+ (DeductionBeneficiaryAccountFK_2.HasValue ? ", @DeductionBeneficiaryAccountFK_2=" + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true) : "")
;
		}

		string _SysDataSP = "Sys";
		#if REPEAT // built in PayrollServiceRecurringMembers_Search.cs
		public string SysDataSP { private get { return this._SysDataSP; } set { this._SysDataSP = value; } }
		#endif
	}
}
