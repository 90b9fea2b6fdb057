using System.Linq;
using System;

using System.Collections.Generic;
using System.Web.Mvc;

using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
#if REPEAT // built in StaffActivityReport.Mapped.cs
[Table("tbStaffActivityReport", Schema="dbo")]
#endif
public partial class StaffActivityReport
{

    #region Properties

    #if REPEAT // built in StaffActivityReport.Mapped.cs
    public int EntryID {get; set;}
    public int EmployeeFk {get; set;}
    public int FrequencyFK {get; set;}
    public int? AddressLocationFK {get; set;}
    public DateTime StartDate {get; set;}
    public DateTime EndDate {get; set;}
    public string Activity {get; set;}
    public int? CreatedBy {get; set;}
    public DateTime? CreatedOn {get; set;}
    public int? UpdatedBy {get; set;}
    public DateTime? UpdatedOn {get; set;}
    public bool IsDeleted {get; set;}
    public long SysRowVersion {get; set;}
    public string SysRef {get; set;}
    public int? ReviewedBy {get; set;}
    public DateTime? ReviewedOn {get; set;}
    public int? DeploymentFK {get; set;}
    #endif

    #if REPEAT // built in StaffActivityReport.Mapped.cs
    private ErpWeb.Services.Models.Employee _EmployeeEmployeeFk;
    private ErpWeb.Services.Models.Frequency _FrequencyFrequencyFK;
    private ErpWeb.Services.Models.AddressLocation _AddressLocationAddressLocationFK;
    private ErpWeb.Services.Models.Employee _EmployeeReviewedBy;
    private ErpWeb.Services.Models.Deployment _DeploymentDeploymentFK;
    #endif

    #if REPEAT // built in StaffActivityReport.Mapped.cs
    private static string SysDataSP = "spStaffActivityReport";
    #endif

    public string _ModelName
    {
        get {
            return "StaffActivityReport";
        }
    }
    public string _TableName
    {
        get {
            return "tbStaffActivityReport";
        }
    }
    public string _SelectSQL
    {
        get {
            return "SELECT * FROM tbStaffActivityReport";
        }
    }

