using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Deployment_Search
    {
        public Deployment_Search()
        {

        }
        #region Range and Criteria properties

        private string __SysDataSP = "sp_SysData_M";
        public string SysDataSP
        {
            private get { return __SysDataSP; }
            set { __SysDataSP = value; }
        }

        private int? _EntryID_1;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private int? _EmployeeFK_1;
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1
        {
            get { return _EmployeeFK_1; }
            set { _EmployeeFK_1 = value; }
        }

        private int? _SupervisorFK_1;
        [Display(Name = "SupervisorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SupervisorFK_1
        {
            get { return _SupervisorFK_1; }
            set { _SupervisorFK_1 = value; }
        }

        private int? _DepartmentFK_1;
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1
        {
            get { return _DepartmentFK_1; }
            set { _DepartmentFK_1 = value; }
        }

        private DateTime? _DateResumed_1;
        [Display(Name = "DateResumed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateResumed_1
        {
            get { return _DateResumed_1; }
            set { _DateResumed_1 = value; }
        }

        private int? _RankFK_1;
        [Display(Name = "RankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RankFK_1
        {
            get { return _RankFK_1; }
            set { _RankFK_1 = value; }
        }

        private DateTime? _DateLeft_1;
        [Display(Name = "DateLeft")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateLeft_1
        {
            get { return _DateLeft_1; }
            set { _DateLeft_1 = value; }
        }

        private int? _SeniorityPosition_1;
        [Display(Name = "SeniorityPosition")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SeniorityPosition_1
        {
            get { return _SeniorityPosition_1; }
            set { _SeniorityPosition_1 = value; }
        }

        private string _ActivityReportEmails_1;
        [MaxLength(250)]
        [Display(Name = "ActivityReportEmails")]
        public string ActivityReportEmails_1
        {
            get { return _ActivityReportEmails_1; }
            set { _ActivityReportEmails_1 = value; }
        }

        private bool? _IsMainDeployment_1;
        [Display(Name = "IsMainDeployment")]
        public bool? IsMainDeployment_1
        {
            get { return _IsMainDeployment_1; }
            set { _IsMainDeployment_1 = value; }
        }

        private bool? _IsDailyReporting_1;
        [Display(Name = "IsDailyReporting")]
        public bool? IsDailyReporting_1
        {
            get { return _IsDailyReporting_1; }
            set { _IsDailyReporting_1 = value; }
        }

        private bool? _IsWeeklyReporting_1;
        [Display(Name = "IsWeeklyReporting")]
        public bool? IsWeeklyReporting_1
        {
            get { return _IsWeeklyReporting_1; }
            set { _IsWeeklyReporting_1 = value; }
        }

        private bool? _IsMonthlyReporting_1;
        [Display(Name = "IsMonthlyReporting")]
        public bool? IsMonthlyReporting_1
        {
            get { return _IsMonthlyReporting_1; }
            set { _IsMonthlyReporting_1 = value; }
        }

        private bool? _IsQuarterlyReporting_1;
        [Display(Name = "IsQuarterlyReporting")]
        public bool? IsQuarterlyReporting_1
        {
            get { return _IsQuarterlyReporting_1; }
            set { _IsQuarterlyReporting_1 = value; }
        }

        private bool? _IsAnnualReporting_1;
        [Display(Name = "IsAnnualReporting")]
        public bool? IsAnnualReporting_1
        {
            get { return _IsAnnualReporting_1; }
            set { _IsAnnualReporting_1 = value; }
        }

        private int? _AddressLocationFK_1;
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1
        {
            get { return _AddressLocationFK_1; }
            set { _AddressLocationFK_1 = value; }
        }

        private int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private int? _EmployeeFK_2;
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2
        {
            get { return _EmployeeFK_2; }
            set { _EmployeeFK_2 = value; }
        }

        private int? _SupervisorFK_2;
        [Display(Name = "SupervisorFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SupervisorFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SupervisorFK_2
        {
            get { return _SupervisorFK_2; }
            set { _SupervisorFK_2 = value; }
        }

        private int? _DepartmentFK_2;
        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DepartmentFK_2
        {
            get { return _DepartmentFK_2; }
            set { _DepartmentFK_2 = value; }
        }

        private DateTime? _DateResumed_2;
        [Display(Name = "DateResumed")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateResumed_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateResumed_2
        {
            get { return _DateResumed_2; }
            set { _DateResumed_2 = value; }
        }

        private int? _RankFK_2;
        [Display(Name = "RankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RankFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RankFK_2
        {
            get { return _RankFK_2; }
            set { _RankFK_2 = value; }
        }

        private DateTime? _DateLeft_2;
        [Display(Name = "DateLeft")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateLeft_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateLeft_2
        {
            get { return _DateLeft_2; }
            set { _DateLeft_2 = value; }
        }

        private int? _SeniorityPosition_2;
        [Display(Name = "SeniorityPosition")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SeniorityPosition_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SeniorityPosition_2
        {
            get { return _SeniorityPosition_2; }
            set { _SeniorityPosition_2 = value; }
        }

        private string _ActivityReportEmails_2;
        [MaxLength(250)]
        [Display(Name = "ActivityReportEmails")]
        public string ActivityReportEmails_2
        {
            get { return _ActivityReportEmails_2; }
            set { _ActivityReportEmails_2 = value; }
        }

        private bool? _IsMainDeployment_2;
        [Display(Name = "IsMainDeployment")]
        public bool? IsMainDeployment_2
        {
            get { return _IsMainDeployment_2; }
            set { _IsMainDeployment_2 = value; }
        }

        private bool? _IsDailyReporting_2;
        [Display(Name = "IsDailyReporting")]
        public bool? IsDailyReporting_2
        {
            get { return _IsDailyReporting_2; }
            set { _IsDailyReporting_2 = value; }
        }

        private bool? _IsWeeklyReporting_2;
        [Display(Name = "IsWeeklyReporting")]
        public bool? IsWeeklyReporting_2
        {
            get { return _IsWeeklyReporting_2; }
            set { _IsWeeklyReporting_2 = value; }
        }

        private bool? _IsMonthlyReporting_2;
        [Display(Name = "IsMonthlyReporting")]
        public bool? IsMonthlyReporting_2
        {
            get { return _IsMonthlyReporting_2; }
            set { _IsMonthlyReporting_2 = value; }
        }

        private bool? _IsQuarterlyReporting_2;
        [Display(Name = "IsQuarterlyReporting")]
        public bool? IsQuarterlyReporting_2
        {
            get { return _IsQuarterlyReporting_2; }
            set { _IsQuarterlyReporting_2 = value; }
        }

        private bool? _IsAnnualReporting_2;
        [Display(Name = "IsAnnualReporting")]
        public bool? IsAnnualReporting_2
        {
            get { return _IsAnnualReporting_2; }
            set { _IsAnnualReporting_2 = value; }
        }

        private int? _AddressLocationFK_2;
        [Display(Name = "AddressLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressLocationFK_2
        {
            get { return _AddressLocationFK_2; }
            set { _AddressLocationFK_2 = value; }
        }

        #endregion

        #region Search

        #if REPEAT // built in Deployment.cs
        public string Search()
        {
            string sql = "exec " + SysDataSP + " 'Deployment', 'Entries', 'PrimaryKey', '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "'";
            sql += EntryID_1.HasValue ? ", @JSONFilter = " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "";
            sql += EntryID_2.HasValue ? ", @JSONFilter2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "";
            sql += EmployeeFK_1.HasValue ? ", @JSONFilter11 = " + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true) : "";
            sql += EmployeeFK_2.HasValue ? ", @JSONFilter12 = " + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true) : "";
            sql += SupervisorFK_1.HasValue ? ", @JSONFilter13 = " + MyCode.Utils.valNull(SupervisorFK_1.ToString(), true) : "";
            sql += SupervisorFK_2.HasValue ? ", @JSONFilter14 = " + MyCode.Utils.valNull(SupervisorFK_2.ToString(), true) : "";
            sql += DepartmentFK_1.HasValue ? ", @JSONFilter15 = " + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true) : "";
            sql += DepartmentFK_2.HasValue ? ", @JSONFilter16 = " + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true) : "";
            sql += DateResumed_1.HasValue ? ", @JSONFilter17 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResumed_1)) : "";
            sql += DateResumed_2.HasValue ? ", @JSONFilter18 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateResumed_2)) : "";
            sql += RankFK_1.HasValue ? ", @JSONFilter19 = " + MyCode.Utils.valNull(RankFK_1.ToString(), true) : "";
            sql += RankFK_2.HasValue ? ", @JSONFilter20 = " + MyCode.Utils.valNull(RankFK_2.ToString(), true) : "";
            sql += DateLeft_1.HasValue ? ", @JSONFilter21 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateLeft_1)) : "";
            sql += DateLeft_2.HasValue ? ", @JSONFilter22 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateLeft_2)) : "";
            sql += SeniorityPosition_1.HasValue ? ", @JSONFilter23 = " + MyCode.Utils.valNull(SeniorityPosition_1.ToString(), true) : "";
            sql += SeniorityPosition_2.HasValue ? ", @JSONFilter24 = " + MyCode.Utils.valNull(SeniorityPosition_2.ToString(), true) : "";
            sql += ActivityReportEmails_1 != null ? ", @JSONFilter25 = " + MyCode.Utils.valNull(ActivityReportEmails_1, false) : "";
            sql += IsMainDeployment_1.HasValue ? ", @JSONFilter26 = " + MyCode.Utils.valNull(IsMainDeployment_1.ToString(), true) : "";
            sql += IsDailyReporting_1.HasValue ? ", @JSONFilter27 = " + MyCode.Utils.valNull(IsDailyReporting_1.ToString(), true) : "";
            sql += IsWeeklyReporting_1.HasValue ? ", @JSONFilter28 = " + MyCode.Utils.valNull(IsWeeklyReporting_1.ToString(), true) : "";
            sql += IsMonthlyReporting_1.HasValue ? ", @JSONFilter29 = " + MyCode.Utils.valNull(IsMonthlyReporting_1.ToString(), true) : "";
            sql += IsQuarterlyReporting_1.HasValue ? ", @JSONFilter30 = " + MyCode.Utils.valNull(IsQuarterlyReporting_1.ToString(), true) : "";
            sql += IsAnnualReporting_1.HasValue ? ", @JSONFilter31 = " + MyCode.Utils.valNull(IsAnnualReporting_1.ToString(), true) : "";
            sql += AddressLocationFK_1.HasValue ? ", @JSONFilter33 = " + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true) : "";
            sql += AddressLocationFK_2.HasValue ? ", @JSONFilter34 = " + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true) : "";
            return sql;
        }
        #endif

        #endregion
    }
}
