/*
 * Holds the filter values for a search over invoice processing exceptions and turns them into a
 * command string that executes a stored procedure. Each searchable column has a start property
 * ending in _1 and an end property ending in _2, and data annotations validate these values when
 * they are bound from a request. Search reads the procedure name from SysDataSP and adds the user
 * entry and session values taken from session state. It then appends one named parameter for each
 * filter that is not null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from MVC model binding keeps request data from replacing the procedure
	/// name that Search puts into its command.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class InvoiceProcessingException_Search
	{
		/// <summary>
		/// The digits-only pattern is matched against the value's text form, so a negative number
		/// such as -5 fails validation.
		/// </summary>
		[Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_1 {get; set;}

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "InvoiceFK")]
    public int? InvoiceFK_1 {get; set;}

		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "ExceptionTypeFK")]
    public int? ExceptionTypeFK_1 {get; set;}

		/// <summary>
		/// Dates are shown and edited as a two-digit day, an abbreviated month name and a
		/// four-digit year.
		/// </summary>
		[Display(Name = "DateRaised")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateRaised_1 {get; set;}

		[Display(Name = "DateResolved")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateResolved_1 {get; set;}

		/// <summary>
		/// Note filters are limited to 800 characters.
		/// </summary>
		[Display(Name = "ExceptionNotes")]
    [MaxLength(800)]
    public string ExceptionNotes_1 {get; set;}

		[Display(Name = "ResolutionNotes")]
    [MaxLength(800)]
    public string ResolutionNotes_1 {get; set;}

		
		/// <summary>
		/// This is the end of the EntryID range. Its comparison attribute names EntryID_1 with
		/// GreaterThanOrEqual, and its message reports an end value below the start, such as a
		/// start of 10 with an end of 4.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? EntryID_2 {get; set;}

		
		[Display(Name = "InvoiceFK")]
		[GenericCompare(CompareToPropertyName = "InvoiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? InvoiceFK_2 {get; set;}

		
		[Display(Name = "ExceptionTypeFK")]
		[GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ExceptionTypeFK_2 {get; set;}

		
		/// <summary>
		/// The date range ends follow the same pairing as the numeric ones, each compared against
		/// the matching _1 date.
		/// </summary>
		[Display(Name = "DateRaised")]
		[GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateRaised_2 {get; set;}

		
		[Display(Name = "DateResolved")]
		[GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
    [DataType(DataType.Date)]
    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? DateResolved_2 {get; set;}

		[Display(Name = "ExceptionNotes")]
    [MaxLength(800)]
    public string ExceptionNotes_2 {get; set;}

		[Display(Name = "ResolutionNotes")]
    [MaxLength(800)]
    public string ResolutionNotes_2 {get; set;}

		/// <summary>
		/// This is the default procedure name that Search uses unless a caller assigns SysDataSP.
		/// </summary>
		private string _sysDataSP = "InvoiceProcessingWeb_InvoiceProcessingException_Search";
		/// <summary>
		/// The getter is private, so outside code can set the name but cannot read it back; within
		/// the shown code, only Search reads it.
		/// </summary>
		public string SysDataSP
		{
			private get
			{
				return _sysDataSP;
			}
			set
			{
				_sysDataSP = value;
			}
		}
		/// <summary>
		/// Returns the command text only and does not execute it. A null filter is left out
		/// entirely rather than sent as a parameter, so an empty form gives just the procedure name
		/// with the user entry and session parameters. Numeric filters pass true to valNull and
		/// note filters pass false, while date filters are first formatted by ToDateString.
		/// </summary>
		public string Search()
		{
      return
      "EXEC " + SysDataSP + " " +
      ", @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") +
      ", @SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") +
      (EntryID_1 == null ? "" : ", @EntryID_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
      (EntryID_2 == null ? "" : ", @EntryID_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
      (InvoiceFK_1 == null ? "" : ", @InvoiceFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_1.ToString(), true)) +
      (InvoiceFK_2 == null ? "" : ", @InvoiceFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_2.ToString(), true)) +
      (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
      (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
      (DateRaised_1 == null ? "" : ", @DateRaised_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_1))) +
      (DateRaised_2 == null ? "" : ", @DateRaised_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateRaised_2))) +
      (DateResolved_1 == null ? "" : ", @DateResolved_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_1))) +
      (DateResolved_2 == null ? "" : ", @DateResolved_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateResolved_2))) +
      (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ExceptionNotes_1, false)) +
      (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ResolutionNotes_1, false));
		}
	}
}
