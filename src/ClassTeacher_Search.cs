/*
 * Holds an optional pair of bounds for each ClassTeacher column, filled by MVC model binding and
 * checked by data annotations, and turns them into command text through Search. Search begins with
 * the SysDataSP name and two session values. It then adds one comparison for each bound that has a
 * value, with _1 as the lower limit and _2 as the upper limit. A null bound adds nothing, so an
 * empty form yields only the name and the session values.
 */
using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps request data from replacing the command name, so only
    /// code that sets the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ClassTeacher_Search
    {
        /// <summary>
        /// Lower bounds; a null value leaves that column with no lower limit.
        /// </summary>
        int? _EntryID_1, _SchoolClassFK_1, _TeacherFK_1;
        DateTime? _DateStarted_1, _DateStopped_1;
        bool? _IsPrincipal_1;

        /// <summary>
        /// Upper bounds, paired with the _1 fields by name.
        /// </summary>
        int? _EntryID_2, _SchoolClassFK_2, _TeacherFK_2;
        DateTime? _DateStarted_2, _DateStopped_2;
        bool? _IsPrincipal_2;

        /// <summary>
        /// Default command name, placed at the start of every string Search returns.
        /// </summary>
        string _SysDataSP = "ClassTeacher_X";

        /// <summary>
        /// The pattern allows only digits, so a value such as -3 fails validation, while null skips
        /// the check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID_1; } set { _EntryID_1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "SchoolClassFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolClassFK_1 { get { return _SchoolClassFK_1; } set { _SchoolClassFK_1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "TeacherFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TeacherFK_1 { get { return _TeacherFK_1; } set { _TeacherFK_1 = value; } }

        /// <summary>
        /// Shown and edited as a date with a two-digit day, an abbreviated month and a four-digit
        /// year.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get { return _DateStarted_1; } set { _DateStarted_1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get { return _DateStopped_1; } set { _DateStopped_1 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsPrincipal")]
        public bool? IsPrincipal_1 { get { return _IsPrincipal_1; } set { _IsPrincipal_1 = value; } }


        /// <summary>
        /// GenericCompare names EntryID_1 with GreaterThanOrEqual, so an end of 9 after a start of
        /// 5 fits the rule, while 3 after 5 gets the end-value message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get { return _EntryID_2; } set { _EntryID_2 = value; } }

        /// <summary>
        /// The same pairing applies here, with SchoolClassFK_2 checked against SchoolClassFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SchoolClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "SchoolClassFK")]
        public int? SchoolClassFK_2 { get { return _SchoolClassFK_2; } set { _SchoolClassFK_2 = value; } }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TeacherFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TeacherFK")]
        public int? TeacherFK_2 { get { return _TeacherFK_2; } set { _TeacherFK_2 = value; } }

        /// <summary>
        /// Dates use the same pairing, with DateStarted_2 compared against DateStarted_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
        public DateTime? DateStarted_2 { get { return _DateStarted_2; } set { _DateStarted_2 = value; } }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
        public DateTime? DateStopped_2 { get { return _DateStopped_2; } set { _DateStopped_2 = value; } }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsPrincipal")]
        public bool? IsPrincipal_2 { get { return _IsPrincipal_2; } set { _IsPrincipal_2 = value; } }

        /// <summary>
        /// The getter is private, so outside code can set the name but only Search reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Reads the user entry ID and the session ID through Utils.GetSessionValue on each call,
        /// so two calls with the same bounds can return different text under different sessions.
        /// </summary>
        public string Search()
        {
            // Only the EntryID clauses choose between WHERE and AND: EntryID_2 gets " WHERE" when
            // EntryID_1 is null and " AND" otherwise. For example, 5 and 9 give " WHERE EntryID >=
            // " and then " AND EntryID <= ". Numbers and booleans pass through Utils.valNull with
            // true, while dates pass through Utils.ToDateString and then Utils.valNull without it.
            // In SQL Server, Convert(Date, col) drops the time, so a row started at 14:30 on a day
            // matches when both bounds are that day.
            return $"{SysDataSP} {Utils.GetSessionValue(Sessions.UserEntryID)} {Utils.GetSessionValue(Sessions.SessionID)}" +
            $"{(EntryID_1.HasValue ? " WHERE EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")}" +
            $"{(EntryID_2.HasValue ? (EntryID_1.HasValue ? " AND" : " WHERE") + " EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "")}" +
            $"{(SchoolClassFK_1.HasValue ? " AND SchoolClassFK >= " + Utils.valNull(SchoolClassFK_1.ToString(), true) : "")}" +
            $"{(SchoolClassFK_2.HasValue ? " AND SchoolClassFK <= " + Utils.valNull(SchoolClassFK_2.ToString(), true) : "")}" +
            $"{(TeacherFK_1.HasValue ? " AND TeacherFK >= " + Utils.valNull(TeacherFK_1.ToString(), true) : "")}" +
            $"{(TeacherFK_2.HasValue ? " AND TeacherFK <= " + Utils.valNull(TeacherFK_2.ToString(), true) : "")}" +
            $"{(DateStarted_1.HasValue ? " AND Convert(DateTime, Convert(Date, DateStarted)) >= " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "")}" +
            $"{(DateStarted_2.HasValue ? " AND Convert(DateTime, Convert(Date, DateStarted)) <= " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "")}" +
            $"{(DateStopped_1.HasValue ? " AND Convert(DateTime, Convert(Date, DateStopped)) >= " + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "")}" +
            $"{(DateStopped_2.HasValue ? " AND Convert(DateTime, Convert(Date, DateStopped)) <= " + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "")}" +
            $"{(IsPrincipal_1.HasValue ? " AND IsPrincipal = " + Utils.valNull(IsPrincipal_1.ToString(), true) : "")}" +
            $"";
        }  // Search



    }
}
