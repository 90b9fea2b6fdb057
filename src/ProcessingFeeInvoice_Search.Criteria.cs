/*
 * Holds the search form for processing fee invoices and turns it into the text of one stored
 * procedure call. Each filter has a start and an end property that are checked during model
 * binding, and the end of each numeric pair must be at least its start. Search joins the "sp" app
 * setting, SysDataSP, the caller's user and session IDs from session state, and a named parameter
 * for each filter that holds a value. Bind leaves SysDataSP out, so a posted form cannot set it
 * and only server code can replace it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Web.Mvc;


namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class ProcessingFeeInvoice_Search
	{
		/// <summary>
		/// Field initializers run before this empty body. So every new instance, including one the
		/// model binder creates, reads the SysDataSP app setting here.
		/// </summary>
		public ProcessingFeeInvoice_Search()
		{
				
		}

		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		/// <summary>
		/// This is the end of the EntryID range. GenericCompare finds its partner by a plain
		/// string, so a rename of EntryID_1 has to be repeated in CompareToPropertyName.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "InvoicePaymentInstructionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoicePaymentInstructionFK_1 { get; set; }
		/// <summary>
		/// The attribute order differs from the start property but has no effect, because each
		/// attribute is applied on its own.
		/// </summary>
		[Display(Name = "InvoicePaymentInstructionFK")]
		[GenericCompare(CompareToPropertyName = "InvoicePaymentInstructionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoicePaymentInstructionFK_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "ProcessingFeePercent")]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeePercent_1 { get; set; }
		/// <summary>
		/// The four-place format only shapes the edit box, so 2.5 shows as "2.5000". Search sends
		/// the invariant text "2.5" instead.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeePercent")]
		[GenericCompare(CompareToPropertyName = "ProcessingFeePercent_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ProcessingFeePercent_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "ProcessingFeeMinAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeMinAmount_1 { get; set; }
		/// <summary>
		/// Amounts show two places, so 12.5 appears as "12.50". This does not round the value that
		/// Search sends.
		/// </summary>
		[Display(Name = "ProcessingFeeMinAmount")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ProcessingFeeMinAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? ProcessingFeeMinAmount_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ProcessingFeeFixedAmount")]
		[DataType(DataType.Currency)]
		public decimal? ProcessingFeeFixedAmount_1 { get; set; }
		[Display(Name = "ProcessingFeeFixedAmount")]
		[GenericCompare(CompareToPropertyName = "ProcessingFeeFixedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ProcessingFeeFixedAmount_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "ProcessingFeeMaxAmount")]
		public decimal? ProcessingFeeMaxAmount_1 { get; set; }
		/// <summary>
		/// The end must be greater than or equal to ProcessingFeeMaxAmount_1, so a start of 10 and
		/// an end of 9.99 fail validation.
		/// </summary>
		[Display(Name = "ProcessingFeeMaxAmount")]
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "ProcessingFeeMaxAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? ProcessingFeeMaxAmount_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "MinTransAmount")]
		public decimal? MinTransAmount_1 { get; set; }
		[DataType(DataType.Currency)]
		[GenericCompare(CompareToPropertyName = "MinTransAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "MinTransAmount")]
		public decimal? MinTransAmount_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "MaxTransAmount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? MaxTransAmount_1 { get; set; }
		/// <summary>
		/// This compares against MaxTransAmount_1, not MinTransAmount_2. Each pair is checked only
		/// within itself.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "MaxTransAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Currency)]
		[Display(Name = "MaxTransAmount")]
		public decimal? MaxTransAmount_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "CustomerBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerBankAccountFK_1 { get; set; }
		/// <summary>
		/// The pattern runs on the bound number's text, so a blank field passes and -3 fails. Text
		/// that cannot become an int fails binding before this check runs.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CustomerBankAccountFK")]
		public int? CustomerBankAccountFK_2 { get; set; }
		/// <summary>
		/// Search
		///</summary>
		[Display(Name = "IsAggregatorCharge")]
		public bool? IsAggregatorCharge_1 { get; set; }
		/// <summary>
		/// A yes/no filter has no order, so this end value carries no compare rule.
		/// </summary>
		[Display(Name = "IsAggregatorCharge")]
		public bool? IsAggregatorCharge_2 { get; set; }
		/// <summary>
		/// The key must exist in configuration. AppSettings returns null for a missing key, and
		/// calling ToString on that null throws while the object is being built.
		/// </summary>
		private string sysDataSP = System.Configuration.ConfigurationManager.AppSettings["SysDataSP"].ToString();
		public string SysDataSP
		{
			// The getter is private, so views and other callers can write the value but never read
			// it back. Search reads it from inside the class.
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}
		/// <summary>
		/// Builds the call text in a fixed order and adds each filter only when it is non-null. A
		/// blank form therefore yields only the head, SysDataSP and the two session parts.
		/// </summary>
		public string Search()
		{
			// Nothing separates the "sp" setting from SysDataSP, so they join directly, and the
			// space before @CallerUserFK comes from the literal. Decimals go through
			// InvariantCulture so the decimal mark is always a dot. Under a comma culture, 2.5
			// would otherwise become "2,5" and split the comma-separated parameter list. For
			// example, with only EntryID_1 = 5 and ProcessingFeePercent_1 = 2.5 set, the text ends
			// with the session part, then ", @EntryID_1=" plus valNull of "5", then ",
			// @ProcessingFeePercent_1=" plus valNull of "2.5".
			return ConfigurationManager.AppSettings["sp"]
			+ SysDataSP
			+ " @CallerUserFK=" + Utils.GetSessionValue(Sessions.UserEntryID)
			+ ", @CallerSessionFK=" + Utils.GetSessionValue(Sessions.SessionID)
			+ (EntryID_1 == null?"": ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
			+ (EntryID_2 == null?"": ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
			+ (InvoicePaymentInstructionFK_1 == null?"": ", @InvoicePaymentInstructionFK_1=" + Utils.valNull(InvoicePaymentInstructionFK_1.ToString(), true))
			+ (InvoicePaymentInstructionFK_2 == null?"": ", @InvoicePaymentInstructionFK_2=" + Utils.valNull(InvoicePaymentInstructionFK_2.ToString(), true))
			+ (ProcessingFeePercent_1 == null?"": ", @ProcessingFeePercent_1=" + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeePercent_2 == null?"": ", @ProcessingFeePercent_2=" + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeeMinAmount_1 == null?"": ", @ProcessingFeeMinAmount_1=" + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeeMinAmount_2 == null?"": ", @ProcessingFeeMinAmount_2=" + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeeFixedAmount_1 == null?"": ", @ProcessingFeeFixedAmount_1=" + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeeFixedAmount_2 == null?"": ", @ProcessingFeeFixedAmount_2=" + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeeMaxAmount_1 == null?"": ", @ProcessingFeeMaxAmount_1=" + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (ProcessingFeeMaxAmount_2 == null?"": ", @ProcessingFeeMaxAmount_2=" + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (MinTransAmount_1 == null?"": ", @MinTransAmount_1=" + Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (MinTransAmount_2 == null?"": ", @MinTransAmount_2=" + Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (MaxTransAmount_1 == null?"": ", @MaxTransAmount_1=" + Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (MaxTransAmount_2 == null?"": ", @MaxTransAmount_2=" + Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
			+ (CustomerBankAccountFK_1 == null?"": ", @CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString(), true))
			+ (CustomerBankAccountFK_2 == null?"": ", @CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString(), true))
			+ (IsAggregatorCharge_1 == null?"": ", @IsAggregatorCharge_1=" + Utils.valNull(IsAggregatorCharge_1.ToString(), true))
			;
		}
	}
}
