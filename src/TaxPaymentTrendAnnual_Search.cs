/*
 * Holds an optional start and end bound for each column of a search over records with entry,
 * authority, tax type, year, amount paid, notes and refresh-date columns, and turns the bounds
 * that were set into one text string in Search. Each property ending in _1 is a start bound, and
 * the matching _2 property is an end bound that validation compares against it. Search joins
 * SysDataSP and two session values, then appends a piece only for each bound that holds a value.
 * If no bound holds a value, the result is just the leading part built from SysDataSP and the
 * session values. SysDataSP is kept out of model binding, so only code can change it, and that
 * change must happen before Search is called.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using A;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// MVC's Bind attribute with Exclude stops the model binder from filling SysDataSP from request
    /// data, so a posted form cannot change the value Search places after its first piece.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxPaymentTrendAnnual_Search
    {
        /// <summary>
        /// All the backing fields are nullable, so an empty form field stays null and is left out
        /// of Search. The debugger attribute hides the fields, so only the properties show in
        /// debugger windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int32> _EntryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int32> _CustomerTaxAuthorityFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int32> _TaxTypeFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int16> _pYear_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Decimal> _TotalPaid_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<DateTime> _LastRefreshDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int32> _EntryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int32> _CustomerTaxAuthorityFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int32> _TaxTypeFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Int16> _pYear_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<Decimal> _TotalPaid_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private String _Notes_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private Nullable<DateTime> _LastRefreshDate_2;
        /// <summary>
        /// Starts with the value from OTWB.B(745259), and only the SysDataSP setter can replace it.
        /// </summary>
        private string _SysDataSP = OTWB.B(745259);

        /// <summary>
        /// The parameterless constructor lets the MVC model binder create the instance before it
        /// sets the properties.
        /// </summary>
        public TaxPaymentTrendAnnual_Search() { }

        /// <summary>
        /// The pattern accepts only digits, so a minus sign or a decimal point fails with the given
        /// message. The same rule is used on every integer bound, including the Int16 year, whose
        /// largest value is 32767.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        [Display(Name = "CustomerTaxAuthorityFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> CustomerTaxAuthorityFK_1
        {
            get { return _CustomerTaxAuthorityFK_1; }
            set { _CustomerTaxAuthorityFK_1 = value; }
        }

        [Display(Name = "TaxTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int32> TaxTypeFK_1
        {
            get { return _TaxTypeFK_1; }
            set { _TaxTypeFK_1 = value; }
        }

        [Display(Name = "pYear")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<Int16> pYear_1
        {
            get { return _pYear_1; }
            set { _pYear_1 = value; }
        }

        /// <summary>
        /// Shows two decimal places in both display and edit mode, so 1234.5 appears as 1234.50.
        /// There is no digits-only rule here, so decimal values pass.
        /// </summary>
        [Display(Name = "TotalPaid")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<Decimal> TotalPaid_1
        {
            get { return _TotalPaid_1; }
            set { _TotalPaid_1 = value; }
        }

        /// <summary>
        /// MaxLength(800) rejects notes longer than 800 characters.
        /// </summary>
        [Display(Name = "Notes")][MaxLength(800)]
        public String Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }

        /// <summary>
        /// Formats the date as a two-digit day, an abbreviated month name and a four-digit year, in
        /// edit mode as well.
        /// </summary>
        [Display(Name = "LastRefreshDate")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> LastRefreshDate_1
        {
            get { return _LastRefreshDate_1; }
            set { _LastRefreshDate_1 = value; }
        }

        /// <summary>
        /// The end bound is set up with GenericCompare against EntryID_1 using GreaterThanOrEqual,
        /// so an end lower than the start gets the stated message. Each later _2 bound except
        /// Notes_2 follows this pattern with its own start property.
        /// </summary>
        [Display(Name = "EntryID")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [Display(Name = "CustomerTaxAuthorityFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> CustomerTaxAuthorityFK_2
        {
            get { return _CustomerTaxAuthorityFK_2; }
            set { _CustomerTaxAuthorityFK_2 = value; }
        }

        [Display(Name = "TaxTypeFK")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int32> TaxTypeFK_2
        {
            get { return _TaxTypeFK_2; }
            set { _TaxTypeFK_2 = value; }
        }

        [Display(Name = "pYear")][RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "pYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Int16> pYear_2
        {
            get { return _pYear_2; }
            set { _pYear_2 = value; }
        }

        [Display(Name = "TotalPaid")][DataType(DataType.Currency)][DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TotalPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<Decimal> TotalPaid_2
        {
            get { return _TotalPaid_2; }
            set { _TotalPaid_2 = value; }
        }

        /// <summary>
        /// Notes_2 has no compare rule against Notes_1.
        /// </summary>
        [Display(Name = "Notes")][MaxLength(800)]
        public String Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        [Display(Name = "LastRefreshDate")][DataType(DataType.Date)][DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastRefreshDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> LastRefreshDate_2
        {
            get { return _LastRefreshDate_2; }
            set { _LastRefreshDate_2 = value; }
        }

        public string SysDataSP
        {
            // The getter is private, so only Search reads the value. The public setter lets
            // calling code replace it before Search runs.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Builds and returns the search text in a single concatenation, without changing any field
        /// of this object.
        /// </summary>
        public string Search()
        {
            // The leading part joins SysDataSP with the UserEntryID and SessionID session values,
            // each read through GetSessionValue with the same OTWB.B(1525) second argument. Each
            // bound then adds its own piece and its value through valNull only when it holds a
            // value, and adds an empty string otherwise. For example, with only pYear_1 = 2020 and
            // pYear_2 = 2023 set, the leading part is followed by the OTWB.B(371949) piece with
            // 2020 and then the OTWB.B(371976) piece with 2023. Numbers pass true to valNull,
            // Notes_1 passes false, and dates go through ToDateString first.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) + OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525))
                + (EntryID_1.HasValue ? OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
                + (CustomerTaxAuthorityFK_1.HasValue ? OTWB.B(287631) + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true) : "")
                + (CustomerTaxAuthorityFK_2.HasValue ? OTWB.B(287692) + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true) : "")
                + (TaxTypeFK_1.HasValue ? OTWB.B(237125) + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_1.ToString(), true) : "")
                + (TaxTypeFK_2.HasValue ? OTWB.B(237160) + ErpWeb.Services.MyCode.Utils.valNull(TaxTypeFK_2.ToString(), true) : "")
                + (pYear_1.HasValue ? OTWB.B(371949) + ErpWeb.Services.MyCode.Utils.valNull(pYear_1.ToString(), true) : "")
                + (pYear_2.HasValue ? OTWB.B(371976) + ErpWeb.Services.MyCode.Utils.valNull(pYear_2.ToString(), true) : "")
                + (TotalPaid_1.HasValue ? OTWB.B(745314) + ErpWeb.Services.MyCode.Utils.valNull(TotalPaid_1.ToString(), true) : "")
                + (TotalPaid_2.HasValue ? OTWB.B(745349) + ErpWeb.Services.MyCode.Utils.valNull(TotalPaid_2.ToString(), true) : "")
                + (Notes_1 != null ? OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false) : "")
                + (LastRefreshDate_1.HasValue ? OTWB.B(744930) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastRefreshDate_1)) : "")
                + (LastRefreshDate_2.HasValue ? OTWB.B(744977) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(LastRefreshDate_2)) : "");
        }
    }
}
