/*
 * Holds the criteria of a search form as pairs of nullable values, where each numeric _1 value
 * acts as a start and the matching _2 value carries a validation attribute comparing it to that
 * start. MVC model binding fills the public properties from a request, except SysDataSP, which is
 * excluded from binding, and the data annotations are checked during validation. Search then joins
 * fixed text from A.OTWB.B, the SysDataSP value, two session values and one fragment per criterion
 * that is not null into a single string. A null criterion adds nothing, so leaving a field empty
 * drops it from the result.
 */
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Keeps model binding from assigning SysDataSP from request data, so it keeps its field
    /// default unless code calls the setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class BailRequestProcessingAction_Search {
        /// <summary>
        /// Backing fields for the first value of each pair; null means the criterion is not set,
        /// and Search then adds an empty string for it.
        /// </summary>
        private int? _entryId1;

        private int? _processingActionFK1;

        private int? _parentFK1;

        private int? _actionBy1;

        private string _actionRequired1;

        private int? _expectedDuration1;

        private int? _durationUnit1;

        private string _sortOrder1;

        private bool? _isRequired1;

        /// <summary>
        /// Backing fields for the second value of each pair; for the numeric pairs the property
        /// attributes compare each one against its _1 counterpart.
        /// </summary>
        private int? _entryId2;

        private int? _processingActionFK2;

        private int? _parentFK2;

        private int? _actionBy2;

        private string _actionRequired2;

        private int? _expectedDuration2;

        private int? _durationUnit2;

        private string _sortOrder2;

        private bool? _isRequired2;

        /// <summary>
        /// Set from a fixed A.OTWB.B call when each instance is created; Search places it right
        /// after the first fixed fragment.
        /// </summary>
        private string _sysDataSP = global::A.OTWB.B(839265);

        /// <summary>
        /// Parameterless constructor, which lets model binding create the instance; every criterion
        /// starts as null.
        /// </summary>
        public BailRequestProcessingAction_Search() {
        }

        /// <summary>
        /// Gets or sets EntryID1 property
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {
            // The digits-only pattern matches no minus sign, so a negative number fails
            // validation; a null value passes and leaves the criterion out of Search.
            get { return _entryId1; }

            set { _entryId1 = value; }
        }

        /// <summary>
        /// Gets or sets ProcessingActionFK1 property
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_1 {
            get { return _processingActionFK1; }

            set { _processingActionFK1 = value; }
        }

        /// <summary>
        /// Gets or sets ParentFK1 property
        /// </summary>
        [Display(Name = "ParentFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ParentFK_1 {
            get { return _parentFK1; }

            set { _parentFK1 = value; }
        }

        /// <summary>
        /// Gets or sets ActionBy1 property
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 {
            get { return _actionBy1; }

            set { _actionBy1 = value; }
        }

        /// <summary>
        /// Gets or sets ActionRequired1 property
        /// </summary>
        [MaxLength(500)]
        [Display(Name = "ActionRequired")]
        public string ActionRequired_1 {
            // MaxLength(500) bounds the text length checked by validation; Search passes this
            // value to valNull with false, while the numeric criteria pass true.
            get { return _actionRequired1; }

            set { _actionRequired1 = value; }
        }

        /// <summary>
        /// Gets or sets ExpectedDuration1 property
        /// </summary>
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDuration_1 {
            get { return _expectedDuration1; }

            set { _expectedDuration1 = value; }
        }

        /// <summary>
        /// Gets or sets DurationUnit1 property
        /// </summary>
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DurationUnit_1 {
            get { return _durationUnit1; }

            set { _durationUnit1 = value; }
        }

        /// <summary>
        /// Gets or sets SortOrder1 property
        /// </summary>
        [Display(Name = "SortOrder")]
        [MaxLength(10)]
        public string SortOrder_1 {
            // Text rather than a number, so it has a length limit of 10 instead of the digits
            // pattern, and Search passes it to valNull with false.
            get { return _sortOrder1; }

            set { _sortOrder1 = value; }
        }

        /// <summary>
        /// Gets or sets IsRequired1 property
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_1 {
            // With only a display name attribute it takes true, false or null; Search appends its
            // ToString text, True or False, and passes the flag true as for the numeric criteria.
            get { return _isRequired1; }

            set { _isRequired1 = value; }
        }

        /// <summary>
        /// Gets or sets EntryID2 property
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 {
            // End of the EntryID range; GenericCompare is declared with EntryID_1 as the property
            // to compare and GreaterThanOrEqual as the operator, so a start of 10 with an end of 5
            // is the case its error message describes, while 10 and 10 is not.
            get { return _entryId2; }

            set { _entryId2 = value; }
        }

        /// <summary>
        /// Gets or sets ProcessingActionFK2 property
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProcessingActionFK")]
        public int? ProcessingActionFK_2 {
            // Same pairing as EntryID_2, here against ProcessingActionFK_1, on top of the
            // digits-only pattern.
            get { return _processingActionFK2; }

            set { _processingActionFK2 = value; }
        }

        /// <summary>
        /// Gets or sets ParentFK2 property
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ParentFK_2 {
            get { return _parentFK2; }

            set { _parentFK2 = value; }
        }

        /// <summary>
        /// Gets or sets ActionBy2 property
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 {
            get { return _actionBy2; }

            set { _actionBy2 = value; }
        }

        /// <summary>
        /// Gets or sets ActionRequired2 property
        /// </summary>
        [Display(Name = "ActionRequired")]
        [MaxLength(500)]
        public string ActionRequired_2 {
            // Text member of its pair, so it has no comparison attribute, only the same 500 length
            // limit as ActionRequired_1.
            get { return _actionRequired2; }

            set { _actionRequired2 = value; }
        }

        /// <summary>
        /// Gets or sets ExpectedDuration2 property
        /// </summary>
        [Display(Name = "ExpectedDuration")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpectedDuration_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ExpectedDuration_2 {
            // Compared against ExpectedDuration_1 with GreaterThanOrEqual; both ends must also be
            // digits only when set.
            get { return _expectedDuration2; }

            set { _expectedDuration2 = value; }
        }

        /// <summary>
        /// Gets or sets DurationUnit2 property
        /// </summary>
        [Display(Name = "DurationUnit")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DurationUnit_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? DurationUnit_2 {
            get { return _durationUnit2; }

            set { _durationUnit2 = value; }
        }

        /// <summary>
        /// Gets or sets SortOrder2 property
        /// </summary>
        [MaxLength(10)]
        [Display(Name = "SortOrder")]
        public string SortOrder_2 {
            // Text member of its pair, with the same length limit of 10 as SortOrder_1 and no
            // comparison attribute.
            get { return _sortOrder2; }

            set { _sortOrder2 = value; }
        }

        /// <summary>
        /// Gets or sets IsRequired2 property
        /// </summary>
        [Display(Name = "IsRequired")]
        public bool? IsRequired_2 {
            get { return _isRequired2; }

            set { _isRequired2 = value; }
        }

        /// <summary>
        /// Readable only inside this class because the getter is private, while the setter is
        /// public, so outside code can assign the value but only Search reads it back.
        /// </summary>
        public string SysDataSP {
            private get {
                return _sysDataSP;
            }

            set {
                // Any string is accepted, null included; string.Concat treats a null element as
                // empty, so a null here adds nothing between the first two fixed fragments.
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Generic search method for the BailRequestProcessingAction entity
        /// </summary>
        public string Search() {
            // The array order is the output order: fixed text, SysDataSP, fixed text, the user
            // entry ID from session, fixed text, the session ID, then the criteria in the listed
            // order. Both session reads pass the same second argument. Each criterion gives either
            // an empty string when null or its own fixed prefix followed by valNull of its
            // ToString text; for example EntryID_1 = 7 with EntryID_2 = null yields the EntryID_1
            // prefix plus valNull("7", true) and nothing for EntryID_2. string.Concat joins the
            // pieces with no separator.
            return string.Concat(new string[]
                        {
                                global::A.OTWB.B(5722),
                                SysDataSP,
                                global::A.OTWB.B(16373),
                                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)),
                                global::A.OTWB.B(16392),
                                ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)),
                                EntryID_1 == null ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true),
                                EntryID_2 == null ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true),
                                ProcessingActionFK_1 == null ? "" : global::A.OTWB.B(258966) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_1.ToString(), true),
                                ProcessingActionFK_2 == null ? "" : global::A.OTWB.B(259019) + ErpWeb.Services.MyCode.Utils.valNull(ProcessingActionFK_2.ToString(), true),
                                ParentFK_1 == null ? "" : global::A.OTWB.B(197817) + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true),
                                ParentFK_2 == null ? "" : global::A.OTWB.B(197850) + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true),
                                ActionBy_1 == null ? "" : global::A.OTWB.B(210667) + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true),
                                ActionBy_2 == null ? "" : global::A.OTWB.B(210700) + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true),
                                ActionRequired_1 == null ? "" : global::A.OTWB.B(259072) + ErpWeb.Services.MyCode.Utils.valNull(ActionRequired_1.ToString(), false),
                                ExpectedDuration_1 == null ? "" : global::A.OTWB.B(259117) + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_1.ToString(), true),
                                ExpectedDuration_2 == null ? "" : global::A.OTWB.B(259166) + ErpWeb.Services.MyCode.Utils.valNull(ExpectedDuration_2.ToString(), true),
                                DurationUnit_1 == null ? "" : global::A.OTWB.B(259215) + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_1.ToString(), true),
                                DurationUnit_2 == null ? "" : global::A.OTWB.B(259256) + ErpWeb.Services.MyCode.Utils.valNull(DurationUnit_2.ToString(), true),
                                SortOrder_1 == null ? "" : global::A.OTWB.B(259297) + ErpWeb.Services.MyCode.Utils.valNull(SortOrder_1.ToString(), false),
                                IsRequired_1 == null ? "" : global::A.OTWB.B(25044) + ErpWeb.Services.MyCode.Utils.valNull(IsRequired_1.ToString(), true)
                        });
        }
    }
}
