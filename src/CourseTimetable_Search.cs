/*
 * Holds the criteria for a course timetable search as optional start and end bounds per column,
 * and turns them into the text of a stored procedure call. A form binds the _1 (start) and _2
 * (end) properties. Attribute validation checks that numbers are digits only and that each end
 * bound is not below its start bound. Search then builds an EXEC statement naming the procedure in
 * SysDataSP, led by the current user and session from session state, followed by only the bounds
 * that were given.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using System.Web.Script.Serialization;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Binding skips SysDataSP, so request data cannot change which procedure Search names; it
    /// keeps its default unless code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CourseTimetable_Search
    {
        #region   Start range fields

        /// <summary>
        /// Start bound of the EntryID range; null means no lower bound is sent. The digits-only
        /// pattern rejects a minus sign, so a negative start fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolCourseFK")]
        public int? SchoolCourseFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourseTeacherFK")]
        public int? CourseTeacherFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolTimetableFK")]
        public int? SchoolTimetableFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DaysOfWeekFK")]
        public int? DaysOfWeekFK_1 { get; set; }

        /// <summary>
        /// Dates display and edit as day, three-letter month, four-digit year and 24-hour time to
        /// the second, in both display and edit mode.
        /// </summary>
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartTime")]
        public DateTime? StartTime_1 { get; set; }

        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndTime")]
        public DateTime? EndTime_1 { get; set; }

        #endregion

        #region  End range fields 

        /// <summary>
        /// GenericCompare ties this end bound to EntryID_1 with greater-than-or-equal. A start of
        /// 10 with an end of 7 fails with the range message, while 10 and 10 pass and select a
        /// single value. A null on either side still binds, and Search simply omits that bound.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolCourseFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SchoolCourseFK_1")]
        public int? SchoolCourseFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CourseTeacherFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CourseTeacherFK_1")]
        public int? CourseTeacherFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolTimetableFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "SchoolTimetableFK_1")]
        public int? SchoolTimetableFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DaysOfWeekFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DaysOfWeekFK_1")]
        public int? DaysOfWeekFK_2 { get; set; }

        /// <summary>
        /// StartTime_1 and StartTime_2 bound the StartTime column alone; EndTime_1 and EndTime_2
        /// form a separate range on EndTime.
        /// </summary>
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartTime")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StartTime_1")]
        public DateTime? StartTime_2 { get; set; }

        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [Display(Name = "EndTime")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EndTime_1")]
        public DateTime? EndTime_2 { get; set; }

        #endregion

        /// <summary>
        /// Default procedure name, placed verbatim after EXEC by Search.
        /// </summary>
        string sysDataSP = "erp_CourseTimetable_Search";

        public string SysDataSP
        {
            // The getter is private, so only this class reads the name back; outside code can
            // assign it but not read it.
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Returns the call as one string and does not run it.
        /// </summary>
        public string Search()
        {
            // @_UserFK and @_SessionID always come first. Every other parameter is appended only
            // when its property HasValue, so unset bounds are left out of the call entirely. For
            // example, with only EntryID_1 = 5 set, the result is "EXEC erp_CourseTimetable_Search
            // @_UserFK = <user>, @_SessionID = <quoted session>, @_EntryID_1 = " followed by
            // valNull's output for "5". Integers pass through valNull with true, while dates go
            // through ToDateString and then valNull without that flag.
            return "EXEC " + SysDataSP + " @_UserFK = " + Utils.GetSessionValue(Sessions.UserEntryID)

                 + ", @_SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

               + (!EntryID_1.HasValue ? "" : ", @_EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))
               + (!EntryID_2.HasValue ? "" : ", @_EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))
               + (!SchoolCourseFK_1.HasValue ? "" : ", @_SchoolCourseFK_1 = " + Utils.valNull(SchoolCourseFK_1.ToString(), true))
               + (!SchoolCourseFK_2.HasValue ? "" : ", @_SchoolCourseFK_2 = " + Utils.valNull(SchoolCourseFK_2.ToString(), true))
               + (!CourseTeacherFK_1.HasValue ? "" : ", @_CourseTeacherFK_1 = " + Utils.valNull(CourseTeacherFK_1.ToString(), true))
               + (!CourseTeacherFK_2.HasValue ? "" : ", @_CourseTeacherFK_2 = " + Utils.valNull(CourseTeacherFK_2.ToString(), true))
               + (!SchoolTimetableFK_1.HasValue ? "" : ", @_SchoolTimetableFK_1 = " + Utils.valNull(SchoolTimetableFK_1.ToString(), true))
               + (!SchoolTimetableFK_2.HasValue ? "" : ", @_SchoolTimetableFK_2 = " + Utils.valNull(SchoolTimetableFK_2.ToString(), true))
               + (!DaysOfWeekFK_1.HasValue ? "" : ", @_DaysOfWeekFK_1 = " + Utils.valNull(DaysOfWeekFK_1.ToString(), true))
               + (!DaysOfWeekFK_2.HasValue ? "" : ", @_DaysOfWeekFK_2 = " + Utils.valNull(DaysOfWeekFK_2.ToString(), true))
               + (!StartTime_1.HasValue ? "" : ", @_StartTime_1 = " + Utils.valNull(Utils.ToDateString(StartTime_1)))
               + (!StartTime_2.HasValue ? "" : ", @_StartTime_2 = " + Utils.valNull(Utils.ToDateString(StartTime_2)))
               + (!EndTime_1.HasValue ? "" : ", @_EndTime_1 = " + Utils.valNull(Utils.ToDateString(EndTime_1)))
               + (!EndTime_2.HasValue ? "" : ", @_EndTime_2 = " + Utils.valNull(Utils.ToDateString(EndTime_2)))
               
               ;
        }            

    }
}
