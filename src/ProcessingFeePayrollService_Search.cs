/*
 * Builds one SQL command string for a range search over processing-fee payroll service rows from
 * optional form filters. Each searchable column has a start (_1) and end (_2) property, and each
 * end property except the IsAggregatorCharge pair carries a GenericCompare check against its
 * start. Search starts from the SysDataSP prefix, always appends the session's user and session
 * IDs, and then appends a named parameter only for each filter that has a value. The Bind
 * attribute keeps MVC model binding from filling SysDataSP from request data, so the prefix stays
 * at its default unless code assigns it.
 */
using System.Globalization;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ProcessingFeePayrollService_Search
    {

        private string _sysDataSp = "EXEC sp_ProcessingFeePayrollService ";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }


        /// <summary>
        /// End of the EntryID range, checked with GreaterThanOrEqual against EntryID_1 so that a
        /// range like 10 to 5 fails validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
            CompareToPropertyName = nameof(EntryID_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayrollServicePaymentInstructionFK")]
        public int? PayrollServicePaymentInstructionFK_1 { get; set; }

        /// <summary>
        /// End bound for PayrollServicePaymentInstructionFK, compared against the start property
        /// under the same rule as EntryID_2.
        /// </summary>
        [Display(Name = "PayrollServicePaymentInstructionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(
            CompareToPropertyName = nameof(PayrollServicePaymentInstructionFK_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PayrollServicePaymentInstructionFK_2 { get; set; }

        /// <summary>
        /// Start bound for the fee percent. It is shown and edited with four decimals, for example
        /// 2.5 displays as 2.5000.
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeePercent_1 { get; set; }

        /// <summary>
        /// End bound for the fee percent. It must be greater than or equal to
        /// ProcessingFeePercent_1 under the GenericCompare rule.
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(
            CompareToPropertyName = nameof(ProcessingFeePercent_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeePercent_2 { get; set; }

        /// <summary>
        /// Start bound for the minimum fee amount, displayed with two decimals in both display and
        /// edit mode.
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? ProcessingFeeMinAmount_1 { get; set; }

        /// <summary>
        /// End bound for the minimum fee amount, compared against ProcessingFeeMinAmount_1.
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(
            CompareToPropertyName = nameof(ProcessingFeeMinAmount_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMinAmount_2 { get; set; }

        [Display(Name = "ProcessingFeeFixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeFixedAmount_1 { get; set; }

        /// <summary>
        /// End bound for the fixed fee amount, compared against ProcessingFeeFixedAmount_1.
        /// </summary>
        [Display(Name = "ProcessingFeeFixedAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(
            CompareToPropertyName = nameof(ProcessingFeeFixedAmount_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeFixedAmount_2 { get; set; }

        /// <summary>
        /// Start bound for the maximum fee amount, formatted with two decimals.
        /// </summary>
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]

        public decimal? ProcessingFeeMaxAmount_1 { get; set; }

        /// <summary>
        /// End bound for the maximum fee amount, compared against ProcessingFeeMaxAmount_1.
        /// </summary>
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(
            CompareToPropertyName = nameof(ProcessingFeeMaxAmount_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMaxAmount_2 { get; set; }

        /// <summary>
        /// Start bound for the minimum transaction amount.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "MinTransAmount")]
        public decimal? MinTransAmount_1 { get; set; }

        /// <summary>
        /// End bound for the minimum transaction amount, compared against MinTransAmount_1.
        /// </summary>
        [Display(Name = "MinTransAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(
            CompareToPropertyName = nameof(MinTransAmount_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? MinTransAmount_2 { get; set; }

        /// <summary>
        /// Start bound for the maximum transaction amount.
        /// </summary>
        [Display(Name = "MaxTransAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? MaxTransAmount_1 { get; set; }

        /// <summary>
        /// End bound for the maximum transaction amount, compared against MaxTransAmount_1.
        /// </summary>
        [Display(Name = "MaxTransAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(
            CompareToPropertyName = nameof(MaxTransAmount_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? MaxTransAmount_2 { get; set; }

        /// <summary>
        /// Start bound for CustomerBankAccountFK, with the same digits-only pattern as the other
        /// key filters.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        /// <summary>
        /// End bound for CustomerBankAccountFK, compared against CustomerBankAccountFK_1.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(
            CompareToPropertyName = nameof(CustomerBankAccountFK_1),
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }

        [Display(Name = "IsAggregatorCharge")]
        public bool? IsAggregatorCharge_1 { get; set; }

        /// <summary>
        /// Second flag filter. Unlike the other pairs it has no GenericCompare, so the two flags
        /// are validated and sent independently.
        /// </summary>
        [Display(Name = "IsAggregatorCharge")]
        public bool? IsAggregatorCharge_2 { get; set; }

        #region Methods

        /// <summary>
        /// Command prefix used by Search. Only this class can read it, while any caller can replace
        /// it; a replacement needs its own trailing space before the parameter list.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means outside code cannot read the prefix back, but Search can
            // still use it.
            private get => _sysDataSp;
            set => _sysDataSp = value;
        }

        /// <summary>
        /// Returns the command text and does not run it; executing the string is up to the caller.
        /// </summary>
        public string Search()
        {

            // Parameters are joined with leading commas, so the unconditional @EntryUserID entry
            // must stay first to keep the list well formed. Each optional filter adds ",@Name="
            // followed by what Utils.valNull returns for the value's string, or adds nothing when
            // the value is null. For example, setting only EntryID_1 = 5 adds ",@EntryID_1=" plus
            // valNull("5", true). Decimals are written with InvariantCulture, so 1.5 becomes "1.5"
            // rather than "1,5"; a comma there would otherwise be read as a parameter separator.
            // The nullable bools render as "True" or "False" before valNull is applied.
            return
            this.SysDataSP +
            "@EntryUserID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString() , true) : "") +
                        (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString() , true) : "") +
                        (PayrollServicePaymentInstructionFK_1.HasValue ? ",@PayrollServicePaymentInstructionFK_1=" + Utils.valNull(PayrollServicePaymentInstructionFK_1.ToString() , true) : "") +
                        (PayrollServicePaymentInstructionFK_2.HasValue ? ",@PayrollServicePaymentInstructionFK_2=" + Utils.valNull(PayrollServicePaymentInstructionFK_2.ToString() , true) : "") +
                        (ProcessingFeePercent_1.HasValue ? ",@ProcessingFeePercent_1=" + Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeePercent_2.HasValue ? ",@ProcessingFeePercent_2=" + Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeeMinAmount_1.HasValue ? ",@ProcessingFeeMinAmount_1=" + Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeeMinAmount_2.HasValue ? ",@ProcessingFeeMinAmount_2=" + Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeeFixedAmount_1.HasValue ? ",@ProcessingFeeFixedAmount_1=" + Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeeFixedAmount_2.HasValue ? ",@ProcessingFeeFixedAmount_2=" + Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeeMaxAmount_1.HasValue ? ",@ProcessingFeeMaxAmount_1=" + Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (ProcessingFeeMaxAmount_2.HasValue ? ",@ProcessingFeeMaxAmount_2=" + Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (MinTransAmount_1.HasValue ? ",@MinTransAmount_1=" + Utils.valNull(MinTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (MinTransAmount_2.HasValue ? ",@MinTransAmount_2=" + Utils.valNull(MinTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (MaxTransAmount_1.HasValue ? ",@MaxTransAmount_1=" + Utils.valNull(MaxTransAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (MaxTransAmount_2.HasValue ? ",@MaxTransAmount_2=" + Utils.valNull(MaxTransAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "" , true) : "") +
                        (CustomerBankAccountFK_1.HasValue ? ",@CustomerBankAccountFK_1=" + Utils.valNull(CustomerBankAccountFK_1.ToString() , true) : "") +
                        (CustomerBankAccountFK_2.HasValue ? ",@CustomerBankAccountFK_2=" + Utils.valNull(CustomerBankAccountFK_2.ToString() , true) : "") +
                        (IsAggregatorCharge_1.HasValue ? ",@IsAggregatorCharge_1=" + Utils.valNull(IsAggregatorCharge_1.ToString() , true) : "") +
                        (IsAggregatorCharge_2.HasValue ? ",@IsAggregatorCharge_2=" + Utils.valNull(IsAggregatorCharge_2.ToString() , true) : "") +
                        "";
        }

        #endregion

    }
}
