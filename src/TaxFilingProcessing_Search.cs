/*
 * Holds optional start and end search criteria bound from a web form and turns them into one T-SQL
 * exec command string for a stored procedure. Each criterion is a pair of properties, where the _1
 * property is the start and the _2 property is the end. Data annotations validate the pairs, and
 * each numeric and date end value carries a GenericCompare check against its start. Search reads
 * two session values and every criterion that was set, and it adds a named parameter only for
 * those. The procedure name comes from SysDataSP, which defaults to a fixed name and is set only
 * from code before Search is called.
 */
using System;
using System.Diagnostics;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
namespace ErpWeb.Services.Models
{
    #region Search
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxFilingProcessing_Search
    {
        /// <summary>
        /// Start of the EntryID range. RegularExpressionAttribute treats a null value as valid, so
        /// leaving the field blank passes validation and drops the criterion from the search.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_1;
        /// <summary>
        /// End of the EntryID range. GenericCompare checks it against EntryID_1 with
        /// GreaterThanOrEqual. For example, a start of 10 and an end of 5 fails with the message
        /// shown, and a start of 10 and an end of 10 passes.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _EntryID_2;
        /// <summary>
        /// Start of the TaxFilingFK range. It follows the same digits-only rule as EntryID_1.
        /// </summary>
        [Display(Name = "TaxFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingFK_1
        {
            get { return _TaxFilingFK_1; }
            set { _TaxFilingFK_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxFilingFK_1;
        /// <summary>
        /// End of the TaxFilingFK range, which must be greater than or equal to TaxFilingFK_1.
        /// </summary>
        [Display(Name = "TaxFilingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxFilingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxFilingFK_2
        {
            get { return _TaxFilingFK_2; }
            set { _TaxFilingFK_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxFilingFK_2;
        [Display(Name = "TaxFilingProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingProcessingActionFK_1
        {
            get { return _TaxFilingProcessingActionFK_1; }
            set { _TaxFilingProcessingActionFK_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxFilingProcessingActionFK_1;
        /// <summary>
        /// End of the TaxFilingProcessingActionFK range, which must be greater than or equal to the
        /// start value.
        /// </summary>
        [Display(Name = "TaxFilingProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxFilingProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? TaxFilingProcessingActionFK_2
        {
            get { return _TaxFilingProcessingActionFK_2; }
            set { _TaxFilingProcessingActionFK_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _TaxFilingProcessingActionFK_2;
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1
        {
            get { return _ActionBy_1; }
            set { _ActionBy_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ActionBy_1;
        /// <summary>
        /// End of the ActionBy range, which must be greater than or equal to ActionBy_1.
        /// </summary>
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2
        {
            get { return _ActionBy_2; }
            set { _ActionBy_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? _ActionBy_2;
        /// <summary>
        /// Start of the DateStarted range. ApplyFormatInEditMode makes the edit box show the same
        /// day, three-letter month and four-digit year pattern as read-only display.
        /// </summary>
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1
        {
            get { return _DateStarted_1; }
            set { _DateStarted_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_1;
        /// <summary>
        /// End of the DateStarted range. GenericCompare rejects an end date earlier than
        /// DateStarted_1.
        /// </summary>
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2
        {
            get { return _DateStarted_2; }
            set { _DateStarted_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateStarted_2;
        /// <summary>
        /// Start of the DateCompleted range. It is formatted like DateStarted.
        /// </summary>
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1
        {
            get { return _DateCompleted_1; }
            set { _DateCompleted_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted_1;
        /// <summary>
        /// End of the DateCompleted range, which must be on or after DateCompleted_1.
        /// </summary>
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = @"{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2
        {
            get { return _DateCompleted_2; }
            set { _DateCompleted_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? _DateCompleted_2;
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_1;
        /// <summary>
        /// Second Notes criterion, with the same 150-character limit.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _Notes_2;
        /// <summary>
        /// Default stored procedure name placed after exec. The class-level Bind attribute excludes
        /// SysDataSP, so a form post cannot replace it. The private getter lets only this class
        /// read it.
        /// </summary>
        private string _SysDataSP = "wSysDataSearch";
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        /// <summary>
        /// The MVC default model binder needs a parameterless constructor to create the object
        /// before it fills the properties from the request.
        /// </summary>
        public TaxFilingProcessing_Search()
        {
        }
        public string Search()
        {
            string _Result = "";
            // Each ternary yields an empty string for a null property, so an unset criterion
            // leaves out the parameter name as well as the value. Numbers pass through valNull
            // with true, text passes with false, and dates first go through ToDateString. For
            // example, with only TaxFilingFK_2 set to 42, the only criterion added is
            // ",@Field_270_02=" followed by valNull's output for "42".
            _Result = "exec " + SysDataSP + " " +
                "@Param1='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, ErpWeb.Services.MyCode.Utils.IDType.String) + "' " +
                ",@SessionID='" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, ErpWeb.Services.MyCode.Utils.IDType.String) + "' " +
                (EntryID_1 == null ? "" : ",@Field_95_01=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : ",@Field_95_02=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (TaxFilingFK_1 == null ? "" : ",@Field_270_01=" + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingFK_1.ToString(), true)) +
                (TaxFilingFK_2 == null ? "" : ",@Field_270_02=" + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingFK_2.ToString(), true)) +
                (TaxFilingProcessingActionFK_1 == null ? "" : ",@Field_272_01=" + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingProcessingActionFK_1.ToString(), true)) +
                (TaxFilingProcessingActionFK_2 == null ? "" : ",@Field_272_02=" + ErpWeb.Services.MyCode.Utils.valNull(TaxFilingProcessingActionFK_2.ToString(), true)) +
                (ActionBy_1 == null ? "" : ",@Field_098_01=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_1.ToString(), true)) +
                (ActionBy_2 == null ? "" : ",@Field_098_02=" + ErpWeb.Services.MyCode.Utils.valNull(ActionBy_2.ToString(), true)) +
                (DateStarted_1 == null ? "" : ",@Field_130_01=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) +
                (DateStarted_2 == null ? "" : ",@Field_130_02=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) +
                (DateCompleted_1 == null ? "" : ",@Field_273_01=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_1))) +
                (DateCompleted_2 == null ? "" : ",@Field_273_02=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateCompleted_2))) +
                (Notes_1 == null ? "" : ",@UP_Field_32=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false)) +
            "";
            // Returns the finished exec string with a trailing space after the last session value,
            // or after the last criterion if any were added.
            return _Result;
        }
    }
    #endregion
}
