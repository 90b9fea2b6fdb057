/*
 * Holds the start and end bounds of a range search over event-permit processing entries and turns
 * them into the text of a stored-procedure call. Each searchable column has a _1 start value and a
 * _2 end value, and the end values are validated against their start values. Search reads the
 * bounds and adds the current user and session from session state. It joins everything as
 * positional arguments after the procedure name held in SysDataSP and returns the SQL text for the
 * caller to run.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PublicEventPermitProcessing_Search
    {
        /// <summary>
        /// Start bound. The pattern accepts only digits, so a negative value fails validation. A
        /// null value still takes its slot in Search, passed through valNull.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PublicEventPermitFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PublicEventPermitFK_1 { get; set; }

        [Display(Name = "PublicEventPermitProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PublicEventPermitProcessingActionFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// The value is shown and edited as day, abbreviated month name and four-digit year, so the
        /// time of day is not part of the display.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }

        /// <summary>
        /// Search sends this value only when it is non-null. The 150-character limit is enforced by
        /// validation, not by Search.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }

        
        /// <summary>
        /// End bound for EntryID_1. The compare attribute is set to reject an end value below the
        /// start value, with the message shown. The same pattern repeats for each numeric and date
        /// pair below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "PublicEventPermitFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PublicEventPermitFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PublicEventPermitFK_2 { get; set; }

        [Display(Name = "PublicEventPermitProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PublicEventPermitProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PublicEventPermitProcessingActionFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }

        /// <summary>
        /// Date end bound, held to the same greater-than-or-equal rule against DateStarted_1.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }

        [Display(Name = "DateCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }


        /// <summary>
        /// Default procedure name. Search wraps it in square brackets, so it must be a bare name
        /// with no brackets or EXEC keyword of its own.
        /// </summary>
        private string _SysDataSP = "sp_PL_EventPermitProcessing_GetData";

        /// <summary>
        /// The getter is private, so outside code can only replace the procedure name. The Bind
        /// exclusion on the class keeps MVC model binding from setting it from request data.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds the call text but does not run it. Arguments are positional, so their order must
        /// match the procedure's parameter list: user id, quoted session id, each numeric start/end
        /// pair in column order, the date pairs, and finally Notes_1.
        /// </summary>
        public string Search()
        {
            string sql = "";

            // Nullable numbers are turned into strings with ?., so a null bound reaches valNull as
            // null. Numbers pass true as the second argument, while dates go through ToDateString
            // and pass no second argument. Notes_1 is the only optional argument: when it is null,
            // the list ends after DateCompleted_2, which works only because Notes_1 comes last.
            // Otherwise ",N" is placed directly before valNull's output.
            sql = " [" + _SysDataSP + "]"
                + " " + Utils.GetSessionValue(Sessions.UserEntryID)
                + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + "," + Utils.valNull(EntryID_1?.ToString(), true)
                + "," + Utils.valNull(EntryID_2?.ToString(), true)
                + "," + Utils.valNull(PublicEventPermitFK_1?.ToString(), true)
                + "," + Utils.valNull(PublicEventPermitFK_2?.ToString(), true)
                + "," + Utils.valNull(PublicEventPermitProcessingActionFK_1?.ToString(), true)
                + "," + Utils.valNull(PublicEventPermitProcessingActionFK_2?.ToString(), true)
                + "," + Utils.valNull(ActionBy_1?.ToString(), true)
                + "," + Utils.valNull(ActionBy_2?.ToString(), true)
                + "," + Utils.valNull(Utils.ToDateString(DateStarted_1))
                + "," + Utils.valNull(Utils.ToDateString(DateStarted_2))
                + "," + Utils.valNull(Utils.ToDateString(DateCompleted_1))
                + "," + Utils.valNull(Utils.ToDateString(DateCompleted_2))
                + (Notes_1 == null ? "" : ",N" + Utils.valNull(Notes_1));

            return sql;
        }

    }
}
