using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System;

namespace ErpWeb.Services.Models
{
	public partial class JobProfessionalFees_Search
	{

				public JobProfessionalFees_Search()
				{
				}

		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Int32? EntryID_1 { get; set; }

		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? JobFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ServiceProvider")]
		public Int32? ServiceProvider_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ServiceTypeFK")]
		public Int32? ServiceTypeFK_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "TeamSize")]
		public Byte? TeamSize_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "TurnOver")]
		[DataType(DataType.Currency)]
		public System.Decimal? TurnOver_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "BillingRate")]
		[DataType(DataType.Currency)]
		public System.Decimal? BillingRate_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BillingFrequencyFK")]
		public Int32? BillingFrequencyFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		public System.Decimal? Amount_1 { get; set; }

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public Int32? CurrencyFK_1 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		public System.DateTime? TransDate_1 { get; set; }

		[Display(Name = "Reference")]
		[MaxLength(50)]
		public String Reference_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(800)]
		public String Notes_1 { get; set; }

		[Display(Name = "CostAllocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CostAllocation_1 { get; set; }

		[Display(Name = "ItemCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? ItemCount_1 { get; set; }

		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public Int32? EntryID_2 { get; set; }

		[Display(Name = "JobFK")]
		[GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? JobFK_2 { get; set; }

		[Display(Name = "ServiceProvider")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ServiceProvider_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? ServiceProvider_2 { get; set; }

		[Display(Name = "ServiceTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ServiceTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public Int32? ServiceTypeFK_2 { get; set; }

		[Display(Name = "TeamSize")]
		[GenericCompare(CompareToPropertyName = "TeamSize_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Byte? TeamSize_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "TurnOver")]
		[GenericCompare(CompareToPropertyName = "TurnOver_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		public System.Decimal? TurnOver_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "BillingRate")]
		[GenericCompare(CompareToPropertyName = "BillingRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		public System.Decimal? BillingRate_2 { get; set; }

		[Display(Name = "BillingFrequencyFK")]
		[GenericCompare(CompareToPropertyName = "BillingFrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? BillingFrequencyFK_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Amount")]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		public System.Decimal? Amount_2 { get; set; }

		[Display(Name = "CurrencyFK")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CurrencyFK_2 { get; set; }

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Date)]
		public System.DateTime? TransDate_2 { get; set; }

		[Display(Name = "Reference")]
		[MaxLength(50)]
		public String Reference_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(800)]
		public String Notes_2 { get; set; }

		[Display(Name = "CostAllocation")]
		[GenericCompare(CompareToPropertyName = "CostAllocation_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CostAllocation_2 { get; set; }

		[Display(Name = "ItemCount")]
		[GenericCompare(CompareToPropertyName = "ItemCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? ItemCount_2 { get; set; }

		#if REPEAT // built in JobProfessionalFees.cs
		public string SysDataSP { private get; set; } = "pjobProfForSearch";
		#endif

		
		public string Search()
		{
			return "exec " + this.SysDataSP +
			" @UserEntryId = " + Utils.GetSessionValue(Sessions.UserEntryID, "true") +
			" , @SessionID = " + Utils.GetSessionValue(Sessions.SessionID, "true") +
            ((!EntryID_1.HasValue) ? "" : " , @EntryID_1 =" + Utils.valNull(EntryID_1.ToString(), true)) +
((!EntryID_2.HasValue) ? "" : " , @EntryID_2 =" + Utils.valNull(EntryID_2.ToString(), true)) +
((!JobFK_1.HasValue) ? "" : " , @JobFK_1 =" + Utils.valNull(JobFK_1.ToString(), true)) +
((!JobFK_2.HasValue) ? "" : " , @JobFK_2 =" + Utils.valNull(JobFK_2.ToString(), true)) +
((!ServiceProvider_1.HasValue) ? "" : " , @ServiceProvider_1 =" + Utils.valNull(ServiceProvider_1.ToString(), true)) +
((!ServiceProvider_2.HasValue) ? "" : " , @ServiceProvider_2 =" + Utils.valNull(ServiceProvider_2.ToString(), true)) +
((!ServiceTypeFK_1.HasValue) ? "" : " , @ServiceTypeFK_1 =" + Utils.valNull(ServiceTypeFK_1.ToString(), true)) +
((!ServiceTypeFK_2.HasValue) ? "" : " , @ServiceTypeFK_2 =" + Utils.valNull(ServiceTypeFK_2.ToString(), true)) +
((!TeamSize_1.HasValue) ? "" : " , @TeamSize_1 =" + Utils.valNull(TeamSize_1.ToString(), true)) +
((!TeamSize_2.HasValue) ? "" : " , @TeamSize_2 =" + Utils.valNull(TeamSize_2.ToString(), true)) +
((!TurnOver_1.HasValue) ? "" : " , @TurnOver_1 =" + Utils.valNull(TurnOver_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
((!TurnOver_2.HasValue) ? "" : " , @TurnOver_2 =" + Utils.valNull(TurnOver_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
((!BillingRate_1.HasValue) ? "" : " , @BillingRate_1 =" + Utils.valNull(BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
((!BillingRate_2.HasValue) ? "" : " , @BillingRate_2 =" + Utils.valNull(BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
((!BillingFrequencyFK_1.HasValue) ? "" : " , @BillingFrequencyFK_1 =" + Utils.valNull(BillingFrequencyFK_1.ToString(), true)) +
((!BillingFrequencyFK_2.HasValue) ? "" : " , @BillingFrequencyFK_2 =" + Utils.valNull(BillingFrequencyFK_2.ToString(), true)) +
((!Amount_1.HasValue) ? "" : " , @Amount_1 =" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
((!Amount_2.HasValue) ? "" : " , @Amount_2 =" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
((!CurrencyFK_1.HasValue) ? "" : " , @CurrencyFK_1 =" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
((!CurrencyFK_2.HasValue) ? "" : " , @CurrencyFK_2 =" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
((!TransDate_1.HasValue) ? "" : " , @TransDate_1 =" + Utils.valNull(Utils.ToDateString(TransDate_1))) +
((!TransDate_2.HasValue) ? "" : " , @TransDate_2 =" + Utils.valNull(Utils.ToDateString(TransDate_2))) +
((Reference_1 == null) ? "" : " , @Reference_1 =" + Utils.valNull(Reference_1, false)) +
((Notes_1 == null) ? "" : " , @Notes_1 =" + Utils.valNull(Notes_1, false)) +
((!CostAllocation_1.HasValue) ? "" : " , @CostAllocation_1 =" + Utils.valNull(CostAllocation_1.ToString(), true)) +
((!CostAllocation_2.HasValue) ? "" : " , @CostAllocation_2 =" + Utils.valNull(CostAllocation_2.ToString(), true)) +
((!ItemCount_1.HasValue) ? "" : " , @ItemCount_1 =" + Utils.valNull(ItemCount_1.ToString(), true)) +
((!ItemCount_2.HasValue) ? "" : " , @ItemCount_2 =" + Utils.valNull(ItemCount_2.ToString(), true)) +
"";
		}
			}
}
