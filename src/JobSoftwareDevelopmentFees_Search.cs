using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class JobSoftwareDevelopmentFees_Search
    {
        public JobSoftwareDevelopmentFees_Search()
        {
            SysDataSP = "JobSoftwareDevelopmentFees_Search";
        }

		#region properties
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? EntryID_1 { get; set; }

		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? JobFK_1 { get; set; }

		[Display(Name = "Developer")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? Developer_1 { get; set; }

		[Display(Name = "TeamSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? TeamSize_1 { get; set; }

		[DataType(DataType.Currency)]
		[Display(Name = "BillingRate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? BillingRate_1 { get; set; }

		[Display(Name = "BillingFrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? BillingFrequencyFK_1 { get; set; }

		[DataType(DataType.Currency)]
		[Display(Name = "Amount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CurrencyFK_1 { get; set; }

		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? TransDate_1 { get; set; }

		[Display(Name = "Reference")]
		[MaxLength(50)]
		public string Reference_1 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_1 { get; set; }

		[Display(Name = "CostAllocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? CostAllocation_1 { get; set; }

		[Display(Name = "ItemCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public Int32? ItemCount_1 { get; set; }

		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? EntryID_2 { get; set; }

		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? JobFK_2 { get; set; }

		[Display(Name = "Developer")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "Developer_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? Developer_2 { get; set; }

		[Display(Name = "TeamSize")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TeamSize_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public byte? TeamSize_2 { get; set; }

		[DataType(DataType.Currency)]
		[Display(Name = "BillingRate")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "BillingRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? BillingRate_2 { get; set; }

		[Display(Name = "BillingFrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillingFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? BillingFrequencyFK_2 { get; set; }

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Amount_2 { get; set; }

		[Display(Name = "CurrencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? CurrencyFK_2 { get; set; }

		[Display(Name = "TransDate")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? TransDate_2 { get; set; }

		[Display(Name = "Reference")]
		[MaxLength(50)]
		public string Reference_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_2 { get; set; }

		[Display(Name = "CostAllocation")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CostAllocation_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? CostAllocation_2 { get; set; }

		[Display(Name = "ItemCount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ItemCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public Int32? ItemCount_2 { get; set; }
		#endregion properties

		#if REPEAT // built in JobSoftwareDevelopmentFees.cs
		public string SysDataSP { private get; set; }
        public string Search()
        {
            return "exec " + SysDataSP +
                " @_xSessionUserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + ", @_xSessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
            + (EntryID_1 == null ? "" : ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null ? "" : ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
			+ (JobFK_1 == null ? "" : ", @JobFK_1 = " + Utils.valNull(JobFK_1.ToString(), true))
			+ (JobFK_2 == null ? "" : ", @JobFK_2 = " + Utils.valNull(JobFK_2.ToString(), true))
			+ (Developer_1 == null ? "" : ", @Developer_1 = " + Utils.valNull(Developer_1.ToString(), true))
			+ (Developer_2 == null ? "" : ", @Developer_2 = " + Utils.valNull(Developer_2.ToString(), true))
			+ (TeamSize_1 == null ? "" : ", @TeamSize_1 = " + Utils.valNull(TeamSize_1.ToString(), true))
			+ (TeamSize_2 == null ? "" : ", @TeamSize_2 = " + Utils.valNull(TeamSize_2.ToString(), true))
			+ (BillingRate_1 == null ? "" : ", @BillingRate_1 = " + Utils.valNull(BillingRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (BillingRate_2 == null ? "" : ", @BillingRate_2 = " + Utils.valNull(BillingRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (BillingFrequencyFK_1 == null ? "" : ", @BillingFrequencyFK_1 = " + Utils.valNull(BillingFrequencyFK_1.ToString(), true))
			+ (BillingFrequencyFK_2 == null ? "" : ", @BillingFrequencyFK_2 = " + Utils.valNull(BillingFrequencyFK_2.ToString(), true))
			+ (Amount_1 == null ? "" : ", @Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (Amount_2 == null ? "" : ", @Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true))
			+ (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true))
			+ (TransDate_1 == null ? "" : ", @TransDate_1 = " + Utils.valNull(Utils.ToDateString(TransDate_1)))
			+ (TransDate_2 == null ? "" : ", @TransDate_2 = " + Utils.valNull(Utils.ToDateString(TransDate_2)))
			+ (Reference_1 == null ? "" : ", @Reference_1 = " + Utils.valNull(Reference_1, false))
			+ (Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(Notes_1, false))
			+ (CostAllocation_1 == null ? "" : ", @CostAllocation_1 = " + Utils.valNull(CostAllocation_1.ToString(), true))
			+ (CostAllocation_2 == null ? "" : ", @CostAllocation_2 = " + Utils.valNull(CostAllocation_2.ToString(), true))
			+ (ItemCount_1 == null ? "" : ", @ItemCount_1 = " + Utils.valNull(ItemCount_1.ToString(), true))
			+ (ItemCount_2 == null ? "" : ", @ItemCount_2 = " + Utils.valNull(ItemCount_2.ToString(), true))
			;
        }
		#endif
    }
}
