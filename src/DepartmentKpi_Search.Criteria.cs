using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DepartmentKpi_Search
    {
        public DepartmentKpi_Search()
        {
        }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DepartmentFK_1 { get; set; }


        [Display(Name = "KeyPerformanceIndicatorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? KeyPerformanceIndicatorFK_1 { get; set; }


        [Display(Name = "TargetQuantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TargetQuantity_1 { get; set; }


        [Display(Name = "TargetDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]

        public DateTime? TargetDate_1 { get; set; }

        [Display(Name = "AssessmentFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AssessmentFrequencyFK_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "DepartmentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DepartmentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DepartmentFK_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "KeyPerformanceIndicatorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "KeyPerformanceIndicatorFK")]
        public int? KeyPerformanceIndicatorFK_2 { get; set; }


        [Display(Name = "TargetQuantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TargetQuantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TargetQuantity_2 { get; set; }


        [Display(Name = "TargetDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TargetDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? TargetDate_2 { get; set; }


        [Display(Name = "AssessmentFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AssessmentFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AssessmentFrequencyFK_2 { get; set; }


        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get; set; }


        private string _SysDataSP = "tbDepartmentKpi";

        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }


        #if REPEAT // built in DepartmentKpi_Search.cs
        public string Search()
        {
            return "SELECT * FROM View_" + SysDataSP + "  WHERE IsDeleted=0 AND UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + " AND UserSessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))

                + (EntryID_1 == null ? "" : " AND EntryID " + (EntryID_2 == null ? "=" : ">=") + " " + Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " AND EntryID <= " + Utils.valNull(EntryID_2.ToString(), true))
                + (DepartmentFK_1 == null ? "" : " AND DepartmentFK " + (DepartmentFK_2 == null ? "=" : ">=") + " " + Utils.valNull(DepartmentFK_1.ToString(), true))
                + (DepartmentFK_2 == null ? "" : " AND DepartmentFK <= " + Utils.valNull(DepartmentFK_2.ToString(), true))
                + (KeyPerformanceIndicatorFK_1 == null ? "" : " AND KeyPerformanceIndicatorFK " + (KeyPerformanceIndicatorFK_2 == null ? "=" : ">=") + " " + Utils.valNull(KeyPerformanceIndicatorFK_1.ToString(), true))
                + (KeyPerformanceIndicatorFK_2 == null ? "" : " AND KeyPerformanceIndicatorFK <= " + Utils.valNull(KeyPerformanceIndicatorFK_2.ToString(), true))
                + (TargetQuantity_1 == null ? "" : " AND TargetQuantity " + (TargetQuantity_2 == null ? "=" : ">=") + " " + Utils.valNull(TargetQuantity_1.ToString(), true))
                + (TargetQuantity_2 == null ? "" : " AND TargetQuantity <= " + Utils.valNull(TargetQuantity_2.ToString(), true))
                + (TargetDate_1 == null ? "" : " AND TargetDate >= " + Utils.valNull(Utils.ToDateString(TargetDate_1)))
                + (TargetDate_2 == null ? "" : " AND TargetDate <= " + Utils.valNull(Utils.ToDateString(TargetDate_2)))
                + (AssessmentFrequencyFK_1 == null ? "" : " AND AssessmentFrequencyFK " + (AssessmentFrequencyFK_2 == null ? "=" : ">=") + " " + Utils.valNull(AssessmentFrequencyFK_1.ToString(), true))
                + (AssessmentFrequencyFK_2 == null ? "" : " AND AssessmentFrequencyFK <= " + Utils.valNull(AssessmentFrequencyFK_2.ToString(), true))

                + (Notes_1 == null ? "" : " AND Notes LIKE " + Utils.valNull(Notes_1));
        }
        #endif
    }
}
