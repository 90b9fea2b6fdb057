/*
 * Holds the search filters for processing-action entries and turns them into the text of a
 * stored-procedure call. Each column has a pair of properties. The _1 member is the start of a
 * range or a single match value, and for numeric columns the _2 member is checked by
 * GenericCompare against its _1 partner. Model binding fills the filter properties from the
 * request, while SysDataSP is excluded from binding and must be assigned in code before Search is
 * called. Search then adds the session's user and session values and one named argument per
 * non-null filter.
 */
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.ComponentModel.DataAnnotations;

using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Because of this exclusion, a posted field named SysDataSP is not bound. The procedure name
    /// reaches the object only through code that assigns the property.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class SearchWarrantProcessingAction_Search
    {
        /// <summary>
        /// Nullable so that an empty form field binds to null, which Search treats as no filter and
        /// leaves out of the call entirely.
        /// </summary>
        private int? _EntryID_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        private int? _ProcessingActionFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_1 { get => _ProcessingActionFK_1; set => _ProcessingActionFK_1 = value; }

        private int? _ParentFK_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get => _ParentFK_1; set => _ParentFK_1 = value; }

        private int? _ActionBy_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get => _ActionBy_1; set => _ActionBy_1 = value; }

        /// <summary>
        /// MaxLength(500) here and MaxLength(10) on SortOrder limit the bound text before Search
        /// places it into the call.
        /// </summary>
        private string _ActionRequired_1;
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 { get => _ActionRequired_1; set => _ActionRequired_1 = value; }

        private int? _ExpectedDuration_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        public int? ExpectedDuration_1 { get => _ExpectedDuration_1; set => _ExpectedDuration_1 = value; }

        private int? _DurationUnit_1;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        public int? DurationUnit_1 { get => _DurationUnit_1; set => _DurationUnit_1 = value; }

        private string _SortOrder_1;
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_1 { get => _SortOrder_1; set => _SortOrder_1 = value; }

        /// <summary>
        /// Unlike the integer fields, this one has no pattern check. Search passes the bound value
        /// through ToString, giving "True" or "False".
        /// </summary>
        private bool? _IsRequired_1;
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get => _IsRequired_1; set => _IsRequired_1 = value; }

        /// <summary>
        /// The GenericCompare settings require EntryID_2 to be greater than or equal to EntryID_1.
        /// The same pattern repeats for every numeric _2 property below, so each pair describes an
        /// inclusive range from start to end.
        /// </summary>
        private int? _EntryID_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        private int? _ProcessingActionFK_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ProcessingActionFK_2 { get => _ProcessingActionFK_2; set => _ProcessingActionFK_2 = value; }

        private int? _ParentFK_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 { get => _ParentFK_2; set => _ParentFK_2 = value; }

        private int? _ActionBy_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get => _ActionBy_2; set => _ActionBy_2 = value; }

        private string _ActionRequired_2;
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_2 { get => _ActionRequired_2; set => _ActionRequired_2 = value; }

        private int? _ExpectedDuration_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ExpectedDuration")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2 { get => _ExpectedDuration_2; set => _ExpectedDuration_2 = value; }

        private int? _DurationUnit_2;
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DurationUnit")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 { get => _DurationUnit_2; set => _DurationUnit_2 = value; }

        private string _SortOrder_2;
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 { get => _SortOrder_2; set => _SortOrder_2 = value; }

        private bool? _IsRequired_2;
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get => _IsRequired_2; set => _IsRequired_2 = value; }

        /// <summary>
        /// Starts as an empty string so that Search never concatenates a null field.
        /// </summary>
        private string _SysDataSP = "";
        /// <summary>
        /// The setter is public and the getter is private, so outside code can assign the procedure
        /// name and Search is the only reader.
        /// </summary>
        public string SysDataSP
        {
            set { _SysDataSP = value; }
            private get { return _SysDataSP; }
        }

        /// <summary>
        /// Builds the call text only; running it is left to the caller.
        /// </summary>
        public string Search()
        {
            // The user entry ID and session ID come first as positional arguments, because T-SQL
            // requires positional arguments before any named ones. Every filter after them is
            // named (",@Name=value"), so their order does not matter, and null filters can be
            // skipped without shifting the others. For example, with EntryID_1 = 5, EntryID_2 = 10
            // and all else null, the result is " exec " + SysDataSP + " " + user ID + "," +
            // SingleQuotesExceptNull(session ID) + ",@EntryID_1=" + valNull("5", true) +
            // ",@EntryID_2=" + valNull("10", true). Numeric and boolean values go through valNull
            // with true, and text filters go through it with false.
            return @" exec " + SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + @"," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (ProcessingActionFK_1 == null ? "" : ",@ProcessingActionFK_1=" + Utils.valNull(ProcessingActionFK_1.ToString(), true)) +
            (ProcessingActionFK_2 == null ? "" : ",@ProcessingActionFK_2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true)) +
            (ParentFK_1 == null ? "" : ",@ParentFK_1=" + Utils.valNull(ParentFK_1.ToString(), true)) +
            (ParentFK_2 == null ? "" : ",@ParentFK_2=" + Utils.valNull(ParentFK_2.ToString(), true)) +
            (ActionBy_1 == null ? "" : ",@ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true)) +
            (ActionBy_2 == null ? "" : ",@ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true)) +
            (ActionRequired_1 == null ? "" : ",@ActionRequired_1=" + Utils.valNull(ActionRequired_1, false)) +
            (ExpectedDuration_1 == null ? "" : ",@ExpectedDuration_1=" + Utils.valNull(ExpectedDuration_1.ToString(), true)) +
            (ExpectedDuration_2 == null ? "" : ",@ExpectedDuration_2=" + Utils.valNull(ExpectedDuration_2.ToString(), true)) +
            (DurationUnit_1 == null ? "" : ",@DurationUnit_1=" + Utils.valNull(DurationUnit_1.ToString(), true)) +
            (DurationUnit_2 == null ? "" : ",@DurationUnit_2=" + Utils.valNull(DurationUnit_2.ToString(), true)) +
            (SortOrder_1 == null ? "" : ",@SortOrder_1=" + Utils.valNull(SortOrder_1, false)) +
            (IsRequired_1 == null ? "" : ",@IsRequired_1=" + Utils.valNull(IsRequired_1.ToString(), true));
        }
    }

}
