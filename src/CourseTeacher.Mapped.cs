using System.Linq;
using System;
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
[Table("tbCourseTeacher", Schema = "dbo")]
public partial class CourseTeacher
{
	#if REPEAT // built in CourseTeacher.cs
	public CourseTeacher() {}
	#endif

    [Key]
    [Display(Name="Id")]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int EntryID {get; set;}

	[ForeignKey(nameof(SchoolCourseSchoolCourseFK))]
    [Display(Name="School Course")]
	[Required]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int SchoolCourseFK {get; set;}

    [Display(Name="Teacher")]
	[Required]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int TeacherFK {get; set;}

    [Display(Name="Date Started")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Required]
	public DateTime DateStarted {get; set;}

    [Display(Name="Date Stopped")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? DateStopped {get; set;}

    [Display(Name="Created By")]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int? CreatedBy {get; set;}

    [Display(Name="Created On")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? CreatedOn {get; set;}

    [Display(Name="Updated By")]
	[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
	public int? UpdatedBy {get; set;}

    [Display(Name="Updated On")]
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	public DateTime? UpdatedOn {get; set;}

    [Display(Name="Deleted?")]
	[Required]
	public bool IsDeleted {get; set;}

    [HiddenInput]
    [Display(Name="Sys Row Version")]
	public long SysRowVersion {get; set;}

    [Display(Name="Sys Ref")]
	[MaxLength(150)]
	public string SysRef {get; set;}

public string _ModelName 
{ 
    get 
    { 
        return "CourseTeacher"; 
    } 
}
public string _TableName 
{ 
    get
    { 
        return "tbCourseTeacher"; 
    } 
}
public string _SelectSQL
{
    get
    { 
        return "START_SELECT * END_SELECT"; 
    } 
}
public override string ToString()
{
     return this.ToStringUrlParameters(false)
						.Replace(@"=", @"%3D")
						.Replace(@"&", @"%26")
						.Replace(@"?", @"");
}
public string ToStringJson(bool withParents = true)
{
     return this.ToStringUrlParameters(withParents)
						.Replace(@"=", @"%3D")
						.Replace(@"&", @"%26")
						.Replace(@"""", @"***QT***")
						.Replace(@"START_SELECT", @"begin_select")
						.Replace(@"END_SELECT", @"end_select");
}
public string ToStringUrlParameters(bool withParents = false)
{
    return "?"
        + (this.EntryID < 1 ? "" : "EntryID=" + this.EntryID.ToString() + "&")
        + (this.SchoolCourseFK < 1 ? "" : withParents ? $"SchoolCourse={this.SchoolCourseSchoolCourseFK.ToStringUrlParameters(withParents)}&" : "SchoolCourseFK=" + this.SchoolCourseFK.ToString() + "&")
        + (this.TeacherFK < 1 ? "" : withParents ? $"Teacher={this.NoncorporateTeacherFK.ToStringUrlParameters(withParents)}&" : "TeacherFK=" + this.TeacherFK.ToString() + "&")
        + $"DateStarted=" + this.DateStarted.ToString() + "&"
        + (this.DateStopped == null ? "" : $"DateStopped=" + this.DateStopped.ToString() + "&")
        + (this.CreatedBy == null ? "" : $"CreatedBy=" + this.CreatedBy.ToString() + "&")
        + (this.CreatedOn == null ? "" : $"CreatedOn=" + this.CreatedOn.ToString() + "&")
        + (this.UpdatedBy == null ? "" : $"UpdatedBy=" + this.UpdatedBy.ToString() + "&")
        + (this.UpdatedOn == null ? "" : $"UpdatedOn=" + this.UpdatedOn.ToString() + "&")
        + $"IsDeleted=" + this.IsDeleted.ToString() + "&"
        + $"SysRowVersion=" + this.SysRowVersion.ToString() + "&"
        + (string.IsNullOrEmpty(this.SysRef) ? "SysRef=&" : "SysRef=" + SysRef + "&")
        + "";
}
public string ToStringUrl()
{
     return this.ToStringUrlParameters(false)
						.Replace(@"?", @"")
						.Replace(@"&", @"")
						.Replace(@"=", @"");
}



private SchoolCourse _SchoolCourseSchoolCourseFK;
[ForeignKey(nameof(SchoolCourseFK))]
[InverseProperty(nameof(SchoolCourse.CourseTeacherSchoolCourseFKs))]
public virtual SchoolCourse SchoolCourseSchoolCourseFK 
{ 
    get
    { 
        if (this.SchoolCourseFK < 1) 
        { 
            return null;
        } 
        return this._SchoolCourseSchoolCourseFK ?? 
            (this._SchoolCourseSchoolCourseFK = DTO.SchoolCourse_X("SELECT * FROM tbSchoolCourse WHERE EntryID = " + this.SchoolCourseFK.ToString()).FirstOrDefault());
    } 
}

private Noncorporate _NoncorporateTeacherFK;
[ForeignKey(nameof(TeacherFK))]
[InverseProperty(nameof(Noncorporate.CourseTeacherTeacherFKs))]
public virtual Noncorporate NoncorporateTeacherFK 
{ 
    get
    { 
        if (this.TeacherFK < 1) 
        { 
            return null;
        } 
        return this._NoncorporateTeacherFK ?? 
            (this._NoncorporateTeacherFK = DTO.Noncorporate_X("SELECT * FROM tbNoncorporate WHERE EntryID = " + this.TeacherFK.ToString()).FirstOrDefault());
    } 
}

private static string _SysDataSP = "CourseTeacher_Data";
#if REPEAT // built in CourseTeacher.cs
public static string SysDataSP
{private get{return _SysDataSP;} set{_SysDataSP = value;}}
#endif

#if REPEAT // built in CourseTeacher.cs
public static string ALL(string search = "", int pageNo = 1, int pageSize= 25) { return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @UserParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) ; }
public static string RowFirst(int id, string search = "")             { return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @UserParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID=" + id.ToString(CultureInfo.InvariantCulture); }
public static string RowLast(int id, string search = "")              { return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @UserParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_Last=" + id.ToString(CultureInfo.InvariantCulture); }
public static string RowPrevious(int id, string search = "")          { return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @UserParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_Previous=" + id.ToString(CultureInfo.InvariantCulture); }
public static string RowNext(int id, string search = "")              { return "EXEC " + SysDataSP + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @UserParameters=" + ErpWeb.Services.MyCode.Utils.valNull(search) + ", @EntryID_Next=" + id.ToString(CultureInfo.InvariantCulture); }
#endif
}

}
