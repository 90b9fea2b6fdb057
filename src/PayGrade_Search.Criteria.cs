using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class PayGrade_Search 
	{			
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
		
        [MaxLength(150), Display(Name = "GradeName")]
        public string GradeName_1 { get; set; }
		
        [Display(Name = "PayGroupFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGroupFK_1 { get; set; }
		
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }
		
        [Display(Name = "UserdataFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserdataFK_1 { get; set; }
		
        [Display(Name = "NextHigherStepWithinGrade")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextHigherStepWithinGrade_1 { get; set; }
		
        [Display(Name = "NextHigherGrade")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NextHigherGrade_1 { get; set; }
		
        [Display(Name = "PaySalaryScaleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaySalaryScaleFK_1 { get; set; }
		
        [Display(Name = "GradeLevel")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? GradeLevel_1 { get; set; }
		
        [Display(Name = "GradeStep")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public byte? GradeStep_1 { get; set; }
		
        [Display(Name = "RankFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RankFK_1 { get; set; }
		
        [Display(Name = "IsTaxFree")]
        public bool? IsTaxFree_1 { get; set; }
		
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), Display(Name = "EntryID"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
		
        [Display(Name = "GradeName"), MaxLength(150)]
        public string GradeName_2 { get; set; }
		
        [Display(Name = "PayGroupFK"), GenericCompare(CompareToPropertyName = "PayGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayGroupFK_2 { get; set; }
		
        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2 { get; set; }
		
        [Display(Name = "UserdataFK"), GenericCompare(CompareToPropertyName = "UserdataFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserdataFK_2 { get; set; }
		
        [Display(Name = "NextHigherStepWithinGrade"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "NextHigherStepWithinGrade_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NextHigherStepWithinGrade_2 { get; set; }
		
        [Display(Name = "NextHigherGrade")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "NextHigherGrade_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? NextHigherGrade_2 { get; set; }
		
        [Display(Name = "PaySalaryScaleFK"), GenericCompare(CompareToPropertyName = "PaySalaryScaleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaySalaryScaleFK_2 { get; set; }
		
        [Display(Name = "GradeLevel"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "GradeLevel_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? GradeLevel_2 { get; set; }
		
        [Display(Name = "GradeStep")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "GradeStep_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public byte? GradeStep_2 { get; set; }
		
        [Display(Name = "RankFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "RankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RankFK_2 { get; set; }
		
        [Display(Name = "IsTaxFree")]
        public bool? IsTaxFree_2 { get; set; }
		
		
		// SysDataSP
        private string _SysDataSP = "PayGrade_QS";
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
		}
        
        // Search
        #if REPEAT // built in PayGrade_Search.cs
        public string Search()
        {
            return "EXEC " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "") + ",'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" + (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : ",@EntryID_1=NULL") + (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : ",@EntryID_2=NULL") + (GradeName_1 != null ? ",@GradeName_1=" + Utils.valNull(GradeName_1.ToString(), false) : ",@GradeName_1=NULL") + (PayGroupFK_1.HasValue ? ",@PayGroupFK_1=" + Utils.valNull(PayGroupFK_1.ToString(), true) : ",@PayGroupFK_1=NULL") + (PayGroupFK_2.HasValue ? ",@PayGroupFK_2=" + Utils.valNull(PayGroupFK_2.ToString(), true) : ",@PayGroupFK_2=NULL") + (DepartmentFK_1.HasValue ? ",@DepartmentFK_1=" + Utils.valNull(DepartmentFK_1.ToString(), true) : ",@DepartmentFK_1=NULL") + (DepartmentFK_2.HasValue ? ",@DepartmentFK_2=" + Utils.valNull(DepartmentFK_2.ToString(), true) : ",@DepartmentFK_2=NULL") + (UserdataFK_1.HasValue ? ",@UserdataFK_1=" + Utils.valNull(UserdataFK_1.ToString(), true) : ",@UserdataFK_1=NULL") + (UserdataFK_2.HasValue ? ",@UserdataFK_2=" + Utils.valNull(UserdataFK_2.ToString(), true) : ",@UserdataFK_2=NULL") + (NextHigherStepWithinGrade_1.HasValue ? ",@NextHigherStepWithinGrade_1=" + Utils.valNull(NextHigherStepWithinGrade_1.ToString(), true) : ",@NextHigherStepWithinGrade_1=NULL") + (NextHigherStepWithinGrade_2.HasValue ? ",@NextHigherStepWithinGrade_2=" + Utils.valNull(NextHigherStepWithinGrade_2.ToString(), true) : ",@NextHigherStepWithinGrade_2=NULL") + (NextHigherGrade_1.HasValue ? ",@NextHigherGrade_1=" + Utils.valNull(NextHigherGrade_1.ToString(), true) : ",@NextHigherGrade_1=NULL") + (NextHigherGrade_2.HasValue ? ",@NextHigherGrade_2=" + Utils.valNull(NextHigherGrade_2.ToString(), true) : ",@NextHigherGrade_2=NULL") + (PaySalaryScaleFK_1.HasValue ? ",@PaySalaryScaleFK_1=" + Utils.valNull(PaySalaryScaleFK_1.ToString(), true) : ",@PaySalaryScaleFK_1=NULL") + (PaySalaryScaleFK_2.HasValue ? ",@PaySalaryScaleFK_2=" + Utils.valNull(PaySalaryScaleFK_2.ToString(), true) : ",@PaySalaryScaleFK_2=NULL") + (GradeLevel_1.HasValue ? ",@GradeLevel_1=" + Utils.valNull(GradeLevel_1.ToString(), true) : ",@GradeLevel_1=NULL") + (GradeLevel_2.HasValue ? ",@GradeLevel_2=" + Utils.valNull(GradeLevel_2.ToString(), true) : ",@GradeLevel_2=NULL") + (GradeStep_1.HasValue ? ",@GradeStep_1=" + Utils.valNull(GradeStep_1.ToString(), true) : ",@GradeStep_1=NULL") + (GradeStep_2.HasValue ? ",@GradeStep_2=" + Utils.valNull(GradeStep_2.ToString(), true) : ",@GradeStep_2=NULL") + (RankFK_1.HasValue ? ",@RankFK_1=" + Utils.valNull(RankFK_1.ToString(), true) : ",@RankFK_1=NULL") + (RankFK_2.HasValue ? ",@RankFK_2=" + Utils.valNull(RankFK_2.ToString(), true) : ",@RankFK_2=NULL") + (IsTaxFree_1.HasValue ? ",@IsTaxFree_1=" + Utils.valNull(IsTaxFree_1.ToString(), true) : ",@IsTaxFree_1=NULL");;
        }
        #endif
	}
	
}
