/*
 * Holds paired lower and upper filter bounds for customer bank account balance rows and turns the
 * bounds that are set into a stored procedure call string. Each _1 property is a range start, and
 * each _2 property is a range end checked against its start by GenericCompare. The Bind attribute
 * keeps MVC model binding from filling SysDataSP, so a form post cannot change which procedure
 * runs. Search joins a prefix, the cleaned procedure name, the session user and session ids, and
 * one named parameter for each bound that is not null.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CustomerBankAccountBalance_Search
    {
        /// <summary>
        /// A null start value leaves that lower bound out of the generated call.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        public int? CustomerBankAccountFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pYear")]
        public int? pYear_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pMonth")]
        public int? pMonth_1 { get; set; }

        /// <summary>
        /// The format shows two decimals in display and in edit mode, so 1234.5 appears as 1234.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "OpeningBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? OpeningBalance_1 { get; set; }

        [Display(Name = "ClosingBalance")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ClosingBalance_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as two-digit day, abbreviated month name and four-digit year.
        /// </summary>
        [Display(Name = "LastIceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastIceDate_1 { get; set; }

        /// <summary>
        /// GenericCompare requires the end to be greater than or equal to the start. With EntryID_1
        /// = 10 and EntryID_2 = 5, this error message is raised.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerBankAccountFK")]
        [GenericCompare(CompareToPropertyName = "CustomerBankAccountFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerBankAccountFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pYear")]
        [GenericCompare(CompareToPropertyName = "pYear_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? pYear_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "pMonth")]
        [GenericCompare(CompareToPropertyName = "pMonth_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? pMonth_2 { get; set; }

        /// <summary>
        /// Both balance ranges use the same two-decimal format as their start values.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "OpeningBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "OpeningBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? OpeningBalance_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "ClosingBalance")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ClosingBalance_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ClosingBalance_2 { get; set; }

        [Display(Name = "LastIceDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "LastIceDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? LastIceDate_2 { get; set; }
        /// <summary>
        /// This procedure name is used unless a caller assigns SysDataSP first.
        /// </summary>
        string _SysDataSP = "CustomerBankAccountBalance_PP_Search";
        public string SysDataSP
        {
            // Only this class can read the name back. Outside code can set it but cannot read it.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        /// <summary>
        /// Builds the call text by plain string concatenation in a fixed order: session parameters
        /// first, then each range as its _1 and _2 pair. The first pair appended is EntryID.
        /// </summary>
        public string Search()
        {
            // The regex removes every character except word characters, dots and square brackets,
            // so "dbo.[X_Search]; --" becomes "dbo.[X_Search]", and a null name becomes empty. The
            // user id is inserted as returned, while the session id goes through
            // SingleQuotesExceptNull. Each filter adds a leading comma only when its value is set.
            // Parameter names are "@p" plus the property name, which gives @ppYear_1. Decimals use
            // the invariant culture, so 1234.5 is always written as "1234.5" whatever the server
            // culture. Dates pass through ToDateString and then valNull without the true flag that
            // the numeric values use.
            return SearchFields.SysDataSpSearch + Regex.Replace(SysDataSP ?? "", @"[^\w\.\[\]]", "") +
        @" @pUserFK=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
        @", @pSessionFK=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
        (EntryID_1 == null ? "" : @", @pEntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : @", @pEntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
        (CustomerBankAccountFK_1 == null ? "" : @", @pCustomerBankAccountFK_1=" + MyCode.Utils.valNull(CustomerBankAccountFK_1.ToString(), true)) +
        (CustomerBankAccountFK_2 == null ? "" : @", @pCustomerBankAccountFK_2=" + MyCode.Utils.valNull(CustomerBankAccountFK_2.ToString(), true)) +
        (pYear_1 == null ? "" : @", @ppYear_1=" + MyCode.Utils.valNull(pYear_1.ToString(), true)) +
        (pYear_2 == null ? "" : @", @ppYear_2=" + MyCode.Utils.valNull(pYear_2.ToString(), true)) +
        (pMonth_1 == null ? "" : @", @ppMonth_1=" + MyCode.Utils.valNull(pMonth_1.ToString(), true)) +
        (pMonth_2 == null ? "" : @", @ppMonth_2=" + MyCode.Utils.valNull(pMonth_2.ToString(), true)) +
        (OpeningBalance_1 == null ? "" : @", @pOpeningBalance_1=" + MyCode.Utils.valNull(OpeningBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (OpeningBalance_2 == null ? "" : @", @pOpeningBalance_2=" + MyCode.Utils.valNull(OpeningBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (ClosingBalance_1 == null ? "" : @", @pClosingBalance_1=" + MyCode.Utils.valNull(ClosingBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (ClosingBalance_2 == null ? "" : @", @pClosingBalance_2=" + MyCode.Utils.valNull(ClosingBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (LastIceDate_1 == null ? "" : @", @pLastIceDate_1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastIceDate_1))) +
        (LastIceDate_2 == null ? "" : @", @pLastIceDate_2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(LastIceDate_2))) +
        "";
        }
    }
}
