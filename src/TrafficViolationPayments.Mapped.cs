/*
 * Holds one traffic-violation payment row from tbTrafficViolationPayments, with each column in a
 * private backing field behind a plain property. Four navigation properties load the violation,
 * bank account, currency and paying customer through DTO queries built from the key values, and
 * cache the first row found. The static builders produce positional exec calls to one shared
 * stored-procedure name. A leading mode string ('ALL', 'First', 'Last', 'Prev', 'Next') picks the
 * operation, and since the arguments carry no names, their order must match the procedure's
 * parameter list.
 */
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
	[Table("tbTrafficViolationPayments", Schema = "dbo")]
	public partial class TrafficViolationPayments
	{
		/// <summary>
		/// Backing fields are hidden from the debugger's variable windows, so only the public
		/// properties show there.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _entryID;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _trafficViolationFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime _transDate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _valueDate;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int _bankAccountFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private decimal _amount;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _paymentRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _receiptRef;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _currencyFK;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _paidBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _createdBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _createdOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int? _updatedBy;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private System.DateTime? _updatedOn;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool _isDeleted;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private long _sysRowVersion;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string _sysRef;

		/// <summary>
		/// Caches for the navigation properties. Each is set on the first read that finds a row and
		/// is not cleared when the matching key property is set.
		/// </summary>
		private TrafficViolation _trafficViolationTrafficViolationFK;

		private BankAccount _bankAccountBankAccountFK;

		private Currency _currencyCurrencyFK;

		private Customer _customerPaidBy;

		public TrafficViolationPayments()
        {
        }

		/// <summary>
		/// Default procedure name; it is static, so every instance and builder shares it.
		/// </summary>
		private static string _sysDataSP = "spSysDataTrafficViolationPayments";

		/// <summary>
		/// Identity value assigned by the database.
		/// </summary>
		[Key]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Id")]
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		public int EntryID
		{
			get => _entryID;
			set => _entryID = value;
		}

		/// <summary>
		/// Required key of the parent violation; the navigation property queries with it even when
		/// it is 0.
		/// </summary>
		[Display(Name = "Traffic Violation")]
		[Required]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[ForeignKey("TrafficViolationTrafficViolationFK")]
		public int TrafficViolationFK
		{
			get => _trafficViolationFK;
			set => _trafficViolationFK = value;
		}

		/// <summary>
		/// Non-nullable, so an unset value is DateTime.MinValue, not null, and Required passes for
		/// it.
		/// </summary>
		[Required]
		[DataType(DataType.Date)]
		[Display(Name = "Trans Date")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime TransDate
		{
			get => _transDate;
			set => _transDate = value;
		}

		[Display(Name = "Value Date")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? ValueDate
		{
			get => _valueDate;
			set => _valueDate = value;
		}

		/// <summary>
		/// Required key; like TrafficViolationFK, it goes into the lookup query without a range
		/// check.
		/// </summary>
		[Display(Name = "Bank Account")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Required]
		public int BankAccountFK
		{
			get => _bankAccountFK;
			set => _bankAccountFK = value;
		}

		/// <summary>
		/// Non-nullable, so it defaults to 0 when unset.
		/// </summary>
		[DataType(DataType.Currency)]
		[Display(Name = "Amount")]
		[Required]
		public decimal Amount
		{
			get => _amount;
			set => _amount = value;
		}

		/// <summary>
		/// Required, up to 50 characters.
		/// </summary>
		[Required]
		[Display(Name = "Payment Ref")]
		[MaxLength(50)]
		public string PaymentRef
		{
			get => _paymentRef;
			set => _paymentRef = value;
		}

		[Display(Name = "Receipt Ref")]
		[MaxLength(50)]
		public string ReceiptRef
		{
			get => _receiptRef;
			set => _receiptRef = value;
		}

		/// <summary>
		/// Optional; when it is null, CurrencyCurrencyFK returns null without a query.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Currency")]
		public int? CurrencyFK
		{
			get => _currencyFK;
			set => _currencyFK = value;
		}

		/// <summary>
		/// Optional customer key read by CustomerPaidBy, which skips the query when it is null.
		/// </summary>
		[Display(Name = "Paid By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? PaidBy
		{
			get => _paidBy;
			set => _paidBy = value;
		}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Created By")]
		public int? CreatedBy
		{
			get => _createdBy;
			set => _createdBy = value;
		}

		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "Created On")]
		[DataType(DataType.Date)]
		public System.DateTime? CreatedOn
		{
			get => _createdOn;
			set => _createdOn = value;
		}

		[Display(Name = "Updated By")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? UpdatedBy
		{
			get => _updatedBy;
			set => _updatedBy = value;
		}

		[DataType(DataType.Date)]
		[Display(Name = "Updated On")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public System.DateTime? UpdatedOn
		{
			get => _updatedOn;
			set => _updatedOn = value;
		}

		[Required]
		[Display(Name = "Deleted?")]
		public bool IsDeleted
		{
			get => _isDeleted;
			set => _isDeleted = value;
		}

		[System.Web.Mvc.HiddenInput]
		[Display(Name = "Sys Row Version")]
		public long SysRowVersion
		{
			get => _sysRowVersion;
			set => _sysRowVersion = value;
		}

		[MaxLength(150)]
		[Display(Name = "Sys Ref")]
		public string SysRef
		{
			get => _sysRef;
			set => _sysRef = value;
		}

		[InverseProperty("TrafficViolationPaymentsTrafficViolationFKs")]
		[ForeignKey("TrafficViolationFK")]
		public virtual TrafficViolation TrafficViolationTrafficViolationFK
		{
			get
			{
				// Loads only while the cache is null. A missing row leaves the cache null, so
				// every later read queries again.
				if (_trafficViolationTrafficViolationFK == null)
				{
					// Reads Result from the DTO call and keeps the first row, or null when the
					// query returns none.
					_trafficViolationTrafficViolationFK = DTO.TrafficViolation("SELECT * FROM tbTrafficViolation WHERE EntryID = " + TrafficViolationFK.ToString()).Result.FirstOrDefault();
				}
				return _trafficViolationTrafficViolationFK;
			}
		}

		[ForeignKey("BankAccountFK")]
		[InverseProperty("TrafficViolationPaymentsBankAccountFKs")]
		public virtual BankAccount BankAccountBankAccountFK
		{
			get
			{
				if (_bankAccountBankAccountFK == null)
				{
					// The same pattern against tbBankAccount, keyed on BankAccountFK.
					_bankAccountBankAccountFK = DTO.BankAccount("SELECT * FROM tbBankAccount WHERE EntryID = " + BankAccountFK.ToString()).Result.FirstOrDefault();
				}
				return _bankAccountBankAccountFK;
			}
		}

		[InverseProperty("TrafficViolationPaymentsCurrencyFKs")]
		[ForeignKey("CurrencyFK")]
		public virtual Currency CurrencyCurrencyFK
		{
			get
			{
				// The check on CurrencyFK matters because a null int? prints as an empty string,
				// which would leave the WHERE clause with no value.
				if (_currencyCurrencyFK == null && CurrencyFK != null)
				{
					_currencyCurrencyFK = DTO.Currency("SELECT * FROM tbCurrency WHERE EntryID = " + CurrencyFK.ToString()).Result.FirstOrDefault();
				}
				return _currencyCurrencyFK;
			}
		}

		[ForeignKey("PaidBy")]
		[InverseProperty("TrafficViolationPaymentsPaidBys")]
		public virtual Customer CustomerPaidBy
		{
			get
			{
				// The same guard for PaidBy before querying tbCustomer.
				if (_customerPaidBy == null && PaidBy != null)
				{
					_customerPaidBy = DTO.Customer("SELECT * FROM tbCustomer WHERE EntryID = " + PaidBy.ToString()).Result.FirstOrDefault();
				}
				return _customerPaidBy;
			}
		}

		/// <summary>
		/// Public setter, private getter: callers can point every builder at another procedure but
		/// cannot read the name.
		/// </summary>
		public static string SysDataSP
		{
			private get => _sysDataSP;
			set => _sysDataSP = value;
		}

		/// <summary>
		/// Positional call with mode 'ALL', then user id, quoted session id, search, page number
		/// and page size. Both session reads pass "1" as GetSessionValue's second argument.
		/// Example: pageNo 2 and pageSize 25 end the text with ,2, 25.
		/// </summary>
		public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
		{
			return $"exec {SysDataSP} 'ALL', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")},{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))},{ErpWeb.Services.MyCode.Utils.valNull(search)},{pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)}, {pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// The id takes the fifth position, which ALL uses for pageNo, and no page size is sent.
		/// </summary>
		public static string RowFirst(int id, string search = "")
		{
			return $"exec {SysDataSP} 'First', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")},{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))},{ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Same as RowFirst, with mode 'Last'.
		/// </summary>
		public static string RowLast(int id, string search = "")
		{
			return $"exec {SysDataSP} 'Last', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")},{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))},{ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Same as RowFirst; the mode is spelled 'Prev' here, not 'Previous'.
		/// </summary>
		public static string RowPrevious(int id, string search = "")
		{
			return $"exec {SysDataSP} 'Prev', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")},{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))},{ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Same as RowFirst, with mode 'Next'.
		/// </summary>
		public static string RowNext(int id, string search = "")
		{
			return $"exec {SysDataSP} 'Next', {ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1")},{ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1"))},{ErpWeb.Services.MyCode.Utils.valNull(search)}, {id.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
		}
	}
}
