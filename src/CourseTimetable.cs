/*
 * Entity for dbo.tbCourseTimetable, linking a required school course, course teacher and day of
 * week, and an optional school timetable, to a start and end time, plus audit columns, a deleted
 * flag and a row version. Each parent is loaded lazily by a navigation property that passes a
 * SELECT by EntryID to a DTO helper and caches the first row in a backing field.
 * ToStringUrlParameters is the single serializer, and ToString, ToStringJson and ToStringUrl are
 * built from its output by character replacement. Static methods build exec strings for
 * CourseTimetable_X to list a page of rows or step to the first, last, previous or next row. Each
 * call carries the session user and session values and uses the shared static SysDataSP database
 * name.
 */
using System.Linq;
using System;



namespace ErpWeb.Services.Models
{
    using System;
    

    /// <summary>
    /// tbCourseTimetable
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tbCourseTimetable", Schema = "dbo")]
    public class CourseTimetable
    {
        #region Variabless
        /// <summary>
        /// Backing fields for the table's columns; the non-nullable keys are treated as unset when
        /// below 1.
        /// </summary>
        private int _EntryID;
        private int _SchoolCourseFK;
        private int _CourseTeacherFK;
        private int? _SchoolTimetableFK;
        private int _DaysOfWeekFK;
        private DateTime _StartTime;
        private DateTime _EndTime;
        private int? _CreatedBy;
        private DateTime? _CreatedOn;
        private int? _UpdatedBy;
        private DateTime? _UpdatedOn;
        private bool _IsDeleted;
        private long _SysRowVersion;
        private string _SysRef;
        /// <summary>
        /// Cached parent entities, filled on the first read of the matching navigation property.
        /// Nothing here resets them when a key changes, so a parent read before the key changes is
        /// still the one returned afterwards.
        /// </summary>
        private ErpWeb.Services.Models.SchoolCourse _SchoolCourseSchoolCourseFK;
        private ErpWeb.Services.Models.CourseTeacher _CourseTeacherCourseTeacherFK;
        private ErpWeb.Services.Models.SchoolTimetable _SchoolTimetableSchoolTimetableFK;
        private ErpWeb.Services.Models.DaysOfWeek _DaysOfWeekDaysOfWeekFK;
        #endregion
        #region Variabless
        /// <summary>
        /// Static, so one value is shared by every instance and every caller in the process, and
        /// setting it affects all later calls to the static methods.
        /// </summary>
        private static string  _SysDataSP = "SysData1";
        #endregion
        #region Constructors

        public CourseTimetable()
        { }

        #endregion
        #region Properties

