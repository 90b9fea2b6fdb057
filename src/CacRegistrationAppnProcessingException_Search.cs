/*
 * Holds the criteria of a search form for processing exceptions on registration applications and
 * turns them into the text of a stored-procedure call. Most filters come in pairs, a start value
 * ending in _1 and an end value ending in _2, checked by data annotations after model binding.
 * Search takes the procedure name from SysDataSP, adds the current user and session ids from
 * session state, then appends one named parameter for each filter that is set. The class only
 * builds the text; it does not run it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class CacRegistrationAppnProcessingException_Search
	{
	   /// <summary>
	   /// Digits only, so a value with a minus sign fails; a null value passes, since the regex
	   /// check skips null.
	   /// </summary>
	   [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
        public Nullable<int> EntryID_1{ get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="CacRegistrationAppnFK")]
        public Nullable<int> CacRegistrationAppnFK_1{ get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="ExceptionTypeFK")]
        public Nullable<int> ExceptionTypeFK_1{ get; set; }
	
		/// <summary>
		/// Shown as day, three-letter month and four-digit year, also in edit boxes because
		/// ApplyFormatInEditMode is set.
		/// </summary>
		[Display(Name="DateRaised")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateRaised_1{ get; set; }
	
		[Display(Name="DateResolved")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateResolved_1{ get; set; }
	
		/// <summary>
		/// More than 800 characters fails validation.
		/// </summary>
		[Display(Name="ExceptionNotes")]
		[MaxLength(800)]
        public string ExceptionNotes_1{ get; set; }
	
		[Display(Name="ResolutionNotes")]
		[MaxLength(800)]
        public string ResolutionNotes_1{ get; set; }
	
		/// <summary>
		/// End of the EntryID range; GenericCompare names EntryID_1 with GreaterThanOrEqual, so by
		/// its message an end below the start is rejected.
		/// </summary>
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="EntryID")]
		[GenericCompare(CompareToPropertyName="EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2{ get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="CacRegistrationAppnFK")]
		[GenericCompare(CompareToPropertyName="CacRegistrationAppnFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> CacRegistrationAppnFK_2{ get; set; }
	
		[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name="ExceptionTypeFK")]
		[GenericCompare(CompareToPropertyName="ExceptionTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> ExceptionTypeFK_2{ get; set; }
	
		/// <summary>
		/// Same start and end rule as the numeric ranges, applied to DateRaised_1.
		/// </summary>
		[Display(Name="DateRaised")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="DateRaised_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateRaised_2{ get; set; }
	
		[Display(Name="DateResolved")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName="DateResolved_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName=GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateResolved_2{ get; set; }
	
		[Display(Name="ExceptionNotes")]
		[MaxLength(800)]
        public string ExceptionNotes_2{ get; set; }
	
		[Display(Name="ResolutionNotes")]
		[MaxLength(800)]
        public string ResolutionNotes_2{ get; set; }
	
		/// <summary>
		/// Default procedure name; the setter can point this builder at a different procedure.
		/// </summary>
		private string sysDataSP = "[dbo].[CacRegistrationAppnProcessingException_GetList]";

		// This provides the SysDataSP name, which is needed to call the search method on the DAC.
		public string SysDataSP
		{
			// The getter is private, so outside code can set the name but not read it back, and
			// the Bind exclusion on the class keeps model binding from filling it.
			private get
			{
				 return sysDataSP;  
			}
			set
			{
				 sysDataSP = value;
			}
		}
		

		/// <summary>
		/// Builds the call text from the current property values and session state; it runs no
		/// query itself.
		/// </summary>
		public string Search()
		{ 
			  // Each null filter adds an empty string, so its parameter is left out of the call.
			  // With only EntryID_1 = 5 set, the text is the exec and procedure name, the user and
			  // session id parameters, then " , @P_EntryID = " followed by what Utils.valNull
			  // returns for "5" with true. _1 values fill the plain parameters and _2 values fill
			  // the _End ones.
			  string result = 
			  @" exec " + SysDataSP
			  + " @P_UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
			  + ", @P_SessionId = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
			  
			   + (EntryID_1 == null? "" : " , @P_EntryID = " + Utils.valNull(EntryID_1.ToString(), true))
			   + (EntryID_2 == null? "" : " , @P_EntryID_End = " + Utils.valNull(EntryID_2.ToString(), true))
			   + (CacRegistrationAppnFK_1 == null? "" : " , @P_CacRegistrationAppnFK = " + Utils.valNull(CacRegistrationAppnFK_1.ToString(), true))
			   + (CacRegistrationAppnFK_2 == null? "" : " , @P_CacRegistrationAppnFK_End = " + Utils.valNull(CacRegistrationAppnFK_2.ToString(), true))
			   + (ExceptionTypeFK_1 == null? "" : " , @P_ExceptionTypeFK = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true))
			   + (ExceptionTypeFK_2 == null? "" : " , @P_ExceptionTypeFK_End = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true))
			   + (DateRaised_1 == null? "" : " , @P_DateRaised = " + Utils.valNull(Utils.ToDateString(DateRaised_1)))
			   + (DateRaised_2 == null? "" : " , @P_DateRaised_End = " + Utils.valNull(Utils.ToDateString(DateRaised_2)))
			   + (DateResolved_1 == null? "" : " , @P_DateResolved = " + Utils.valNull(Utils.ToDateString(DateResolved_1)))
			   + (DateResolved_2 == null? "" : " , @P_DateResolved_End = " + Utils.valNull(Utils.ToDateString(DateResolved_2)))
			   + (ExceptionNotes_1 == null? "" : " , @P_ExceptionNotes = " + Utils.valNull(ExceptionNotes_1, false))
			   + (ResolutionNotes_1 == null? "" : " , @P_ResolutionNotes = " + Utils.valNull(ResolutionNotes_1, false))
			  ;
			  // The result is the finished exec statement, with no trailing separator.
			  return result;
		}
	}
}
