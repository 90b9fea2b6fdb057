using System.Globalization;
using ErpWeb.Services.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search filter for VAT filing records. Each criterion is a pair: the _1 property is the lower
    /// bound and the _2 property the upper bound. A null bound means that end of the range is not
    /// filtered.
    /// </summary>
    public partial class VatFiling_Search
    {
        public VatFiling_Search()
        {

        }
        /// <summary>
        /// Lower bounds. They carry no cross-field checks; the ordering rule sits only on the
        /// matching _2 property.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerTaxAuthorityFK_1 { get; set; }
        [Display(Name = "PeriodCoveredStart")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? PeriodCoveredStart_1 { get; set; }
        [Display(Name = "PeriodCoveredEnd")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? PeriodCoveredEnd_1 { get; set; }
        [Display(Name = "FilingDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        public DateTime? FilingDate_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [Display(Name = "VatInFromSales")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? VatInFromSales_1 { get; set; }
        [Display(Name = "VatOutFromPurchases")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? VatOutFromPurchases_1 { get; set; }
        [Display(Name = "VatBillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VatBillDetailsFK_1 { get; set; }
        [Display(Name = "SalesTaxBillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SalesTaxBillDetailsFK_1 { get; set; }

        /// <summary>
        /// Upper bounds. Each _2 value must be greater than or equal to its _1 value (for example,
        /// EntryID 5 to 5 passes and 5 to 4 fails). The _1 and _2 properties are tied by name in
        /// CompareToPropertyName, so renaming one means updating that string.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerTaxAuthorityFK_2 { get; set; }
        [Display(Name = "PeriodCoveredStart")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PeriodCoveredStart_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PeriodCoveredStart_2 { get; set; }
        [Display(Name = "PeriodCoveredEnd")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PeriodCoveredEnd_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? PeriodCoveredEnd_2 { get; set; }
        [Display(Name = "FilingDate")]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "FilingDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? FilingDate_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "VatInFromSales")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "VatInFromSales_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? VatInFromSales_2 { get; set; }
        [Display(Name = "VatOutFromPurchases")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "VatOutFromPurchases_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? VatOutFromPurchases_2 { get; set; }
        [Display(Name = "VatBillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VatBillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VatBillDetailsFK_2 { get; set; }
        [Display(Name = "SalesTaxBillDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SalesTaxBillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? SalesTaxBillDetailsFK_2 { get; set; }

        /// <summary>
        /// Callers can set the procedure name but cannot read it back. Search() is the only reader.
        /// </summary>
        #if REPEAT // built in VatFiling.cs
        public string SysDataSP { private get; set; } = "PDA_VatFiling_S";
        #endif
        /// <summary>
        /// Builds the procedure request as one pipe-delimited string: a leading pipe, the procedure
        /// name, the user ID and the session ID, then the filter values in a fixed order. Values
        /// from the same criterion sit next to each other.
        /// </summary>
        public string Search()
        {
            // A null property adds no segment at all, not even an empty one. The position of each
            // later value therefore depends on which earlier values are set. For example, with
            // only EntryID_1 and FilingDate_2 set, the string has two filter segments after the
            // session ID. The user and session lookups pass "0" as their fallback. Dates go
            // through ToDateString and then valNull without the second argument. Integers and
            // decimals use ToString() with true as the second argument. Decimal.ToString() follows
            // the current thread culture, so the decimal separator in the VAT amounts depends on
            // it. Adding a criterion means inserting it at the same position the procedure reads
            // it from.
            return "|" + SysDataSP
                + "|" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "|" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
                                       + (!EntryID_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)))
                     + (!CustomerTaxAuthorityFK_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true))) + (!CustomerTaxAuthorityFK_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true)))
                     + (!PeriodCoveredStart_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_1)))) + (!PeriodCoveredStart_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_2))))
                     + (!PeriodCoveredEnd_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_1)))) + (!PeriodCoveredEnd_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_2))))
                     + (!FilingDate_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_1)))) + (!FilingDate_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(FilingDate_2))))
                     + (!CurrencyFK_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true))) + (!CurrencyFK_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true)))
                     + (!VatInFromSales_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(VatInFromSales_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + (!VatInFromSales_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(VatInFromSales_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                     + (!VatOutFromPurchases_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(VatOutFromPurchases_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))) + (!VatOutFromPurchases_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(VatOutFromPurchases_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)))
                     + (!VatBillDetailsFK_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(VatBillDetailsFK_1.ToString(), true))) + (!VatBillDetailsFK_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(VatBillDetailsFK_2.ToString(), true)))
                     + (!SalesTaxBillDetailsFK_1.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(SalesTaxBillDetailsFK_1.ToString(), true))) + (!SalesTaxBillDetailsFK_2.HasValue ? "" : ("|" + ErpWeb.Services.MyCode.Utils.valNull(SalesTaxBillDetailsFK_2.ToString(), true)))
                     + "";

        }
    }
}
