using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Job_Search
    {


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { set; get; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { set; get; }
        [Display(Name = "JobName")]
        [MaxLength(250)]
        public string JobName_1 { set; get; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { set; get; }
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { set; get; }
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1 { set; get; }

        [Display(Name = "PostedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PostedAmount_1 { set; get; }
        [Display(Name = "ContractAwardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ContractAwardFK_1 { set; get; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { set; get; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { set; get; }
        [Display(Name = "JobName")]
        [MaxLength(250)]
        public string JobName_2 { set; get; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { set; get; }
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2 { set; get; }
        [Display(Name = "CustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2 { set; get; }
        [Display(Name = "PostedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]

        [GenericCompare(CompareToPropertyName = "PostedAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PostedAmount_2 { set; get; }
        [Display(Name = "ContractAwardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ContractAwardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ContractAwardFK_2 { set; get; }


        string sysDataSP = BitsGlobalConstants.SP_Job_Search;
        public string SysDataSP
        {
            set { this.sysDataSP = value; }
            private get { return this.sysDataSP; }
        }

        #if REPEAT // built in JobApplicant.cs
        public string Search()
        {
            string query = "execute " + SysDataSP
            + " "
            + Utils.GetSessionValue(Sessions.UserEntryID)
            + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
            + (EntryID_1 == null ? "" : (" , @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)))
            + (EntryID_2 == null ? "" : (" , @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)))
            + (ParentFK_1 == null ? "" : (" , @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true)))
            + (ParentFK_2 == null ? "" : (" , @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true)))
            + (JobName_1 == null ? "" : (" , @JobName_1=" + Utils.valNull(JobName_1, false)))
            + (EmployeeFK_1 == null ? "" : (" , @EmployeeFK_1=" + Utils.valNull(EmployeeFK_1.ToString(), true)))
            + (EmployeeFK_2 == null ? "" : (" , @EmployeeFK_2=" + Utils.valNull(EmployeeFK_2.ToString(), true)))
            + (DepartmentFK_1 == null ? "" : (" , @DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true)))
            + (DepartmentFK_2 == null ? "" : (" , @DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true)))
            + (CustomerFK_1 == null ? "" : (" , @CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true)))
            + (CustomerFK_2 == null ? "" : (" , @CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true)))
            + (PostedAmount_1 == null ? "" : (" , @PostedAmount_1=" + Utils.valNull(PostedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (PostedAmount_2 == null ? "" : (" , @PostedAmount_2=" + Utils.valNull(PostedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
            + (ContractAwardFK_1 == null ? "" : (" , @ContractAwardFK_1=" + Utils.valNull(ContractAwardFK_1.ToString(), true)))
            + (ContractAwardFK_2 == null ? "" : (" , @ContractAwardFK_2=" + Utils.valNull(ContractAwardFK_2.ToString(), true)))
            ;
            return query;
        }
        #endif

    }
}
