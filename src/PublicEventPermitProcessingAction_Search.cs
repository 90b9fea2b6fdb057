using ErpWeb.Services.MyCode;

using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public  partial class PublicEventPermitProcessingAction_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? EntryID_1 { get; set; }
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? ProcessingActionFK_1 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? ParentFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? ActionBy_1 { get; set; }
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public  string ActionRequired_1 { get; set; }
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? ExpectedDuration_1 { get; set; }
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public  int? DurationUnit_1 { get; set; }
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public  string SortOrder_1 { get; set; }
        [Display(Name = "IsRequired")]
        public  bool? IsRequired_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public  int? EntryID_2 { get; set; }
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public  int? ProcessingActionFK_2 { get; set; }
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public  int? ParentFK_2 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public  string ActionRequired_2 { get; set; }
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public  int? ExpectedDuration_2 { get; set; }
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public  int? DurationUnit_2 { get; set; }
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public  string SortOrder_2 { get; set; }
        [Display(Name = "IsRequired")]
        public  bool? IsRequired_2 { get; set; }
        #if REPEAT // built in PublicEventPermitProcessingAction.cs
        private string _SysDataSP = "spPEPA ";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

#if REPEAT // built in PublicEventPermitProcessingAction.cs
        public string Search()
        {
            return SysDataSP + "0" +
                    ", " + Utils.GetSessionValue(Sessions.UserEntryID, Common.PageName.Public_Event) +
                    ", " + Utils.GetSessionValue(Sessions.SessionID, Common.PageName.Public_Event) +

                    (EntryID_1 ==  null ? "" : ", " + Utils.valNull( EntryID_1.ToString(), true)) +
                    (EntryID_2 ==  null ? "" : ", " + Utils.valNull( EntryID_2.ToString(), true)) +
                    (ProcessingActionFK_1 ==  null ? "" : ", " + Utils.valNull( ProcessingActionFK_1.ToString(), true)) +
                    (ProcessingActionFK_2 ==  null ? "" : ", " + Utils.valNull( ProcessingActionFK_2.ToString(), true)) +
                    (ParentFK_1 ==  null ? "" : ", " + Utils.valNull( ParentFK_1.ToString(), true)) +
                    (ParentFK_2 ==  null ? "" : ", " + Utils.valNull( ParentFK_2.ToString(), true)) +
                    (ActionBy_1 ==  null ? "" : ", " + Utils.valNull( ActionBy_1.ToString(), true)) +
                    (ActionBy_2 ==  null ? "" : ", " + Utils.valNull( ActionBy_2.ToString(), true)) +
                    (ActionRequired_1 ==  null ? "" : ", " + Utils.valNull( ActionRequired_1,false)) +
                    (ExpectedDuration_1 ==  null ? "" : ", " + Utils.valNull( ExpectedDuration_1.ToString(), true)) +
                    (ExpectedDuration_2 ==  null ? "" : ", " + Utils.valNull( ExpectedDuration_2.ToString(), true)) +
                    (DurationUnit_1 ==  null ? "" : ", " + Utils.valNull( DurationUnit_1.ToString(), true)) +
                    (DurationUnit_2 ==  null ? "" : ", " + Utils.valNull( DurationUnit_2.ToString(), true)) +
                    (SortOrder_1 ==  null ? "" : ", " + Utils.valNull( SortOrder_1,false)) +
                    (IsRequired_1 ==  null ? "" : ", " + Utils.valNull( IsRequired_1.ToString(), true));

        }
#endif

    }
}
