/*
 * Holds the range filters for searching overtime processing records and turns them into a
 * stored-procedure call. Each field comes as a pair, where _1 is the lower bound and _2 is the
 * upper bound. Data-annotation attributes check the input before Search runs: numbers must be
 * digits only, Notes is limited to 150 characters, and each upper bound must be at least its lower
 * bound. Search returns the EXEC text as a string and does not run it. The procedure name is taken
 * from SysDataSP, which model binding cannot fill because the class-level Bind excludes it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Web;
using System.Web.Security;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class OverTimeProcessing_Search
    {
        //Region Properties-------------------------------------------
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// Lower bound of the OverTimeFK range. GenericCompare on OverTimeFK_2 checks the upper
        /// bound against this value.
        /// </summary>
        [Display(Name = "OverTimeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OverTimeFK_1 { get; set; }
        [Display(Name = "OverTimeProcessingActionFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OverTimeProcessingActionFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// Lower date bound. DisplayFormat also applies in edit mode, so the input shows day,
        /// abbreviated month and four-digit year instead of the culture default.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateCompleted")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateCompleted_1 { get; set; }
        /// <summary>
        /// Free-text filter. MaxLength(150) is enforced at validation time, so longer input fails
        /// before Search builds any SQL.
        /// </summary>
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Upper bound, compared to EntryID_1 by GenericCompare. For example, EntryID_1 = 10 with
        /// EntryID_2 = 5 fails with the message shown, while 10 and 10 pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "OverTimeFK")]
        [GenericCompare(CompareToPropertyName = "OverTimeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OverTimeFK_2 { get; set; }
        [Display(Name = "OverTimeProcessingActionFK")]
        [GenericCompare(CompareToPropertyName = "OverTimeProcessingActionFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? OverTimeProcessingActionFK_2 { get; set; }
        [Display(Name = "ActionBy")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get; set; }
        /// <summary>
        /// The same greater-or-equal rule as the numeric pairs, applied to dates through
        /// GenericCompare.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateStarted_2 { get; set; }
        [Display(Name = "DateCompleted")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateCompleted_2 { get; set; }
        [MaxLength(150)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        //End Region Properties --------------------------------------------

        string _sysDataSP = @"[5s_sp_5s_OverTimeProcessing_RS]";
        /// <summary>
        /// Outside code can set this but only this class can read it. The default name is already
        /// bracketed because Search splices it in as it stands.
        /// </summary>
        public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

        /// <summary>
        /// Builds SQL text only. The caller must execute it, and must validate the model first if
        /// the range rules should hold.
        /// </summary>
        public string Search()
        {
            // Session values fall back to "0" when absent, and only the session ID is quoted. A
            // parameter is added only when its filter is set. With only EntryID_1 = 10, the text
            // ends at the @AppSID value followed by ", @EntryID_1=" and valNull's output for "10".
            // Dates pass through Utils.ToDateString before valNull. A null Notes_1 is skipped, but
            // an empty string is still appended.
            return @"EXEC "
            + SysDataSP
            + @" @LoginSessionID = " + Utils.GetSessionValue(Sessions.UserEntryID, "0")
            + @", @AppSID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0"))
            + (!EntryID_1.HasValue ? "" : @", @EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : @", @EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
            + (!OverTimeFK_1.HasValue ? "" : @", @OverTimeFK_1=" + Utils.valNull(OverTimeFK_1.ToString(), true))
            + (!OverTimeFK_2.HasValue ? "" : @", @OverTimeFK_2=" + Utils.valNull(OverTimeFK_2.ToString(), true))
            + (!OverTimeProcessingActionFK_1.HasValue ? "" : @", @OverTimeProcessingActionFK_1=" + Utils.valNull(OverTimeProcessingActionFK_1.ToString(), true))
            + (!OverTimeProcessingActionFK_2.HasValue ? "" : @", @OverTimeProcessingActionFK_2=" + Utils.valNull(OverTimeProcessingActionFK_2.ToString(), true))
            + (!ActionBy_1.HasValue ? "" : @", @ActionBy_1=" + Utils.valNull(ActionBy_1.ToString(), true))
            + (!ActionBy_2.HasValue ? "" : @", @ActionBy_2=" + Utils.valNull(ActionBy_2.ToString(), true))
            + (!DateStarted_1.HasValue ? "" : @", @DateStarted_1=" + Utils.valNull(Utils.ToDateString(DateStarted_1)))
            + (!DateStarted_2.HasValue ? "" : @", @DateStarted_2=" + Utils.valNull(Utils.ToDateString(DateStarted_2)))
            + (!DateCompleted_1.HasValue ? "" : @", @DateCompleted_1=" + Utils.valNull(Utils.ToDateString(DateCompleted_1)))
            + (!DateCompleted_2.HasValue ? "" : @", @DateCompleted_2=" + Utils.valNull(Utils.ToDateString(DateCompleted_2)))
            + (Notes_1 == null ? "" : @", @Notes_1=" + Utils.valNull(Notes_1, false))
            ;
        }
    }
}
