using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	public partial class BillItem_Search
	{

		private int? _EntryID_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }
		#endif

		private string _BillItemName_1;

		#if REPEAT // built in BillItem_Search.cs
		[MaxLength(150)]
		[Display(Name = "BillItemName")]
		public string BillItemName_1 { get => _BillItemName_1; set => _BillItemName_1 = value; }
		#endif

		private decimal? _EarlyPaymentDiscountRate_1;

		#if REPEAT // built in BillItem_Search.cs
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "EarlyPaymentDiscountRate")]
		public decimal? EarlyPaymentDiscountRate_1 { get => _EarlyPaymentDiscountRate_1; set => _EarlyPaymentDiscountRate_1 = value; }
		#endif

		private decimal? _LatePaymentInterestRate_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "LatePaymentInterestRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? LatePaymentInterestRate_1 { get => _LatePaymentInterestRate_1; set => _LatePaymentInterestRate_1 = value; }
		#endif

		private int? _EarlyPaymentDaysForDiscount_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "EarlyPaymentDaysForDiscount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EarlyPaymentDaysForDiscount_1 { get => _EarlyPaymentDaysForDiscount_1; set => _EarlyPaymentDaysForDiscount_1 = value; }
		#endif

		private int? _LatePaymentDaysForInterest_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "LatePaymentDaysForInterest")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? LatePaymentDaysForInterest_1 { get => _LatePaymentDaysForInterest_1; set => _LatePaymentDaysForInterest_1 = value; }
		#endif

		private int? _DueDays_1;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DueDays")]
		public int? DueDays_1 { get => _DueDays_1; set => _DueDays_1 = value; }
		#endif

		private bool? _IsRecurring_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "IsRecurring")]
		public bool? IsRecurring_1 { get => _IsRecurring_1; set => _IsRecurring_1 = value; }
		#endif

		private int? _RevenueFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "RevenueFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RevenueFK_1 { get => _RevenueFK_1; set => _RevenueFK_1 = value; }
		#endif

		private int? _PostingChartFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1 { get => _PostingChartFK_1; set => _PostingChartFK_1 = value; }
		#endif

		private int? _PostingChartDiscountFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "PostingChartDiscountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartDiscountFK_1 { get => _PostingChartDiscountFK_1; set => _PostingChartDiscountFK_1 = value; }
		#endif

		private int? _PostingChartPenaltyFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "PostingChartPenaltyFK")]
		public int? PostingChartPenaltyFK_1 { get => _PostingChartPenaltyFK_1; set => _PostingChartPenaltyFK_1 = value; }
		#endif

		private int? _DepartmentFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "DepartmentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DepartmentFK_1 { get => _DepartmentFK_1; set => _DepartmentFK_1 = value; }
		#endif

		private bool? _IsDeduction_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "IsDeduction")]
		public bool? IsDeduction_1 { get => _IsDeduction_1; set => _IsDeduction_1 = value; }
		#endif

		private int? _BelongsTo_1;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BelongsTo")]
		public int? BelongsTo_1 { get => _BelongsTo_1; set => _BelongsTo_1 = value; }
		#endif

		private int? _ParentFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParentFK")]
		public int? ParentFK_1 { get => _ParentFK_1; set => _ParentFK_1 = value; }
		#endif

		private decimal? _ParentDiscountRate_1;

		#if REPEAT // built in BillItem_Search.cs
		[DataType(DataType.Currency)]
		[Display(Name = "ParentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		public decimal? ParentDiscountRate_1 { get => _ParentDiscountRate_1; set => _ParentDiscountRate_1 = value; }
		#endif

		private decimal? _MinDiscountAmount_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "MinDiscountAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? MinDiscountAmount_1 { get => _MinDiscountAmount_1; set => _MinDiscountAmount_1 = value; }
		#endif

		private int? _MinDiscountQuantity_1;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MinDiscountQuantity")]
		public int? MinDiscountQuantity_1 { get => _MinDiscountQuantity_1; set => _MinDiscountQuantity_1 = value; }
		#endif

		private string _SysController_1;

		#if REPEAT // built in BillItem_Search.cs
		[MaxLength(150)]
		[Display(Name = "SysController")]
		public string SysController_1 { get => _SysController_1; set => _SysController_1 = value; }
		#endif

		private int? _FrequencyFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "FrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? FrequencyFK_1 { get => _FrequencyFK_1; set => _FrequencyFK_1 = value; }
		#endif

		private decimal? _FixedAmount_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "FixedAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? FixedAmount_1 { get => _FixedAmount_1; set => _FixedAmount_1 = value; }
		#endif

		private int? _RateTable_1;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "RateTable")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RateTable_1 { get => _RateTable_1; set => _RateTable_1 = value; }
		#endif

		private int? _CurrencyFK_1;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_1 { get => _CurrencyFK_1; set => _CurrencyFK_1 = value; }
		#endif

		private int? _EntryID_2;

		#if REPEAT // built in BillItem_Search.cs
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
		#endif

		private string _BillItemName_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "BillItemName")]
		[MaxLength(150)]
		public string BillItemName_2 { get => _BillItemName_2; set => _BillItemName_2 = value; }
		#endif

		private decimal? _EarlyPaymentDiscountRate_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "EarlyPaymentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "EarlyPaymentDiscountRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? EarlyPaymentDiscountRate_2 { get => _EarlyPaymentDiscountRate_2; set => _EarlyPaymentDiscountRate_2 = value; }
		#endif

		private decimal? _LatePaymentInterestRate_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "LatePaymentInterestRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "LatePaymentInterestRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[DataType(DataType.Currency)]
		public decimal? LatePaymentInterestRate_2 { get => _LatePaymentInterestRate_2; set => _LatePaymentInterestRate_2 = value; }
		#endif

		private int? _EarlyPaymentDaysForDiscount_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "EarlyPaymentDaysForDiscount")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EarlyPaymentDaysForDiscount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EarlyPaymentDaysForDiscount_2 { get => _EarlyPaymentDaysForDiscount_2; set => _EarlyPaymentDaysForDiscount_2 = value; }
		#endif

		private int? _LatePaymentDaysForInterest_2;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "LatePaymentDaysForInterest")]
		[GenericCompare(CompareToPropertyName = "LatePaymentDaysForInterest_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? LatePaymentDaysForInterest_2 { get => _LatePaymentDaysForInterest_2; set => _LatePaymentDaysForInterest_2 = value; }
		#endif

		private int? _DueDays_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "DueDays")]
		[GenericCompare(CompareToPropertyName = "DueDays_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DueDays_2 { get => _DueDays_2; set => _DueDays_2 = value; }
		#endif

		private bool? _IsRecurring_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "IsRecurring")]
		public bool? IsRecurring_2 { get => _IsRecurring_2; set => _IsRecurring_2 = value; }
		#endif

		private int? _RevenueFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "RevenueFK")]
		public int? RevenueFK_2 { get => _RevenueFK_2; set => _RevenueFK_2 = value; }
		#endif

		private int? _PostingChartFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_2 { get => _PostingChartFK_2; set => _PostingChartFK_2 = value; }
		#endif

		private int? _PostingChartDiscountFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartDiscountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "PostingChartDiscountFK")]
		public int? PostingChartDiscountFK_2 { get => _PostingChartDiscountFK_2; set => _PostingChartDiscountFK_2 = value; }
		#endif

		private int? _PostingChartPenaltyFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "PostingChartPenaltyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartPenaltyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartPenaltyFK_2 { get => _PostingChartPenaltyFK_2; set => _PostingChartPenaltyFK_2 = value; }
		#endif

		private int? _DepartmentFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "DepartmentFK")]
		[GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? DepartmentFK_2 { get => _DepartmentFK_2; set => _DepartmentFK_2 = value; }
		#endif

		private bool? _IsDeduction_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "IsDeduction")]
		public bool? IsDeduction_2 { get => _IsDeduction_2; set => _IsDeduction_2 = value; }
		#endif

		private int? _BelongsTo_2;

		#if REPEAT // built in BillItem_Search.cs
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BelongsTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "BelongsTo")]
		public int? BelongsTo_2 { get => _BelongsTo_2; set => _BelongsTo_2 = value; }
		#endif

		private int? _ParentFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "ParentFK")]
		public int? ParentFK_2 { get => _ParentFK_2; set => _ParentFK_2 = value; }
		#endif

		private decimal? _ParentDiscountRate_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "ParentDiscountRate")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ParentDiscountRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? ParentDiscountRate_2 { get => _ParentDiscountRate_2; set => _ParentDiscountRate_2 = value; }
		#endif

		private decimal? _MinDiscountAmount_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "MinDiscountAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "MinDiscountAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? MinDiscountAmount_2 { get => _MinDiscountAmount_2; set => _MinDiscountAmount_2 = value; }
		#endif

		private int? _MinDiscountQuantity_2;

		#if REPEAT // built in BillItem_Search.cs
		[GenericCompare(CompareToPropertyName = "MinDiscountQuantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MinDiscountQuantity")]
		public int? MinDiscountQuantity_2 { get => _MinDiscountQuantity_2; set => _MinDiscountQuantity_2 = value; }
		#endif

		private string _SysController_2;

		#if REPEAT // built in BillItem_Search.cs
		[MaxLength(150)]
		[Display(Name = "SysController")]
		public string SysController_2 { get => _SysController_2; set => _SysController_2 = value; }
		#endif

		private int? _FrequencyFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "FrequencyFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "FrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? FrequencyFK_2 { get => _FrequencyFK_2; set => _FrequencyFK_2 = value; }
		#endif

		private decimal? _FixedAmount_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "FixedAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "FixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? FixedAmount_2 { get => _FixedAmount_2; set => _FixedAmount_2 = value; }
		#endif

		private int? _RateTable_2;

		#if REPEAT // built in BillItem_Search.cs
		[Display(Name = "RateTable")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "RateTable_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? RateTable_2 { get => _RateTable_2; set => _RateTable_2 = value; }
		#endif

		private int? _CurrencyFK_2;

		#if REPEAT // built in BillItem_Search.cs
		[GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2 { get => _CurrencyFK_2; set => _CurrencyFK_2 = value; }
		#endif

		string _SysDataSP = "spSelect_BillItem";
		#if REPEAT // built in BillItem_Search.cs
		public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
		#endif

		public string Search()
		{
			string selectString = "exec " + SysDataSP
				+ " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))

				+ (EntryID_1 != null ? " and BillItem.EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2 != null ? " and BillItem.EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (BillItemName_1 != null ? " and BillItem.BillItemName >= " + Utils.valNull(BillItemName_1, false) : "")
				+ (EarlyPaymentDiscountRate_1 != null ? " and BillItem.EarlyPaymentDiscountRate >= " + Utils.valNull(EarlyPaymentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (EarlyPaymentDiscountRate_2 != null ? " and BillItem.EarlyPaymentDiscountRate <= " + Utils.valNull(EarlyPaymentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (LatePaymentInterestRate_1 != null ? " and BillItem.LatePaymentInterestRate >= " + Utils.valNull(LatePaymentInterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (LatePaymentInterestRate_2 != null ? " and BillItem.LatePaymentInterestRate <= " + Utils.valNull(LatePaymentInterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (EarlyPaymentDaysForDiscount_1 != null ? " and BillItem.EarlyPaymentDaysForDiscount >= " + Utils.valNull(EarlyPaymentDaysForDiscount_1.ToString(), true) : "")
				+ (EarlyPaymentDaysForDiscount_2 != null ? " and BillItem.EarlyPaymentDaysForDiscount <= " + Utils.valNull(EarlyPaymentDaysForDiscount_2.ToString(), true) : "")
				+ (LatePaymentDaysForInterest_1 != null ? " and BillItem.LatePaymentDaysForInterest >= " + Utils.valNull(LatePaymentDaysForInterest_1.ToString(), true) : "")
				+ (LatePaymentDaysForInterest_2 != null ? " and BillItem.LatePaymentDaysForInterest <= " + Utils.valNull(LatePaymentDaysForInterest_2.ToString(), true) : "")
				+ (DueDays_1 != null ? " and BillItem.DueDays >= " + Utils.valNull(DueDays_1.ToString(), true) : "")
				+ (DueDays_2 != null ? " and BillItem.DueDays <= " + Utils.valNull(DueDays_2.ToString(), true) : "")
				+ (IsRecurring_1 != null ? " and BillItem.IsRecurring >= " + Utils.valNull(IsRecurring_1.ToString(), true) : "")
				+ (RevenueFK_1 != null ? " and BillItem.RevenueFK >= " + Utils.valNull(RevenueFK_1.ToString(), true) : "")
				+ (RevenueFK_2 != null ? " and BillItem.RevenueFK <= " + Utils.valNull(RevenueFK_2.ToString(), true) : "")
				+ (PostingChartFK_1 != null ? " and BillItem.PostingChartFK >= " + Utils.valNull(PostingChartFK_1.ToString(), true) : "")
				+ (PostingChartFK_2 != null ? " and BillItem.PostingChartFK <= " + Utils.valNull(PostingChartFK_2.ToString(), true) : "")
				+ (PostingChartDiscountFK_1 != null ? " and BillItem.PostingChartDiscountFK >= " + Utils.valNull(PostingChartDiscountFK_1.ToString(), true) : "")
				+ (PostingChartDiscountFK_2 != null ? " and BillItem.PostingChartDiscountFK <= " + Utils.valNull(PostingChartDiscountFK_2.ToString(), true) : "")
				+ (PostingChartPenaltyFK_1 != null ? " and BillItem.PostingChartPenaltyFK >= " + Utils.valNull(PostingChartPenaltyFK_1.ToString(), true) : "")
				+ (PostingChartPenaltyFK_2 != null ? " and BillItem.PostingChartPenaltyFK <= " + Utils.valNull(PostingChartPenaltyFK_2.ToString(), true) : "")
				+ (DepartmentFK_1 != null ? " and BillItem.DepartmentFK >= " + Utils.valNull(DepartmentFK_1.ToString(), true) : "")
				+ (DepartmentFK_2 != null ? " and BillItem.DepartmentFK <= " + Utils.valNull(DepartmentFK_2.ToString(), true) : "")
				+ (IsDeduction_1 != null ? " and BillItem.IsDeduction >= " + Utils.valNull(IsDeduction_1.ToString(), true) : "")
				+ (BelongsTo_1 != null ? " and BillItem.BelongsTo >= " + Utils.valNull(BelongsTo_1.ToString(), true) : "")
				+ (BelongsTo_2 != null ? " and BillItem.BelongsTo <= " + Utils.valNull(BelongsTo_2.ToString(), true) : "")
				+ (ParentFK_1 != null ? " and BillItem.ParentFK >= " + Utils.valNull(ParentFK_1.ToString(), true) : "")
				+ (ParentFK_2 != null ? " and BillItem.ParentFK <= " + Utils.valNull(ParentFK_2.ToString(), true) : "")
				+ (ParentDiscountRate_1 != null ? " and BillItem.ParentDiscountRate >= " + Utils.valNull(ParentDiscountRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (ParentDiscountRate_2 != null ? " and BillItem.ParentDiscountRate <= " + Utils.valNull(ParentDiscountRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (MinDiscountAmount_1 != null ? " and BillItem.MinDiscountAmount >= " + Utils.valNull(MinDiscountAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (MinDiscountAmount_2 != null ? " and BillItem.MinDiscountAmount <= " + Utils.valNull(MinDiscountAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (MinDiscountQuantity_1 != null ? " and BillItem.MinDiscountQuantity >= " + Utils.valNull(MinDiscountQuantity_1.ToString(), true) : "")
				+ (MinDiscountQuantity_2 != null ? " and BillItem.MinDiscountQuantity <= " + Utils.valNull(MinDiscountQuantity_2.ToString(), true) : "")
				+ (SysController_1 != null ? " and BillItem.SysController >= " + Utils.valNull(SysController_1, false) : "")
				+ (FrequencyFK_1 != null ? " and BillItem.FrequencyFK >= " + Utils.valNull(FrequencyFK_1.ToString(), true) : "")
				+ (FrequencyFK_2 != null ? " and BillItem.FrequencyFK <= " + Utils.valNull(FrequencyFK_2.ToString(), true) : "")
				+ (FixedAmount_1 != null ? " and BillItem.FixedAmount >= " + Utils.valNull(FixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (FixedAmount_2 != null ? " and BillItem.FixedAmount <= " + Utils.valNull(FixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
				+ (RateTable_1 != null ? " and BillItem.RateTable >= " + Utils.valNull(RateTable_1.ToString(), true) : "")
				+ (RateTable_2 != null ? " and BillItem.RateTable <= " + Utils.valNull(RateTable_2.ToString(), true) : "")
				+ (CurrencyFK_1 != null ? " and BillItem.CurrencyFK >= " + Utils.valNull(CurrencyFK_1.ToString(), true) : "")
				+ (CurrencyFK_2 != null ? " and BillItem.CurrencyFK <= " + Utils.valNull(CurrencyFK_2.ToString(), true) : "")

				;

			return selectString;
		}
	}
}
