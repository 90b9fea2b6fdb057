/*
 * Holds the range filters a search form posts for reversal request processing exceptions and turns
 * them into the text of a stored procedure call. Each searchable column has a _1 field and a _2
 * field. The _2 fields carry GenericCompare attributes that name the matching _1 field with a
 * greater-than-or-equal operator. Search starts from SysDataSP, appends two session values, then
 * appends a named parameter for each filter that is not null, so an empty form yields just the
 * prefix and the two session values.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form values from replacing the command prefix
    /// that Search builds on.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ReversalRequestProcessingException_Search
    {
        public ReversalRequestProcessingException_Search()
        {
        }



        /// <summary>
        /// The _1 fields are the start values of each range; Search sends each one under a
        /// parameter with the same name.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "ReversalRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalRequestFK_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }


        /// <summary>
        /// DisplayFormat with ApplyFormatInEditMode applies the day, abbreviated month and
        /// four-digit year pattern in edit fields as well as in display.
        /// </summary>
        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateRaised_1 { get; set; }


        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateResolved_1 { get; set; }


        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }


        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }


        /// <summary>
        /// GenericCompare names EntryID_1 as the property to compare against, with the message that
        /// the end value must be at least the start value; the other _2 range fields repeat this
        /// pattern with their own _1 partner.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "ReversalRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReversalRequestFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReversalRequestFK_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2 { get; set; }


        [Display(Name = "DateRaised")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2 { get; set; }


        [Display(Name = "DateResolved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2 { get; set; }


        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }


        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }



        /// <summary>
        /// The private getter lets only this class read the prefix. The trailing space separates it
        /// from the first session value that Search appends.
        /// </summary>
        public string SysDataSP { private get; set; } = "EXEC [spSearch_ReversalRequestProcessingException] ";

        public string Search()
        {
            // Order is fixed: the user entry ID and the session ID go first and unnamed, joined by
            // ", ", then come the named pairs, each led by ", ". For example, with only EntryID_1
            // = 5 set, the result is the prefix, the two session values, then ", @EntryID_1="
            // followed by what Utils.valNull returns for "5" with true. Integer filters pass true
            // to valNull and note filters pass false. Dates are first converted with
            // Utils.ToDateString and passed to valNull alone.
            var libraryCode =
            SysDataSP +
            Utils.GetSessionValue(Sessions.UserEntryID, "00000000-0000-0000-0000-000000000000")
            + ", " +
            Utils.GetSessionValue(Sessions.SessionID, "00000000-0000-0000-0000-000000000000") +
            (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (ReversalRequestFK_1 == null ? "" : ", @ReversalRequestFK_1=" + Utils.valNull(ReversalRequestFK_1.ToString(), true)) +
            (ReversalRequestFK_2 == null ? "" : ", @ReversalRequestFK_2=" + Utils.valNull(ReversalRequestFK_2.ToString(), true)) +
            (ExceptionTypeFK_1 == null ? "" : ", @ExceptionTypeFK_1=" + Utils.valNull(ExceptionTypeFK_1.ToString(), true)) +
            (ExceptionTypeFK_2 == null ? "" : ", @ExceptionTypeFK_2=" + Utils.valNull(ExceptionTypeFK_2.ToString(), true)) +
            (DateRaised_1 == null ? "" : ", @DateRaised_1=" + Utils.valNull(Utils.ToDateString(DateRaised_1))) +
            (DateRaised_2 == null ? "" : ", @DateRaised_2=" + Utils.valNull(Utils.ToDateString(DateRaised_2))) +
            (DateResolved_1 == null ? "" : ", @DateResolved_1=" + Utils.valNull(Utils.ToDateString(DateResolved_1))) +
            (DateResolved_2 == null ? "" : ", @DateResolved_2=" + Utils.valNull(Utils.ToDateString(DateResolved_2))) +
            (ExceptionNotes_1 == null ? "" : ", @ExceptionNotes_1=" + Utils.valNull(ExceptionNotes_1, false)) +
            (ResolutionNotes_1 == null ? "" : ", @ResolutionNotes_1=" + Utils.valNull(ResolutionNotes_1, false));

            // Only the command text is returned; executing it happens wherever Search is called.
            return libraryCode;
        }



    }


}
