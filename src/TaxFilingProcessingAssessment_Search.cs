using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is left out of model binding, so a posted field of that name never replaces the
    /// procedure name that Search puts after EXEC.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public partial class TaxFilingProcessingAssessment_Search
    {
        #region properties

        /// <summary>
        /// Each filter field comes in a pair: the _1 property is the start of the range and the _2
        /// property is its end.
        /// </summary>
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _EntryID_1;
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _TaxFilingProcessingFK_1;
        #endif

        [Display(Name = "TaxFilingProcessingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingProcessingFK_1
        {
            get { return _TaxFilingProcessingFK_1; }
            set { _TaxFilingProcessingFK_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _IncomeSourceFK_1;
        #endif

        [Display(Name = "IncomeSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? IncomeSourceFK_1
        {
            get { return _IncomeSourceFK_1; }
            set { _IncomeSourceFK_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _TaxableItemFK_1;
        #endif

        [Display(Name = "TaxableItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxableItemFK_1
        {
            get { return _TaxableItemFK_1; }
            set { _TaxableItemFK_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _CurrencyFK_1;
        #endif

        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1
        {
            get { return _CurrencyFK_1; }
            set { _CurrencyFK_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private decimal? _TaxableAmount_1;
        #endif

        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxableAmount_1
        {
            get { return _TaxableAmount_1; }
            set { _TaxableAmount_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private decimal? _TaxPayableAmount_1;
        #endif

        [Display(Name = "TaxPayableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxPayableAmount_1
        {
            get { return _TaxPayableAmount_1; }
            set { _TaxPayableAmount_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private DateTime? _PayableDueDate_1;
        #endif

        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayableDueDate_1
        {
            get { return _PayableDueDate_1; }
            set { _PayableDueDate_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _BillDetailsFK_1;
        #endif

        [Display(Name = "BillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillDetailsFK_1
        {
            get { return _BillDetailsFK_1; }
            set { _BillDetailsFK_1 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _EntryID_2;
        #endif

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _TaxFilingProcessingFK_2;
        #endif

        [GenericCompare(CompareToPropertyName = "TaxFilingProcessingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TaxFilingProcessingFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxFilingProcessingFK_2
        {
            get { return _TaxFilingProcessingFK_2; }
            set { _TaxFilingProcessingFK_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _IncomeSourceFK_2;
        #endif

        [Display(Name = "IncomeSourceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "IncomeSourceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IncomeSourceFK_2
        {
            get { return _IncomeSourceFK_2; }
            set { _IncomeSourceFK_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _TaxableItemFK_2;
        #endif

        [GenericCompare(CompareToPropertyName = "TaxableItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TaxableItemFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxableItemFK_2
        {
            get { return _TaxableItemFK_2; }
            set { _TaxableItemFK_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _CurrencyFK_2;
        #endif

        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_2
        {
            get { return _CurrencyFK_2; }
            set { _CurrencyFK_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private decimal? _TaxableAmount_2;
        #endif

        [Display(Name = "TaxableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TaxableAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? TaxableAmount_2
        {
            get { return _TaxableAmount_2; }
            set { _TaxableAmount_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private decimal? _TaxPayableAmount_2;
        #endif

        [GenericCompare(CompareToPropertyName = "TaxPayableAmount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "TaxPayableAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TaxPayableAmount_2
        {
            get { return _TaxPayableAmount_2; }
            set { _TaxPayableAmount_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private DateTime? _PayableDueDate_2;
        #endif

        [Display(Name = "PayableDueDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "PayableDueDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? PayableDueDate_2
        {
            get { return _PayableDueDate_2; }
            set { _PayableDueDate_2 = value; }
        }
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        private int? _BillDetailsFK_2;
        #endif

        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2
        {
            get { return _BillDetailsFK_2; }
            set { _BillDetailsFK_2 = value; }
        }
        private string _SysDataSP;

        public string SysDataSP
        {
            // Reading is private because only Search uses the name. Other code may set it but not
            // read it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #endregion

        #region TaxFilingProcessingAssessment_Search

        public TaxFilingProcessingAssessment_Search()
        {
            // Every new filter targets this procedure unless the caller sets SysDataSP afterwards.
            SysDataSP = "reportDataConvert";
        }

        #endregion

        #region Search

        /// <summary>
        /// Builds the EXEC text for the search procedure. User and session are always sent. Each
        /// bound is appended only when it has a value, so an empty filter sends just those two. All
        /// arguments are named, so their order here does not matter to SQL Server, but any new
        /// argument must be named too.
        /// </summary>
        #if REPEAT // built in TaxFilingProcessingAssessment.cs
        public string Search()
        {
            // The procedure name is concatenated as is, so it must stay a plain identifier set in
            // code.
            return "EXEC " + SysDataSP + " " +
            "@UserCode='" + QuoteText(Utils.GetSessionValue(Sessions.UserEntryID, Database.EMPTY)) + "'" +
            ",@SessionCode='" + QuoteText(Utils.GetSessionValue(Sessions.SessionID, Database.EMPTY)) + "'" +
            (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
            (TaxFilingProcessingFK_1.HasValue ? ",@TaxFilingProcessingFK_1=" + Utils.valNull(TaxFilingProcessingFK_1.ToString(), true) : "") +
            (TaxFilingProcessingFK_2.HasValue ? ",@TaxFilingProcessingFK_2=" + Utils.valNull(TaxFilingProcessingFK_2.ToString(), true) : "") +
            (IncomeSourceFK_1.HasValue ? ",@IncomeSourceFK_1=" + Utils.valNull(IncomeSourceFK_1.ToString(), true) : "") +
            (IncomeSourceFK_2.HasValue ? ",@IncomeSourceFK_2=" + Utils.valNull(IncomeSourceFK_2.ToString(), true) : "") +
            (TaxableItemFK_1.HasValue ? ",@TaxableItemFK_1=" + Utils.valNull(TaxableItemFK_1.ToString(), true) : "") +
            (TaxableItemFK_2.HasValue ? ",@TaxableItemFK_2=" + Utils.valNull(TaxableItemFK_2.ToString(), true) : "") +
            (CurrencyFK_1.HasValue ? ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true) : "") +
            (CurrencyFK_2.HasValue ? ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true) : "") +
            (TaxableAmount_1.HasValue ? ",@TaxableAmount_1=" + Utils.valNull(TaxableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (TaxableAmount_2.HasValue ? ",@TaxableAmount_2=" + Utils.valNull(TaxableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (TaxPayableAmount_1.HasValue ? ",@TaxPayableAmount_1=" + Utils.valNull(TaxPayableAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (TaxPayableAmount_2.HasValue ? ",@TaxPayableAmount_2=" + Utils.valNull(TaxPayableAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PayableDueDate_1.HasValue ? ",@PayableDueDate_1=" + Utils.valNull(Utils.ToDateString(PayableDueDate_1)) : "") +
            (PayableDueDate_2.HasValue ? ",@PayableDueDate_2=" + Utils.valNull(Utils.ToDateString(PayableDueDate_2)) : "") +
            (BillDetailsFK_1.HasValue ? ",@BillDetailsFK_1=" + Utils.valNull(BillDetailsFK_1.ToString(), true) : "") +
            (BillDetailsFK_2.HasValue ? ",@BillDetailsFK_2=" + Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
        }
        #endif

        /// <summary>
        /// Doubles each single quote so the value stays inside one T-SQL quoted literal, e.g. a'b
        /// becomes a''b. Convert.ToString turns a null session value into an empty string rather
        /// than throwing.
        /// </summary>
        private static string QuoteText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        #endregion
    }
}
