/*
 * Holds an optional lower (_1) and upper (_2) bound for each searchable column of a capital change
 * record, and turns the bounds that are set into a plain text request. MVC model binding fills the
 * public properties from a form, and the data annotation attributes validate them. Each _2
 * property that carries GenericCompare is checked against its _1 partner, so a range cannot be
 * entered backwards. Search then reads the stored procedure name from SysDataSP and the current
 * user and session from session state. It writes one name=value line for every bound that has a
 * value and returns the whole text, querying nothing itself.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    using System;

    /// <summary>
    /// SysDataSP is left out of model binding, so a posted field named SysDataSP does not change
    /// which procedure name Search reports. The name can only be changed by code through the
    /// setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class CacCapitalChange_Search
    {
        /// <summary>
        /// Lower bounds, one per searchable column. A null value means the column has no lower
        /// bound, and Search writes no line for it. The nullable types let an empty form field bind
        /// as null, so it is told apart from a real zero or false.
        /// </summary>
        private int? _EntryID_1;
        private int? _CacCompanyFK_1;
        private int? _CacShareholdersMeetingFK_1;
        private int? _CacBodMeetingFK_1;
        private DateTime? _EffectiveDate_1;
        private int? _Quantity_1;
        private bool? _IsReduction_1;
        private DateTime? _FilingDate_1;
        private int? _FiledBy_1;
        private DateTime? _DateConfirmed_1;
        private int? _ConfirmedBy_1;
        private int? _BillDetailsFK_1;
        private int? _ShareTypeFK_1;
        private decimal? _NominalValuePerShare_1;
        private decimal? _TotalIssuingExpensesAndCommission_1;
        /// <summary>
        /// Upper bounds, matching the fields above name for name. Either side of a pair may be left
        /// null, and then only the other side appears in the message. Validation accepts an upper
        /// bound equal to its lower bound.
        /// </summary>
        private int? _EntryID_2;
        private int? _CacCompanyFK_2;
        private int? _CacShareholdersMeetingFK_2;
        private int? _CacBodMeetingFK_2;
        private DateTime? _EffectiveDate_2;
        private int? _Quantity_2;
        private bool? _IsReduction_2;
        private DateTime? _FilingDate_2;
        private int? _FiledBy_2;
        private DateTime? _DateConfirmed_2;
        private int? _ConfirmedBy_2;
        private int? _BillDetailsFK_2;
        private int? _ShareTypeFK_2;
        private decimal? _NominalValuePerShare_2;
        private decimal? _TotalIssuingExpensesAndCommission_2;
        /// <summary>
        /// Default procedure name that Search writes on its first line. It stays in effect unless
        /// code calls the SysDataSP setter.
        /// </summary>
        private string _SysDataSP = "CacCapitalChange_Shell_Search";

        /// <summary>
        /// The pattern accepts only one or more decimal digits, so a minus sign or a decimal point
        /// fails with the message shown. Lower bounds such as this one carry no GenericCompare, so
        /// the range check runs only from the _2 side.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        /// <summary>
        /// Foreign key bounds are plain integers here. Nothing in this class looks the id up, so
        /// any digit string passes validation whether or not a matching row exists.
        /// </summary>
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CacCompanyFK")]
        public int? CacCompanyFK_1
        {
            get { return _CacCompanyFK_1; }
            set { _CacCompanyFK_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CacShareholdersMeetingFK")]
        public int? CacShareholdersMeetingFK_1
        {
            get { return _CacShareholdersMeetingFK_1; }
            set { _CacShareholdersMeetingFK_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CacBodMeetingFK")]
        public int? CacBodMeetingFK_1
        {
            get { return _CacBodMeetingFK_1; }
            set { _CacBodMeetingFK_1 = value; }
        }

        /// <summary>
        /// Dates render as a two-digit day, the abbreviated month name of the current culture and a
        /// four-digit year, joined by hyphens. ApplyFormatInEditMode makes the editor show the same
        /// pattern, so the value edited and posted back has that shape.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EffectiveDate")]
        public DateTime? EffectiveDate_1
        {
            get { return _EffectiveDate_1; }
            set { _EffectiveDate_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        public int? Quantity_1
        {
            get { return _Quantity_1; }
            set { _Quantity_1 = value; }
        }

        /// <summary>
        /// This is a tri-state filter. Null leaves the flag out of the message, while true or false
        /// is written. It has no digit pattern and no range check because it is not numeric.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsReduction")]
        public bool? IsReduction_1
        {
            get { return _IsReduction_1; }
            set { _IsReduction_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FilingDate")]
        public DateTime? FilingDate_1
        {
            get { return _FilingDate_1; }
            set { _FilingDate_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FiledBy")]
        public int? FiledBy_1
        {
            get { return _FiledBy_1; }
            set { _FiledBy_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_1
        {
            get { return _DateConfirmed_1; }
            set { _DateConfirmed_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ConfirmedBy")]
        public int? ConfirmedBy_1
        {
            get { return _ConfirmedBy_1; }
            set { _ConfirmedBy_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1
        {
            get { return _BillDetailsFK_1; }
            set { _BillDetailsFK_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ShareTypeFK")]
        public int? ShareTypeFK_1
        {
            get { return _ShareTypeFK_1; }
            set { _ShareTypeFK_1 = value; }
        }

        /// <summary>
        /// The 0.00 format shows exactly two decimals, so 12.5 displays as 12.50 and 3.456 as 3.46.
        /// The decimal itself keeps full precision, and the text in the message comes only from
        /// Search.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "NominalValuePerShare")]
        public decimal? NominalValuePerShare_1
        {
            get { return _NominalValuePerShare_1; }
            set { _NominalValuePerShare_1 = value; }
        }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TotalIssuingExpensesAndCommission")]
        public decimal? TotalIssuingExpensesAndCommission_1
        {
            get { return _TotalIssuingExpensesAndCommission_1; }
            set { _TotalIssuingExpensesAndCommission_1 = value; }
        }


        /// <summary>
        /// This is configured to require EntryID_2 to be greater than or equal to EntryID_1. With
        /// EntryID_1 = 10, an EntryID_2 of 10 or 25 meets that rule and 9 does not. Every _2 bound
        /// except IsReduction_2 repeats this pattern against its own _1 partner, named by the
        /// CompareToPropertyName string. Renaming a _1 property therefore also means updating that
        /// string.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "CacCompanyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CacCompanyFK")]
        public int? CacCompanyFK_2
        {
            get { return _CacCompanyFK_2; }
            set { _CacCompanyFK_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "CacShareholdersMeetingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CacShareholdersMeetingFK")]
        public int? CacShareholdersMeetingFK_2
        {
            get { return _CacShareholdersMeetingFK_2; }
            set { _CacShareholdersMeetingFK_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "CacBodMeetingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "CacBodMeetingFK")]
        public int? CacBodMeetingFK_2
        {
            get { return _CacBodMeetingFK_2; }
            set { _CacBodMeetingFK_2 = value; }
        }

        /// <summary>
        /// The same comparison applies to dates. The end of an effective date range may equal its
        /// start but may not come before it.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EffectiveDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EffectiveDate")]
        public DateTime? EffectiveDate_2
        {
            get { return _EffectiveDate_2; }
            set { _EffectiveDate_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        public int? Quantity_2
        {
            get { return _Quantity_2; }
            set { _Quantity_2 = value; }
        }

        /// <summary>
        /// IsReduction_2 has no compare attribute, so any combination with IsReduction_1, including
        /// true with false, passes validation. Both lines are written when both flags are set.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsReduction")]
        public bool? IsReduction_2
        {
            get { return _IsReduction_2; }
            set { _IsReduction_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "FilingDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FilingDate")]
        public DateTime? FilingDate_2
        {
            get { return _FilingDate_2; }
            set { _FilingDate_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "FiledBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "FiledBy")]
        public int? FiledBy_2
        {
            get { return _FiledBy_2; }
            set { _FiledBy_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "DateConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "DateConfirmed")]
        public DateTime? DateConfirmed_2
        {
            get { return _DateConfirmed_2; }
            set { _DateConfirmed_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "ConfirmedBy_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ConfirmedBy")]
        public int? ConfirmedBy_2
        {
            get { return _ConfirmedBy_2; }
            set { _ConfirmedBy_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2
        {
            get { return _BillDetailsFK_2; }
            set { _BillDetailsFK_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "ShareTypeFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ShareTypeFK")]
        public int? ShareTypeFK_2
        {
            get { return _ShareTypeFK_2; }
            set { _ShareTypeFK_2 = value; }
        }

        /// <summary>
        /// Decimal bounds use the same attribute. An upper nominal value of 1.00 against a lower
        /// one of 1.00 meets the rule because equality is allowed.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "NominalValuePerShare_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "NominalValuePerShare")]
        public decimal? NominalValuePerShare_2
        {
            get { return _NominalValuePerShare_2; }
            set { _NominalValuePerShare_2 = value; }
        }

        [GenericCompare(CompareToPropertyName = "TotalIssuingExpensesAndCommission_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TotalIssuingExpensesAndCommission")]
        public decimal? TotalIssuingExpensesAndCommission_2
        {
            get { return _TotalIssuingExpensesAndCommission_2; }
            set { _TotalIssuingExpensesAndCommission_2 = value; }
        }

        /// <summary>
        /// Name of the stored procedure. Defaults to CacCapitalChange_Shell_Search
        /// </summary>
        public string SysDataSP
        {
            // The getter is private, so only Search reads the name. Other code can set it but
            // cannot read it back through this property.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// Leaves every bound null and SysDataSP at its initializer. Search on a fresh instance
        /// therefore writes only the three header lines.
        /// </summary>
        public CacCapitalChange_Search()
        {
        }

        public string Search()
        {
            // Header lines end in CRLF, while each filter line below starts with CRLF, so a blank
            // line separates the header from the first filter. With only EntryID_1 set to 10, the
            // text is the SP, User and SessionID lines, then an empty line, then EntryID_1=
            // followed by what valNull returns for "10".
            string returnMsg = "SP=" + SysDataSP + "\r\n";
            // User and SessionID are read from session state on each call through GetSessionValue,
            // with an empty string as the second argument. The values present when Search runs,
            // not those present at binding time, go into the message.
            returnMsg = returnMsg + "User=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "\r\n";
            returnMsg = returnMsg + "SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "") + "\r\n";

            // Each filter is appended only when its bound HasValue, lower bound first and then
            // upper bound for each column. The order of lines is fixed by these statements, not by
            // the field order above, and reordering them changes the message. Integer bounds go
            // through ToString and then valNull with true as the second argument.
            returnMsg = returnMsg + (EntryID_1.HasValue ? "\r\nEntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "");
            returnMsg = returnMsg + (EntryID_2.HasValue ? "\r\nEntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "");
            returnMsg = returnMsg + (CacCompanyFK_1.HasValue ? "\r\nCacCompanyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_1.ToString(), true) : "");
            returnMsg = returnMsg + (CacCompanyFK_2.HasValue ? "\r\nCacCompanyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CacCompanyFK_2.ToString(), true) : "");
            returnMsg = returnMsg + (CacShareholdersMeetingFK_1.HasValue ? "\r\nCacShareholdersMeetingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CacShareholdersMeetingFK_1.ToString(), true) : "");
            returnMsg = returnMsg + (CacShareholdersMeetingFK_2.HasValue ? "\r\nCacShareholdersMeetingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CacShareholdersMeetingFK_2.ToString(), true) : "");
            returnMsg = returnMsg + (CacBodMeetingFK_1.HasValue ? "\r\nCacBodMeetingFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(CacBodMeetingFK_1.ToString(), true) : "");
            returnMsg = returnMsg + (CacBodMeetingFK_2.HasValue ? "\r\nCacBodMeetingFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(CacBodMeetingFK_2.ToString(), true) : "");
            // Dates go through ToDateString first and are then passed to valNull with a single
            // argument, unlike the numeric and flag lines, which also pass true.
            returnMsg = returnMsg + (EffectiveDate_1.HasValue ? "\r\nEffectiveDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_1)) : "");
            returnMsg = returnMsg + (EffectiveDate_2.HasValue ? "\r\nEffectiveDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EffectiveDate_2)) : "");
            returnMsg = returnMsg + (Quantity_1.HasValue ? "\r\nQuantity_1=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true) : "");
            returnMsg = returnMsg + (Quantity_2.HasValue ? "\r\nQuantity_2=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true) : "");
            // The flag is written with bool.ToString, which gives True or False with a capital
            // first letter.
            returnMsg = returnMsg + (IsReduction_1.HasValue ? "\r\nIsReduction_1=" + ErpWeb.Services.MyCode.Utils.valNull(IsReduction_1.ToString(), true) : "");
            returnMsg = returnMsg + (IsReduction_2.HasValue ? "\r\nIsReduction_2=" + ErpWeb.Services.MyCode.Utils.valNull(IsReduction_2.ToString(), true) : "");
            returnMsg = returnMsg + (FilingDate_1.HasValue ? "\r\nFilingDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1)) : "");
            returnMsg = returnMsg + (FilingDate_2.HasValue ? "\r\nFilingDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2)) : "");
            returnMsg = returnMsg + (FiledBy_1.HasValue ? "\r\nFiledBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_1.ToString(), true) : "");
            returnMsg = returnMsg + (FiledBy_2.HasValue ? "\r\nFiledBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(FiledBy_2.ToString(), true) : "");
            returnMsg = returnMsg + (DateConfirmed_1.HasValue ? "\r\nDateConfirmed_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_1)) : "");
            returnMsg = returnMsg + (DateConfirmed_2.HasValue ? "\r\nDateConfirmed_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateConfirmed_2)) : "");
            returnMsg = returnMsg + (ConfirmedBy_1.HasValue ? "\r\nConfirmedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_1.ToString(), true) : "");
            returnMsg = returnMsg + (ConfirmedBy_2.HasValue ? "\r\nConfirmedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(ConfirmedBy_2.ToString(), true) : "");
            returnMsg = returnMsg + (BillDetailsFK_1.HasValue ? "\r\nBillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true) : "");
            returnMsg = returnMsg + (BillDetailsFK_2.HasValue ? "\r\nBillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true) : "");
            returnMsg = returnMsg + (ShareTypeFK_1.HasValue ? "\r\nShareTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ShareTypeFK_1.ToString(), true) : "");
            returnMsg = returnMsg + (ShareTypeFK_2.HasValue ? "\r\nShareTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ShareTypeFK_2.ToString(), true) : "");
            // Decimals are formatted with the invariant culture, so the separator is always a
            // period. For example, 1234.5 is written as 1234.5 even where the current culture
            // would write 1234,5. The ?. and ?? fallback is not reached here, because HasValue has
            // already excluded null.
            returnMsg = returnMsg + (NominalValuePerShare_1.HasValue ? "\r\nNominalValuePerShare_1=" + ErpWeb.Services.MyCode.Utils.valNull(NominalValuePerShare_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            returnMsg = returnMsg + (NominalValuePerShare_2.HasValue ? "\r\nNominalValuePerShare_2=" + ErpWeb.Services.MyCode.Utils.valNull(NominalValuePerShare_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            // This uses the same invariant formatting as the nominal value lines. A stored 250.00m
            // keeps its trailing zeros and is written as 250.00, because decimal.ToString
            // preserves scale and the 0.00 display format is not applied here.
            returnMsg = returnMsg + (TotalIssuingExpensesAndCommission_1.HasValue ? "\r\nTotalIssuingExpensesAndCommission_1=" + ErpWeb.Services.MyCode.Utils.valNull(TotalIssuingExpensesAndCommission_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");
            returnMsg = returnMsg + (TotalIssuingExpensesAndCommission_2.HasValue ? "\r\nTotalIssuingExpensesAndCommission_2=" + ErpWeb.Services.MyCode.Utils.valNull(TotalIssuingExpensesAndCommission_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "");

            // The text is returned as built. Search changes no property, so calling it again with
            // the same bounds and session values gives the same text.
            return returnMsg;
        }
    }
}
