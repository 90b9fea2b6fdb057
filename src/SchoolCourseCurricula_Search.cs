using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class
        SchoolCourseCurricula_Search
    {
        string sysDataSP = "uspSchoolCourseCurricula";

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        //used in Search Range - Field2 
        [GenericCompare(CompareToPropertyName="EntryID_1",ErrorMessage="End value must be greater than or equal to start value",
        	OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolCourseFK")]
        public int? SchoolCourseFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SchoolCourseFK")]
        //used in Search Range - Field2 
        [GenericCompare(CompareToPropertyName="SchoolCourseFK_1",ErrorMessage="End value must be greater than or equal to start value",
        	OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SchoolCourseFK_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Subject")]
        public string Subject_1 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Subject")]
        public string Subject_2 { get; set; }

        #if REPEAT // built in SchoolCourseCurricula.cs
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        #endif

        public string Search()
        {
        	return "exec " + this.SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "null")
        	+ ",@SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "null"))
        	
                                                            + (EntryID_1 == null ? "" : ",@EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                                                            + (EntryID_2 == null ? "" : ",@EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                                                            + (SchoolCourseFK_1 == null ? "" : ",@SchoolCourseFK_1 = " + MyCode.Utils.valNull(SchoolCourseFK_1.ToString(), true))
                                                            + (SchoolCourseFK_2 == null ? "" : ",@SchoolCourseFK_2 = " + MyCode.Utils.valNull(SchoolCourseFK_2.ToString(), true))
                                                            + (Subject_1 == null ? "" : ",@Subject_1 = " + MyCode.Utils.valNull(Subject_1, false))
                                                            ;
        }
    }
}
