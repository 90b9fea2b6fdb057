using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using A;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// SysDataSP is left out of model binding, so a posted form can never choose what Search puts
	/// after its fixed head. Only server code can set it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProcessingFeeBillingService_Search
	{
		//For searching between ranges numbers and dates

		int? _EntryID1;
		/// <summary>
		/// The pattern runs on the bound number's text. A blank field passes, but a negative number
		/// fails. Input the binder cannot turn into an int fails binding before this check runs.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get { return _EntryID1; }
			set { _EntryID1 = value; }
		}
		int? _BillingServicePaymentInstructionFK1;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		  [Display(Name = "BillingServicePaymentInstructionFK")]
		public int? BillingServicePaymentInstructionFK_1
		{
			get { return _BillingServicePaymentInstructionFK1; }
			set { _BillingServicePaymentInstructionFK1 = value; }
		}
		 decimal? _ProcessingFeePercent1;
		  /// <summary>
		  /// This format shapes only the edit box, so 2.5 shows as "2.5000". Search sends the
		  /// value's own ToString text, not this format.
		  /// </summary>
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeePercent")]
		public decimal? ProcessingFeePercent_1
		{
			get { return _ProcessingFeePercent1; }
			set { _ProcessingFeePercent1 = value; }
		}
		 decimal? _ProcessingFeeMinAmount1;
		  /// <summary>
		  /// Amount fields show two places, so 12.5 appears as "12.50". This does not round what
		  /// Search sends.
		  /// </summary>
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeMinAmount")]
		public decimal? ProcessingFeeMinAmount_1
		{
			get { return _ProcessingFeeMinAmount1; }
			set { _ProcessingFeeMinAmount1 = value; }
		}
		 decimal? _ProcessingFeeFixedAmount1;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeFixedAmount")]
		public decimal? ProcessingFeeFixedAmount_1
		{
			get { return _ProcessingFeeFixedAmount1; }
			set { _ProcessingFeeFixedAmount1 = value; }
		}
		 decimal? _ProcessingFeeMaxAmount1;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeMaxAmount")]
		public decimal? ProcessingFeeMaxAmount_1
		{
			get { return _ProcessingFeeMaxAmount1; }
			set { _ProcessingFeeMaxAmount1 = value; }
		}
		 decimal? _MinTransAmount1;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "MinTransAmount")]
		public decimal? MinTransAmount_1
		{
			get { return _MinTransAmount1; }
			set { _MinTransAmount1 = value; }
		}
		 decimal? _MaxTransAmount1;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "MaxTransAmount")]
		public decimal? MaxTransAmount_1
		{
			get { return _MaxTransAmount1; }
			set { _MaxTransAmount1 = value; }
		}
		int? _CustomerBankAccountFK1;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_1
		{
			get { return _CustomerBankAccountFK1; }
			set { _CustomerBankAccountFK1 = value; }
		}
		/// <summary>
		/// A yes/no filter has no order, so unlike the other pairs its end value carries no compare
		/// rule.
		/// </summary>
		bool? _IsAggregatorCharge1;
		[Display(Name = "IsAggregatorCharge")]
		public bool? IsAggregatorCharge_1
		{
			get { return _IsAggregatorCharge1; }
			set { _IsAggregatorCharge1 = value; }
		}
		/// <summary>
		/// This is the end of the range. CompareToPropertyName is a plain string, so it has to be
		/// kept equal to the start property's name whenever either one is renamed.
		/// </summary>
		int? _EntryID2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "EntryID")]
		public int? EntryID_2
		{
			get { return _EntryID2; }
			set { _EntryID2 = value; }
		}
		int? _BillingServicePaymentInstructionFK2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillingServicePaymentInstructionFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		  [Display(Name = "BillingServicePaymentInstructionFK")]
		public int? BillingServicePaymentInstructionFK_2
		{
			get { return _BillingServicePaymentInstructionFK2; }
			set { _BillingServicePaymentInstructionFK2 = value; }
		}
		 decimal? _ProcessingFeePercent2;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeePercent_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProcessingFeePercent")]
		public decimal? ProcessingFeePercent_2
		{
			get { return _ProcessingFeePercent2; }
			set { _ProcessingFeePercent2 = value; }
		}
		 decimal? _ProcessingFeeMinAmount2;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeeMinAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProcessingFeeMinAmount")]
		public decimal? ProcessingFeeMinAmount_2
		{
			get { return _ProcessingFeeMinAmount2; }
			set { _ProcessingFeeMinAmount2 = value; }
		}
		 decimal? _ProcessingFeeFixedAmount2;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeeFixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProcessingFeeFixedAmount")]
		public decimal? ProcessingFeeFixedAmount_2
		{
			get { return _ProcessingFeeFixedAmount2; }
			set { _ProcessingFeeFixedAmount2 = value; }
		}
		 decimal? _ProcessingFeeMaxAmount2;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeeMaxAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "ProcessingFeeMaxAmount")]
		public decimal? ProcessingFeeMaxAmount_2
		{
			get { return _ProcessingFeeMaxAmount2; }
			set { _ProcessingFeeMaxAmount2 = value; }
		}
		 decimal? _MinTransAmount2;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MinTransAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "MinTransAmount")]
		public decimal? MinTransAmount_2
		{
			get { return _MinTransAmount2; }
			set { _MinTransAmount2 = value; }
		}
		 decimal? _MaxTransAmount2;
		  [DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MaxTransAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "MaxTransAmount")]
		public decimal? MaxTransAmount_2
		{
			get { return _MaxTransAmount2; }
			set { _MaxTransAmount2 = value; }
		}
		int? _CustomerBankAccountFK2;
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_2
		{
			get { return _CustomerBankAccountFK2; }
			set { _CustomerBankAccountFK2 = value; }
		}
		bool? _IsAggregatorCharge2;
		[Display(Name = "IsAggregatorCharge")]
		public bool? IsAggregatorCharge_2
		{
			get { return _IsAggregatorCharge2; }
			set { _IsAggregatorCharge2 = value; }
		}

		/// <summary>
		/// Starts from a fixed OTWB.B value, so Search works even if nothing assigns it. Setting it
		/// replaces that value for this instance only.
		/// </summary>
		string _SysDataSP = OTWB.B(1252072);
		public string SysDataSP
		{
			// The getter is private, so views and callers can write the value but never read it
			// back. Search reads the backing field directly.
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
		/// Builds the call text in a fixed order: a head fragment, SysDataSP, then the user's entry
		/// ID and session ID read from session state, each with OTWB.B(1525) as the second argument
		/// to GetSessionValue. Each filter is then added with its own fragment only when it holds a
		/// value. So a blank form yields just the head, SysDataSP and the two session parts.
		/// </summary>
		#if REPEAT // built in ProcessingFeeBillingService_Search.cs
		public string Search()
		{
			// Every filter value goes through ToString and then valNull before it is joined. The
			// start and end of each pair sit next to each other in the text, in the same order as
			// the properties are declared.
			return OTWB.B(5722) + _SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((EntryID_1 != null) ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), isNull: true) : "") + ((EntryID_2 != null) ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), isNull: true) : "") + ((BillingServicePaymentInstructionFK_1 != null) ? OTWB.B(1252139) + ErpWeb.Services.MyCode.Utils.valNull(BillingServicePaymentInstructionFK_1.ToString(), isNull: true) : "") + ((BillingServicePaymentInstructionFK_2 != null) ? OTWB.B(1252224) + ErpWeb.Services.MyCode.Utils.valNull(BillingServicePaymentInstructionFK_2.ToString(), isNull: true) : "") + ((ProcessingFeePercent_1 != null) ? OTWB.B(903974) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_1.ToString(), isNull: true) : "") + ((ProcessingFeePercent_2 != null) ? OTWB.B(904031) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeePercent_2.ToString(), isNull: true) : "") + ((ProcessingFeeMinAmount_1 != null) ? OTWB.B(1072616) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMinAmount_1.ToString(), isNull: true) : "") + ((ProcessingFeeMinAmount_2 != null) ? OTWB.B(1072677) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMinAmount_2.ToString(), isNull: true) : "") + ((ProcessingFeeFixedAmount_1 != null) ? OTWB.B(1072738) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeFixedAmount_1.ToString(), isNull: true) : "") + ((ProcessingFeeFixedAmount_2 != null) ? OTWB.B(1072803) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeFixedAmount_2.ToString(), isNull: true) : "") + ((ProcessingFeeMaxAmount_1 != null) ? OTWB.B(1072868) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMaxAmount_1.ToString(), isNull: true) : "") + ((ProcessingFeeMaxAmount_2 != null) ? OTWB.B(1072929) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingFeeMaxAmount_2.ToString(), isNull: true) : "") + ((MinTransAmount_1 != null) ? OTWB.B(1251326) + ErpWeb.Services.MyCode.Utils.valNull(MinTransAmount_1.ToString(), isNull: true) : "") + ((MinTransAmount_2 != null) ? OTWB.B(1251371) + ErpWeb.Services.MyCode.Utils.valNull(MinTransAmount_2.ToString(), isNull: true) : "") + ((MaxTransAmount_1 != null) ? OTWB.B(1251416) + ErpWeb.Services.MyCode.Utils.valNull(MaxTransAmount_1.ToString(), isNull: true) : "") + ((MaxTransAmount_2 != null) ? OTWB.B(1251461) + ErpWeb.Services.MyCode.Utils.valNull(MaxTransAmount_2.ToString(), isNull: true) : "") + ((CustomerBankAccountFK_1 != null) ? OTWB.B(22706) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), isNull: true) : "") + ((CustomerBankAccountFK_2 != null) ? OTWB.B(22765) + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), isNull: true) : "") + ((IsAggregatorCharge_1 != null) ? OTWB.B(1251506) + ErpWeb.Services.MyCode.Utils.valNull(IsAggregatorCharge_1.ToString(), isNull: true) : "");
		}
		#endif
	}
}
