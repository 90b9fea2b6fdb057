using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class ClassAssignment_Search
    {
        #if REPEAT // built in ClassAssignment_Search.Criteria.cs
        private string sysDataSP = "[clsSchoolCourse_or_tbSchoolCourse_Sys_0_Sp100]";
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif
        


        public string Search()
        {
            return "EXEC " + SysDataSP +" " +
                    "'" + Utils.GetSessionValue(Sessions.UserEntryID)+ "'," +
                    "'" + Utils.GetSessionValue(Sessions.SessionID)+ "'" +
                    (EntryID_1 == null ? "" : "," + Utils.valNull(EntryID_1.ToString()    ,true)) +
                    (EntryID_2 == null ? "" : "," + Utils.valNull(EntryID_2.ToString()    ,true)) +
	
                    (SchoolCourseFK_1 == null ? "" : "," + Utils.valNull(SchoolCourseFK_1.ToString()    ,true)) +
                    (SchoolCourseFK_2 == null ? "" : "," + Utils.valNull(SchoolCourseFK_2.ToString()    ,true)) +
	
                    (SchoolClassFK_1 == null ? "" : "," + Utils.valNull(SchoolClassFK_1.ToString()    ,true)) +
                    (SchoolClassFK_2 == null ? "" : "," + Utils.valNull(SchoolClassFK_2.ToString()    ,true)) +
	
                    (ClassTeacherFK_1 == null ? "" : "," + Utils.valNull(ClassTeacherFK_1.ToString()    ,true)) +
                    (ClassTeacherFK_2 == null ? "" : "," + Utils.valNull(ClassTeacherFK_2.ToString()    ,true)) +
	 
                    (AssignmentName_1 == null ? "" : "," + Utils.valNull(AssignmentName_1)    ) +
	
                    (DueDate_1 == null ? "" : "," + Utils.valNull(Utils.ToDateString(DueDate_1))    ) +
                    (DueDate_2 == null ? "" : "," + Utils.valNull(Utils.ToDateString(DueDate_2))    ) +
	
                    (AllowLateSubmission_1 == null ? "" : "," + Utils.valNull(AllowLateSubmission_1.ToString()    ,true)) +
	
                    (QuestionCount_1 == null ? "" : "," + Utils.valNull(QuestionCount_1.ToString()    ,true)) +
                    (QuestionCount_2 == null ? "" : "," + Utils.valNull(QuestionCount_2.ToString()    ,true)) +
	
                    (MaxMinutesAllowed_1 == null ? "" : "," + Utils.valNull(MaxMinutesAllowed_1.ToString()    ,true)) +
                    (MaxMinutesAllowed_2 == null ? "" : "," + Utils.valNull(MaxMinutesAllowed_2.ToString()    ,true)) +
	
                    (MaxScore_1 == null ? "" : "," + Utils.valNull(MaxScore_1.ToString()    ,true)) +
                    (MaxScore_2 == null ? "" : "," + Utils.valNull(MaxScore_2.ToString()    ,true)) +
	
                    "";
        }
        #if REPEAT // built in ClassAssignment_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? SchoolCourseFK_1 { get; set; }
        public int? SchoolCourseFK_2 { get; set; }
        public int? SchoolClassFK_1 { get; set; }
        public int? SchoolClassFK_2 { get; set; }
        public int? ClassTeacherFK_1 { get; set; }
        public int? ClassTeacherFK_2 { get; set; }
        public string AssignmentName_1 { get; set; }
        public string AssignmentName_2 { get; set; }
        public DateTime? DueDate_1 { get; set; }
        public DateTime? DueDate_2 { get; set; }
        public bool? AllowLateSubmission_1 { get; set; }
        public bool? AllowLateSubmission_2 { get; set; }
        public byte? QuestionCount_1 { get; set; }
        public byte? QuestionCount_2 { get; set; }
        public byte? MaxMinutesAllowed_1 { get; set; }
        public byte? MaxMinutesAllowed_2 { get; set; }
        public short? MaxScore_1 { get; set; }
        public short? MaxScore_2 { get; set; }
        #endif
    }

}
