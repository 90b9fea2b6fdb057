/*
 * Holds an optional lower and upper bound for each loan repayment schedule column and turns the
 * filled-in bounds into a single stored-procedure call string. Each `_1` property is a range start
 * and its `_2` partner is a range end. The end property carries a comparison attribute tied back
 * to the start property's name. `Search` reads the properties, skips every null one, and
 * concatenates the rest as named parameters after the schema name held in `SysDataSP`. Setting the
 * bounds, and optionally `SysDataSP`, must happen before `Search` is called, since it reads them
 * at call time.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class LoanRepaymentSchedule_Search
    {
        /// <summary>
        /// Nullable so that an empty field means "no lower bound" and is left out of the procedure
        /// call entirely, rather than being sent as zero.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "LoanFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? LoanFK_1 { get; set; }

        /// <summary>
        /// Displayed and edited as a two-digit day, abbreviated month name and four-digit year,
        /// because `ApplyFormatInEditMode` applies the format to input fields as well as to
        /// read-only output.
        /// </summary>
        [Display(Name = "DateDue")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateDue_1 { get; set; }

        /// <summary>
        /// The `0.00` format always shows two decimals in views and edit boxes, so 12.5 appears as
        /// 12.50; the stored value keeps whatever precision was bound.
        /// </summary>
        [Display(Name = "PrincipalAmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PrincipalAmountDue_1 { get; set; }

        [Display(Name = "InterestAmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? InterestAmountDue_1 { get; set; }

        [Display(Name = "PrincipalAmountRepaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? PrincipalAmountRepaid_1 { get; set; }

        [Display(Name = "InterestAmountRepaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? InterestAmountRepaid_1 { get; set; }

        [Display(Name = "RunningBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? RunningBalance_1 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PostingChartFK_1 { get; set; }

        /// <summary>
        /// `MaxLength(250)` makes validation reject longer input before `Search` ever embeds the
        /// text in the call string.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// The attribute names `EntryID_1` by string, so renaming the start property without
        /// updating this name breaks the comparison. The operator is `GreaterThanOrEqual`, so equal
        /// bounds such as 7 and 7 are accepted.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "LoanFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "LoanFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? LoanFK_2 { get; set; }

        /// <summary>
        /// Applies the same end-not-before-start comparison to dates; either bound may still be
        /// left empty on its own.
        /// </summary>
        [Display(Name = "DateDue")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompareAttribute(CompareToPropertyName = "DateDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateDue_2 { get; set; }

        [Display(Name = "PrincipalAmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompareAttribute(CompareToPropertyName = "PrincipalAmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PrincipalAmountDue_2 { get; set; }

        [Display(Name = "InterestAmountDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompareAttribute(CompareToPropertyName = "InterestAmountDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? InterestAmountDue_2 { get; set; }

        [Display(Name = "PrincipalAmountRepaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompareAttribute(CompareToPropertyName = "PrincipalAmountRepaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? PrincipalAmountRepaid_2 { get; set; }

        [Display(Name = "InterestAmountRepaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompareAttribute(CompareToPropertyName = "InterestAmountRepaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? InterestAmountRepaid_2 { get; set; }

        [Display(Name = "RunningBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompareAttribute(CompareToPropertyName = "RunningBalance_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? RunningBalance_2 { get; set; }

        [Display(Name = "PostingChartFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompareAttribute(CompareToPropertyName = "PostingChartFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? PostingChartFK_2 { get; set; }

        /// <summary>
        /// Unlike the other `_2` properties, it has no comparison attribute linking it to its `_1`
        /// partner.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Returns text only and runs nothing. Callers execute the string, and its shape depends on
        /// exactly which properties are non-null at the moment of the call.
        /// </summary>
        public string Search()
        {
            // `@EntryID1` and `@SessionID` come from session values and are always emitted first.
            // Each filter is then appended as `", @IN_Name=value"` only when non-null, so the
            // leading comma joins it to what precedes it. For example, with only `LoanFK_1 = 3`
            // set, the string ends after `@SessionID=...` with `, @IN_LoanFK_1=` followed by
            // `valNull("3", true)`. Numeric filters pass `true` as the second argument, and
            // `Notes_1` passes `false`. Decimals use `InvariantCulture` so the separator is always
            // a dot: 1234.5 becomes `1234.5` even on a server whose culture writes `1234,5`. The
            // `?.` and `?? ""` never take effect here, because the surrounding null test has
            // already excluded null.
            return
            " execute " + SysDataSP + ".RP_SelectLoanRepaymentScheduleSearch "
+ "@EntryID1=" + Utils.GetSessionValue(Sessions.UserEntryID, "ID")
+ ", @SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "ID")
+ (EntryID_1 == null ? "" : ", @IN_EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
+ (EntryID_2 == null ? "" : ", @IN_EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
+ (LoanFK_1 == null ? "" : ", @IN_LoanFK_1=" + Utils.valNull(LoanFK_1.ToString(), true))
+ (LoanFK_2 == null ? "" : ", @IN_LoanFK_2=" + Utils.valNull(LoanFK_2.ToString(), true))
+ (DateDue_1 == null ? "" : ", @IN_DateDue_1=" + Utils.valNull(Utils.ToDateString(DateDue_1)))
+ (DateDue_2 == null ? "" : ", @IN_DateDue_2=" + Utils.valNull(Utils.ToDateString(DateDue_2)))
+ (PrincipalAmountDue_1 == null ? "" : ", @IN_PrincipalAmountDue_1=" + Utils.valNull(PrincipalAmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (PrincipalAmountDue_2 == null ? "" : ", @IN_PrincipalAmountDue_2=" + Utils.valNull(PrincipalAmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (InterestAmountDue_1 == null ? "" : ", @IN_InterestAmountDue_1=" + Utils.valNull(InterestAmountDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (InterestAmountDue_2 == null ? "" : ", @IN_InterestAmountDue_2=" + Utils.valNull(InterestAmountDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (PrincipalAmountRepaid_1 == null ? "" : ", @IN_PrincipalAmountRepaid_1=" + Utils.valNull(PrincipalAmountRepaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (PrincipalAmountRepaid_2 == null ? "" : ", @IN_PrincipalAmountRepaid_2=" + Utils.valNull(PrincipalAmountRepaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (InterestAmountRepaid_1 == null ? "" : ", @IN_InterestAmountRepaid_1=" + Utils.valNull(InterestAmountRepaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (InterestAmountRepaid_2 == null ? "" : ", @IN_InterestAmountRepaid_2=" + Utils.valNull(InterestAmountRepaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (RunningBalance_1 == null ? "" : ", @IN_RunningBalance_1=" + Utils.valNull(RunningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (RunningBalance_2 == null ? "" : ", @IN_RunningBalance_2=" + Utils.valNull(RunningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
+ (PostingChartFK_1 == null ? "" : ", @IN_PostingChartFK_1=" + Utils.valNull(PostingChartFK_1.ToString(), true))
+ (PostingChartFK_2 == null ? "" : ", @IN_PostingChartFK_2=" + Utils.valNull(PostingChartFK_2.ToString(), true))
+ (Notes_1 == null ? "" : ", @IN_Notes_1=" + Utils.valNull(Notes_1, false));
        }

        /// <summary>
        /// Defaults to `ERP`. It is prefixed directly to the procedure name, producing
        /// `ERP.RP_SelectLoanRepaymentScheduleSearch` unless code changes it.
        /// </summary>
        private string _SysDataSP = "ERP";
        /// <summary>
        /// The class-level `Bind(Exclude = "SysDataSP")` stops MVC model binding from filling this
        /// from request data. Any other prefix must therefore be assigned in code before `Search`
        /// runs.
        /// </summary>
        public string SysDataSP
        {
            // The private getter means only code inside this class, in practice `Search`, can read
            // the prefix back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

    }
}
