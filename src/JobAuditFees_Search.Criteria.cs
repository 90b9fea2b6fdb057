/*
 * Holds start and end bounds for filtering by several columns and turns the ones that are set into
 * query text. Each column has a _1 property for its lower bound and a _2 property for its upper
 * bound. Integer bounds must be digits only, and GenericCompare is set on each _2 to compare it
 * with its _1 using GreaterThanOrEqual. Search begins with WHERE 1=1 and the SysDataSP value, then
 * adds the values Utils.GetSessionValue returns for Sessions.UserEntryID and Sessions.SessionID.
 * After that it appends one AND condition for each bound that holds a value, so unset bounds leave
 * nothing in the result.
 */
using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.ComponentModel.DataAnnotations; using System.ComponentModel.DataAnnotations.Schema; using System.Text.RegularExpressions; using System.Net; using System.Net.Http; using System.Threading.Tasks; using ErpWeb.Services.MyCode;  namespace ErpWeb.Services.Models { 

public partial class JobAuditFees_Search{ 

/// <summary>
/// Lower bound for EntryID: when set, Search adds an EntryID &gt;= condition, and when null it adds
/// nothing for it. The ^\d+$ pattern is checked against the value's text, so a negative number such
/// as -3 fails while a null value passes.
/// </summary>
[Display(Name = "EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? EntryID_1 {get;set;}


/// <summary>
/// Follows the same pattern as EntryID_1: a value becomes a JobFK &gt;= condition, and null adds
/// nothing.
/// </summary>
[Display(Name = "JobFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? JobFK_1 {get;set;}


[Display(Name = "Auditors")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? Auditors_1 {get;set;}


/// <summary>
/// Declared as byte?, so it can only hold 0 to 255, and an entry above that cannot bind to it.
/// Search turns it into text with byte's ToString.
/// </summary>
[Display(Name = "TeamSize")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public byte? TeamSize_1 {get;set;}


[Display(Name = "FinancialAuditFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? FinancialAuditFK_1 {get;set;}


/// <summary>
/// Decimal lower bound with no digits-only pattern, so fractional rates are accepted. DisplayFormat
/// 0.00 shows 12.5 as 12.50, both on display and in edit fields.
/// </summary>
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
[Display(Name = "BillingRate")]
public decimal? BillingRate_1 {get;set;}


[Display(Name = "BillingFrequencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? BillingFrequencyFK_1 {get;set;}


[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
[Display(Name = "Amount")]
public decimal? Amount_1 {get;set;}


[Display(Name = "CurrencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? CurrencyFK_1 {get;set;}


/// <summary>
/// Date lower bound shown as day, abbreviated month and four-digit year, also while editing. Search
/// passes it through Utils.ToDateString, not ToString, before adding TransDate &gt;=.
/// </summary>
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "TransDate")]
public DateTime? TransDate_1 {get;set;}


/// <summary>
/// Unlike the numeric fields, this is matched with Reference = rather than a range. The condition
/// is added whenever the value is not null, and MaxLength caps it at 50 characters.
/// </summary>
[MaxLength( 50 )]
[Display(Name = "Reference")]
public string Reference_1 {get;set;}


/// <summary>
/// Exact-match filter like Reference_1, capped at 800 characters.
/// </summary>
[MaxLength( 800 )]
[Display(Name = "Notes")]
public string Notes_1 {get;set;}


[Display(Name = "CostAllocation")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? CostAllocation_1 {get;set;}


[Display(Name = "ItemCount")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
public int? ItemCount_1 {get;set;}


/// <summary>
/// Upper bound for EntryID, giving EntryID &lt;= in Search. GenericCompare checks it against
/// EntryID_1 with GreaterThanOrEqual. A start of 10 with an end of 4 is the case its message
/// describes, while 7 and 7 meet the rule.
/// </summary>
[Display(Name = "EntryID")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="EntryID_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? EntryID_2 {get;set;}


[Display(Name = "JobFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="JobFK_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? JobFK_2 {get;set;}


[Display(Name = "Auditors")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="Auditors_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? Auditors_2 {get;set;}


/// <summary>
/// Upper bound on TeamSize, also a byte?, checked against TeamSize_1 by GenericCompare.
/// </summary>
[Display(Name = "TeamSize")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="TeamSize_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public byte? TeamSize_2 {get;set;}


[Display(Name = "FinancialAuditFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="FinancialAuditFK_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? FinancialAuditFK_2 {get;set;}


/// <summary>
/// Decimal upper bound that yields BillingRate &lt;= in Search. Unlike the integer bounds, it
/// carries no digits-only pattern.
/// </summary>
[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
[Display(Name = "BillingRate")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="BillingRate_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public decimal? BillingRate_2 {get;set;}


[Display(Name = "BillingFrequencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="BillingFrequencyFK_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? BillingFrequencyFK_2 {get;set;}


[DataType(DataType.Currency)]
[DisplayFormat(DataFormatString="{0:0.00}", ApplyFormatInEditMode=true)]
[Display(Name = "Amount")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="Amount_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public decimal? Amount_2 {get;set;}


[Display(Name = "CurrencyFK")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="CurrencyFK_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? CurrencyFK_2 {get;set;}


/// <summary>
/// Upper date bound, giving TransDate &lt;= after Utils.ToDateString. With both dates set, Search
/// brackets TransDate inclusively at each end.
/// </summary>
[DataType(DataType.Date)]
[DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode=true)]
[Display(Name = "TransDate")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="TransDate_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public DateTime? TransDate_2 {get;set;}


[MaxLength( 50 )]
[Display(Name = "Reference")]
public string Reference_2 {get;set;}


[MaxLength( 800 )]
[Display(Name = "Notes")]
public string Notes_2 {get;set;}


[Display(Name = "CostAllocation")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="CostAllocation_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? CostAllocation_2 {get;set;}


[Display(Name = "ItemCount")]
[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value",CompareToPropertyName ="ItemCount_1",OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
public int? ItemCount_2 {get;set;}
/// <summary>
/// Text that Search places right after WHERE 1=1 and before " = ", defaulting to
/// Pms.Proc_JobAuditFees_SEL. The setter is public but the getter is private, so outside code can
/// replace the value without reading it back. Any change must be made before Search is called for
/// it to show.
/// </summary>
private string _SysDataSP="Pms.Proc_JobAuditFees_SEL";public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }


/// <summary>
/// Builds the whole result in one concatenation: the fixed prefix, the two session values, then the
/// conditions in property order. In each pair, _1 gives &gt;= and _2 gives &lt;=.
/// </summary>
public string Search()
	{
	// Example: with only JobFK_1 = 12 and ItemCount_2 = 3 set, the text after the session ID gains
	// just an AND JobFK >= clause and then an AND ItemCount <= clause. Each clause ends in what
	// Utils.valNull returns for "12" and "3".
	return " WHERE 1=1 " + SysDataSP
     + " = " + Utils.GetSessionValue(Sessions.UserEntryID)
     + ", " + Utils.GetSessionValue(Sessions.SessionID)
	 +(!this.EntryID_1.HasValue?"": " AND EntryID >= " + Utils.valNull(this.EntryID_1.ToString()) )
	 +(!this.EntryID_2.HasValue?"": " AND EntryID <= " + Utils.valNull(this.EntryID_2.ToString()) )
	 +(!this.JobFK_1.HasValue?"": " AND JobFK >= " + Utils.valNull(this.JobFK_1.ToString()) )
	 +(!this.JobFK_2.HasValue?"": " AND JobFK <= " + Utils.valNull(this.JobFK_2.ToString()) )
	 +(!this.Auditors_1.HasValue?"": " AND Auditors >= " + Utils.valNull(this.Auditors_1.ToString()) )
	 +(!this.Auditors_2.HasValue?"": " AND Auditors <= " + Utils.valNull(this.Auditors_2.ToString()) )
	 +(!this.TeamSize_1.HasValue?"": " AND TeamSize >= " + Utils.valNull(this.TeamSize_1.ToString()) )
	 +(!this.TeamSize_2.HasValue?"": " AND TeamSize <= " + Utils.valNull(this.TeamSize_2.ToString()) )
	 +(!this.FinancialAuditFK_1.HasValue?"": " AND FinancialAuditFK >= " + Utils.valNull(this.FinancialAuditFK_1.ToString()) )
	 +(!this.FinancialAuditFK_2.HasValue?"": " AND FinancialAuditFK <= " + Utils.valNull(this.FinancialAuditFK_2.ToString()) )
	 +(!this.BillingRate_1.HasValue?"": " AND BillingRate >= " + Utils.valNull(this.BillingRate_1.ToString()) )
	 +(!this.BillingRate_2.HasValue?"": " AND BillingRate <= " + Utils.valNull(this.BillingRate_2.ToString()) )
	 +(!this.BillingFrequencyFK_1.HasValue?"": " AND BillingFrequencyFK >= " + Utils.valNull(this.BillingFrequencyFK_1.ToString()) )
	 +(!this.BillingFrequencyFK_2.HasValue?"": " AND BillingFrequencyFK <= " + Utils.valNull(this.BillingFrequencyFK_2.ToString()) )
	 +(!this.Amount_1.HasValue?"": " AND Amount >= " + Utils.valNull(this.Amount_1.ToString()) )
	 +(!this.Amount_2.HasValue?"": " AND Amount <= " + Utils.valNull(this.Amount_2.ToString()) )
	 +(!this.CurrencyFK_1.HasValue?"": " AND CurrencyFK >= " + Utils.valNull(this.CurrencyFK_1.ToString()) )
	 +(!this.CurrencyFK_2.HasValue?"": " AND CurrencyFK <= " + Utils.valNull(this.CurrencyFK_2.ToString()) )
	 +(!this.TransDate_1.HasValue?"": " AND TransDate >= " + Utils.valNull(Utils.ToDateString(this.TransDate_1)) )
	 +(!this.TransDate_2.HasValue?"": " AND TransDate <= " + Utils.valNull(Utils.ToDateString(this.TransDate_2)) )
	 +(Reference_1 == null ?"": " AND Reference = " + Utils.valNull(this.Reference_1, false) )
	 +(Notes_1 == null ?"": " AND Notes = " + Utils.valNull(this.Notes_1, false) )
	 +(!this.CostAllocation_1.HasValue?"": " AND CostAllocation >= " + Utils.valNull(this.CostAllocation_1.ToString()) )
	 +(!this.CostAllocation_2.HasValue?"": " AND CostAllocation <= " + Utils.valNull(this.CostAllocation_2.ToString()) )
	 +(!this.ItemCount_1.HasValue?"": " AND ItemCount >= " + Utils.valNull(this.ItemCount_1.ToString()) )
	 +(!this.ItemCount_2.HasValue?"": " AND ItemCount <= " + Utils.valNull(this.ItemCount_2.ToString()) );}} }
