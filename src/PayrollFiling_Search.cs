/*
 * Holds optional lower and upper bounds for each searchable payroll filing column and turns them
 * into SQL text over the PayrollFiling table. Each column has a _1 property that serves as the
 * inclusive lower bound and a _2 property that serves as the inclusive upper bound. Each _2
 * property also carries a GenericCompare attribute naming its _1 partner. Search starts from the
 * SELECT in SysDataSP, adds an AND condition for every bound that is set, then appends a block
 * that declares user and session ids and runs a row-access procedure. Search only returns the
 * text; it executes nothing itself.
 */
using System.Globalization;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class PayrollFiling_Search
    {
        /// <summary>
        /// Nothing is set here, so every bound starts null and Search on a fresh instance returns
        /// just the base query plus the access block.
        /// </summary>
        public PayrollFiling_Search()
        {

        }
        /// <summary>
        /// The regex is checked against the value's text, so a negative number such as -3 fails
        /// validation. Null passes and leaves this bound out of Search.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_1 { get; set; }

        /// <summary>
        /// The display format shows the day, the abbreviated month name and a four-digit year, and
        /// applies in edit fields too.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "PeriodCoveredStart")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PeriodCoveredStart_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "PeriodCoveredEnd")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PeriodCoveredEnd_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "PayrollDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayrollDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Shown with exactly two decimals, so 1234.5 displays as 1234.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "GrossPayroll")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? GrossPayroll_1 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "PayeDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PayeDue_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_1 { get; set; }

        /// <summary>
        /// The attribute names EntryID_1 with GreaterThanOrEqual, so with a start of 10 an end of 9
        /// is the pairing its message describes.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PeriodCoveredStart_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PeriodCoveredStart")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PeriodCoveredStart_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PeriodCoveredEnd_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PeriodCoveredEnd")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PeriodCoveredEnd_2 { get; set; }

        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "PayrollDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayrollDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? PayrollDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "GrossPayroll_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "GrossPayroll")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? GrossPayroll_2 { get; set; }

        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "PayeDue_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PayeDue")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? PayeDue_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "BillDetailsFK")]
        public int? BillDetailsFK_2 { get; set; }


        /// <summary>
        /// Only this class can read the base query. The class-level Bind exclusion keeps model
        /// binding from filling it from request data. WHERE 1 = 1 lets every filter Search adds
        /// begin with AND, whichever of them are set.
        /// </summary>
        public string SysDataSP { private get; set; } = @"
SELECT
EntryID,
CustomerTaxAuthorityFK,
PeriodCoveredStart,
PeriodCoveredEnd,
PayrollDate,
CurrencyFK,
GrossPayroll,
PayeDue,
BillDetailsFK
,EntryUserFK
,dbo.fnForDropDown(3800,EntryUserFK) EntryUserFK_VAL
,EntryDate
,dbo.fnSYS_UserEntryIDFormatted(EntryUserFK, '3') AddUserName
FROM PayrollFiling
WHERE 1 = 1

		 "
