/*
 * Search criteria for leave schedule processing exceptions, which are turned into a
 * stored-procedure call string. Each searchable column has a start property (suffix _1) and an end
 * property (suffix _2), and validation attributes check the end value against the start value.
 * Search builds the text "EXEC <procedure> <args>" from the current session's user and session
 * values followed by the criteria. SysDataSP supplies the procedure name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot replace the procedure name.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LeaveScheduleProcessingException_Search
    {

				/// <summary>
				/// The start values of the ranges. ID properties carry a digits-only pattern, and
				/// dates display as dd-MMM-yyyy, both in display and in edit mode.
				/// </summary>
				[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1  { get; set; }
				[Display(Name = "LeaveScheduleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaveScheduleFK_1  { get; set; }
				[Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExceptionTypeFK_1  { get; set; }
				[Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRaised_1  { get; set; }
				[Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateResolved_1  { get; set; }
				/// <summary>
				/// Notes criteria are limited to 800 characters and have no digit or date rules.
				/// </summary>
				[Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_1  { get; set; }
				[Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_1  { get; set; }


				/// <summary>
				/// The end values of the ranges. Each ID and date end value is compared with its _1
				/// counterpart using GreaterThanOrEqual. For example, EntryID_1 = 10 with EntryID_2
				/// = 5 fails validation.
				/// </summary>
				[Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2  { get; set; }
				[Display(Name = "LeaveScheduleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "LeaveScheduleFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? LeaveScheduleFK_2  { get; set; }
				[Display(Name = "ExceptionTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "ExceptionTypeFK_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExceptionTypeFK_2  { get; set; }
				[Display(Name = "DateRaised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
				[GenericCompare(CompareToPropertyName = "DateRaised_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateRaised_2  { get; set; }
				[Display(Name = "DateResolved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
				[GenericCompare(CompareToPropertyName = "DateResolved_1", ErrorMessage="End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateResolved_2  { get; set; }
				/// <summary>
				/// Neither notes end property carries a GenericCompare rule.
				/// </summary>
				[Display(Name = "ExceptionNotes")]
        [MaxLength(800)]
        public string ExceptionNotes_2  { get; set; }
				[Display(Name = "ResolutionNotes")]
        [MaxLength(800)]
        public string ResolutionNotes_2  { get; set; }


				/// <summary>
				/// The getter is private, so the name is read only by Search inside this class.
				/// Callers can still set it to aim the query at another procedure.
				/// </summary>
				public string SysDataSP { private get; set;} = "LEAVESCHEDULEPROCESSINGEXCEPTION_SEARCH";
        /// <summary>
        /// Arguments are positional, so their order here must match the procedure's parameter list.
        /// </summary>
        public string Search()
        {
            // There are 14 arguments: user entry ID, session ID, then the start and end pairs for
            // EntryID, LeaveScheduleFK, ExceptionTypeFK, DateRaised and DateResolved, then
            // ExceptionNotes_1 and ResolutionNotes_1. A missing number is passed to valNull as ""
            // with true. A missing date is passed as null through the one-argument overload. Notes
            // go through with false.
            return "EXEC " + SysDataSP
                   + " " + Utils.GetSessionValue(Sessions.UserEntryID,Language.EN)
                   + ", " + Utils.GetSessionValue(Sessions.SessionID,Language.EN)
                   + ", " + Utils.valNull(EntryID_1.HasValue ? EntryID_1.ToString() : "",true)
                   + ", " + Utils.valNull(EntryID_2.HasValue ? EntryID_2.ToString() : "",true)
                   + ", " + Utils.valNull(LeaveScheduleFK_1.HasValue ? LeaveScheduleFK_1.ToString() : "",true)
                   + ", " + Utils.valNull(LeaveScheduleFK_2.HasValue ? LeaveScheduleFK_2.ToString() : "",true)
                   + ", " + Utils.valNull(ExceptionTypeFK_1.HasValue ? ExceptionTypeFK_1.ToString() : "",true)
                   + ", " + Utils.valNull(ExceptionTypeFK_2.HasValue ? ExceptionTypeFK_2.ToString() : "",true)
                   + ", " + Utils.valNull(DateRaised_1.HasValue ? Utils.ToDateString(DateRaised_1) : null)
                   + ", " + Utils.valNull(DateRaised_2.HasValue ? Utils.ToDateString(DateRaised_2) : null)
                   + ", " + Utils.valNull(DateResolved_1.HasValue ? Utils.ToDateString(DateResolved_1) : null)
                   + ", " + Utils.valNull(DateResolved_2.HasValue ? Utils.ToDateString(DateResolved_2) : null)
                   + ", " + Utils.valNull(ExceptionNotes_1,false)
                   + ", " + Utils.valNull(ResolutionNotes_1,false)
                   ;
        }

    }
}
