using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{    
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselNameAppnProcessingAction_Search
    {
        #if REPEAT // built in VesselNameAppnProcessingAction.cs
        string _SysDataSP = "VesselNameAppnProcessingAction_SearchResult";
        #endif
    
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_1
        {
            get;set; }[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1
        {
            get;set; }        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1
        {
            get;set; }        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1
        {
            get;set; }        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1
        {
            get;set; }        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1
        {
            get;set; }        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1
        {
            get;set; }        [Display(Name = "IsRequired")]
        public bool? IsRequired_1
        {
            get;set; }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get; set;
        }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2{
            get;set; }[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2{
            get;set; }        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2
        {
            get;set; }        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2
        {
            get;set; }        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2
        {
            get;set; }        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2
        {
            get;set; }        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2
        {
            get;set; }        [Display(Name = "IsRequired")]
        public bool? IsRequired_2
        {
            get;set; }

        
        public string SysDataSP
        {
            private get { return this._SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in VesselNameAppnProcessingAction.cs
        public string Search()
        {
            return $@"exec {this.SysDataSP} @UserEntryID = {Utils.GetSessionValue(Sessions.UserEntryID, "null")}, @SessionID = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))}{(!EntryID_1.HasValue ? "" : $", @EntryID_StartValue = " + Utils.valNull(EntryID_1.ToString(), true))}{(!EntryID_2.HasValue ? "" : $", @EntryID_EndValue = " + Utils.valNull(EntryID_2.ToString(), true))}{(!ProcessingActionFK_1.HasValue ? "" : $", @ProcessingActionFK_StartValue = " + Utils.valNull(ProcessingActionFK_1.ToString(), true))}{(!ProcessingActionFK_2.HasValue ? "" : $", @ProcessingActionFK_EndValue = " + Utils.valNull(ProcessingActionFK_2.ToString(), true))}{(!ParentFK_1.HasValue ? "" : $", @ParentFK_StartValue = " + Utils.valNull(ParentFK_1.ToString(), true))}{(!ParentFK_2.HasValue ? "" : $", @ParentFK_EndValue = " + Utils.valNull(ParentFK_2.ToString(), true))}{(!ActionBy_1.HasValue ? "" : $", @ActionBy_StartValue = " + Utils.valNull(ActionBy_1.ToString(), true))}{(!ActionBy_2.HasValue ? "" : $", @ActionBy_EndValue = " + Utils.valNull(ActionBy_2.ToString(), true))}{(ActionRequired_1 == null ? "" : $", @ActionRequired_Keyword = " + Utils.valNull(ActionRequired_1, false))}{(!ExpectedDuration_1.HasValue ? "" : $", @ExpectedDuration_StartValue = " + Utils.valNull(ExpectedDuration_1.ToString(), true))}{(!ExpectedDuration_2.HasValue ? "" : $", @ExpectedDuration_EndValue = " + Utils.valNull(ExpectedDuration_2.ToString(), true))}{(!DurationUnit_1.HasValue ? "" : $", @DurationUnit_StartValue = " + Utils.valNull(DurationUnit_1.ToString(), true))}{(!DurationUnit_2.HasValue ? "" : $", @DurationUnit_EndValue = " + Utils.valNull(DurationUnit_2.ToString(), true))}{(SortOrder_1 == null ? "" : $", @SortOrder_Keyword = " + Utils.valNull(SortOrder_1, false))}{(!IsRequired_1.HasValue ? "" : $", @IsRequired_Value = " + Utils.valNull(IsRequired_1.ToString(), true))}";
        }
        #endif
    }
}
