/*
 * Builds the text of a stored-procedure call that searches invoice request processing exceptions
 * by ranges of IDs and dates and by note text. Model binding fills the filter properties from a
 * search form, and the data annotations check them, for example that each end value is not below
 * its start value. Search then turns the filters that are set into named parameters. It adds the
 * current user's entry ID and session ID taken from the session. It returns the SQL text without
 * running it.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Web;
    using System.Web.Mvc;
    using ErpWeb.Services.MyCode;


	/// <summary>
	/// Excluding SysDataSP from binding means request data can never set the procedure name; only
	/// code can change it, through the property setter.
	/// </summary>
	[Bind(Exclude = "SysDataSP")]
	public class InvoiceRequestProcessingException_Search
	{

		public InvoiceRequestProcessingException_Search() { }

		/// <summary>
		/// Search calls this procedure unless code sets SysDataSP first.
		/// </summary>
		string _SysDataSP = "adm_sp_SearchInvoiceRequestProcessingException";

		#region Properties

        /// <summary>
        /// Each _1 property is the start of a range and its _2 partner is the end; a null value
        /// leaves that parameter out of the call entirely.
        /// </summary>
        [Display(Name = "EntryID")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get; set; }
		
		[Display(Name = "InvoiceRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? InvoiceRequestFK_1 { get; set; }
		
		[Display(Name = "ExceptionTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ExceptionTypeFK_1 { get; set; }
		
		/// <summary>
		/// Dates show as dd-MMM-yyyy in both display and edit mode, so the edit box shows the same
		/// text that is posted back.
		/// </summary>
		[Display(Name = "DateRaised")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateRaised_1 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[Display(Name = "DateResolved")]
		public DateTime? DateResolved_1 { get; set; }
		
		/// <summary>
		/// MaxLength(800) makes longer note text fail validation before Search is reached.
		/// </summary>
		[Display(Name = "ExceptionNotes")]
		[MaxLength(800)]
		public string ExceptionNotes_1 { get; set; }
		
		[Display(Name = "ResolutionNotes")]
		[MaxLength(800)]
		public string ResolutionNotes_1 { get; set; }
		
		/// <summary>
		/// GenericCompare checks the end against EntryID_1, e.g. EntryID_1 = 5 with EntryID_2 = 3
		/// fails with the message shown, while 5 and 5 passes.
		/// </summary>
		[Display(Name = "EntryID")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get; set; }
		
		[Display(Name = "InvoiceRequestFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? InvoiceRequestFK_2 { get; set; }
		
		[Display(Name = "ExceptionTypeFK")]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public int? ExceptionTypeFK_2 { get; set; }
		
		[Display(Name = "DateRaised")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		public DateTime? DateRaised_2 { get; set; }
		
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		[GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
		[Display(Name = "DateResolved")]
		public DateTime? DateResolved_2 { get; set; }
		
		[Display(Name = "ExceptionNotes")]
		[MaxLength(800)]
		public string ExceptionNotes_2 { get; set; }
		
		[Display(Name = "ResolutionNotes")]
		[MaxLength(800)]
		public string ResolutionNotes_2 { get; set; }
		
		#endregion
		
		/// <summary>
		/// The getter is private, so code outside the class can replace the procedure name but
		/// cannot read it back; only Search reads it.
		/// </summary>
		public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
		
		/// <summary>
		/// Returns only the command text; the caller must execute it, and the session must already
		/// hold the user entry ID and session ID.
		/// </summary>
		public string Search()
            {
                // The user and session parameters always come first, then each non-null filter
                // adds ", @Name = value" in a fixed order. With only EntryID_1 = 5 set, the text
                // ends with ", @EntryID_1 = " followed by valNull's result for "5". Because the
                // parameters are named, their order does not have to match the procedure's
                // signature. IDs pass through valNull with the extra true flag, and dates are
                // first made into strings by ToDateString.
                return @" exec " + SysDataSP +
	                
                    " @AccessFromEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID) +
                    "," +
                    " @SessionID = " +
                        Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +

                         ((EntryID_1 == null) ? "" : (@", @EntryID_1 = " + (Utils.valNull(EntryID_1.ToString(), true)))) +
                         ((EntryID_2 == null) ? "" : (@", @EntryID_2 = " + (Utils.valNull(EntryID_2.ToString(), true)))) +
                         ((InvoiceRequestFK_1 == null) ? "" : (@", @InvoiceRequestFK_1 = " + (Utils.valNull(InvoiceRequestFK_1.ToString(), true)))) +
                         ((InvoiceRequestFK_2 == null) ? "" : (@", @InvoiceRequestFK_2 = " + (Utils.valNull(InvoiceRequestFK_2.ToString(), true)))) +
                         ((ExceptionTypeFK_1 == null) ? "" : (@", @ExceptionTypeFK_1 = " + (Utils.valNull(ExceptionTypeFK_1.ToString(), true)))) +
                         ((ExceptionTypeFK_2 == null) ? "" : (@", @ExceptionTypeFK_2 = " + (Utils.valNull(ExceptionTypeFK_2.ToString(), true)))) +
                         ((DateRaised_1 == null) ? "" : (@", @DateRaised_1 = " + (Utils.valNull(Utils.ToDateString(DateRaised_1))))) +
                         ((DateRaised_2 == null) ? "" : (@", @DateRaised_2 = " + (Utils.valNull(Utils.ToDateString(DateRaised_2))))) +
                         ((DateResolved_1 == null) ? "" : (@", @DateResolved_1 = " + (Utils.valNull(Utils.ToDateString(DateResolved_1))))) +
                         ((DateResolved_2 == null) ? "" : (@", @DateResolved_2 = " + (Utils.valNull(Utils.ToDateString(DateResolved_2))))) +
                         ((ExceptionNotes_1 == null) ? "" : (@", @ExceptionNotes_1 = " + (Utils.valNull(ExceptionNotes_1)))) +
                         ((ResolutionNotes_1 == null) ? "" : (@", @ResolutionNotes_1 = " + (Utils.valNull(ResolutionNotes_1)))) + 
                         "";
                           
                           
                           


    }

    }
}
