/*
 * Holds optional start and end bounds for searching pay history arrears rows and turns them into
 * the text of an EXEC call. MVC model binding fills the _1 and _2 properties from a request. Data
 * annotations check that each numeric bound is digits only and that each end is not below its
 * start. Search then reads the same properties to build the command. Because of the Bind
 * exclusion, model binding skips SysDataSP, so the procedure name comes only from the field
 * default or from server code that sets it before Search runs.
 */
using System.Globalization;
using ErpWeb.Services;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Validation and methods for PayHistoryPreviousYearsArrears
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayHistoryPreviousYearsArrears_Search
    {
        /// <summary>
        /// MVC model binding creates the object through this public parameterless constructor
        /// before it sets any property. The _SysDataSP field initializer has already run by then,
        /// so a fresh instance targets its default procedure.
        /// </summary>
        public PayHistoryPreviousYearsArrears_Search() { }

        /// <summary>
        /// The setter is public while the getter is private, so callers can point the search at
        /// another procedure but cannot read the name back.
        /// </summary>
        private string _SysDataSP = "SysDataSP";

        /// <summary>
        /// The name of the SP that holds several SELECT statements.
        /// By default, this holds "SysDataSP".
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        #region properties

        #region Primitives

        /// <summary>
        /// RegularExpressionAttribute treats a null value as valid, so every bound here is
        /// optional. Non-null values are matched in their string form, so a negative such as -5
        /// fails because of the minus sign.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_1 { get; set; }
        /// <summary>
        /// Posted text that is not an integer, such as "12a", fails model binding for int? and
        /// never reaches the digits pattern. For these int properties the pattern in practice only
        /// adds the rule against a leading minus sign.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_1 { get; set; }
        /// <summary>
        /// Int16 caps the start year at 32767, so a posted "40000" cannot be bound. Together with
        /// the digits pattern, the accepted range is 0 to 32767.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pYear")]
        public System.Int16? pYear_1 { get; set; }
        /// <summary>
        /// Byte holds 0 to 255, and the digits pattern adds no upper limit. A month of 0 or 13
        /// therefore passes validation here and is sent to the procedure as given.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pMonth")]
        public System.Byte? pMonth_1 { get; set; }
        /// <summary>
        /// Amount has no digits-only pattern, so fractional and negative bounds are accepted. It is
        /// shown with two decimals in edit mode as well.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DeductionBeneficiaryFK")]
        public int? DeductionBeneficiaryFK_1 { get; set; }
        /// <summary>
        /// The Display name is the property name itself, so labels and messages show
        /// "DeductionBeneficiaryAccountFK" unchanged.
        /// </summary>
        [Display(Name = "DeductionBeneficiaryAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryAccountFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemDeductionBeneficiaryFK")]
        public int? PayItemDeductionBeneficiaryFK_1 { get; set; }
        /// <summary>
        /// This is the last start bound. Search does not follow the order of these declarations. It
        /// emits each field's _1 fragment directly followed by its _2 fragment, from EntryID
        /// through PayItemScheduleFK.
        /// </summary>
        [Display(Name = "PayItemScheduleFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemScheduleFK_1 { get; set; }
        /// <summary>
        /// Each end value carries the comparison against its start value, so the range check hangs
        /// on the _2 properties only. Every _2 property below repeats this pattern for its matching
        /// _1 property.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// With EmployeeFK_1 at 10, an end value of 7 fails with the end-before-start message. An
        /// end of 10 or more passes, since equal bounds are allowed.
        /// </summary>
        [Display(Name = "EmployeeFK")]
        [GenericCompare(CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployeeFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_2 { get; set; }
        /// <summary>
        /// Years are compared as Int16 values, so a start of 3 with an end of 2 fails the
        /// comparison.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "pYear")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Int16? pYear_2 { get; set; }
        /// <summary>
        /// Months are compared on their own, without regard to the years. A start month of 11 with
        /// an end month of 2 fails even when pYear_2 is greater than pYear_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "pMonth")]
        public System.Byte? pMonth_2 { get; set; }
        /// <summary>
        /// Fractional bounds compare by value, so a start of 10.5 with an end of 10.25 fails.
        /// Search formats both amounts with the invariant culture, so 12.5 is written as 12.5 with
        /// a dot under any thread culture.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        public decimal? Amount_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "CustomerBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerBankAccountFK_2 { get; set; }
        [Display(Name = "DeductionBeneficiaryFK")]
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeductionBeneficiaryFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeductionBeneficiaryAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "DeductionBeneficiaryAccountFK")]
        public int? DeductionBeneficiaryAccountFK_2 { get; set; }
        [Display(Name = "PayItemDeductionBeneficiaryFK")]
        [GenericCompare(CompareToPropertyName = "PayItemDeductionBeneficiaryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayItemDeductionBeneficiaryFK_2 { get; set; }
        /// <summary>
        /// A new criterion needs both a property pair here and a matching pair of fragments in
        /// Search. The attributes alone do not put anything into the command.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemScheduleFK")]
        [GenericCompare(CompareToPropertyName = "PayItemScheduleFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? PayItemScheduleFK_2 { get; set; }
        #endregion

        #endregion
        /// <summary>
        /// Builds the EXEC text for the search procedure rather than running it; the caller
        /// executes the returned string.
        /// </summary>
        public string Search()
        {
            // The user and session values go first and by position, because T-SQL forbids
            // positional arguments after a named one. They must stay in front of all the @name=
            // fragments.
            string whereTxt =

                    #region where clause

                    "EXEC " + SysDataSP + " " +
                    ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " +//UserInSession
                    ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")) + //SessionInSession

                    (EntryID_1 == null ? "" : ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                    (EntryID_2 == null ? "" : ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                    (EmployeeFK_1 == null ? "" : ", @EmployeeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true)) +
                    (EmployeeFK_2 == null ? "" : ", @EmployeeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true)) +
                    (PayItemFK_1 == null ? "" : ", @PayItemFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayItemFK_1.ToString(), true)) +
                    (PayItemFK_2 == null ? "" : ", @PayItemFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayItemFK_2.ToString(), true)) +
                    (pYear_1 == null ? "" : ", @pYear_1=" + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true)) +
                    (pYear_2 == null ? "" : ", @pYear_2=" + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true)) +
                    (pMonth_1 == null ? "" : ", @pMonth_1=" + ErpWeb.Services.MyCode.Utils.valNull(pMonth_1.ToString(), true)) +
                    (pMonth_2 == null ? "" : ", @pMonth_2=" + ErpWeb.Services.MyCode.Utils.valNull(pMonth_2.ToString(), true)) +
                    (Amount_1 == null ? "" : ", @Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (Amount_2 == null ? "" : ", @Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
                    (CurrencyFK_1 == null ? "" : ", @CurrencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
                    (CurrencyFK_2 == null ? "" : ", @CurrencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
                    (CustomerBankAccountFK_1 == null ? "" : ", @CustomerBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
                    (CustomerBankAccountFK_2 == null ? "" : ", @CustomerBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
                    (DeductionBeneficiaryFK_1 == null ? "" : ", @DeductionBeneficiaryFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryFK_1.ToString(), true)) +
                    (DeductionBeneficiaryFK_2 == null ? "" : ", @DeductionBeneficiaryFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryFK_2.ToString(), true)) +
                    (DeductionBeneficiaryAccountFK_1 == null ? "" : ", @DeductionBeneficiaryAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_1.ToString(), true)) +
                    (DeductionBeneficiaryAccountFK_2 == null ? "" : ", @DeductionBeneficiaryAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DeductionBeneficiaryAccountFK_2.ToString(), true)) +
                    (PayItemDeductionBeneficiaryFK_1 == null ? "" : ", @PayItemDeductionBeneficiaryFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayItemDeductionBeneficiaryFK_1.ToString(), true)) +
                    (PayItemDeductionBeneficiaryFK_2 == null ? "" : ", @PayItemDeductionBeneficiaryFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayItemDeductionBeneficiaryFK_2.ToString(), true)) +
                    (PayItemScheduleFK_1 == null ? "" : ", @PayItemScheduleFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayItemScheduleFK_1.ToString(), true)) +
                    (PayItemScheduleFK_2 == null ? "" : ", @PayItemScheduleFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayItemScheduleFK_2.ToString(), true))

                    #endregion

                    ;
            // With no bounds set, the text ends right after the session value. With only EntryID_1
            // and EmployeeFK_2 set, it carries exactly two named parts, ", @EntryID_1=..." then ",
            // @EmployeeFK_2=...", in that order. Both session lookups pass "0" as the default to
            // GetSessionValue.
            return whereTxt;
        }
    }
}
