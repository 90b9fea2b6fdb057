using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbCourseAssignment", Schema = "dbo")]
    public partial class CourseAssignment 
    {
        public int EntryID { get; set; }
        public int SchoolCourseFK { get; set; }
        public int CourseTeacherFK { get; set; }
        public string AssignmentName { get; set; }
        public DateTime DueDate { get; set; }
        public bool AllowLateSubmission { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsDeleted { get; set; }
        public long SysRowVersion { get; set; }
        public string SysRef { get; set; }
        public byte? QuestionCount { get; set; }
        public byte? MaxMinutesAllowed { get; set; }
        public short? MaxScore { get; set; }

        private SchoolCourse _schoolCourse;
        private CourseTeacher _courseTeacher;

        public string _ModelName { get { return "CourseAssignment"; } }
        public string _TableName { get { return "tbCourseAssignment"; } }
        public string _SelectSQL { get { return "SELECT *, [SchoolCourseFK] AS [SchoolCourseSchoolCourseFK] , [CourseTeacherFK] AS [CourseTeacherCourseTeacherFK] FROM [dbo].[tbCourseAssignment]"; } }

        public override string ToString() { return ToStringUrlParameters().Replace("?", "{").Replace("&", "?").Replace("&", ""); }
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", "?").Replace("=", ":").Replace("\'", "\"").Replace("~", "\'"); }
        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                '?' +
            (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + '&')
            + (SchoolCourseFK < 1 ? "" : withParents ? "SchoolCourseFK=" + SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents) + '&' : "SchoolCourseFK=" + SchoolCourseFK.ToString() + '&')
            + (CourseTeacherFK < 1 ? "" : withParents ? "CourseTeacherFK=" + CourseTeacherCourseTeacherFK.ToStringUrlParameters(withParents) + '&' : "CourseTeacherFK=" + CourseTeacherFK.ToString() + '&')
            + (string.IsNullOrEmpty(AssignmentName) ? "AssignmentName=null&" : "AssignmentName=" + AssignmentName + '&')
            + "DueDate=" + DueDate.ToString() + '&'
            + "AllowLateSubmission=" + AllowLateSubmission.ToString() + '&'
            + (!CreatedBy.HasValue ? "CreatedBy=null&" : "CreatedBy=" + CreatedBy.ToString() + '&')
            + (!CreatedOn.HasValue ? "CreatedOn=null&" : "CreatedOn=" + CreatedOn.ToString() + '&')
            + (!UpdatedBy.HasValue ? "UpdatedBy=null&" : "UpdatedBy=" + UpdatedBy.ToString() + '&')
            + (!UpdatedOn.HasValue ? "UpdatedOn=null&" : "UpdatedOn=" + UpdatedOn.ToString() + '&')
            + "IsDeleted=" + IsDeleted.ToString() + '&'
            + "SysRowVersion=" + SysRowVersion.ToString() + '&'
            + (string.IsNullOrEmpty(SysRef) ? "SysRef=null&" : "SysRef=" + SysRef + '&')
            + (!QuestionCount.HasValue ? "QuestionCount=null&" : "QuestionCount=" + QuestionCount.ToString() + '&')
            + (!MaxMinutesAllowed.HasValue ? "MaxMinutesAllowed=null&" : "MaxMinutesAllowed=" + MaxMinutesAllowed.ToString() + '&')
            + (!MaxScore.HasValue ? "MaxScore=null&" : "MaxScore=" + MaxScore.ToString() + '&')
            + "LOREM=null";
        }
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("LOREM=null", "").Replace("&", ""); }

        [ForeignKey("SchoolCourseFK")]
        [InverseProperty("CourseAssignmentSchoolCourseFKs")]
        public virtual SchoolCourse SchoolCourseSchoolCourseFK { get { return SchoolCourseFK < 1 ? null : _schoolCourse ?? (_schoolCourse = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE [EntryID]=" + SchoolCourseFK.ToString()).FirstOrDefault()); } }
        [ForeignKey("CourseTeacherFK")]
        [InverseProperty("CourseAssignmentCourseTeacherFKs")]
        public virtual CourseTeacher CourseTeacherCourseTeacherFK { get { return CourseTeacherFK < 1 ? null : _courseTeacher ?? (_courseTeacher = DTO.CourseTeacher_X("SELECT * FROM tbCourseTeacher WHERE [EntryID]=" + CourseTeacherFK.ToString()).FirstOrDefault()); } }

        private static string _SysDataSP = "SysData_GetCourseAssignment";
        public static string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25) { return $"EXEC {SysDataSP} @UV={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@PageNo={pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)},@PageSize={pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture)}"; }
        public static string RowFirst(int id, string search = "")          { return $"EXEC {SysDataSP} @UV={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@FirstOf="+ id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowLast(int id, string search = "")            { return $"EXEC {SysDataSP} @UV={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@LastOf=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowPrevious(int id, string search = "")        { return $"EXEC {SysDataSP} @UV={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@PreviousOf=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public static string RowNext(int id, string search = "")            { return $"EXEC {SysDataSP} @UV={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))},@Search={ErpWeb.Services.MyCode.Utils.valNull(search)},@NextOf=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture); }
        public int CourseAssignmentId { get; set; }
    }
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourseAssignment_Search
    {
        #if REPEAT // built in CourseAssignment_Search.cs
        public int? EntryID_1 { get; set; }
        public int? SchoolCourseFK_1 { get; set; }
        public int? CourseTeacherFK_1 { get; set; }
        public string AssignmentName_1 { get; set; }
        public DateTime? DueDate_1 { get; set; }
        public bool? AllowLateSubmission_1 { get; set; }
        public byte? QuestionCount_1 { get; set; }
        public byte? MaxMinutesAllowed_1 { get; set; }
        public short? MaxScore_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SchoolCourseFK_2 { get; set; }
        public int? CourseTeacherFK_2 { get; set; }
        public string AssignmentName_2 { get; set; }
        public DateTime? DueDate_2 { get; set; }
        public bool? AllowLateSubmission_2 { get; set; }
        public byte? QuestionCount_2 { get; set; }
        public byte? MaxMinutesAllowed_2 { get; set; }
        public short? MaxScore_2 { get; set; }
        #endif

        private string _SysDataSP = "EXEC SysData_GetCourseAssignment";
        public        string  SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #if REPEAT // built in CourseAssignment_Search.cs
        public string Search() { return 
             $"EXEC {SysDataSP} @UV={ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)},@SessionID={ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))}"
        + (EntryID_1 == null ? "" : ",@EntryID_1="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_1 .ToString(), true))
        + (EntryID_2 == null ? "" : ",@EntryID_2="+ ErpWeb.Services.MyCode.Utils.valNull(EntryID_2 .ToString(), true))
        + (SchoolCourseFK_1 == null ? "" : ",@SchoolCourseFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(SchoolCourseFK_1 .ToString(), true))
        + (SchoolCourseFK_2 == null ? "" : ",@SchoolCourseFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(SchoolCourseFK_2 .ToString(), true))
        + (CourseTeacherFK_1 == null ? "" : ",@CourseTeacherFK_1="+ ErpWeb.Services.MyCode.Utils.valNull(CourseTeacherFK_1 .ToString(), true))
        + (CourseTeacherFK_2 == null ? "" : ",@CourseTeacherFK_2="+ ErpWeb.Services.MyCode.Utils.valNull(CourseTeacherFK_2 .ToString(), true))
        + (AssignmentName_1 == null ? "" : ",@AssignmentName_1="+ ErpWeb.Services.MyCode.Utils.valNull(AssignmentName_1, false))
        + (DueDate_1 == null ? "" : ",@DueDate_1="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_1)))
        + (DueDate_2 == null ? "" : ",@DueDate_2="+ ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DueDate_2)))
        + (AllowLateSubmission_1 == null ? "" : ",@AllowLateSubmission_1="+ ErpWeb.Services.MyCode.Utils.valNull(AllowLateSubmission_1 .ToString(), true))
        + (QuestionCount_1 == null ? "" : ",@QuestionCount_1="+ ErpWeb.Services.MyCode.Utils.valNull(QuestionCount_1 .ToString(), true))
        + (QuestionCount_2 == null ? "" : ",@QuestionCount_2="+ ErpWeb.Services.MyCode.Utils.valNull(QuestionCount_2 .ToString(), true))
        + (MaxMinutesAllowed_1 == null ? "" : ",@MaxMinutesAllowed_1="+ ErpWeb.Services.MyCode.Utils.valNull(MaxMinutesAllowed_1 .ToString(), true))
        + (MaxMinutesAllowed_2 == null ? "" : ",@MaxMinutesAllowed_2="+ ErpWeb.Services.MyCode.Utils.valNull(MaxMinutesAllowed_2 .ToString(), true))
        + (MaxScore_1 == null ? "" : ",@MaxScore_1="+ ErpWeb.Services.MyCode.Utils.valNull(MaxScore_1 .ToString(), true))
        + (MaxScore_2 == null ? "" : ",@MaxScore_2="+ ErpWeb.Services.MyCode.Utils.valNull(MaxScore_2 .ToString(), true));
        }
        #endif
    }
}
