/*
 * Holds the optional start and end bounds of a search over processing exceptions for plate-number
 * applications, and turns them into one EXEC statement. Model binding and the data annotations
 * fill and check the _1 (start) and _2 (end) properties first. Search then reads them together
 * with the session user and session ID. The arguments are positional, so their order in Search
 * must match the stored procedure's parameter list.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class VehiclePlateNumberAppnProcessingException_Search
	{
      /// <summary>
      /// Start of the EntryID range. Null means nothing was entered, and the null is still passed
      /// through valNull as a positional argument.
      /// </summary>
      [Display(Name = "EntryID")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public Nullable<int> EntryID_1 { get; set; }
      [Display(Name = "VehiclePlateNumberAppnFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public Nullable<int> VehiclePlateNumberAppnFK_1 { get; set; }
      [Display(Name = "ExceptionTypeFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      public Nullable<int> ExceptionTypeFK_1 { get; set; }
      /// <summary>
      /// The date bounds render as two-digit day, three-letter month and four-digit year.
      /// ApplyFormatInEditMode uses the same format in edit fields.
      /// </summary>
      [Display(Name = "DateRaised")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public System.Nullable<System.DateTime> DateRaised_1 { get; set; }
      [Display(Name = "DateResolved")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      public System.Nullable<System.DateTime> DateResolved_1 { get; set; }
      /// <summary>
      /// MaxLength(800) rejects longer text during validation, before Search builds the command.
      /// </summary>
      [Display(Name = "ExceptionNotes")]
      [MaxLength(800)]
      public string ExceptionNotes_1 { get; set; }
      [Display(Name = "ResolutionNotes")]
      [MaxLength(800)]
      public string ResolutionNotes_1 { get; set; }
      /// <summary>
      /// End of the EntryID range. GenericCompare reports the error message when the end is below
      /// the start, e.g. EntryID_1 = 10 with EntryID_2 = 7.
      /// </summary>
      [Display(Name = "EntryID")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public Nullable<int> EntryID_2 { get; set; }
      [Display(Name = "VehiclePlateNumberAppnFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "VehiclePlateNumberAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public Nullable<int> VehiclePlateNumberAppnFK_2 { get; set; }
      [Display(Name = "ExceptionTypeFK")]
      [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
      [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public Nullable<int> ExceptionTypeFK_2 { get; set; }
      /// <summary>
      /// The same start/end rule applies to dates: DateRaised_2 must be on or after DateRaised_1.
      /// </summary>
      [Display(Name = "DateRaised")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public System.Nullable<System.DateTime> DateRaised_2 { get; set; }
      [Display(Name = "DateResolved")]
      [DataType(DataType.Date)]
      [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
      [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
      public System.Nullable<System.DateTime> DateResolved_2 { get; set; }
      /// <summary>
      /// Unlike the numeric and date pairs, the text pairs carry no GenericCompare rule.
      /// </summary>
      [Display(Name = "ExceptionNotes")]
      [MaxLength(800)]
      public string ExceptionNotes_2 { get; set; }
      [Display(Name = "ResolutionNotes")]
      [MaxLength(800)]
      public string ResolutionNotes_2 { get; set; }
      /// <summary>
      /// Name of the stored procedure that Search calls. The class-level Bind(Exclude) keeps model
      /// binding from setting it from request data.
      /// </summary>
      private string _sysDataSP = "sp_VehiclePlateNumberAppnProcessingException_Search";
	  /// <summary>
	  /// Callers may point Search at another procedure through the setter, but only this class can
	  /// read the name.
	  /// </summary>
	  public string SysDataSP
	  {
		  private get { return _sysDataSP; }
		  set { _sysDataSP = value; }
	  }
	   /// <summary>
	   /// Returns command text only; nothing here runs it.
	   /// </summary>
	   public string Search()
		{
			 // The order is fixed: user ID, quoted session ID, start and end for each of the three
			 // integer pairs, the four date bounds, then ExceptionNotes_1 and ResolutionNotes_1.
			 // Missing session values fall back to "0", and dates go through ToDateString before
			 // valNull.
			 return "EXEC " + SysDataSP + " "
						+ Utils.GetSessionValue(Sessions.UserEntryID, "0")
						+ ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
			+ ", " + Utils.valNull(EntryID_1?.ToString(), true)
			+ ", " + Utils.valNull(EntryID_2?.ToString(), true)
			+ ", " + Utils.valNull(VehiclePlateNumberAppnFK_1?.ToString(), true)
			+ ", " + Utils.valNull(VehiclePlateNumberAppnFK_2?.ToString(), true)
			+ ", " + Utils.valNull(ExceptionTypeFK_1?.ToString(), true)
			+ ", " + Utils.valNull(ExceptionTypeFK_2?.ToString(), true)
			+ ", " + Utils.valNull(Utils.ToDateString(DateRaised_1))
			+ ", " + Utils.valNull(Utils.ToDateString(DateRaised_2))
			+ ", " + Utils.valNull(Utils.ToDateString(DateResolved_1))
			+ ", " + Utils.valNull(Utils.ToDateString(DateResolved_2))
			+ ", " + Utils.valNull(ExceptionNotes_1, false)
			+ ", " + Utils.valNull(ResolutionNotes_1, false)
			;
		}
	}
}
