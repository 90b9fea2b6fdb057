using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;

using System.Web.Mvc;
using ErpWeb.Services.MyCode;
using System.Data.SqlClient;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class TaxTransDeductions_Search
    {

        #region Single Search
        /// <summary>
        /// A _1 property is either the single value or the start of a range. The key names written
        /// by Search are built from these property names, so renaming a property changes what the
        /// procedure receives.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "TaxTransDepositFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransDepositFK_1 { get; set; }

        [Display(Name = "TaxTransTaxDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransTaxDetailsFK_1 { get; set; }

        /// <summary>
        /// Formatted with decimal.ToString(), so the decimal separator sent follows the current
        /// thread culture.
        /// </summary>
        [Display(Name = "TaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? TaxAmount_1 { get; set; }

        [Display(Name = "TaxTransTaxNubanFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransTaxNubanFK_1 { get; set; }

        /// <summary>
        /// Dates are sent through Utils.ToDateString instead of DateTime.ToString(), so their text
        /// format is set there.
        /// </summary>
        [Display(Name = "DatePosted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePosted_1 { get; set; }

        [Display(Name = "BankUniqueTransRef")]
        [MaxLength(50)]
        public string BankUniqueTransRef_1 { get; set; }
        #endregion

        #region Range
        /// <summary>
        /// A range end is checked against its matching _1 start and must not be below it. Every
        /// numeric and date _2 property carries this rule.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = nameof(EntryID_1),
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TaxTransDepositFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = nameof(TaxTransDepositFK_1),
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxTransDepositFK_2 { get; set; }

        [Display(Name = "TaxTransTaxDetailsFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = nameof(TaxTransTaxDetailsFK_1),
            ErrorMessage = "End value must be greater than or equal to start value")]
        public int? TaxTransTaxDetailsFK_2 { get; set; }

        [Display(Name = "TaxAmount")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = nameof(TaxAmount_1),
            ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        public decimal? TaxAmount_2 { get; set; }

        [Display(Name = "TaxTransTaxNubanFK")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = nameof(TaxTransTaxNubanFK_1),
            ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? TaxTransTaxNubanFK_2 { get; set; }

        [Display(Name = "DatePosted")]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual,
            CompareToPropertyName = nameof(DatePosted_1),
            ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DatePosted_2 { get; set; }

        [Display(Name = "BankUniqueTransRef")]
        [MaxLength(50)]
        public string BankUniqueTransRef_2 { get; set; }
        #endregion

        #if REPEAT // built in TaxTransDeductions.cs
        private string _SysDataSP = "ERP_TaxTransDeductions_Search";
        #endif
       

        /// <summary>
        /// The getter is private, so only Search reads it. Callers may point the search at another
        /// procedure, which then has to accept the same keys.
        /// </summary>
        #if REPEAT // built in TaxTransDeductions.cs
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }
        #endif

        public string Search()
        {

            // Builds a pipe-delimited list of Key=value pairs. DataSP, EntryID and SessionID are
            // always sent; each filter is appended only when it is non-null, so an unset field
            // leaves its key out entirely. The "EntryID" key carries the session user's entry ID,
            // separate from the EntryID_1/EntryID_2 filters. With only EntryID_1 = 5 set, the
            // result is
            // "DataSP=ERP_TaxTransDeductions_Search|EntryID=<user>|SessionID=<session>|EntryID_1=5".
            string SearchCriteria = "DataSP=" + SysDataSP + "|"
                + "EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "") 
                + "|SessionID=" + Utils.GetSessionValue(Sessions.SessionID, "")
            + (this.EntryID_1 == null ? "" : "|EntryID_1=" + Utils.valNull(EntryID_1.ToString(),true))
            + (this.EntryID_2 == null ? "" : "|EntryID_2=" + Utils.valNull(EntryID_2.ToString(),true))
            + (this.TaxTransDepositFK_1 == null ? "" : "|TaxTransDepositFK_1=" + Utils.valNull(TaxTransDepositFK_1.ToString(),true))
            + (this.TaxTransDepositFK_2 == null ? "" : "|TaxTransDepositFK_2=" + Utils.valNull(TaxTransDepositFK_2.ToString(),true))
            + (this.TaxTransTaxDetailsFK_1 == null ? "" : "|TaxTransTaxDetailsFK_1=" + Utils.valNull(TaxTransTaxDetailsFK_1.ToString(),true))
            + (this.TaxTransTaxDetailsFK_2 == null ? "" : "|TaxTransTaxDetailsFK_2=" + Utils.valNull(TaxTransTaxDetailsFK_2.ToString(),true))
            + (this.TaxAmount_1 == null ? "" : "|TaxAmount_1=" + Utils.valNull(TaxAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "",true))
            + (this.TaxAmount_2 == null ? "" : "|TaxAmount_2=" + Utils.valNull(TaxAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "",true))
            + (this.TaxTransTaxNubanFK_1 == null ? "" : "|TaxTransTaxNubanFK_1=" + Utils.valNull(TaxTransTaxNubanFK_1.ToString(),true))
            + (this.TaxTransTaxNubanFK_2 == null ? "" : "|TaxTransTaxNubanFK_2=" + Utils.valNull(TaxTransTaxNubanFK_2.ToString(),true))
            + (this.DatePosted_1 == null ? "" : "|DatePosted_1=" + Utils.valNull(Utils.ToDateString(DatePosted_1)))
            + (this.DatePosted_2 == null ? "" : "|DatePosted_2=" + Utils.valNull(Utils.ToDateString(DatePosted_2)))
            + (this.BankUniqueTransRef_1 == null ? "" : "|BankUniqueTransRef_1=" + Utils.valNull(this.BankUniqueTransRef_1,false))
            ;

            return SearchCriteria;
        }

    }
}
