using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ErpWeb.Services.Models
{
    public partial class CourseTeacher_Search
    {
        [Display(Name = "EntryID")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? EntryID_1 {get; set;}

        [Display(Name = "SchoolCourseFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? SchoolCourseFK_1 {get; set;}

        [Display(Name = "TeacherFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    public int? TeacherFK_1 {get; set;}

        [Display(Name = "DateStarted")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? DateStarted_1 {get; set;}

        [Display(Name = "DateStopped")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    public DateTime? DateStopped_1 {get; set;}

        [Display(Name = "EntryID")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? EntryID_2 {get; set;}

        [Display(Name = "SchoolCourseFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(CompareToPropertyName = "SchoolCourseFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? SchoolCourseFK_2 {get; set;}

        [Display(Name = "TeacherFK")]
	    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	    [GenericCompare(CompareToPropertyName = "TeacherFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	    public int? TeacherFK_2 {get; set;}

        [Display(Name = "DateStarted")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	    public DateTime? DateStarted_2 {get; set;}

        [Display(Name = "DateStopped")]
	    [DataType(DataType.Date)]
	    [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	    [GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
	    public DateTime? DateStopped_2 {get; set;}


private string _SysDataSP = "CourseTeacher_Data";
#if REPEAT // built in CourseTeacher.cs
public string SysDataSP
{private get{return _SysDataSP;} set{_SysDataSP = value;}}
#endif

public string Search()
{
    return 	  "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) 
                + (this.EntryID_1 == null ? "" : ", @EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true))
                + (this.EntryID_2 == null ? "" : ", @EntryID2=" + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true))
                + (this.SchoolCourseFK_1 == null ? "" : ", @SchoolCourse=" + ErpWeb.Services.MyCode.Utils.valNull(this.SchoolCourseFK_1.ToString(), true))
                + (this.SchoolCourseFK_2 == null ? "" : ", @SchoolCourse2=" + ErpWeb.Services.MyCode.Utils.valNull(this.SchoolCourseFK_2.ToString(), true))
                + (this.TeacherFK_1 == null ? "" : ", @Teacher=" + ErpWeb.Services.MyCode.Utils.valNull(this.TeacherFK_1.ToString(), true))
                + (this.TeacherFK_2 == null ? "" : ", @Teacher2=" + ErpWeb.Services.MyCode.Utils.valNull(this.TeacherFK_2.ToString(), true))
                + (this.DateStarted_1 == null ? "" : ", @DateStarted=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_1)))
                + (this.DateStarted_2 == null ? "" : ", @DateStarted2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStarted_2)))
                + (this.DateStopped_1 == null ? "" : ", @DateStopped=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_1)))
                + (this.DateStopped_2 == null ? "" : ", @DateStopped2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateStopped_2)))
                + ""
                ;
}
    }

}
