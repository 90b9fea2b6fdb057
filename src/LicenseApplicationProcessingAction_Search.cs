using A;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LicenseApplicationProcessingAction_Search
    {
        // int?
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        // int?
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        // int?
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        // int?
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }

        // string
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get; set; }

        // int?
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        // int?
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }

        // string
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        // bool?
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        // int?
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        // int?
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2 { get; set; }

        // int?
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get; set; }

        // int?
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_2 { get; set; }

        // string
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get; set; }

        // int?
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2 { get; set; }

        // int?
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get; set; }

        // string
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        // bool?
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        // string
        public string SysDataSP { private get; set; } = OTWB.B(480009);

        #if REPEAT // built in LicenseApplicationProcessingAction.cs
        public string Search()
        {
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : (OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : (OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(), true))) + (!ProcessingActionFK_1.HasValue ? "" : (OTWB.B(258966) + Utils.valNull(ProcessingActionFK_1.ToString(), true))) + (!ProcessingActionFK_2.HasValue ? "" : (OTWB.B(259019) + Utils.valNull(ProcessingActionFK_2.ToString(), true))) + (!ParentFK_1.HasValue ? "" : (OTWB.B(197817) + Utils.valNull(ParentFK_1.ToString(), true))) + (!ParentFK_2.HasValue ? "" : (OTWB.B(197850) + Utils.valNull(ParentFK_2.ToString(), true))) + (!ActionBy_1.HasValue ? "" : (OTWB.B(210667) + Utils.valNull(ActionBy_1.ToString(), true))) + (!ActionBy_2.HasValue ? "" : (OTWB.B(210700) + Utils.valNull(ActionBy_2.ToString(), true))) + (ActionRequired_1 == null ? "" : (OTWB.B(259072) + Utils.valNull(ActionRequired_1, false))) + (!ExpectedDuration_1.HasValue ? "" : (OTWB.B(259117) + Utils.valNull(ExpectedDuration_1.ToString(), true))) + (!ExpectedDuration_2.HasValue ? "" : (OTWB.B(259166) + Utils.valNull(ExpectedDuration_2.ToString(), true))) + (!DurationUnit_1.HasValue ? "" : (OTWB.B(259215) + Utils.valNull(DurationUnit_1.ToString(), true))) + (!DurationUnit_2.HasValue ? "" : (OTWB.B(259256) + Utils.valNull(DurationUnit_2.ToString(), true))) + (SortOrder_1 == null ? "" : (OTWB.B(259297) + Utils.valNull(SortOrder_1, false))) + (!IsRequired_1.HasValue ? "" : (OTWB.B(25044) + Utils.valNull(IsRequired_1.ToString(), true)));
        }
        #endif
    }
}
