/*
 * Holds the search filters for employee KPI entries and turns them into one string. Each numeric
 * or date field comes in a pair: the _1 member is the lower bound and the _2 member is the upper
 * bound. MVC validation attributes check each pair, and Search then appends a piece only for the
 * filters that were filled in. The prefix of that string comes from SysDataSP and two session
 * values.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted request cannot replace the value that Search puts
    /// at the start of its output.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class EmployeeKpi_Search
    {
        /// <summary>
        /// The default comes from A.OTWB.B(832755). It is changed only when code assigns SysDataSP
        /// directly, because binding is excluded.
        /// </summary>
        private string sysDataSP = global::A.OTWB.B(832755);
        public EmployeeKpi_Search()
        {
        }
        /// <summary>
        /// The regular expression accepts only unsigned digit strings, so a leading minus sign
        /// fails validation. An empty field leaves the property null, and null removes that filter
        /// from Search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { get; set; }
        [Display(Name = "KeyPerformanceIndicatorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? KeyPerformanceIndicatorFK_1 { get; set; }
        [Display(Name = "TargetQuantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TargetQuantity_1 { get; set; }
        /// <summary>
        /// Target dates are shown and edited as day, abbreviated month and four-digit year, for
        /// example 05-Mar-2024.
        /// </summary>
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
        [Display(Name = "DeploymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeploymentFK_1 { get; set; }
        /// <summary>
        /// GenericCompare checks that the upper bound is greater than or equal to EntryID_1. For
        /// example, 10 and 3 give the error message, while 3 and 10 pass. Every other _2 range
        /// field below follows the same rule against its own _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2 { get; set; }
        [Display(Name = "KeyPerformanceIndicatorFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "KeyPerformanceIndicatorFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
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
        [Display(Name = "DeploymentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeploymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DeploymentFK_2 { get; set; }
        /// <summary>
        /// The getter is private, so outside code can assign this value but cannot read it back.
        /// Search is the only reader shown here.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }
        /// <summary>
        /// Returns the assembled string and changes no state. It reads the current user's entry ID
        /// and session ID from Utils.GetSessionValue on every call, so the result depends on the
        /// session at call time.
        /// </summary>
        public string Search()
        {
            // The pieces always come in the same order: the A.OTWB.B(5722) value, SysDataSP, the
            // user entry ID and the session ID, then each set filter in declaration order. A
            // filter is appended only when it has a value. For example, if only EntryID_1 = 5 is
            // set, the string ends with A.OTWB.B(16669) followed by Utils.valNull("5", true).
            // Numbers go through valNull with true, Notes_1 with false, and dates through
            // ToDateString and then valNull.
            return global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + ((!EntryID_1.HasValue) ? "" : (global::A.OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + ((!EntryID_2.HasValue) ? "" : (global::A.OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + ((!EmployeeFK_1.HasValue) ? "" : (global::A.OTWB.B(203252) + Utils.valNull(EmployeeFK_1.ToString(), true))) + ((!EmployeeFK_2.HasValue) ? "" : (global::A.OTWB.B(203289) + Utils.valNull(EmployeeFK_2.ToString(), true))) + ((!KeyPerformanceIndicatorFK_1.HasValue) ? "" : (global::A.OTWB.B(377795) + Utils.valNull(KeyPerformanceIndicatorFK_1.ToString(), true))) + ((!KeyPerformanceIndicatorFK_2.HasValue) ? "" : (global::A.OTWB.B(377862) + Utils.valNull(KeyPerformanceIndicatorFK_2.ToString(), true))) + ((!TargetQuantity_1.HasValue) ? "" : (global::A.OTWB.B(377929) + Utils.valNull(TargetQuantity_1.ToString(), true))) + ((!TargetQuantity_2.HasValue) ? "" : (global::A.OTWB.B(377974) + Utils.valNull(TargetQuantity_2.ToString(), true))) + ((!TargetDate_1.HasValue) ? "" : (global::A.OTWB.B(378019) + Utils.valNull(Utils.ToDateString(TargetDate_1)))) + ((!TargetDate_2.HasValue) ? "" : (global::A.OTWB.B(378056) + Utils.valNull(Utils.ToDateString(TargetDate_2)))) + ((!AssessmentFrequencyFK_1.HasValue) ? "" : (global::A.OTWB.B(378093) + Utils.valNull(AssessmentFrequencyFK_1.ToString(), true))) + ((!AssessmentFrequencyFK_2.HasValue) ? "" : (global::A.OTWB.B(378152) + Utils.valNull(AssessmentFrequencyFK_2.ToString(), true))) + ((Notes_1 == null) ? "" : (global::A.OTWB.B(17503) + Utils.valNull(Notes_1, false))) + ((!DeploymentFK_1.HasValue) ? "" : (global::A.OTWB.B(593865) + Utils.valNull(DeploymentFK_1.ToString(), true))) + ((!DeploymentFK_2.HasValue) ? "" : (global::A.OTWB.B(593906) + Utils.valNull(DeploymentFK_2.ToString(), true)));
        }
    }
}
