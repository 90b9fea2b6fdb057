/*
 * Holds insurance benefit search criteria as pairs of fields, where the _1 and _2 versions of
 * EntryID, BenefitFrequencyFK and MaxAmount form a start and end range checked by validation
 * attributes. The model binder fills the criteria from the request, while the stored procedure
 * name is set only from code. Search then turns whichever criteria have values into the text of an
 * EXEC call on that procedure. The call also passes the current user and session ID, read from
 * session state.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
    namespace ErpWeb.Services.Models
    {
    /// <summary>
    /// Excluding SysDataSP from binding means posted form data cannot choose which procedure Search
    /// executes.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class InsuranceBenefits_Search 
    {
	#region "Constructors"
	public InsuranceBenefits_Search()
	{
	}
	#endregion
	
	#region "Private variables"
	private int? _EntryID_1;
	private string _BenefitName_1;
	private int? _BenefitFrequencyFK_1;
	private decimal? _MaxAmount_1;
	private bool? _IsCashable_1;
	private int? _EntryID_2;
	private string _BenefitName_2;
	private int? _BenefitFrequencyFK_2;
	private decimal? _MaxAmount_2;
	private bool? _IsCashable_2;
 	/// <summary>
 	/// This text is what Search emits as the procedure name when no caller assigns SysDataSP.
 	/// </summary>
 	private string _SysDataSP = "INSERT SP NAME HERE";
	#endregion
	
	#region "Public Properties"
	/// <summary>
	/// The pattern allows digits only, so a value such as -3 or 1.5 fails validation.
	/// </summary>
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "EntryID")]
	public int? EntryID_1 { get{ return _EntryID_1;} set { _EntryID_1 = value;} }
	
	[MaxLength(250)]
	[Display (Name = "BenefitName")]
	public string BenefitName_1 { get{ return _BenefitName_1;} set { _BenefitName_1 = value;} }
	
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "BenefitFrequencyFK")]
	public int? BenefitFrequencyFK_1 { get{ return _BenefitFrequencyFK_1;} set { _BenefitFrequencyFK_1 = value;} }
	
	/// <summary>
	/// The display format pads amounts to two decimals in edit fields as well, so 12.5 shows as
	/// 12.50.
	/// </summary>
	[DataType(DataType.Currency)]
	[Display (Name = "MaxAmount")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public decimal? MaxAmount_1 { get{ return _MaxAmount_1;} set { _MaxAmount_1 = value;} }
	
	[Display (Name = "IsCashable")]
	public bool? IsCashable_1 { get{ return _IsCashable_1;} set { _IsCashable_1 = value;} }
	
	/// <summary>
	/// The end of the range must not be below its start: EntryID_1 = 5 with EntryID_2 = 3 fails
	/// with the message below.
	/// </summary>
	[GenericCompare(CompareToPropertyName="EntryID_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "EntryID")]
	public int? EntryID_2 { get{ return _EntryID_2;} set { _EntryID_2 = value;} }
	
	[MaxLength(250)]
	[Display (Name = "BenefitName")]
	public string BenefitName_2 { get{ return _BenefitName_2;} set { _BenefitName_2 = value;} }
	
	[GenericCompare(CompareToPropertyName="BenefitFrequencyFK_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[RegularExpression("^\\d+$", ErrorMessage="Please enter only numbers")]
	[Display (Name = "BenefitFrequencyFK")]
	public int? BenefitFrequencyFK_2 { get{ return _BenefitFrequencyFK_2;} set { _BenefitFrequencyFK_2 = value;} }
	
	/// <summary>
	/// The same start-and-end rule applies to amounts: MaxAmount_1 = 100.00 with MaxAmount_2 =
	/// 99.99 fails.
	/// </summary>
	[GenericCompare(CompareToPropertyName="MaxAmount_1", OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage="End value must be greater than or equal to start value")]
	[DataType(DataType.Currency)]
	[Display (Name = "MaxAmount")]
	[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
	public decimal? MaxAmount_2 { get{ return _MaxAmount_2;} set { _MaxAmount_2 = value;} }
	
	[Display (Name = "IsCashable")]
	public bool? IsCashable_2 { get{ return _IsCashable_2;} set { _IsCashable_2 = value;} }
	#endregion
	
	#region "Private Properties"
	#endregion
	
	#region "Get Properties for Related Objects"
	#endregion
	
	#region "ToString"
	#endregion
	#region "ChildLists"
	#endregion
	
	#region "Only on main table (not in inherited tables)"
	#endregion
      /// <summary>
      /// The getter is private so only Search reads the procedure name, while the public setter
      /// lets calling code choose it.
      /// </summary>
      public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
      /// <summary>
      /// Search only builds and returns the command text and does not execute it.
      /// </summary>
      public string Search()
        {
            // Each criterion is added only when it has a value (non-null for the string), so unset
            // fields are left out of the call. Amounts use InvariantCulture so 1234.5 is written
            // with a period on any server culture.
            return "EXEC " + SysDataSP + " @CurrentUser= " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? (", @EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") + (!EntryID_2.HasValue ? "" : ", @EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (BenefitName_1 == null ? "" : ", @BenefitName_1=" + MyCode.Utils.valNull(BenefitName_1, false)) + (!BenefitFrequencyFK_1.HasValue ? "" : ", @BenefitFrequencyFK_1=" + MyCode.Utils.valNull(BenefitFrequencyFK_1.ToString(), true)) + (!BenefitFrequencyFK_2.HasValue ? "" : ", @BenefitFrequencyFK_2=" + MyCode.Utils.valNull(BenefitFrequencyFK_2.ToString(), true)) + (!MaxAmount_1.HasValue ? "" : ", @MaxAmount_1=" + MyCode.Utils.valNull(MaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!MaxAmount_2.HasValue ? "" : ", @MaxAmount_2=" + MyCode.Utils.valNull(MaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!IsCashable_1.HasValue ? "" : ", @IsCashable_1=" + MyCode.Utils.valNull(IsCashable_1.ToString(), true));
        }
    }
}
