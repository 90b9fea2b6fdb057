/*
 * Collects search criteria for application processing actions and renders them in Search as EXEC
 * command text. Each public _1 or _2 property reads and writes a private backing field declared at
 * the top, so the fields and properties always hold the same values. Search puts EXEC before
 * SysDataSP and adds the user entry ID and the session ID from the session. It then appends a
 * comma-separated positional argument for each criterion in a fixed sequence, passing null values
 * through valNull as well. The Bind exclusion keeps request data away from SysDataSP, and
 * SysDataSP's getter is private.
 */
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ApplicationProcessingAction_Search
    {
        /// <summary>
        /// Backing fields for the properties below. Names without a suffix back the _1 properties
        /// and names ending in 2 back the _2 properties. Each field is null until it is set.
        /// </summary>
        int? EntryID, ApplicationTypeFK, ProcessingActionFK, ParentFK, ActionBy, ExpectedDuration, DurationUnit, EntryID2, ApplicationTypeFK2, ProcessingActionFK2, ParentFK2, ActionBy2, ExpectedDuration2, DurationUnit2;
        string ActionRequired, SortOrder, ActionRequired2, SortOrder2;
        bool? IsRequired, IsRequired2;

        /// <summary>
        /// Lower bound, or the single value. The digit-only pattern is checked against the value's
        /// text, so a negative number fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => EntryID; set => EntryID = value; }
        [Display(Name = "ApplicationTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationTypeFK_1 { get => ApplicationTypeFK; set => ApplicationTypeFK = value; }
        [Display(Name = "ProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get => ProcessingActionFK; set => ProcessingActionFK = value; }
        [Display(Name = "ParentFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get => ParentFK; set => ParentFK = value; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get => ActionBy; set => ActionBy = value; }
        /// <summary>
        /// Free-text criterion limited to 500 characters. Search passes it to valNull with false,
        /// where numeric criteria pass true.
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get => ActionRequired; set => ActionRequired = value; }
        [Display(Name = "ExpectedDuration")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get => ExpectedDuration; set => ExpectedDuration = value; }
        [Display(Name = "DurationUnit")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get => DurationUnit; set => DurationUnit = value; }
        /// <summary>
        /// SortOrder is held as text, not as a number, with a 10-character limit. Search therefore
        /// passes it to valNull with false.
        /// </summary>
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1 { get => SortOrder; set => SortOrder = value; }
        /// <summary>
        /// Nullable flag with no validation attribute. Null means the criterion is not set.
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get => IsRequired; set => IsRequired = value; }

        /// <summary>
        /// Upper bounds start here. Each numeric _2 adds GenericCompare, which names its _1
        /// property and the GreaterThanOrEqual operator.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get => EntryID2; set => EntryID2 = value; }
        [Display(Name = "ApplicationTypeFK")]
        [GenericCompare(CompareToPropertyName = "ApplicationTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApplicationTypeFK_2 { get => ApplicationTypeFK2; set => ApplicationTypeFK2 = value; }
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_2 { get => ProcessingActionFK2; set => ProcessingActionFK2 = value; }
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_2 { get => ParentFK2; set => ParentFK2 = value; }
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get => ActionBy2; set => ActionBy2 = value; }
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get => ActionRequired2; set => ActionRequired2 = value; }
        [Display(Name = "ExpectedDuration")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_2 { get => ExpectedDuration2; set => ExpectedDuration2 = value; }
        [Display(Name = "DurationUnit")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_2 { get => DurationUnit2; set => DurationUnit2 = value; }
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 { get => SortOrder2; set => SortOrder2 = value; }
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get => IsRequired2; set => IsRequired2 = value; }

        /// <summary>
        /// Default procedure name used by Search. Assigning SysDataSP before calling Search
        /// replaces it.
        /// </summary>
        string SP = "spSearchApplicationProcessingAction";
        /// <summary>
        /// The private getter means only code inside the class reads the name. Together with the
        /// Bind exclusion, request values cannot set it.
        /// </summary>
        public string SysDataSP { private get => SP; set => SP = value; }

        /// <summary>
        /// Arguments are positional, so their order must match what the called procedure expects.
        /// The order is user entry ID, session ID, the EntryID, ApplicationTypeFK,
        /// ProcessingActionFK, ParentFK and ActionBy pairs, ActionRequired_1, the ExpectedDuration
        /// and DurationUnit pairs, SortOrder_1 and IsRequired_1. A comma is always written before
        /// each value after the first, so the text always has nineteen slots.
        /// </summary>
        public string Search()
        {
            // Here GetSessionValue is called without a fallback. The session ID goes through
            // SingleQuotesExceptNull, while the user entry ID is appended as returned.
            // ?.ToString() gives null for an unset property, so EntryID_1 = 12 becomes
            // valNull("12", true) and an unset one becomes valNull(null, true). IsRequired_1 true
            // is passed as "True". The empty "" pieces add nothing to the text.
            return "EXEC " + SysDataSP
                + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "" +
                "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + "" +
                "" + "," + Utils.valNull(EntryID_1?.ToString(), true) +
                "" + "," + Utils.valNull(EntryID_2?.ToString(), true) +
                "" + "," + Utils.valNull(ApplicationTypeFK_1?.ToString(), true) +
                "" + "," + Utils.valNull(ApplicationTypeFK_2?.ToString(), true) +
                "" + "," + Utils.valNull(ProcessingActionFK_1?.ToString(), true) +
                "" + "," + Utils.valNull(ProcessingActionFK_2?.ToString(), true) +
                "" + "," + Utils.valNull(ParentFK_1?.ToString(), true) +
                "" + "," + Utils.valNull(ParentFK_2?.ToString(), true) +
                "" + "," + Utils.valNull(ActionBy_1?.ToString(), true) +
                "" + "," + Utils.valNull(ActionBy_2?.ToString(), true) +
                "" + "," + Utils.valNull(ActionRequired_1?.ToString(), false) +
                "" + "," + Utils.valNull(ExpectedDuration_1?.ToString(), true) +
                "" + "," + Utils.valNull(ExpectedDuration_2?.ToString(), true) +
                "" + "," + Utils.valNull(DurationUnit_1?.ToString(), true) +
                "" + "," + Utils.valNull(DurationUnit_2?.ToString(), true) +
                "" + "," + Utils.valNull(SortOrder_1?.ToString(), false) +
                "" + "," + Utils.valNull(IsRequired_1?.ToString(), true) 
                ;
        }
    }
}
