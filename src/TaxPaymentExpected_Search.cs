/*
 * Holds the filter values for a search over expected tax payments and turns them into one text
 * command that calls a stored procedure. Each filterable column has a _1 and a _2 property. The _2
 * property carries an extra GenericCompare check against its _1 partner, so the pair reads as a
 * from/to range. Validation attributes check the bound form values. Search then reads the current
 * session and the filled-in properties and builds the command string in a fixed order.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.ModelBinding;
using ErpWeb.Services.Models;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so posted form data cannot replace the procedure name; only
    /// code that sets the property can change it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxPaymentExpected_Search
    {

        /// <summary>
        /// The _1 properties are the first value of each range pair; Search sends one only when it
        /// has a value.
        /// </summary>
        [Display(Name = "EntryID")]
           [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]

        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "TaxTypeFK")]
        public int? TaxTypeFK_1 { get; set; }

        /// <summary>
        /// Dates are shown and edited as day, abbreviated month and four-digit year, both in
        /// display and edit mode.
        /// </summary>
        [Display(Name = "StartDate")]
                [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "EndDate")]
                [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? EndDate_1 { get; set; }

        [Display(Name = "AnnualAmountExpected")]
           [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]

        public decimal? AnnualAmountExpected_1 { get; set; }

        /// <summary>
        /// Each Notes property allows at most 800 characters.
        /// </summary>
        [Display(Name = "Notes")]
           [MaxLength(800)]

        public string Notes_1 { get; set; }

        /// <summary>
        /// The _2 properties carry a GenericCompare check against their _1 partner with
        /// GreaterThanOrEqual, so an end value below the start value gets the error message shown.
        /// </summary>
        [Display(Name = "EntryID")]
           [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "CustomerTaxAuthorityFK")]
        public int? CustomerTaxAuthorityFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TaxTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "TaxTypeFK")]
        public int? TaxTypeFK_2 { get; set; }

        [Display(Name = "StartDate")]
                [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "StartDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2 { get; set; }

        [Display(Name = "EndDate")]
                [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "EndDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        public DateTime? EndDate_2 { get; set; }

        [Display(Name = "AnnualAmountExpected")]
           [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AnnualAmountExpected_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]

        public decimal? AnnualAmountExpected_2 { get; set; }

        [Display(Name = "Notes")]
           [MaxLength(800)]

        public string Notes_2 { get; set; }

        /// <summary>
        /// The default procedure name, which Search puts first in every command.
        /// </summary>
        private string sysDataSP = "[dbo].[TaxPaymentExpected_Get]";

        /// <summary>
        /// The getter is private, so outside code can set the procedure name but cannot read it
        /// back.
        /// </summary>
        public string SysDataSP
        {
            private get
            {
                return sysDataSP;
            }
            set
            {
                sysDataSP = value;
            }
        }

        public string Search()
        {
            // The user entry ID and session ID come first and without names because T-SQL does not
            // allow a positional argument after a named one. Every filter after them is sent as a
            // named @parameter, so their order among themselves does not matter. Numeric values go
            // through valNull with a second argument of true, and dates go through ToDateString
            // first. Notes_1 is checked against null rather than HasValue, so an empty string is
            // still sent.
            return SysDataSP +
               " " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.UserEntryID) +
               ", " + ErpWeb.Services.MyCode.Utils.GetSessionValue(ErpWeb.Services.Models.Sessions.SessionID) +
               (EntryID_1.HasValue ? ", @EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull((EntryID_1.ToString()), true) : "") +
               (EntryID_2.HasValue ? ", @EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull((EntryID_2.ToString()), true) : "") +
               (CustomerTaxAuthorityFK_1.HasValue ? ", @CustomerTaxAuthorityFK_1=" + ErpWeb.Services.MyCode.Utils.valNull((CustomerTaxAuthorityFK_1.ToString()), true) : "") +
               (CustomerTaxAuthorityFK_2.HasValue ? ", @CustomerTaxAuthorityFK_2=" + ErpWeb.Services.MyCode.Utils.valNull((CustomerTaxAuthorityFK_2.ToString()), true) : "") +
               (TaxTypeFK_1.HasValue ? ", @TaxTypeFK_1=" + ErpWeb.Services.MyCode.Utils.valNull((TaxTypeFK_1.ToString()), true) : "") +
               (TaxTypeFK_2.HasValue ? ", @TaxTypeFK_2=" + ErpWeb.Services.MyCode.Utils.valNull((TaxTypeFK_2.ToString()), true) : "") +
               (StartDate_1.HasValue ? ", @StartDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_1)) : "") +
               (StartDate_2.HasValue ? ", @StartDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(StartDate_2)) : "") +
               (EndDate_1.HasValue ? ", @EndDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_1)) : "") +
               (EndDate_2.HasValue ? ", @EndDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(EndDate_2)) : "") +
               (AnnualAmountExpected_1.HasValue ? ", @AnnualAmountExpected_1=" + ErpWeb.Services.MyCode.Utils.valNull((AnnualAmountExpected_1.ToString()), true) : "") +
               (AnnualAmountExpected_2.HasValue ? ", @AnnualAmountExpected_2=" + ErpWeb.Services.MyCode.Utils.valNull((AnnualAmountExpected_2.ToString()), true) : "") +
               (Notes_1 != null ? ", @Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1) : "");

        }

    }

}
