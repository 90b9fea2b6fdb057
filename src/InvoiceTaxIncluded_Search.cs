/*
 * Holds the start and end values of a range search over invoice tax entries and turns them into
 * one text command that runs a stored procedure. Each filter comes as a pair: the _1 property is
 * the lower bound and the _2 property the upper bound. The validation attributes check the posted
 * values before Search is called. Search then joins the procedure name, two session values and one
 * named parameter for each filter that was filled in.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding is told to skip SysDataSP, so request data can never set which procedure
	/// Search runs; only code can change it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class InvoiceTaxIncluded_Search
	{
		/// <summary>
		/// The pattern is matched against the value's text, so a negative number such as -5 fails
		/// it and only whole numbers of zero or more pass.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }

		[Display(Name = "InvoiceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceFK_1 { get; set; }

		/// <summary>
		/// The format shows amounts with two decimals, including in edit fields, so 12.5 is shown
		/// as 12.50.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 { get; set; }

		[Display(Name = "TaxTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? TaxTypeFK_1 { get; set; }

		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerTaxAuthorityFK_1 { get; set; }

		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1 { get; set; }

		/// <summary>
		/// Notes input is capped at 250 characters.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_1 { get; set; }

		/// <summary>
		/// The upper bound is compared against EntryID_1 with greater-than-or-equal, so a start of
		/// 10 with an end of 5 gives the error message. The other _2 properties follow the same
		/// pattern against their own _1 property.
		/// </summary>
		[Display(Name = "EntryID")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; }

		[Display(Name = "InvoiceFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? InvoiceFK_2 { get; set; }

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public decimal? Amount_2 { get; set; }

		[Display(Name = "TaxTypeFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? TaxTypeFK_2 { get; set; }

		[Display(Name = "CustomerTaxAuthorityFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CustomerTaxAuthorityFK_2 { get; set; }

		[Display(Name = "PostingChartFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? PostingChartFK_2 { get; set; }

		[Display(Name = "Notes")]
		[MaxLength(250)]
		public string Notes_2 { get; set; }

		/// <summary>
		/// The name of the procedure that Search runs by default.
		/// </summary>
		string _SysDataSP = "SearchInvoiceTaxIncluded";
		/// <summary>
		/// The getter is private, so outside code can replace the procedure name but cannot read it
		/// back.
		/// </summary>
		public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

		/// <summary>
		/// Returns the command as text and does not run it.
		/// </summary>
		public string Search()
		{
			// The user entry ID and session ID come first as positional arguments, because T-SQL
			// does not allow positional arguments after named ones. Each filter is added only when
			// its property is not null, so an unused bound is left out of the call entirely. For
			// example, EntryID_1 = 5 with EntryID_2 unset adds only ", @EntryID_1 = " followed by
			// valNull of "5". Amounts are formatted with the invariant culture, so 12.5 always
			// becomes "12.5", whatever the server's locale.
			return "exec " + SysDataSP + " "
				+ ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", "
				+ ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true))
				+ (InvoiceFK_1 == null ? "" : ", @InvoiceFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_1.ToString(),true)) + (InvoiceFK_2 == null ? "" : ", @InvoiceFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_2.ToString(),true))
				+ (Amount_1 == null ? "" : ", @Amount_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + (Amount_2 == null ? "" : ", @Amount_2 = " + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
				+ (TaxTypeFK_1 == null ? "" : ", @TaxTypeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_1.ToString(),true)) + (TaxTypeFK_2 == null ? "" : ", @TaxTypeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_2.ToString(),true))
				+ (CustomerTaxAuthorityFK_1 == null ? "" : ", @CustomerTaxAuthorityFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(),true)) + (CustomerTaxAuthorityFK_2 == null ? "" : ", @CustomerTaxAuthorityFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(),true))
				+ (PostingChartFK_1 == null ? "" : ", @PostingChartFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(),true)) + (PostingChartFK_2 == null ? "" : ", @PostingChartFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(),true))
				+ (Notes_1 == null ? "" : ", @Notes_1 = " + ErpWeb.Services.MyCode.Utils.valNull(Notes_1,false));
		}
	}
}
