using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    public partial class DataChangeRequestProcessingAction_Search
    {
        private String _SysDataSP = Constants.DataChangeRequestProcessingAction;



        public DataChangeRequestProcessingAction_Search()
        {
        }



        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> ProcessingActionFK_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> ParentFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> ActionBy_1 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]

        public string ActionRequired_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> ExpectedDuration_1 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public Nullable<int> DurationUnit_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]

        public string SortOrder_1 { get; set; }

        [Display(Name = "IsRequired")]

        public Nullable<bool> IsRequired_1 { get; set; }


        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> ProcessingActionFK_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> ParentFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> ActionBy_2 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]

        public string ActionRequired_2 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]

        public Nullable<int> DurationUnit_2 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]

        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]

        public Nullable<bool> IsRequired_2 { get; set; }

        #if REPEAT // built in DataChangeRequestProcessingAction.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif





        public string Search()
        {
            return

            "EXEC " +
               SysDataSP + Constants.EntryIDParameterCSV + Utils.GetSessionValue(Sessions.UserEntryID, "strict") + ", " +
               "@SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "strict") +


               (EntryID_1 == null ? Constants.EmptyString : ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
               (EntryID_2 == null ? Constants.EmptyString : ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
               (ProcessingActionFK_1 == null ? Constants.EmptyString : ", @ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), true)) +
               (ProcessingActionFK_2 == null ? Constants.EmptyString : ", @ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true)) +
               (ParentFK_1 == null ? Constants.EmptyString : ", @ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true)) +
               (ParentFK_2 == null ? Constants.EmptyString : ", @ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true)) +
               (ActionBy_1 == null ? Constants.EmptyString : ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) +
               (ActionBy_2 == null ? Constants.EmptyString : ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)) +
               (ActionRequired_1 == null ? Constants.EmptyString : ", @ActionRequired_1=" + Utils.valNull(ActionRequired_1, false)) +
               (ExpectedDuration_1 == null ? Constants.EmptyString : ", @ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), true)) +
               (ExpectedDuration_2 == null ? Constants.EmptyString : ", @ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), true)) +
               (DurationUnit_1 == null ? Constants.EmptyString : ", @DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), true)) +
               (DurationUnit_2 == null ? Constants.EmptyString : ", @DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), true)) +
               (SortOrder_1 == null ? Constants.EmptyString : ", @SortOrder_1=" + Utils.valNull(SortOrder_1, false)) +
               (IsRequired_1 == null ? Constants.EmptyString : ", @IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));

        }


    }
}
