/*
 * Holds optional range filters for processing records and turns them into one command string. Most
 * fields come as a pair, with the _1 property as a start and the _2 property as an end, and data
 * annotations check the form input before Search runs. Search joins the text held in SysDataSP,
 * the user and session values, and then a piece for each numeric or date filter that has a value,
 * plus Notes_1 when it is not null. A filter left null adds nothing, so an empty form yields only
 * the leading part.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using A;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CacRegistrationAppnProcessing_Search
    {
        /// <summary>
        /// With no arguments, every filter starts null and SysDataSP keeps its default text.
        /// </summary>
        public CacRegistrationAppnProcessing_Search() { }
        /// <summary>
        /// The pattern accepts digits only, so a negative start fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CacRegistrationAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacRegistrationAppnFK_1 { get; set; }
        [Display(Name = "CacRegistrationAppnProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CacRegistrationAppnProcessingActionFK_1 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited in dd-MMM-yyyy form, with the day number, a short month name
        /// and a four-digit year.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateCompleted_1 { get; set; }
        /// <summary>
        /// Notes is limited to 150 characters and has no start-to-end check.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_1 { get; set; }
        /// <summary>
        /// GenericCompare checks this end against the start named in CompareToPropertyName, and the
        /// end must be at least as large. That name is plain text, so renaming a _1 property
        /// without changing it leaves the check pointing at nothing.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CacRegistrationAppnFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacRegistrationAppnFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CacRegistrationAppnFK_2 { get; set; }
        [Display(Name = "CacRegistrationAppnProcessingActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CacRegistrationAppnProcessingActionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CacRegistrationAppnProcessingActionFK_2 { get; set; }
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ActionBy_2 { get; set; }
        /// <summary>
        /// Date ends are checked the same way, so an end date earlier than its start fails
        /// validation.
        /// </summary>
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateStarted_2 { get; set; }
        [Display(Name = "DateCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateCompleted_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(150)]
        public string Notes_2 { get; set; }
        /// <summary>
        /// This default text comes from OTWB.B with a fixed number and is placed at the head of the
        /// Search result.
        /// </summary>
        private string sysDataSP = OTWB.B(1132913);
        /// <summary>
        /// The class-level Bind attribute keeps this property out of model binding, so a form post
        /// cannot set it. Only code can set it, through the public setter, and only this class can
        /// read it.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        public string Search()
        {
            // The order is fixed: SysDataSP, the user entry and the session come first, then each
            // range gives its start piece before its end piece. Integers go through Utils.valNull
            // with true, and dates are first made into text by Utils.ToDateString. Notes_1 goes
            // through valNull with false. For example, EntryID_1 = 5 with EntryID_2 null adds
            // OTWB.B(16669) followed by the valNull result for "5", and adds nothing for the end.
            return OTWB.B(5722) + SysDataSP +
                OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
                OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) + ((this.EntryID_1.HasValue) ? (OTWB.B(16669) + Utils.valNull(this.EntryID_1.ToString(), true)) : "")
                + ((this.EntryID_2.HasValue) ? (OTWB.B(16700) + Utils.valNull(this.EntryID_2.ToString(), true)) : "")
                            + ((this.CacRegistrationAppnFK_1.HasValue) ? (OTWB.B(1131663) + Utils.valNull(this.CacRegistrationAppnFK_1.ToString(), true)) : "")
                + ((this.CacRegistrationAppnFK_2.HasValue) ? (OTWB.B(1131722) + Utils.valNull(this.CacRegistrationAppnFK_2.ToString(), true)) : "")
                            + ((this.CacRegistrationAppnProcessingActionFK_1.HasValue) ? (OTWB.B(1132984) + Utils.valNull(this.CacRegistrationAppnProcessingActionFK_1.ToString(), true)) : "")
                + ((this.CacRegistrationAppnProcessingActionFK_2.HasValue) ? (OTWB.B(1133075) + Utils.valNull(this.CacRegistrationAppnProcessingActionFK_2.ToString(), true)) : "")
                            + ((this.ActionBy_1.HasValue) ? (OTWB.B(210667) + Utils.valNull(this.ActionBy_1.ToString(), true)) : "")
                + ((this.ActionBy_2.HasValue) ? (OTWB.B(210700) + Utils.valNull(this.ActionBy_2.ToString(), true)) : "")
                            + ((this.DateStarted_1.HasValue) ? (OTWB.B(178282) + Utils.valNull(Utils.ToDateString(this.DateStarted_1))) : "")
                + ((this.DateStarted_2.HasValue) ? (OTWB.B(178321) + Utils.valNull(Utils.ToDateString(this.DateStarted_2))) : "")
                            + ((this.DateCompleted_1.HasValue) ? (OTWB.B(192288) + Utils.valNull(Utils.ToDateString(this.DateCompleted_1))) : "")
                + ((this.DateCompleted_2.HasValue) ? (OTWB.B(192331) + Utils.valNull(Utils.ToDateString(this.DateCompleted_2))) : "")
                            + ((this.Notes_1 != null) ? (OTWB.B(17503) + Utils.valNull(this.Notes_1, false)) : "");
        }
    }
}
