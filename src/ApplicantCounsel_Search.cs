/*
 * Holds the criteria of an applicant-counsel search form as paired lower (_1) and upper (_2)
 * bounds and turns them into one command string that calls a stored procedure. MVC binds the
 * bounds from the request and the attributes validate them. Search then joins the procedure name,
 * the current user's entry id and the quoted session id with the bounds that have a value, in a
 * fixed order. A bound left empty adds nothing, not even its comma, so the procedure receives only
 * the filled values.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;
 
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP keeps model binding from setting the procedure name from request data,
    /// so only code can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ApplicantCounsel_Search
    {
        /// <summary>
        /// Each _1 property is the lower bound of a range. The pattern accepts digits only, so a
        /// negative number fails validation.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CaseApplicantFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CaseApplicantFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CounselFK")]
        public int? CounselFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, a three-letter month and a four-digit
        /// year.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "DateStarted")]
        public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateStopped")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateStopped_1 { get; set; }
        /// <summary>
        /// The flag has no range: its _1 value is the one Search passes.
        /// </summary>
        [Display(Name = "IsLeadCounsel")]
        public bool? IsLeadCounsel_1 { get; set; }
        /// <summary>
        /// Fees are shown with two decimal places, so 1500 appears as 1500.00.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "EstimatedLegalFees")]
        public decimal? EstimatedLegalFees_1 { get; set; }
        /// <summary>
        /// Each _2 property is the upper bound of the matching _1 property, with the compare
        /// attribute set to GreaterThanOrEqual against it.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CaseApplicantFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CaseApplicantFK")]
        public int? CaseApplicantFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CounselFK")]
        [GenericCompare(CompareToPropertyName = "CounselFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CounselFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStarted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStarted_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DateStopped")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateStopped_2 { get; set; }
        [Display(Name = "IsLeadCounsel")]
        public bool? IsLeadCounsel_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "EstimatedLegalFees_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EstimatedLegalFees")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? EstimatedLegalFees_2 { get; set; }
        /// <summary>
        /// This is the procedure name that starts the command. The private getter means only Search
        /// reads it.
        /// </summary>
        public string SysDataSP { private get; set; } = "sp_ERP_ApplicantCounsel_search";
        /// <summary>
        /// Returns the command text and does not run it. The user entry id and the session id are
        /// read from session values through Utils.
        /// </summary>
        public string Search()
        {
            // Values are appended as lower then upper bound for EntryID, CaseApplicantFK,
            // CounselFK, DateStarted and DateStopped, then IsLeadCounsel_1, then both fee bounds.
            // With only EntryID_1 = 5 and CounselFK_1 = 3 set, the result is the procedure name,
            // the user id, the quoted session id, then the formatted 5 and 3, each after a comma.
            // Dates pass through ToDateString first. Fees use the invariant culture, so the
            // decimal separator is always a dot and never adds a comma to the list.
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + "," + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (!EntryID_1.HasValue ? "" : "," + Utils.valNull(EntryID_1.ToString(), true)) + (!EntryID_2.HasValue ? "" : "," + Utils.valNull(EntryID_2.ToString(), true)) + (!CaseApplicantFK_1.HasValue ? "" : "," + Utils.valNull(CaseApplicantFK_1.ToString(), true)) + (!CaseApplicantFK_2.HasValue ? "" : "," + Utils.valNull(CaseApplicantFK_2.ToString(), true)) + (!CounselFK_1.HasValue ? "" : "," + Utils.valNull(CounselFK_1.ToString(), true)) + (!CounselFK_2.HasValue ? "" : "," + Utils.valNull(CounselFK_2.ToString(), true)) + (!DateStarted_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStarted_1))) + (!DateStarted_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStarted_2))) + (!DateStopped_1.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStopped_1))) + (!DateStopped_2.HasValue ? "" : "," + Utils.valNull(Utils.ToDateString(DateStopped_2))) + (!IsLeadCounsel_1.HasValue ? "" : "," + Utils.valNull(IsLeadCounsel_1.ToString(), true)) + (!EstimatedLegalFees_1.HasValue ? "" : "," + Utils.valNull(EstimatedLegalFees_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (!EstimatedLegalFees_2.HasValue ? "" : "," + Utils.valNull(EstimatedLegalFees_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "";
        }
    }
}
