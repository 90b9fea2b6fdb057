/*
 * Collects search criteria for compliance recommendations as start and end pairs of fields (suffix
 * _1 and _2), which MVC model binding fills and checks through data annotations. Search then turns
 * the filled criteria into one stored-procedure call as text. The call starts with the procedure
 * name and two positional values taken from the session, then appends a named argument for each
 * criterion that has a value. SysDataSP is excluded from binding, so only code can change which
 * procedure is called.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>A class to perform Search ComplianceRecommendation table.</summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class ComplianceRecommendation_Search
    {
        /// <summary>
        /// The parameterless constructor lets the MVC model binder create the instance before it
        /// fills properties from the request.
        /// </summary>
        public ComplianceRecommendation_Search() { }

        // Table Columns

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }


        /// <summary>
        /// The regex only admits digit strings, so negative or decimal input fails validation with
        /// the message shown.
        /// </summary>
        [Display(Name = "ComplianceVisitFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ComplianceVisitFK_1 { get; set; }


        [Display(Name = "RecommendationSummary")]
        [MaxLength(150)]
        public string RecommendationSummary_1 { get; set; }


        [Display(Name = "RecommendationDetails")]
        [MaxLength(550)]
        public string RecommendationDetails_1 { get; set; }


        [Display(Name = "FrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FrequencyFK_1 { get; set; }


        [Display(Name = "ComplianceAssignedTo")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ComplianceAssignedTo_1 { get; set; }


        /// <summary>
        /// Because ApplyFormatInEditMode is true, edit fields show the same day, abbreviated month
        /// and four-digit year pattern as display fields.
        /// </summary>
        [Display(Name = "DateComplied")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? DateComplied_1 { get; set; }


        /// <summary>
        /// The 0.00 format always shows two decimals, so 12.5 displays as 12.50.
        /// </summary>
        [Display(Name = "NonCompliancePenalty")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? NonCompliancePenalty_1 { get; set; }


        /// <summary>
        /// This is the upper bound of a range whose lower bound is EntryID_1; GenericCompare
        /// rejects EntryID_1 = 10 with EntryID_2 = 5 and shows the error given here.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }


        [Display(Name = "ComplianceVisitFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ComplianceVisitFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ComplianceVisitFK_2 { get; set; }


        /// <summary>
        /// Has the same 150-character limit as the start-side summary field.
        /// </summary>
        [Display(Name = "RecommendationSummary")]
        [MaxLength(150)]
        public string RecommendationSummary_2 { get; set; }


        [Display(Name = "RecommendationDetails")]
        [MaxLength(550)]
        public string RecommendationDetails_2 { get; set; }


        [Display(Name = "FrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FrequencyFK_2 { get; set; }


        [Display(Name = "ComplianceAssignedTo")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ComplianceAssignedTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ComplianceAssignedTo_2 { get; set; }


        /// <summary>
        /// The end date is compared to DateComplied_1 in the same way as the numeric ranges, so the
        /// end date must not fall before the start date.
        /// </summary>
        [Display(Name = "DateComplied")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateComplied_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateComplied_2 { get; set; }


        [Display(Name = "NonCompliancePenalty")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "NonCompliancePenalty_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? NonCompliancePenalty_2 { get; set; }


        /// <summary>
        /// This default procedure name is what Search uses unless code assigns another through the
        /// setter.
        /// </summary>
        string _SysDataSP = "[dbo].[CR_Share_ComplianceRecommendation_List]";
        public string SysDataSP
        {
            // The getter is private, so inside this class only Search reads the name, and the Bind
            // exclusion keeps posted form data from setting it.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                // Any assignment replaces the procedure named in the text that later Search calls
                // return.
                _SysDataSP = value;
            }
        }
        #region Utility Methods

        /// <summary>Generates sp parameters based on current state.</summary>
        /// <returns>A string containing the stored procedure call with its parameters.</returns>
        public string Search()
        {
            // The two positional values come first, because T-SQL does not allow positional
            // arguments after named ones. With only EntryID_1 = 7 set, the text becomes the
            // procedure name, a space, the user session value, a comma and the quoted session ID,
            // followed by ",@EntryID_1=" and the valNull result for "7". GetSessionValue is given
            // "NULL" as the fallback when a session value is absent. Penalties are formatted with
            // InvariantCulture so a value such as 12.5 keeps a dot and not a comma, which would
            // otherwise split the argument list.
            return SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "NULL") + "," + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
                (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
                (!ComplianceVisitFK_1.HasValue ? "" : ",@ComplianceVisitFK_1=" + Utils.valNull(ComplianceVisitFK_1.ToString(), true)) +
                (!ComplianceVisitFK_2.HasValue ? "" : ",@ComplianceVisitFK_2=" + Utils.valNull(ComplianceVisitFK_2.ToString(), true)) +
                (RecommendationSummary_1 == null ? "" : ",@RecommendationSummary_1=" + Utils.valNull(RecommendationSummary_1)) +
                (RecommendationDetails_1 == null ? "" : ",@RecommendationDetails_1=" + Utils.valNull(RecommendationDetails_1)) +
                (!FrequencyFK_1.HasValue ? "" : ",@FrequencyFK_1=" + Utils.valNull(FrequencyFK_1.ToString(), true)) +
                (!FrequencyFK_2.HasValue ? "" : ",@FrequencyFK_2=" + Utils.valNull(FrequencyFK_2.ToString(), true)) +
                (!ComplianceAssignedTo_1.HasValue ? "" : ",@ComplianceAssignedTo_1=" + Utils.valNull(ComplianceAssignedTo_1.ToString(), true)) +
                (!ComplianceAssignedTo_2.HasValue ? "" : ",@ComplianceAssignedTo_2=" + Utils.valNull(ComplianceAssignedTo_2.ToString(), true)) +
                (!DateComplied_1.HasValue ? "" : ",@DateComplied_1=" + Utils.valNull(Utils.ToDateString(DateComplied_1))) +
                (!DateComplied_2.HasValue ? "" : ",@DateComplied_2=" + Utils.valNull(Utils.ToDateString(DateComplied_2))) +
                (!NonCompliancePenalty_1.HasValue ? "" : ",@NonCompliancePenalty_1=" + Utils.valNull(NonCompliancePenalty_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                (!NonCompliancePenalty_2.HasValue ? "" : ",@NonCompliancePenalty_2=" + Utils.valNull(NonCompliancePenalty_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
        }
        #endregion
    }
}
