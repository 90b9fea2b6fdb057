/*
 * Holds the start and end values of a range search over account statement transactions and turns
 * them into one SQL call to a stored procedure. Each column has a _1 start property, and every
 * non-text column also has a _2 end property; data annotations validate these values during model
 * binding. Search reads the current user and session IDs, then appends each criterion in a fixed
 * order, and returns the whole call as text. The procedure name comes from SysDataSP, which the
 * class's Bind attribute keeps out of model binding, so request values cannot set it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class WsHeritageAccountStmtTrans_Search
{
	/// <summary>
	/// Leaves every criterion null. Search still writes an argument for each null number or date,
	/// so a fresh instance fills every filter position.
	/// </summary>
	public WsHeritageAccountStmtTrans_Search() {
		

		
	}


			
	/// <summary>
	/// Validation checks this pattern against the value's text form. A negative number such as -3
	/// fails, because its text starts with a minus sign.
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

	[Display(Name = "EntryID")]
	public Nullable<int> EntryID_1 {get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "WsHeritageAccountStmtFK")]
	public Nullable<int> WsHeritageAccountStmtFK_1 {get; set; }

	/// <summary>
	/// MaxLength caps the text at 50 characters during validation. Search sends only this start
	/// value, so TransactionId_2 never reaches the query.
	/// </summary>
	[Display(Name = "TransactionId")]
	[MaxLength(50)]
	public string TransactionId_1 {get; set; }

	/// <summary>
	/// With ApplyFormatInEditMode, edit fields also show two decimal places, so 12.5 is displayed
	/// as 12.50.
	/// </summary>
	[Display(Name = "Debit")]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> Debit_1 {get; set; }

	[Display(Name = "Credit")]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> Credit_1 {get; set; }

	[Display(Name = "TranParticular")]
	[MaxLength(150)]
	public string TranParticular_1 {get; set; }

	/// <summary>
	/// Dates are shown and edited as a two-digit day, an abbreviated month name and a four-digit
	/// year, separated by hyphens.
	/// </summary>
	[Display(Name = "TransDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public Nullable<DateTime> TransDate_1 {get; set; }

	[Display(Name = "ValueDate")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public Nullable<DateTime> ValueDate_1 {get; set; }

	[Display(Name = "DrTranBalance")]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> DrTranBalance_1 {get; set; }

	[Display(Name = "TransPartyBankSortcode")]
	[MaxLength(50)]
	public string TransPartyBankSortcode_1 {get; set; }

	[Display(Name = "TransPartyBankAccountNumber")]
	[MaxLength(50)]
	public string TransPartyBankAccountNumber_1 {get; set; }

	/// <summary>
	/// Allows up to 800 characters, far more than the other text columns in this class.
	/// </summary>
	[Display(Name = "TransPartyEmailCsv")]
	[MaxLength(800)]
	public string TransPartyEmailCsv_1 {get; set; }

	[Display(Name = "TransPartyPhoneCsv")]
	[MaxLength(800)]
	public string TransPartyPhoneCsv_1 {get; set; }

	[Display(Name = "BankUniqueID")]
	[MaxLength(100)]
	public string BankUniqueID_1 {get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

	[Display(Name = "TransPartyBankAccountFK")]
	public Nullable<int> TransPartyBankAccountFK_1 {get; set; }
			
	[Display(Name = "CrTranBalance")]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> CrTranBalance_1 {get; set; }


	/// <summary>
	/// GenericCompare is set to require this end value to be greater than or equal to EntryID_1.
	/// For example, a start of 10 and an end of 7 produce the message given here.
	/// </summary>
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "EntryID")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public Nullable<int> EntryID_2 {get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "WsHeritageAccountStmtFK")]
	[GenericCompare(CompareToPropertyName = "WsHeritageAccountStmtFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public Nullable<int> WsHeritageAccountStmtFK_2 {get; set; }

	/// <summary>
	/// Search never reads this property or any other text _2 property. Only the start values of
	/// text columns are sent.
	/// </summary>
	[Display(Name = "TransactionId")]
	[MaxLength(50)]
	public string TransactionId_2 {get; set; }

	[Display(Name = "Debit")]
	[DataType(DataType.Currency)]
	[GenericCompare(CompareToPropertyName = "Debit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> Debit_2 {get; set; }

	[Display(Name = "Credit")]
	[DataType(DataType.Currency)]
	[GenericCompare(CompareToPropertyName = "Credit_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> Credit_2 {get; set; }

	[Display(Name = "TranParticular")]
	[MaxLength(150)]
	public string TranParticular_2 {get; set; }

	[Display(Name = "TransDate")]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public Nullable<DateTime> TransDate_2 {get; set; }

	[Display(Name = "ValueDate")]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public Nullable<DateTime> ValueDate_2 {get; set; }

	[Display(Name = "DrTranBalance")]
	[DataType(DataType.Currency)]
	[GenericCompare(CompareToPropertyName = "DrTranBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> DrTranBalance_2 {get; set; }

	[Display(Name = "TransPartyBankSortcode")]
	[MaxLength(50)]
	public string TransPartyBankSortcode_2 {get; set; }

	[Display(Name = "TransPartyBankAccountNumber")]
	[MaxLength(50)]
	public string TransPartyBankAccountNumber_2 {get; set; }

	[Display(Name = "TransPartyEmailCsv")]
	[MaxLength(800)]
	public string TransPartyEmailCsv_2 {get; set; }

	[Display(Name = "TransPartyPhoneCsv")]
	[MaxLength(800)]
	public string TransPartyPhoneCsv_2 {get; set; }

	[Display(Name = "BankUniqueID")]
	[MaxLength(100)]
	public string BankUniqueID_2 {get; set; }

	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "TransPartyBankAccountFK")]
	[GenericCompare(CompareToPropertyName = "TransPartyBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public Nullable<int> TransPartyBankAccountFK_2 {get; set; }
		
	/// <summary>
	/// This is the last pair that Search appends. A new column must be added both here and at the
	/// matching position in the argument list built by Search.
	/// </summary>
	[Display(Name = "CrTranBalance")]
	[DataType(DataType.Currency)]
	[GenericCompare(CompareToPropertyName = "CrTranBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public Nullable<decimal> CrTranBalance_2 {get; set; }

	/// <summary>
	/// The private getter means only this class reads the procedure name. Callers can still replace
	/// it, but the Bind exclusion stops form input from doing so.
	/// </summary>
	public string SysDataSP { private get; set; } = "sp_Web_Ws_Heritage_AccountStmtTrans_Get";

/// <summary>
/// Builds and returns the call text without running it. Its result changes with the current session
/// values and with every criterion property.
/// </summary>
public String Search()
{
	


	// The first four arguments are an empty string literal, the user entry ID, a literal 0 and the
	// session ID; GetSessionValue receives "Ignore" as its second argument for both IDs. Each
	// criterion then follows as ", " plus the result of valNull. Arguments are positional, so
	// their order must match the procedure's parameter list. A null number becomes the text "null"
	// before valNull sees it. A value such as Debit_1 = 12.5 is passed as its ToString text, which
	// follows the current culture's decimal separator, with the flag true. Text columns are passed
	// with the flag false, and dates go through ToDateString first. The tabs and line breaks
	// inside this verbatim string are kept in the result.
	var OldSQL = $@"{SysDataSP} '',
				{MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Ignore")},
				0,
				{MyCode.Utils.GetSessionValue(Sessions.SessionID, "Ignore") }
				{ ", " + MyCode.Utils.valNull("" + (EntryID_1 == null ? "null" : EntryID_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (EntryID_2 == null ? "null" : EntryID_2.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (WsHeritageAccountStmtFK_1 == null ? "null" : WsHeritageAccountStmtFK_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (WsHeritageAccountStmtFK_2 == null ? "null" : WsHeritageAccountStmtFK_2.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull(TransactionId_1, false ) }
				{ ", " + MyCode.Utils.valNull("" + (Debit_1 == null ? "null" : Debit_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (Debit_2 == null ? "null" : Debit_2.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (Credit_1 == null ? "null" : Credit_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (Credit_2 == null ? "null" : Credit_2.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull(TranParticular_1, false ) }
				{ ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_1)) }
				{ ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransDate_2)) }
				{ ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_1)) }
				{ ", " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ValueDate_2)) }
				{ ", " + MyCode.Utils.valNull("" + (DrTranBalance_1 == null ? "null" : DrTranBalance_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (DrTranBalance_2 == null ? "null" : DrTranBalance_2.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull(TransPartyBankSortcode_1, false ) }
				{ ", " + MyCode.Utils.valNull(TransPartyBankAccountNumber_1, false ) }
				{ ", " + MyCode.Utils.valNull(TransPartyEmailCsv_1, false ) }
				{ ", " + MyCode.Utils.valNull(TransPartyPhoneCsv_1, false ) }
				{ ", " + MyCode.Utils.valNull(BankUniqueID_1, false ) }
				{ ", " + MyCode.Utils.valNull("" + (TransPartyBankAccountFK_1 == null ? "null" : TransPartyBankAccountFK_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (TransPartyBankAccountFK_2 == null ? "null" : TransPartyBankAccountFK_2.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (CrTranBalance_1 == null ? "null" : CrTranBalance_1.ToString()), true ) }
				{ ", " + MyCode.Utils.valNull("" + (CrTranBalance_2 == null ? "null" : CrTranBalance_2.ToString()), true ) }
				 ";
return OldSQL;
}


}
} 
