/*
 * Holds the range filters for a search over processing-fee payroll records and turns them into one
 * text string. Each filtered column has a pair of nullable properties: a _1 lower bound and a _2
 * upper bound. They are bound from the request and checked by data-annotation attributes before
 * Search is called. Search then reads the private SysDataSP name and two session values, and
 * appends one comparison for each bound that has a value. An empty bound adds nothing, so a search
 * with no bounds filled yields only the prefix with the procedure name and session values.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProcessingFeePayroll_Search
    {
        /// <summary>
        /// The Bind attribute on the class excludes this property from MVC model binding, so a
        /// posted form field of the same name is not copied into it and only code can set it.
        /// Because the getter is private, its value is read only inside this class, by Search.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return _SysDataSP_;
            }
            set
            {
                _SysDataSP_ = value;
            }
        }

        /// <summary>
        /// Default used when no code assigns SysDataSP. Search places it right after "Data Source="
        /// at the head of the result.
        /// </summary>
        string _SysDataSP_ = "sp_PayrollManagement_ProcessingFeePayroll_Search_SysDataSP";

        /// <summary>
        /// Lower bound of the EntryID range. The regex check runs on the value's text form, so a
        /// negative number such as -5 fails with the "only numbers" message, while 0 and positive
        /// numbers pass. The other integer bounds carry the same check.
        /// </summary>
        [RegularExpression("^\\d+$",
                    ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        [RegularExpression("^\\d+$",
                    ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayrollPaymentInstructionFK")]
        public int? PayrollPaymentInstructionFK_1 { get; set; }


        /// <summary>
        /// Shown and edited with four decimals, so 0.5 appears as 0.5000. The amount fields below
        /// use two decimals, so 12.5 appears as 12.50. ApplyFormatInEditMode makes edit inputs use
        /// the same format as display.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.0000}",
                    ApplyFormatInEditMode = true)]
        [Display(Name = "ProcessingFeePercent")]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeePercent_1 { get; set; }


        [DataType(DataType.Currency)]
        [Display(Name = "ProcessingFeeMinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeMinAmount_1 { get; set; }


        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        [Display(Name = "ProcessingFeeFixedAmount")]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeFixedAmount_1 { get; set; }


        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeMaxAmount_1 { get; set; }


        [DataType(DataType.Currency)]
        [Display(Name = "MinTransAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        public decimal? MinTransAmount_1 { get; set; }


        [DataType(DataType.Currency)]
        [Display(Name = "MaxTransAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        public decimal? MaxTransAmount_1 { get; set; }


        [RegularExpression("^\\d+$",
                    ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }


        /// <summary>
        /// When null, this flag adds no clause. When set, Search adds a &gt;= clause with the bool
        /// written as True or False.
        /// </summary>
        [Display(Name = "IsAggregatorCharge")]
        public bool? IsAggregatorCharge_1 { get; set; }


        /// <summary>
        /// Upper bound paired with EntryID_1. The GenericCompare attribute names EntryID_1 and
        /// GreaterThanOrEqual, and its message says an end below the start is rejected, for example
        /// a range of 10 to 5. Each _2 property below follows the same pairing with its _1 partner.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$",
                    ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }


        [GenericCompare(CompareToPropertyName = "PayrollPaymentInstructionFK_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayrollPaymentInstructionFK")]
        [RegularExpression("^\\d+$",
                    ErrorMessage = "Please enter only numbers")]
        public int? PayrollPaymentInstructionFK_2 { get; set; }


        /// <summary>
        /// Same pairing for a decimal column. Order is checked only by the compare attribute, and
        /// no regex applies, so negatives and fractions are accepted here, unlike the integer
        /// fields.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "ProcessingFeePercent_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ProcessingFeePercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}",
                    ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeePercent_2 { get; set; }


        [Display(Name = "ProcessingFeeMinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeMinAmount_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeMinAmount_2 { get; set; }


        [Display(Name = "ProcessingFeeFixedAmount")]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeFixedAmount_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeFixedAmount_2 { get; set; }


        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ProcessingFeeMaxAmount_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? ProcessingFeeMaxAmount_2 { get; set; }


        [Display(Name = "MinTransAmount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "MinTransAmount_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        public decimal? MinTransAmount_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}",
                    ApplyFormatInEditMode = true)]
        [Display(Name = "MaxTransAmount")]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "MaxTransAmount_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? MaxTransAmount_2 { get; set; }


        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1",
                    ErrorMessage = "End value must be greater than or equal to start value",
                    OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$",
                    ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_2 { get; set; }


        /// <summary>
        /// This bound has no compare attribute, so any combination with IsAggregatorCharge_1 passes
        /// validation, including true to false.
        /// </summary>
        [Display(Name = "IsAggregatorCharge")]
        public bool? IsAggregatorCharge_2 { get; set; }

        /// <summary>
        /// Builds the result in one expression. It starts with the "Data Source=" prefix, then
        /// SysDataSP, the user entry ID and the session ID from session state, separated by colons.
        /// Then, for each column in declared order, it adds the &gt;= clause from the _1 bound
        /// followed by the &lt;= clause from the _2 bound. Each value goes through Utils.valNull
        /// with true before being appended.
        /// </summary>
        public string Search()
        {
            // Example: with only EntryID_1 = 5 and MaxTransAmount_2 = 1500.5 set, two clauses are
            // added, " and EntryID >= " and then " and MaxTransAmount <= ". Each is followed by
            // what Utils.valNull returns for "5" and "1500.5". Decimals are formatted with the
            // invariant culture, so the separator is always a period even when the current culture
            // would write 1500,5. Integers use the current-culture ToString, and bools render as
            // True or False.
            return "Data Source=" + SysDataSP + ":"
            + Utils.GetSessionValue(Sessions.UserEntryID) + ":"
            + Utils.GetSessionValue(Sessions.SessionID)
            + (EntryID_1.HasValue ? " and EntryID >= " + Utils.valNull(EntryID_1.ToString(), true) : "")
            +
            (EntryID_2.HasValue ? " and EntryID <= " + Utils.valNull(EntryID_2.ToString(), true) : "")
            + (PayrollPaymentInstructionFK_1.HasValue ? " and PayrollPaymentInstructionFK >= " + Utils.valNull(PayrollPaymentInstructionFK_1.ToString(), true) : "")
            +
            (PayrollPaymentInstructionFK_2.HasValue ? " and PayrollPaymentInstructionFK <= " + Utils.valNull(PayrollPaymentInstructionFK_2.ToString(), true) : "")
            + (ProcessingFeePercent_1.HasValue ? " and ProcessingFeePercent >= " + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            +
            (ProcessingFeePercent_2.HasValue ? " and ProcessingFeePercent <= " + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeMinAmount_1.HasValue ? " and ProcessingFeeMinAmount >= " + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            +
            (ProcessingFeeMinAmount_2.HasValue ? " and ProcessingFeeMinAmount <= " + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeFixedAmount_1.HasValue ? " and ProcessingFeeFixedAmount >= " + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            +
            (ProcessingFeeFixedAmount_2.HasValue ? " and ProcessingFeeFixedAmount <= " + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ProcessingFeeMaxAmount_1.HasValue ? " and ProcessingFeeMaxAmount >= " + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            +
            (ProcessingFeeMaxAmount_2.HasValue ? " and ProcessingFeeMaxAmount <= " + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (MinTransAmount_1.HasValue ? " and MinTransAmount >= " + Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            +
            (MinTransAmount_2.HasValue ? " and MinTransAmount <= " + Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (MaxTransAmount_1.HasValue ? " and MaxTransAmount >= " + Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            +
            (MaxTransAmount_2.HasValue ? " and MaxTransAmount <= " + Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (CustomerBankAccountFK_1.HasValue ? " and CustomerBankAccountFK >= " + Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "")
            +
            (CustomerBankAccountFK_2.HasValue ? " and CustomerBankAccountFK <= " + Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "")
            + (IsAggregatorCharge_1.HasValue ? " and IsAggregatorCharge >= " + Utils.valNull(IsAggregatorCharge_1.ToString(), true) : "")
            +
            (IsAggregatorCharge_2.HasValue ? " and IsAggregatorCharge <= " + Utils.valNull(IsAggregatorCharge_2.ToString(), true) : "");
        }
    }
}
