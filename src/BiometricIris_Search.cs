/*
 * Holds the criteria of a search form over iris enrollment records and turns them into one T-SQL
 * EXEC statement. Most filters come as a pair, with _1 as the start and _2 as the end of a range,
 * and attributes validate the posted input. Search reads the procedure name from SysDataSP and
 * bracket-quotes it through QuoteProcedureName. It then appends the user and session parameters
 * from the session, followed by a named parameter for each passed filter that is not null.
 */
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Web;

 namespace ErpWeb.Services.Models
{

/// <summary>
/// Excluding SysDataSP from MVC binding keeps a posted form field from choosing the procedure, so
/// it keeps its default unless code assigns it.
/// </summary>
[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
public class BiometricIris_Search
{
		/// <summary>
		/// The _1 members are range starts; when one is null, Search leaves its parameter out of
		/// the EXEC text rather than passing NULL.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1
		{
			get; set;
		}
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_1
		{
			get; set;
		}
	
		[MaxLength(8000)]
		[Display(Name = "LeftIris")]
		public string LeftIris_1
		{
			get; set;
		}
	
		[MaxLength(8000)]
		[Display(Name = "RightIris")]
		public string RightIris_1
		{
			get; set;
		}
	
		/// <summary>
		/// ApplyFormatInEditMode makes edit boxes show the same dd-MMM-yyyy form as read-only
		/// views.
		/// </summary>
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateEnrolled")]
		public DateTime? DateEnrolled_1
		{
			get; set;
		}
	
		[Display(Name = "EnrolledBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EnrolledBy_1
		{
			get; set;
		}
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EnrollmentLocationFK")]
		public int? EnrollmentLocationFK_1
		{
			get; set;
		}
	
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_1
		{
			get; set;
		}
	
		/// <summary>
		/// GenericCompare checks this end value against EntryID_1 with GreaterThanOrEqual, so a
		/// range of 10 to 5 fails validation while 5 to 10 or 5 to 5 passes.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EntryID_2
		{
			get; set;
		}
	
		[GenericCompare(CompareToPropertyName = "NoncorporateFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "NoncorporateFK")]
		public int? NoncorporateFK_2
		{
			get; set;
		}
	
		[MaxLength(8000)]
		[Display(Name = "LeftIris")]
		public string LeftIris_2
		{
			get; set;
		}
	
		[Display(Name = "RightIris")]
		[MaxLength(8000)]
		public string RightIris_2
		{
			get; set;
		}
	
		[Display(Name = "DateEnrolled")]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[DataType(DataType.Date)]
		[GenericCompare(CompareToPropertyName = "DateEnrolled_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public DateTime? DateEnrolled_2
		{
			get; set;
		}
	
		[Display(Name = "EnrolledBy")]
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EnrolledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EnrolledBy_2
		{
			get; set;
		}
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EnrollmentLocationFK")]
		[GenericCompare(CompareToPropertyName = "EnrollmentLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
		public int? EnrollmentLocationFK_2
		{
			get; set;
		}
	
		[MaxLength(800)]
		[Display(Name = "Notes")]
		public string Notes_2
		{
			get; set;
		}
	
		/// <summary>
		/// Backing field for SysDataSP, holding the default procedure name.
		/// </summary>
		string spName = "BiometricIris_Select";
		public string SysDataSP
		{
			// The getter is private, so only this class reads the procedure name, inside Search.
			private get
			{
				return spName;
			}
			set
			{
				spName = value;
			}
		}
		/// <summary>
		/// Bracket-quotes each dot-separated part of a procedure name, and null gives an empty
		/// string. For example dbo.[My]]Proc] becomes [dbo].[My]]Proc], and a bare My]Proc also
		/// becomes [My]]Proc].
		/// </summary>
		private static string QuoteProcedureName(string name)
		{
			if (name == null)
				return string.Empty;
			string[] parts = name.Split('.');
			for (int i = 0; i < parts.Length; i++)
			{
				string part = parts[i].Trim();
				// An already bracketed part is first unwrapped and its ]] turned back into ], so
				// quoting it again does not add a second layer of brackets.
				if (part.Length > 1 && part[0] == '[' && part[part.Length - 1] == ']')
					part = part.Substring(1, part.Length - 2).Replace("]]", "]");
				// Doubling every ] keeps a name part from closing its brackets early.
				parts[i] = "[" + part.Replace("]", "]]") + "]";
			}
			return string.Join(".", parts);
		}
		public string Search()
		{
			// Both session lookups pass "0" as the fallback argument. Only the session ID goes
			// through SingleQuotesExceptNull, while the user entry ID is appended as returned.
			return "EXEC " +
				QuoteProcedureName(SysDataSP) + 
				" @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0") +
				" ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) +
          		(EntryID_1 == null ? "" : " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true)) +
          		(EntryID_2 == null ? "" : " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true)) +
          		(NoncorporateFK_1 == null ? "" : " ,@NoncorporateFK_1 = " + Utils.valNull(NoncorporateFK_1.ToString(), true)) +
          		(NoncorporateFK_2 == null ? "" : " ,@NoncorporateFK_2 = " + Utils.valNull(NoncorporateFK_2.ToString(), true)) +
          		(DateEnrolled_1 == null ? "" : " ,@DateEnrolled_1 = " + Utils.valNull(Utils.ToDateString(DateEnrolled_1))) +
          		(DateEnrolled_2 == null ? "" : " ,@DateEnrolled_2 = " + Utils.valNull(Utils.ToDateString(DateEnrolled_2))) +
          		(EnrolledBy_1 == null ? "" : " ,@EnrolledBy_1 = " + Utils.valNull(EnrolledBy_1.ToString(), true)) +
          		(EnrolledBy_2 == null ? "" : " ,@EnrolledBy_2 = " + Utils.valNull(EnrolledBy_2.ToString(), true)) +
          		(EnrollmentLocationFK_1 == null ? "" : " ,@EnrollmentLocationFK_1 = " + Utils.valNull(EnrollmentLocationFK_1.ToString(), true)) +
          		(EnrollmentLocationFK_2 == null ? "" : " ,@EnrollmentLocationFK_2 = " + Utils.valNull(EnrollmentLocationFK_2.ToString(), true)) +
          		(Notes_1 == null ? "" : " ,@Notes_1 = " + Utils.valNull(Notes_1, false));
		}
}
}
