using System.Globalization;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding never fills SysDataSP from the request, so the procedure name comes only from
	/// the field initializer or from code that sets it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProcessingFeeBill_Search
	{
		private int? _EntryID_1;

		private int? _BillPaymentInstructionFK_1;

		private decimal? _ProcessingFeePercent_1;

		private decimal? _ProcessingFeeMinAmount_1;

		private decimal? _ProcessingFeeFixedAmount_1;

		private decimal? _ProcessingFeeMaxAmount_1;

		private decimal? _MinTransAmount_1;

		private decimal? _MaxTransAmount_1;

		private int? _CustomerBankAccountFK_1;

		private bool? _IsAggregatorCharge_1;

		private int? _EntryID_2;

		private int? _BillPaymentInstructionFK_2;

		private decimal? _ProcessingFeePercent_2;

		private decimal? _ProcessingFeeMinAmount_2;

		private decimal? _ProcessingFeeFixedAmount_2;

		private decimal? _ProcessingFeeMaxAmount_2;

		private decimal? _MinTransAmount_2;

		private decimal? _MaxTransAmount_2;

		private int? _CustomerBankAccountFK_2;

		private bool? _IsAggregatorCharge_2;

		/// <summary>
		/// This is the default procedure that Search calls unless SysDataSP is set.
		/// </summary>
		#if REPEAT // built in ProcessingFeeBill.cs
		private string _SysDataSP = "uspGEN_RecordFindAndList_ProcessingFeeBill";
		#endif

		/// <summary>
		/// The pattern is tested on the value's text, so an empty filter passes and a negative
		/// number fails, because the minus sign is not a digit.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get
			{
				return _EntryID_1;
			}
			set
			{
				_EntryID_1 = value;
			}
		}

		[Display(Name = "BillPaymentInstructionFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillPaymentInstructionFK_1
		{
			get
			{
				return _BillPaymentInstructionFK_1;
			}
			set
			{
				_BillPaymentInstructionFK_1 = value;
			}
		}

		/// <summary>
		/// The fee percent keeps four decimals both on display and in the edit box: 1.5 shows as
		/// 1.5000.
		/// </summary>
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "ProcessingFeePercent")]
		public decimal? ProcessingFeePercent_1
		{
			get
			{
				return _ProcessingFeePercent_1;
			}
			set
			{
				_ProcessingFeePercent_1 = value;
			}
		}

		/// <summary>
		/// Amounts keep two decimals on display and in the edit box: 12.3 shows as 12.30.
		/// </summary>
		[Display(Name = "ProcessingFeeMinAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ProcessingFeeMinAmount_1
		{
			get
			{
				return _ProcessingFeeMinAmount_1;
			}
			set
			{
				_ProcessingFeeMinAmount_1 = value;
			}
		}

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeFixedAmount")]
		public decimal? ProcessingFeeFixedAmount_1
		{
			get
			{
				return _ProcessingFeeFixedAmount_1;
			}
			set
			{
				_ProcessingFeeFixedAmount_1 = value;
			}
		}

		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeMaxAmount")]
		public decimal? ProcessingFeeMaxAmount_1
		{
			get
			{
				return _ProcessingFeeMaxAmount_1;
			}
			set
			{
				_ProcessingFeeMaxAmount_1 = value;
			}
		}

		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "MinTransAmount")]
		public decimal? MinTransAmount_1
		{
			get
			{
				return _MinTransAmount_1;
			}
			set
			{
				_MinTransAmount_1 = value;
			}
		}

		[DataType(DataType.Currency)]
		[Display(Name = "MaxTransAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? MaxTransAmount_1
		{
			get
			{
				return _MaxTransAmount_1;
			}
			set
			{
				_MaxTransAmount_1 = value;
			}
		}

		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1
		{
			get
			{
				return _CustomerBankAccountFK_1;
			}
			set
			{
				_CustomerBankAccountFK_1 = value;
			}
		}

		[Display(Name = "IsAggregatorCharge")]
		public bool? IsAggregatorCharge_1
		{
			get
			{
				return _IsAggregatorCharge_1;
			}
			set
			{
				_IsAggregatorCharge_1 = value;
			}
		}

		/// <summary>
		/// The _2 properties are the end of each range and are checked against their _1 start with
		/// GreaterThanOrEqual. CompareToPropertyName is a plain string, so it must be changed by
		/// hand if a start property is renamed.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get
			{
				return _EntryID_2;
			}
			set
			{
				_EntryID_2 = value;
			}
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "BillPaymentInstructionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "BillPaymentInstructionFK")]
		public int? BillPaymentInstructionFK_2
		{
			get
			{
				return _BillPaymentInstructionFK_2;
			}
			set
			{
				_BillPaymentInstructionFK_2 = value;
			}
		}

		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ProcessingFeePercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProcessingFeePercent")]
		public decimal? ProcessingFeePercent_2
		{
			get
			{
				return _ProcessingFeePercent_2;
			}
			set
			{
				_ProcessingFeePercent_2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "ProcessingFeeMinAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeMinAmount")]
		public decimal? ProcessingFeeMinAmount_2
		{
			get
			{
				return _ProcessingFeeMinAmount_2;
			}
			set
			{
				_ProcessingFeeMinAmount_2 = value;
			}
		}

		[Display(Name = "ProcessingFeeFixedAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ProcessingFeeFixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ProcessingFeeFixedAmount_2
		{
			get
			{
				return _ProcessingFeeFixedAmount_2;
			}
			set
			{
				_ProcessingFeeFixedAmount_2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "ProcessingFeeMaxAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProcessingFeeMaxAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ProcessingFeeMaxAmount_2
		{
			get
			{
				return _ProcessingFeeMaxAmount_2;
			}
			set
			{
				_ProcessingFeeMaxAmount_2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "MinTransAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "MinTransAmount")]
		public decimal? MinTransAmount_2
		{
			get
			{
				return _MinTransAmount_2;
			}
			set
			{
				_MinTransAmount_2 = value;
			}
		}

		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "MaxTransAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "MaxTransAmount")]
		public decimal? MaxTransAmount_2
		{
			get
			{
				return _MaxTransAmount_2;
			}
			set
			{
				_MaxTransAmount_2 = value;
			}
		}

		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_2
		{
			get
			{
				return _CustomerBankAccountFK_2;
			}
			set
			{
				_CustomerBankAccountFK_2 = value;
			}
		}

		[Display(Name = "IsAggregatorCharge")]
		public bool? IsAggregatorCharge_2
		{
			get
			{
				return _IsAggregatorCharge_2;
			}
			set
			{
				_IsAggregatorCharge_2 = value;
			}
		}

		public string SysDataSP
		{
			// The getter is private, so only Search reads the procedure name. Callers can replace
			// it but cannot read it back.
			private get
			{
				return _SysDataSP;
			}
			set
			{
				_SysDataSP = value;
			}
		}

		/// <summary>
		/// Builds the semicolon-separated call: procedure name, then the user's entry ID and
		/// session ID from the session, then each filled-in filter. Decimal ToString follows the
		/// current thread culture, so a percent of 1.5 may come out as "1.5" or "1,5".
		/// </summary>
		#if REPEAT // built in ProcessingFeeBill.cs
		public string Search()
		{
			// Each filter is appended only when it has a value, so the call string has no fixed
			// slots. Leaving EntryID_1 empty moves EntryID_2 into the place right after the
			// session ID. Filters go start then end for each field, in the order written here, and
			// a reader of this string must follow the same order.
			return SysDataSP + ";" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ";" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + ((!EntryID_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(EntryID_2.ToString(), true))) + ((!BillPaymentInstructionFK_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(BillPaymentInstructionFK_1.ToString(), true))) + ((!BillPaymentInstructionFK_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(BillPaymentInstructionFK_2.ToString(), true))) + ((!ProcessingFeePercent_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeePercent_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeeMinAmount_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeeMinAmount_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeeFixedAmount_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeeFixedAmount_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeeMaxAmount_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!ProcessingFeeMaxAmount_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!MinTransAmount_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!MinTransAmount_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!MaxTransAmount_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!MaxTransAmount_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + ((!CustomerBankAccountFK_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true))) + ((!CustomerBankAccountFK_2.HasValue) ? "" : (";" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true))) + ((!IsAggregatorCharge_1.HasValue) ? "" : (";" + MyCode.Utils.valNull(IsAggregatorCharge_1.ToString(), true)));
		}
		#endif
	}
}
