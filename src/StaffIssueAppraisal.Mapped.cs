using System.Linq;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using static ErpWeb.Services.MyCode.Utils;
using ErpWeb.Services.Models;
using System.Globalization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
[Table("tbStaffIssueAppraisal", Schema = "dbo")]
public partial class StaffIssueAppraisal
{
	public StaffIssueAppraisal()
	{
	}
	[Display(Name = "Id")]
	[Key]
	[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int EntryID { get; set; }
	[Display(Name = "Staff Issue Assignment")]
	[Required]
	[ForeignKey("StaffIssueAssignmentStaffIssueAssignmentFK")]
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	public int StaffIssueAssignmentFK { get; set; }
	[DataType(DataType.DateTime)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
	[Required]
	[Display(Name = "Date Completed")]
	public DateTime DateCompleted { get; set; }
	[Display(Name = "Completed On Time")]
	[Required]
	public bool CompletedOnTime { get; set; }
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Percent Performance Rating")]
	[Required]
	public byte PercentPerformanceRating { get; set; }
	[MaxLength(800)]
	[Display(Name = "Notes")]
	[Required]
	[DataType(DataType.MultilineText)]
	public string Notes { get; set; }
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Created By")]
	public int? CreatedBy { get; set; }
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name = "Created On")]
	public DateTime? CreatedOn { get; set; }
	[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
	[Display(Name = "Updated By")]
	public int? UpdatedBy { get; set; }
	[DataType(DataType.Date)]
	[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
	[Display(Name = "Updated On")]
	public DateTime? UpdatedOn { get; set; }
	[Display(Name = "Deleted?")]
	[Required]
	public bool IsDeleted { get; set; }
	[Display(Name = "Sys Row Version")]
	[HiddenInput]
	public long SysRowVersion { get; set; } = 0;
	[MaxLength(150)]
	[Display(Name = "Sys Ref")]
	public string SysRef { get; set; }


	public string _ModelName => "StaffIssueAppraisal";
	public string _TableName => "tbStaffIssueAppraisal";
	#if REPEAT // built in StaffIssueAppraisal.cs
	public string _SelectSQL => "EXEC usp_StaffIssueAppraisals";
	#endif


    public override string ToString()
        {
        return ToStringUrlParameters(false).Replace(Global.QsDataName, Global.SessionKeyUserLanguage).Replace(Global.QsJsonName, Global.QsData).Replace(Global.QsAmp,"");
        }
    public string ToStringJson(bool withParents = true)
        {
        return ToStringUrlParameters(withParents).Replace(Global.QsDataName, Global.SessionKeyUserLanguage).Replace(Global.QsJsonName, Global.QsData).Replace(@"""", @"\""").Replace(Global.QsAmp, "").Replace(Global.QsQ, "");
        }
    public string ToStringUrlParameters(bool withParents = false)
        {
        return
        $"{Global.QsData}" +
        $"{(EntryID >= 1 ? Global.QsJsonName+ "EntryID" + Global.QsEq + EntryID.ToString() + Global.QsAmp : Global.QsJsonNullNotDefined)}" +
        $"{(StaffIssueAssignmentFK >= 1 ? (withParents ? Global.QsJsonNameStaffIssueAssignment + Global.QsEq+ StaffIssueAssignmentStaffIssueAssignmentFK.ToStringUrlParameters(withParents) + Global.QsCQ : Global.QsJsonName+  "StaffIssueAssignmentFK" + Global.QsEq + StaffIssueAssignmentFK.ToString() + Global.QsAmp) : "")}" +
        Global.QsJsonNameDateCompleted+Global.QsEq+ DateCompleted.ToString() + "@" +
        Global.QsJsonNameCompletedOnTime+Global.QsEq+ CompletedOnTime.ToString() + Global.QsAmp+
        $"{(PercentPerformanceRating < 1 ? Global.QsJsonNameNull : Global.QsJsonName+ "PercentPerformanceRating" + Global.QsEq + PercentPerformanceRating.ToString() + Global.QsAmp)}" +
        $"{(string.IsNullOrEmpty(Notes) ? Global.QsJsonNullNotDefined : Global.QsJsonName+  "Notes" + Global.QsEq + Notes + Global.QsAmp)}" +
        $"{(CreatedBy == null ? Global.QsJsonNullNotDefined : Global.QsJsonName+  "CreatedBy" + Global.QsEq + CreatedBy.ToString() + Global.QsAmp)}" +
        $"{(CreatedOn == null ? Global.QsJsonNullNotDefined : Global.QsJsonName+  "CreatedOn" + Global.QsEq + CreatedOn.ToString() + Global.QsAmp)}" +
        $"{(UpdatedBy == null ? Global.QsJsonNullNotDefined : Global.QsJsonName+  "UpdatedBy" + Global.QsEq + UpdatedBy.ToString() + Global.QsAmp)}" +
        $"{(UpdatedOn == null ? Global.QsJsonNullNotDefined : Global.QsJsonName+  "UpdatedOn" + Global.QsEq + UpdatedOn.ToString() + Global.QsAmp)}" +
        Global.QsJsonNameIsDeleted+Global.QsEq+ IsDeleted.ToString() + Global.QsAmp+
        Global.QsJsonNameSysRowVersion+Global.QsEq+ SysRowVersion.ToString() + Global.QsAmp+
        $"{(string.IsNullOrEmpty(SysRef) ? Global.QsJsonNullNotDefined : Global.QsJsonName+  "SysRef" + Global.QsEq + SysRef + Global.QsAmp)}" +
        Global.QsCQ;
        }
    public string ToStringUrl()
        {
        return ToStringUrlParameters(false).Replace(Global.QsData,"").Replace(Global.QsCQ,"").Replace(Global.QsAmp,"");
        }


	private StaffIssueAssignment staffIssueAssignmentStaffIssueAssignmentFK;

	[ForeignKey("StaffIssueAssignmentFK")]
	[InverseProperty("StaffIssueAppraisalStaffIssueAssignmentFKs")]
    public virtual StaffIssueAssignment StaffIssueAssignmentStaffIssueAssignmentFK
        {
        get
            {
            return
            StaffIssueAssignmentFK < 1 ? null :
			staffIssueAssignmentStaffIssueAssignmentFK ?? (staffIssueAssignmentStaffIssueAssignmentFK =  DTO.StaffIssueAssignment_X(Global.QsEntryID + StaffIssueAssignmentFK.ToString()).FirstOrDefault());
            }
        }


	public static string SysDataSP { private get; set; } = "usp_StaffIssueAppraisals";
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
        return $"EXEC {SysDataSP} @UserEntryId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@UserSessionId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"+
        $",@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@pageNo='{pageNo.ToString(CultureInfo.InvariantCulture)}',@pageSize='{pageSize.ToString(CultureInfo.InvariantCulture)}'";
        }
    public static string RowFirst(int id, string search = "")
        {
        return $"EXEC {SysDataSP} @UserEntryId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@UserSessionId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"+
        $",@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@first='{id.ToString(CultureInfo.InvariantCulture)}'";
        }
    public static string RowLast(int id, string search = "")
        {
        return $"EXEC {SysDataSP} @UserEntryId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@UserSessionId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"+
        $",@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@last='{id.ToString(CultureInfo.InvariantCulture)}'";
        }
    public static string RowPrevious(int id, string search = "")
        {
        return $"EXEC {SysDataSP} @UserEntryId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@UserSessionId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"+
        $",@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@previous='{id.ToString(CultureInfo.InvariantCulture)}'";
        }
    public static string RowNext(int id, string search = "")
        {
        return $"EXEC {SysDataSP} @UserEntryId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)}',@UserSessionId='{ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)}'"+
        $",@search={ErpWeb.Services.MyCode.Utils.valNull(search)},@next='{id.ToString(CultureInfo.InvariantCulture)}'";
        }
}

}