        /// <summary>
        /// EntryID - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Id")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Key()]
        [System.ComponentModel.DataAnnotations.Schema.DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity)]
        public int EntryID { get => _EntryID; set => _EntryID = value; }

        
        /// <summary>
        /// SchoolCourseFK - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="School Course")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required()]
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SchoolCourseSchoolCourseFK")]
        public int SchoolCourseFK { get => _SchoolCourseFK; set => _SchoolCourseFK = value; }

        
        /// <summary>
        /// CourseTeacherFK - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Course Teacher")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required()]
        public int CourseTeacherFK { get => _CourseTeacherFK; set => _CourseTeacherFK = value; }

        
        /// <summary>
        /// SchoolTimetableFK - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="School Timetable")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SchoolTimetableFK { get => _SchoolTimetableFK; set => _SchoolTimetableFK = value; }

        
        /// <summary>
        /// DaysOfWeekFK - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Days Of Week")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Required()]
        public int DaysOfWeekFK { get => _DaysOfWeekFK; set => _DaysOfWeekFK = value; }

        
        /// <summary>
        /// StartTime - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Start Time")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.DateTime)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DateTime StartTime { get => _StartTime; set => _StartTime = value; }

        
        /// <summary>
        /// EndTime - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="End Time")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.DateTime)]
        [System.ComponentModel.DataAnnotations.Required()]
        public DateTime EndTime { get => _EndTime; set => _EndTime = value; }

        
        /// <summary>
        /// CreatedBy - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Created By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }

        
        /// <summary>
        /// CreatedOn - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Created On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? CreatedOn { get => _CreatedOn; set => _CreatedOn = value; }

        
        /// <summary>
        /// UpdatedBy - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Updated By")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => _UpdatedBy; set => _UpdatedBy = value; }

        
        /// <summary>
        /// UpdatedOn - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Updated On")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataTypeAttribute(System.ComponentModel.DataAnnotations.DataType.Date)]
        public DateTime? UpdatedOn { get => _UpdatedOn; set => _UpdatedOn = value; }

        
        /// <summary>
        /// IsDeleted - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Deleted?")]
        [System.ComponentModel.DataAnnotations.Required()]
        public bool IsDeleted { get => _IsDeleted; set => _IsDeleted = value; }

        
        /// <summary>
        /// SysRowVersion - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Sys Row Version")]
        [System.Web.Mvc.HiddenInput()]
        public long SysRowVersion { get => _SysRowVersion; set => _SysRowVersion = value; }

        
        /// <summary>
        /// SysRef - tbCourseTimetable
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name="Sys Ref")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string SysRef { get => _SysRef; set => _SysRef = value; }
        #endregion
        #region SysParameters

        /// <summary>
        /// Fixed names for the model, table and list procedure. Unlike the static methods,
        /// _SelectSQL carries no database prefix.
        /// </summary>
        public string _ModelName { get { return "CourseTimetable"; } }
        public string _TableName { get { return "tbCourseTimetable"; } }
        public string _SelectSQL { get { return "dbo.CourseTimetable_X"; } }
        #endregion
        #region Standard Method Overrides

        /// <summary>
        /// Uses the default withParents = false, so keys appear as plain ids. The leading '?' is
        /// dropped, each '&amp;' becomes ',' and all single quotes are removed. For example,
        /// EntryID 7 with SchoolCourseFK 3 gives "EntryID=7,SchoolCourseFK=3,…". The string ends
        /// with a comma because the serializer always ends with '&amp;'.
        /// </summary>
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", ",").Replace("'", "");
        }

        /// <summary>
        /// Passes withParents = true by default, so each set key expands into its parent's own
        /// parameter string, and those parents are loaded from the database on the way. Each "="
        /// becomes ": '", and every "/" is written as "\/", which also affects any slashes in the
        /// date texts.
        /// </summary>
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", ",").Replace("&amp;", ",").Replace("=", ": '").Replace(@"/", @"\/");
        }

        /// <summary>
        /// Always starts with '?' and ends with '&amp;'. EntryID is always written, as 0 when below
        /// 1 and otherwise quoted. A key below 1, or a null SchoolTimetableFK, is left out. With
        /// withParents true, a key's value becomes a bracketed block holding the parent's own
        /// ToStringUrlParameters(true) output. This recurses up the parent chain and reads each
        /// navigation property. Nullable audit fields and an empty or null SysRef are written as
        /// the bare word null. DateTime.ToString uses the current culture, so the date text depends
        /// on the server's settings.
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +

            (EntryID < 1 ? "EntryID" + "=" + "0" : "EntryID" + "=" + "'" + EntryID.ToString() + "'") +

            (SchoolCourseFK < 1 ? "" : 
                    (withParents 
                    ? "&" + "SchoolCourseFK" + "=" + "[{'SchoolCourseSchoolCourseFK':[" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + "]}]" 
                    : "&" + "SchoolCourseFK" + "=" + "'" + SchoolCourseFK.ToString() + "'"))  +

            (CourseTeacherFK < 1 ? "" : 
                    (withParents 
                    ? "&" + "CourseTeacherFK" + "=" + "[{'CourseTeacherCourseTeacherFK':[" + CourseTeacherCourseTeacherFK.ToStringUrlParameters(withParents) + "]}]" 
                    : "&" + "CourseTeacherFK" + "=" + "'" + CourseTeacherFK.ToString() + "'"))  +

            (SchoolTimetableFK is null ? "" : 
                    (withParents 
                    ? "&" + "SchoolTimetableFK" + "=" + "[{'SchoolTimetableSchoolTimetableFK':[" + SchoolTimetableSchoolTimetableFK.ToStringUrlParameters(withParents) + "]}]" 
                    : "&" + "SchoolTimetableFK" + "=" + "'" + SchoolTimetableFK.ToString() + "'"))  +

            (DaysOfWeekFK < 1 ? "" : 
                    (withParents 
                    ? "&" + "DaysOfWeekFK" + "=" + "[{'DaysOfWeekDaysOfWeekFK':[" + DaysOfWeekDaysOfWeekFK.ToStringUrlParameters(withParents) + "]}]" 
                    : "&" + "DaysOfWeekFK" + "=" + "'" + DaysOfWeekFK.ToString() + "'"))  +

            "&" + "StartTime"  + "=" + "'" + StartTime.ToString() + "'" +

            "&" + "EndTime"  + "=" + "'" + EndTime.ToString() + "'" +

            (CreatedBy is null ? "&" + "CreatedBy"  + "=" + "null" : "&" + "CreatedBy"  + "=" + "'" + CreatedBy.ToString() + "'") +

            (CreatedOn is null ? "&" + "CreatedOn"  + "=" + "null" : "&" + "CreatedOn"  + "=" + "'" + CreatedOn.ToString() + "'") +

            (UpdatedBy is null ? "&" + "UpdatedBy"  + "=" + "null" : "&" + "UpdatedBy"  + "=" + "'" + UpdatedBy.ToString() + "'") +

            (UpdatedOn is null ? "&" + "UpdatedOn"  + "=" + "null" : "&" + "UpdatedOn"  + "=" + "'" + UpdatedOn.ToString() + "'") +

            "&" + "IsDeleted"  + "=" + "'" + IsDeleted.ToString() + "'" +

            "&" + "SysRowVersion"  + "=" + "'" + SysRowVersion.ToString() + "'" +

            (string.IsNullOrEmpty(SysRef) ? "&" + "SysRef"  + "=" + "null" : "&" + "SysRef"  + "=" + "'" + SysRef + "'") + 

            "&"
            ;
        }

        /// <summary>
        /// Removes '?', '&amp;' and quotes entirely, so the fields run together with no separator,
        /// for example "EntryID=7SchoolCourseFK=3…".
        /// </summary>
        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "").Replace("'", "");
        }
        #endregion
        #region Navigation Properties
        /// <summary>
        /// Returns null when SchoolCourseFK is below 1. Otherwise, on first access it sends a
        /// SELECT by EntryID to DTO.SchoolCourse_X, takes the first row and caches it. A null
        /// result is not cached, so a missing parent is queried again on every read.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SchoolCourseFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourseTimetableSchoolCourseFKs")]
        public virtual ErpWeb.Services.Models.SchoolCourse SchoolCourseSchoolCourseFK
        {
            get { return (SchoolCourseFK < 1 ? null : (_SchoolCourseSchoolCourseFK ?? (_SchoolCourseSchoolCourseFK = ErpWeb.Services.Models.DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE [EntryID] = " + SchoolCourseFK.ToString()).FirstOrDefault()))); }
        }

        /// <summary>
        /// Follows the same load-and-cache rule as the school course property, keyed on
        /// CourseTeacherFK.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("CourseTeacherFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourseTimetableCourseTeacherFKs")]
        public virtual ErpWeb.Services.Models.CourseTeacher CourseTeacherCourseTeacherFK
        {
            get { return (CourseTeacherFK < 1 ? null : (_CourseTeacherCourseTeacherFK ?? (_CourseTeacherCourseTeacherFK = ErpWeb.Services.Models.DTO.CourseTeacher_X("SELECT * FROM tbCourseTeacher WHERE [EntryID] = " + CourseTeacherFK.ToString()).FirstOrDefault()))); }
        }

        /// <summary>
        /// Tests for null rather than below 1 because the key is nullable, so a stored value of 0
        /// still runs the query.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("SchoolTimetableFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourseTimetableSchoolTimetableFKs")]
        public virtual ErpWeb.Services.Models.SchoolTimetable SchoolTimetableSchoolTimetableFK
        {
            get { return (SchoolTimetableFK is null ? null : _SchoolTimetableSchoolTimetableFK ?? (_SchoolTimetableSchoolTimetableFK = ErpWeb.Services.Models.DTO.SchoolTimetable_X("SELECT * FROM tbSchoolTimetable WHERE [EntryID] = " + SchoolTimetableFK.ToString()).FirstOrDefault())); }
        }

        /// <summary>
        /// Follows the same load-and-cache rule, keyed on DaysOfWeekFK; a missing row yields null
        /// and is queried again on the next read.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.ForeignKey("DaysOfWeekFK")]
        [System.ComponentModel.DataAnnotations.Schema.InverseProperty("CourseTimetableDaysOfWeekFKs")]
        public virtual ErpWeb.Services.Models.DaysOfWeek DaysOfWeekDaysOfWeekFK
        {
            get { return (DaysOfWeekFK < 1 ? null : (_DaysOfWeekDaysOfWeekFK ?? (_DaysOfWeekDaysOfWeekFK = ErpWeb.Services.Models.DTO.DaysOfWeek_X("SELECT * FROM tbDaysOfWeek WHERE [EntryID] = " + DaysOfWeekFK.ToString()).FirstOrDefault()))); }
        }
        #endregion
        #region StaticParameters
        /// <summary>
        /// The getter is private, so only the static builders below read the database name, while
        /// any caller can set it for everyone.
        /// </summary>
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return

            "exec " + SysDataSP + ".dbo.CourseTimetable_X " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +
            @", @search_ = " + MyCode.Utils.valNull(search) + 
            @", @pageNo_ = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            @", @PageSize_ = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)
        ;

        }
        public static string RowFirst(int id, string search = "")
        {
            return

            "exec " + SysDataSP + ".dbo.CourseTimetable_X " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +
            @", @search_ = " + MyCode.Utils.valNull(search) + 
            @", @First = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ;
        }

        public static string RowLast(int id, string search = "")
        {
            return

            "exec " + SysDataSP + ".dbo.CourseTimetable_X " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +
            @", @search_ = " + MyCode.Utils.valNull(search) + 
            @", @Last = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ;
        }

        public static string RowPrevious(int id, string search = "")
        {
            return

            "exec " + SysDataSP + ".dbo.CourseTimetable_X " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +
            @", @search_ = " + MyCode.Utils.valNull(search) + 
            @", @Previous = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ;
        }

        public static string RowNext(int id, string search = "")
        {
            return

            "exec " + SysDataSP + ".dbo.CourseTimetable_X " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', " +
            @"'" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +
            @", @search_ = " + MyCode.Utils.valNull(search) + 
            @", @Next = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            ;
        }
        #endregion
    }
}
