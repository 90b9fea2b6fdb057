/*
 * Holds the optional range filters for bank-account distribution rows and builds the SQL text that
 * applies them. Each filtered column has a _1 property for the lower bound and a _2 property for
 * the upper bound. Validation attributes check the bounds, and Search() appends one condition for
 * each bound that is set. The rows are selected from the object named by SysDataSP, which
 * QuoteObjectName brackets first.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;

 

namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class ProbateAssetsBankAccountsDistribution_Search
{

 
	/// <summary>
	/// The _1 properties are lower bounds. When one is null, Search() adds no condition for that
	/// column.
	/// </summary>
	[Display(Name="EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_1 { get; set; }
	[Display(Name="ProbateAssetsBankAccountsFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? ProbateAssetsBankAccountsFK_1 { get; set; }
	[Display(Name="ProbateRelativesFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? ProbateRelativesFK_1 { get; set; }
	[Display(Name="AmountDue")]
	[DataType(DataType.Currency)]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]

	public Decimal? AmountDue_1 { get; set; }

	/// <summary>
	/// The _2 properties are upper bounds. GenericCompare checks each one against its matching _1
	/// property.
	/// </summary>
	[Display(Name="EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? EntryID_2 { get; set; }
	[Display(Name="ProbateAssetsBankAccountsFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "ProbateAssetsBankAccountsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? ProbateAssetsBankAccountsFK_2 { get; set; }
	[Display(Name="ProbateRelativesFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "ProbateRelativesFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public int? ProbateRelativesFK_2 { get; set; }
	[Display(Name="AmountDue")]
	[DataType(DataType.Currency)]
	[DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
	[GenericCompare(CompareToPropertyName = "AmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
	public Decimal? AmountDue_2 { get; set; }


/// <summary>
/// This is the default source object. The Bind attribute excludes SysDataSP from model binding, so
/// only code can change it.
/// </summary>
string sysDataSP = "dbo.spProbateAssetsBankAccountsDistributionP";
   public string SysDataSP 
	{ 
		// The getter is private, so within this class only Search() reads the value.
		private get{return sysDataSP;}
		set{sysDataSP = value;}
		}


public string Search()
{
// The query starts with a condition that compares two session values, using "0" when a value is
// missing. Each set bound then adds " and Column >= value" or " and Column <= value", with the
// value passed through Utils.valNull. For example, EntryID_1 = 5 with EntryID_2 null adds only the
// EntryID >= condition. AmountDue is formatted with the invariant culture, so 12.5 becomes "12.5"
// and never "12,5".
string search = "Select * from "+ QuoteObjectName(SysDataSP) +" where " +
ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID,"0") +"=" +
ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID,"0")+ "" + (EntryID_1 == null ? "" : 
" and EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) + "" + (EntryID_2 == null ? "" : 
" and EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) + "" + (ProbateAssetsBankAccountsFK_1 == null ? "" : 
" and ProbateAssetsBankAccountsFK >= " + ErpWeb.Services.MyCode.Utils.valNull(ProbateAssetsBankAccountsFK_1.ToString(),true)) + "" + (ProbateAssetsBankAccountsFK_2 == null ? "" : 
" and ProbateAssetsBankAccountsFK <= " + ErpWeb.Services.MyCode.Utils.valNull(ProbateAssetsBankAccountsFK_2.ToString(),true)) + "" + (ProbateRelativesFK_1 == null ? "" : 
" and ProbateRelativesFK >= " + ErpWeb.Services.MyCode.Utils.valNull(ProbateRelativesFK_1.ToString(),true)) + "" + (ProbateRelativesFK_2 == null ? "" : 
" and ProbateRelativesFK <= " + ErpWeb.Services.MyCode.Utils.valNull(ProbateRelativesFK_2.ToString(),true)) + "" + (AmountDue_1 == null ? "" : 
" and AmountDue >= " + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "",true)) + "" + (AmountDue_2 == null ? "" : 
" and AmountDue <= " + ErpWeb.Services.MyCode.Utils.valNull(AmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "",true)) ;
// This only returns the SQL text; the caller runs it.
return search;
}

/// <summary>
/// Splits the name on dots and trims each part. A part that is already bracketed is unwrapped, and
/// its "]]" is turned back into "]". The part is then bracketed again with "]" doubled. For
/// example, "dbo.spX" becomes "[dbo].[spX]". A null name gives "[]".
/// </summary>
private static string QuoteObjectName(string name)
{
	return string.Join(".", (name ?? "").Split('.').Select(part =>
	{
		string p = part.Trim();
		// The length check stops a lone "[" from being treated as an already-bracketed part.
		if (p.Length >= 2 && p.StartsWith("[") && p.EndsWith("]"))
			p = p.Substring(1, p.Length - 2).Replace("]]", "]");
		return "[" + p.Replace("]", "]]") + "]";
	}));
}
}}