    #if REPEAT // built in StaffActivityReport.Mapped.cs
    public override string ToString()
    {
        return ToStringUrlParameters().Replace(@"&", @"{{~et~}}").Replace(@"+", @"{{~pl~}}").Replace(@"\", "");
    }
    public string ToStringJson(bool withParents = true)
    {
        return ToStringUrlParameters(withParents).Replace(@"&", @"{{~et~}}").Replace(@"+", @"{{~pl~}}").Replace(@"""", @"{{~q~}}").Replace(@"\", @"{{~bs~}}").Replace(@"/", @"\/");
    }
    #endif
    public string ToStringUrlParameters(bool withParents = false)
    {
        string res = "";
        res += "";
        res += EntryID < 1 ? "&EntryID=" : "&EntryID=" + EntryID + "";
        res += EmployeeFk < 1 ? "" : (withParents ? "&" + EmployeeEmployeeFk.ToStringUrlParameters(withParents): "&EmployeeFk=" + EmployeeFk + "");
        res += FrequencyFK < 1 ? "" : (withParents ? "&" + FrequencyFrequencyFK.ToStringUrlParameters(withParents): "&FrequencyFK=" + FrequencyFK + "");
        res += AddressLocationFK == null ? "" : (withParents ? "&" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents): "&AddressLocationFK=" + AddressLocationFK + "");
        res += "&StartDate=" + StartDate + "";
        res += "&EndDate=" + EndDate + "";
        res += string.IsNullOrEmpty(Activity) ? "&Activity=" : "&Activity=" + Activity + "";
        res += CreatedBy == null ? "&CreatedBy=" : "&CreatedBy=" + CreatedBy + "";
        res += CreatedOn == null ? "&CreatedOn=" : "&CreatedOn=" + CreatedOn + "";
        res += UpdatedBy == null ? "&UpdatedBy=" : "&UpdatedBy=" + UpdatedBy + "";
        res += UpdatedOn == null ? "&UpdatedOn=" : "&UpdatedOn=" + UpdatedOn + "";
        res += "&IsDeleted=" + IsDeleted + "";
        res += "&SysRowVersion=" + SysRowVersion + "";
        res += string.IsNullOrEmpty(SysRef) ? "&SysRef=" : "&SysRef=" + SysRef + "";
        res += ReviewedBy == null ? "" : (withParents ? "&" + EmployeeReviewedBy.ToStringUrlParameters(withParents): "&ReviewedBy=" + ReviewedBy + "");
        res += ReviewedOn == null ? "&ReviewedOn=" : "&ReviewedOn=" + ReviewedOn + "";
        res += DeploymentFK == null ? "" : (withParents ? "&" + DeploymentDeploymentFK.ToStringUrlParameters(withParents): "&DeploymentFK=" + DeploymentFK + "");
        res += "&BatchID=";
        return res;
    }
    #if REPEAT // built in StaffActivityReport.Mapped.cs
    public string ToStringUrl()
    {
        return ToStringUrlParameters().Replace("&", "").Replace("&BatchID=", "").Replace(@"\", "");
    }
    #endif

    #if REPEAT // built in StaffActivityReport.Mapped.cs
    public virtual async Task<ICollection<ErpWeb.Services.Models.StaffActivityReportAttachment>> StaffActivityReportAttachmentStaffActivityReportFKs(string sqlFilter = "")
    {
        return await DTO.StaffActivityReportAttachment_X("SELECT * FROM tbStaffActivityReportAttachment T WHERE T.StaffActivityReportFK=" + EntryID +  "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " " + sqlFilter));
    }
    public virtual async Task<ICollection<ErpWeb.Services.Models.StaffReportByCustomer>> StaffReportByCustomerStaffActivityReportFKs(string sqlFilter = "")
    {
        return await DTO.StaffReportByCustomer_X("SELECT * FROM tbStaffReportByCustomer T WHERE T.StaffActivityReportFK=" + EntryID +  "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " " + sqlFilter));
    }
    public virtual async Task<ICollection<ErpWeb.Services.Models.StaffReportIssues>> StaffReportIssuesStaffActivityReportFKs(string sqlFilter = "")
    {
        return await DTO.StaffReportIssues_X("SELECT * FROM tbStaffReportIssues T WHERE T.StaffActivityReportFK=" + EntryID +  "" + (string.IsNullOrEmpty(sqlFilter) ? "" : " " + sqlFilter));
    }
    #endif

    #if REPEAT // built in StaffActivityReport.Mapped.cs
    [ForeignKey("EmployeeFk")]
    [InverseProperty("StaffActivityReportEmployeeFks")]
    public virtual ErpWeb.Services.Models.Employee EmployeeEmployeeFk
    {
        get {
            if (EmployeeFk < 1) return null;
            return _EmployeeEmployeeFk = _EmployeeEmployeeFk ?? DTO.Employee_X("SELECT * FROM tbEmployee T WHERE T.EntryID=" + EmployeeFk).FirstOrDefault();
        }
    }
    [ForeignKey("FrequencyFK")]
    [InverseProperty("StaffActivityReportFrequencyFKs")]
    public virtual ErpWeb.Services.Models.Frequency FrequencyFrequencyFK
    {
        get {
            if (FrequencyFK < 1) return null;
            return _FrequencyFrequencyFK = _FrequencyFrequencyFK ?? DTO.Frequency_X("SELECT * FROM tbFrequency T WHERE T.EntryID=" + FrequencyFK).FirstOrDefault();
        }
    }
    [ForeignKey("AddressLocationFK")]
    [InverseProperty("StaffActivityReportAddressLocationFKs")]
    public virtual ErpWeb.Services.Models.AddressLocation AddressLocationAddressLocationFK
    {
        get {
            if (AddressLocationFK == null) return null;
            return _AddressLocationAddressLocationFK = _AddressLocationAddressLocationFK ?? DTO.AddressLocation_X("SELECT * FROM tbAddressLocation T WHERE T.EntryID=" + AddressLocationFK).FirstOrDefault();
        }
    }
    [ForeignKey("ReviewedBy")]
    [InverseProperty("StaffActivityReportReviewedBys")]
    public virtual ErpWeb.Services.Models.Employee EmployeeReviewedBy
    {
        get {
            if (ReviewedBy == null) return null;
            return _EmployeeReviewedBy = _EmployeeReviewedBy ?? DTO.Employee_X("SELECT * FROM tbEmployee T WHERE T.EntryID=" + ReviewedBy).FirstOrDefault();
        }
    }
    [ForeignKey("DeploymentFK")]
    [InverseProperty("StaffActivityReportDeploymentFKs")]
    public virtual ErpWeb.Services.Models.Deployment DeploymentDeploymentFK
    {
        get {
            if (DeploymentFK == null) return null;
            return _DeploymentDeploymentFK = _DeploymentDeploymentFK ?? DTO.Deployment_X("SELECT * FROM tbDeployment T WHERE T.EntryID=" + DeploymentFK).FirstOrDefault();
        }
    }
    #endif
    

    #endregion

    #region RowAccess
    #if REPEAT // built in StaffActivityReport.Mapped.cs
    public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
    {
        return "EXEC " + SysDataSP + " @TableName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", @EmployeeEntryID=\"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", @SessionID=\"" + Utils.valNull(search) + "\", @Search=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture) + ", @PageNo=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture) + "";
    }
    public static string RowFirst(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @TableName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", @EmployeeEntryID=\"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", @SessionID=\"" + Utils.valNull(search) + "\", @First=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowLast(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @TableName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", @EmployeeEntryID=\"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", @SessionID=\"" + Utils.valNull(search) + "\", @Last=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowPrevious(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @TableName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", @EmployeeEntryID=\"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", @SessionID=\"" + Utils.valNull(search) + "\", @Previous=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    public static string RowNext(int id, string search = "")
    {
        return "EXEC " + SysDataSP + " @TableName=\"" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "\", @EmployeeEntryID=\"" + Utils.GetSessionValue(Sessions.SessionID, "0") + "\", @SessionID=\"" + Utils.valNull(search) + "\", @Next=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
    #endif
    #endregion




}
}
