using System.Linq;
using System;
using System.Web;
using Newtonsoft.Json;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbClassTimetable", Schema = "dbo")]
    public partial class ClassTimetable
    {
        public ClassTimetable() { }

        public string _ModelName { get { return "ClassTimetable"; } }
        public string _TableName { get { return "tbClassTimetable"; } }
        public string _SelectSQL { get { return "[m].[EntryID], [m].[SchoolCourseFK], [m].[SchoolClassFK], [m].[ClassTeacherFK], [m].[SchoolTimetableFK], [m].[DaysOfWeekFK], [m].[StartTime], [m].[EndTime], [m].[CreatedBy], [m].[CreatedOn], [m].[UpdatedBy], [m].[UpdatedOn], [m].[SysRowVersion], [m].[IsDeleted], [m].[SysRef]"; } }

        public override string ToString()
        { return ToStringUrlParameters().Replace("<[m>", "<[").Replace("=m]", "=]").Replace("[m]", ""); }

        public string ToStringJson(bool withParents = true)
        { return ToStringUrlParameters(withParents).Replace("<[m>", "<[").Replace("=m]", "=]").Replace("=[m]", JSON.JSON_string_to_Delete_field).Replace("s=true", "s=false").Replace("=null", "=''"); }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return "[m]"
                   + (EntryID < 1 ? "entryID=0,[m" : ("entryID=" + EntryID.ToString() + ",[m"))
                   + (SchoolCourseFK < 1 ? "" : (!withParents ? "schoolCourseFK=" + SchoolCourseFK.ToString() + ",[m" : "schoolCourse=[m" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + "]m>,[m"))
                   + (SchoolClassFK < 1 ? "" : ( withParents ? "schoolClass=[m" + SchoolClassSchoolClassFK.ToStringUrlParameters(withParents) + "]m>,[m" : ("schoolClassFK=" + SchoolClassFK.ToString() + ",[m")))
                   + (ClassTeacherFK < 1 ? "" : ( withParents ? "classTeacher=[m" + ClassTeacherClassTeacherFK.ToStringUrlParameters(withParents) + "]m>,[m" : ("classTeacherFK=" + ClassTeacherFK.ToString() + ",[m")))
                   + (!SchoolTimetableFK.HasValue ? "" : ( withParents ? "schoolTimetable=[m" + SchoolTimetableSchoolTimetableFK.ToStringUrlParameters(withParents) + "]m>,[m" : ("schoolTimetableFK=" + SchoolTimetableFK.ToString() + ",[m")))
                   + (DaysOfWeekFK < 1 ? "" : ( withParents ? "daysOfWeek=[m" + DaysOfWeekDaysOfWeekFK.ToStringUrlParameters(withParents) + "]m>,[m" : ("daysOfWeekFK=" + DaysOfWeekFK.ToString() + ",[m")))
                   + "startTime=" + StartTime.ToString() + ",[m"
                   + "endTime=" + EndTime.ToString() + ",[m"
                   + (!CreatedBy.HasValue ? "" : ("createdBy=" + CreatedBy.ToString() + ",[m"))
                   + (!CreatedOn.HasValue ? "" : ("createdOn=" + CreatedOn.ToString() + ",[m"))
                   + (!UpdatedBy.HasValue ? "" : ("updatedBy=" + UpdatedBy.ToString() + ",[m"))
                   + (!UpdatedOn.HasValue ? "" : ("updatedOn=" + UpdatedOn.ToString() + ",[m"))
                   + "isDeleted=" + IsDeleted.ToString() + ",[m"
                   + "rowVersion=" + SysRowVersion.ToString() + ",[m"
                   + (string.IsNullOrEmpty(SysRef) ? "sysRef='',[m" : ("sysRef=" + SysRef + ",[m"))
                   + "m]";
        }
        public string ToStringUrl()
        { return ToStringUrlParameters().Replace("[m]", "").Replace("m]", "").Replace("[m", ""); }


        private SchoolCourse schoolCourse;
        [ForeignKey("SchoolCourseFK")]
        [InverseProperty("ClassTimetableSchoolCourseFKs")]
        public virtual SchoolCourse SchoolCourseSchoolCourseFK
        {
            get
            {
                if (SchoolCourseFK < 1) return null;
                if (schoolCourse == null)
                {
                    schoolCourse = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID = " + SchoolCourseFK.ToString()).FirstOrDefault();
                }
                return schoolCourse;
            }
        }


        private SchoolClass schoolClass;
        [ForeignKey("SchoolClassFK")]
        [InverseProperty("ClassTimetableSchoolClassFKs")]
        public virtual SchoolClass SchoolClassSchoolClassFK
        {
            get
            {
                if (SchoolClassFK < 1) return null;

                if (schoolClass == null)
                {
                    schoolClass = DTO.SchoolClass_X("SELECT * FROM tbSchoolClass WHERE EntryID = " + SchoolClassFK.ToString()).FirstOrDefault();
                }
                return schoolClass;
            }
        }

        private ClassTeacher classTeacher;
        [ForeignKey("ClassTeacherFK")]
        [InverseProperty("ClassTimetableClassTeacherFKs")]
        public virtual ClassTeacher ClassTeacherClassTeacherFK
        {
            get
            {
                if (ClassTeacherFK < 1) return null;

                if (classTeacher == null)
                {
                    classTeacher = DTO.ClassTeacher_X("SELECT * FROM tbClassTeacher WHERE EntryID = " + ClassTeacherFK.ToString()).FirstOrDefault();
                }
                return classTeacher;
            }
        }

        private SchoolTimetable schoolTimetable;
        [ForeignKey("SchoolTimetableFK")]
        [InverseProperty("ClassTimetableSchoolTimetableFKs")]
        public virtual SchoolTimetable SchoolTimetableSchoolTimetableFK
        {
            get
            {
                if (!SchoolTimetableFK.HasValue) return null;

                if (schoolTimetable == null)
                {
                    schoolTimetable = DTO.SchoolTimetable_X("SELECT * FROM tbSchoolTimetable WHERE EntryID = " + SchoolTimetableFK.ToString()).FirstOrDefault();
                }
                return schoolTimetable;
            }
        }

        private DaysOfWeek daysOfWeek;
        [ForeignKey("DaysOfWeekFK")]
        [InverseProperty("ClassTimetableDaysOfWeekFKs")]
        public virtual DaysOfWeek DaysOfWeekDaysOfWeekFK
        {
            get
            {
                if (DaysOfWeekFK < 1) return null;

                if (daysOfWeek == null)
                {
                    daysOfWeek = DTO.DaysOfWeek_X("SELECT * FROM tbDaysOfWeek WHERE EntryID = " + DaysOfWeekFK.ToString()).FirstOrDefault();
                }
                return daysOfWeek;
            }
        }

        public static string SysDataSP { private get; set; } = "web.SP_Generic_Data";
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Model = " + MyCode.Utils.valNull(search)
                + ", @Param1 = " + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) /* PageNo */
                + ", @Param2 = " + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture); /* PageSize */
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Model = " + MyCode.Utils.valNull(search)
                + ", @Param4 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Model = " + MyCode.Utils.valNull(search)
                + ", @Param5 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Model = " + MyCode.Utils.valNull(search)
                + ", @Param6 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
                + ", @Model = " + MyCode.Utils.valNull(search)
                + ", @Param7 = " + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public int ClassTeacherFK { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int DaysOfWeekFK { get; set; }
        public DateTime? EndTime { get; set; }
        public int EntryID { get; set; }
        public bool IsDeleted { get; set; }
        public int SchoolClassFK { get; set; }
        public int SchoolCourseFK { get; set; }
        public int? SchoolTimetableFK { get; set; }
        public DateTime StartTime { get; set; }
        public string SysRef { get; set; }
        public long SysRowVersion { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public partial class ClassTimetable_Search
    {
        public ClassTimetable_Search() { }

        private string sysDataSP = "web.SP_Generic_Data";
        #if REPEAT // built in ClassTimetable_Search.cs
        public string SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif
        public string Search()
        {
            return "EXEC " + SysDataSP
                + " @EntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))

                + (!EntryID_1.HasValue ? "" : (", @Param1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)))
                + (!EntryID_2.HasValue ? "" : (", @Param2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)))

                + (!SchoolCourseFK_1.HasValue ? "" : (", @Param3 = " + MyCode.Utils.valNull(SchoolCourseFK_1.ToString(), true)))
                + (!SchoolCourseFK_2.HasValue ? "" : (", @Param4 = " + MyCode.Utils.valNull(SchoolCourseFK_2.ToString(), true)))

                + (!SchoolClassFK_1.HasValue ? "" : (", @Param5 = " + MyCode.Utils.valNull(SchoolClassFK_1.ToString(), true)))
                + (!SchoolClassFK_2.HasValue ? "" : (", @Param6 = " + MyCode.Utils.valNull(SchoolClassFK_2.ToString(), true)))

                + (!ClassTeacherFK_1.HasValue ? "" : (", @Param7 = " + MyCode.Utils.valNull(ClassTeacherFK_1.ToString(), true)))
                + (!ClassTeacherFK_2.HasValue ? "" : (", @Param8 = " + MyCode.Utils.valNull(ClassTeacherFK_2.ToString(), true)))

                + (!SchoolTimetableFK_1.HasValue ? "" : (", @Param9 = " + MyCode.Utils.valNull(SchoolTimetableFK_1.ToString(), true)))
                + (!SchoolTimetableFK_2.HasValue ? "" : (", @Param10 = " + MyCode.Utils.valNull(SchoolTimetableFK_2.ToString(), true)))

                + (!DaysOfWeekFK_1.HasValue ? "" : (", @Param11 = " + MyCode.Utils.valNull(DaysOfWeekFK_1.ToString(), true)))
                + (!DaysOfWeekFK_2.HasValue ? "" : (", @Param12 = " + MyCode.Utils.valNull(DaysOfWeekFK_2.ToString(), true)))

                + (!StartTime_1.HasValue ? "" : (", @Param13 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartTime_1))))
                + (!StartTime_2.HasValue ? "" : (", @Param14 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartTime_2))))

                + (!EndTime_1.HasValue ? "" : (", @Param15 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndTime_1))))
                + (!EndTime_2.HasValue ? "" : (", @Param16 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(EndTime_2))))

;
        }
    }
}
