/*
 * Holds optional start and end bounds for each filter field of a cash balance search and turns
 * them into one SELECT that calls a table-valued routine whose name is built from a settable
 * prefix. Each field comes in a pair: the _1 property is the lower bound and the _2 property is
 * the upper bound. Validation attributes check the pairs, and formatting attributes control how
 * the values are shown in edit forms. Search reads every bound and the current session values, so
 * bounds should be set and validated before it is called.
 */
using System.Globalization;
using System;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PpcaCashBalance_Search
    {
        /// <summary>
        /// A new instance has every bound null, so Search passes null for all eight filter pairs
        /// and only the session arguments carry values.
        /// </summary>
        public PpcaCashBalance_Search()
        {
        }

        /// <summary>
        /// Lower bound of the EntryID range, paired with EntryID_2. The regular expression accepts
        /// only digit strings, so a value such as -3 or 4.5 entered in a form fails validation
        /// before binding.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        /// <summary>
        /// Lower bound for CustomerBankAccountFK, with the same digits-only rule as the other
        /// integer bounds.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }


        /// <summary>
        /// Lower bound of the BalanceDate range. The dd-MMM-yyyy format also applies in edit mode,
        /// so the edit box shows the day, an abbreviated month name and a four-digit year.
        /// </summary>
        [Display(Name = "BalanceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BalanceDate_1 { get; set; }


        /// <summary>
        /// Lower bound for BalanceOnHand, shown with two decimals. Search formats it with the
        /// invariant culture, so 1234.5 becomes 1234.5 and never 1234,5. A comma there would split
        /// one argument into two.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "BalanceOnHand")]
        public decimal? BalanceOnHand_1 { get; set; }


        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "AmountReceivedInPeriod")]
        public decimal? AmountReceivedInPeriod_1 { get; set; }


        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "TopupAmountInPeriod")]
        public decimal? TopupAmountInPeriod_1 { get; set; }


        /// <summary>
        /// Lower bound for ConfirmedBy, held as a number and checked with the same digits-only
        /// rule.
        /// </summary>
        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_1 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReconciledBy")]
        public int? ReconciledBy_1 { get; set; }


        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare compares it with EntryID_1 using
        /// GreaterThanOrEqual, so a start of 5 with an end of 3 raises the end-before-start
        /// message, while 5 with 5 passes.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }


        /// <summary>
        /// Upper bound of the BalanceDate range. It must not fall before BalanceDate_1 and uses the
        /// same display format.
        /// </summary>
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "BalanceDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BalanceDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? BalanceDate_2 { get; set; }


        /// <summary>
        /// Each decimal upper bound follows the same rule as the other upper bounds: it is compared
        /// with its own _1 property and must be greater than or equal to it.
        /// </summary>
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "BalanceOnHand_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BalanceOnHand")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? BalanceOnHand_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "AmountReceivedInPeriod_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "AmountReceivedInPeriod")]
        public decimal? AmountReceivedInPeriod_2 { get; set; }


        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TopupAmountInPeriod_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TopupAmountInPeriod")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TopupAmountInPeriod_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ConfirmedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ConfirmedBy_2 { get; set; }


        /// <summary>
        /// This is the last pair Search emits. Its end bound comes just before the closing
        /// parenthesis of the routine call.
        /// </summary>
        [Display(Name = "ReconciledBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReconciledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReconciledBy_2 { get; set; }

        /// <summary>
        /// Builds the query text that calls the PpcaCashBalance routine under the SysDataSP prefix.
        /// The current user and session always come first, followed by every bound, null when not set.
        /// </summary>
        public string Search()
        {
           // Arguments are appended in a fixed order: user entry ID, session ID, then each field's
           // start bound before its end bound. A null bound is passed as null, so every bound
           // keeps its place.
           return " SELECT * from " + SysDataSP + "PpcaCashBalance ( " +
                "" + Utils.GetSessionValue(Sessions.UserEntryID) +
				", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
				", " + Utils.valNull(EntryID_1?.ToString(), true) +
				", " + Utils.valNull(EntryID_2?.ToString(), true) +
				", " + Utils.valNull(CustomerBankAccountFK_1?.ToString(), true) +
				", " + Utils.valNull(CustomerBankAccountFK_2?.ToString(), true) +
				", " + Utils.valNull(Utils.ToDateString(BalanceDate_1)) +
				", " + Utils.valNull(Utils.ToDateString(BalanceDate_2)) +
				", " + Utils.valNull(BalanceOnHand_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(BalanceOnHand_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(AmountReceivedInPeriod_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(AmountReceivedInPeriod_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(TopupAmountInPeriod_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(TopupAmountInPeriod_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
				", " + Utils.valNull(ConfirmedBy_1?.ToString(), true) +
				", " + Utils.valNull(ConfirmedBy_2?.ToString(), true) +
				", " + Utils.valNull(ReconciledBy_1?.ToString(), true) +
				", " + Utils.valNull(ReconciledBy_2?.ToString(), true) + ")";
        }


        /// <summary>
        /// Prefix placed directly before the routine name, so with the default value the query
        /// calls syssp.PpcaCashBalance.
        /// </summary>
        private string m_SysDataSP = "syssp.";

        /// <summary>
        /// The Bind attribute on the class excludes this property from MVC model binding, so
        /// request data cannot change the prefix. Only code that calls the setter can.
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only Search reads the prefix. Outside code can assign it
            // but cannot read it back.
            private get { return m_SysDataSP; }
            // The value is stored as given and concatenated verbatim. It needs its own trailing
            // dot, as the default has.
            set { m_SysDataSP = value; }
        }
    }
}
