/*
 * Holds the filter inputs for a record search and turns them into the text of a T-SQL EXEC
 * statement. Most fields come in _1/_2 pairs that bound a range, and attributes check that numeric
 * inputs are digits only and that each end value is not below its start. Search appends the
 * non-null filters and two session values as named parameters to the procedure name held in
 * SysDataSP and returns the string without running it.
 */
using System;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from MVC model binding means a posted form field of that name cannot
	/// change which procedure Search calls.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class BiometricFace_Search
	{

		// Fields
		//------------------------------

		[Display(Name = "EntryID")]
		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; } = null;

		/// <summary>
		/// On an int the regex is tested against the number's string form, so -5 fails because '-'
		/// is not a digit, while null passes and leaves the filter unset.
		/// </summary>
		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1 { get; set; } = null;

		[Display(Name = "FacialData")]
		[MaxLength(8000)]
		public string FacialData_1 { get; set; } = null;

		[Display(Name = "DateEnrolled")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataTypeAttribute(DataType.Date)]
		public DateTime? DateEnrolled_1 { get; set; } = null;

		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EnrolledBy")]
		public int? EnrolledBy_1 { get; set; } = null;

		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EnrollmentLocationFK")]
		public int? EnrollmentLocationFK_1 { get; set; } = null;

		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1 { get; set; } = null;


		/// <summary>
		/// Declares that EntryID_2 must be greater than or equal to EntryID_1; for example, a start
		/// of 10 and an end of 5 carries the message shown.
		/// </summary>
		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2 { get; set; } = null;


		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? NoncorporateFK_2 { get; set; } = null;

		/// <summary>
		/// FacialData_2 has no GenericCompare attribute, unlike the numeric and date end values.
		/// </summary>
		[Display(Name = "FacialData")]
		[MaxLength(8000)]
		public string FacialData_2 { get; set; } = null;

		[Display(Name = "DateEnrolled")]
		[DataTypeAttribute(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateEnrolled_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateEnrolled_2 { get; set; } = null;


		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EnrolledBy")]
		[GenericCompare(CompareToPropertyName = "EnrolledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EnrolledBy_2 { get; set; } = null;

		[Display(Name = "EnrollmentLocationFK")]
		[GenericCompare(CompareToPropertyName = "EnrollmentLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression ( @"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EnrollmentLocationFK_2 { get; set; } = null;

		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_2 { get; set; } = null;



		/// <summary>
		/// Starts as "BiometricFace_SelectAll" and can only be replaced through the public setter.
		/// </summary>
		private string sysDataSP = "BiometricFace_SelectAll";
		public string SysDataSP {
			// The private getter keeps the procedure name readable only inside this class.
			private get { return sysDataSP; }
			set { sysDataSP = value; }
		}


		//------------------------------

		public string Search()
		{
			// SysDataSP is concatenated as-is, so it must be a valid procedure name.
			string result = "EXEC " + SysDataSP;
			// @UserEntryID goes first and has no leading comma, because every later fragment
			// begins with " ," to separate it from the one before.
			result += " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "1");
			result += " ,@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "1"));
			// A null filter adds nothing, so the parameter is left out of the call entirely. With
			// only EntryID_1 = 5, the result ends in " ,@EntryID_1=" followed by valNull("5",
			// true).
			result += ((EntryID_1==null) ? "" : " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true));
			result += ((EntryID_2==null) ? "" : " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true));
			result += ((NoncorporateFK_1==null) ? "" : " ,@NoncorporateFK_1=" + Utils.valNull(NoncorporateFK_1.ToString(), true));
			result += ((NoncorporateFK_2==null) ? "" : " ,@NoncorporateFK_2=" + Utils.valNull(NoncorporateFK_2.ToString(), true));
			// Dates go through Utils.ToDateString before valNull, and the one-argument valNull
			// overload is used, unlike the numeric filters.
			result += ((DateEnrolled_1==null) ? "" : " ,@DateEnrolled_1=" + Utils.valNull(Utils.ToDateString(DateEnrolled_1)));
			result += ((DateEnrolled_2==null) ? "" : " ,@DateEnrolled_2=" + Utils.valNull(Utils.ToDateString(DateEnrolled_2)));
			result += ((EnrolledBy_1==null) ? "" : " ,@EnrolledBy_1=" + Utils.valNull(EnrolledBy_1.ToString(), true));
			result += ((EnrolledBy_2==null) ? "" : " ,@EnrolledBy_2=" + Utils.valNull(EnrolledBy_2.ToString(), true));
			result += ((EnrollmentLocationFK_1==null) ? "" : " ,@EnrollmentLocationFK_1=" + Utils.valNull(EnrollmentLocationFK_1.ToString(), true));
			result += ((EnrollmentLocationFK_2==null) ? "" : " ,@EnrollmentLocationFK_2=" + Utils.valNull(EnrollmentLocationFK_2.ToString(), true));
			// Notes_1 is passed to valNull with false, where every numeric filter passes true.
			result += ((Notes_1==null) ? "" : " ,@Notes_1=" + Utils.valNull(Notes_1, false));
			return result;
		} // Search

	}

}
