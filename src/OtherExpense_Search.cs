/*
 * Holds the criteria of an expense search form as start and end pairs per field and turns them
 * into one stored-procedure call. Model binding fills the paired properties, and their attributes
 * check digits, text lengths and that each end value is not below its start. SysDataSP is excluded
 * from binding by the Bind attribute, so other code must set it before calling Search. Search then
 * reads user and session values and writes each criterion as one argument in a fixed order.
 */
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;


namespace ErpWeb.Services.Models
{
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public partial class OtherExpense_Search
{
#pragma warning disable CS0067
	/// <summary>
	/// The pattern is matched against the value's text, so a negative number fails it; the _1
	/// properties hold the range starts.
	/// </summary>
	[Display(Name="EntryID"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	public int? EntryID_1
    {
		get;
		set;
    }
    [Display(Name="GLTransFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? GLTransFK_1
    {
        get;
        set;
    }
	/// <summary>
	/// Shown and edited with two decimal places, so 12.5 appears as 12.50 in the form.
	/// </summary>
	[DataType(DataType.Currency)]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[Display(Name="Amount")]
	public decimal? Amount_1{
	    get;
	    set;
	}

    [Display(Name="CurrencyFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? CurrencyFK_1
    {
        get;
        set;
    }
    [Display(Name="EmployeeFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? EmployeeFK_1
    {
        get;
        set;
    }
    [Display(Name="SupplierFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? SupplierFK_1
    {
        get;
        set;
    }
    /// <summary>
    /// Text criteria allow at most 50 characters here and 200 for Notes; they have no digit pattern
    /// and no range compare.
    /// </summary>
    [Display(Name="SupplierRef"),MaxLength(50)]
    public string SupplierRef_1
    {
        get;
        set;
    }
    [Display(Name="JobFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? JobFK_1
    {
        get;
        set;
    }
    [Display(Name="Notes"),MaxLength(200)]
    public string Notes_1
    {
        get;
        set;
    }
	/// <summary>
	/// End of the EntryID range; GenericCompare names EntryID_1 as the value this one must be
	/// greater than or equal to. The other numeric _2 properties pair with their _1 in the same
	/// way.
	/// </summary>
	[Display(Name="EntryID"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
	[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	public int? EntryID_2
    {
		get;
		set;
    }
    [Display(Name="GLTransFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="GLTransFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? GLTransFK_2
    {
        get;
        set;
    }
	[DataType(DataType.Currency)]
	[Display(Name="Amount")]
    [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	[GenericCompare(CompareToPropertyName="Amount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	public decimal? Amount_2{
	    get;
	    set;
	}

    [Display(Name="CurrencyFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="CurrencyFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? CurrencyFK_2
    {
        get;
        set;
    }
    [Display(Name="EmployeeFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="EmployeeFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? EmployeeFK_2
    {
        get;
        set;
    }
    [Display(Name="SupplierFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="SupplierFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? SupplierFK_2
    {
        get;
        set;
    }
    [Display(Name="SupplierRef"),MaxLength(50)]
    public string SupplierRef_2
    {
        get;
        set;
    }
    [Display(Name="JobFK"),RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    [GenericCompare(CompareToPropertyName="JobFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
    public int? JobFK_2
    {
        get;
        set;
    }
    [Display(Name="Notes"),MaxLength(200)]
    public string Notes_2
    {
        get;
        set;
    }
		/// <summary>
		/// Starts empty, so until a name is assigned the command built by Search begins with "Exec
		/// " and no procedure name.
		/// </summary>
		string sysDataSP = string.Empty;

		/// <summary>
		/// The getter is private, so only this class can read the procedure name, while any caller
		/// can set it.
		/// </summary>
		public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }

		/// <summary>
		/// Doubles each single quote so the text stays inside its SQL string literal, for example
		/// A'B becomes A''B; null is returned as null.
		/// </summary>
		private static string QuoteText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Builds the Exec command text. The arguments are the user entry ID, the session ID, the
		/// literal 'OtherExpense', then each numeric pair with the start before the end, with
		/// SupplierRef_1 after the supplier pair and Notes_1 last.
		/// </summary>
		public string Search()
		{
			// Both session reads pass "0" as their default argument. A null int? gives an empty
			// string from ToString. Amount uses the invariant culture, so 12.5 is written as 12.5
			// even where the current culture would print 12,5. Numeric values get quotes added
			// here, while text values go through QuoteText and valNull with false and get no
			// quotes added here.
			return "Exec " + SysDataSP + " '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',"
					   + "'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "', "
					   + "'OtherExpense' "
	              + ",'" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) + "'"
	              + ",'" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(GLTransFK_1.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(GLTransFK_2.ToString(), true) + "'"
	              + ",'" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'"
	              + ",'" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(SupplierFK_1.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(SupplierFK_2.ToString(), true) + "'"
	         + "," + ErpWeb.Services.MyCode.Utils.valNull(QuoteText(SupplierRef_1), false)
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true) + "'"
	         + ",'" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true) + "'"
	              + "," + ErpWeb.Services.MyCode.Utils.valNull(QuoteText(Notes_1), false);
		}

#pragma warning restore CS0067
}
}