;

        /// <summary>
        /// Builds the query from the base text, then one condition per non-null bound in a fixed
        /// column order, then the access block. With only EntryID_1 = 10 and PayeDue_2 = 500 set,
        /// the text gains an EntryID &gt;= condition and then a PayeDue &lt;= condition, followed
        /// by the access block.
        /// </summary>
        public string Search()
        {
            // Reads through the private getter, so a value assigned to SysDataSP from code
            // replaces the default SELECT as the starting text.
            string _q = SysDataSP;

            // Inserts the current user and session ids from the session into the text and calls
            // spSYS_CheckUserRowAccess with them. This block is appended after the filter
            // conditions below, so it follows them in the returned text.
            string _access = @"
			DECLARE @UserID BIGINT       
			SET @UserID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "Int64") + @"
            
            DECLARE @SessionID BIGINT       
			SET @SessionID = " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "Int64") + @"
            
            exec dbo.[spSYS_CheckUserRowAccess] @UserID ,3 , @SessionID
        
            ";
            // Each line follows one pattern: a null bound adds an empty string, and a set bound
            // adds AND, the column, the comparison and the value passed through valNull. Lower
            // bounds use >= and upper bounds use <=, so both ends are inclusive.
            _q = _q + ((EntryID_1 == null) ? "" : " AND EntryID >= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true));

            // Nothing here requires EntryID_1 to be set. An upper bound on its own yields a
            // one-sided range.
            _q = _q + ((EntryID_2 == null) ? "" : " AND EntryID <= " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true));
            _q = _q + ((CustomerTaxAuthorityFK_1 == null) ? "" : " AND CustomerTaxAuthorityFK >= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true));

            _q = _q + ((CustomerTaxAuthorityFK_2 == null) ? "" : " AND CustomerTaxAuthorityFK <= " + ErpWeb.Services.MyCode.Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true));
            // Date bounds first go through ToDateString and then call valNull without the second
            // argument, unlike the numeric bounds above.
            _q = _q + ((PeriodCoveredStart_1 == null) ? "" : " AND PeriodCoveredStart >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_1)));

            _q = _q + ((PeriodCoveredStart_2 == null) ? "" : " AND PeriodCoveredStart <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredStart_2)));

            _q = _q + ((PeriodCoveredEnd_1 == null) ? "" : " AND PeriodCoveredEnd >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_1)));

            // PeriodCoveredEnd is filtered on its own range, independent of PeriodCoveredStart. A
            // row only matches when each column falls inside its own bounds.
            _q = _q + ((PeriodCoveredEnd_2 == null) ? "" : " AND PeriodCoveredEnd <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PeriodCoveredEnd_2)));

            _q = _q + ((PayrollDate_1 == null) ? "" : " AND PayrollDate >= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayrollDate_1)));

            // PayrollDate_2 on its own gives every row with PayrollDate up to and including that
            // value.
            _q = _q + ((PayrollDate_2 == null) ? "" : " AND PayrollDate <= " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PayrollDate_2)));
            // Currency keys are filtered as a numeric range, in the same way as the other key
            // columns.
            _q = _q + ((CurrencyFK_1 == null) ? "" : " AND CurrencyFK >= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_1.ToString(), true));

            _q = _q + ((CurrencyFK_2 == null) ? "" : " AND CurrencyFK <= " + ErpWeb.Services.MyCode.Utils.valNull(CurrencyFK_2.ToString(), true));
            // Invariant culture always writes a point as the decimal separator, so 1234.5 becomes
            // "1234.5" even when the current culture would give "1234,5". The ?? "" fallback is
            // never reached here because null was already checked.
            _q = _q + ((GrossPayroll_1 == null) ? "" : " AND GrossPayroll >= " + ErpWeb.Services.MyCode.Utils.valNull(GrossPayroll_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));

            _q = _q + ((GrossPayroll_2 == null) ? "" : " AND GrossPayroll <= " + ErpWeb.Services.MyCode.Utils.valNull(GrossPayroll_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            _q = _q + ((PayeDue_1 == null) ? "" : " AND PayeDue >= " + ErpWeb.Services.MyCode.Utils.valNull(PayeDue_1?.ToString(CultureInfo.InvariantCulture) ?? "", true));

            // Same invariant formatting as GrossPayroll, so a bound of 0.75 is written as "0.75".
            _q = _q + ((PayeDue_2 == null) ? "" : " AND PayeDue <= " + ErpWeb.Services.MyCode.Utils.valNull(PayeDue_2?.ToString(CultureInfo.InvariantCulture) ?? "", true));
            _q = _q + ((BillDetailsFK_1 == null) ? "" : " AND BillDetailsFK >= " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true));

            // This is the last filter condition. Any column added to SysDataSP gains no filter
            // unless a matching pair of lines is added above the access block.
            _q = _q + ((BillDetailsFK_2 == null) ? "" : " AND BillDetailsFK <= " + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true));
            // Appended only after every condition, so the returned text ends with the declarations
            // and the exec call, never with a filter.
            _q += _access;
            // The result is a single string that ends with the access block.
            return _q;

        }

    }
}
