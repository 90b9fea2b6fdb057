/*
 * Holds the search filters for vehicle test fee entries and turns them into the text of a
 * stored-procedure call. Each filter field comes as a pair: the _1 property is the lower bound and
 * the _2 property is the upper bound. Data-annotation attributes validate each bound on its own
 * and compare each upper bound with its lower one. Once the model is bound and validated, Search
 * reads the set bounds and the user and session values from session state to build an "exec"
 * command string for the caller to run.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    /// <summary>
    /// Model binding skips SysDataSP, so request data cannot change the procedure name; it changes
    /// only when code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class VehicleTestFee_Search {
        /// <summary>
        /// Nothing is initialised, so every bound starts null, and a null bound is left out of the
        /// command built by Search.
        /// </summary>
        public VehicleTestFee_Search() {

        }
        /// <summary>
        /// RegularExpressionAttribute checks the value's string form, so a negative number such as
        /// -5 fails the digits-only pattern while 0 and positive numbers pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "VehicleClassFK")]
        public int? VehicleClassFK_1 { get; set; }
        /// <summary>
        /// The fee bounds have no digits-only pattern, so fractional amounts are accepted; they are
        /// shown with two decimal places, including in edit mode.
        /// </summary>
        [Display(Name = "TestFee")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TestFee_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FeeFrequencyFK")]
        public int? FeeFrequencyFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year.
        /// </summary>
        [Display(Name = "StartDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        public DateTime? ExpiryDate_1 { get; set; }
        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }
        /// <summary>
        /// Each upper bound carries a GenericCompare set to GreaterThanOrEqual against its matching
        /// _1 property, so a range whose end is below its start is reported with the message given
        /// here.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "VehicleClassFK")]
        [GenericCompare(CompareToPropertyName = "VehicleClassFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleClassFK_2 { get; set; }
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TestFee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TestFee")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TestFee_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "FeeFrequencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FeeFrequencyFK")]
        public int? FeeFrequencyFK_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ExpiryDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ExpiryDate")]
        [DataType(DataType.Date)]
        public DateTime? ExpiryDate_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PostingChartFK")]
        public int? PostingChartFK_2 { get; set; }

        // HELPER
        string _SysDataSP = "VehicleTestFee_Search";
        /// <summary>
        /// The setter is public but the getter is private, so outside code can replace the
        /// procedure name but only Search reads it. The name goes into the command text unchanged.
        /// </summary>
        public string SysDataSP {
            set { _SysDataSP = value; }
            // Reading the name goes through this getter, which returns the backing field set to
            // the default procedure name.
            private get { return _SysDataSP; }
        }

        /// <summary>
        /// Search returns the command text only and does not run it.
        /// </summary>
        public string Search() {
            // The user entry ID and the session ID always lead the text; the session ID goes
            // through SingleQuotesExceptNull. Each bound then adds its own ",@Name=value" part
            // only when it is non-null, so a missing bound is left out of the call rather than
            // passed. For example, with only EntryID_1 = 5 set, the text ends with ",@EntryID1="
            // followed by valNull("5", true). Fee bounds use the invariant culture, so 12.5 gives
            // "12.5" whatever the server culture. Dates go through ToDateString and are passed to
            // valNull without the true flag.
            return "exec " + SysDataSP + " @UserEntryID=" +MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" +MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 != null ? ",@EntryID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                 + (EntryID_2 != null ? ",@EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                 + (VehicleClassFK_1 != null ? ",@VehicleClassFK1=" + MyCode.Utils.valNull(VehicleClassFK_1.ToString(), true) : "")
                 + (VehicleClassFK_2 != null ? ",@VehicleClassFK2=" + MyCode.Utils.valNull(VehicleClassFK_2.ToString(), true) : "")
                 + (TestFee_1 != null ? ",@TestFee1=" + MyCode.Utils.valNull(TestFee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                 + (TestFee_2 != null ? ",@TestFee2=" + MyCode.Utils.valNull(TestFee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                 + (CurrencyFK_1 != null ? ",@CurrencyFK1=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true) : "")
                 + (CurrencyFK_2 != null ? ",@CurrencyFK2=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true) : "")
                 + (FeeFrequencyFK_1 != null ? ",@FeeFrequencyFK1=" + MyCode.Utils.valNull(FeeFrequencyFK_1.ToString(), true) : "")
                 + (FeeFrequencyFK_2 != null ? ",@FeeFrequencyFK2=" + MyCode.Utils.valNull(FeeFrequencyFK_2.ToString(), true) : "")
                 + (StartDate_1 != null ? ",@StartDate1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_1)) : "")
                 + (StartDate_2 != null ? ",@StartDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(StartDate_2)) : "")
                 + (ExpiryDate_1 != null ? ",@ExpiryDate1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_1)) : "")
                 + (ExpiryDate_2 != null ? ",@ExpiryDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ExpiryDate_2)) : "")
                 + (PostingChartFK_1 != null ? ",@PostingChartFK1=" + MyCode.Utils.valNull(PostingChartFK_1.ToString(), true) : "")
                 + (PostingChartFK_2 != null ? ",@PostingChartFK2=" + MyCode.Utils.valNull(PostingChartFK_2.ToString(), true) : "");
        }

    }
}
