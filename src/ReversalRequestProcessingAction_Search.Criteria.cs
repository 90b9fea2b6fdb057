using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ReversalRequestProcessingAction_Search
    {

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? ProcessingActionFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? ParentFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? ActionBy_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]

        public string ActionRequired_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? ExpectedDuration_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]

        public int? DurationUnit_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]

        public string SortOrder_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]

        public bool? IsRequired_1 { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string SortOrder_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }

        private string _sysDataSP = "EXEC [WebSys].[ReversalRequestProcessingAction_Search] ";
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        #if REPEAT // built in ReversalRequestProcessingAction_Search.cs
        public string Search()
        {
            string where = SysDataSP + " @UserEntryID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) + ", @SessionID =" + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) + (EntryID_1 == null ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + (ProcessingActionFK_1 == null ? "" : ", @ProcessingActionFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)) + (ProcessingActionFK_2 == null ? "" : ", @ProcessingActionFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)) + (ParentFK_1 == null ? "" : ", @ParentFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) + (ParentFK_2 == null ? "" : ", @ParentFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) + (ActionBy_1 == null ? "" : ", @ActionBy_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) + (ActionBy_2 == null ? "" : ", @ActionBy_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) + (ActionRequired_1 == null ? "" : ", @ActionRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)) + (ExpectedDuration_1 == null ? "" : ", @ExpectedDuration_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)) + (ExpectedDuration_2 == null ? "" : ", @ExpectedDuration_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)) + (DurationUnit_1 == null ? "" : ", @DurationUnit_1 = " + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)) + (DurationUnit_2 == null ? "" : ", @DurationUnit_2 = " + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)) + (SortOrder_1 == null ? "" : ", @SortOrder_1 = " + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)) + (IsRequired_1 == null ? "" : ", @IsRequired_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true));

            return where;
        }
        #endif
    }
}
