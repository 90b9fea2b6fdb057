using ErpWeb.Services.MyCode;
using static ErpWeb.Services.Models.Common;
using System.Web;
using System.ComponentModel.DataAnnotations;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PlotOwnerShipProcessingAction_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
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
        private string _SysDataSP = "st_ERP_PlotOwnerShipProcessingAction_Search ";
        public string SysDataSP
        {
            private get
            {
                return this._SysDataSP;
            }
            set
            {
                this._SysDataSP = value;
            }
        }
        #if REPEAT // built in PlotOwnerShipProcessingAction.cs
        public string Search()
        {
            return SysDataSP + " @UserID = " + Utils.GetSessionValue(Sessions.UserEntryID, "") + " ,@SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "")) + "" + (EntryID_1.HasValue ? " ,@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? " ,@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") + (ProcessingActionFK_1.HasValue ? " ,@ProcessingActionFK_1 = " + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "") + (ProcessingActionFK_2.HasValue ? " ,@ProcessingActionFK_2 = " + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "") + (ParentFK_1.HasValue ? " ,@ParentFK_1 = " + Utils.valNull(ParentFK_1.ToString(), true) : "") + (ParentFK_2.HasValue ? " ,@ParentFK_2 = " + Utils.valNull(ParentFK_2.ToString(), true) : "") + (ActionBy_1.HasValue ? " ,@ActionBy_1 = " + Utils.valNull(ActionBy_1.ToString(), true) : "") + (ActionBy_2.HasValue ? " ,@ActionBy_2 = " + Utils.valNull(ActionBy_2.ToString(), true) : "") + (ActionRequired_1 != null ? " ,@ActionRequired_1 = " + Utils.valNull(ActionRequired_1, false) : "") + (ExpectedDuration_1.HasValue ? " ,@ExpectedDuration_1 = " + Utils.valNull(ExpectedDuration_1.ToString(), true) : "") + (ExpectedDuration_2.HasValue ? " ,@ExpectedDuration_2 = " + Utils.valNull(ExpectedDuration_2.ToString(), true) : "") + (DurationUnit_1.HasValue ? " ,@DurationUnit_1 = " + Utils.valNull(DurationUnit_1.ToString(), true) : "") + (DurationUnit_2.HasValue ? " ,@DurationUnit_2 = " + Utils.valNull(DurationUnit_2.ToString(), true) : "") + (SortOrder_1 != null ? " ,@SortOrder_1 = " + Utils.valNull(SortOrder_1, false) : "") + (IsRequired_1.HasValue ? " ,@IsRequired_1 = " + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
        #endif
    }
}
