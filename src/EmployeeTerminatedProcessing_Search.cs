/*
 * Holds a range filter for terminated-employee processing records and turns it into the text of a
 * stored-procedure call. Each field comes as a _1/_2 pair filled from a search form. The _1 value
 * is the lower bound, and the _2 property carries a validator that requires it to be at least its
 * _1 partner. After binding and validation, Search reads the fields that are set, the session's
 * user and session IDs, and the SysDataSP text, and joins them into one exec statement. Fields
 * left null add nothing.
 */
using System;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// SysDataSP is excluded from model binding, so request data cannot set it; code has to assign
	/// it after binding and before Search is called.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class EmployeeTerminatedProcessing_Search 
	{ 
	
		#region Privates
	
	
		/// <summary>
		/// Lower bounds of each range; a null value means that bound takes no part in the search.
		/// </summary>
		private Nullable<int> _EntryID_1;
		private Nullable<int> _EmployeeTerminatedFK_1;
		private Nullable<int> _EmployeeTerminatedProcessingActionFK_1;
		private Nullable<int> _ActionBy_1;			
		private Nullable<DateTime> _DateStarted_1;
		private Nullable<DateTime> _DateCompleted_1;
		private string _Notes_1;
		/// <summary>
		/// Upper bounds, paired by name with the _1 fields above.
		/// </summary>
		private Nullable<int> _EntryID_2;
		private Nullable<int> _EmployeeTerminatedFK_2;
		private Nullable<int> _EmployeeTerminatedProcessingActionFK_2;
		private Nullable<int> _ActionBy_2;			
		private Nullable<DateTime> _DateStarted_2;
		private Nullable<DateTime> _DateCompleted_2;
		private string _Notes_2;
		/// <summary>
		/// Backing text for SysDataSP; it starts empty, so Search puts nothing between the
		/// procedure name and its first parameter unless a value is assigned.
		/// </summary>
		private string SysParamList = "";

		

		#endregion

		#region Public Methods

		/// <summary>
		/// The MVC model binder needs a parameterless constructor to create the instance before it
		/// fills the properties.
		/// </summary>
		public EmployeeTerminatedProcessing_Search()
        {}

		/// <summary>
		/// The pattern is checked against the value's string form, so it accepts only runs of
		/// digits without a sign; a negative number such as -3 fails with this message.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
		public Nullable<int> EntryID_1
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeTerminatedFK")]
		public Nullable<int> EmployeeTerminatedFK_1
		{
			get { return _EmployeeTerminatedFK_1; }
			set { _EmployeeTerminatedFK_1 = value; }
		}

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeTerminatedProcessingActionFK")]
		public Nullable<int> EmployeeTerminatedProcessingActionFK_1
		{
			get { return _EmployeeTerminatedProcessingActionFK_1; }
			set { _EmployeeTerminatedProcessingActionFK_1 = value; }
		}

		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
		public Nullable<int> ActionBy_1
		{
			get { return _ActionBy_1; }
			set { _ActionBy_1 = value; }
		}

		/// <summary>
		/// ApplyFormatInEditMode makes edit fields use the same day, abbreviated-month and
		/// four-digit-year pattern as display, so typed dates are shown back in that form.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
		public Nullable<DateTime> DateStarted_1
		{
			get { return _DateStarted_1; }
			set { _DateStarted_1 = value; }
		}

		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted")]
		public Nullable<DateTime> DateCompleted_1
		{
			get { return _DateCompleted_1; }
			set { _DateCompleted_1 = value; }
		}

		/// <summary>
		/// Validation rejects notes longer than 150 characters.
		/// </summary>
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public string Notes_1
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}
		/// <summary>
		/// Each _2 field is compared with its _1 partner using greater-than-or-equal, so a range
		/// such as 10 to 4 fails validation before Search builds anything. The _2 field also keeps
		/// the same digit rule as its partner.
		/// </summary>
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]		
		public Nullable<int> EntryID_2
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
			
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeTerminatedFK")]
			[GenericCompare(CompareToPropertyName = "EmployeeTerminatedFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]		
		public Nullable<int> EmployeeTerminatedFK_2
		{
			get { return _EmployeeTerminatedFK_2; }
			set { _EmployeeTerminatedFK_2 = value; }
		}
			
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "EmployeeTerminatedProcessingActionFK")]
			[GenericCompare(CompareToPropertyName = "EmployeeTerminatedProcessingActionFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]		
		public Nullable<int> EmployeeTerminatedProcessingActionFK_2
		{
			get { return _EmployeeTerminatedProcessingActionFK_2; }
			set { _EmployeeTerminatedProcessingActionFK_2 = value; }
		}
			
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
			[GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]		
		public Nullable<int> ActionBy_2
		{
			get { return _ActionBy_2; }
			set { _ActionBy_2 = value; }
		}
			
		/// <summary>
		/// Date upper bounds use the same comparison, so a start date later than the end date fails
		/// validation.
		/// </summary>
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
			[GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]		
		public Nullable<DateTime> DateStarted_2
		{
			get { return _DateStarted_2; }
			set { _DateStarted_2 = value; }
		}
			
		[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
		[System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
		[System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted")]
			[GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage="End value must be greater than or equal to start value")]		
		public Nullable<DateTime> DateCompleted_2
		{
			get { return _DateCompleted_2; }
			set { _DateCompleted_2 = value; }
		}
					
		/// <summary>
		/// Notes_2 has the length limit but no comparison attribute, unlike the other _2 fields.
		/// </summary>
		[System.ComponentModel.DataAnnotations.MaxLength(150)]
		[System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
		public string Notes_2
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}

		/// <summary>
		/// The getter is private, so only Search inside this class can read the value; outside code
		/// can only assign it.
		/// </summary>
		public String SysDataSP { private get => SysParamList; set => SysParamList = value; }

		/// <summary>
		/// Returns the exec statement as text instead of running it.
		/// </summary>
		public String Search()
        {
			
			// The SysDataSP text sits right after the procedure name. The user and session
			// parameters follow and are always included, taken from the session with an
			// empty-string second argument. Each range parameter is appended only when its
			// property has a value, in fixed pair order. For example, with only EntryID_1 set to
			// 5, the tail is just ",@EntryID_1=" plus valNull's result for "5". Integers go to
			// valNull with true, dates first pass through ToDateString, and Notes_1 is written
			// after an N, the T-SQL prefix for a Unicode string literal.
			return "exec [spEmployeeTerminatedProcessing_s]"+SysDataSP+",'@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "")+ ",@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
					+ (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull( EntryID_1.ToString(), true) : "") 
					+ (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull( EntryID_2.ToString(), true) : "")
					+ (EmployeeTerminatedFK_1.HasValue ? ",@EmployeeTerminatedFK_1=" + Utils.valNull( EmployeeTerminatedFK_1.ToString(), true) : "") 
					+ (EmployeeTerminatedFK_2.HasValue ? ",@EmployeeTerminatedFK_2=" + Utils.valNull( EmployeeTerminatedFK_2.ToString(), true) : "")
					+ (EmployeeTerminatedProcessingActionFK_1.HasValue ? ",@EmployeeTerminatedProcessingActionFK_1=" + Utils.valNull( EmployeeTerminatedProcessingActionFK_1.ToString(), true) : "") 
					+ (EmployeeTerminatedProcessingActionFK_2.HasValue ? ",@EmployeeTerminatedProcessingActionFK_2=" + Utils.valNull( EmployeeTerminatedProcessingActionFK_2.ToString(), true) : "")
					+ (ActionBy_1.HasValue ? ",@ActionBy_1=" + Utils.valNull( ActionBy_1.ToString(), true) : "") 
					+ (ActionBy_2.HasValue ? ",@ActionBy_2=" + Utils.valNull( ActionBy_2.ToString(), true) : "")
					+ (DateStarted_1.HasValue ? ",@DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") 
					+ (DateStarted_2.HasValue ? ",@DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")
					+ (DateCompleted_1.HasValue ? ",@DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") 
					+ (DateCompleted_2.HasValue ? ",@DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "")
					+ (Notes_1!=null ? ",@Notes_1=N" + Utils.valNull(Notes_1, false) : "");
		}
		#endregion
	}
}
