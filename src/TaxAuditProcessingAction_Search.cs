/*
 * Holds search criteria for tax audit processing actions and turns them into a query string.
 * Numeric fields come in pairs: the _1 property is the start of an inclusive range and the _2
 * property is its end. Text and boolean fields are filtered only by their _1 value. Search
 * prefixes the stored procedure name in SysDataSP and the current user and session ids, then
 * appends only the criteria that are set. Because the Bind attribute excludes SysDataSP, MVC model
 * binding never fills it from request data, so only code can change the procedure.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Security.Cryptography;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxAuditProcessingAction_Search
    {
        /// <summary>
        /// For numeric fields the _1 property is the lower bound sent as RangeStart. Null means no
        /// lower bound, and Search then omits the parameter.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ProcessingActionFK_1 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ParentFK_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ActionBy_1 { get; set; }

        /// <summary>
        /// For this field the value is a single filter, not a range, and Search sends it as
        /// ActionRequired without a range suffix. MaxLength rejects input over 500 characters
        /// during model validation.
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ExpectedDuration_1 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> DurationUnit_1 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 { get; set; }

        /// <summary>
        /// Search sends this as IsRequired only when it has a value. bool.ToString produces "True"
        /// or "False", and that text is handed to Utils.valNull.
        /// </summary>
        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_1 { get; set; }


        /// <summary>
        /// For numeric fields the _2 property is the upper bound sent as RangeEnd. GenericCompare
        /// checks it against the matching _1 value. For example, EntryID_1 = 5 and EntryID_2 = 3
        /// fails with the end-before-start message, while 5 and 5 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ProcessingActionFK_2 { get; set; }

        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ParentFK_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ActionBy_2 { get; set; }

        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 { get; set; }

        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> ExpectedDuration_2 { get; set; }

        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Nullable<int> DurationUnit_2 { get; set; }

        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public Nullable<bool> IsRequired_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads the procedure name. The setter stays public
        /// so code can point the same criteria at another procedure, while the class-level Bind
        /// exclusion keeps posted form data from doing so.
        /// </summary>
        public string SysDataSP { private get; set; } = "spTaxAuditProcessingActionsGet";

        /// <summary>
        /// Builds the query string in a fixed order: procedure, session user id, session id, then
        /// each optional filter.
        /// </summary>
        public string Search()
        {
            // Numeric and bool filters are appended only when HasValue is true. String filters are
            // appended whenever they are not null, so an empty string still adds its parameter.
            // For example, with only EntryID_1 = 5 set, the result is the three fixed parameters
            // followed by "&EntryIDRangeStart=" and Utils.valNull("5", true).
            return "sp=" + SysDataSP
                + "&FK_Web_UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                + "&FK_Session_SessionID=" + Utils.GetSessionValue(Sessions.SessionID)
                + (EntryID_1.HasValue ? "&EntryIDRangeStart=" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "&EntryIDRangeEnd=" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (ProcessingActionFK_1.HasValue ? "&ProcessingActionFKRangeStart=" + Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
                + (ProcessingActionFK_2.HasValue ? "&ProcessingActionFKRangeEnd=" + Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
                + (ParentFK_1.HasValue ? "&ParentFKRangeStart=" + Utils.valNull(ParentFK_1.ToString(), true) : "")
                + (ParentFK_2.HasValue ? "&ParentFKRangeEnd=" + Utils.valNull(ParentFK_2.ToString(), true) : "")
                + (ActionBy_1.HasValue ? "&ActionByRangeStart=" + Utils.valNull(ActionBy_1.ToString(), true) : "")
                + (ActionBy_2.HasValue ? "&ActionByRangeEnd=" + Utils.valNull(ActionBy_2.ToString(), true) : "")
                + (ActionRequired_1 != null ? "&ActionRequired=" + Utils.valNull(ActionRequired_1, false) : "")
                + (ExpectedDuration_1.HasValue ? "&ExpectedDurationRangeStart=" + Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
                + (ExpectedDuration_2.HasValue ? "&ExpectedDurationRangeEnd=" + Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
                + (DurationUnit_1.HasValue ? "&DurationUnitRangeStart=" + Utils.valNull(DurationUnit_1.ToString(), true) : "")
                + (DurationUnit_2.HasValue ? "&DurationUnitRangeEnd=" + Utils.valNull(DurationUnit_2.ToString(), true) : "")
                + (SortOrder_1 != null ? "&SortOrder=" + Utils.valNull(SortOrder_1, false) : "")
                + (IsRequired_1.HasValue ? "&IsRequired=" + Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
    }
}
