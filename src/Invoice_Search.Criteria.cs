/*
 * Invoice_Search holds invoice search criteria as paired _1/_2 nullable properties backed by
 * private fields, and Search turns the filled ones into an exec statement for the stored procedure
 * named in SysDataSP, which defaults to spInvoice. MVC model binding fills the properties from a
 * request, the annotations validate them, and the Bind attribute keeps SysDataSP out of binding.
 * Search always begins with " exec ", the procedure name, @UserID and @SessionID. It then appends
 * ",@Name=value" fragments in a fixed order for each criterion that has a value. Text and date
 * values get an N written before them; numbers, flags and amounts do not.
 */
using System.Globalization;
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
	[Bind(Exclude = "SysDataSP")]
	public partial class Invoice_Search
	{
		/// <summary>
		/// Backing fields for the start or only value of each criterion. They all begin as null,
		/// and Search reads null as no criterion, so a new instance yields just the exec prefix
		/// with the user and session values.
		/// </summary>
		private int? _EntryID_1;
		private bool? _IsPayable_1;
		private int? _InvoiceRequestFK_1;
		private int? _ToFromEmployeeFK_1;
		private int? _ToFromCustomerFK_1;
		/// <summary>
		/// Text criteria are reference types, so they start null and are tested against null, not
		/// against empty, in Search.
		/// </summary>
		private string _InvoiceRef_1;
		private DateTime? _InvoiceDate_1;
		private DateTime? _DateReceived_1;
		private decimal? _GrossInvoiceAmount_1;
		private decimal? _TaxIncluded_1;
		private decimal? _TaxDeducted_1;
		private int? _CustomerRecipientAccountFK_1;
		private int? _EmployeeRecipientAccountFK_1;
		private int? _CurrencyFK_1;
		private int? _JobFK_1;
		private bool? _IsCancelled_1;
		private bool? _IsApprovalComplete_1;
		/// <summary>
		/// A byte, so it holds only 0 to 255. A submitted value outside that range cannot bind to
		/// it.
		/// </summary>
		private byte? _DueDays_1;
		private DateTime? _DueDate_1;
		private bool? _IsRecurring_1;
		private int? _RecurringFrequencyFK_1;
		/// <summary>
		/// Byte range 0 to 255; no attribute here narrows it further.
		/// </summary>
		private byte? _RecurringStartMonth_1;
		/// <summary>
		/// A short; the digits-only pattern on its property rejects negative years.
		/// </summary>
		private short? _RecurringStartYear_1;
		private int? _PostingChartFK_1;
		private string _Notes_1;
		private string _PaymentRef_1;
		private int? _IssuedBy_1;
		private int? _PayableBy_1;
		/// <summary>
		/// Backing fields for the end value of each pair. GenericCompare on the matching _2
		/// properties relates them to their _1 partners.
		/// </summary>
		private int? _EntryID_2;
		private bool? _IsPayable_2;
		private int? _InvoiceRequestFK_2;
		private int? _ToFromEmployeeFK_2;
		private int? _ToFromCustomerFK_2;
		private string _InvoiceRef_2;
		private DateTime? _InvoiceDate_2;
		private DateTime? _DateReceived_2;
		private decimal? _GrossInvoiceAmount_2;
		private decimal? _TaxIncluded_2;
		private decimal? _TaxDeducted_2;
		private int? _CustomerRecipientAccountFK_2;
		private int? _EmployeeRecipientAccountFK_2;
		private int? _CurrencyFK_2;
		private int? _JobFK_2;
		private bool? _IsCancelled_2;
		private bool? _IsApprovalComplete_2;
		private byte? _DueDays_2;
		private DateTime? _DueDate_2;
		private bool? _IsRecurring_2;
		private int? _RecurringFrequencyFK_2;
		private byte? _RecurringStartMonth_2;
		private short? _RecurringStartYear_2;
		private int? _PostingChartFK_2;
		private string _Notes_2;
		private string _PaymentRef_2;
		private int? _IssuedBy_2;
		private int? _PayableBy_2;
		/// <summary>
		/// Digits only, so a negative value fails validation; null passes and is left out of
		/// Search.
		/// </summary>
		[Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1
		{
			// Plain pass-throughs to the backing field. No check or conversion happens here, so
			// validation rests wholly on the attributes above.
			get
			{
				return this._EntryID_1;
			}
			set
			{
				this._EntryID_1 = value;
			}
		}
		
		/// <summary>
		/// A nullable flag; an unset value adds nothing to Search, and a set one reaches the
		/// command as True or False.
		/// </summary>
		[Display(Name = "IsPayable")]
		public bool? IsPayable_1
		{
			get
			{
				return this._IsPayable_1;
			}
			set
			{
				this._IsPayable_1 = value;
			}
		}
		
		[Display(Name = "InvoiceRequestFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceRequestFK_1
		{
			get
			{
				return this._InvoiceRequestFK_1;
			}
			set
			{
				this._InvoiceRequestFK_1 = value;
			}
		}
		
		[Display(Name = "ToFromEmployeeFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ToFromEmployeeFK_1
		{
			get
			{
				return this._ToFromEmployeeFK_1;
			}
			set
			{
				this._ToFromEmployeeFK_1 = value;
			}
		}
		
		[Display(Name = "ToFromCustomerFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ToFromCustomerFK_1
		{
			get
			{
				return this._ToFromCustomerFK_1;
			}
			set
			{
				this._ToFromCustomerFK_1 = value;
			}
		}
		
		/// <summary>
		/// Longer than 50 characters fails validation. An empty string is not null, so Search still
		/// sends it.
		/// </summary>
		[Display(Name = "InvoiceRef"), MaxLength(50)]
		public string InvoiceRef_1
		{
			get
			{
				return this._InvoiceRef_1;
			}
			set
			{
				this._InvoiceRef_1 = value;
			}
		}
		
		/// <summary>
		/// Displayed as a two-digit day, abbreviated month and four-digit year. Search formats the
		/// value through Utils.ToDateString instead, so this format does not reach the command.
		/// </summary>
		[Display(Name = "InvoiceDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? InvoiceDate_1
		{
			get
			{
				return this._InvoiceDate_1;
			}
			set
			{
				this._InvoiceDate_1 = value;
			}
		}
		
		[Display(Name = "DateReceived"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DateReceived_1
		{
			get
			{
				return this._DateReceived_1;
			}
			set
			{
				this._DateReceived_1 = value;
			}
		}
		
		/// <summary>
		/// Shown with two decimals, so 12.5 shows as 12.50. Search writes the value with the
		/// invariant culture, so the command gets 12.5 whatever the page culture.
		/// </summary>
		[DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		[Display(Name = "GrossInvoiceAmount")]
		public decimal? GrossInvoiceAmount_1
		{
			get
			{
				return this._GrossInvoiceAmount_1;
			}
			set
			{
				this._GrossInvoiceAmount_1 = value;
			}
		}
		
		/// <summary>
		/// Same two-decimal display and invariant formatting in Search as GrossInvoiceAmount_1.
		/// </summary>
		[Display(Name = "TaxIncluded"), DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
		public decimal? TaxIncluded_1
		{
			get
			{
				return this._TaxIncluded_1;
			}
			set
			{
				this._TaxIncluded_1 = value;
			}
		}
		
		[Display(Name = "TaxDeducted"), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), DataType(DataType.Currency)]
		public decimal? TaxDeducted_1
		{
			get
			{
				return this._TaxDeducted_1;
			}
			set
			{
				this._TaxDeducted_1 = value;
			}
		}
		
		[Display(Name = "CustomerRecipientAccountFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CustomerRecipientAccountFK_1
		{
			get
			{
				return this._CustomerRecipientAccountFK_1;
			}
			set
			{
				this._CustomerRecipientAccountFK_1 = value;
			}
		}
		
		[Display(Name = "EmployeeRecipientAccountFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeRecipientAccountFK_1
		{
			get
			{
				return this._EmployeeRecipientAccountFK_1;
			}
			set
			{
				this._EmployeeRecipientAccountFK_1 = value;
			}
		}
		
		[Display(Name = "CurrencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CurrencyFK_1
		{
			get
			{
				return this._CurrencyFK_1;
			}
			set
			{
				this._CurrencyFK_1 = value;
			}
		}
		
		[Display(Name = "JobFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? JobFK_1
		{
			get
			{
				return this._JobFK_1;
			}
			set
			{
				this._JobFK_1 = value;
			}
		}
		
		/// <summary>
		/// A set value reaches Search as True or False; null leaves the flag out.
		/// </summary>
		[Display(Name = "IsCancelled")]
		public bool? IsCancelled_1
		{
			get
			{
				return this._IsCancelled_1;
			}
			set
			{
				this._IsCancelled_1 = value;
			}
		}
		
		[Display(Name = "IsApprovalComplete")]
		public bool? IsApprovalComplete_1
		{
			get
			{
				return this._IsApprovalComplete_1;
			}
			set
			{
				this._IsApprovalComplete_1 = value;
			}
		}
		
		/// <summary>
		/// The digits-only pattern and the byte type combine to allow only 0 to 255.
		/// </summary>
		[Display(Name = "DueDays"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? DueDays_1
		{
			get
			{
				return this._DueDays_1;
			}
			set
			{
				this._DueDays_1 = value;
			}
		}
		
		/// <summary>
		/// Start of the due-date range, sent to Search with an N before the formatted date.
		/// </summary>
		[DataType(DataType.Date), Display(Name = "DueDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
		public DateTime? DueDate_1
		{
			get
			{
				return this._DueDate_1;
			}
			set
			{
				this._DueDate_1 = value;
			}
		}
		
		[Display(Name = "IsRecurring")]
		public bool? IsRecurring_1
		{
			get
			{
				return this._IsRecurring_1;
			}
			set
			{
				this._IsRecurring_1 = value;
			}
		}
		
		[Display(Name = "RecurringFrequencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? RecurringFrequencyFK_1
		{
			get
			{
				return this._RecurringFrequencyFK_1;
			}
			set
			{
				this._RecurringFrequencyFK_1 = value;
			}
		}
		
		/// <summary>
		/// The byte type and digits-only pattern allow 0 to 255.
		/// </summary>
		[Display(Name = "RecurringStartMonth"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public byte? RecurringStartMonth_1
		{
			get
			{
				return this._RecurringStartMonth_1;
			}
			set
			{
				this._RecurringStartMonth_1 = value;
			}
		}
		
		/// <summary>
		/// Start of the start-year range; negative years fail the pattern.
		/// </summary>
		[Display(Name = "RecurringStartYear"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public short? RecurringStartYear_1
		{
			get
			{
				return this._RecurringStartYear_1;
			}
			set
			{
				this._RecurringStartYear_1 = value;
			}
		}
		
		[Display(Name = "PostingChartFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_1
		{
			get
			{
				return this._PostingChartFK_1;
			}
			set
			{
				this._PostingChartFK_1 = value;
			}
		}
		
		/// <summary>
		/// Up to 500 characters; sent with an N prefix when not null.
		/// </summary>
		[Display(Name = "Notes"), MaxLength(500)]
		public string Notes_1
		{
			get
			{
				return this._Notes_1;
			}
			set
			{
				this._Notes_1 = value;
			}
		}
		
		/// <summary>
		/// Up to 100 characters; sent with an N prefix when not null.
		/// </summary>
		[Display(Name = "PaymentRef"), MaxLength(100)]
		public string PaymentRef_1
		{
			get
			{
				return this._PaymentRef_1;
			}
			set
			{
				this._PaymentRef_1 = value;
			}
		}
		
		[Display(Name = "IssuedBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IssuedBy_1
		{
			get
			{
				return this._IssuedBy_1;
			}
			set
			{
				this._IssuedBy_1 = value;
			}
		}
		
		[Display(Name = "PayableBy"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PayableBy_1
		{
			get
			{
				return this._PayableBy_1;
			}
			set
			{
				this._PayableBy_1 = value;
			}
		}
		
		/// <summary>
		/// GenericCompare ties this to EntryID_1 with GreaterThanOrEqual and the end-versus-start
		/// message, so both ends of the id range are checked together.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2
		{
			get
			{
				return this._EntryID_2;
			}
			set
			{
				this._EntryID_2 = value;
			}
		}
		
		/// <summary>
		/// Carries no comparison with IsPayable_1.
		/// </summary>
		[Display(Name = "IsPayable")]
		public bool? IsPayable_2
		{
			get
			{
				return this._IsPayable_2;
			}
			set
			{
				this._IsPayable_2 = value;
			}
		}
		
		[Display(Name = "InvoiceRequestFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? InvoiceRequestFK_2
		{
			get
			{
				return this._InvoiceRequestFK_2;
			}
			set
			{
				this._InvoiceRequestFK_2 = value;
			}
		}
		
		[Display(Name = "ToFromEmployeeFK"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ToFromEmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ToFromEmployeeFK_2
		{
			get
			{
				return this._ToFromEmployeeFK_2;
			}
			set
			{
				this._ToFromEmployeeFK_2 = value;
			}
		}
		
		[Display(Name = "ToFromCustomerFK"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ToFromCustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ToFromCustomerFK_2
		{
			get
			{
				return this._ToFromCustomerFK_2;
			}
			set
			{
				this._ToFromCustomerFK_2 = value;
			}
		}
		
		/// <summary>
		/// Length limit only, with no comparison against InvoiceRef_1.
		/// </summary>
		[MaxLength(50), Display(Name = "InvoiceRef")]
		public string InvoiceRef_2
		{
			get
			{
				return this._InvoiceRef_2;
			}
			set
			{
				this._InvoiceRef_2 = value;
			}
		}
		
		/// <summary>
		/// End of the invoice-date range, compared with InvoiceDate_1 with GreaterThanOrEqual.
		/// </summary>
		[Display(Name = "InvoiceDate"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "InvoiceDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? InvoiceDate_2
		{
			get
			{
				return this._InvoiceDate_2;
			}
			set
			{
				this._InvoiceDate_2 = value;
			}
		}
		
		[Display(Name = "DateReceived"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DateReceived_1", ErrorMessage = "End value must be greater than or equal to start value"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), DataType(DataType.Date)]
		public DateTime? DateReceived_2
		{
			get
			{
				return this._DateReceived_2;
			}
			set
			{
				this._DateReceived_2 = value;
			}
		}
		
		/// <summary>
		/// End of the gross-amount range, compared with GrossInvoiceAmount_1; written with the
		/// invariant culture in Search.
		/// </summary>
		[Display(Name = "GrossInvoiceAmount"), DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "GrossInvoiceAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? GrossInvoiceAmount_2
		{
			get
			{
				return this._GrossInvoiceAmount_2;
			}
			set
			{
				this._GrossInvoiceAmount_2 = value;
			}
		}
		
		[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), DataType(DataType.Currency), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxIncluded_1", ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "TaxIncluded")]
		public decimal? TaxIncluded_2
		{
			get
			{
				return this._TaxIncluded_2;
			}
			set
			{
				this._TaxIncluded_2 = value;
			}
		}
		
		[DataType(DataType.Currency), DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true), Display(Name = "TaxDeducted"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxDeducted_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? TaxDeducted_2
		{
			get
			{
				return this._TaxDeducted_2;
			}
			set
			{
				this._TaxDeducted_2 = value;
			}
		}
		
		[Display(Name = "CustomerRecipientAccountFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CustomerRecipientAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CustomerRecipientAccountFK_2
		{
			get
			{
				return this._CustomerRecipientAccountFK_2;
			}
			set
			{
				this._CustomerRecipientAccountFK_2 = value;
			}
		}
		
		[Display(Name = "EmployeeRecipientAccountFK"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EmployeeRecipientAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EmployeeRecipientAccountFK_2
		{
			get
			{
				return this._EmployeeRecipientAccountFK_2;
			}
			set
			{
				this._EmployeeRecipientAccountFK_2 = value;
			}
		}
		
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "CurrencyFK")]
		public int? CurrencyFK_2
		{
			get
			{
				return this._CurrencyFK_2;
			}
			set
			{
				this._CurrencyFK_2 = value;
			}
		}
		
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "JobFK")]
		public int? JobFK_2
		{
			get
			{
				return this._JobFK_2;
			}
			set
			{
				this._JobFK_2 = value;
			}
		}
		
		[Display(Name = "IsCancelled")]
		public bool? IsCancelled_2
		{
			get
			{
				return this._IsCancelled_2;
			}
			set
			{
				this._IsCancelled_2 = value;
			}
		}
		
		[Display(Name = "IsApprovalComplete")]
		public bool? IsApprovalComplete_2
		{
			get
			{
				return this._IsApprovalComplete_2;
			}
			set
			{
				this._IsApprovalComplete_2 = value;
			}
		}
		
		/// <summary>
		/// Compared with DueDays_1 with GreaterThanOrEqual. Both sides are bytes, so the range lies
		/// within 0 to 255.
		/// </summary>
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DueDays_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "DueDays")]
		public byte? DueDays_2
		{
			get
			{
				return this._DueDays_2;
			}
			set
			{
				this._DueDays_2 = value;
			}
		}
		
		[DataType(DataType.Date), Display(Name = "DueDate"), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DueDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DueDate_2
		{
			get
			{
				return this._DueDate_2;
			}
			set
			{
				this._DueDate_2 = value;
			}
		}
		
		[Display(Name = "IsRecurring")]
		public bool? IsRecurring_2
		{
			get
			{
				return this._IsRecurring_2;
			}
			set
			{
				this._IsRecurring_2 = value;
			}
		}
		
		[Display(Name = "RecurringFrequencyFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RecurringFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? RecurringFrequencyFK_2
		{
			get
			{
				return this._RecurringFrequencyFK_2;
			}
			set
			{
				this._RecurringFrequencyFK_2 = value;
			}
		}
		
		/// <summary>
		/// Compared with RecurringStartMonth_1; still limited only by the byte range.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "RecurringStartMonth"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RecurringStartMonth_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public byte? RecurringStartMonth_2
		{
			get
			{
				return this._RecurringStartMonth_2;
			}
			set
			{
				this._RecurringStartMonth_2 = value;
			}
		}
		
		/// <summary>
		/// Compared with RecurringStartYear_1; negative values fail the pattern.
		/// </summary>
		[Display(Name = "RecurringStartYear"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "RecurringStartYear_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public short? RecurringStartYear_2
		{
			get
			{
				return this._RecurringStartYear_2;
			}
			set
			{
				this._RecurringStartYear_2 = value;
			}
		}
		
		[Display(Name = "PostingChartFK"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PostingChartFK_2
		{
			get
			{
				return this._PostingChartFK_2;
			}
			set
			{
				this._PostingChartFK_2 = value;
			}
		}
		
		/// <summary>
		/// Same 500-character limit as Notes_1, with no comparison.
		/// </summary>
		[Display(Name = "Notes"), MaxLength(500)]
		public string Notes_2
		{
			get
			{
				return this._Notes_2;
			}
			set
			{
				this._Notes_2 = value;
			}
		}
		
		/// <summary>
		/// Same 100-character limit as PaymentRef_1, with no comparison.
		/// </summary>
		[MaxLength(100), Display(Name = "PaymentRef")]
		public string PaymentRef_2
		{
			get
			{
				return this._PaymentRef_2;
			}
			set
			{
				this._PaymentRef_2 = value;
			}
		}
		
		[GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IssuedBy_1", ErrorMessage = "End value must be greater than or equal to start value"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "IssuedBy")]
		public int? IssuedBy_2
		{
			get
			{
				return this._IssuedBy_2;
			}
			set
			{
				this._IssuedBy_2 = value;
			}
		}
		
		/// <summary>
		/// End of the payable-by range, compared with PayableBy_1.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "PayableBy"), GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayableBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
		public int? PayableBy_2
		{
			get
			{
				return this._PayableBy_2;
			}
			set
			{
				this._PayableBy_2 = value;
			}
		}
		
		
		/// <summary>
		/// Default procedure name that Search writes right after " exec ".
		/// </summary>
		private string _SysDataSP = "spInvoice";
		/// <summary>
		/// The setter is public and the getter private, and the Bind attribute on the class
		/// excludes this property. As a result, a posted form field named SysDataSP is not bound,
		/// and only code can change the procedure name.
		/// </summary>
		public string SysDataSP
		{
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
		/// Empty; the field initializers have already set SysDataSP, and every criterion starts
		/// null.
		/// </summary>
		public Invoice_Search()
		{
			
		}
		
		
		/// <summary>
		/// Builds the exec statement in one expression, so fragments appear exactly in the order
		/// written. Ids, counts and flags use their plain ToString output, amounts use the
		/// invariant culture, and dates go through Utils.ToDateString. Each value is then passed
		/// through Utils.valNull.
		/// </summary>
		public string Search()
		{
			// For example, with only EntryID_1 = 5 and GrossInvoiceAmount_1 = 1234.5 set, the
			// result is " exec spInvoice @UserID=" + the user value + ",@SessionID=" + the session
			// value through SingleQuotesExceptNull + ",@EntryID_1=" + valNull("5", true) +
			// ",@GrossInvoiceAmount_1=" + valNull("1234.5", true). Only the session id goes
			// through SingleQuotesExceptNull; the user value is written as GetSessionValue returns
			// it.
			return " exec " + SysDataSP + " @UserID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (IsPayable_1.HasValue ? ",@IsPayable_1=" + Utils.valNull(IsPayable_1.ToString(), true) : "") + (InvoiceRequestFK_1.HasValue ? ",@InvoiceRequestFK_1=" + Utils.valNull(InvoiceRequestFK_1.ToString(), true) : "") + (InvoiceRequestFK_2.HasValue ? ",@InvoiceRequestFK_2=" + Utils.valNull(InvoiceRequestFK_2.ToString(), true) : "") + (ToFromEmployeeFK_1.HasValue ? ",@ToFromEmployeeFK_1=" + Utils.valNull(ToFromEmployeeFK_1.ToString(), true) : "") + (ToFromEmployeeFK_2.HasValue ? ",@ToFromEmployeeFK_2=" + Utils.valNull(ToFromEmployeeFK_2.ToString(), true) : "") + (ToFromCustomerFK_1.HasValue ? ",@ToFromCustomerFK_1=" + Utils.valNull(ToFromCustomerFK_1.ToString(), true) : "") + (ToFromCustomerFK_2.HasValue ? ",@ToFromCustomerFK_2=" + Utils.valNull(ToFromCustomerFK_2.ToString(), true) : "") + (InvoiceRef_1 != null ? ",@InvoiceRef_1=N" + Utils.valNull(InvoiceRef_1, false) : "") + (InvoiceDate_1.HasValue ? ",@InvoiceDate_1=N" + Utils.valNull(Utils.ToDateString(InvoiceDate_1)) : "") + (InvoiceDate_2.HasValue ? ",@InvoiceDate_2=N" + Utils.valNull(Utils.ToDateString(InvoiceDate_2)) : "") + (DateReceived_1.HasValue ? ",@DateReceived_1=N" + Utils.valNull(Utils.ToDateString(DateReceived_1)) : "") + (DateReceived_2.HasValue ? ",@DateReceived_2=N" + Utils.valNull(Utils.ToDateString(DateReceived_2)) : "") + (GrossInvoiceAmount_1.HasValue ? ",@GrossInvoiceAmount_1=" + Utils.valNull(GrossInvoiceAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (GrossInvoiceAmount_2.HasValue ? ",@GrossInvoiceAmount_2=" + Utils.valNull(GrossInvoiceAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (TaxIncluded_1.HasValue ? ",@TaxIncluded_1=" + Utils.valNull(TaxIncluded_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (TaxIncluded_2.HasValue ? ",@TaxIncluded_2=" + Utils.valNull(TaxIncluded_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (TaxDeducted_1.HasValue ? ",@TaxDeducted_1=" + Utils.valNull(TaxDeducted_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (TaxDeducted_2.HasValue ? ",@TaxDeducted_2=" + Utils.valNull(TaxDeducted_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") + (CustomerRecipientAccountFK_1.HasValue ? ",@CustomerRecipientAccountFK_1=" + Utils.valNull(CustomerRecipientAccountFK_1.ToString(), true) : "") + (CustomerRecipientAccountFK_2.HasValue ? ",@CustomerRecipientAccountFK_2=" + Utils.valNull(CustomerRecipientAccountFK_2.ToString(), true) : "") + (EmployeeRecipientAccountFK_1.HasValue ? ",@EmployeeRecipientAccountFK_1=" + Utils.valNull(EmployeeRecipientAccountFK_1.ToString(), true) : "") + (EmployeeRecipientAccountFK_2.HasValue ? ",@EmployeeRecipientAccountFK_2=" + Utils.valNull(EmployeeRecipientAccountFK_2.ToString(), true) : "") + (CurrencyFK_1.HasValue ? ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") + (CurrencyFK_2.HasValue ? ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") + (JobFK_1.HasValue ? ",@JobFK_1=" + Utils.valNull(JobFK_1.ToString(), true) : "") + (JobFK_2.HasValue ? ",@JobFK_2=" + Utils.valNull(JobFK_2.ToString(), true) : "") + (IsCancelled_1.HasValue ? ",@IsCancelled_1=" + Utils.valNull(IsCancelled_1.ToString(), true) : "") + (IsApprovalComplete_1.HasValue ? ",@IsApprovalComplete_1=" + Utils.valNull(IsApprovalComplete_1.ToString(), true) : "") + (DueDays_1.HasValue ? ",@DueDays_1=" + Utils.valNull(DueDays_1.ToString(), true) : "") + (DueDays_2.HasValue ? ",@DueDays_2=" + Utils.valNull(DueDays_2.ToString(), true) : "") + (DueDate_1.HasValue ? ",@DueDate_1=N" + Utils.valNull(Utils.ToDateString(DueDate_1)) : "") + (DueDate_2.HasValue ? ",@DueDate_2=N" + Utils.valNull(Utils.ToDateString(DueDate_2)) : "") + (IsRecurring_1.HasValue ? ",@IsRecurring_1=" + Utils.valNull(IsRecurring_1.ToString(), true) : "") + (RecurringFrequencyFK_1.HasValue ? ",@RecurringFrequencyFK_1=" + Utils.valNull(RecurringFrequencyFK_1.ToString(), true) : "") + (RecurringFrequencyFK_2.HasValue ? ",@RecurringFrequencyFK_2=" + Utils.valNull(RecurringFrequencyFK_2.ToString(), true) : "") + (RecurringStartMonth_1.HasValue ? ",@RecurringStartMonth_1=" + Utils.valNull(RecurringStartMonth_1.ToString(), true) : "") + (RecurringStartMonth_2.HasValue ? ",@RecurringStartMonth_2=" + Utils.valNull(RecurringStartMonth_2.ToString(), true) : "") + (RecurringStartYear_1.HasValue ? ",@RecurringStartYear_1=" + Utils.valNull(RecurringStartYear_1.ToString(), true) : "") + (RecurringStartYear_2.HasValue ? ",@RecurringStartYear_2=" + Utils.valNull(RecurringStartYear_2.ToString(), true) : "") + (PostingChartFK_1.HasValue ? ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true) : "") + (PostingChartFK_2.HasValue ? ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true) : "") + (Notes_1 != null ? ",@Notes_1=N" + Utils.valNull(Notes_1, false) : "") + (PaymentRef_1 != null ? ",@PaymentRef_1=N" + Utils.valNull(PaymentRef_1, false) : "") + (IssuedBy_1.HasValue ? ",@IssuedBy_1=" + Utils.valNull(IssuedBy_1.ToString(), true) : "") + (IssuedBy_2.HasValue ? ",@IssuedBy_2=" + Utils.valNull(IssuedBy_2.ToString(), true) : "") + (PayableBy_1.HasValue ? ",@PayableBy_1=" + Utils.valNull(PayableBy_1.ToString(), true) : "") + (PayableBy_2.HasValue ? ",@PayableBy_2=" + Utils.valNull(PayableBy_2.ToString(), true) : "") + "";
		}
		
	}
}
