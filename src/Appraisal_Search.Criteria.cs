using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Appraisal_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AppraiseeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppraiseeFK_1 { get; set; }

        [Display(Name = "AppraiserFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppraiserFK_1 { get; set; }

        [Display(Name = "DateAppraised")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAppraised_1 { get; set; }

        [Display(Name = "AppraisalPeriodFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AppraisalPeriodFK_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(1000)]
        public string Notes_1 { get; set; }

        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }

        [Display(Name = "ProjectStaffingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProjectStaffingFK_1 { get; set; }

        [Display(Name = "StaffIssueAssignmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffIssueAssignmentFK_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AppraiseeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AppraiseeFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AppraiseeFK_2 { get; set; }

        [Display(Name = "AppraiserFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AppraiserFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AppraiserFK_2 { get; set; }

        [Display(Name = "DateAppraised")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateAppraised_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateAppraised_2 { get; set; }

        [Display(Name = "AppraisalPeriodFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AppraisalPeriodFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AppraisalPeriodFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(1000)]
        public string Notes_2 { get; set; }

        [Display(Name = "DepartmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DepartmentFK_2 { get; set; }

        [Display(Name = "ProjectStaffingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProjectStaffingFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProjectStaffingFK_2 { get; set; }

        [Display(Name = "StaffIssueAssignmentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffIssueAssignmentFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? StaffIssueAssignmentFK_2 { get; set; }

        private string _SysDataSP = "dbo.usp_Dashboard ";
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        #if REPEAT // built in Appraisal_Search.cs
        public string Search()
        {
            return SysDataSP + " 'Menu','Search', " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
            (EntryID_1.HasValue ? ", @EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ", @EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
            (AppraiseeFK_1.HasValue ? ", @AppraiseeFK_1= " + MyCode.Utils.valNull(AppraiseeFK_1.ToString(), true) : "") +
            (AppraiseeFK_2.HasValue ? ", @AppraiseeFK_2= " + MyCode.Utils.valNull(AppraiseeFK_2.ToString(), true) : "") +
            (AppraiserFK_1.HasValue ? ", @AppraiserFK_1= " + MyCode.Utils.valNull(AppraiserFK_1.ToString(), true) : "") +
            (AppraiserFK_2.HasValue ? ", @AppraiserFK_2= " + MyCode.Utils.valNull(AppraiserFK_2.ToString(), true) : "") +
            (DateAppraised_1.HasValue ? ", @DateAppraised_1= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_1)) : "") +
            (DateAppraised_2.HasValue ? ", @DateAppraised_2= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_2)) : "") +
            (AppraisalPeriodFK_1.HasValue ? ", @AppraisalPeriodFK_1= " + MyCode.Utils.valNull(AppraisalPeriodFK_1.ToString(), true) : "") +
            (AppraisalPeriodFK_2.HasValue ? ", @AppraisalPeriodFK_2= " + MyCode.Utils.valNull(AppraisalPeriodFK_2.ToString(), true) : "") +
            (Notes_1 is object ? ", @Notes_1= " + MyCode.Utils.valNull(Notes_1, false) : "") +
            (DepartmentFK_1.HasValue ? ", @DepartmentFK_1= " + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true) : "") +
            (DepartmentFK_2.HasValue ? ", @DepartmentFK_2= " + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true) : "") +
            (ProjectStaffingFK_1.HasValue ? ", @ProjectStaffingFK_1= " + MyCode.Utils.valNull(ProjectStaffingFK_1.ToString(), true) : "") +
            (ProjectStaffingFK_2.HasValue ? ", @ProjectStaffingFK_2= " + MyCode.Utils.valNull(ProjectStaffingFK_2.ToString(), true) : "") +
            (StaffIssueAssignmentFK_1.HasValue ? ", @StaffIssueAssignmentFK_1= " + MyCode.Utils.valNull(StaffIssueAssignmentFK_1.ToString(), true) : "") +
            (StaffIssueAssignmentFK_2.HasValue ? ", @StaffIssueAssignmentFK_2= " + MyCode.Utils.valNull(StaffIssueAssignmentFK_2.ToString(), true) : "");
        }
        #endif

        #if REPEAT // built in Appraisal_Search.cs
        public string Searchhod()
        {
            return "AppraisalSearch " + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @EntryID_1= " + MyCode.Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2= " + MyCode.Utils.valNull(EntryID_2.ToString(), true) + ", @AppraiseeFK_1= " + MyCode.Utils.valNull(AppraiseeFK_1.ToString(), true) + ", @AppraiseeFK_2= " + MyCode.Utils.valNull(AppraiseeFK_2.ToString(), true) + ", @AppraiserFK_1= " + MyCode.Utils.valNull(AppraiserFK_1.ToString(), true) + ", @AppraiserFK_2= " + MyCode.Utils.valNull(AppraiserFK_2.ToString(), true) + ", @DateAppraised_1= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_1)) + ", @DateAppraised_2= " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateAppraised_2)) + ", @Notes_1= " + MyCode.Utils.valNull(Notes_1, false);
        }
        #endif
    }
}
