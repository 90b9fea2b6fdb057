/*
 * Collects search criteria for invoice processing actions as nullable _1/_2 pairs and converts
 * them into a call string for the stored procedure named by SysDataSP. Model binding fills the
 * properties, and data annotations check digit-only numbers, text length and that each numeric _2
 * is not below its _1. Search then combines the criteria with the current session's user id and
 * session id. Criteria left null add nothing to the text.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceProcessingAction_Search
    {
        /// <summary>
        /// Explicit parameterless constructor, which the default MVC model binder uses to create
        /// the instance. It sets nothing, so every criterion starts as null.
        /// </summary>
        public InvoiceProcessingAction_Search()
        {
        }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// ActionRequired and SortOrder are text filters limited only by MaxLength. SortOrder is a
        /// string, so its value is never checked to be numeric.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        /// <summary>
        /// Nullable flag: null leaves it out of Search, while true or false is sent as "True" or
        /// "False".
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// Upper bound for EntryID, compared against EntryID_1 with GreaterThanOrEqual through
        /// GenericCompare. For example, start 3 and end 7 pass, while 7 and 3 fail with the
        /// end-before-start message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProcessingActionFK_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DurationUnit_2 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }
        /// <summary>
        /// Defaults to a procedure name kept in Constants. Bind excludes it from request data and
        /// the getter is private, so within this class only Search reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = Constants.SP_READ_INVOICE_PROCESSING_ACTION;

        public string Search()
        {
            return (
            this.SysDataSP +
            " @EntryID = $" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ", @SessionID = $" + Utils.GetSessionValue(Sessions.SessionID) +
            (this.EntryID_1 == null ? "" : ", @EntryID_Match = $" + Utils.valNull(this.EntryID_1.ToString(), true)) +
            (this.EntryID_2 == null ? "" : ", @EntryID_Match = $" + Utils.valNull(this.EntryID_2.ToString(), true)) +
            (this.ProcessingActionFK_1 == null ? "" : ", @ProcessingActionFK_Match = $" + Utils.valNull(this.ProcessingActionFK_1.ToString(), true)) +
            (this.ProcessingActionFK_2 == null ? "" : ", @ProcessingActionFK_Match = $" + Utils.valNull(this.ProcessingActionFK_2.ToString(), true)) +
            (this.ParentFK_1 == null ? "" : ", @ParentFK_Match = $" + Utils.valNull(this.ParentFK_1.ToString(), true)) +
            (this.ParentFK_2 == null ? "" : ", @ParentFK_Match = $" + Utils.valNull(this.ParentFK_2.ToString(), true)) +
            (this.ActionBy_1 == null ? "" : ", @ActionBy_Match = $" + Utils.valNull(this.ActionBy_1.ToString(), true)) +
            (this.ActionBy_2 == null ? "" : ", @ActionBy_Match = $" + Utils.valNull(this.ActionBy_2.ToString(), true)) +
            (this.ActionRequired_1 == null ? "" : ", @ActionRequired_Match = " + Utils.valNull(this.ActionRequired_1, false)) +
            (this.ExpectedDuration_1 == null ? "" : ", @ExpectedDuration_Match = $" + Utils.valNull(this.ExpectedDuration_1.ToString(), true)) +
            (this.ExpectedDuration_2 == null ? "" : ", @ExpectedDuration_Match = $" + Utils.valNull(this.ExpectedDuration_2.ToString(), true)) +
            (this.DurationUnit_1 == null ? "" : ", @DurationUnit_Match = $" + Utils.valNull(this.DurationUnit_1.ToString(), true)) +
            (this.DurationUnit_2 == null ? "" : ", @DurationUnit_Match = $" + Utils.valNull(this.DurationUnit_2.ToString(), true)) +
            (this.SortOrder_1 == null ? "" : ", @SortOrder_Match = " + Utils.valNull(this.SortOrder_1, false)) +
            (this.IsRequired_1 == null ? "" : ", @IsRequired_Match = $" + Utils.valNull(this.IsRequired_1.ToString(), true))
            );
        }
    }
}
