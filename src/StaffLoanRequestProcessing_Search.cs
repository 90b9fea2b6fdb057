/*
 * Holds criteria for searching staff loan request processing records as optional start/end pairs,
 * with suffix _1 for the lower bound and _2 for the upper, and turns the filled ones into one
 * argument string. MVC model binding fills the properties from a request, skipping SysDataSP so it
 * keeps its default procedure name. Data annotations then check digit-only numbers, the Notes
 * length cap, and that each _2 value is not below its _1 partner. Search reads the user and
 * session IDs from session state and appends a name:value part for each criterion that has a
 * value.
 */
using System;
using System.Web.Mvc;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [Bind(Exclude = "SysDataSP")]
    public partial class StaffLoanRequestProcessing_Search
    {
        /// <summary>
        /// The pattern is checked against the value's string form, so a negative number such as -5
        /// fails, while a null (unset) value passes because RegularExpression treats null as valid.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StaffLoanRequestFK")]
        public int? StaffLoanRequestFK_1 { get; set; }
        [Display(Name = "StaffLoanRequestProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffLoanRequestProcessingActionFK_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, a month abbreviation and a four-digit
        /// year, and ApplyFormatInEditMode keeps that format in input fields too.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_1 { get; set; }
        /// <summary>
        /// Caps a notes filter at 150 characters, checked during model validation.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare checks this value against EntryID_1
        /// with GreaterThanOrEqual, so EntryID_1 = 10 with EntryID_2 = 4 raises the
        /// end-before-start error, while equal values pass.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "StaffLoanRequestFK")]
        [GenericCompare(CompareToPropertyName = "StaffLoanRequestFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StaffLoanRequestFK_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "StaffLoanRequestProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StaffLoanRequestProcessingActionFK")]
        public int? StaffLoanRequestProcessingActionFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionBy")]
        public int? ActionBy_2 { get; set; }
        /// <summary>
        /// Same rule for dates: DateStarted_2 must not be earlier than DateStarted_1, so a one-day
        /// range uses the same date in both.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStarted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStarted_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [Display(Name = "DateCompleted")]
        public DateTime? DateCompleted_2 { get; set; }
        /// <summary>
        /// Upper member of the Notes pair, with the same 150-character cap as Notes_1.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// Default name of the stored procedure that Search puts first in its output.
        /// </summary>
        private string _sSysDataSP="tblStaffLoanRequestProcessing_Search";
        /// <summary>
        /// The private getter keeps the name readable only inside the class, and the Bind exclusion
        /// on the class stops a posted form from overwriting it.
        /// </summary>
        public string SysDataSP { private get{return _sSysDataSP; } set{_sSysDataSP = value;}}
        /// <summary>
        /// Builds the argument string from the current property values, so it should run after
        /// binding and validation have filled and checked them.
        /// </summary>
        public string Search()
        {
            // Opens with the quoted SP, UserID and SessionID parts, passing "0" to GetSessionValue
            // as the fallback. A criterion adds its ",name:value" part only when it has a value,
            // so with only EntryID_1 = 7 set, a single EntryID_1 part follows SessionID. Numbers
            // go through valNull with true and dates through ToDateString then valNull; Notes_1
            // goes through valNull with false.
            return "SP:'" + SysDataSP + "',UserID:'" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "',SessionID:'" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                    (EntryID_1.HasValue ? ",EntryID_1:" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                    (EntryID_2.HasValue ? ",EntryID_2:" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                    (StaffLoanRequestFK_1.HasValue ? ",StaffLoanRequestFK_1:" + Utils.valNull(StaffLoanRequestFK_1.ToString(), true) : "") +
                    (StaffLoanRequestFK_2.HasValue ? ",StaffLoanRequestFK_2:" + Utils.valNull(StaffLoanRequestFK_2.ToString(), true) : "") +
                    (StaffLoanRequestProcessingActionFK_1.HasValue ? ",StaffLoanRequestProcessingActionFK_1:" + Utils.valNull(StaffLoanRequestProcessingActionFK_1.ToString(), true) : "") +
                    (StaffLoanRequestProcessingActionFK_2.HasValue ? ",StaffLoanRequestProcessingActionFK_2:" + Utils.valNull(StaffLoanRequestProcessingActionFK_2.ToString(), true) : "") +
                    (ActionBy_1.HasValue ? ",ActionBy_1:" + Utils.valNull(ActionBy_1.ToString(), true) : "") +
                    (ActionBy_2.HasValue ? ",ActionBy_2:" + Utils.valNull(ActionBy_2.ToString(), true) : "") +
                    (DateStarted_1.HasValue ? ",DateStarted_1:" + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                    (DateStarted_2.HasValue ? ",DateStarted_2:" + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                    (DateCompleted_1.HasValue ? ",DateCompleted_1:" + Utils.valNull(Utils.ToDateString(DateCompleted_1)) : "") +
                    (DateCompleted_2.HasValue ? ",DateCompleted_2:" + Utils.valNull(Utils.ToDateString(DateCompleted_2)) : "") +
                    (Notes_1 != null ? ",Notes_1:" + Utils.valNull(Notes_1, false) : "");
        }
    }
}
