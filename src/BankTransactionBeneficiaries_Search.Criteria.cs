/*
 * Holds bank transaction beneficiary search criteria as paired start and end values and turns the
 * ones that are set into a single request string. Each filter has a _1 (start) and a _2 (end)
 * property. Data annotations validate them when MVC binds the model, and each numeric _2 property
 * is compared against its _1 partner. Search reads the set criteria, two session values and
 * SysDataSP. The class-level Bind exclusion keeps SysDataSP out of binding, so code must assign it
 * before calling Search.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.Diagnostics;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankTransactionBeneficiaries_Search
    {
        string _SysDataSP;
        /// <summary>
        /// The setter is public and the getter private, so other code can assign this value but
        /// only this class reads it, inside Search. Because it is excluded from binding, request
        /// data can never fill it.
        /// </summary>
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }


    /// <summary>
    /// Backing fields are hidden from the debugger's variable windows, so only the properties
    /// appear there. Null means the filter is not set, and Search then leaves its member out
    /// entirely.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_1 = null;
    /// <summary>
    /// The pattern accepts digits only, so a negative id such as -3 fails validation even though
    /// int? could hold it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1
    {
        get { return _EntryID_1; }
        set { _EntryID_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _Beneficiary_1 = null;
    /// <summary>
    /// Uses the same digits-only rule as EntryID_1. 0 passes, but -1 does not.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Beneficiary")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? Beneficiary_1
    {
        get { return _Beneficiary_1; }
        set { _Beneficiary_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _Amount_1 = null;
    /// <summary>
    /// Shown and edited with two decimals, for example 12.5 appears as 12.50. No digit pattern
    /// applies here, so fractional amounts pass validation.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? Amount_1
    {
        get { return _Amount_1; }
        set { _Amount_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RevenueFK_1 = null;
    /// <summary>
    /// Uses the digits-only rule like the other numeric ids.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "RevenueFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? RevenueFK_1
    {
        get { return _RevenueFK_1; }
        set { _RevenueFK_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _AgencyCode_1 = null;
    /// <summary>
    /// MaxLength(50) makes validation fail for any string longer than 50 characters. An empty
    /// string is not null, so Search still includes it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "AgencyCode")]
    [System.ComponentModel.DataAnnotations.MaxLength(50)]
    public string AgencyCode_1
    {
        get { return _AgencyCode_1; }
        set { _AgencyCode_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RevenueCode_1 = null;
    /// <summary>
    /// Uses the same 50-character limit as AgencyCode_1.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "RevenueCode")]
    [System.ComponentModel.DataAnnotations.MaxLength(50)]
    public string RevenueCode_1
    {
        get { return _RevenueCode_1; }
        set { _RevenueCode_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PostingChartFK_1 = null;
    /// <summary>
    /// Digits-only, like the other id filters.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "PostingChartFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PostingChartFK_1
    {
        get { return _PostingChartFK_1; }
        set { _PostingChartFK_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_1 = null;
    /// <summary>
    /// Notes allow up to 250 characters, five times the code fields.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    public string Notes_1
    {
        get { return _Notes_1; }
        set { _Notes_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _BankTransactionFK_1 = null;
    /// <summary>
    /// Digits-only, like the other id filters.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "BankTransactionFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BankTransactionFK_1
    {
        get { return _BankTransactionFK_1; }
        set { _BankTransactionFK_1 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _EntryID_2 = null;
    /// <summary>
    /// GenericCompare ties this end value to EntryID_1, and its operator asks for EntryID_2 &gt;=
    /// EntryID_1. For example, a range of 10 to 20 passes, 15 to 15 passes because equal values are
    /// allowed, and 20 to 10 fails with the message shown.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2
    {
        get { return _EntryID_2; }
        set { _EntryID_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _Beneficiary_2 = null;
    /// <summary>
    /// Same start/end rule as EntryID, here against Beneficiary_1.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "Beneficiary_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Beneficiary")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? Beneficiary_2
    {
        get { return _Beneficiary_2; }
        set { _Beneficiary_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private decimal? _Amount_2 = null;
    /// <summary>
    /// Compares decimals against Amount_1, so a range of 10.50 to 10.49 fails while 10.50 to 10.50
    /// passes.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
    [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
    [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    public decimal? Amount_2
    {
        get { return _Amount_2; }
        set { _Amount_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _RevenueFK_2 = null;
    /// <summary>
    /// End of the RevenueFK range, checked against RevenueFK_1.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "RevenueFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? RevenueFK_2
    {
        get { return _RevenueFK_2; }
        set { _RevenueFK_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _AgencyCode_2 = null;
    /// <summary>
    /// The string end values carry only a length limit, with no compare against their start value.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "AgencyCode")]
    [System.ComponentModel.DataAnnotations.MaxLength(50)]
    public string AgencyCode_2
    {
        get { return _AgencyCode_2; }
        set { _AgencyCode_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _RevenueCode_2 = null;
    [System.ComponentModel.DataAnnotations.Display(Name = "RevenueCode")]
    [System.ComponentModel.DataAnnotations.MaxLength(50)]
    public string RevenueCode_2
    {
        get { return _RevenueCode_2; }
        set { _RevenueCode_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _PostingChartFK_2 = null;
    /// <summary>
    /// End of the PostingChartFK range, checked against PostingChartFK_1.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "PostingChartFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PostingChartFK_2
    {
        get { return _PostingChartFK_2; }
        set { _PostingChartFK_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string _Notes_2 = null;
    /// <summary>
    /// Same 250-character limit as Notes_1.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
    [System.ComponentModel.DataAnnotations.MaxLength(250)]
    public string Notes_2
    {
        get { return _Notes_2; }
        set { _Notes_2 = value; }
    }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int? _BankTransactionFK_2 = null;
    /// <summary>
    /// End of the BankTransactionFK range, checked against BankTransactionFK_1.
    /// </summary>
    [GenericCompare(CompareToPropertyName = "BankTransactionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
    [System.ComponentModel.DataAnnotations.Display(Name = "BankTransactionFK")]
    [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
    public int? BankTransactionFK_2
    {
        get { return _BankTransactionFK_2; }
        set { _BankTransactionFK_2 = value; }
    }
        /// <summary>
        /// Builds the criteria string by concatenation. Five fixed members come first, then one
        /// optional member for each criterion that is set. Every optional member begins with its
        /// own comma, so the output stays well formed whether none or all of them are present.
        /// </summary>
        public string Search()
        {
            // Compare is always sent as Y. UserEntryID goes in without quotes and SessionID inside
            // quotes, both read through GetSessionValue with "0" as the default. Numeric criteria
            // pass true to valNull and strings pass false. Amounts use the invariant culture, so
            // 1234.5 is written as 1234.5 rather than 1234,5 under a comma-decimal culture. As an
            // example, with only EntryID_1 = 5 set, the string gets one extra member, "EntryID_1":
            // followed by valNull("5", true), before the closing brace.
            return "{ "
            + " \"Op\":\"BankTransactionBeneficiaries_Search\""
            + ", \"Compare\":\"Y\""
            + ", \"SysDataSP\": \"" + SysDataSP + "\""
            + ", \"UserEntryID\": " + Utils.GetSessionValue(Sessions.UserEntryID,"0")
            + ", \"SessionID\": \"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\""

            + (EntryID_1.HasValue ? ", \"EntryID_1\":" + Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ", \"EntryID_2\":" + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (Beneficiary_1.HasValue ? ", \"Beneficiary_1\":" + Utils.valNull(Beneficiary_1.ToString(), true) : "")
            + (Beneficiary_2.HasValue ? ", \"Beneficiary_2\":" + Utils.valNull(Beneficiary_2.ToString(), true) : "")
            + (Amount_1.HasValue ? ", \"Amount_1\":" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (Amount_2.HasValue ? ", \"Amount_2\":" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (RevenueFK_1.HasValue ? ", \"RevenueFK_1\":" + Utils.valNull(RevenueFK_1.ToString(), true) : "")
            + (RevenueFK_2.HasValue ? ", \"RevenueFK_2\":" + Utils.valNull(RevenueFK_2.ToString(), true) : "")
            + (AgencyCode_1 != null ? ", \"AgencyCode_1\":" + Utils.valNull(AgencyCode_1, false) : "")
            + (RevenueCode_1 != null ? ", \"RevenueCode_1\":" + Utils.valNull(RevenueCode_1, false) : "")
            + (PostingChartFK_1.HasValue ? ", \"PostingChartFK_1\":" + Utils.valNull(PostingChartFK_1.ToString(), true) : "")
            + (PostingChartFK_2.HasValue ? ", \"PostingChartFK_2\":" + Utils.valNull(PostingChartFK_2.ToString(), true) : "")
            + (Notes_1 != null ? ", \"Notes_1\":" + Utils.valNull(Notes_1, false) : "")
            + (BankTransactionFK_1.HasValue ? ", \"BankTransactionFK_1\":" + Utils.valNull(BankTransactionFK_1.ToString(), true) : "")
            + (BankTransactionFK_2.HasValue ? ", \"BankTransactionFK_2\":" + Utils.valNull(BankTransactionFK_2.ToString(), true) : "")
            + "}";	
        }


    }
}
