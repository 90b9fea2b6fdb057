/*
 * Holds range criteria for searching bank statement transactions and turns them into one T-SQL
 * EXEC text. Most criteria come in pairs, a _1 start and a _2 end, each kept in a private field
 * behind a plain property. Ids, dates and amounts become From and To arguments, and text becomes a
 * single argument. Validation attributes check the bound values before Search runs. Search then
 * reads the user and session ids from the session and appends a named argument for each criterion
 * it reads that is not null. SysDataSP names the procedure and is kept out of model binding.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class WsBankAccountStmtTrans_Search
	{
		/// <summary>
		/// No criteria are set here, so a fresh instance yields a Search text with only the user
		/// and session arguments.
		/// </summary>
		public WsBankAccountStmtTrans_Search()
		{
		}
		/// <summary>
		/// Each property returns exactly what was last assigned or bound to its field, with null
		/// meaning no filter for that criterion.
		/// </summary>
		private int? _EntryID_1;
		/// <summary>
		/// The digits-only pattern rejects negative ids such as -4, and a null value passes because
		/// the attribute ignores empty input; the same holds for every id and key criterion below.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		/// <summary>
		/// A key criterion like this one becomes a From and To pair in Search, and each side is
		/// sent only when it is set.
		/// </summary>
		private int?  _WsBankAccountStmtFK_1;
		[Display(Name = "WsBankAccountStmtFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  WsBankAccountStmtFK_1
		{
			get { return _WsBankAccountStmtFK_1; }
			set { _WsBankAccountStmtFK_1 = value; }
		}
		private DateTime?  _TransDate_1;
		/// <summary>
		/// Dates show as a two-digit day, an abbreviated month name and a four-digit year, and
		/// ApplyFormatInEditMode puts that same form in the input box, so the form posts back the
		/// text it showed.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "TransDate")]
		public DateTime?  TransDate_1
		{
			get { return _TransDate_1; }
			set { _TransDate_1 = value; }
		}
		private DateTime?  _ValueDate_1;
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "ValueDate")]
		public DateTime?  ValueDate_1
		{
			get { return _ValueDate_1; }
			set { _ValueDate_1 = value; }
		}
		private decimal?  _Debit_1;
		/// <summary>
		/// Amounts show with exactly two decimals even in edit mode, so 7 shows as 7.00 and 3.456
		/// as 3.46.
		/// </summary>
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Debit")]
		public decimal?  Debit_1
		{
			get { return _Debit_1; }
			set { _Debit_1 = value; }
		}
		private decimal?  _Credit_1;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "Credit")]
		public decimal?  Credit_1
		{
			get { return _Credit_1; }
			set { _Credit_1 = value; }
		}
		/// <summary>
		/// DrBalance and CrBalance are separate amount criteria, so a search can bound either or
		/// both, and each bound that is set adds its own argument.
		/// </summary>
		private decimal?  _DrBalance_1;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "DrBalance")]
		public decimal?  DrBalance_1
		{
			get { return _DrBalance_1; }
			set { _DrBalance_1 = value; }
		}
		private decimal?  _CrBalance_1;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "CrBalance")]
		public decimal?  CrBalance_1
		{
			get { return _CrBalance_1; }
			set { _CrBalance_1 = value; }
		}
		private string _Remarks_1;
		/// <summary>
		/// Text length limits are checked only by validation; Search appends the value at whatever
		/// length it has.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Remarks")]
		public string Remarks_1
		{
			get { return _Remarks_1; }
			set { _Remarks_1 = value; }
		}
		private string _Reference_1;
		[MaxLength(50)]
		[Display(Name = "Reference")]
		public string Reference_1
		{
			get { return _Reference_1; }
			set { _Reference_1 = value; }
		}
		private string _TransPartyBankSortcode_1;
		[MaxLength(50)]
		[Display(Name = "TransPartyBankSortcode")]
		public string TransPartyBankSortcode_1
		{
			get { return _TransPartyBankSortcode_1; }
			set { _TransPartyBankSortcode_1 = value; }
		}
		private string _TransPartyBankAccountNumber_1;
		[MaxLength(50)]
		[Display(Name = "TransPartyBankAccountNumber")]
		public string TransPartyBankAccountNumber_1
		{
			get { return _TransPartyBankAccountNumber_1; }
			set { _TransPartyBankAccountNumber_1 = value; }
		}
		private string _TransPartyEmailCsv_1;
		/// <summary>
		/// The CSV fields allow up to 800 characters, the widest limit here, and Search passes the
		/// whole text as one argument without splitting it on commas.
		/// </summary>
		[MaxLength(800)]
		[Display(Name = "TransPartyEmailCsv")]
		public string TransPartyEmailCsv_1
		{
			get { return _TransPartyEmailCsv_1; }
			set { _TransPartyEmailCsv_1 = value; }
		}
		private string _TransPartyPhoneCsv_1;
		[MaxLength(800)]
		[Display(Name = "TransPartyPhoneCsv")]
		public string TransPartyPhoneCsv_1
		{
			get { return _TransPartyPhoneCsv_1; }
			set { _TransPartyPhoneCsv_1 = value; }
		}
		private string _BankUniqueID_1;
		[MaxLength(100)]
		[Display(Name = "BankUniqueID")]
		public string BankUniqueID_1
		{
			get { return _BankUniqueID_1; }
			set { _BankUniqueID_1 = value; }
		}
		/// <summary>
		/// This key and the ones after it map to pairs of From and To arguments in Search, like
		/// EntryID.
		/// </summary>
		private int?  _TransPartyBankAccountFK_1;
		[Display(Name = "TransPartyBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  TransPartyBankAccountFK_1
		{
			get { return _TransPartyBankAccountFK_1; }
			set { _TransPartyBankAccountFK_1 = value; }
		}
		private int?  _PayerFK_1;
		[Display(Name = "PayerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  PayerFK_1
		{
			get { return _PayerFK_1; }
			set { _PayerFK_1 = value; }
		}
		private int?  _PayeeFK_1;
		[Display(Name = "PayeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  PayeeFK_1
		{
			get { return _PayeeFK_1; }
			set { _PayeeFK_1 = value; }
		}
		private int?  _PostingChartFK_1;
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  PostingChartFK_1
		{
			get { return _PostingChartFK_1; }
			set { _PostingChartFK_1 = value; }
		}
		private int?  _IcePaymentFK_1;
		[Display(Name = "IcePaymentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  IcePaymentFK_1
		{
			get { return _IcePaymentFK_1; }
			set { _IcePaymentFK_1 = value; }
		}
		private int?  _IceCheckFK_1;
		[Display(Name = "IceCheckFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  IceCheckFK_1
		{
			get { return _IceCheckFK_1; }
			set { _IceCheckFK_1 = value; }
		}
		/// <summary>
		/// ErpBalance is an amount like Debit and Credit, so Search writes it with the invariant
		/// culture.
		/// </summary>
		private decimal?  _ErpBalance_1;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[Display(Name = "ErpBalance")]
		public decimal?  ErpBalance_1
		{
			get { return _ErpBalance_1; }
			set { _ErpBalance_1 = value; }
		}
		private string _Notes_1;
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}
		private int?  _JobFK_1;
		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  JobFK_1
		{
			get { return _JobFK_1; }
			set { _JobFK_1 = value; }
		}
		private int?  _TaxableTransactionFK_1;
		[Display(Name = "TaxableTransactionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  TaxableTransactionFK_1
		{
			get { return _TaxableTransactionFK_1; }
			set { _TaxableTransactionFK_1 = value; }
		}
		private int?  _EntryID_2;
		/// <summary>
		/// Each range end carries a GenericCompare that names its start property with
		/// GreaterThanOrEqual, so a start of 20 with an end of 15 fails with this message; the
		/// start properties carry no such check.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int?  EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		private int?  _WsBankAccountStmtFK_2;
		[Display(Name = "WsBankAccountStmtFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "WsBankAccountStmtFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  WsBankAccountStmtFK_2
		{
			get { return _WsBankAccountStmtFK_2; }
			set { _WsBankAccountStmtFK_2 = value; }
		}
		private DateTime?  _TransDate_2;
		/// <summary>
		/// TransDate_2 is compared the same way with TransDate_1, yet Search sends each bound on
		/// its own, so setting only this end date filters with an upper bound alone.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "TransDate")]
		public DateTime?  TransDate_2
		{
			get { return _TransDate_2; }
			set { _TransDate_2 = value; }
		}
		private DateTime?  _ValueDate_2;
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ValueDate")]
		public DateTime?  ValueDate_2
		{
			get { return _ValueDate_2; }
			set { _ValueDate_2 = value; }
		}
		private decimal?  _Debit_2;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Debit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Debit")]
		public decimal?  Debit_2
		{
			get { return _Debit_2; }
			set { _Debit_2 = value; }
		}
		private decimal?  _Credit_2;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Credit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "Credit")]
		public decimal?  Credit_2
		{
			get { return _Credit_2; }
			set { _Credit_2 = value; }
		}
		private decimal?  _DrBalance_2;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "DrBalance")]
		public decimal?  DrBalance_2
		{
			get { return _DrBalance_2; }
			set { _DrBalance_2 = value; }
		}
		private decimal?  _CrBalance_2;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "CrBalance")]
		public decimal?  CrBalance_2
		{
			get { return _CrBalance_2; }
			set { _CrBalance_2 = value; }
		}
		private string _Remarks_2;
		/// <summary>
		/// The _2 text fields repeat the length limits of their _1 partners and carry no
		/// GenericCompare.
		/// </summary>
		[MaxLength(150)]
		[Display(Name = "Remarks")]
		public string Remarks_2
		{
			get { return _Remarks_2; }
			set { _Remarks_2 = value; }
		}
		private string _Reference_2;
		[MaxLength(50)]
		[Display(Name = "Reference")]
		public string Reference_2
		{
			get { return _Reference_2; }
			set { _Reference_2 = value; }
		}
		private string _TransPartyBankSortcode_2;
		[MaxLength(50)]
		[Display(Name = "TransPartyBankSortcode")]
		public string TransPartyBankSortcode_2
		{
			get { return _TransPartyBankSortcode_2; }
			set { _TransPartyBankSortcode_2 = value; }
		}
		private string _TransPartyBankAccountNumber_2;
		[MaxLength(50)]
		[Display(Name = "TransPartyBankAccountNumber")]
		public string TransPartyBankAccountNumber_2
		{
			get { return _TransPartyBankAccountNumber_2; }
			set { _TransPartyBankAccountNumber_2 = value; }
		}
		private string _TransPartyEmailCsv_2;
		[MaxLength(800)]
		[Display(Name = "TransPartyEmailCsv")]
		public string TransPartyEmailCsv_2
		{
			get { return _TransPartyEmailCsv_2; }
			set { _TransPartyEmailCsv_2 = value; }
		}
		private string _TransPartyPhoneCsv_2;
		[MaxLength(800)]
		[Display(Name = "TransPartyPhoneCsv")]
		public string TransPartyPhoneCsv_2
		{
			get { return _TransPartyPhoneCsv_2; }
			set { _TransPartyPhoneCsv_2 = value; }
		}
		private string _BankUniqueID_2;
		[MaxLength(100)]
		[Display(Name = "BankUniqueID")]
		public string BankUniqueID_2
		{
			get { return _BankUniqueID_2; }
			set { _BankUniqueID_2 = value; }
		}
		private int?  _TransPartyBankAccountFK_2;
		[Display(Name = "TransPartyBankAccountFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  TransPartyBankAccountFK_2
		{
			get { return _TransPartyBankAccountFK_2; }
			set { _TransPartyBankAccountFK_2 = value; }
		}
		private int?  _PayerFK_2;
		[Display(Name = "PayerFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  PayerFK_2
		{
			get { return _PayerFK_2; }
			set { _PayerFK_2 = value; }
		}
		private int?  _PayeeFK_2;
		[Display(Name = "PayeeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PayeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  PayeeFK_2
		{
			get { return _PayeeFK_2; }
			set { _PayeeFK_2 = value; }
		}
		private int?  _PostingChartFK_2;
		[Display(Name = "PostingChartFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  PostingChartFK_2
		{
			get { return _PostingChartFK_2; }
			set { _PostingChartFK_2 = value; }
		}
		private int?  _IcePaymentFK_2;
		[Display(Name = "IcePaymentFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  IcePaymentFK_2
		{
			get { return _IcePaymentFK_2; }
			set { _IcePaymentFK_2 = value; }
		}
		private int?  _IceCheckFK_2;
		[Display(Name = "IceCheckFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IceCheckFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  IceCheckFK_2
		{
			get { return _IceCheckFK_2; }
			set { _IceCheckFK_2 = value; }
		}
		private decimal?  _ErpBalance_2;
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "ErpBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "ErpBalance")]
		public decimal?  ErpBalance_2
		{
			get { return _ErpBalance_2; }
			set { _ErpBalance_2 = value; }
		}
		/// <summary>
		/// Notes_2 keeps the same 150-character limit as Notes_1.
		/// </summary>
		private string _Notes_2;
		[MaxLength(150)]
		[Display(Name = "Notes")]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}
		private int?  _JobFK_2;
		[Display(Name = "JobFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "JobFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  JobFK_2
		{
			get { return _JobFK_2; }
			set { _JobFK_2 = value; }
		}
		private int?  _TaxableTransactionFK_2;
		/// <summary>
		/// Keys are written with plain ToString(), since int text has no decimal mark; only amounts
		/// and dates get the culture and date handling seen in Search.
		/// </summary>
		[Display(Name = "TaxableTransactionFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "TaxableTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int?  TaxableTransactionFK_2
		{
			get { return _TaxableTransactionFK_2; }
			set { _TaxableTransactionFK_2 = value; }
		}
		/// <summary>
		/// The procedure name is kept per instance, and the class's Bind attribute stops a posted
		/// form from setting it, so only code that calls the setter can point Search at another
		/// procedure.
		/// </summary>
		private string _SysDataSP = @"Financial_WsBankAccountStmtTrans_Search";
		public string SysDataSP
		{
			// Only this class can read the name back, which Search does first.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		/// <summary>
		/// Builds the EXEC text in one expression: the user id and session id first, then a named
		/// argument for each criterion it reads that is not null, in the order of the properties.
		/// Because every argument is named, leaving one out does not shift the others. T-SQL still
		/// needs a default in the procedure for each omitted parameter.
		/// </summary>
		public string Search()
		{
			// Amounts use the invariant culture, so 1234.5 stays 1234.5 even under a culture whose
			// decimal mark is a comma. Dates go through Utils.ToDateString and the one-argument
			// Utils.valNull, ids pass true to Utils.valNull, and text passes false.
			string wSQL;

			// The session id goes through Utils.SingleQuotesExceptNull while the user id does not,
			// and neither call passes a fallback. With EntryID_1 10, EntryID_2 20 and Remarks_1
			// rent, the text is EXEC Financial_WsBankAccountStmtTrans_Search, the user id after
			// @pUserEntryID=, the session id after , @pSessionID=, then , @pEntryIDFrom= and ,
			// @pEntryIDTo= with what Utils.valNull makes of 10 and 20, and , @pRemarks= with its
			// result for rent.
			wSQL = "EXEC " 
				+ SysDataSP
				+ " @pUserEntryID="
				+ Utils.GetSessionValue(Sessions.UserEntryID)
				+ ", @pSessionID="
				+ Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
				+ (EntryID_1 == null ? "" : ", @pEntryIDFrom=" + Utils.valNull(EntryID_1.ToString(), true))
				+ (EntryID_2 == null ? "" : ", @pEntryIDTo=" + Utils.valNull(EntryID_2.ToString(), true))
				+ (WsBankAccountStmtFK_1 == null ? "" : ", @pWsBankAccountStmtFKFrom=" + Utils.valNull(WsBankAccountStmtFK_1.ToString(), true))
				+ (WsBankAccountStmtFK_2 == null ? "" : ", @pWsBankAccountStmtFKTo=" + Utils.valNull(WsBankAccountStmtFK_2.ToString(), true))
				+ (TransDate_1 == null ? "" : ", @pTransDateFrom=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
				+ (TransDate_2 == null ? "" : ", @pTransDateTo=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
				+ (ValueDate_1 == null ? "" : ", @pValueDateFrom=" + Utils.valNull(Utils.ToDateString(ValueDate_1)))
				+ (ValueDate_2 == null ? "" : ", @pValueDateTo=" + Utils.valNull(Utils.ToDateString(ValueDate_2)))
				+ (Debit_1 == null ? "" : ", @pDebitFrom=" + Utils.valNull(Debit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Debit_2 == null ? "" : ", @pDebitTo=" + Utils.valNull(Debit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Credit_1 == null ? "" : ", @pCreditFrom=" + Utils.valNull(Credit_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Credit_2 == null ? "" : ", @pCreditTo=" + Utils.valNull(Credit_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (DrBalance_1 == null ? "" : ", @pDrBalanceFrom=" + Utils.valNull(DrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (DrBalance_2 == null ? "" : ", @pDrBalanceTo=" + Utils.valNull(DrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (CrBalance_1 == null ? "" : ", @pCrBalanceFrom=" + Utils.valNull(CrBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (CrBalance_2 == null ? "" : ", @pCrBalanceTo=" + Utils.valNull(CrBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Remarks_1 == null ? "" : ", @pRemarks=" + Utils.valNull(Remarks_1, false))
				+ (Reference_1 == null ? "" : ", @pReference=" + Utils.valNull(Reference_1, false))
				+ (TransPartyBankSortcode_1 == null ? "" : ", @pTransPartyBankSortcode=" + Utils.valNull(TransPartyBankSortcode_1, false))
				+ (TransPartyBankAccountNumber_1 == null ? "" : ", @pTransPartyBankAccountNumber=" + Utils.valNull(TransPartyBankAccountNumber_1, false))
				+ (TransPartyEmailCsv_1 == null ? "" : ", @pTransPartyEmailCsv=" + Utils.valNull(TransPartyEmailCsv_1, false))
				+ (TransPartyPhoneCsv_1 == null ? "" : ", @pTransPartyPhoneCsv=" + Utils.valNull(TransPartyPhoneCsv_1, false))
				+ (BankUniqueID_1 == null ? "" : ", @pBankUniqueID=" + Utils.valNull(BankUniqueID_1, false))
				+ (TransPartyBankAccountFK_1 == null ? "" : ", @pTransPartyBankAccountFKFrom=" + Utils.valNull(TransPartyBankAccountFK_1.ToString(), true))
				+ (TransPartyBankAccountFK_2 == null ? "" : ", @pTransPartyBankAccountFKTo=" + Utils.valNull(TransPartyBankAccountFK_2.ToString(), true))
				+ (PayerFK_1 == null ? "" : ", @pPayerFKFrom=" + Utils.valNull(PayerFK_1.ToString(), true))
				+ (PayerFK_2 == null ? "" : ", @pPayerFKTo=" + Utils.valNull(PayerFK_2.ToString(), true))
				+ (PayeeFK_1 == null ? "" : ", @pPayeeFKFrom=" + Utils.valNull(PayeeFK_1.ToString(), true))
				+ (PayeeFK_2 == null ? "" : ", @pPayeeFKTo=" + Utils.valNull(PayeeFK_2.ToString(), true))
				+ (PostingChartFK_1 == null ? "" : ", @pPostingChartFKFrom=" + Utils.valNull(PostingChartFK_1.ToString(), true))
				+ (PostingChartFK_2 == null ? "" : ", @pPostingChartFKTo=" + Utils.valNull(PostingChartFK_2.ToString(), true))
				+ (IcePaymentFK_1 == null ? "" : ", @pIcePaymentFKFrom=" + Utils.valNull(IcePaymentFK_1.ToString(), true))
				+ (IcePaymentFK_2 == null ? "" : ", @pIcePaymentFKTo=" + Utils.valNull(IcePaymentFK_2.ToString(), true))
				+ (IceCheckFK_1 == null ? "" : ", @pIceCheckFKFrom=" + Utils.valNull(IceCheckFK_1.ToString(), true))
				+ (IceCheckFK_2 == null ? "" : ", @pIceCheckFKTo=" + Utils.valNull(IceCheckFK_2.ToString(), true))
				+ (ErpBalance_1 == null ? "" : ", @pErpBalanceFrom=" + Utils.valNull(ErpBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (ErpBalance_2 == null ? "" : ", @pErpBalanceTo=" + Utils.valNull(ErpBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
				+ (Notes_1 == null ? "" : ", @pNotes=" + Utils.valNull(Notes_1, false))
				+ (JobFK_1 == null ? "" : ", @pJobFKFrom=" + Utils.valNull(JobFK_1.ToString(), true))
				+ (JobFK_2 == null ? "" : ", @pJobFKTo=" + Utils.valNull(JobFK_2.ToString(), true))
				+ (TaxableTransactionFK_1 == null ? "" : ", @pTaxableTransactionFKFrom=" + Utils.valNull(TaxableTransactionFK_1.ToString(), true))
				+ (TaxableTransactionFK_2 == null ? "" : ", @pTaxableTransactionFKTo=" + Utils.valNull(TaxableTransactionFK_2.ToString(), true))
				;

			// Only the text is returned and nothing here runs it, so the caller must execute it
			// against the database.
			return wSQL;
		}
	}
}
