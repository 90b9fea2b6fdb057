/*
 * Holds optional lower and upper bounds that a user fills in to filter records, and turns them
 * into a single SQL EXEC command string. MVC model binding fills the paired _1/_2 properties from
 * the request. Data-annotation attributes check digits-only input and length limits, and set up a
 * compare of each upper bound against its lower bound. Search() then skips every bound left null
 * and appends the rest as named parameters after the user and session values taken from the
 * session. The procedure name comes from SysDataSP, which has a private getter, so only Search
 * reads it.
 */
using System.Globalization;
using System;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.Models;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form or query values cannot replace the
    /// procedure name; it stays at its default unless server code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class StaffLoanRepayment_Search
    {
        
	#region PrimaryKeyValue_Search
    /// <summary>
    /// DebuggerBrowsable Never hides each backing field in the debugger's variable windows, so only
    /// the public property appears there; the same holds for every field below.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _entryID_1;
	/// <summary>
	/// RegularExpressionAttribute passes a null value, so an empty lower bound is valid; a value
	/// such as -5 fails because the minus sign is not a digit.
	/// </summary>
	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_1
    {
        set { _entryID_1 = value; }
        get { return _entryID_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _entryID_2;
	/// <summary>
	/// The compare attribute names EntryID_1 and GreaterThanOrEqual, tying this upper bound to its
	/// lower bound; the same pattern repeats for each ranged pair below.
	/// </summary>
	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public int? EntryID_2
    {
        set { _entryID_2 = value; }
        get { return _entryID_2; }
    }
	#endregion PrimaryKeyValue_Search 


	#region ForeignKeyValue_Search
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _staffLoanDetailFK_1;
	[Display(Name = "StaffLoanDetailFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? StaffLoanDetailFK_1
    {
        set { _staffLoanDetailFK_1 = value; }
        get { return _staffLoanDetailFK_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _staffLoanDetailFK_2;
	[Display(Name = "StaffLoanDetailFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "StaffLoanDetailFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public int? StaffLoanDetailFK_2
    {
        set { _staffLoanDetailFK_2 = value; }
        get { return _staffLoanDetailFK_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _amount_1;
	/// <summary>
	/// The 0.00 format shows two decimals in display and edit mode, so 12.5 renders as 12.50; there
	/// is no digits-only regex here because a decimal point must be allowed.
	/// </summary>
	[Display(Name = "Amount")]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public decimal? Amount_1
    {
        set { _amount_1 = value; }
        get { return _amount_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _amount_2;
	/// <summary>
	/// Amount_2 has the same currency formatting as Amount_1, so both range ends show alike in the
	/// form.
	/// </summary>
	[Display(Name = "Amount")]
	[DataType(DataType.Currency)]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public decimal? Amount_2
    {
        set { _amount_2 = value; }
        get { return _amount_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _currencyFK_1;
	[Display(Name = "CurrencyFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? CurrencyFK_1
    {
        set { _currencyFK_1 = value; }
        get { return _currencyFK_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _currencyFK_2;
	[Display(Name = "CurrencyFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public int? CurrencyFK_2
    {
        set { _currencyFK_2 = value; }
        get { return _currencyFK_2; }
    }
    /// <summary>
    /// pYear is a short, so a typed year outside the short range cannot be bound at all, before any
    /// attribute runs.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private short? _pYear_1;
	[Display(Name = "pYear")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public short? pYear_1
    {
        set { _pYear_1 = value; }
        get { return _pYear_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private short? _pYear_2;
	[Display(Name = "pYear")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "pYear_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public short? pYear_2
    {
        set { _pYear_2 = value; }
        get { return _pYear_2; }
    }
    /// <summary>
    /// pMonth is a byte, so only 0 to 255 can be bound; the regex adds only the digits-only check,
    /// not a 1 to 12 limit.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte? _pMonth_1;
	[Display(Name = "pMonth")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public byte? pMonth_1
    {
        set { _pMonth_1 = value; }
        get { return _pMonth_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private byte? _pMonth_2;
	[Display(Name = "pMonth")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "pMonth_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public byte? pMonth_2
    {
        set { _pMonth_2 = value; }
        get { return _pMonth_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _payItemFK_1;
	[Display(Name = "PayItemFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? PayItemFK_1
    {
        set { _payItemFK_1 = value; }
        get { return _payItemFK_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _payItemFK_2;
	[Display(Name = "PayItemFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "PayItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public int? PayItemFK_2
    {
        set { _payItemFK_2 = value; }
        get { return _payItemFK_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _isLoanAmount_1;
	/// <summary>
	/// The bool? flags carry no regex or compare attribute; a null value means no filter on that
	/// flag.
	/// </summary>
	[Display(Name = "IsLoanAmount")]
	public bool? IsLoanAmount_1
    {
        set { _isLoanAmount_1 = value; }
        get { return _isLoanAmount_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _isLoanAmount_2;
	[Display(Name = "IsLoanAmount")]
	public bool? IsLoanAmount_2
    {
        set { _isLoanAmount_2 = value; }
        get { return _isLoanAmount_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _isPrincipalRepayment_1;
	[Display(Name = "IsPrincipalRepayment")]
	public bool? IsPrincipalRepayment_1
    {
        set { _isPrincipalRepayment_1 = value; }
        get { return _isPrincipalRepayment_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _isPrincipalRepayment_2;
	[Display(Name = "IsPrincipalRepayment")]
	public bool? IsPrincipalRepayment_2
    {
        set { _isPrincipalRepayment_2 = value; }
        get { return _isPrincipalRepayment_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _isInterestRepayment_1;
	[Display(Name = "IsInterestRepayment")]
	public bool? IsInterestRepayment_1
    {
        set { _isInterestRepayment_1 = value; }
        get { return _isInterestRepayment_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool? _isInterestRepayment_2;
	[Display(Name = "IsInterestRepayment")]
	public bool? IsInterestRepayment_2
    {
        set { _isInterestRepayment_2 = value; }
        get { return _isInterestRepayment_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _payHistoryFK_1;
	[Display(Name = "PayHistoryFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? PayHistoryFK_1
    {
        set { _payHistoryFK_1 = value; }
        get { return _payHistoryFK_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _payHistoryFK_2;
	[Display(Name = "PayHistoryFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "PayHistoryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public int? PayHistoryFK_2
    {
        set { _payHistoryFK_2 = value; }
        get { return _payHistoryFK_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _notes_1;
	/// <summary>
	/// MaxLength(200) fails validation when Notes_1 is longer than 200 characters; a null value
	/// passes.
	/// </summary>
	[MaxLength(200)]
	[Display(Name = "Notes")]
	public string Notes_1
    {
        set { _notes_1 = value; }
        get { return _notes_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _notes_2;
	[MaxLength(200)]
	[Display(Name = "Notes")]
	public string Notes_2
    {
        set { _notes_2 = value; }
        get { return _notes_2; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _terminationDate_1;
	/// <summary>
	/// The display pattern is a two-digit day, an abbreviated month name and a four-digit year,
	/// applied in edit mode too, so the text box shows it in that form.
	/// </summary>
	[Display(Name = "TerminationDate")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? TerminationDate_1
    {
        set { _terminationDate_1 = value; }
        get { return _terminationDate_1; }
    }
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private DateTime? _terminationDate_2;
	/// <summary>
	/// The compare attribute on TerminationDate_2 names TerminationDate_1 and GreaterThanOrEqual,
	/// the same pattern as the other ranged pairs.
	/// </summary>
	[Display(Name = "TerminationDate")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "TerminationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	public DateTime? TerminationDate_2
    {
        set { _terminationDate_2 = value; }
        get { return _terminationDate_2; }
    }
  
	#endregion //ForeignKeySearchField


	#region Search
    /// <summary>
    /// Default procedure name used when nothing assigns SysDataSP; Search places it right after
    /// EXEC.
    /// </summary>
    private string _sysDataSP = "Spw_PayrollTran_StaffLoanRepayment_Search";
    /// <summary>
    /// The setter is public but the getter is private, so other code can redirect the command to
    /// another procedure yet never read the name back.
    /// </summary>
    public string SysDataSP
    {
        private get { return _sysDataSP; }
        set { _sysDataSP = value; }
    }
	
    /// <summary>
    /// Builds the command text only and does not run it; callers must execute the returned string
    /// themselves.
    /// </summary>
    public string Search()
    {
        // The two session values always come first with no leading comma, and every optional
        // fragment starts with a comma, so the list stays well formed whether no bounds or all of
        // them are set. Every argument is named, so the order of the optional ones does not matter
        // to the call. For example, with only EntryID_1 = 10, the string is EXEC, the procedure
        // name, the @SysUserFK and @SessionID parts, then ",@EntryID_1 = " followed by whatever
        // Utils.valNull returns for "10" with true. Amounts use InvariantCulture, so 1234.5 is
        // written with a dot as the decimal separator on any server culture. Without that, a
        // culture that uses a comma would emit 1234,5, which would split into a separate argument.
        // Notes_1 passes false to valNull, unlike the numeric fields. Dates are first turned to
        // text by Utils.ToDateString and then passed to valNull.
        return   "EXEC " + this.SysDataSP
         + " @SysUserFK = "   + Utils.GetSessionValue(Sessions.UserEntryID, "105")
         + ",@SessionID = "   + Utils.GetSessionValue(Sessions.SessionID, "105") 
		 + (EntryID_1 == null? "": ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) 
		 + (EntryID_2 == null? "": ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) 
		 + (StaffLoanDetailFK_1 == null? "": ",@StaffLoanDetailFK_1 = " + Utils.valNull(StaffLoanDetailFK_1.ToString(), true)) 
		 + (StaffLoanDetailFK_2 == null? "": ",@StaffLoanDetailFK_2 = " + Utils.valNull(StaffLoanDetailFK_2.ToString(), true)) 
		 + (Amount_1 == null? "": ",@Amount_1 = " + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
		 + (Amount_2 == null? "": ",@Amount_2 = " + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) 
		 + (CurrencyFK_1 == null? "": ",@CurrencyFK_1 = " + Utils.valNull(CurrencyFK_1.ToString(), true)) 
		 + (CurrencyFK_2 == null? "": ",@CurrencyFK_2 = " + Utils.valNull(CurrencyFK_2.ToString(), true)) 
		 + (pYear_1 == null? "": ",@pYear_1 = " + Utils.valNull(pYear_1.ToString(), true)) 
		 + (pYear_2 == null? "": ",@pYear_2 = " + Utils.valNull(pYear_2.ToString(), true)) 
		 + (pMonth_1 == null? "": ",@pMonth_1 = " + Utils.valNull(pMonth_1.ToString(), true)) 
		 + (pMonth_2 == null? "": ",@pMonth_2 = " + Utils.valNull(pMonth_2.ToString(), true)) 
		 + (PayItemFK_1 == null? "": ",@PayItemFK_1 = " + Utils.valNull(PayItemFK_1.ToString(), true)) 
		 + (PayItemFK_2 == null? "": ",@PayItemFK_2 = " + Utils.valNull(PayItemFK_2.ToString(), true)) 
		 + (IsLoanAmount_1 == null? "": ",@IsLoanAmount_1 = " + Utils.valNull(IsLoanAmount_1.ToString(), true)) 
		 + (IsPrincipalRepayment_1 == null? "": ",@IsPrincipalRepayment_1 = " + Utils.valNull(IsPrincipalRepayment_1.ToString(), true)) 
		 + (IsInterestRepayment_1 == null? "": ",@IsInterestRepayment_1 = " + Utils.valNull(IsInterestRepayment_1.ToString(), true)) 
		 + (PayHistoryFK_1 == null? "": ",@PayHistoryFK_1 = " + Utils.valNull(PayHistoryFK_1.ToString(), true)) 
		 + (PayHistoryFK_2 == null? "": ",@PayHistoryFK_2 = " + Utils.valNull(PayHistoryFK_2.ToString(), true)) 
		 + (Notes_1 == null? "": ",@Notes_1 = " + Utils.valNull(Notes_1, false)) 
		 + (TerminationDate_1 == null? "": ",@TerminationDate_1 = " + Utils.valNull(Utils.ToDateString(TerminationDate_1))) 
		 + (TerminationDate_2 == null? "": ",@TerminationDate_2 = " + Utils.valNull(Utils.ToDateString(TerminationDate_2))) 
;
    }

	#endregion //Search

    }

}
