/*
 * Holds start and end filter values for leave schedule processing records and turns the ones that
 * are set into the text of one EXEC call to a stored procedure. Each _1 property is the start of a
 * range and its _2 partner is the end. Validation attributes check digits-only numbers, the date
 * display format, text length and that an end is not below its start. Search() reads every filter
 * through its property and puts the user and session values from session state first. After them
 * it appends one named parameter per filled-in filter.
 */
using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LeaveScheduleProcessing_Search
    {
        /// <summary>
        /// Start-value fields back the _1 properties. A null field means the filter was left empty,
        /// and Search() then adds nothing for it.
        /// </summary>
        private int? _EntryID;
        private int? _LeaveScheduleFK;
        private int? _LeaveScheduleProcessingActionFK;
        private int? _ActionBy;
        private DateTime? _DateStarted;
        private DateTime? _DateCompleted;
        private string _Notes;
        /// <summary>
        /// End-value fields back the _2 properties, which close each range.
        /// </summary>
        private int? _EntryID_2;
        private int? _LeaveScheduleFK_2;
        private int? _LeaveScheduleProcessingActionFK_2;
        private int? _ActionBy_2;
        private DateTime? _DateStarted_2;
        private DateTime? _DateCompleted_2;
        private string _Notes_2;
        /// <summary>
        /// Default procedure name, used until the setter replaces it. The Bind attribute's Exclude
        /// list keeps MVC model binding from filling SysDataSP from a request, so only code can
        /// change it.
        /// </summary>
        private string _SysDataSP = "[erp_LeaveScheduleProcessing_S]";

        /// <summary>
        /// Numeric start values carry a digits-only pattern, so an entry such as -3 fails
        /// validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID; set => _EntryID = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "LeaveScheduleFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaveScheduleFK_1 { get => _LeaveScheduleFK; set => _LeaveScheduleFK = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "LeaveScheduleProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LeaveScheduleProcessingActionFK_1 { get => _LeaveScheduleProcessingActionFK; set => _LeaveScheduleProcessingActionFK = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get => _ActionBy; set => _ActionBy = value; }
        /// <summary>
        /// Dates show and edit as dd-MMM-yyyy, so the edit box and the display use the same text
        /// form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted"), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get => _DateStarted; set => _DateStarted = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted"), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get => _DateCompleted; set => _DateCompleted = value; }
        /// <summary>
        /// Notes start value is capped at 150 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_1 { get => _Notes; set => _Notes = value; }

        // For a range match Bigger than or Equal
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }
        /// <summary>
        /// GenericCompare ties each end to its _1 partner and rejects an end below its start. For
        /// example, LeaveScheduleFK_1 = 7 with LeaveScheduleFK_2 = 4 fails, while 7 and 7 passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "LeaveScheduleFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LeaveScheduleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LeaveScheduleFK_2 { get => _LeaveScheduleFK_2; set => _LeaveScheduleFK_2 = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "LeaveScheduleProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LeaveScheduleProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LeaveScheduleProcessingActionFK_2 { get => _LeaveScheduleProcessingActionFK_2; set => _LeaveScheduleProcessingActionFK_2 = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get => _ActionBy_2; set => _ActionBy_2 = value; }
        /// <summary>
        /// Date ends are checked against their start dates the same way, so a DateStarted_2 one day
        /// before DateStarted_1 is rejected.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted"), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get => _DateStarted_2; set => _DateStarted_2 = value; }
        [System.ComponentModel.DataAnnotations.Display(Name = "DateCompleted"), System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get => _DateCompleted_2; set => _DateCompleted_2 = value; }
        /// <summary>
        /// Notes_2 carries only the 150-character limit and has no compare rule.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }


        /// <summary>
        /// The getter is private, so only code inside this class reads the name. The setter stores
        /// whatever value it is given.
        /// </summary>
        public string SysDataSP { set { _SysDataSP = value; } private get { return _SysDataSP; } }
        /// <summary>
        /// Builds the EXEC text and returns it without running it.
        /// </summary>
        public string Search()
        {
            // The user and session parameters always come first, so every later piece can open
            // with ", ". Filters follow in the order written here, each start before its end.
            // Integers go through valNull with true, dates go through ToDateString and then
            // valNull, and Notes_1 goes through valNull with false. For example, with only
            // ActionBy_1 = 5 and DateStarted_2 set, the text after @SessionID holds ", @ActionBy_1
            // =" with valNull of "5", then ", @DateStarted_2 =" with the date. An empty Notes_1
            // string is not null, so it still adds its parameter.
            string sSearch = "exec " + SysDataSP +
                             " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "true") +
                             ", @SessionID = " + MyCode.Utils.GetSessionValue(Sessions.SessionID, "true") +
(EntryID_1.HasValue ? ", @EntryID_1 =" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
(EntryID_2.HasValue ? ", @EntryID_2 =" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
(LeaveScheduleFK_1.HasValue ? ", @LeaveScheduleFK_1 =" + MyCode.Utils.valNull(LeaveScheduleFK_1.ToString(), true) : "") +
(LeaveScheduleFK_2.HasValue ? ", @LeaveScheduleFK_2 =" + MyCode.Utils.valNull(LeaveScheduleFK_2.ToString(), true) : "") +
(LeaveScheduleProcessingActionFK_1.HasValue ? ", @LeaveScheduleProcessingActionFK_1 =" + MyCode.Utils.valNull(LeaveScheduleProcessingActionFK_1.ToString(), true) : "") +
(LeaveScheduleProcessingActionFK_2.HasValue ? ", @LeaveScheduleProcessingActionFK_2 =" + MyCode.Utils.valNull(LeaveScheduleProcessingActionFK_2.ToString(), true) : "") +
(ActionBy_1.HasValue ? ", @ActionBy_1 =" + MyCode.Utils.valNull(ActionBy_1.ToString(), true) : "") +
(ActionBy_2.HasValue ? ", @ActionBy_2 =" + MyCode.Utils.valNull(ActionBy_2.ToString(), true) : "") +
(DateStarted_1.HasValue ? ", @DateStarted_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_1)) : "") +
(DateStarted_2.HasValue ? ", @DateStarted_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateStarted_2)) : "") +
(DateCompleted_1.HasValue ? ", @DateCompleted_1 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_1)) : "") +
(DateCompleted_2.HasValue ? ", @DateCompleted_2 =" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateCompleted_2)) : "") +
(Notes_1 != null ? ", @Notes_1 =" + MyCode.Utils.valNull(Notes_1, false) : "");
            return sSearch;
        }
    }
}
