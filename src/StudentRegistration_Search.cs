/*
 * Holds the criteria of a student registration search form and turns the filled-in ones into a
 * single SQL EXEC command text. Each filterable column has a _1 lower bound and a _2 upper bound,
 * which MVC model binding fills from the request. Validation attributes check digits-only input,
 * the 250-character notes limit, and that every upper bound is not below its lower bound. Search
 * then reads the properties and the current user and session IDs from session state, and appends a
 * named parameter only for each criterion that has a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using static ErpWeb.Services.Models.Common;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Stops model binding from writing SysDataSP, so a posted form field with that name cannot
    /// change the command prefix that Search emits.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = nameof(StudentRegistration_Search.SysDataSP))]
    public class StudentRegistration_Search
	{
		public StudentRegistration_Search()
		{


		}


		
		private int? _EntryID_1;
		
		[Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 
		{
			get { return _EntryID_1; }
			set { _EntryID_1 = value; }
		}
		
		private int? _SchoolYearFK_1;
		
		[Display(Name = "SchoolYearFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? SchoolYearFK_1 
		{
			get { return _SchoolYearFK_1; }
			set { _SchoolYearFK_1 = value; }
		}
		
		private int? _StudentFK_1;
		
		[Display(Name = "StudentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? StudentFK_1 
		{
			get { return _StudentFK_1; }
			set { _StudentFK_1 = value; }
		}
		
		/// <summary>
		/// Both date bounds show as two-digit day, three-letter month and four-digit year, and
		/// ApplyFormatInEditMode keeps that same text format in the edit box.
		/// </summary>
		private DateTime? _DateEnrolled_1;
		
		[Display(Name = "DateEnrolled")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateEnrolled_1 
		{
			get { return _DateEnrolled_1; }
			set { _DateEnrolled_1 = value; }
		}
		
		private DateTime? _DateExited_1;
		
		[Display(Name = "DateExited")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateExited_1 
		{
			get { return _DateExited_1; }
			set { _DateExited_1 = value; }
		}
		
		private int? _StudentExitModeFK_1;
		
		[Display(Name = "StudentExitModeFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? StudentExitModeFK_1 
		{
			get { return _StudentExitModeFK_1; }
			set { _StudentExitModeFK_1 = value; }
		}
		
		private string _Notes_1;
		
		/// <summary>
		/// MaxLength(250) fails validation for longer input. The check runs on bound input, not
		/// inside Search.
		/// </summary>
		[Display(Name = "Notes")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Notes_1 
		{
			get { return _Notes_1; }
			set { _Notes_1 = value; }
		}
		
		private int? _BillingServiceItemFK_1;
		
		[Display(Name = "BillingServiceItemFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK_1 
		{
			get { return _BillingServiceItemFK_1; }
			set { _BillingServiceItemFK_1 = value; }
		}
		
		/// <summary>
		/// The _2 fields are upper bounds. Each GenericCompare checks the value against its _1
		/// partner with greater-than-or-equal, so EntryID_1 = 10 with EntryID_2 = 7 fails
		/// validation, while 10 with 10 passes.
		/// </summary>
		private int? _EntryID_2;
		
		[Display(Name = "EntryID")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(EntryID_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 
		{
			get { return _EntryID_2; }
			set { _EntryID_2 = value; }
		}
		
		private int? _SchoolYearFK_2;
		
		[Display(Name = "SchoolYearFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(SchoolYearFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? SchoolYearFK_2 
		{
			get { return _SchoolYearFK_2; }
			set { _SchoolYearFK_2 = value; }
		}
		
		private int? _StudentFK_2;
		
		[Display(Name = "StudentFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(StudentFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? StudentFK_2 
		{
			get { return _StudentFK_2; }
			set { _StudentFK_2 = value; }
		}
		
		private DateTime? _DateEnrolled_2;
		
		[Display(Name = "DateEnrolled")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(DateEnrolled_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateEnrolled_2 
		{
			get { return _DateEnrolled_2; }
			set { _DateEnrolled_2 = value; }
		}
		
		private DateTime? _DateExited_2;
		
		[Display(Name = "DateExited")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(DateExited_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateExited_2 
		{
			get { return _DateExited_2; }
			set { _DateExited_2 = value; }
		}
		
		private int? _StudentExitModeFK_2;
		
		[Display(Name = "StudentExitModeFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(StudentExitModeFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? StudentExitModeFK_2 
		{
			get { return _StudentExitModeFK_2; }
			set { _StudentExitModeFK_2 = value; }
		}
		
		private string _Notes_2;
		
		[Display(Name = "Notes")]
		[System.ComponentModel.DataAnnotations.MaxLength(250)]
		public string Notes_2 
		{
			get { return _Notes_2; }
			set { _Notes_2 = value; }
		}
		
		private int? _BillingServiceItemFK_2;
		
		[Display(Name = "BillingServiceItemFK")]
		[System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = nameof(BillingServiceItemFK_1), OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? BillingServiceItemFK_2 
		{
			get { return _BillingServiceItemFK_2; }
			set { _BillingServiceItemFK_2 = value; }
		}

		/// <summary>
		/// Default command prefix. Search adds a space after it before the first parameter, so the
		/// text must not end with a separator.
		/// </summary>
		private string _SysDataSP = "EXEC StudentRegistration_Search";
		public string SysDataSP
		{
			// Only code inside this class can read the prefix, while any caller can replace it
			// through the public setter.
			private get { return _SysDataSP; }
			set { _SysDataSP = value; }
		}

		/// <summary>
		/// Builds the command by plain string concatenation. The session parameters always come
		/// first, and every optional one begins with ", " so the list stays comma-separated
		/// whichever filters are present.
		/// </summary>
		public string Search()
		{
			// Trace: with only EntryID_1 = 5 set, the result is SysDataSP, then " @UserEntryID="
			// with the session value, ", @UserSessionID=" with the quoted session ID, and ",
			// @EntryID_1=" with Utils.valNull("5", true). GetSessionValue is given "1" as its
			// second argument for both session entries. Integer criteria call valNull with true,
			// date criteria first go through ToDateString, and Notes_1 uses false. Because every
			// argument is named, the order in which the pairs are appended does not have to match
			// the procedure's declared parameter order.
			return "" + SysDataSP +
				" @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1") +
				", @UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1")) + 
(!EntryID_1.HasValue ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + 
(!EntryID_2.HasValue ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + 
(!SchoolYearFK_1.HasValue ? "" : ", @SchoolYearFK_1=" + Utils.valNull(SchoolYearFK_1.ToString(), true)) + 
(!SchoolYearFK_2.HasValue ? "" : ", @SchoolYearFK_2=" + Utils.valNull(SchoolYearFK_2.ToString(), true)) + 
(!StudentFK_1.HasValue ? "" : ", @StudentFK_1=" + Utils.valNull(StudentFK_1.ToString(), true)) + 
(!StudentFK_2.HasValue ? "" : ", @StudentFK_2=" + Utils.valNull(StudentFK_2.ToString(), true)) + 
(!DateEnrolled_1.HasValue ? "" : ", @DateEnrolled_1=" + Utils.valNull(Utils.ToDateString(DateEnrolled_1))) + 
(!DateEnrolled_2.HasValue ? "" : ", @DateEnrolled_2=" + Utils.valNull(Utils.ToDateString(DateEnrolled_2))) + 
(!DateExited_1.HasValue ? "" : ", @DateExited_1=" + Utils.valNull(Utils.ToDateString(DateExited_1))) + 
(!DateExited_2.HasValue ? "" : ", @DateExited_2=" + Utils.valNull(Utils.ToDateString(DateExited_2))) + 
(!StudentExitModeFK_1.HasValue ? "" : ", @StudentExitModeFK_1=" + Utils.valNull(StudentExitModeFK_1.ToString(), true)) + 
(!StudentExitModeFK_2.HasValue ? "" : ", @StudentExitModeFK_2=" + Utils.valNull(StudentExitModeFK_2.ToString(), true)) + 
(Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false)) + 
(!BillingServiceItemFK_1.HasValue ? "" : ", @BillingServiceItemFK_1=" + Utils.valNull(BillingServiceItemFK_1.ToString(), true)) + 
(!BillingServiceItemFK_2.HasValue ? "" : ", @BillingServiceItemFK_2=" + Utils.valNull(BillingServiceItemFK_2.ToString(), true));
		}
	}
}
