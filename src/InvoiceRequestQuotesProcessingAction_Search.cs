using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestQuotesProcessingAction_Search
    {

        #region Start WithModels for EntryID
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        #endif
        #endregion

        #region Start WithModels for ProcessingActionFK
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }
        #endregion

        #region Start WithModels for ParentFK
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }
        #endregion

        #region Start WithModels for ActionBy
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        #endregion

        #region Start WithModels for ActionRequired
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "ActionRequired")]

        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }
        #endif
        #endregion

        #region Start WithModels for ExpectedDuration
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }
        #endif
        #endregion

        #region Start WithModels for DurationUnit
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }
        #endregion

        #region Start WithModels for SortOrder
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "SortOrder")]

        [MaxLength(10)]
        public string SortOrder_1 { get; set; }
        #endif
        #endregion

        #region Start WithModels for IsRequired
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }
        #endif
        #endregion

        #region End WithModels for EntryID
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        #endregion

        #region End WithModels for ProcessingActionFK
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProcessingActionFK_2 { get; set; }
        #endregion

        #region End WithModels for ParentFK
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }
        #endregion

        #region End WithModels for ActionBy
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }
        #endregion

        #region End WithModels for ActionRequired
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "ActionRequired")]

        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }
        #endif
        #endregion

        #region End WithModels for ExpectedDuration
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpectedDuration_2 { get; set; }
        #endregion

        #region End WithModels for DurationUnit
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DurationUnit_2 { get; set; }
        #endregion

        #region End WithModels for SortOrder
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "SortOrder")]

        [MaxLength(10)]
        public string SortOrder_2 { get; set; }
        #endif
        #endregion

        #region End WithModels for IsRequired
        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        #endif
        #endregion


        #region   Search

        string sysDataSP = "InvoiceRequestQuotesProcessingAction_Search";

        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        #if REPEAT // built in InvoiceRequestQuotesProcessingActionModels.cs
        public string Search()
        {
            return "Exec " + SysDataSP + " " +
                   ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "," +
                   ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) +
       (!EntryID_1.HasValue ? "" : ",  @EntryID_1 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +       (!EntryID_2.HasValue ? "" : ",  @EntryID_2 =" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +       (!ProcessingActionFK_1.HasValue ? "" : ",  @ProcessingActionFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true)) +       (!ProcessingActionFK_2.HasValue ? "" : ",  @ProcessingActionFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true)) +       (!ParentFK_1.HasValue ? "" : ",  @ParentFK_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +       (!ParentFK_2.HasValue ? "" : ",  @ParentFK_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +       (!ActionBy_1.HasValue ? "" : ",  @ActionBy_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) +       (!ActionBy_2.HasValue ? "" : ",  @ActionBy_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) +       (ActionRequired_1 == null ? "" : ",  @ActionRequired_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false)) +       (!ExpectedDuration_1.HasValue ? "" : ",  @ExpectedDuration_1 =" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true)) +       (!ExpectedDuration_2.HasValue ? "" : ",  @ExpectedDuration_2 =" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true)) +       (!DurationUnit_1.HasValue ? "" : ",  @DurationUnit_1 =" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true)) +       (!DurationUnit_2.HasValue ? "" : ",  @DurationUnit_2 =" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true)) +       (SortOrder_1 == null ? "" : ",  @SortOrder_1 =" + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false)) +       (!IsRequired_1.HasValue ? "" : ",  @IsRequired_1 =" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)) ;

        }
        #endif

        #endregion


    }
}
