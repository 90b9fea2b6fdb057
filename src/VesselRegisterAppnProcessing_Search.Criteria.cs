/*
 * Holds the criteria a user enters to search vessel register application processing records and
 * turns them into the text of a stored-procedure call. Each searchable column has a start property
 * (suffix _1) and an end property (suffix _2). Data annotations validate each value, and each
 * numeric or date end value is set up to be compared against its start. Search reads the current
 * property values plus two session values and concatenates an EXEC statement for the procedure
 * held in SysDataSP, adding a named parameter only for criteria that have a value. The properties
 * must be filled, typically by MVC model binding, before Search is called.
 */
namespace ErpWeb.Services.Models
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    using ErpWeb.Services.MyCode;

    using Newtonsoft.Json;

    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class VesselRegisterAppnProcessing_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range. The pattern admits only digit strings, so a negative
        /// number fails validation, while a null value passes and simply leaves this bound out of
        /// the Search text.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _XEntryID; }
            set { _XEntryID = value; }
        }
        /// <summary>
        /// Backing field for EntryID_1; the DebuggerBrowsable setting hides it in debugger views so
        /// only the property shows, and the same applies to every field below.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XEntryID;


        /// <summary>
        /// VesselRegisterAppnFK
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselRegisterAppnFK")]
        public int? VesselRegisterAppnFK_1
        {
            get { return _XVesselRegisterAppnFK; }
            set { _XVesselRegisterAppnFK = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XVesselRegisterAppnFK;


        /// <summary>
        /// Start of the processing action key range. Search tests HasValue rather than the number
        /// itself, so 0 counts as a value and is sent to the procedure.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselRegisterAppnProcessingActionFK")]
        public int? VesselRegisterAppnProcessingActionFK_1
        {
            get { return _XVesselRegisterAppnProcessingActionFK; }
            set { _XVesselRegisterAppnProcessingActionFK = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XVesselRegisterAppnProcessingActionFK;


        /// <summary>
        /// ActionBy is searched as a numeric range rather than a single match: this is the low end
        /// and ActionBy_2 the high end.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1
        {
            get { return _XActionBy; }
            set { _XActionBy = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XActionBy;


        /// <summary>
        /// Start of the DateStarted range. DataType.Date and the display format render it as
        /// two-digit day, abbreviated month name and four-digit year, and ApplyFormatInEditMode
        /// makes edit fields use the same pattern, so the value shown for editing reads the same as
        /// the value shown for display.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1
        {
            get { return _XDateStarted; }
            set { _XDateStarted = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _XDateStarted;


        /// <summary>
        /// Start of the DateCompleted range, formatted the same way; Search converts it with
        /// Utils.ToDateString rather than ToString before passing it to Utils.valNull.
        /// </summary>
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1
        {
            get { return _XDateCompleted; }
            set { _XDateCompleted = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _XDateCompleted;

        /// <summary>
        /// Notes
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _XNotes; }
            set { _XNotes = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XNotes;

        /// <summary>
        /// End of the EntryID range. GenericCompare is configured against EntryID_1 with
        /// GreaterThanOrEqual, so a start of 7 with an end of 3 draws the configured message, while
        /// 7 and 7 meet the rule.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _XEntryID2; }
            set { _XEntryID2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XEntryID2;


        /// <summary>
        /// VesselRegisterAppnFK
        /// </summary>
        [GenericCompare(CompareToPropertyName = "VesselRegisterAppnFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "VesselRegisterAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VesselRegisterAppnFK_2
        {
            get { return _XVesselRegisterAppnFK2; }
            set { _XVesselRegisterAppnFK2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XVesselRegisterAppnFK2;


        /// <summary>
        /// Upper bound for the processing action key. Search adds each end of a range
        /// independently, so either bound may be given alone to make an open-ended range.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "VesselRegisterAppnProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VesselRegisterAppnProcessingActionFK")]
        public int? VesselRegisterAppnProcessingActionFK_2
        {
            get { return _XVesselRegisterAppnProcessingActionFK2; }
            set { _XVesselRegisterAppnProcessingActionFK2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XVesselRegisterAppnProcessingActionFK2;


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_2
        {
            get { return _XActionBy2; }
            set { _XActionBy2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _XActionBy2;


        /// <summary>
        /// End of the DateStarted range, configured against DateStarted_1; it shares its display
        /// name with the start property, so both range inputs carry the same label.
        /// </summary>
        [Display(Name = "DateStarted")]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_2
        {
            get { return _XDateStarted2; }
            set { _XDateStarted2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _XDateStarted2;


        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_2
        {
            get { return _XDateCompleted2; }
            set { _XDateCompleted2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _XDateCompleted2;

        /// <summary>
        /// Notes
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _XNotes2; }
            set { _XNotes2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _XNotes2;


        /// <summary>
        /// Default procedure name, read by Search on every call, so a value set through the
        /// property takes effect on the next call.
        /// </summary>
        string _SysDataSP = "brsp_searchVesselRegisterAppnProcessing";
        /// <summary>
        /// The setter is public but the getter private, so outside code can point Search at another
        /// procedure yet cannot read the name back; the Bind exclusion on the class keeps MVC model
        /// binding from setting it from request data.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        public string Search()
        {
            // Each named parameter is written as the property's own name, suffix included, so the
            // procedure must declare parameters with exactly these names. The nullable checks skip
            // unset values, while the string check is against null only, so an empty string
            // assigned in code is still appended.
            return
            "EXEC " + SysDataSP + " " +
            Utils.GetSessionValue(Sessions.UserEntryID) +
            ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1.HasValue ? ", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (VesselRegisterAppnFK_1.HasValue ? ", @VesselRegisterAppnFK_1=" + Utils.valNull(VesselRegisterAppnFK_1.ToString(), true) : "") +
            (VesselRegisterAppnFK_2.HasValue ? ", @VesselRegisterAppnFK_2=" + Utils.valNull(VesselRegisterAppnFK_2.ToString(), true) : "") +
            (VesselRegisterAppnProcessingActionFK_1.HasValue ? ", @VesselRegisterAppnProcessingActionFK_1=" + Utils.valNull(VesselRegisterAppnProcessingActionFK_1.ToString(), true) : "") +
            (VesselRegisterAppnProcessingActionFK_2.HasValue ? ", @VesselRegisterAppnProcessingActionFK_2=" + Utils.valNull(VesselRegisterAppnProcessingActionFK_2.ToString(), true) : "") +
            (ActionBy_1.HasValue ? ", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true) : "") +
            (ActionBy_2.HasValue ? ", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true) : "") +
            (DateStarted_1.HasValue ? ", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
            (DateStarted_2.HasValue ? ", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
            (DateCompleted_1.HasValue ? ", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
            (DateCompleted_2.HasValue ? ", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
            (Notes_1 == null ? "" : ", @Notes_1=" + Utils.valNull(Notes_1, false));
        }

    }

}
