/*
 * Holds optional range criteria for searching admission application processing exceptions, where
 * each field ending in _1 is a start bound and the matching field ending in _2 is an end bound.
 * Data annotations check that IDs are digits only, that notes are at most 800 characters and,
 * through GenericCompare, that each end value is greater than or equal to its start value. Search
 * turns the non-null criteria into the text of a stored procedure call, using the procedure name
 * held in SysDataSP. The class only builds that text and never runs it.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

#endregion

namespace ErpWeb.Services.Models
{
    /// <summary>
    ///     Reason for delays and holds in the application processing
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AdmissionApplicationProcessingException_Search
    {
        /// <summary>
        ///     The search criteria for Search
        /// </summary>
        public AdmissionApplicationProcessingException_Search()
        {
        }

        /// <summary>
        ///     EntryID
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        ///     AdmissionApplicationFK
        /// </summary>
        [Display(Name = "AdmissionApplicationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdmissionApplicationFK_1 { get; set; }

        /// <summary>
        ///     ExceptionTypeFK
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }

        /// <summary>
        ///     DateRaised
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        public DateTime? DateRaised_1 { get; set; }

        /// <summary>
        ///     DateResolved
        /// </summary>
        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        ///     ExceptionNotes
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_1 { get; set; }

        /// <summary>
        ///     ResolutionNotes
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ResolutionNotes")]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        ///     EntryID (To)
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        ///     AdmissionApplicationFK (To)
        /// </summary>
        [GenericCompare(CompareToPropertyName = "AdmissionApplicationFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "AdmissionApplicationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AdmissionApplicationFK_2 { get; set; }

        /// <summary>
        ///     ExceptionTypeFK (To)
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2 { get; set; }


        /// <summary>
        ///     DateRaised (To)
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DateRaised_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_2 { get; set; }

        /// <summary>
        ///     DateResolved (To)
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1",
            ErrorMessage = "End value must be greater than or equal to start value",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_2 { get; set; }

        /// <summary>
        ///     ExceptionNotes (To)
        /// </summary>
        [MaxLength(800)]
        [Display(Name = "ExceptionNotes")]
        public string ExceptionNotes_2 { get; set; }

        /// <summary>
        ///     ResolutionNotes (To)
        /// </summary>
        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        /// <summary>
        /// Default procedure name used by Search; it stays in effect unless code assigns SysDataSP
        /// before calling Search.
        /// </summary>
        private string _sysDataSP = "dblookups.spLookupsAdmissionApplicationProcessingException_Search";

        /// <summary>
        /// Callers can set this value but cannot read it, because the getter is private. The
        /// class-level Bind attribute excludes SysDataSP from MVC model binding, so posted form
        /// values never set it and only code assignments change the procedure name.
        /// </summary>
        public string SysDataSP
        {
            // Read only inside the class, by Search, which places the value straight after EXEC.
            private get => _sysDataSP;
            // Assigning null or an empty string leaves EXEC with no procedure name in the text
            // Search builds.
            set => _sysDataSP = value;
        }


        /// <summary>
        /// Builds the command text as a fixed prefix followed by one optional fragment per
        /// criterion, in a fixed order: EntryID, AdmissionApplicationFK, ExceptionTypeFK,
        /// DateRaised, DateResolved, then ExceptionNotes_1 and ResolutionNotes_1. A criterion left
        /// null adds nothing, so the procedure receives only the parameters the user actually
        /// filled in.
        /// </summary>
        public string Search()
        {
            // @UserID and @SessionID are always present and are read from session state through
            // Utils.GetSessionValue. Every optional fragment starts with " ,@", which places the
            // separating comma before each name and so needs no trailing-comma cleanup. For
            // example, with only EntryID_1 = 5 set, the text ends "... @SessionID=<session part>
            // ,@EntryID_1=" followed by the result of Utils.valNull("5", true). Integer values
            // pass true as the second argument to Utils.valNull. Dates are first converted by
            // Utils.ToDateString and then passed to Utils.valNull without that argument, and note
            // strings are passed to it directly.
            var text = $" EXEC {SysDataSP} @UserID={Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID={Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))}"
                       + (EntryID_1 != null ? " ,@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                       + (EntryID_2 != null ? " ,@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                       + (AdmissionApplicationFK_1 != null
                           ? " ,@AdmissionApplicationFK_1=" + Utils.valNull(AdmissionApplicationFK_1.ToString(), true)
                           : "")
                       + (AdmissionApplicationFK_2 != null
                           ? " ,@AdmissionApplicationFK_2=" + Utils.valNull(AdmissionApplicationFK_2.ToString(), true)
                           : "")
                       + (ExceptionTypeFK_1 != null ? " ,@ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "")
                       + (ExceptionTypeFK_2 != null ? " ,@ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "")
                       + (DateRaised_1 != null ? " ,@DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1)) : "")
                       + (DateRaised_2 != null ? " ,@DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2)) : "")
                       + (DateResolved_1 != null ? " ,@DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1)) : "")
                       + (DateResolved_2 != null ? " ,@DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2)) : "")
                       + (ExceptionNotes_1 != null ? " ,@ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1) : "")
                       + (ResolutionNotes_1 != null ? " ,@ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1) : "");
            // The caller receives this string and is responsible for running it; no database call
            // happens here.
            return text;
        }
    }
}
