/*
 * Holds the filter form for a loan search and turns it into one SQL command string. Each
 * searchable column has a pair of properties: the _1 member is the lower bound and the _2 member
 * is the upper bound. Data annotations validate both members during model binding, and
 * GenericCompare ties each upper bound to its lower bound. After binding, Search reads every bound
 * that was filled in and adds the current user and session from session state. It returns a single
 * EXEC statement for the procedure named in SysDataSP, and empty bounds are left out of the call
 * entirely.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class Loan_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range; null means no lower limit, and Search then omits it.
        /// The ^\d+$ pattern is matched against the value's text form, so a negative entry such as
        /// -3 fails with the message shown, while null passes validation.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BankNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BankNameFK_1 { get; set; }
        [Display(Name = "FacilityTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FacilityTypeFK_1 { get; set; }
        /// <summary>
        /// Lower bound on DaysTenor, a whole non-negative number by the regex.
        /// </summary>
        [Display(Name = "DaysTenor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DaysTenor_1 { get; set; }
        /// <summary>
        /// Lower bound on GracePeriod; omitted from the command when left empty.
        /// </summary>
        [Display(Name = "GracePeriod")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? GracePeriod_1 { get; set; }
        /// <summary>
        /// Lower bound on loan amount. The 0.00 format with ApplyFormatInEditMode makes the edit
        /// box show two decimals too, so 1500 appears as 1500.00; the attribute only affects
        /// display, not the stored value.
        /// </summary>
        [Display(Name = "LoanAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? LoanAmount_1 { get; set; }
        /// <summary>
        /// Earliest DateGranted. The dd-MMM-yyyy pattern shows a two-digit day, an abbreviated
        /// month name and a four-digit year in both display and edit mode; month names follow the
        /// current culture.
        /// </summary>
        [Display(Name = "DateGranted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateGranted_1 { get; set; }
        /// <summary>
        /// Earliest DateDrawn, using the same display pattern as the other date bounds.
        /// </summary>
        [Display(Name = "DateDrawn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDrawn_1 { get; set; }
        /// <summary>
        /// Earliest DateRepaymentStart; null leaves the start of this range open.
        /// </summary>
        [Display(Name = "DateRepaymentStart")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateRepaymentStart_1 { get; set; }
        /// <summary>
        /// Earliest MaturityDate; sent through Utils.ToDateString when set.
        /// </summary>
        [Display(Name = "MaturityDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? MaturityDate_1 { get; set; }
        /// <summary>
        /// Lower bound on the interest rate, shown with four decimals, so 7.25 appears as 7.2500.
        /// DataType.Currency here is only a hint for display templates.
        /// </summary>
        [Display(Name = "InterestRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? InterestRate_1 { get; set; }
        /// <summary>
        /// Lower bound on upfront charges, shown with two decimals like LoanAmount_1.
        /// </summary>
        [Display(Name = "UpfrontCharges")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? UpfrontCharges_1 { get; set; }
        /// <summary>
        /// Lower bound for RepaymentFrequencyFK; digits only.
        /// </summary>
        [Display(Name = "RepaymentFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RepaymentFrequencyFK_1 { get; set; }
        /// <summary>
        /// Lower bound for LoanPrincipalPostingFK; digits only.
        /// </summary>
        [Display(Name = "LoanPrincipalPostingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LoanPrincipalPostingFK_1 { get; set; }
        /// <summary>
        /// Lower bound for LoanRepaymentPostingFK; digits only.
        /// </summary>
        [Display(Name = "LoanRepaymentPostingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LoanRepaymentPostingFK_1 { get; set; }
        /// <summary>
        /// Lower bound for LoanInterestPostingFK; digits only.
        /// </summary>
        [Display(Name = "LoanInterestPostingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LoanInterestPostingFK_1 { get; set; }
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_1 { get; set; }
        #region CompareTo
        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare is set to require it to be greater than
        /// or equal to EntryID_1, so 9 against 5 passes, while 3 against 5 shows the
        /// end-before-start message.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Upper bound for BankNameFK, compared against BankNameFK_1 with the same greater-or-equal
        /// rule.
        /// </summary>
        [Display(Name = "BankNameFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BankNameFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankNameFK_2 { get; set; }
        /// <summary>
        /// Upper bound for FacilityTypeFK; must not be below FacilityTypeFK_1.
        /// </summary>
        [Display(Name = "FacilityTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FacilityTypeFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FacilityTypeFK_2 { get; set; }
        /// <summary>
        /// Upper bound on DaysTenor; for example, 30 to 90 is accepted, while 90 to 30 is flagged.
        /// </summary>
        [Display(Name = "DaysTenor")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DaysTenor_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? DaysTenor_2 { get; set; }
        /// <summary>
        /// Upper bound on GracePeriod; must not be below GracePeriod_1.
        /// </summary>
        [Display(Name = "GracePeriod")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "GracePeriod_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? GracePeriod_2 { get; set; }
        /// <summary>
        /// Upper bound on loan amount. Equal bounds are allowed, so 1000.00 to 1000.00 searches for
        /// one exact amount.
        /// </summary>
        [Display(Name = "LoanAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LoanAmount_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? LoanAmount_2 { get; set; }
        /// <summary>
        /// Latest DateGranted; GreaterThanOrEqual lets both bounds be the same day, which narrows
        /// the search to that single date.
        /// </summary>
        [Display(Name = "DateGranted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateGranted_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateGranted_2 { get; set; }
        /// <summary>
        /// Latest DateDrawn, compared against DateDrawn_1.
        /// </summary>
        [Display(Name = "DateDrawn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateDrawn_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateDrawn_2 { get; set; }
        /// <summary>
        /// Latest DateRepaymentStart, compared against DateRepaymentStart_1.
        /// </summary>
        [Display(Name = "DateRepaymentStart")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateRepaymentStart_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateRepaymentStart_2 { get; set; }
        /// <summary>
        /// Latest MaturityDate, compared against MaturityDate_1.
        /// </summary>
        [Display(Name = "MaturityDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MaturityDate_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? MaturityDate_2 { get; set; }
        /// <summary>
        /// Upper bound on the interest rate, shown with four decimals and checked against
        /// InterestRate_1.
        /// </summary>
        [Display(Name = "InterestRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "InterestRate_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? InterestRate_2 { get; set; }
        /// <summary>
        /// Upper bound on upfront charges, checked against UpfrontCharges_1.
        /// </summary>
        [Display(Name = "UpfrontCharges")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "UpfrontCharges_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? UpfrontCharges_2 { get; set; }
        /// <summary>
        /// Upper bound for RepaymentFrequencyFK; digits only, not below the lower bound.
        /// </summary>
        [Display(Name = "RepaymentFrequencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RepaymentFrequencyFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RepaymentFrequencyFK_2 { get; set; }
        /// <summary>
        /// Upper bound for LoanPrincipalPostingFK; digits only, not below the lower bound.
        /// </summary>
        [Display(Name = "LoanPrincipalPostingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LoanPrincipalPostingFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LoanPrincipalPostingFK_2 { get; set; }
        /// <summary>
        /// Upper bound for LoanRepaymentPostingFK; digits only, not below the lower bound.
        /// </summary>
        [Display(Name = "LoanRepaymentPostingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LoanRepaymentPostingFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LoanRepaymentPostingFK_2 { get; set; }
        /// <summary>
        /// Upper bound for LoanInterestPostingFK; digits only, not below the lower bound.
        /// </summary>
        [Display(Name = "LoanInterestPostingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "LoanInterestPostingFK_1",
            OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual,
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? LoanInterestPostingFK_2 { get; set; }
        /// <summary>
        /// Second notes field, limited to 50 characters like Notes_1.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }
        #endregion
        #region Search
        /// <summary>
        /// Name of the stored procedure that Search calls. The class-level Bind(Exclude) stops
        /// model binding from filling it from a request. The private getter means only this class
        /// reads it, so other code can only replace the default.
        /// </summary>
        public string SysDataSP { private get; set; } = "SCF.Loan_Entry_Search"; 
        public String Search()
        {
            // Every optional fragment begins with its own comma, so the header needs no trailing
            // comma, and any subset of filters still forms a valid argument list. Decimals are
            // formatted with InvariantCulture so the separator is always a dot; under de-DE,
            // 1234.5 would become 1234,5, and that comma would split the argument list. Integers
            // use plain ToString, and dates go through Utils.ToDateString before valNull.
            return $"EXEC {SysDataSP} @UserEntryID = " +
                $"{Utils.GetSessionValue(Sessions.UserEntryID)}, @SessionID = " +
                $"{Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))} " +
                (EntryID_1.HasValue ? $",@EntryID_1={Utils.valNull(EntryID_1.ToString(), true)}" : "") +
                (EntryID_2 == null ? "" : $",@EntryID_2={Utils.valNull(EntryID_2.ToString(), true)} ") +
                (BankNameFK_1 == null ? "" : $",@BankNameFK_1={Utils.valNull(BankNameFK_1.ToString(), true)} ") +
                (BankNameFK_2 == null ? "" : $",@BankNameFK_2={Utils.valNull(BankNameFK_2.ToString(), true)} ") +
                (FacilityTypeFK_1 == null ? "" : $",@FacilityTypeFK_1={Utils.valNull(FacilityTypeFK_1.ToString(), true)} ") +
                (FacilityTypeFK_2 == null ? "" : $",@FacilityTypeFK_2={Utils.valNull(FacilityTypeFK_2.ToString(), true)} ") +
                (DaysTenor_1 == null ? "" : $",@DaysTenor_1={Utils.valNull(DaysTenor_1.ToString(), true)} ") +
                (DaysTenor_2 == null ? "" : $",@DaysTenor_2={Utils.valNull(DaysTenor_2.ToString(), true)} ") +
                (GracePeriod_1 == null ? "" : $",@GracePeriod_1={Utils.valNull(GracePeriod_1.ToString(), true)} ") +
                (GracePeriod_2 == null ? "" : $",@GracePeriod_2={Utils.valNull(GracePeriod_2.ToString(), true)} ") +
                (LoanAmount_1 == null ? "" : $",@LoanAmount_1={Utils.valNull(LoanAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)} ") +
                (LoanAmount_2 == null ? "" : $",@LoanAmount_2={Utils.valNull(LoanAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)} ") +
                (DateGranted_1 == null ? "" : $",@DateGranted_1={Utils.valNull(Utils.ToDateString(DateGranted_1))} ") +
                (DateGranted_2 == null ? "" : $",@DateGranted_2={Utils.valNull(Utils.ToDateString(DateGranted_2))} ") +
                (DateDrawn_1 == null ? "" : $",@DateDrawn_1={Utils.valNull(Utils.ToDateString(DateDrawn_1))} ") +
                (DateDrawn_2 == null ? "" : $",@DateDrawn_2={Utils.valNull(Utils.ToDateString(DateDrawn_2))} ") +
                (DateRepaymentStart_1 == null ? "" : $",@DateRepaymentStart_1={Utils.valNull(Utils.ToDateString(DateRepaymentStart_1))} ") +
                (DateRepaymentStart_2 == null ? "" : $",@DateRepaymentStart_2={Utils.valNull(Utils.ToDateString(DateRepaymentStart_2))} ") +
                (MaturityDate_1 == null ? "" : $",@MaturityDate_1={Utils.valNull(Utils.ToDateString(MaturityDate_1))} ") +
                (MaturityDate_2 == null ? "" : $",@MaturityDate_2={Utils.valNull(Utils.ToDateString(MaturityDate_2))} ") +
                (InterestRate_1 == null ? "" : $",@InterestRate_1={Utils.valNull(InterestRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)} ") +
                (InterestRate_2 == null ? "" : $",@InterestRate_2={Utils.valNull(InterestRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)} ") +
                (UpfrontCharges_1 == null ? "" : $",@UpfrontCharges_1={Utils.valNull(UpfrontCharges_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)} ") +
                (UpfrontCharges_2 == null ? "" : $",@UpfrontCharges_2={Utils.valNull(UpfrontCharges_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)} ") +
                (RepaymentFrequencyFK_1 == null ? "" : $",@RepaymentFrequencyFK_1={Utils.valNull(RepaymentFrequencyFK_1.ToString(), true)} ") +
                (RepaymentFrequencyFK_2 == null ? "" : $",@RepaymentFrequencyFK_2={Utils.valNull(RepaymentFrequencyFK_2.ToString(), true)} ") +
                (LoanPrincipalPostingFK_1 == null ? "" : $",@LoanPrincipalPostingFK_1={Utils.valNull(LoanPrincipalPostingFK_1.ToString(), true)} ") +
                (LoanPrincipalPostingFK_2 == null ? "" : $",@LoanPrincipalPostingFK_2={Utils.valNull(LoanPrincipalPostingFK_2.ToString(), true)} ") +
                (LoanRepaymentPostingFK_1 == null ? "" : $",@LoanRepaymentPostingFK_1={Utils.valNull(LoanRepaymentPostingFK_1.ToString(), true)} ") +
                (LoanRepaymentPostingFK_2 == null ? "" : $",@LoanRepaymentPostingFK_2={Utils.valNull(LoanRepaymentPostingFK_2.ToString(), true)} ") +
                (LoanInterestPostingFK_1 == null ? "" : $",@LoanInterestPostingFK_1={Utils.valNull(LoanInterestPostingFK_1.ToString(), true)} ") +
                (LoanInterestPostingFK_2 == null ? "" : $",@LoanInterestPostingFK_2={Utils.valNull(LoanInterestPostingFK_2.ToString(), true)} ") +
                (Notes_1 == null ? "" : $",@Notes={Utils.valNull(Notes_1, false)} ");
        }
        #endregion
    }
}
