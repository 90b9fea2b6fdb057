using System;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    public  partial class PayrollService_Search
    {

        #region 'Find

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployerFK")]
        public int? EmployerFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeductionBeneficiaryFK")]
        public int? DeductionBeneficiaryFK_1 { get; set; }
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PayrollDate")]
        public DateTime? PayrollDate_1 { get; set; }
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TotalAmount")]
        public decimal? TotalAmount_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "PayRef")]
        public string PayRef_1 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        [Display(Name = "DeductionBeneficiaryAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }

        #endregion
        #region 'To


        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "EmployerFK")]
        [GenericCompare(CompareToPropertyName = "EmployerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployerFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_2 { get; set; }
        [Display(Name = "DeductionBeneficiaryFK")]
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryFK_2 { get; set; }
        [DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PayrollDate")]
        [GenericCompare(CompareToPropertyName = "PayrollDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PayrollDate_2 { get; set; }
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TotalAmount")]
        [GenericCompare(CompareToPropertyName = "TotalAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TotalAmount_2 { get; set; }
        [MaxLength(50)]
        [Display(Name = "PayRef")]
        public string PayRef_2 { get; set; }
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeductionBeneficiaryAccountFK")]
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }
        #endregion


        #if REPEAT // built in PayrollService.cs
        private string _SysDataSP = "Payroll.pSearch";
        #endif

        #if REPEAT // built in PayrollService.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in PayrollService.cs
        public string Search()
        {
            return "Execute " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (!EntryID_1.HasValue ? "" : ", 1, " + Utils.valNull(EntryID_1.ToString())) +
                (!EntryID_2.HasValue ? "" : ", 2, " + Utils.valNull(EntryID_2.ToString())) +
                (!EmployerFK_1.HasValue ? "" : ", 3, " + Utils.valNull(EmployerFK_1.ToString())) +
                (!EmployerFK_2.HasValue ? "" : ", 4, " + Utils.valNull(EmployerFK_2.ToString())) +
                (!EmployeeFK_1.HasValue ? "" : ", 5, " + Utils.valNull(EmployeeFK_1.ToString())) +
                (!EmployeeFK_2.HasValue ? "" : ", 6, " + Utils.valNull(EmployeeFK_2.ToString())) +
                (!DeductionBeneficiaryFK_1.HasValue ? "" : ", 7, " + Utils.valNull(DeductionBeneficiaryFK_1.ToString())) +
                (!DeductionBeneficiaryFK_2.HasValue ? "" : ", 8, " + Utils.valNull(DeductionBeneficiaryFK_2.ToString())) +
                (!PayrollDate_1.HasValue ? "" : ", 9, " + Utils.valNull(Utils.ToDateString(PayrollDate_1))) +
                (!PayrollDate_2.HasValue ? "" : ", 10, " + Utils.valNull(Utils.ToDateString(PayrollDate_2))) +
                (!TotalAmount_1.HasValue ? "" : ", 11, " + Utils.valNull(TotalAmount_1.ToString())) +
                (!TotalAmount_2.HasValue ? "" : ", 12, " + Utils.valNull(TotalAmount_2.ToString())) +
                (PayRef_1 == null ? "" : ", 13, " + Utils.valNull(PayRef_1, false)) +
                (Notes_1 == null ? "" : ", 14, " + Utils.valNull(Notes_1, false)) +
                (!DeductionBeneficiaryAccountFK_1.HasValue ? "" : ", 15, " + Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString())) +
                (!DeductionBeneficiaryAccountFK_2.HasValue ? "" : ", 16, " + Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString()));
            }
        #endif
    }
}
