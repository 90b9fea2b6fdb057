/*
 * Holds the criteria for searching customer service fees and turns them into a SQL WHERE clause.
 * Each searchable column has a pair of nullable properties, where the _1 property is the lower
 * bound and the _2 property is the upper bound. Data annotations check input format and bound
 * order during model validation. Search then reads those properties, together with the SysDataSP
 * name and two session values, and builds the clause. It adds a condition only for each property
 * that has a value.
 */
using System.Globalization;
using System;
using System.Text.RegularExpressions;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerServiceFee_Search
    {
        public CustomerServiceFee_Search()
        {

        }

        /// <summary>
        /// The regular expression checks the value's string form, so a negative number such as -5
        /// fails the digits-only pattern even though it fits in an int.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CustomerFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceMenuFK")]
        public System.Nullable<int> ServiceMenuFK_1 { get; set; }

        /// <summary>
        /// The display format shows fixed fees with two decimals, so 12.5 is displayed as 12.50,
        /// both when viewing and when editing.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceFeeFixed")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> ServiceFeeFixed_1 { get; set; }

        /// <summary>
        /// The percent uses four decimals, so 0.125 is displayed and edited as 0.1250.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceFeePercent")]
        public System.Nullable<decimal> ServiceFeePercent_1 { get; set; }

        /// <summary>
        /// Search uses only IsFree_1, as an equality test rather than a range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "IsFree")]
        public System.Nullable<bool> IsFree_1 { get; set; }

        /// <summary>
        /// Dates are displayed and edited in a day, abbreviated month, four-digit year form.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "StartDate")]
        public System.Nullable<System.DateTime> StartDate_1 { get; set; }

        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EndDate")]
        public System.Nullable<System.DateTime> EndDate_1 { get; set; }

        /// <summary>
        /// The GenericCompare attribute is configured against EntryID_1 with GreaterThanOrEqual.
        /// Its message states that the upper bound must not be below the lower bound.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EntryID_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "CustomerFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "CustomerFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> CustomerFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ServiceMenuFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceMenuFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> ServiceMenuFK_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ServiceFeeFixed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceFeeFixed")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> ServiceFeeFixed_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ServiceFeePercent_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ServiceFeePercent")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.0000}", ApplyFormatInEditMode = true)]
        public System.Nullable<decimal> ServiceFeePercent_2 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "IsFree")]
        public System.Nullable<bool> IsFree_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "StartDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public System.Nullable<System.DateTime> StartDate_2 { get; set; }

        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EndDate")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> EndDate_2 { get; set; }


        /// <summary>
        /// The pattern accepts one or more identifiers joined by dots. Each identifier is plain or
        /// wrapped in square brackets, and starts with a letter or underscore. For example,
        /// dbo.SEL_tErpCustomerServiceFee and [dbo].[X] both match, but a value containing a space,
        /// semicolon or quote does not.
        /// </summary>
        private static readonly Regex sysDataSPPattern = new Regex(@"^(\[[A-Za-z_][A-Za-z0-9_]*\]|[A-Za-z_][A-Za-z0-9_]*)(\.(\[[A-Za-z_][A-Za-z0-9_]*\]|[A-Za-z_][A-Za-z0-9_]*))*$");

        /// <summary>
        /// This default names the database object that Search writes into the clause when nothing
        /// else is set.
        /// </summary>
        private string sysDataSP = "dbo.SEL_tErpCustomerServiceFee";
        /// <summary>
        /// The getter is private, so outside code can replace the name but cannot read it back.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set
            {
                // A null or empty value skips the pattern check and is stored as it is. Any other
                // value must match sysDataSPPattern, or the setter throws and the previous name is
                // kept.
                if (!string.IsNullOrEmpty(value) && !sysDataSPPattern.IsMatch(value))
                {
                    throw new ArgumentException("SysDataSP must be a database object name.", "value");
                }
                sysDataSP = value;
            }
        }

        /// <summary>
        /// Returns only the clause text and does not run a query. It reads the session through
        /// Utils on every call, so it needs a context where those session values are available.
        /// </summary>
        public string Search()
        {

            // Starting with WHERE 1 = 1 lets every later condition begin with and, whether or not
            // any filter is present. Decimal bounds are formatted with the invariant culture, so
            // 12.5 becomes 12.5 and not 12,5 under a culture that uses a comma. Because those
            // calls sit inside the HasValue branch, the null fallback to an empty string is never
            // reached. Date bounds go through ToDateString and call valNull without the second
            // argument that numeric values pass. Every range condition is inclusive on both sides.
            string strSearchClause = "WHERE 1 = 1" + " AND " + SysDataSP + " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "UserEntryID") + "=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "UserEntryID")
            + (EntryID_1.HasValue ? "and EntryID >=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")
            + (EntryID_2.HasValue ? "and EntryID <=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")
            + (CustomerFK_1.HasValue ? "and CustomerFK >=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_1.ToString(), true) : "")
            + (CustomerFK_2.HasValue ? "and CustomerFK <=" + ErpWeb.Services.MyCode.Utils.valNull(CustomerFK_2.ToString(), true) : "")
            + (ServiceMenuFK_1.HasValue ? "and ServiceMenuFK >=" + ErpWeb.Services.MyCode.Utils.valNull(ServiceMenuFK_1.ToString(), true) : "")
            + (ServiceMenuFK_2.HasValue ? "and ServiceMenuFK <=" + ErpWeb.Services.MyCode.Utils.valNull(ServiceMenuFK_2.ToString(), true) : "")
            + (ServiceFeeFixed_1.HasValue ? "and ServiceFeeFixed >=" + ErpWeb.Services.MyCode.Utils.valNull(ServiceFeeFixed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ServiceFeeFixed_2.HasValue ? "and ServiceFeeFixed <=" + ErpWeb.Services.MyCode.Utils.valNull(ServiceFeeFixed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ServiceFeePercent_1.HasValue ? "and ServiceFeePercent >=" + ErpWeb.Services.MyCode.Utils.valNull(ServiceFeePercent_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (ServiceFeePercent_2.HasValue ? "and ServiceFeePercent <=" + ErpWeb.Services.MyCode.Utils.valNull(ServiceFeePercent_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
            + (IsFree_1.HasValue ? "and IsFree =" + ErpWeb.Services.MyCode.Utils.valNull(IsFree_1.ToString(), true) : "")
            + (StartDate_1.HasValue ? "and StartDate >=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)) : "")
            + (StartDate_2.HasValue ? "and StartDate <=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)) : "")
            + (EndDate_1.HasValue ? "and EndDate >=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)) : "")
            + (EndDate_2.HasValue ? "and EndDate <=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)) : "")
            ;
            // When no criteria are set, the result still contains the fixed prefix, the SysDataSP
            // text and the session comparison.
            return strSearchClause;
        }
    }
}
