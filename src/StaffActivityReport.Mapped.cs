using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [Table("tbStaffActivityReport", Schema = "dbo")]
    public partial class StaffActivityReport
    {
        public StaffActivityReport() { }

        [Key]
        [Display(Name = "Id")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int EntryID { get; set; }

        [Required]
        [ForeignKey("EmployeeEmployeeFk")]
        [Display(Name = "Employee")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int EmployeeFk { get; set; }

        [Required]
        [Display(Name = "Frequency")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int FrequencyFK { get; set; }

        [Display(Name = "Address Location")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? AddressLocationFK { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "Start Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime StartDate { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [Display(Name = "End Date")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.DateTime EndDate { get; set; }

        [DataType(DataType.MultilineText)]
        [AllowHtmlAttribute]
        [Required]
        [Display(Name = "Activity")]
        [MaxLength(2000)]
        public string Activity { get; set; }

        [Display(Name = "Created By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> CreatedBy { get; set; }

        [Display(Name = "Created On")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> CreatedOn { get; set; }

        [Display(Name = "Updated By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> UpdatedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> UpdatedOn { get; set; }

        [Required]
        [Display(Name = "Deleted?")]
        public bool IsDeleted { get; set; }

        [Display(Name = "Sys Row Version"), HiddenInput]
        public long SysRowVersion { get; set; }

        [MaxLength(150)]
        [Display(Name = "Sys Ref")]
        public string SysRef { get; set; }

        [Display(Name = "Reviewed By")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> ReviewedBy { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "Reviewed On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> ReviewedOn { get; set; }

        [Display(Name = "Deployment")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> DeploymentFK { get; set; }

        #if REPEAT // built in StaffActivityReport.cs
        public string _ModelName { get { return "StaffActivityReport"; } }
        #endif

        #if REPEAT // built in StaffActivityReport.cs
        public string _TableName { get { return "tbStaffActivityReport"; } }
        #endif

        #if REPEAT // built in StaffActivityReport.cs
        public string _SelectSQL { get { return "SELECT * from dbo.tbStaffActivityReport"; } }
        #endif
        public override string ToString()
        {
            return ToStringUrlParameters().Replace("{", "[").Replace("}", "]").Replace("&", "");
        }
        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents)
                .Replace("{", "[").Replace("}", "]")
                .Replace(@"\", @"\\")
                .Replace("\"", "\\\"")
                .Replace("\r", string.Empty);
        }
        #if REPEAT // built in StaffActivityReport.cs
        public string ToStringUrlParameters(bool withParents = false)
        {
            return "{"
            + (EntryID < 1 ? "" : "EntryID=" + EntryID.ToString() + "&")
            + (EmployeeFk < 1 ? "" : withParents ? "EmployeeEmployeeFk=" + EmployeeEmployeeFk.ToStringUrlParameters(withParents) + "&" : "EmployeeFk=" + EmployeeFk.ToString() + "&")
            + (FrequencyFK < 1 ? "" : withParents ? "FrequencyFrequencyFK=" + FrequencyFrequencyFK.ToStringUrlParameters(withParents) + "&" : "FrequencyFK=" + FrequencyFK.ToString() + "&")
            + (!AddressLocationFK.HasValue ? "" : withParents ? "AddressLocationAddressLocationFK=" + AddressLocationAddressLocationFK.ToStringUrlParameters(withParents) + "&" : "AddressLocationFK=" + AddressLocationFK.ToString() + "&")
            + "StartDate=" + StartDate.ToString() + "&"
            + "EndDate=" + EndDate.ToString() + "&"
            + (string.IsNullOrEmpty(Activity) ? "" : "Activity=" + Activity + "&")
            + (!CreatedBy.HasValue ? "" : "CreatedBy=" + CreatedBy.ToString() + "&")
            + (!CreatedOn.HasValue ? "" : "CreatedOn=" + CreatedOn.ToString() + "&")
            + (!UpdatedBy.HasValue ? "" : "UpdatedBy=" + UpdatedBy.ToString() + "&")
            + (!UpdatedOn.HasValue ? "" : "UpdatedOn=" + UpdatedOn.ToString() + "&")
            + "IsDeleted=" + IsDeleted.ToString() + "&"
            + "SysRowVersion=" + SysRowVersion.ToString() + "&"
            + (string.IsNullOrEmpty(SysRef) ? "" : "SysRef=" + SysRef + "&")
            + (!ReviewedBy.HasValue ? "" : withParents ? "EmployeeReviewedBy=" + EmployeeReviewedBy.ToStringUrlParameters(withParents) + "&" : "ReviewedBy=" + ReviewedBy.ToString() + "&")
            + (!ReviewedOn.HasValue ? "" : "ReviewedOn=" + ReviewedOn.ToString() + "&")
            + (!DeploymentFK.HasValue ? "" : withParents ? "DeploymentDeploymentFK=" + DeploymentDeploymentFK.ToStringUrlParameters(withParents) + "&" : "DeploymentFK=" + DeploymentFK.ToString() + "&")
            + "}";
        }
        #endif
        public string ToStringUrl()
        {
            return ToStringUrlParameters(false).Replace("{", "").Replace("}", "").Replace("&", "");
        }

        public virtual async Task<ICollection<StaffActivityReportAttachment>> StaffActivityReportAttachmentStaffActivityReportFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith("and")))
                sqlFilter = @" AND " + sqlFilter;

            List<StaffActivityReportAttachment> StaffActivityReportAttachmentStaffActivityReportFKs_ =
                await DTO.StaffActivityReportAttachment(@"SELECT * from dbo.tbStaffActivityReportAttachment where StaffActivityReportFK=" + EntryID.ToString() + sqlFilter + " order by EntryID");


            return StaffActivityReportAttachmentStaffActivityReportFKs_;
        }

        public virtual async Task<ICollection<StaffReportByCustomer>> StaffReportByCustomerStaffActivityReportFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith("and")))
                sqlFilter = @" AND " + sqlFilter;

            List<StaffReportByCustomer> StaffReportByCustomerStaffActivityReportFKs_ =
                await DTO.StaffReportByCustomer(@"SELECT * from dbo.tbStaffReportByCustomer where StaffActivityReportFK=" + EntryID.ToString() + sqlFilter + " order by EntryID");


            return StaffReportByCustomerStaffActivityReportFKs_;
        }

        public virtual async Task<ICollection<StaffReportIssues>> StaffReportIssuesStaffActivityReportFKs(string sqlFilter = "")
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(sqlFilter)) throw new Exception("Invalid filter");
            if (sqlFilter.Trim() != "" && (!sqlFilter.Trim().ToLower().StartsWith("and")))
                sqlFilter = @" AND " + sqlFilter;

            List<StaffReportIssues> StaffReportIssuesStaffActivityReportFKs_ =
                await DTO.StaffReportIssues(@"SELECT * from dbo.tbStaffReportIssues where StaffActivityReportFK=" + EntryID.ToString() + sqlFilter + " order by EntryID");


            return StaffReportIssuesStaffActivityReportFKs_;
        }

        [ForeignKey("EmployeeFk")]
        [InverseProperty("StaffActivityReportEmployeeFks")]
        public virtual Employee EmployeeEmployeeFk
        {
            get
            {
                return EmployeeFk < 1 ? null : _EmployeeEmployeeFk ??
                    (_EmployeeEmployeeFk = DTO.Employee_X(@"select * from tbEmployee where EntryID = " + EmployeeFk.ToString()).FirstOrDefault());
            }
        }
        private Employee _EmployeeEmployeeFk;
        [ForeignKey("FrequencyFK")]
        [InverseProperty("StaffActivityReportFrequencyFKs")]
        public virtual Frequency FrequencyFrequencyFK
        {
            get
            {
                return FrequencyFK < 1 ? null : _FrequencyFrequencyFK ??
                    (_FrequencyFrequencyFK = DTO.Frequency_X(@"select * from tbFrequency where EntryID = " + FrequencyFK.ToString()).FirstOrDefault());
            }
        }
        private Frequency _FrequencyFrequencyFK;
        [ForeignKey("AddressLocationFK")]
        [InverseProperty("StaffActivityReportAddressLocationFKs")]
        public virtual AddressLocation AddressLocationAddressLocationFK
        {
            get
            {
                return !AddressLocationFK.HasValue ? null : _AddressLocationAddressLocationFK ??
                    (_AddressLocationAddressLocationFK = DTO.AddressLocation_X(@"select * from tbAddressLocation where EntryID = " + AddressLocationFK.ToString()).FirstOrDefault());
            }
        }
        private AddressLocation _AddressLocationAddressLocationFK;
        [ForeignKey("ReviewedBy")]
        [InverseProperty("StaffActivityReportReviewedBys")]
        public virtual Employee EmployeeReviewedBy
        {
            get
            {
                return !ReviewedBy.HasValue ? null : _EmployeeReviewedBy ??
                    (_EmployeeReviewedBy = DTO.Employee_X(@"select * from tbEmployee where EntryID = " + ReviewedBy.ToString()).FirstOrDefault());
            }
        }
        private Employee _EmployeeReviewedBy;
        [ForeignKey("DeploymentFK")]
        [InverseProperty("StaffActivityReportDeploymentFKs")]
        public virtual Deployment DeploymentDeploymentFK
        {
            get
            {
                return !DeploymentFK.HasValue ? null : _DeploymentDeploymentFK ??
                    (_DeploymentDeploymentFK = DTO.Deployment_X(@"select * from tbDeployment where EntryID = " + DeploymentFK.ToString()).FirstOrDefault());
            }
        }
        private Deployment _DeploymentDeploymentFK;
        static string _SysDataSP = "s_StaffActivityReport_DataTable";
        public static string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP
                + " @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PageNo=" + pageNo.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + ", @PageSize=" + pageSize.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @FirstRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @LastRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @PreviousRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP
                + " @UserFk=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + ", @SessionFk=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                + ", @Search=" + Utils.valNull(search)
                + ", @NextRowID=" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        // Columns BusinessLogic.TreatmentProgram-StaffActivityReport.cs reads on StaffActivityReport.
        public decimal GSTAmount { get; set; }
        public decimal GSTRate { get; set; }
        public decimal InvoicedAmount { get; set; }
        public decimal PayRate { get; set; }
        public DateTime ReportDate { get; set; }
        public string StaffActivityReportFK { get; set; }
        public decimal SubTotal { get; set; }
        public string WorkStatus { get; set; }
        public DateTime WorkedHours { get; set; }
    }

}
