/*
 * Holds the filter values for a tax authority search and turns them into a single T-SQL Execute
 * statement string. Properties come in pairs: the _1 member is the start of a range and the _2
 * member is the matching end. Attribute validation checks for digits only, checks text length, and
 * checks that each end is at least its start. Search reads the current user and session from
 * session state, then appends a named argument only for each filter that is set, so unset filters
 * are left out of the call. The procedure name comes from SysDataSP, which model binding skips.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class TaxAuthority_Search
	{
		
private int? _EntryID_1;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }
		
/// <summary>
/// Name filter text, capped at 250 characters by MaxLength; Search passes it to valNull with false,
/// where the numeric filters pass true.
/// </summary>
private string _TaxAuthorityName_1;
		[Display(Name = "TaxAuthorityName")]
		[MaxLength(250)]
		public string TaxAuthorityName_1 { get { return _TaxAuthorityName_1; } set { _TaxAuthorityName_1 = value; } }
		
/// <summary>
/// Country key range start; like the other numeric filters, the regex accepts only one or more
/// digits, so a negative value such as -5 fails validation.
/// </summary>
private int? _AddressCountryFK_1;
		[Display(Name = "AddressCountryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressCountryFK_1 { get { return _AddressCountryFK_1; } set { _AddressCountryFK_1 = value; } }
		
private int? _AddressStateFK_1;
		[Display(Name = "AddressStateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressStateFK_1 { get { return _AddressStateFK_1; } set { _AddressStateFK_1 = value; } }
		
private int? _AddressTownFK_1;
		[Display(Name = "AddressTownFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AddressTownFK_1 { get { return _AddressTownFK_1; } set { _AddressTownFK_1 = value; } }
		
private int? _CorporateFK_1;
		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? CorporateFK_1 { get { return _CorporateFK_1; } set { _CorporateFK_1 = value; } }
		
/// <summary>
/// End of the entry id range; GenericCompare rejects a value below EntryID_1, so a start of 10 with
/// an end of 5 produces the range error message.
/// </summary>
private int? _EntryID_2;
		[Display(Name = "EntryID")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }
		
/// <summary>
/// End counterpart of the name filter, limited to 250 characters like the start value.
/// </summary>
private string _TaxAuthorityName_2;
		[Display(Name = "TaxAuthorityName")]
		[MaxLength(250)]
		public string TaxAuthorityName_2 { get { return _TaxAuthorityName_2; } set { _TaxAuthorityName_2 = value; } }
		
/// <summary>
/// Country range end, checked with greater-than-or-equal against AddressCountryFK_1.
/// </summary>
private int? _AddressCountryFK_2;
		[Display(Name = "AddressCountryFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AddressCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AddressCountryFK_2 { get { return _AddressCountryFK_2; } set { _AddressCountryFK_2 = value; } }
		
private int? _AddressStateFK_2;
		[Display(Name = "AddressStateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AddressStateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AddressStateFK_2 { get { return _AddressStateFK_2; } set { _AddressStateFK_2 = value; } }
		
private int? _AddressTownFK_2;
		[Display(Name = "AddressTownFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "AddressTownFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? AddressTownFK_2 { get { return _AddressTownFK_2; } set { _AddressTownFK_2 = value; } }
		
private int? _CorporateFK_2;
		[Display(Name = "CorporateFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "CorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? CorporateFK_2 { get { return _CorporateFK_2; } set { _CorporateFK_2 = value; } }
		
/// <summary>
/// Stored procedure name that Search places right after Execute; the class-level Bind exclusion
/// keeps posted form data from changing it.
/// </summary>
private string _SysDataSP = @"A2sp_TaxAuthority_Search";
		public string SysDataSP
		{
			// The getter is private, so code outside the class can replace the name but only
			// Search reads it.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}
		
/// <summary>
/// Returns the statement text only; nothing here executes it.
/// </summary>
public string Search()
		{
			// The positional user id and quoted session id come first because T-SQL allows no
			// positional argument after a named one; each filter then adds ", @Name = value" only
			// when it is non-null. For example, with EntryID_1 = 5, EntryID_2 = 9 and everything
			// else null, the text is Execute A2sp_TaxAuthority_Search, then the user id and
			// session id, then the @EntryID_1 and @EntryID_2 arguments built by valNull.
			return @"Execute " + SysDataSP
				+ @" " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
				+ @", " + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
				+ (EntryID_1 != null ? ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
				+ (EntryID_2 != null ? ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
				+ (TaxAuthorityName_1 != null ? ", @TaxAuthorityName_1 = " + ErpWeb.Services.MyCode.Utils.valNull(TaxAuthorityName_1, false) : "")
				+ (AddressCountryFK_1 != null ? ", @AddressCountryFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_1.ToString(), true) : "")
				+ (AddressCountryFK_2 != null ? ", @AddressCountryFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressCountryFK_2.ToString(), true) : "")
				+ (AddressStateFK_1 != null ? ", @AddressStateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressStateFK_1.ToString(), true) : "")
				+ (AddressStateFK_2 != null ? ", @AddressStateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressStateFK_2.ToString(), true) : "")
				+ (AddressTownFK_1 != null ? ", @AddressTownFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressTownFK_1.ToString(), true) : "")
				+ (AddressTownFK_2 != null ? ", @AddressTownFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(AddressTownFK_2.ToString(), true) : "")
				+ (CorporateFK_1 != null ? ", @CorporateFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_1.ToString(), true) : "")
				+ (CorporateFK_2 != null ? ", @CorporateFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(CorporateFK_2.ToString(), true) : "")
;
		}
		
	}
}
