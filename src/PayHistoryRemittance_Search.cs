/*
 * Holds the filters for a remittance pay-history search and turns them into one string. Most
 * filters come in pairs: a _1 value is the start of a range and the matching _2 value is its end.
 * Data-annotation attributes check these values during model validation. The end-value attributes
 * compare each end to its start. Search() then joins fixed text fragments, the SysDataSP value,
 * two session values and one fragment for each filter that has a value into a single string.
 * Filters left null add nothing to that string.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC model binding skips SysDataSP, so posted form or query values cannot set it. It keeps
    /// its field default unless code assigns it through the public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class PayHistoryRemittance_Search

    {
                #region Properties

        

        /// <summary>
        /// Every backing field starts as null, meaning "no filter". Search() tests HasValue on the
        /// properties and leaves null filters out of its string entirely.
        /// </summary>
        private int? _EntryID_1 = null;
        /// <summary>
        /// RegularExpression checks the value's string form, so only unsigned digits pass. A bound
        /// of -5 fails with the message below, while 5 passes. A null value is not checked by this
        /// attribute.
        /// </summary>
        [Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        private int? _CustomerFK_1 = null;
        [Display(Name = "CustomerFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerFK_1
        {
            get { return _CustomerFK_1; }
            set { _CustomerFK_1 = value; }
        }

        private int? _EmployeeFK_1 = null;
        [Display(Name = "EmployeeFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1
        {
            get { return _EmployeeFK_1; }
            set { _EmployeeFK_1 = value; }
        }

        /// <summary>
        /// The decimal range has no digits-only pattern, so fractional values are accepted.
        /// DisplayFormat shows the value with two decimals in both display and edit views, so 12.5
        /// is rendered as 12.50.
        /// </summary>
        private decimal? _NetAmount_1 = null;
        [Display(Name = "NetAmount")]
				[DataType(DataType.Currency)]
				[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)] 
        public decimal? NetAmount_1
        {
            get { return _NetAmount_1; }
            set { _NetAmount_1 = value; }
        }

        /// <summary>
        /// This three-state filter is left out of Search() when null. When set, its string form is
        /// "True" or "False".
        /// </summary>
        private bool? _IsDeductionBeneficiary_1 = null;
        [Display(Name = "IsDeductionBeneficiary")]
        public bool? IsDeductionBeneficiary_1
        {
            get { return _IsDeductionBeneficiary_1; }
            set { _IsDeductionBeneficiary_1 = value; }
        }

        private int? _PayRollProcessFK_1 = null;
        [Display(Name = "PayRollProcessFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayRollProcessFK_1
        {
            get { return _PayRollProcessFK_1; }
            set { _PayRollProcessFK_1 = value; }
        }

        private int? _IcePaymentFK_1 = null;
        [Display(Name = "IcePaymentFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IcePaymentFK_1
        {
            get { return _IcePaymentFK_1; }
            set { _IcePaymentFK_1 = value; }
        }

        private bool? _IsDeduction_1 = null;
        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_1
        {
            get { return _IsDeduction_1; }
            set { _IsDeduction_1 = value; }
        }

        private int? _EmployerFK_1 = null;
        [Display(Name = "EmployerFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployerFK_1
        {
            get { return _EmployerFK_1; }
            set { _EmployerFK_1 = value; }
        }

        private int? _PayItemFK_1 = null;
        [Display(Name = "PayItemFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemFK_1
        {
            get { return _PayItemFK_1; }
            set { _PayItemFK_1 = value; }
        }

        private int? _SuspensionTypeFK_1 = null;
        [Display(Name = "SuspensionTypeFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SuspensionTypeFK_1
        {
            get { return _SuspensionTypeFK_1; }
            set { _SuspensionTypeFK_1 = value; }
        }

        /// <summary>
        /// This is the lower bound of the payment-count range. As with the other integer bounds,
        /// the digits-only pattern rejects negative counts.
        /// </summary>
        private int? _PaymentCount_1 = null;
        [Display(Name = "PaymentCount")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PaymentCount_1
        {
            get { return _PaymentCount_1; }
            set { _PaymentCount_1 = value; }
        }

        /// <summary>
        /// This is the end of the EntryID range. GenericCompare requires it to be greater than or
        /// equal to EntryID_1. For example, a start of 10 and an end of 5 fails with "End value
        /// must be greater than or equal to start value", while 10 and 10 passes as a single-value
        /// range.
        /// </summary>
        private int? _EntryID_2 = null;
        [Display(Name = "EntryID")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        private int? _CustomerFK_2 = null;
        [Display(Name = "CustomerFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerFK_2
        {
            get { return _CustomerFK_2; }
            set { _CustomerFK_2 = value; }
        }

        private int? _EmployeeFK_2 = null;
        [Display(Name = "EmployeeFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployeeFK_2
        {
            get { return _EmployeeFK_2; }
            set { _EmployeeFK_2 = value; }
        }

        /// <summary>
        /// This is the end of the NetAmount range, compared against NetAmount_1 in the same way.
        /// For example, a start of 100.00 and an end of 99.99 fails validation.
        /// </summary>
        private decimal? _NetAmount_2 = null;
        [Display(Name = "NetAmount")]
				[DataType(DataType.Currency)]
				[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)] 
				[GenericCompare(CompareToPropertyName = "NetAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? NetAmount_2
        {
            get { return _NetAmount_2; }
            set { _NetAmount_2 = value; }
        }

        /// <summary>
        /// No GenericCompare attribute is used here, because true and false form no range to order.
        /// </summary>
        private bool? _IsDeductionBeneficiary_2 = null;
        [Display(Name = "IsDeductionBeneficiary")]
        public bool? IsDeductionBeneficiary_2
        {
            get { return _IsDeductionBeneficiary_2; }
            set { _IsDeductionBeneficiary_2 = value; }
        }

        private int? _PayRollProcessFK_2 = null;
        [Display(Name = "PayRollProcessFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "PayRollProcessFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayRollProcessFK_2
        {
            get { return _PayRollProcessFK_2; }
            set { _PayRollProcessFK_2 = value; }
        }

        private int? _IcePaymentFK_2 = null;
        [Display(Name = "IcePaymentFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2
        {
            get { return _IcePaymentFK_2; }
            set { _IcePaymentFK_2 = value; }
        }

        private bool? _IsDeduction_2 = null;
        [Display(Name = "IsDeduction")]
        public bool? IsDeduction_2
        {
            get { return _IsDeduction_2; }
            set { _IsDeduction_2 = value; }
        }

        private int? _EmployerFK_2 = null;
        [Display(Name = "EmployerFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "EmployerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmployerFK_2
        {
            get { return _EmployerFK_2; }
            set { _EmployerFK_2 = value; }
        }

        private int? _PayItemFK_2 = null;
        [Display(Name = "PayItemFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayItemFK_2
        {
            get { return _PayItemFK_2; }
            set { _PayItemFK_2 = value; }
        }

        private int? _SuspensionTypeFK_2 = null;
        [Display(Name = "SuspensionTypeFK")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "SuspensionTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? SuspensionTypeFK_2
        {
            get { return _SuspensionTypeFK_2; }
            set { _SuspensionTypeFK_2 = value; }
        }

        /// <summary>
        /// This is the upper bound of the payment-count range. It must be at least PaymentCount_1
        /// once both are entered, so 3 and 7 pass but 7 and 3 fail.
        /// </summary>
        private int? _PaymentCount_2 = null;
        [Display(Name = "PaymentCount")]
				[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
				[GenericCompare(CompareToPropertyName = "PaymentCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PaymentCount_2
        {
            get { return _PaymentCount_2; }
            set { _PaymentCount_2 = value; }
        }


                #endregion

        #region Methods

        /// <summary>
        /// The initial value is the string returned by global::A.OTWB.B for this argument. It stays
        /// in place unless the public setter replaces it, since binding is excluded for this
        /// property.
        /// </summary>
        private string _SysDataSP = global::A.OTWB.B(1461482);
        /// <summary>
        /// The getter is private, so only Search() inside this class reads the value. The setter is
        /// public, so outside code can still replace it before calling Search().
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Builds the result in a fixed order. It starts with a leading fragment and SysDataSP,
        /// then the current user's entry ID and the session ID, both read through
        /// MyCode.Utils.GetSessionValue with a second argument passed to it. After that come the
        /// filters in declaration order, start before end for each pair. Each filter that has a
        /// value adds its own fragment followed by MyCode.Utils.valNull applied to the value's
        /// ToString(), with the flag true.
        /// </summary>
        public  string Search()
        {
          // As a trace, suppose only EntryID_1 = 10 and NetAmount_2 = 50 are set. The string is
          // the leading fragment, SysDataSP, the two session parts, then B(16669) with
          // valNull("10", true), then B(1461570) with valNull of NetAmount_2's string. Every other
          // conditional adds "". Decimal.ToString() follows the current culture, so the separator
          // inside a NetAmount value depends on that setting.
          return  global::A.OTWB.B(5722) + SysDataSP     + 
              global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) +
              global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
			(EntryID_1.HasValue ? global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
			(EntryID_2.HasValue ? global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
			(CustomerFK_1.HasValue ? global::A.OTWB.B(182484) + MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "") +
			(CustomerFK_2.HasValue ? global::A.OTWB.B(182521) + MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "") +
			(EmployeeFK_1.HasValue ? global::A.OTWB.B(203252) + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true) : "") +
			(EmployeeFK_2.HasValue ? global::A.OTWB.B(203289) + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true) : "") +
			(NetAmount_1.HasValue ? global::A.OTWB.B(1461535) + MyCode.Utils.valNull(NetAmount_1.ToString(), true) : "") +
			(NetAmount_2.HasValue ? global::A.OTWB.B(1461570) + MyCode.Utils.valNull(NetAmount_2.ToString(), true) : "") +
			(IsDeductionBeneficiary_1.HasValue ? global::A.OTWB.B(1461605) + MyCode.Utils.valNull(IsDeductionBeneficiary_1.ToString(), true) : "") +
			(PayRollProcessFK_1.HasValue ? global::A.OTWB.B(530119) + MyCode.Utils.valNull(PayRollProcessFK_1.ToString(), true) : "") +
			(PayRollProcessFK_2.HasValue ? global::A.OTWB.B(530168) + MyCode.Utils.valNull(PayRollProcessFK_2.ToString(), true) : "") +
			(IcePaymentFK_1.HasValue ? global::A.OTWB.B(213422) + MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) : "") +
			(IcePaymentFK_2.HasValue ? global::A.OTWB.B(213463) + MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) : "") +
			(IsDeduction_1.HasValue ? global::A.OTWB.B(309640) + MyCode.Utils.valNull(IsDeduction_1.ToString(), true) : "") +
			(EmployerFK_1.HasValue ? global::A.OTWB.B(393934) + MyCode.Utils.valNull(EmployerFK_1.ToString(), true) : "") +
			(EmployerFK_2.HasValue ? global::A.OTWB.B(393971) + MyCode.Utils.valNull(EmployerFK_2.ToString(), true) : "") +
			(PayItemFK_1.HasValue ? global::A.OTWB.B(229853) + MyCode.Utils.valNull(PayItemFK_1.ToString(), true) : "") +
			(PayItemFK_2.HasValue ? global::A.OTWB.B(229888) + MyCode.Utils.valNull(PayItemFK_2.ToString(), true) : "") +
			(SuspensionTypeFK_1.HasValue ? global::A.OTWB.B(404357) + MyCode.Utils.valNull(SuspensionTypeFK_1.ToString(), true) : "") +
			(SuspensionTypeFK_2.HasValue ? global::A.OTWB.B(404406) + MyCode.Utils.valNull(SuspensionTypeFK_2.ToString(), true) : "") +
			(PaymentCount_1.HasValue ? global::A.OTWB.B(228950) + MyCode.Utils.valNull(PaymentCount_1.ToString(), true) : "") +
			(PaymentCount_2.HasValue ? global::A.OTWB.B(228991) + MyCode.Utils.valNull(PaymentCount_2.ToString(), true) : "")
			 
			            ;
        }


        #endregion
    }
}
