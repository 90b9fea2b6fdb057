/*
 * Holds the filter values of a search form over tax filing processing payments and turns them into
 * one text command that runs a stored procedure. Most columns come as a pair of nullable
 * properties, where the _1 member is the start of a range and the _2 member is its end, and
 * validation attributes check the input. Search reads the current user's entry ID and session ID
 * from the session. It then appends a named parameter for each filter that has a value, so the
 * text lists only the filters the user filled in. Search only builds and returns the text; running
 * it is up to the caller.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxFilingProcessingPayments_Search
    {
        /// <summary>
        /// Start of the EntryID range. The regular expression accepts digits only, so a negative
        /// value such as -3 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare is set to compare it with EntryID_1 using
        /// greater than or equal, so a start of 10 with an end of 5 gets the message shown, while 5
        /// to 5 matches the operator.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Start of the TaxFilingProcessingFK range, limited to digits like the other key filters.
        /// </summary>
        [Display(Name = "TaxFilingProcessingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingProcessingFK_1 { get; set; }
        /// <summary>
        /// End of the TaxFilingProcessingFK range, compared against TaxFilingProcessingFK_1 in the
        /// same way as EntryID_2.
        /// </summary>
        [Display(Name = "TaxFilingProcessingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxFilingProcessingFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxFilingProcessingFK_2 { get; set; }

        /// <summary>
        /// Start of the IncomeSourceFK range.
        /// </summary>
        [Display(Name = "IncomeSourceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncomeSourceFK_1 { get; set; }
        /// <summary>
        /// End of the IncomeSourceFK range, compared against IncomeSourceFK_1.
        /// </summary>
        [Display(Name = "IncomeSourceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "IncomeSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? IncomeSourceFK_2 { get; set; }

        /// <summary>
        /// Start of the TaxableItemFK range.
        /// </summary>
        [Display(Name = "TaxableItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxableItemFK_1 { get; set; }
        /// <summary>
        /// End of the TaxableItemFK range, compared against TaxableItemFK_1.
        /// </summary>
        [Display(Name = "TaxableItemFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxableItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxableItemFK_2 { get; set; }

        /// <summary>
        /// Start of the CurrencyFK range.
        /// </summary>
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        /// <summary>
        /// End of the CurrencyFK range, compared against CurrencyFK_1.
        /// </summary>
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// Amount filters have no digits-only check, so a value such as 1250.75 is accepted. The
        /// display format shows two decimals, in edit mode as well.
        /// </summary>
        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? TaxableAmount_1 { get; set; }
        /// <summary>
        /// End of the TaxableAmount range, compared against TaxableAmount_1 with greater than or
        /// equal.
        /// </summary>
        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxableAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TaxableAmount_2 { get; set; }

        /// <summary>
        /// Start of the TaxPayableAmount range, formatted with two decimals like TaxableAmount.
        /// </summary>
        [Display(Name = "TaxPayableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        public decimal? TaxPayableAmount_1 { get; set; }
        /// <summary>
        /// End of the TaxPayableAmount range, compared against TaxPayableAmount_1.
        /// </summary>
        [Display(Name = "TaxPayableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TaxPayableAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TaxPayableAmount_2 { get; set; }

        /// <summary>
        /// Start of the due date range. It is shown as a two-digit day, an abbreviated month name
        /// and a four-digit year, separated by hyphens.
        /// </summary>
        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? PayableDueDate_1 { get; set; }
        /// <summary>
        /// End of the due date range, compared against PayableDueDate_1.
        /// </summary>
        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayableDueDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PayableDueDate_2 { get; set; }

        /// <summary>
        /// Notes text, limited to 2000 characters.
        /// </summary>
        [Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        public string Notes_1 { get; set; }
        /// <summary>
        /// Second Notes value, with the same 2000-character limit.
        /// </summary>
        [Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(2000)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Start of the BillDetailsFK range.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1 { get; set; }
        /// <summary>
        /// End of the BillDetailsFK range, compared against BillDetailsFK_1.
        /// </summary>
        [Display(Name = "BillDetailsFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// Name of the stored procedure that Search calls. The Bind attribute on the class excludes
        /// this property from model binding, so a posted field with this name does not change it.
        /// The private getter means only code in this class can read it.
        /// </summary>
        public string SysDataSP { private get; set; } = "spTaxFilingProcessingPayments_Select";
        /// <summary>
        /// Builds the command text in a fixed order: the procedure name, the session parameters,
        /// and then each filter in the order its properties are declared.
        /// </summary>
        public string Search()
        {
            // Each filter is added only when it has a value. For example, with only EntryID_1 = 7
            // and TaxableAmount_2 = 1234.50 set, the session parameters are followed by ",
            // @EntryID_1 = " plus valNull("7", true), and then by ", @TaxableAmount_2 = " plus
            // valNull("1234.50", true). Decimals use the invariant culture, so the text has a
            // decimal point even when the thread culture writes a comma. Dates go through
            // ToDateString and then valNull without the second argument. Notes_1 is added only
            // when it is not empty.
            return "EXEC " + this.SysDataSP + " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))

            + (EntryID_1.HasValue ? ", @EntryID_1 = " + MyCode.Utils.valNull(this.EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? ", @EntryID_2 = " + MyCode.Utils.valNull(this.EntryID_2.ToString(), true) : "")

            + (TaxFilingProcessingFK_1.HasValue ? ", @TaxFilingProcessingFK_1 = " + MyCode.Utils.valNull(this.TaxFilingProcessingFK_1.ToString(), true) : "")
            + (TaxFilingProcessingFK_2.HasValue ? ", @TaxFilingProcessingFK_2 = " + MyCode.Utils.valNull(this.TaxFilingProcessingFK_2.ToString(), true) : "")

            + (IncomeSourceFK_1.HasValue ? ", @IncomeSourceFK_1 = " + MyCode.Utils.valNull(this.IncomeSourceFK_1.ToString(), true) : "")
            + (IncomeSourceFK_2.HasValue ? ", @IncomeSourceFK_2 = " + MyCode.Utils.valNull(this.IncomeSourceFK_2.ToString(), true) : "")

            + (TaxableItemFK_1.HasValue ? ", @TaxableItemFK_1 = " + MyCode.Utils.valNull(this.TaxableItemFK_1.ToString(), true) : "")
            + (TaxableItemFK_2.HasValue ? ", @TaxableItemFK_2 = " + MyCode.Utils.valNull(this.TaxableItemFK_2.ToString(), true) : "")

            + (CurrencyFK_1.HasValue ? ", @CurrencyFK_1 = " + MyCode.Utils.valNull(this.CurrencyFK_1.ToString(), true) : "")
            + (CurrencyFK_2.HasValue ? ", @CurrencyFK_2 = " + MyCode.Utils.valNull(this.CurrencyFK_2.ToString(), true) : "")

            + (TaxableAmount_1.HasValue ? ", @TaxableAmount_1 = " + MyCode.Utils.valNull(this.TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TaxableAmount_2.HasValue ? ", @TaxableAmount_2 = " + MyCode.Utils.valNull(this.TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

            + (TaxPayableAmount_1.HasValue ? ", @TaxPayableAmount_1 = " + MyCode.Utils.valNull(this.TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (TaxPayableAmount_2.HasValue ? ", @TaxPayableAmount_2 = " + MyCode.Utils.valNull(this.TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")

            + (PayableDueDate_1.HasValue ? ", @PayableDueDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.PayableDueDate_1)) : "")
            + (PayableDueDate_2.HasValue ? ", @PayableDueDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(this.PayableDueDate_2)) : "")

            + (!string.IsNullOrEmpty(Notes_1) ? ", @Notes_1 = " + MyCode.Utils.valNull(this.Notes_1) : "")

            + (BillDetailsFK_1.HasValue ? ", @BillDetailsFK_1 = " + MyCode.Utils.valNull(this.BillDetailsFK_1.ToString(), true) : "")
            + (BillDetailsFK_2.HasValue ? ", @BillDetailsFK_2 = " + MyCode.Utils.valNull(this.BillDetailsFK_2.ToString(), true) : "");
            }
        }
}
