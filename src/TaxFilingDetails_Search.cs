/*
 * Holds lower and upper bounds for filtering tax filing detail rows and turns the filled-in bounds
 * into a command text for a stored procedure. Each field comes as a pair: the _1 property is the
 * start of a range and the _2 property is its end. Attributes check digit-only input and that an
 * end is not below its start. Model binding skips SysDataSP, so the procedure name keeps its
 * default unless server code assigns it. Search combines the bounds with two session values and
 * emits one parameter per non-null bound.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TaxFilingDetails_Search
    {

        /// <summary>
        /// Start of the entry ID range. The pattern accepts only an unbroken run of digits, so a
        /// negative value fails validation with the shown message.
        /// </summary>
        [Display(Name = "EntryID")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxFilingFK")]
        public int? TaxFilingFK_1
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IncomeSourceFK")]
        public int? IncomeSourceFK_1
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxableItemFK")]
        public int? TaxableItemFK_1
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1
        {
            get;set;
        }

        /// <summary>
        /// Amount bounds carry no digit pattern, so fractional and negative values pass. The
        /// display format always shows two decimals, in edit fields as well, so 12.5 appears as
        /// 12.50.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        public decimal? TaxableAmount_1
        {
            get;set;
        }

        [Display(Name = "TaxPayableAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? TaxPayableAmount_1
        {
            get;set;
        }

        /// <summary>
        /// Dates are shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year, joined by hyphens.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        public DateTime? PayableDueDate_1
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1
        {
            get;set;
        }

       /// <summary>
       /// End of the entry ID range. GenericCompare checks it against EntryID_1 with
       /// greater-than-or-equal, so a start of 10 with an end of 7 raises the end-value error,
       /// while 10 and 10 pass.
       /// </summary>
       [Display(Name = "EntryID")]
       [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2
        {
            get;set;
        }

        [GenericCompare(CompareToPropertyName = "TaxFilingFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxFilingFK")]
        public int? TaxFilingFK_2
        {
            get;set;
        }

        [GenericCompare(CompareToPropertyName = "IncomeSourceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IncomeSourceFK")]
        public int? IncomeSourceFK_2
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxableItemFK")]
        [GenericCompare(CompareToPropertyName = "TaxableItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxableItemFK_2
        {
            get;set;
        }

       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2
        {
            get;set;
        }

        /// <summary>
        /// Amount ranges follow the same pairing: TaxableAmount_2 is compared against
        /// TaxableAmount_1, and the end bound keeps the same two-decimal format.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "TaxableAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxableAmount_2
        {
            get;set;
        }

        [Display(Name = "TaxPayableAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "TaxPayableAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TaxPayableAmount_2
        {
            get;set;
        }

        /// <summary>
        /// The due-date end is compared with PayableDueDate_1 in the same way, so a range whose end
        /// falls before its start fails validation.
        /// </summary>
        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PayableDueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayableDueDate_2
        {
            get;set;
        }

        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "BillDetailsFK")]
       [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_2
        {
            get;set;
        }

        /// <summary>
        /// Procedure name used when nothing assigns SysDataSP. Search starts its output with this
        /// value.
        /// </summary>
        private string _SysDataSP = "app_GetTaxFilingDetails";
        public string SysDataSP
        {
            // The getter is private, so outside code can replace the procedure name but cannot
            // read it back. Only Search reads it.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Returns the call text as a string and runs no query itself.
        /// </summary>
        public string Search()
        {
            // The procedure name is joined directly to [IsQuery]=1, and each later parameter
            // begins with a newline and a comma. InstanceGUID is wrapped in single quotes but
            // SessionID is not. A null bound adds nothing, so an empty form yields only the three
            // leading parameters. Decimals use the invariant culture, so the separator stays a dot
            // whatever the server culture; dates go through ToDateString. For example, EntryID_1 =
            // 5 and TaxableAmount_2 = 1234.5 append @EntryID_1 with valNull("5", true) and
            // @TaxableAmount_2 with valNull("1234.5", true).
            return SysDataSP + "" +
"[IsQuery]=1" +
"\n,[InstanceGUID]='" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + "'" +
"\n,[SessionID]=" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + "" +
(EntryID_1 == null ? "" : "\n,[@EntryID_1]=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : "\n,[@EntryID_2]=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
(TaxFilingFK_1 == null ? "" : "\n,[@TaxFilingFK_1]=" + MyCode.Utils.valNull(TaxFilingFK_1.ToString(), true)) +
(TaxFilingFK_2 == null ? "" : "\n,[@TaxFilingFK_2]=" + MyCode.Utils.valNull(TaxFilingFK_2.ToString(), true)) +
(IncomeSourceFK_1 == null ? "" : "\n,[@IncomeSourceFK_1]=" + MyCode.Utils.valNull(IncomeSourceFK_1.ToString(), true)) +
(IncomeSourceFK_2 == null ? "" : "\n,[@IncomeSourceFK_2]=" + MyCode.Utils.valNull(IncomeSourceFK_2.ToString(), true)) +
(TaxableItemFK_1 == null ? "" : "\n,[@TaxableItemFK_1]=" + MyCode.Utils.valNull(TaxableItemFK_1.ToString(), true)) +
(TaxableItemFK_2 == null ? "" : "\n,[@TaxableItemFK_2]=" + MyCode.Utils.valNull(TaxableItemFK_2.ToString(), true)) +
(CurrencyFK_1 == null ? "" : "\n,[@CurrencyFK_1]=" + MyCode.Utils.valNull(CurrencyFK_1.ToString(), true)) +
(CurrencyFK_2 == null ? "" : "\n,[@CurrencyFK_2]=" + MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)) +
(TaxableAmount_1 == null ? "" : "\n,[@TaxableAmount_1]=" + MyCode.Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(TaxableAmount_2 == null ? "" : "\n,[@TaxableAmount_2]=" + MyCode.Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(TaxPayableAmount_1 == null ? "" : "\n,[@TaxPayableAmount_1]=" + MyCode.Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(TaxPayableAmount_2 == null ? "" : "\n,[@TaxPayableAmount_2]=" + MyCode.Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
(PayableDueDate_1 == null ? "" : "\n,[@PayableDueDate_1]=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PayableDueDate_1))) +
(PayableDueDate_2 == null ? "" : "\n,[@PayableDueDate_2]=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(PayableDueDate_2))) +
(BillDetailsFK_1 == null ? "" : "\n,[@BillDetailsFK_1]=" + MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true)) +
(BillDetailsFK_2 == null ? "" : "\n,[@BillDetailsFK_2]=" + MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true));
        }
    }
}
