using System;

using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
public partial class StaffActivityReport_Search
{
    #if REPEAT // built in StaffActivityReport_Search.Criteria.cs
    public int? EntryID_1 {get; set;}
    public int? EntryID_2 {get; set;}
    public int? EmployeeFk_1 {get; set;}
    public int? EmployeeFk_2 {get; set;}
    public int? FrequencyFK_1 {get; set;}
    public int? FrequencyFK_2 {get; set;}
    public int? AddressLocationFK_1 {get; set;}
    public int? AddressLocationFK_2 {get; set;}
    public DateTime? StartDate_1 {get; set;}
    public DateTime? StartDate_2 {get; set;}
    public DateTime? EndDate_1 {get; set;}
    public DateTime? EndDate_2 {get; set;}
    #endif
    public string Activity {get; set;}
    public string SysRef {get; set;}
    #if REPEAT // built in StaffActivityReport_Search.Criteria.cs
    public int? ReviewedBy_1 {get; set;}
    public int? ReviewedBy_2 {get; set;}
    public DateTime? ReviewedOn_1 {get; set;}
    public DateTime? ReviewedOn_2 {get; set;}
    public int? DeploymentFK_1 {get; set;}
    public int? DeploymentFK_2 {get; set;}
    #endif

    #if REPEAT // built in StaffActivityReport_Search.Criteria.cs
    private string SysDataSP = "spStaffActivityReport";
    #endif

    #if REPEAT // built in StaffActivityReport_Search.Criteria.cs
    public StaffActivityReport_Search() {}
    #endif

    #if REPEAT // built in StaffActivityReport_Search.Criteria.cs
    public string Search()
    {
        return "EXEC " + SysDataSP + " @TableName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", @EmployeeEntryID=\"" + Utils.GetSessionValue(Sessions.SessionID, "0") + (EntryID_1 == null ? "" : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (EmployeeFk_1 == null ? "" : ", @EmployeeFk_1=" + Utils.valNull(EmployeeFk_1.ToString(), true)) + (EmployeeFk_2 == null ? "" : ", @EmployeeFk_2=" + Utils.valNull(EmployeeFk_2.ToString(), true)) + (FrequencyFK_1 == null ? "" : ", @FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) + (FrequencyFK_2 == null ? "" : ", @FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) + (AddressLocationFK_1 == null ? "" : ", @AddressLocationFK_1=" + Utils.valNull(AddressLocationFK_1.ToString(), true)) + (AddressLocationFK_2 == null ? "" : ", @AddressLocationFK_2=" + Utils.valNull(AddressLocationFK_2.ToString(), true)) + (StartDate_1 == null ? "" : ", @StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) + (StartDate_2 == null ? "" : ", @StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) + (EndDate_1 == null ? "" : ", @EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) + (EndDate_2 == null ? "" : ", @EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) + (ReviewedBy_1 == null ? "" : ", @ReviewedBy_1=" + Utils.valNull(ReviewedBy_1.ToString(), true)) + (ReviewedBy_2 == null ? "" : ", @ReviewedBy_2=" + Utils.valNull(ReviewedBy_2.ToString(), true)) + (ReviewedOn_1 == null ? "" : ", @ReviewedOn_1=" + Utils.valNull(Utils.ToDateString(ReviewedOn_1))) + (ReviewedOn_2 == null ? "" : ", @ReviewedOn_2=" + Utils.valNull(Utils.ToDateString(ReviewedOn_2))) + (DeploymentFK_1 == null ? "" : ", @DeploymentFK_1=" + Utils.valNull(DeploymentFK_1.ToString(), true)) + (DeploymentFK_2 == null ? "" : ", @DeploymentFK_2=" + Utils.valNull(DeploymentFK_2.ToString(), true)) + "";
    }
    #endif
}
}
