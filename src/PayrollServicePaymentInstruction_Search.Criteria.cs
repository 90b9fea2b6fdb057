/*
 * Holds optional from–to filters for searching payroll service payment instructions and turns them
 * into one T-SQL EXECUTE command string. Model binding fills the _1 and _2 properties from the
 * request, and the data annotations check each one: digits only for integer keys, and end not
 * below start for every pair. Search then reads the procedure name through the private getter and
 * adds the user's session entry ID and session ID. Each filter that has a value follows as a named
 * argument. The caller must set SysDataSP, if at all, before calling Search, because the name is
 * read only when the string is built.
 */
using System.Globalization;
using System;
using System.Web;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills SysDataSP from the request, so the procedure name can only be set
    /// by code, or keeps the default below.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class PayrollServicePaymentInstruction_Search
    {
        /// <summary>
        /// Search reads this through the private getter. An instance whose SysDataSP is never set
        /// runs this procedure. The name is concatenated as-is right after EXECUTE, so it must be a
        /// bare procedure name that T-SQL accepts in that position.
        /// </summary>
        private string _sysDataSP = "PayrollServicePaymentInstruction_Default_Load";


        /// <summary>
        /// Properties ending in _1 are the lower bounds. Every one is nullable, and a null bound is
        /// left out of the search entirely.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// RegularExpressionAttribute tests the value's string form. A negative key such as -5
        /// fails ^\d+$ because of the minus sign, while a null value passes and simply leaves the
        /// filter out.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmployeeFK")]
        public int? EmployeeFK_1 { get; set; }

        [Display(Name = "PayrollServiceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayrollServiceFK_1 { get; set; }

        [Display(Name = "EmployerBankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployerBankFK_1 { get; set; }

        /// <summary>
        /// The lower bound for the payee bank account key. Like the other integer keys, Search
        /// passes its ToString text to valNull with true.
        /// </summary>
        [Display(Name = "PayeeBankAccountFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PayeeBankAccountFK_1 { get; set; }

        /// <summary>
        /// ApplyFormatInEditMode makes the edit box show the same dd-MMM-yyyy text as the display
        /// view, so the value the user sees is the value posted back.
        /// </summary>
        [Display(Name = "PaymentStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentStartDate_1 { get; set; }

        /// <summary>
        /// The lower bound of the PaymentEndDate column. Dates go through ToDateString and then
        /// valNull without the second argument, unlike the integer and decimal filters.
        /// </summary>
        [Display(Name = "PaymentEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PaymentEndDate_1 { get; set; }

        /// <summary>
        /// It is declared after the date pair, and Search adds its arguments in that same order.
        /// Because every filter is a named argument, this order does not change how the procedure
        /// binds the values.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_1 { get; set; }

        /// <summary>
        /// Percent fields display four decimals while amount fields display two. Keep a new pair's
        /// format consistent across its _1 and _2 properties.
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeePercent_1 { get; set; }

        /// <summary>
        /// DataType.Currency only hints at the editor and display template. Search formats the
        /// value with the invariant culture, so 12.5 always goes out as 12.5, even when the user's
        /// culture writes a decimal comma.
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeMinAmount_1 { get; set; }

        [Display(Name = "ProcessingFeeFixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeFixedAmount_1 { get; set; }

        /// <summary>
        /// The lower bound for the maximum processing fee. It is paired with
        /// ProcessingFeeMaxAmount_2 below.
        /// </summary>
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ProcessingFeeMaxAmount_1 { get; set; }

        /// <summary>
        /// The four-decimal format affects only rendering. Search sends the decimal's own digits,
        /// so a value of 0.12345 set in code goes out as 0.12345, not 0.1235.
        /// </summary>
        [Display(Name = "PayeeAmountPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public decimal? PayeeAmountPercent_1 { get; set; }

        /// <summary>
        /// The lower bound for the fixed payee amount. It is the last _1 property, and its argument
        /// comes just before the final one in Search.
        /// </summary>
        [Display(Name = "PayeeAmountFixed")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PayeeAmountFixed_1 { get; set; }


        /// <summary>
        /// The upper bounds start here. Each _2 property must be greater than or equal to its _1
        /// partner, named by CompareToPropertyName. A new pair needs both the attribute and a
        /// matching _AsEndValue argument in Search.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "EmployeeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EmployeeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EmployeeFK_2 { get; set; }

        /// <summary>
        /// The upper bound paired with PayrollServiceFK_1. Its attribute order differs from its
        /// neighbours', which has no effect on validation.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayrollServiceFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayrollServiceFK")]
        public int? PayrollServiceFK_2 { get; set; }

        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EmployerBankFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EmployerBankFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EmployerBankFK_2 { get; set; }

        /// <summary>
        /// The upper bound for the payee bank account key. It is checked against
        /// PayeeBankAccountFK_1.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayeeBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayeeBankAccountFK")]
        public int? PayeeBankAccountFK_2 { get; set; }

        /// <summary>
        /// This is the upper bound of the PaymentStartDate column, not a PaymentEndDate value. Each
        /// date column has its own from–to pair.
        /// </summary>
        [Display(Name = "PaymentStartDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PaymentStartDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentStartDate_2 { get; set; }

        /// <summary>
        /// This is the upper bound of the PaymentEndDate column, compared only with
        /// PaymentEndDate_1.
        /// </summary>
        [Display(Name = "PaymentEndDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PaymentEndDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PaymentEndDate_2 { get; set; }

        /// <summary>
        /// The upper bound for the pay item key. It must be at least PayItemFK_1 when both are
        /// given.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayItemFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "PayItemFK")]
        public int? PayItemFK_2 { get; set; }

        /// <summary>
        /// It uses the same four-decimal display as its _1 partner, so 2.5 is shown as 2.5000 in
        /// both edit boxes.
        /// </summary>
        [Display(Name = "ProcessingFeePercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeePercent_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeePercent_2 { get; set; }

        /// <summary>
        /// The upper bound for the minimum processing fee. It is formatted with the invariant
        /// culture like every other decimal filter.
        /// </summary>
        [Display(Name = "ProcessingFeeMinAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeeMinAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMinAmount_2 { get; set; }

        [Display(Name = "ProcessingFeeFixedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeeFixedAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeFixedAmount_2 { get; set; }

        /// <summary>
        /// The upper bound for the maximum processing fee. It is compared only with
        /// ProcessingFeeMaxAmount_1.
        /// </summary>
        [Display(Name = "ProcessingFeeMaxAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ProcessingFeeMaxAmount_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ProcessingFeeMaxAmount_2 { get; set; }

        /// <summary>
        /// The upper bound for the payee percent. It keeps the four-decimal format of
        /// PayeeAmountPercent_1.
        /// </summary>
        [Display(Name = "PayeeAmountPercent")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayeeAmountPercent_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayeeAmountPercent_2 { get; set; }

        /// <summary>
        /// The last filter that Search appends. Its argument closes the command string.
        /// </summary>
        [Display(Name = "PayeeAmountFixed")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PayeeAmountFixed_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? PayeeAmountFixed_2 { get; set; }


        /// <summary>
        /// The setter is public but the getter is private, so only Search reads the procedure name.
        /// </summary>
        public string SysDataSP
        {
            // No check is made on the value. It replaces the default for every later Search call
            // on this instance, and setting null makes the command read EXECUTE followed directly
            // by 1000.
            set { _sysDataSP = value; }
            // Being private, this getter can be read only from members of this class, including
            // its other partial parts.
            private get { return _sysDataSP; }
        }

        /// <summary>
        /// Builds the EXECUTE text for the search procedure from the current filter values and the
        /// user's session. No query is run here; the caller executes the returned string.
        /// </summary>
        public string Search()
        {
            // The first argument, 1000, is positional. T-SQL requires positional arguments to come
            // before any named ones, so the named arguments must stay after it.
            string search = " EXECUTE " + SysDataSP + " 1000 "
                + ",@Session_Entry_ID = " + Utils.GetSessionValue(Sessions.UserEntryID)
                + ",@Session_Session_ID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : ",@EntryID = " + MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : ",@EntryID_AsEndValue = " + MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (EmployeeFK_1 == null ? "" : ",@EmployeeFK = " + MyCode.Utils.valNull(EmployeeFK_1.ToString(), true))
                + (EmployeeFK_2 == null ? "" : ",@EmployeeFK_AsEndValue = " + MyCode.Utils.valNull(EmployeeFK_2.ToString(), true))
                + (PayrollServiceFK_1 == null ? "" : ",@PayrollServiceFK = " + MyCode.Utils.valNull(PayrollServiceFK_1.ToString(), true))
                + (PayrollServiceFK_2 == null ? "" : ",@PayrollServiceFK_AsEndValue = " + MyCode.Utils.valNull(PayrollServiceFK_2.ToString(), true))
                + (EmployerBankFK_1 == null ? "" : ",@EmployerBankFK = " + MyCode.Utils.valNull(EmployerBankFK_1.ToString(), true))
                + (EmployerBankFK_2 == null ? "" : ",@EmployerBankFK_AsEndValue = " + MyCode.Utils.valNull(EmployerBankFK_2.ToString(), true))
                + (PayeeBankAccountFK_1 == null ? "" : ",@PayeeBankAccountFK = " + MyCode.Utils.valNull(PayeeBankAccountFK_1.ToString(), true))
                + (PayeeBankAccountFK_2 == null ? "" : ",@PayeeBankAccountFK_AsEndValue = " + MyCode.Utils.valNull(PayeeBankAccountFK_2.ToString(), true))
                + (PaymentStartDate_1 == null ? "" : ",@PaymentStartDate = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentStartDate_1)))
                + (PaymentStartDate_2 == null ? "" : ",@PaymentStartDate_AsEndValue = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentStartDate_2)))
                + (PaymentEndDate_1 == null ? "" : ",@PaymentEndDate = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentEndDate_1)))
                + (PaymentEndDate_2 == null ? "" : ",@PaymentEndDate_AsEndValue = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PaymentEndDate_2)))
                + (PayItemFK_1 == null ? "" : ",@PayItemFK = " + MyCode.Utils.valNull(PayItemFK_1.ToString(), true))
                + (PayItemFK_2 == null ? "" : ",@PayItemFK_AsEndValue = " + MyCode.Utils.valNull(PayItemFK_2.ToString(), true))
                + (ProcessingFeePercent_1 == null ? "" : ",@ProcessingFeePercent = " + MyCode.Utils.valNull(ProcessingFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeePercent_2 == null ? "" : ",@ProcessingFeePercent_AsEndValue = " + MyCode.Utils.valNull(ProcessingFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeeMinAmount_1 == null ? "" : ",@ProcessingFeeMinAmount = " + MyCode.Utils.valNull(ProcessingFeeMinAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeeMinAmount_2 == null ? "" : ",@ProcessingFeeMinAmount_AsEndValue = " + MyCode.Utils.valNull(ProcessingFeeMinAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeeFixedAmount_1 == null ? "" : ",@ProcessingFeeFixedAmount = " + MyCode.Utils.valNull(ProcessingFeeFixedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeeFixedAmount_2 == null ? "" : ",@ProcessingFeeFixedAmount_AsEndValue = " + MyCode.Utils.valNull(ProcessingFeeFixedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeeMaxAmount_1 == null ? "" : ",@ProcessingFeeMaxAmount = " + MyCode.Utils.valNull(ProcessingFeeMaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ProcessingFeeMaxAmount_2 == null ? "" : ",@ProcessingFeeMaxAmount_AsEndValue = " + MyCode.Utils.valNull(ProcessingFeeMaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PayeeAmountPercent_1 == null ? "" : ",@PayeeAmountPercent = " + MyCode.Utils.valNull(PayeeAmountPercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PayeeAmountPercent_2 == null ? "" : ",@PayeeAmountPercent_AsEndValue = " + MyCode.Utils.valNull(PayeeAmountPercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PayeeAmountFixed_1 == null ? "" : ",@PayeeAmountFixed = " + MyCode.Utils.valNull(PayeeAmountFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (PayeeAmountFixed_2 == null ? "" : ",@PayeeAmountFixed_AsEndValue = " + MyCode.Utils.valNull(PayeeAmountFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            // The string starts with a space and has no trailing semicolon. With only EntryID_1 =
            // 7 set, it reads " EXECUTE PayrollServicePaymentInstruction_Default_Load 1000
            // ,@Session_Entry_ID = …,@Session_Session_ID = …,@EntryID = ", followed by whatever
            // valNull returns for "7".
            return search;
        }

    }



}
