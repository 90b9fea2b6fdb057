/*
 * Holds the criteria for a search over bail request processing exceptions and turns them into a
 * stored-procedure call. Each searchable field has a pair of nullable properties: the "_1" member
 * is the start value and the "_2" member the end value of a range. Validation attributes check
 * each value, and the "_2" members are also checked against their "_1" partners. Search() then
 * reads the set criteria, adds the current session's user and session identifiers, and builds one
 * EXEC statement naming the procedure held in SysDataSP. A criterion left null adds no parameter
 * to that statement.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
// Note that the Search model parameters are Nullable - we need every, single property to be nullable, since we're not pushing an id to the model
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class BailRequestProcessingException_Search
{
  // Note: we use the [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] as a user-friendly way to only allow numbers in input fields that should receive numbers, for example, a zipcode.
	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int? _EntryID_1;

	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? EntryID_1
	{
		get
		{
			return _EntryID_1;
		}
        set
		{
			_EntryID_1 = value;
		}
	} // end property EntryID_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int? _BailRequestFK_1;

	/// <summary>
	/// Start of the BailRequestFK range, with the same digits-only pattern and the same null
	/// handling as EntryID_1.
	/// </summary>
	[Display(Name = "BailRequestFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? BailRequestFK_1
	{
		get
		{
			return _BailRequestFK_1;
		}
        set
		{
			_BailRequestFK_1 = value;
		}
	} // end property BailRequestFK_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int? _ExceptionTypeFK_1;

	[Display(Name = "ExceptionTypeFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int? ExceptionTypeFK_1
	{
		get
		{
			return _ExceptionTypeFK_1;
		}
        set
		{
			_ExceptionTypeFK_1 = value;
		}
	} // end property ExceptionTypeFK_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private DateTime? _DateRaised_1;

	/// <summary>
	/// Dates are shown as day, abbreviated month and four-digit year. ApplyFormatInEditMode uses
	/// that format in edit fields as well, not only in display.
	/// </summary>
	[Display(Name = "DateRaised")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? DateRaised_1
	{
		get
		{
			return _DateRaised_1;
		}
        set
		{
			_DateRaised_1 = value;
		}
	} // end property DateRaised_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private DateTime? _DateResolved_1;

	[Display(Name = "DateResolved")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	public DateTime? DateResolved_1
	{
		get
		{
			return _DateResolved_1;
		}
        set
		{
			_DateResolved_1 = value;
		}
	} // end property DateResolved_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private string _ExceptionNotes_1;

	/// <summary>
	/// Text criteria are capped at 800 characters. A null value here, unlike an empty string,
	/// leaves the parameter out of Search().
	/// </summary>
	[Display(Name = "ExceptionNotes")]
	[MaxLength(800)]
	public string ExceptionNotes_1
	{
		get
		{
			return _ExceptionNotes_1;
		}
        set
		{
			_ExceptionNotes_1 = value;
		}
	} // end property ExceptionNotes_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private string _ResolutionNotes_1;

	[Display(Name = "ResolutionNotes")]
	[MaxLength(800)]
	public string ResolutionNotes_1
	{
		get
		{
			return _ResolutionNotes_1;
		}
        set
		{
			_ResolutionNotes_1 = value;
		}
	} // end property ResolutionNotes_1

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int? _EntryID_2;

	/// <summary>
	/// End of the EntryID range. GenericCompare is declared against EntryID_1 with
	/// GreaterThanOrEqual, so a start of 5 with an end of 3 should fail with the message shown. An
	/// end equal to the start is allowed, which allows an exact-match range.
	/// </summary>
	[Display(Name = "EntryID")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? EntryID_2
	{
		get
		{
			return _EntryID_2;
		}
        set
		{
			_EntryID_2 = value;
		}
	} // end property EntryID_2

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int? _BailRequestFK_2;

	/// <summary>
	/// GenericCompare names its partner by the string "BailRequestFK_1". Renaming that property
	/// without updating this string breaks the link.
	/// </summary>
	[Display(Name = "BailRequestFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "BailRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? BailRequestFK_2
	{
		get
		{
			return _BailRequestFK_2;
		}
        set
		{
			_BailRequestFK_2 = value;
		}
	} // end property BailRequestFK_2

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private int? _ExceptionTypeFK_2;

	[Display(Name = "ExceptionTypeFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public int? ExceptionTypeFK_2
	{
		get
		{
			return _ExceptionTypeFK_2;
		}
        set
		{
			_ExceptionTypeFK_2 = value;
		}
	} // end property ExceptionTypeFK_2

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private DateTime? _DateRaised_2;

	/// <summary>
	/// End of the DateRaised range, compared against DateRaised_1 in the same way the numeric end
	/// values are compared.
	/// </summary>
	[Display(Name = "DateRaised")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime? DateRaised_2
	{
		get
		{
			return _DateRaised_2;
		}
        set
		{
			_DateRaised_2 = value;
		}
	} // end property DateRaised_2

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private DateTime? _DateResolved_2;

	/// <summary>
	/// End of the DateResolved range. Search() sends it through Utils.ToDateString, so its text
	/// form comes from that helper and not from the DisplayFormat above.
	/// </summary>
	[Display(Name = "DateResolved")]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[DataType(DataType.Date)]
	[GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
	public DateTime? DateResolved_2
	{
		get
		{
			return _DateResolved_2;
		}
        set
		{
			_DateResolved_2 = value;
		}
	} // end property DateResolved_2

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private string _ExceptionNotes_2;

	[Display(Name = "ExceptionNotes")]
	[MaxLength(800)]
	public string ExceptionNotes_2
	{
		get
		{
			return _ExceptionNotes_2;
		}
        set
		{
			_ExceptionNotes_2 = value;
		}
	} // end property ExceptionNotes_2

	[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
	private string _ResolutionNotes_2;

	[Display(Name = "ResolutionNotes")]
	[MaxLength(800)]
	public string ResolutionNotes_2
	{
		get
		{
			return _ResolutionNotes_2;
		}
        set
		{
			_ResolutionNotes_2 = value;
		}
	} // end property ResolutionNotes_2


    /// <summary>
    /// Default name of the stored procedure that Search() executes. The empty constructor leaves
    /// this value in place unless the setter replaces it.
    /// </summary>
    private string _SysDataSP = "[rsm].[sm_SysData]";
    /// <summary>
    /// The Bind attribute on the class excludes this property, so model binding does not set it
    /// from request data. Only code can change it through the public setter. The getter is private,
    /// so only this class can read it.
    /// </summary>
    public string SysDataSP
    {
        private get
        {
            return _SysDataSP;
        }
        set
        {
            _SysDataSP = value;
        }
    }

    public BailRequestProcessingException_Search()
    {

    }

    /// <summary>
    /// Returns the query string for the search
    /// </summary>
    public string Search()
    {
        // The statement starts with the procedure name and the fixed @WCFT value. The session user
        // and session IDs are read through Utils.GetSessionValue with "" as the second argument
        // and placed inside quotes. Each criterion adds ",@Name=value" only when it has a value:
        // the integer criteria go through Utils.valNull with true, the dates go through
        // Utils.ToDateString and then Utils.valNull, and the notes go through Utils.valNull with
        // false. With only EntryID_1 = 5 set, the statement ends with ",@EntryID_1=" followed by
        // whatever Utils.valNull returns for "5". Because every argument is named, their order in
        // the string does not matter to the procedure.
        return "EXEC " + SysDataSP + " @WCFT='BailRequestProcessingException',@UserEntryID='" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "',@SessionID='" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (BailRequestFK_1.HasValue ? ",@BailRequestFK_1=" + Utils.valNull(BailRequestFK_1.ToString(), true) : "") + (BailRequestFK_2.HasValue ? ",@BailRequestFK_2=" + Utils.valNull(BailRequestFK_2.ToString(), true) : "") + (ExceptionTypeFK_1.HasValue ? ",@ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "") + (ExceptionTypeFK_2.HasValue ? ",@ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "") + (DateRaised_1.HasValue ? ",@DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1)) : "") + (DateRaised_2.HasValue ? ",@DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2)) : "") + (DateResolved_1.HasValue ? ",@DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)) : "") + (DateResolved_2.HasValue ? ",@DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)) : "") + (ExceptionNotes_1 == null ? "" : ",@ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false)) + (ResolutionNotes_1 == null ? "" : ",@ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false)) + "";
    }



} // end of class
} // end of namespace
