using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
using System.Configuration;

namespace ErpWeb.Services.Models
{
    public partial class PayRollProcessProcessingAction_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get; set; }

        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_2 { get; set; }

        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get; set; }

        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        #if REPEAT // built in PayRollProcessProcessingAction.cs
        private string _SysDataSP = ConfigurationManager.AppSettings["SearchSP"];
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        public string Search()
        {
            return " exec " + SysDataSP + " @UserEntryID= " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
                 + " , @SessionID= " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
                 + (EntryID_1 == null ? "" : " and PayRollProcessProcessingAction.EntryID>= " + Utils.valNull(EntryID_1.ToString(), true))
                 + (EntryID_2 == null ? "" : " and PayRollProcessProcessingAction.EntryID<= " + Utils.valNull(EntryID_2.ToString(), true))
                 + (ProcessingActionFK_1 == null ? "" : " and PayRollProcessProcessingAction.ProcessingActionFK>= " + Utils.valNull(ProcessingActionFK_1.ToString(), true))
                 + (ProcessingActionFK_2 == null ? "" : " and PayRollProcessProcessingAction.ProcessingActionFK<= " + Utils.valNull(ProcessingActionFK_2.ToString(), true))
                 + (ParentFK_1 == null ? "" : " and PayRollProcessProcessingAction.ParentFK>= " + Utils.valNull(ParentFK_1.ToString(), true))
                 + (ParentFK_2 == null ? "" : " and PayRollProcessProcessingAction.ParentFK<= " + Utils.valNull(ParentFK_2.ToString(), true))
                 + (ActionBy_1 == null ? "" : " and PayRollProcessProcessingAction.ActionBy>= " + Utils.valNull(ActionBy_1.ToString(), true))
                 + (ActionBy_2 == null ? "" : " and PayRollProcessProcessingAction.ActionBy<= " + Utils.valNull(ActionBy_2.ToString(), true))
                 + (ActionRequired_1 == null ? "" : " and PayRollProcessProcessingAction.ActionRequired >= N" + Utils.valNull(ActionRequired_1, false))
                 + (ExpectedDuration_1 == null ? "" : " and PayRollProcessProcessingAction.ExpectedDuration>= " + Utils.valNull(ExpectedDuration_1.ToString(), true))
                 + (ExpectedDuration_2 == null ? "" : " and PayRollProcessProcessingAction.ExpectedDuration<= " + Utils.valNull(ExpectedDuration_2.ToString(), true))
                 + (DurationUnit_1 == null ? "" : " and PayRollProcessProcessingAction.DurationUnit>= " + Utils.valNull(DurationUnit_1.ToString(), true))
                 + (DurationUnit_2 == null ? "" : " and PayRollProcessProcessingAction.DurationUnit<= " + Utils.valNull(DurationUnit_2.ToString(), true))
                 + (SortOrder_1 == null ? "" : " and PayRollProcessProcessingAction.SortOrder >= N" + Utils.valNull(SortOrder_1, false))
                 + (IsRequired_1 == null ? "" : " and PayRollProcessProcessingAction.IsRequired = " + Utils.valNull(IsRequired_1.ToString(), true))
                 ;
        }
        #endif
    }
}
