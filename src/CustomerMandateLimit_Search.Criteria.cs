using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
    {
    /// <summary>
    /// Search filter in which every field has a from value (_1) and a to value (_2). Any of them
    /// may be null, which leaves that side of the range open.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerMandateLimit_Search
        {
        /// <summary>
        /// MVC model binding needs a public parameterless constructor to create the filter from
        /// posted form values.
        /// </summary>
        public CustomerMandateLimit_Search() { }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerMandateFK_1 { get; set; }
        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year.
        /// ApplyFormatInEditMode makes the input box use the same pattern.
        /// </summary>
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "StartDate")]
        public DateTime? StartDate_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "EndDate")]
        public DateTime? EndDate_1 { get; set; }
        /// <summary>
        /// Amounts are shown and edited with two decimals, so 1234.5 appears as 1234.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerTransaction")]
        public decimal? LimitPerTransaction_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerDay")]
        public decimal? LimitPerDay_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerWeek")]
        public decimal? LimitPerWeek_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerMonth")]
        public decimal? LimitPerMonth_1 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerYear")]
        public decimal? LimitPerYear_1 { get; set; }
        [Display(Name = "ApprovedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "ApprovedOn")]
        public DateTime? ApprovedOn_1 { get; set; }
        /// <summary>
        /// Each _2 property is the upper bound for its _1 partner. GenericCompare rejects a _2
        /// value below the matching _1 value, with equal values allowed.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "CustomerMandateFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerMandateFK_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CustomerMandateFK_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? StartDate_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "EndDate")]
        [GenericCompare(CompareToPropertyName = "EndDate_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? EndDate_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerTransaction")]
        [GenericCompare(CompareToPropertyName = "LimitPerTransaction_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? LimitPerTransaction_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerDay")]
        [GenericCompare(CompareToPropertyName = "LimitPerDay_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? LimitPerDay_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerWeek")]
        [GenericCompare(CompareToPropertyName = "LimitPerWeek_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? LimitPerWeek_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerMonth")]
        [GenericCompare(CompareToPropertyName = "LimitPerMonth_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? LimitPerMonth_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}",ApplyFormatInEditMode=true)]
        [Display(Name = "LimitPerYear")]
        [GenericCompare(CompareToPropertyName = "LimitPerYear_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? LimitPerYear_2 { get; set; }
        [Display(Name = "ApprovedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ApprovedBy_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}",ApplyFormatInEditMode=true)]
        [Display(Name = "ApprovedOn")]
        [GenericCompare(CompareToPropertyName = "ApprovedOn_1", ErrorMessage = "End value must be greater than or equal to start value",OperatorName=Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ApprovedOn_2 { get; set; }
        /// <summary>
        /// Holds the base procedure name. Search appends "_SP" to it, so it is stored without that
        /// suffix.
        /// </summary>
        private string sysDataSP;
        /// <summary>
        /// Builds the search command from SysDataSP plus the "_SP" suffix, the current user's
        /// session values and every bound that has a value.
        /// </summary>
        #if REPEAT // built in CustomerMandateLimit_Search.cs
        public string Search()
            {
            // Only the three leading arguments are always sent. A bound left null is omitted
            // entirely, so the procedure treats that side of the range as unspecified. For
            // example, SysDataSP "X" with only EntryID_1 = 5 gives "exec X_SP
            // @Param=N'_SEARCH',@UserEntryID=…,@SessionID=…,@EntryID_1=" followed by whatever
            // Utils.valNull returns for "5".
            return
            "exec " + ProcedureName(SysDataSP) + @"_SP @Param=N'_SEARCH',@UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
            (EntryID_1 == null? "" :",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
            (EntryID_2 == null? "" :",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
            (CustomerMandateFK_1 == null? "" :",@CustomerMandateFK_1=" + Utils.valNull(CustomerMandateFK_1.ToString(), true)) +
            (CustomerMandateFK_2 == null? "" :",@CustomerMandateFK_2=" + Utils.valNull(CustomerMandateFK_2.ToString(), true)) +
            (StartDate_1 == null? "" :",@StartDate_1=" + Utils.valNull(Utils.ToDateString(StartDate_1))) +
            (StartDate_2 == null? "" :",@StartDate_2=" + Utils.valNull(Utils.ToDateString(StartDate_2))) +
            (EndDate_1 == null? "" :",@EndDate_1=" + Utils.valNull(Utils.ToDateString(EndDate_1))) +
            (EndDate_2 == null? "" :",@EndDate_2=" + Utils.valNull(Utils.ToDateString(EndDate_2))) +
            (LimitPerTransaction_1 == null? "" :",@LimitPerTransaction_1=" + Utils.valNull(LimitPerTransaction_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerTransaction_2 == null? "" :",@LimitPerTransaction_2=" + Utils.valNull(LimitPerTransaction_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerDay_1 == null? "" :",@LimitPerDay_1=" + Utils.valNull(LimitPerDay_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerDay_2 == null? "" :",@LimitPerDay_2=" + Utils.valNull(LimitPerDay_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerWeek_1 == null? "" :",@LimitPerWeek_1=" + Utils.valNull(LimitPerWeek_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerWeek_2 == null? "" :",@LimitPerWeek_2=" + Utils.valNull(LimitPerWeek_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerMonth_1 == null? "" :",@LimitPerMonth_1=" + Utils.valNull(LimitPerMonth_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerMonth_2 == null? "" :",@LimitPerMonth_2=" + Utils.valNull(LimitPerMonth_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerYear_1 == null? "" :",@LimitPerYear_1=" + Utils.valNull(LimitPerYear_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (LimitPerYear_2 == null? "" :",@LimitPerYear_2=" + Utils.valNull(LimitPerYear_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
            (ApprovedBy_1 == null? "" :",@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true)) +
            (ApprovedBy_2 == null? "" :",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true)) +
            (ApprovedOn_1 == null? "" :",@ApprovedOn_1=" + Utils.valNull(Utils.ToDateString(ApprovedOn_1))) +
            (ApprovedOn_2 == null? "" :",@ApprovedOn_2=" + Utils.valNull(Utils.ToDateString(ApprovedOn_2)));

            }
        #endif
            /// <summary>
            /// The setter is public, but only this class can read the value back. Search is its
            /// only reader.
            /// </summary>
            public string SysDataSP { private get { return this.sysDataSP; } set { this.sysDataSP = value; } }
        /// <summary>
        /// Screens the name before Search splices it into the command text, where a quote, space or
        /// semicolon would change the statement. Only letters, digits and _ . $ # @ pass.
        /// char.IsLetterOrDigit accepts any Unicode letter or digit, not just ASCII.
        /// </summary>
        private static string ProcedureName(string name)
            {
            // A null or empty name comes back unchanged without throwing, and Search then produces
            // a command starting with "exec _SP".
            if (string.IsNullOrEmpty(name)) return name;
            foreach (char c in name)
                {
                // The first disallowed character throws InvalidOperationException, so no command
                // string is built for that name.
                if (!char.IsLetterOrDigit(c) && c != '_' && c != '.' && c != '$' && c != '#' && c != '@')
                    throw new InvalidOperationException("Invalid stored procedure name.");
                }
            return name;
            }
        }
 }
