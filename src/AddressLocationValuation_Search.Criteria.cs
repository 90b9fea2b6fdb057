/*
 * Holds ranged search criteria for valuation records and builds a stored-procedure call from them.
 * Each criterion is a _1 start and _2 end pair: integer and year fields carry a digits-only
 * pattern, the decimal fields carry currency display formatting, and every _2 member carries
 * GenericCompare pointing at its _1 partner. Search writes the procedure name from SysDataSP, the
 * session user and session id, a fixed '1', and then one positional N'…' argument per non-null
 * criterion. The Bind attribute keeps SysDataSP out of model binding, so the procedure name can
 * only change through code.
 */
using System.Globalization;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressLocationValuation_Search
    {
        /// <summary>
        /// MVC's default model binder creates the instance through this parameterless constructor
        /// before it fills the properties from the request.
        /// </summary>
        public AddressLocationValuation_Search()
        {
        }
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }        
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLocationFK_1 { get; set; }        
        /// <summary>
        /// ValuationYear is a short, so it holds at most 32767, and the digits-only pattern rejects
        /// negative years.
        /// </summary>
        [Display(Name = "ValuationYear")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public short? ValuationYear_1 { get; set; }        
        /// <summary>
        /// DisplayFormat {0:0.00} shows two decimals, so 12.5 appears as 12.50, also in edit
        /// fields; this changes display only, not the value Search sends, which uses the decimal's
        /// own string form.
        /// </summary>
        [Display(Name = "AvgLandRentPerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AvgLandRentPerSquareMeter_1 { get; set; }        
        [Display(Name = "AvgLandSalesPricePerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AvgLandSalesPricePerSquareMeter_1 { get; set; }        
        [Display(Name = "AvgPropertyRentPerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AvgPropertyRentPerSquareMeter_1 { get; set; }        
        [Display(Name = "AvgPropertySalesPricePerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AvgPropertySalesPricePerSquareMeter_1 { get; set; }
        /// <summary>
        /// Each _2 member names its _1 partner and GreaterThanOrEqual in GenericCompare, so the
        /// range end is checked against its start.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "AddressLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressLocationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? AddressLocationFK_2 { get; set; }
        [Display(Name = "ValuationYear")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ValuationYear_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public short? ValuationYear_2 { get; set; }
        [Display(Name = "AvgLandRentPerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AvgLandRentPerSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AvgLandRentPerSquareMeter_2 { get; set; }
        [Display(Name = "AvgLandSalesPricePerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AvgLandSalesPricePerSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AvgLandSalesPricePerSquareMeter_2 { get; set; }
        [Display(Name = "AvgPropertyRentPerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AvgPropertyRentPerSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AvgPropertyRentPerSquareMeter_2 { get; set; }
        [Display(Name = "AvgPropertySalesPricePerSquareMeter")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AvgPropertySalesPricePerSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AvgPropertySalesPricePerSquareMeter_2 { get; set; }
        /// <summary>
        /// Default procedure name. Search puts it first in the call string with no EXEC keyword,
        /// and in T-SQL such a call runs only as the first statement of its batch.
        /// </summary>
        private string _SysDataSP = "AddressLocationValuation_Search";
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        /// <summary>
        /// Builds the call without running it; despite the variable name, the result is a whole
        /// procedure call, not a WHERE clause. Decimal criteria are formatted with the invariant
        /// culture, so 1234.5 is written with a point even where the current culture uses a comma.
        /// Every criterion value, numeric or not, is wrapped after valNull as an N'…' Unicode
        /// string literal.
        /// </summary>
        public string Search()
        {
            // User id and session id are each enclosed in single quotes, and a fixed '1' always
            // follows as the third argument. The criteria carry no parameter names, so the
            // procedure takes them by position, and a null criterion adds nothing, which moves
            // each later value one place earlier. For example, with EntryID_1 empty and EntryID_2
            // = 7, the 7 becomes the fourth argument, the slot EntryID_1 fills when it has a
            // value.
            string whereClause = this.SysDataSP + @" '" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + @"', '" + MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"', '1'" +
                         (EntryID_1 == null ? "" : @", N'" + MyCode.Utils.valNull(EntryID_1.ToString(), true) + @"'") +
                         (EntryID_2 == null ? "" : @", N'" + MyCode.Utils.valNull(EntryID_2.ToString(), true) + @"'") +
                         (AddressLocationFK_1 == null ? "" : @", N'" + MyCode.Utils.valNull(AddressLocationFK_1.ToString(), true) + @"'") +
                         (AddressLocationFK_2 == null ? "" : @", N'" + MyCode.Utils.valNull(AddressLocationFK_2.ToString(), true) + @"'") +
                         (ValuationYear_1 == null ? "" : @", N'" + MyCode.Utils.valNull(ValuationYear_1.ToString(), true) + @"'") +
                         (ValuationYear_2 == null ? "" : @", N'" + MyCode.Utils.valNull(ValuationYear_2.ToString(), true) + @"'") +
                         (AvgLandRentPerSquareMeter_1 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgLandRentPerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgLandRentPerSquareMeter_2 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgLandRentPerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgLandSalesPricePerSquareMeter_1 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgLandSalesPricePerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgLandSalesPricePerSquareMeter_2 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgLandSalesPricePerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgPropertyRentPerSquareMeter_1 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgPropertyRentPerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgPropertyRentPerSquareMeter_2 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgPropertyRentPerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgPropertySalesPricePerSquareMeter_1 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgPropertySalesPricePerSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'") +
                         (AvgPropertySalesPricePerSquareMeter_2 == null ? "" : @", N'" + MyCode.Utils.valNull(AvgPropertySalesPricePerSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) + @"'")
             ;
            return whereClause;
        }
    }
}
