/*
 * Holds range filters for processing-exception records and turns them into one stored-procedure
 * call string. The paired _1 and _2 properties are lower and upper bounds, filled by MVC model
 * binding and checked by data annotations. After binding, Search reads the bound values, the
 * session user, the session ID and SysDataSP to build an exec statement. Nothing runs against a
 * database here; the caller executes the returned text.
 */
using System;
using ErpWeb.Services.MyCode;

using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps request data from choosing which procedure Search
    /// names; only code that sets the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PlotOwnerShipProcessingException_Search
    {
        public PlotOwnerShipProcessingException_Search()
        {
        }

        /// <summary>
        /// On a nullable int the pattern is checked against the value's string form, so a negative
        /// entry such as -3 fails with the numbers-only message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PlotOwnerShipFK")]
        public int? PlotOwnerShipFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_1 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        /// The length limit is enforced only during validation; Search passes whatever string it
        /// holds.
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1 { get; set; }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        /// Each _2 bound is compared with its _1 partner, so an end value below its start, such as
        /// 3 to 10, is meant to fail with the given message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotOwnerShipFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PlotOwnerShipFK")]
        public int? PlotOwnerShipFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2 { get; set; }

        /// <summary>
        /// Date bounds use the same start-versus-end comparison as the numeric ones, on top of the
        /// display format for entry.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_2 { get; set; }

        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_2 { get; set; }

        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

 
        /// <summary>
        /// Default procedure name, used whenever nothing assigns SysDataSP before Search runs.
        /// </summary>
        string _sysDataSP = "Land.sp_Search_PlotOwnerShipProcessingException";
        public string SysDataSP
        {
            // The private getter lets callers replace the procedure name but not read it back.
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
        /// Search
        /// </summary>
        public string Search()
        {
            // Every optional part begins with " , ", which is only valid because @UserEntryID and
            // @UserSID always come first. A null filter adds nothing, so the procedure falls back
            // to its own defaults for that parameter. For example, with only EntryID_1 = 5 set,
            // the text ends with the session parameters followed by " , @EntryID_1 = " and the
            // valNull result for "5". Numbers go through valNull with true and notes with false,
            // while dates go through ToDateString first.
            string vSQL_Where =
                 "exec " + SysDataSP
            + " @UserEntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + " , @UserSID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))
            + (EntryID_1 == null ? "" : " , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : " , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
            + (PlotOwnerShipFK_1 == null ? "" : " , @PlotOwnerShipFK_1 = " + Utils.valNull(PlotOwnerShipFK_1.ToString(), true))
            + (PlotOwnerShipFK_2 == null ? "" : " , @PlotOwnerShipFK_2 = " + Utils.valNull(PlotOwnerShipFK_2.ToString(), true))
            + (ExceptionTypeFK_1 == null ? "" : " , @ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true))
            + (ExceptionTypeFK_2 == null ? "" : " , @ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true))
            + (DateRaised_1 == null ? "" : " , @DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1)))
            + (DateRaised_2 == null ? "" : " , @DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2)))
            + (DateResolved_1 == null ? "" : " , @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1)))
            + (DateResolved_2 == null ? "" : " , @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2)))
            + (ExceptionNotes_1 == null ? "" : " , @ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false))
            + (ResolutionNotes_1 == null ? "" : " , @ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false));
            // The result is a complete exec statement, not a WHERE fragment, despite the
            // variable's name.
            return vSQL_Where;
        }
    }
}
