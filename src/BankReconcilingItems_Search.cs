/*
 * Holds the criteria of a search form over BankReconcilingItems and turns them into a query string
 * for a data service. Most columns have a start property ending in _1 and an end property ending
 * in _2, so filling both asks for a range. Data annotations check the input during model binding
 * and format it for display. Search reads these properties, the service name in SysDataSP and two
 * session values, and appends one numbered parameter group for each filled column. Properties left
 * null add nothing, so an empty form yields only the service name, select, from and session parts.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using ErpWeb.Services.MyCode;



namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so a posted form field with that name cannot change the
	/// service name that Search puts at the front of the query. Only code can set it, through the
	/// public setter.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BankReconcilingItems_Search
	{
		/// <summary>
		/// Key filters are nullable, so an empty box means no filter. The pattern accepts only
		/// digits, so a value such as -5 fails validation. The same pair of attributes repeats on
		/// every key column below.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BankReconciliationFK")]
		public int? BankReconciliationFK_1 {get;set;}

		/// <summary>
		/// Amounts show and edit with two decimals, so 12.5 appears as 12.50. Search sends the
		/// decimal value itself, not this display text.
		/// </summary>
		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? Amount_1 {get;set;}

		/// <summary>
		/// Flags are nullable so the form can leave them unset. A null flag sends no filter, while
		/// both true and false are sent.
		/// </summary>
		[Display(Name = "IsDebitItem")]
		public bool? IsDebitItem_1 {get;set;}

		[Display(Name = "IsUnpresentedCheque")]
		public bool? IsUnpresentedCheque_1 {get;set;}

		[Display(Name = "IsUnclearedItem")]
		public bool? IsUnclearedItem_1 {get;set;}

		[Display(Name = "IsOurError")]
		public bool? IsOurError_1 {get;set;}

		[Display(Name = "IsBankError")]
		public bool? IsBankError_1 {get;set;}

		/// <summary>
		/// Dates display and edit as day, abbreviated month name and four-digit year. Search
		/// converts them with Utils.ToDateString instead of using this format.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "DateResolved")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateResolved_1 {get;set;}

		[Display(Name = "DrBankBalanceAfterResolution")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? DrBankBalanceAfterResolution_1 {get;set;}

		/// <summary>
		/// Validation caps Notes at 800 characters. Search URL-encodes it because free text can
		/// hold &amp;, = or spaces that would otherwise split or corrupt the query string.
		/// </summary>
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1  {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DebitBankAccountFK")]
		public int? DebitBankAccountFK_1 {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CreditBankAccountFK")]
		public int? CreditBankAccountFK_1 {get;set;}

		/// <summary>
		/// The credit balance uses the same two-decimal format as the debit balance, and its end
		/// value has the same range rule.
		/// </summary>
		[Display(Name = "CrBankBalanceAfterResolution")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? CrBankBalanceAfterResolution_1 {get;set;}

		[DataType(DataType.Date)]
		[Display(Name = "BankConfirmationDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? BankConfirmationDate_1 {get;set;}

		[Display(Name = "ObjectsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ObjectsFK_1 {get;set;}

		/// <summary>
		/// Eid has no table prefix here or in Search, where both the select list and the filter
		/// name the column without one.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Eid")]
		public int? Eid_1 {get;set;}

		[Display(Name = "IcePaymentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IcePaymentFK_1 {get;set;}

		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? IceCheckFK_1 {get;set;}

		/// <summary>
		/// End values must be at least the start value. With EntryID_1 = 10, an EntryID_2 of 5
		/// fails validation and 10 or more passes. Each _2 property below names its own _1 partner
		/// as a string, so renaming a start property means changing that string too.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? EntryID_2 {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "BankReconciliationFK")]
		[GenericCompare(CompareToPropertyName = "BankReconciliationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? BankReconciliationFK_2 {get;set;}

		[Display(Name = "Amount")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? Amount_2 {get;set;}

		/// <summary>
		/// End flags and Notes_2 carry no comparison rule. Search reads only the _1 value of each
		/// flag and of Notes, and sends a start pair with no end pair for them.
		/// </summary>
		[Display(Name = "IsDebitItem")]
		public bool? IsDebitItem_2 {get;set;}

		[Display(Name = "IsUnpresentedCheque")]
		public bool? IsUnpresentedCheque_2 {get;set;}

		[Display(Name = "IsUnclearedItem")]
		public bool? IsUnclearedItem_2 {get;set;}

		[Display(Name = "IsOurError")]
		public bool? IsOurError_2 {get;set;}

		[Display(Name = "IsBankError")]
		public bool? IsBankError_2 {get;set;}

		/// <summary>
		/// Date ranges follow the same rule, so a DateResolved_2 earlier than DateResolved_1 is
		/// rejected before any query is built.
		/// </summary>
		[DataType(DataType.Date)]
		[Display(Name = "DateResolved")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateResolved_2 {get;set;}

		[Display(Name = "DrBankBalanceAfterResolution")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DrBankBalanceAfterResolution_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? DrBankBalanceAfterResolution_2 {get;set;}

		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_2  {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DebitBankAccountFK")]
		[GenericCompare(CompareToPropertyName = "DebitBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? DebitBankAccountFK_2 {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "CreditBankAccountFK")]
		[GenericCompare(CompareToPropertyName = "CreditBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? CreditBankAccountFK_2 {get;set;}

		[Display(Name = "CrBankBalanceAfterResolution")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "CrBankBalanceAfterResolution_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public decimal? CrBankBalanceAfterResolution_2 {get;set;}

		[DataType(DataType.Date)]
		[Display(Name = "BankConfirmationDate")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "BankConfirmationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? BankConfirmationDate_2 {get;set;}

		[Display(Name = "ObjectsFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ObjectsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ObjectsFK_2 {get;set;}

		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "Eid")]
		[GenericCompare(CompareToPropertyName = "Eid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? Eid_2 {get;set;}

		[Display(Name = "IcePaymentFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IcePaymentFK_2 {get;set;}

		[Display(Name = "IceCheckFK")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "IceCheckFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? IceCheckFK_2 {get;set;}

		/// <summary>
		/// Backing field for the service name that opens the string Search returns. It keeps this
		/// default until a caller sets another value.
		/// </summary>
		string _SysDataSP = "sysDataServices_9below";

		public string SysDataSP
		{
			// The getter is private, so outside code can set the name but cannot read it back;
			// only Search reads it.
			private get { return _SysDataSP; }
		    set { _SysDataSP = value; }
		}

		
		/// <summary>
		/// Builds the query by concatenation in a fixed order. It starts with the service name, the
		/// select list and the from clause. Next come the current user's entry ID under
		/// whereSkipAccessCheck and the session ID as sv1, both read with "0" as the fallback
		/// value. Last come filters numbered 1 to 19 in the order of the selected columns.
		/// </summary>
		public string Search()
		{
			// Filter number n sends qscn/qsvn for the start column and value and qecn/qevn for the
			// end. For example, EntryID_1 alone adds only the qsc1/qsv1 pair. Integers and flags
			// use plain ToString, and flags give True or False. Decimals use the invariant
			// culture, so 1234.5 is written with a dot even where the server culture uses a comma.
			// Dates go through Utils.ToDateString and then valNull without the second argument
			// that the other values pass.
			return              SysDataSP + 
			"&props=Select BankReconcilingItems.EntryID, BankReconcilingItems.BankReconciliationFK, BankReconcilingItems.Amount, BankReconcilingItems.IsDebitItem, BankReconcilingItems.IsUnpresentedCheque, BankReconcilingItems.IsUnclearedItem, BankReconcilingItems.IsOurError, BankReconcilingItems.IsBankError, BankReconcilingItems.DateResolved, BankReconcilingItems.DrBankBalanceAfterResolution, BankReconcilingItems.Notes, BankReconcilingItems.DebitBankAccountFK, BankReconcilingItems.CreditBankAccountFK, BankReconcilingItems.CrBankBalanceAfterResolution, BankReconcilingItems.BankConfirmationDate, BankReconcilingItems.ObjectsFK, Eid, BankReconcilingItems.IcePaymentFK, BankReconcilingItems.IceCheckFK "
			+ "&from=FROM BankReconcilingItems"
			+ " &whereSkipAccessCheck=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") 
			+ "&sv1=" + Utils.GetSessionValue(Sessions.SessionID, "0")
			+ (EntryID_1 == null ? "" : "&qsc1=BankReconcilingItems.EntryID&qsv1=" + Utils.valNull(EntryID_1.ToString(), true)) 
			+ (EntryID_2 == null ? "" : "&qec1=BankReconcilingItems.EntryID&qev1=" + Utils.valNull(EntryID_2.ToString(), true)) 
			+ (BankReconciliationFK_1 == null ? "" : "&qsc2=BankReconcilingItems.BankReconciliationFK&qsv2=" + Utils.valNull(BankReconciliationFK_1.ToString(), true)) 
			+ (BankReconciliationFK_2 == null ? "" : "&qec2=BankReconcilingItems.BankReconciliationFK&qev2=" + Utils.valNull(BankReconciliationFK_2.ToString(), true)) 
			+ (Amount_1 == null ? "" : "&qsc3=BankReconcilingItems.Amount&qsv3=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
			+ (Amount_2 == null ? "" : "&qec3=BankReconcilingItems.Amount&qev3=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
			+ (IsDebitItem_1 == null ? "" : "&qsc4=BankReconcilingItems.IsDebitItem&qsv4=" + Utils.valNull(IsDebitItem_1.ToString(), true)) 
			+ (IsUnpresentedCheque_1 == null ? "" : "&qsc5=BankReconcilingItems.IsUnpresentedCheque&qsv5=" + Utils.valNull(IsUnpresentedCheque_1.ToString(), true)) 
			+ (IsUnclearedItem_1 == null ? "" : "&qsc6=BankReconcilingItems.IsUnclearedItem&qsv6=" + Utils.valNull(IsUnclearedItem_1.ToString(), true)) 
			+ (IsOurError_1 == null ? "" : "&qsc7=BankReconcilingItems.IsOurError&qsv7=" + Utils.valNull(IsOurError_1.ToString(), true)) 
			+ (IsBankError_1 == null ? "" : "&qsc8=BankReconcilingItems.IsBankError&qsv8=" + Utils.valNull(IsBankError_1.ToString(), true)) 
			+ (DateResolved_1 == null ? "" : "&qsc9=BankReconcilingItems.DateResolved&qsv9=" + Utils.valNull(Utils.ToDateString(DateResolved_1))) 
			+ (DateResolved_2 == null ? "" : "&qec9=BankReconcilingItems.DateResolved&qev9=" + Utils.valNull(Utils.ToDateString(DateResolved_2))) 
			+ (DrBankBalanceAfterResolution_1 == null ? "" : "&qsc10=BankReconcilingItems.DrBankBalanceAfterResolution&qsv10=" + Utils.valNull(DrBankBalanceAfterResolution_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
			+ (DrBankBalanceAfterResolution_2 == null ? "" : "&qec10=BankReconcilingItems.DrBankBalanceAfterResolution&qev10=" + Utils.valNull(DrBankBalanceAfterResolution_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
			+ (Notes_1 == null ? "" : "&qsc11=BankReconcilingItems.Notes&qsv11=" + HttpUtility.UrlEncode(Utils.valNull(Notes_1, false))) 
			+ (DebitBankAccountFK_1 == null ? "" : "&qsc12=BankReconcilingItems.DebitBankAccountFK&qsv12=" + Utils.valNull(DebitBankAccountFK_1.ToString(), true)) 
			+ (DebitBankAccountFK_2 == null ? "" : "&qec12=BankReconcilingItems.DebitBankAccountFK&qev12=" + Utils.valNull(DebitBankAccountFK_2.ToString(), true)) 
			+ (CreditBankAccountFK_1 == null ? "" : "&qsc13=BankReconcilingItems.CreditBankAccountFK&qsv13=" + Utils.valNull(CreditBankAccountFK_1.ToString(), true)) 
			+ (CreditBankAccountFK_2 == null ? "" : "&qec13=BankReconcilingItems.CreditBankAccountFK&qev13=" + Utils.valNull(CreditBankAccountFK_2.ToString(), true)) 
			+ (CrBankBalanceAfterResolution_1 == null ? "" : "&qsc14=BankReconcilingItems.CrBankBalanceAfterResolution&qsv14=" + Utils.valNull(CrBankBalanceAfterResolution_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
			+ (CrBankBalanceAfterResolution_2 == null ? "" : "&qec14=BankReconcilingItems.CrBankBalanceAfterResolution&qev14=" + Utils.valNull(CrBankBalanceAfterResolution_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
			+ (BankConfirmationDate_1 == null ? "" : "&qsc15=BankReconcilingItems.BankConfirmationDate&qsv15=" + Utils.valNull(Utils.ToDateString(BankConfirmationDate_1))) 
			+ (BankConfirmationDate_2 == null ? "" : "&qec15=BankReconcilingItems.BankConfirmationDate&qev15=" + Utils.valNull(Utils.ToDateString(BankConfirmationDate_2))) 
			+ (ObjectsFK_1 == null ? "" : "&qsc16=BankReconcilingItems.ObjectsFK&qsv16=" + Utils.valNull(ObjectsFK_1.ToString(), true)) 
			+ (ObjectsFK_2 == null ? "" : "&qec16=BankReconcilingItems.ObjectsFK&qev16=" + Utils.valNull(ObjectsFK_2.ToString(), true)) 
			+ (Eid_1 == null ? "" : "&qsc17=Eid&qsv17=" + Utils.valNull(Eid_1.ToString(), true)) 
			+ (Eid_2 == null ? "" : "&qec17=Eid&qev17=" + Utils.valNull(Eid_2.ToString(), true)) 
			+ (IcePaymentFK_1 == null ? "" : "&qsc18=BankReconcilingItems.IcePaymentFK&qsv18=" + Utils.valNull(IcePaymentFK_1.ToString(), true)) 
			+ (IcePaymentFK_2 == null ? "" : "&qec18=BankReconcilingItems.IcePaymentFK&qev18=" + Utils.valNull(IcePaymentFK_2.ToString(), true)) 
			+ (IceCheckFK_1 == null ? "" : "&qsc19=BankReconcilingItems.IceCheckFK&qsv19=" + Utils.valNull(IceCheckFK_1.ToString(), true)) 
			+ (IceCheckFK_2 == null ? "" : "&qec19=BankReconcilingItems.IceCheckFK&qev19=" + Utils.valNull(IceCheckFK_2.ToString(), true)) 
			;
		}
	}
}
