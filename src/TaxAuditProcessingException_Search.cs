/*
 * Holds the criteria for a tax audit processing exception search and turns them into one text
 * command that runs a stored procedure. Each criterion has a start value (suffix _1) and an end
 * value (suffix _2) that together form a range. Model validation checks digit patterns, note
 * lengths and that each end bound is not below its start bound. Search then writes the procedure
 * name, the user and session values, and the criteria as positional arguments, in a fixed order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using static ErpWeb.Services.MyCode.Utils;
namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding skips SysDataSP, so request data cannot change which procedure the search
	/// runs; only code that sets the property can.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class TaxAuditProcessingException_Search
	{

        /// <summary>
        /// Start bounds. A null value leaves that bound empty and is still passed to the procedure
        /// as an argument.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxAuditFK_1 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; } = null;

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; } = null;


        /// <summary>
        /// End bounds. GenericCompare rejects an end value lower than its start value, so a range
        /// such as EntryID 10 to 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TaxAuditFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(TaxAuditFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxAuditFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ExceptionTypeFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExceptionTypeFK_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [GenericCompare(CompareToPropertyName = nameof(DateRaised_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = nameof(DateResolved_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }

        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; } = null;

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; } = null;


        // property of stored procedure
        private string _SysDataSP = "dbo.Search_TaxAuditProcessingException";
        /// <summary>
        /// The setter is public but the getter is private, so code outside the class can replace
        /// the procedure name but only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        // search sql
        public string Search()
		{
			// Builds the command prefix from the procedure name, the user entry ID and the quoted
			// session ID, each session lookup given "0" as its fallback, for example "Execute
			// dbo.Search_TaxAuditProcessingException 0, ...".
			string sSQL = "Execute " + SysDataSP + " " +
				Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + 
				Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"));


            // Arguments are positional, so each start/end pair must stay in this order to match
            // the procedure's parameters. The numeric values go through valNull with true.
            sSQL += ", " + Utils.valNull(EntryID_1?.ToString(), true);
            sSQL += ", " + Utils.valNull(EntryID_2?.ToString(), true);

            sSQL += ", " + Utils.valNull(TaxAuditFK_1?.ToString(), true);
            sSQL += ", " + Utils.valNull(TaxAuditFK_2?.ToString(), true);

            sSQL += ", " + Utils.valNull(ExceptionTypeFK_1?.ToString(), true);
            sSQL += ", " + Utils.valNull(ExceptionTypeFK_2?.ToString(), true);

            // Date bounds are first formatted by ToDateString, then passed to valNull without the
            // flag that the numeric values use.
            sSQL += ", " + Utils.valNull(Utils.ToDateString(DateRaised_1));
            sSQL += ", " + Utils.valNull(Utils.ToDateString(DateRaised_2));

            sSQL += ", " + Utils.valNull(Utils.ToDateString(DateResolved_1));
            sSQL += ", " + Utils.valNull(Utils.ToDateString(DateResolved_2));

            // Only the start-side note fields are appended here, one argument each.
            sSQL += ", " + Utils.valNull(ExceptionNotes_1, false);
            sSQL += ", " + Utils.valNull(ResolutionNotes_1, false);


            // Returns only the command text; nothing in this method runs it.
            return sSQL;
		}
	}
}
