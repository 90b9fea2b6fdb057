/*
 * Holds the criteria of a range search form over processing-action records and turns them into one
 * parameter string. Each criterion comes as a start field (suffix _1) and an end field (suffix
 * _2). Data annotations check digits, lengths and that ends are not below starts during model
 * binding. Search joins a fixed procedure prefix, the SysDataSP value, fixed flags and two session
 * values with the filter pairs built by getEntity. Only criteria that are not null add anything,
 * so an empty form yields just the prefix, flags and session part.
 */
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding keeps posted form or query values from replacing it; code
    /// can still set it through its public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxClearanceProcessingAction_Search
    {
        /// <summary>
        /// Start bound of the EntryID range; null means no lower filter, and getEntity then emits
        /// no "&amp;I=" pair.
        /// </summary>
        private int? _EntryID1;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get { return _EntryID1; } set { _EntryID1 = value; } }
        private int? _ProcessingActionFK1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProcessingActionFK_1 { get { return _ProcessingActionFK1; } set { _ProcessingActionFK1 = value; } }
        private int? _ParentFK1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 { get { return _ParentFK1; } set { _ParentFK1 = value; } }
        private int? _ActionBy1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get { return _ActionBy1; } set { _ActionBy1 = value; } }
        /// <summary>
        /// Free-text criterion capped at 500 characters by MaxLength. It has no digit pattern, and
        /// getEntity passes it to Utils.valNull with false rather than the true used for numeric
        /// fields.
        /// </summary>
        private string _ActionRequired1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string ActionRequired_1 { get { return _ActionRequired1; } set { _ActionRequired1 = value; } }
        private int? _ExpectedDuration1;
        [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 { get { return _ExpectedDuration1; } set { _ExpectedDuration1 = value; } }
        private int? _DurationUnit1;
        [System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 { get { return _DurationUnit1; } set { _DurationUnit1 = value; } }
        /// <summary>
        /// An auto-property with no backing field, but handled like the others: at most 10
        /// characters, and sent as "&amp;Ss=" only when not null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string SortOrder_1 { get; set; }
        /// <summary>
        /// Nullable so the form can leave it unset. Null adds nothing, while true or false is sent
        /// in its ToString form as "&amp;yo=".
        /// </summary>
        private bool? _IsRequired1;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_1 { get { return _IsRequired1; } set { _IsRequired1 = value; } }

        /// <summary>
        /// End bound of the EntryID range. GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual, so start 10 and end 5 fails validation with the message given, while
        /// 5 and 5 passes.
        /// </summary>
        private int? _EntryID2;
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get { return _EntryID2; } set { _EntryID2 = value; } }
        private int? _ProcessingActionFK2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ProcessingActionFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ProcessingActionFK_2 { get { return _ProcessingActionFK2; } set { _ProcessingActionFK2 = value; } }
        private int? _ParentFK2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ParentFK_2 { get { return _ParentFK2; } set { _ParentFK2 = value; } }
        private int? _ActionBy2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionBy")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ActionBy_2 { get { return _ActionBy2; } set { _ActionBy2 = value; } }
        private string _ActionRequired2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ActionRequired")]
        [System.ComponentModel.DataAnnotations.MaxLength(500)]
        public string ActionRequired_2 { get { return _ActionRequired2; } set { _ActionRequired2 = value; } }
        private int? _ExpectedDuration2;
        [System.ComponentModel.DataAnnotations.Display(Name = "ExpectedDuration")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "ExpectedDuration_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ExpectedDuration_2 { get { return _ExpectedDuration2; } set { _ExpectedDuration2 = value; } }
        private int? _DurationUnit2;
        [System.ComponentModel.DataAnnotations.Display(Name = "DurationUnit")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [ErpWeb.Services.Models.GenericCompare(CompareToPropertyName = "DurationUnit_1", OperatorName = ErpWeb.Services.Models.Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DurationUnit_2 { get { return _DurationUnit2; } set { _DurationUnit2 = value; } }
        [System.ComponentModel.DataAnnotations.Display(Name = "SortOrder")]
        [System.ComponentModel.DataAnnotations.MaxLength(10)]
        public string SortOrder_2 { get; set; }
        private bool? _IsRequired2;
        [System.ComponentModel.DataAnnotations.Display(Name = "IsRequired")]
        public bool? IsRequired_2 { get { return _IsRequired2; } set { _IsRequired2 = value; } }

        /// <summary>
        /// Defaults to "spSysData0", which Search appends directly after the procedure name with no
        /// separator.
        /// </summary>
        private string _SysDataSP = "spSysData0";
        /// <summary>
        /// The getter is private, so outside code can write the value but only this class can read
        /// it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Returns the assembled text and runs nothing itself; the caller decides how to use it.
        /// </summary>
        public string Search()
        {
            // With the default SysDataSP the result starts
            // "spTaxClearanceProcessingActionGetspSysData0&T=4&n=1&Lg=". The session user entry
            // value follows, then "&sid=" and the session id, and last the filter pairs from
            // getEntity.
            string str = "spTaxClearanceProcessingActionGet" + SysDataSP + "&T=4&n=1&Lg=" + Utils.GetSessionValue(Sessions.UserEntryID) + "&sid=" + Utils.GetSessionValue(Sessions.SessionID) + getEntity();
            return str;
        }

        /// <summary>
        /// Builds the filter tail as a run of "&amp;key=value" pairs in a fixed order, each present
        /// only when its property is not null.
        /// </summary>
        private string getEntity()
        {
            // Example: with only ParentFK_1 = 3 and ParentFK_2 = 8 set, every other term yields
            // "". The result is "&P=" plus Utils.valNull("3", true), followed by "&P2=" plus
            // Utils.valNull("8", true). Numeric and boolean values go through ToString first;
            // strings are passed unchanged.
            return (EntryID_1 == null ? "" : ("&I=" + Utils.valNull(EntryID_1.ToString(), true)))
            + (EntryID_2 == null ? "" : ("&I2=" + Utils.valNull(EntryID_2.ToString(), true)))
            + (ProcessingActionFK_1 == null ? "" : ("&F=" + Utils.valNull(ProcessingActionFK_1.ToString(), true)))
            + (ProcessingActionFK_2 == null ? "" : ("&F2=" + Utils.valNull(ProcessingActionFK_2.ToString(), true)))
            + (ParentFK_1 == null ? "" : ("&P=" + Utils.valNull(ParentFK_1.ToString(), true)))
            + (ParentFK_2 == null ? "" : ("&P2=" + Utils.valNull(ParentFK_2.ToString(), true)))
            + (ActionBy_1 == null ? "" : ("&Bn=" + Utils.valNull(ActionBy_1.ToString(), true)))
            + (ActionBy_2 == null ? "" : ("&Bn2=" + Utils.valNull(ActionBy_2.ToString(), true)))
            + (ActionRequired_1 == null ? "" : ("&Rq=" + Utils.valNull(ActionRequired_1, false)))
            + (ExpectedDuration_1 == null ? "" : ("&D=" + Utils.valNull(ExpectedDuration_1.ToString(), true)))
            + (ExpectedDuration_2 == null ? "" : ("&D2=" + Utils.valNull(ExpectedDuration_2.ToString(), true)))
            + (DurationUnit_1 == null ? "" : ("&Un=" + Utils.valNull(DurationUnit_1.ToString(), true)))
            + (DurationUnit_2 == null ? "" : ("&Un2=" + Utils.valNull(DurationUnit_2.ToString(), true)))
            + (SortOrder_1 == null ? "" : ("&Ss=" + Utils.valNull(SortOrder_1, false)))
            + (IsRequired_1 == null ? "" : ("&yo=" + Utils.valNull(IsRequired_1.ToString(), true)));
        }
    }
}
