/*
 * Holds the filter inputs for a search over plot encumberance exception records, as pairs of start
 * (_1) and end (_2) values per column, and turns them into one string through Search. MVC model
 * binding fills the public properties from a posted form, and the data annotations check
 * digits-only integers, date display, note length and that each end value is not below its start.
 * Search then joins the SysDataSP value, two session values and one fragment for every filter that
 * holds a value.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means posted form data cannot set it, so it keeps its
    /// initializer value unless code assigns it directly.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PlotEncumberanceProcessingException_Search
    {
        #region Table Fields

        /// <summary>
        /// The _1 properties act as the start of each range, and the regex allows digits only, so
        /// negative numbers fail validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }

        [Display(Name = "PlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PlotEncumberanceFK_1 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ExceptionTypeFK_1 { get; set; }


        /// <summary>
        /// Dates are shown as a two-digit day, an abbreviated month name and a four-digit year, in
        /// edit fields as well as in display.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        public DateTime? DateRaised_1 { get; set; }


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        public DateTime? DateResolved_1 { get; set; }

        /// <summary>
        /// MaxLength(800) fails validation for notes longer than 800 characters.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1 { get; set; }

        /// <summary>
        /// The _2 properties are range ends; GenericCompare checks each against its _1 partner, so
        /// EntryID_1 = 10 with EntryID_2 = 5 fails with the message, while 10 and 10 pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        [Display(Name = "PlotEncumberanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PlotEncumberanceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PlotEncumberanceFK_2 { get; set; }

        [Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ExceptionTypeFK_2 { get; set; }


        /// <summary>
        /// The end date gets the same greater-or-equal check against its start date as the integer
        /// ranges do.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateRaised")]
        [GenericCompare(CompareToPropertyName = "DateRaised_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRaised_2 { get; set; }


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateResolved")]
        [GenericCompare(CompareToPropertyName = "DateResolved_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual,ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResolved_2 { get; set; }

        /// <summary>
        /// The end-side note fields carry the same 800-character limit as the start-side ones.
        /// </summary>
        [Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2 { get; set; }

        [Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2 { get; set; }

        #endregion

        /// <summary>
        /// The getter is private, so only this class reads the value, and Search puts it near the
        /// front of the string.
        /// </summary>
        public string SysDataSP { private get; set; } = global::A.OTWB.B(717050);

        /// <summary>
        /// Builds and returns the string in one expression, without changing any property.
        /// </summary>
        public string Search()
        {
            // Order is fixed: a leading fragment, SysDataSP, the user entry ID and the session ID
            // from the session, then each non-null filter adds its own fragment and value; null
            // filters add an empty string, so with no filters set only the leading parts appear.
            // Integers pass true to valNull, dates pass through ToDateString first, and notes pass
            // false.
            return
            global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID,global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID,global::A.OTWB.B(1525)) + ((EntryID_1 != null) ? global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true) : "") + ((EntryID_2 != null) ? global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true) : "") + ((PlotEncumberanceFK_1 != null) ? global::A.OTWB.B(545300) + Utils.valNull(PlotEncumberanceFK_1.ToString(), true) : "") + ((PlotEncumberanceFK_2 != null) ? global::A.OTWB.B(545353) + Utils.valNull(PlotEncumberanceFK_2.ToString(), true) : "") + ((ExceptionTypeFK_1 != null) ? global::A.OTWB.B(712014) + Utils.valNull(ExceptionTypeFK_1.ToString(), true) : "") + ((ExceptionTypeFK_2 != null) ? global::A.OTWB.B(712061) + Utils.valNull(ExceptionTypeFK_2.ToString(), true) : "") + ((DateRaised_1 != null) ? global::A.OTWB.B(712108) + Utils.valNull(Utils.ToDateString(DateRaised_1)) : "") + ((DateRaised_2 != null) ? global::A.OTWB.B(712145) + Utils.valNull(Utils.ToDateString(DateRaised_2)) : "") + ((DateResolved_1 != null) ? global::A.OTWB.B(410641) + Utils.valNull(Utils.ToDateString(DateResolved_1)) : "") + ((DateResolved_2 != null) ? global::A.OTWB.B(410682) + Utils.valNull(Utils.ToDateString(DateResolved_2)) : "") + ((ExceptionNotes_1 != null) ? global::A.OTWB.B(712182) + Utils.valNull(ExceptionNotes_1,false) : "") + ((ResolutionNotes_1 != null) ? global::A.OTWB.B(712227) + Utils.valNull(ResolutionNotes_1, false) : "");
        }
    }
}
