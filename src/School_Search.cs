/*
 * Holds the filter values for a school search form and turns them into one text command that
 * executes a stored procedure. Each searchable column has a _1 property and a _2 property, and for
 * numeric and date columns the pair forms a start/end range whose order is checked by validation
 * attributes. Search reads the current user and session through Utils, then appends one named
 * parameter for each filter that is not null, so a blank form field drops out of the command. The
 * procedure name comes from SysDataSP, which request binding cannot set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Exclude keeps the MVC model binder from filling SysDataSP from posted form or query values,
    /// so the procedure name keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class School_Search
    {
    	#region "Private variables"
    	/// <summary>
    	/// Backing fields for the _1 properties; all are nullable so that a field the user left
    	/// empty stays null and is left out of the command built by Search.
    	/// </summary>
    	private int? _EntryID;
    	private string _SchoolName;
    	private int? _AddressLocationFK;
    	private int? _DepartmentFK;
    	private int? _StudentCapacity;
    	private bool? _IsPrimary;
    	private bool? _IsSecondary;
    	private bool? _IsTertiary;
    	private bool? _IsVocational;
    	private string _SchoolCaption;
    	private string _SchoolMotto;
    	private DateTime? _DateEstablished;
    	private bool? _IsBoarding;
    	private bool? _IsGirlsOnly;
    	private bool? _IsBoysOnly;
    	#endregion

    		
    	#region "Public Properties"
    	/// <summary>
    	/// RegularExpressionAttribute checks the value's string form, so null passes, 42 passes,
    	/// and -5 fails because the minus sign is not a digit; negative numbers therefore cannot be
    	/// entered for this or the other digit-only filters.
    	/// </summary>
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "EntryID")]
    	public int?  EntryID_1 {get{return _EntryID;}set{_EntryID = value;}}
    	
    	/// <summary>
    	/// Validation rejects text longer than 250 characters; an empty or null name passes.
    	/// </summary>
    	[MaxLength(250)]
    	[Display(Name = "SchoolName")]
    	public string  SchoolName_1 {get{return _SchoolName;}set{_SchoolName = value;}}
    	
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "AddressLocationFK")]
    	public int?  AddressLocationFK_1 {get{return _AddressLocationFK;}set{_AddressLocationFK = value;}}
    	
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "DepartmentFK")]
    	public int?  DepartmentFK_1 {get{return _DepartmentFK;}set{_DepartmentFK = value;}}
    	
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "StudentCapacity")]
    	public int?  StudentCapacity_1 {get{return _StudentCapacity;}set{_StudentCapacity = value;}}
    	
    	/// <summary>
    	/// Nullable so that three states stay distinct: null means do not filter, while true and
    	/// false are sent as values.
    	/// </summary>
    	[Display(Name = "IsPrimary")]
    	public bool?  IsPrimary_1 {get{return _IsPrimary;}set{_IsPrimary = value;}}
    	
    	[Display(Name = "IsSecondary")]
    	public bool?  IsSecondary_1 {get{return _IsSecondary;}set{_IsSecondary = value;}}
    	
    	[Display(Name = "IsTertiary")]
    	public bool?  IsTertiary_1 {get{return _IsTertiary;}set{_IsTertiary = value;}}
    	
    	[Display(Name = "IsVocational")]
    	public bool?  IsVocational_1 {get{return _IsVocational;}set{_IsVocational = value;}}
    	
    	[MaxLength(250)]
    	[Display(Name = "SchoolCaption")]
    	public string  SchoolCaption_1 {get{return _SchoolCaption;}set{_SchoolCaption = value;}}
    	
    	[MaxLength(500)]
    	[Display(Name = "SchoolMotto")]
    	public string  SchoolMotto_1 {get{return _SchoolMotto;}set{_SchoolMotto = value;}}
    	
    	/// <summary>
    	/// Shows and edits the date in dd-MMM-yyyy form, with the month as an abbreviated name, and
    	/// uses that form inside the edit box too because ApplyFormatInEditMode is set.
    	/// </summary>
    	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    	[DataType(DataType.Date)]
    	[Display(Name = "DateEstablished")]
    	public DateTime?  DateEstablished_1 {get{return _DateEstablished;}set{_DateEstablished = value;}}
    	
    	[Display(Name = "IsBoarding")]
    	public bool?  IsBoarding_1 {get{return _IsBoarding;}set{_IsBoarding = value;}}
    	
    	[Display(Name = "IsGirlsOnly")]
    	public bool?  IsGirlsOnly_1 {get{return _IsGirlsOnly;}set{_IsGirlsOnly = value;}}
    	
    	[Display(Name = "IsBoysOnly")]
    	public bool?  IsBoysOnly_1 {get{return _IsBoysOnly;}set{_IsBoysOnly = value;}}
    	
    	/// <summary>
    	/// The _2 properties are the upper ends of the ranges; GenericCompare is given EntryID_1
    	/// and GreaterThanOrEqual with an end-before-start message, so a start of 10 with an end of
    	/// 4 is meant to be reported, while 10 and 10 is an accepted range.
    	/// </summary>
    	[Display(Name = "EntryID")]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	public int?  EntryID_2 {get; set; }
    	
    	/// <summary>
    	/// Carries only MaxLength and a display name, with no comparison to SchoolName_1.
    	/// </summary>
    	[Display(Name = "SchoolName")]
    	[MaxLength(250)]
    	public string  SchoolName_2 {get; set; }
    	
    	[GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "AddressLocationFK")]
    	public int?  AddressLocationFK_2 {get; set; }
    	
    	[GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	[Display(Name = "DepartmentFK")]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	public int?  DepartmentFK_2 {get; set; }
    	
    	[GenericCompare(CompareToPropertyName = "StudentCapacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    	[Display(Name = "StudentCapacity")]
    	public int?  StudentCapacity_2 {get; set; }
    	
    	[Display(Name = "IsPrimary")]
    	public bool?  IsPrimary_2 {get; set; }
    	
    	[Display(Name = "IsSecondary")]
    	public bool?  IsSecondary_2 {get; set; }
    	
    	[Display(Name = "IsTertiary")]
    	public bool?  IsTertiary_2 {get; set; }
    	
    	[Display(Name = "IsVocational")]
    	public bool?  IsVocational_2 {get; set; }
    	
    	[Display(Name = "SchoolCaption")]
    	[MaxLength(250)]
    	public string  SchoolCaption_2 {get; set; }
    	
    	[Display(Name = "SchoolMotto")]
    	[MaxLength(500)]
    	public string  SchoolMotto_2 {get; set; }
    	
    	/// <summary>
    	/// Applies the same start/end check as the numeric ranges to the two establishment dates.
    	/// </summary>
    	[GenericCompare(CompareToPropertyName = "DateEstablished_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
    	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    	[DataType(DataType.Date)]
    	[Display(Name = "DateEstablished")]
    	public DateTime?  DateEstablished_2 {get; set; }
    	
    	[Display(Name = "IsBoarding")]
    	public bool?  IsBoarding_2 {get; set; }
    	
    	[Display(Name = "IsGirlsOnly")]
    	public bool?  IsGirlsOnly_2 {get; set; }
    	
    	[Display(Name = "IsBoysOnly")]
    	public bool?  IsBoysOnly_2 {get; set; }
    	#endregion
        
    	#region "Methods"
    	/// <summary>
    	/// Default procedure name that Search uses when nothing has assigned SysDataSP.
    	/// </summary>
    	private string _SysDataSP = "usp_School_Search";
    	/// <summary>
    	/// The getter is private, so other code can replace the procedure name but cannot read it
    	/// back through this property.
    	/// </summary>
    	public string SysDataSP { private get { return _SysDataSP; }set{_SysDataSP = value;} }
    	/// <summary>
    	/// Returns the command text only, and running it is up to the caller. Because each filter
    	/// is added only when non-null, the same object can produce anything from a two-parameter
    	/// call to one carrying every filter.
    	/// </summary>
    	public string Search()
    	{
    		// Output starts with Exec, the procedure name, and @UserEntryID and @SessionID from
    		// session state; then each non-null filter adds a comma, its parameter name and the
    		// text from Utils.valNull. For example, EntryID_1 = 3 with every other filter null
    		// adds only ",@EntryID_1= " followed by what valNull returns for "3" with true.
    		// Numbers and flags pass their ToString text with true, so a flag becomes "True" or
    		// "False". Strings pass false, and dates go through Utils.ToDateString first.
    		// Parameter order follows the lines below, not the property order.
    		return "Exec " + SysDataSP +
    		" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
    		" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
    		+ (EntryID_1 != null ? (","+ "@EntryID_1" + "= " + Utils.valNull(EntryID_1.ToString(), true)) : "")
    		+ (EntryID_2 != null ? (","+ "@EntryID_2" + "= " + Utils.valNull(EntryID_2.ToString(), true)) : "")
    		+ (SchoolName_1 != null ? (","+ "@SchoolName_1" + "= " + Utils.valNull(SchoolName_1, false)) : "")
    		+ (AddressLocationFK_1 != null ? (","+ "@AddressLocationFK_1" + "= " + Utils.valNull(AddressLocationFK_1.ToString(), true)) : "")
    		+ (AddressLocationFK_2 != null ? (","+ "@AddressLocationFK_2" + "= " + Utils.valNull(AddressLocationFK_2.ToString(), true)) : "")
    		+ (DepartmentFK_1 != null ? (","+ "@DepartmentFK_1" + "= " + Utils.valNull(DepartmentFK_1.ToString(), true)) : "")
    		+ (DepartmentFK_2 != null ? (","+ "@DepartmentFK_2" + "= " + Utils.valNull(DepartmentFK_2.ToString(), true)) : "")
    		+ (StudentCapacity_1 != null ? (","+ "@StudentCapacity_1" + "= " + Utils.valNull(StudentCapacity_1.ToString(), true)) : "")
    		+ (StudentCapacity_2 != null ? (","+ "@StudentCapacity_2" + "= " + Utils.valNull(StudentCapacity_2.ToString(), true)) : "")
    		+ (IsPrimary_1 != null ? (","+ "@IsPrimary_1" + "= " + Utils.valNull(IsPrimary_1.ToString(), true)) : "")
    		+ (IsSecondary_1 != null ? (","+ "@IsSecondary_1" + "= " + Utils.valNull(IsSecondary_1.ToString(), true)) : "")
    		+ (IsTertiary_1 != null ? (","+ "@IsTertiary_1" + "= " + Utils.valNull(IsTertiary_1.ToString(), true)) : "")
    		+ (IsVocational_1 != null ? (","+ "@IsVocational_1" + "= " + Utils.valNull(IsVocational_1.ToString(), true)) : "")
    		+ (SchoolCaption_1 != null ? (","+ "@SchoolCaption_1" + "= " + Utils.valNull(SchoolCaption_1, false)) : "")
    		+ (SchoolMotto_1 != null ? (","+ "@SchoolMotto_1" + "= " + Utils.valNull(SchoolMotto_1, false)) : "")
    		+ (DateEstablished_1 != null ? (","+ "@DateEstablished_1" + "= " + Utils.valNull(Utils.ToDateString(DateEstablished_1))) : "")
    		+ (DateEstablished_2 != null ? (","+ "@DateEstablished_2" + "= " + Utils.valNull(Utils.ToDateString(DateEstablished_2))) : "")
    		+ (IsBoarding_1 != null ? (","+ "@IsBoarding_1" + "= " + Utils.valNull(IsBoarding_1.ToString(), true)) : "")
    		+ (IsGirlsOnly_1 != null ? (","+ "@IsGirlsOnly_1" + "= " + Utils.valNull(IsGirlsOnly_1.ToString(), true)) : "")
    		+ (IsBoysOnly_1 != null ? (","+ "@IsBoysOnly_1" + "= " + Utils.valNull(IsBoysOnly_1.ToString(), true)) : "");
    	}
    	#endregion
    }

}
