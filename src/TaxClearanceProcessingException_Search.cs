/*
 * Holds search criteria for tax clearance processing exception records and turns them into a
 * stored-procedure Exec statement string. Most criteria come as _1 and _2 pairs, where _2 is the
 * end bound of a range that starts at _1. MVC model binding fills the properties and runs the
 * validation attributes. Search then reads the set properties together with two session values to
 * build the command text.
 */
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.SessionState;
using System.Xml.Serialization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from request data, so the procedure name keeps its
    /// default unless code sets it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxClearanceProcessingException_Search
    {
        /// <summary>
        /// The pattern accepts digits only, so a posted value such as -5 or 12a fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxClearanceFK")]
        public int? TaxClearanceFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year.
        /// </summary>
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_1 { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }
        /// <summary>
        /// Notes are capped at 800 characters.
        /// </summary>
        [Display(Name = "ExceptionNotes")][MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }
        [Display(Name = "ResolutionNotes")][MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }
        /// <summary>
        /// The _2 properties are range end bounds: GenericCompare rejects an end value below its
        /// start, so EntryID_1 = 10 with EntryID_2 = 7 fails.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxClearanceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TaxClearanceFK")]
        public int? TaxClearanceFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExceptionTypeFK")]
        public int? ExceptionTypeFK_2 { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_2 { get; set; }
        [DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_2 { get; set; }
        [Display(Name = "ExceptionNotes")][MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }
        [Display(Name = "ResolutionNotes")][MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }
        /// <summary>
        /// This is the default procedure name that Search puts after Exec.
        /// </summary>
        string sysDataSP = "TaxClearanceProcessingException_SELECT";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can replace the
        /// procedure name without reading it back.
        /// </summary>
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }

        public string Search()
        {
            // The user entry ID and session ID fill the first two positional arguments, with an
            // empty string as the fallback for each. Only the session ID passes through
            // SingleQuotesExceptNull.
            return $@"Exec {SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID, "")}, {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, ""))}" +
                $"{(EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "")}" +
                $"{(EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "")}" +
                $"{(TaxClearanceFK_1 != null ? ", @TaxClearanceFK_1 = " + Utils.valNull(TaxClearanceFK_1.ToString(), true) : "")}" +
                $"{(TaxClearanceFK_2 != null ? ", @TaxClearanceFK_2 = " + Utils.valNull(TaxClearanceFK_2.ToString(), true) : "")}" +
                $"{(ExceptionTypeFK_1 != null ? ", @ExceptionTypeFK_1 = " + Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "")}" +
                $"{(ExceptionTypeFK_2 != null ? ", @ExceptionTypeFK_2 = " + Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "")}" +
                $"{(DateRaised_1 != null ? ", @DateRaised_1 = " + Utils.valNull(Utils.ToDateString(DateRaised_1)) : "")}" +
                $"{(DateRaised_2 != null ? ", @DateRaised_2 = " + Utils.valNull(Utils.ToDateString(DateRaised_2)) : "")}" +
                $"{(DateResolved_1 != null ? ", @DateResolved_1 = " + Utils.valNull(Utils.ToDateString(DateResolved_1)) : "")}" +
                $"{(DateResolved_2 != null ? ", @DateResolved_2 = " + Utils.valNull(Utils.ToDateString(DateResolved_2)) : "")}" +
                $"{(ExceptionNotes_1 != null ? ", @ExceptionNotes_1 = " + Utils.valNull(ExceptionNotes_1, false) : "")}" +
                $"{(ResolutionNotes_1 != null ? ", @ResolutionNotes_1 = " + Utils.valNull(ResolutionNotes_1, false) : "")}"

                ;
        }
    }
}
