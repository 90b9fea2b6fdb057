/*
 * Holds a search form's criteria and turns them into one text command. Each of seven fields has an
 * optional lower bound (suffix _1) and an optional upper bound (suffix _2). Model binding fills
 * the bounds from the request, and the attributes check that integer bounds are digits only and
 * that each upper bound is at least its lower bound. Search then joins a fixed head, SysDataSP,
 * the session's user and session IDs, and one fragment for each bound that has a value. Bounds
 * left null add nothing, so any subset of them can be given.
 */
using ErpWeb.Services.MyCode;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnBankInterest_Search
    {
        /// <summary>
        /// Lower bound for EntryID. When it is null, S1 in Search stays empty. The digits-only
        /// pattern rejects a negative entry such as -3.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Like every integer bound here, only non-negative whole numbers pass the pattern.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeductionFK")]
        public int? WhtDeductionFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BankFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "InvestmentTypeFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvestmentTypeFK_1 { get; set; }

        /// <summary>
        /// The Currency type and the {0:0.00} format shape only how the value is shown and edited.
        /// Search writes the value itself, so 12.5m shows as 12.50 but is sent as 12.5.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "InvestmentAmount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public decimal? InvestmentAmount_1 { get; set; }

        /// <summary>
        /// Carries no digits-only pattern, so negative or fractional amounts pass validation.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeducted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? WhtDeducted_1 { get; set; }

        /// <summary>
        /// Upper bound for EntryID. Its GenericCompare is set to compare it with EntryID_1 using
        /// GreaterThanOrEqual, and on failure it reports the "End value" message.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Paired with WhtDeductionFK_1 in the same way as EntryID_2 is paired with EntryID_1.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "WhtDeductionFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeductionFK")]
        public int? WhtDeductionFK_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "BankFK")]
        [GenericCompare(CompareToPropertyName = "BankFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_2 { get; set; }

        /// <summary>
        /// The attribute order differs from its siblings, but it declares the same three rules.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "InvestmentTypeFK")]
        [GenericCompare(CompareToPropertyName = "InvestmentTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? InvestmentTypeFK_2 { get; set; }

        /// <summary>
        /// Decimal upper bound: it is compared with InvestmentAmount_1 and is not limited to
        /// digits.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "InvestmentAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "InvestmentAmount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? InvestmentAmount_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "WhtDeducted")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WhtDeducted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? WhtDeducted_2 { get; set; }

        /// <summary>
        /// Its default comes from A.OTWB.B(685102). The class-level Bind(Exclude) stops model
        /// binding from setting it from the request, so only code that assigns it can change it.
        /// </summary>
        string _SysDataSP = A.OTWB.B(685102);
        /// <summary>
        /// The setter is public but the getter is private, so other code can replace the value
        /// while only this class reads it, inside Search.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Search checks no ranges and tests only HasValue, so the properties should be bound and
        /// validated before it is called.
        /// </summary>
        public string Search()
        {
            // Both session reads pass A.OTWB.B(1525) as the second argument of GetSessionValue.
            // SysDataSP sits between the first two fragments.
            string SS = A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525));
            // Each Sn is empty when its bound is null. Otherwise it is that bound's own fragment
            // followed by the value passed through valNull(..., true). For EntryID_1 = 42, S1 is
            // A.OTWB.B(16669) followed by valNull("42", true).
            string S1 = (EntryID_1.HasValue) ? A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "";
            string S2 = (EntryID_2.HasValue) ? A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "";
            string S3 = (WhtDeductionFK_1.HasValue) ? A.OTWB.B(685149) + MyCode.Utils.valNull(WhtDeductionFK_1.ToString(), true) : "";
            string S4 = (WhtDeductionFK_2.HasValue) ? A.OTWB.B(685194) + MyCode.Utils.valNull(WhtDeductionFK_2.ToString(), true) : "";
            // Integer values use plain ToString, which for non-negative numbers gives digits only,
            // for example "1007".
            string S5 = (BankFK_1.HasValue) ? A.OTWB.B(179237) + MyCode.Utils.valNull(BankFK_1.ToString(), true) : "";
            string S6 = (BankFK_2.HasValue) ? A.OTWB.B(179266) + MyCode.Utils.valNull(BankFK_2.ToString(), true) : "";
            string S7 = (CustomerBankAccountFK_1.HasValue) ? A.OTWB.B(22706) + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true) : "";
            string S8 = (CustomerBankAccountFK_2.HasValue) ? A.OTWB.B(22765) + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true) : "";
            string S9 = (InvestmentTypeFK_1.HasValue) ? A.OTWB.B(443759) + MyCode.Utils.valNull(InvestmentTypeFK_1.ToString(), true) : "";
            string S10 = (InvestmentTypeFK_2.HasValue) ? A.OTWB.B(443808) + MyCode.Utils.valNull(InvestmentTypeFK_2.ToString(), true) : "";
            // The amounts are written with the invariant culture, so the decimal separator in
            // the text is always a point.
            string S11 = (InvestmentAmount_1.HasValue) ? A.OTWB.B(443340) + MyCode.Utils.valNull(InvestmentAmount_1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), true) : "";
            // For 1234.5m the invariant text is "1234.5", with no thousands separator and no
            // padding to two decimals.
            string S12 = (InvestmentAmount_2.HasValue) ? A.OTWB.B(443389) + MyCode.Utils.valNull(InvestmentAmount_2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), true) : "";
            string S13 = (WhtDeducted_1.HasValue) ? A.OTWB.B(460141) + MyCode.Utils.valNull(WhtDeducted_1.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), true) : "";
            string S14 = (WhtDeducted_2.HasValue) ? A.OTWB.B(460180) + MyCode.Utils.valNull(WhtDeducted_2.Value.ToString(System.Globalization.CultureInfo.InvariantCulture), true) : "";
            // Fragments follow a fixed order: for each field, the lower bound comes first, then
            // the upper bound. With every bound null, the result is just SS.
            return SS + S1 + S2 + S3 + S4 + S5 + S6 + S7 + S8 + S9 + S10 + S11 + S12 + S13 + S14;
        }
    }
}
