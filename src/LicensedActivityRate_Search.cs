/*
 * Holds the filter criteria for a licensed activity rate search and turns them into a stored
 * procedure call. Each searchable column has a pair of nullable properties: the one ending in _1
 * is the lower bound of a range and the one ending in _2 is the upper bound. Search reads the
 * current user and session from session state, then appends only the bounds that were filled in.
 * SysDataSP names the procedure to run and defaults to the search procedure.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so a posted form or query string can never choose which
    /// procedure Search executes; only server code can set it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class LicensedActivityRate_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range. Every _1 property is nullable, so a search form left
        /// blank binds to null and that bound drops out of the generated call.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 {get; set;}
        [Display(Name = "LicensedActivityTypeFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicensedActivityTypeFK_1 {get; set;}
        /// <summary>
        /// Lower fee bound. It is decimal rather than int, so it has no digits-only pattern and is
        /// shown with two decimals: 12.5 is displayed as 12.50.
        /// </summary>
        [Display(Name = "LicenseFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? LicenseFee_1 {get; set;}
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 {get; set;}
        [Display(Name = "FeeFrequencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FeeFrequencyFK_1 {get; set;}
        /// <summary>
        /// The date bounds use the same pattern as the display and edit format: a two-digit day, an
        /// abbreviated month name and a four-digit year, separated by hyphens.
        /// </summary>
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_1 {get; set;}
        [Display(Name = "EndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_1 {get; set;}
        [Display(Name = "RevenueFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK_1 {get; set;}
        [Display(Name = "PostingChartFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 {get; set;}
        [Display(Name = "LicenseIssuerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseIssuerFK_1 {get; set;}
        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare is set to compare it with EntryID_1
        /// using GreaterThanOrEqual, and reports the end-before-start message when that check
        /// fails. Every _2 property below follows this same pairing with its _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 {get; set;}
        [Display(Name = "LicensedActivityTypeFK")]
        [GenericCompare(CompareToPropertyName = "LicensedActivityTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicensedActivityTypeFK_2 {get; set;}
        /// <summary>
        /// Like the other _2 bounds, this one is optional. A range can be closed on one side only,
        /// such as a minimum fee with no maximum.
        /// </summary>
        [Display(Name = "LicenseFee")]
        [GenericCompare(CompareToPropertyName = "LicenseFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? LicenseFee_2 {get; set;}
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 {get; set;}
        [Display(Name = "FeeFrequencyFK")]
        [GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FeeFrequencyFK_2 {get; set;}
        /// <summary>
        /// The date ranges use the same start and end rule as the numeric ranges.
        /// </summary>
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? StartDate_2 {get; set;}
        [Display(Name = "EndDate")]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? EndDate_2 {get; set;}
        [Display(Name = "RevenueFK")]
        [GenericCompare(CompareToPropertyName = "RevenueFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RevenueFK_2 {get; set;}
        [Display(Name = "PostingChartFK")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_2 {get; set;}
        [Display(Name = "LicenseIssuerFK")]
        [GenericCompare(CompareToPropertyName = "LicenseIssuerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LicenseIssuerFK_2 {get; set;}

        /// <summary>
        /// Default procedure name. Search embeds it after "Exec" exactly as stored.
        /// </summary>
        private string sysDataSP = "dbo.LicensedActivityRate_Search";
        /// <summary>
        /// Write-only from outside: callers can point the search at another procedure, but only
        /// this class reads the name back.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }
        /// <summary>
        /// Returns the command text only and does not execute it. The caller must run it while the
        /// session values are available, because they are read at build time.
        /// </summary>
        public string Search()
        {
            // The text always starts with @UserEntry_FK and @Session_FK. After that, each non-null
            // bound adds ",@Name=value", grouped by column with _1 before _2. Because every
            // argument is named, the set of parameters can differ between calls. With only
            // EntryID_1 = 5 set, the string ends with ",@EntryID_1=" followed by valNull applied
            // to "5". Fees are formatted with InvariantCulture, so the decimal separator is a
            // period on any server culture, giving 12.50 instead of 12,50. Dates go through
            // ToDateString and then valNull without the second argument that the numeric values
            // pass.
            return "Exec " + SysDataSP + " @UserEntry_FK=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@Session_FK=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) + (LicensedActivityTypeFK_1 == null ? "" : ",@LicensedActivityTypeFK_1=" + Utils.valNull(LicensedActivityTypeFK_1.ToString(), true)) + (LicensedActivityTypeFK_2 == null ? "" : ",@LicensedActivityTypeFK_2=" + Utils.valNull(LicensedActivityTypeFK_2.ToString(), true)) + (LicenseFee_1 == null ? "" : ",@LicenseFee_1=" + Utils.valNull(LicenseFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (LicenseFee_2 == null ? "" : ",@LicenseFee_2=" + Utils.valNull(LicenseFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true)) + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true)) + (FeeFrequencyFK_1 == null ? "" : ",@FeeFrequencyFK_1=" + Utils.valNull(FeeFrequencyFK_1.ToString(), true)) + (FeeFrequencyFK_2 == null ? "" : ",@FeeFrequencyFK_2=" + Utils.valNull(FeeFrequencyFK_2.ToString(), true)) + (StartDate_1 == null ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) + (StartDate_2 == null ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) + (EndDate_1 == null ? "" : ",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) + (EndDate_2 == null ? "" : ",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) + (RevenueFK_1 == null ? "" : ",@RevenueFK_1=" + Utils.valNull(RevenueFK_1.ToString(), true)) + (RevenueFK_2 == null ? "" : ",@RevenueFK_2=" + Utils.valNull(RevenueFK_2.ToString(), true)) + (PostingChartFK_1 == null ? "" : ",@PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true)) + (PostingChartFK_2 == null ? "" : ",@PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true)) + (LicenseIssuerFK_1 == null ? "" : ",@LicenseIssuerFK_1=" + Utils.valNull(LicenseIssuerFK_1.ToString(), true)) + (LicenseIssuerFK_2 == null ? "" : ",@LicenseIssuerFK_2=" + Utils.valNull(LicenseIssuerFK_2.ToString(), true));
        }
    }


}
