/*
 * Holds the filter values of a search form and turns them into one comma-separated key:value
 * string naming the search object AdmissionApplicationProcessingAction and a data-browse
 * procedure. Most filters come in pairs, with the _1 field as the start and the _2 field as the
 * end of a range. Data annotations check digits, lengths and that an end is not below its start.
 * MVC model binding fills the properties, and Search then adds the session user and session ID and
 * a pair for each filter that holds a value.
 */
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding stops a posted form field of that name from replacing the
    /// procedure name that Search sends.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class AdmissionApplicationProcessingAction_Search
    {
        /// <summary>
        /// The pattern allows only digits, so a negative start such as "-5" fails with the
        /// numbers-only message.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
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

        /// <summary>
        /// This is a free-text filter with no pattern, so Search passes it to valNull with false,
        /// unlike the numeric and boolean fields.
        /// </summary>
        [Display(Name = "ActionRequired"), MaxLength(500)]
        public string ActionRequired_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get; set; }

        /// <summary>
        /// SortOrder is a string, so MaxLength(10) limits it to ten characters rather than setting
        /// a numeric range.
        /// </summary>
        [MaxLength(10), Display(Name = "SortOrder")]
        public string SortOrder_1 { get; set; }

        /// <summary>
        /// Null means no filter. True becomes "True" through ToString, so Search adds
        /// ",IsRequired_1:" followed by valNull's result for "True".
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get; set; }

        /// <summary>
        /// This is the range end for EntryID_1. With EntryID_1 = 5 and EntryID_2 = 3,
        /// GreaterThanOrEqual fails and shows the end-value message, while 3 and 5 pass.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// This works the same way as EntryID_2, making ProcessingActionFK_2 the upper bound of a
        /// range that starts at ProcessingActionFK_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_2 { get; set; }

        [MaxLength(500), Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get; set; }

        /// <summary>
        /// With ExpectedDuration_1 = 10, an end of 10 or more passes because the operator allows an
        /// equal value, and 9 is rejected.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_2 { get; set; }

        [MaxLength(10), Display(Name = "SortOrder")]
        public string SortOrder_2 { get; set; }

        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get; set; }


        /// <summary>
        /// The getter is private, so only Search reads this value, and the Bind exclusion keeps
        /// request data from setting it. Code may still assign another procedure name through the
        /// public setter before calling Search.
        /// </summary>
        public string SysDataSP { private get; set; } = "SP_Sys_Data_Entry_Browse";

        /// <summary>
        /// Builds a comma-separated list of key:value pairs. The fixed subsystem, menu and
        /// search-object keys come first, then the procedure name, session user and session ID, then one pair for
        /// each filter that has a value. For example, EntryID_1 = 7 alone adds ",EntryID_1:"
        /// followed by valNull's result for "7".
        /// </summary>
        public string Search()
        {
            // The session values are read on each call, so the same filters give a different
            // string for each user and session. Nullable fields are tested with HasValue, but
            // string fields are tested only against null, so an empty string still adds its key.
            // Numbers and booleans go through ToString and valNull with true, and typed text goes
            // through valNull with false.
            return "SubSystemFK:AdmissionSubSystem,MenuFK:ApplicationProcessingMenu,SearchObjectFK:AdmissionApplicationProcessingAction"
                    + ",SysDataSP:" + SysDataSP
                    + ",UserEntryID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                    + ",SessionID:" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID)
                    + (EntryID_1.HasValue ? ",EntryID_1:" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                    + (EntryID_2.HasValue ? ",EntryID_2:" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                    + (ProcessingActionFK_1.HasValue ? ",ProcessingActionFK_1:" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true) : "")
                    + (ProcessingActionFK_2.HasValue ? ",ProcessingActionFK_2:" + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true) : "")
                    + (ParentFK_1.HasValue ? ",ParentFK_1:" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "")
                    + (ParentFK_2.HasValue ? ",ParentFK_2:" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "")
                    + (ActionBy_1.HasValue ? ",ActionBy_1:" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true) : "")
                    + (ActionBy_2.HasValue ? ",ActionBy_2:" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true) : "")
                    + (ActionRequired_1 != null ? ",ActionRequired_1:" + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1, false) : "")
                    + (ExpectedDuration_1.HasValue ? ",ExpectedDuration_1:" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true) : "")
                    + (ExpectedDuration_2.HasValue ? ",ExpectedDuration_2:" + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true) : "")
                    + (DurationUnit_1.HasValue ? ",DurationUnit_1:" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true) : "")
                    + (DurationUnit_2.HasValue ? ",DurationUnit_2:" + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true) : "")
                    + (SortOrder_1 != null ? ",SortOrder_1:" + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1, false) : "")
                    + (IsRequired_1.HasValue ? ",IsRequired_1:" + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true) : "");
        }
    }
}
