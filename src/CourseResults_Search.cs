/*
 * Holds the start and end bounds of a range search over course results and turns the bounds that
 * are set into a stored-procedure call string. Properties ending in _1 are lower bounds and those
 * ending in _2 are upper bounds. The attributes drive form display and validation, and each _2
 * property carries a compare rule against its _1 partner. Search reads the bounds, two session
 * values and the database name in SysDataSP, and adds a named parameter only for each bound that
 * has a value.
 */
namespace ErpWeb.Services.Models
{
    using System;

    /// <summary>
    /// Model binding skips SysDataSP, so a posted form cannot change the database name that Search
    /// puts in front of the procedure; only code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourseResults_Search
    {

        /// <summary>
        /// Lower bounds of each range; a null field means no lower limit, and its parameter is left
        /// out of the call.
        /// </summary>
        private int? _EntryID_1;
        private int? _SchoolCourseRegistrationFK_1;
        private DateTime? _ExamDate_1;
        private int? _MarkScored_1;
        /// <summary>
        /// Upper bounds, paired by suffix with the _1 fields above.
        /// </summary>
        private int? _EntryID_2;
        private int? _SchoolCourseRegistrationFK_2;
        private DateTime? _ExamDate_2;
        private int? _MarkScored_2;

        /// <summary>
        /// Database name prefixed to the procedure name; it stays SysData1 unless code sets it
        /// before calling Search.
        /// </summary>
        private string _SysDataSP = "SysData1";

        #region Constructors

        public CourseResults_Search()
        {}

        #endregion
        #region Properties

        /// <summary>
        /// The pattern allows digits only, so a negative value such as -5 fails validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="SchoolCourseRegistrationFK")]
        public int? SchoolCourseRegistrationFK_1 { get => _SchoolCourseRegistrationFK_1; set => _SchoolCourseRegistrationFK_1 = value; }

        /// <summary>
        /// Dates render and edit as a two-digit day, a short month name and a four-digit year.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="ExamDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? ExamDate_1 { get => _ExamDate_1; set => _ExamDate_1 = value; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="MarkScored")]
        public int? MarkScored_1 { get => _MarkScored_1; set => _MarkScored_1 = value; }
        #endregion
        #region Properties
        /// <summary>
        /// Rejects an end below its start, such as start 10 with end 5; equal values search a
        /// single entry.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="EntryID")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [GenericCompare(CompareToPropertyName = "SchoolCourseRegistrationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="SchoolCourseRegistrationFK")]
        public int? SchoolCourseRegistrationFK_2 { get => _SchoolCourseRegistrationFK_2; set => _SchoolCourseRegistrationFK_2 = value; }

        [GenericCompare(CompareToPropertyName = "ExamDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name="ExamDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? ExamDate_2 { get => _ExamDate_2; set => _ExamDate_2 = value; }

        [GenericCompare(CompareToPropertyName = "MarkScored_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name="MarkScored")]
        public int? MarkScored_2 { get => _MarkScored_2; set => _MarkScored_2 = value; }

        /// <summary>
        /// The setter is public but the getter is private, so only Search reads the value.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #endregion
        #region SearchParameters

        /// <summary>
        /// ErpWeb.Services.CourseResults Search
        /// </summary>
        public string Search()
        {
            // The two session values are always passed first, by position and in quotes. With the
            // default database and only EntryID_1 = 7 set, the result is exec
            // SysData1.dbo.CourseResults_X, the two quoted session values, then @EntryID_=
            // followed by what valNull returns for "7". Integer bounds pass true to valNull, while
            // dates first go through ToDateString.
            return

            @"exec " + SysDataSP + @".dbo.CourseResults_X " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'" +
(!EntryID_1.HasValue ? "" : @", @EntryID_=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
(!EntryID_2.HasValue ? "" : @", @EndEntryID_=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(!SchoolCourseRegistrationFK_1.HasValue ? "" : @", @CourseRegistrationFK_=" + MyCode.Utils.valNull(SchoolCourseRegistrationFK_1.ToString(), true)) +
(!SchoolCourseRegistrationFK_2.HasValue ? "" : @", @EndCourseRegistrationFK_=" + MyCode.Utils.valNull(SchoolCourseRegistrationFK_2.ToString(), true)) +
(!ExamDate_1.HasValue ? "" : @", @ExamDate_=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExamDate_1))) +
(!ExamDate_2.HasValue ? "" : @", @EndExamDate_=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExamDate_2))) +
(!MarkScored_1.HasValue ? "" : @", @MarkScored_=" + MyCode.Utils.valNull(MarkScored_1.ToString(), true)) +
(!MarkScored_2.HasValue ? "" : @", @EndMarkScored_=" + MyCode.Utils.valNull(MarkScored_2.ToString(), true)) 
			;

        }
        #endregion
    }

}
