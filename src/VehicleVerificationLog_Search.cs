/*
 * Holds the criteria for a vehicle verification log search and turns them into one string. Each
 * searchable column has a start value (suffix _1) and an end value (suffix _2), and MVC model
 * binding validates both from the request through their attributes. Search() then joins several
 * pieces in a fixed order into one string: SysDataSP, two session values, each bound from the
 * form, and Notes_1. Each piece starts with a literal from OTWB.B. The caller sets SysDataSP, if
 * it needs to, before calling Search().
 */
using ErpWeb.Services.MyCode;
using A;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using System.Security.Policy;

namespace ErpWeb.Services.Models
{    
    /// <summary>
    /// Model binding skips SysDataSP, so request data can never set it. Only code that calls the
    /// setter can change it.
    /// </summary>
    [Bind(Exclude = "SysDataSP")]
    public class VehicleVerificationLog_Search
    {
        public VehicleVerificationLog_Search() { }

        /// <summary>
        /// The _1 properties are start values. The regex checks the value's text, so a negative
        /// number such as -5 fails with "Please enter only numbers", while 0 and 42 pass. A null
        /// value is not checked and leaves the bound open.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        [Display(Name = "VerifyingCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifyingCustomerFK_1 { get; set; }

        [Display(Name = "VerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifiedBy_1 { get; set; }

        /// <summary>
        /// Dates show and edit as day, short month name and four-digit year, because
        /// ApplyFormatInEditMode also applies the format inside the edit box.
        /// </summary>
        [Display(Name = "VerificationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? VerificationDate_1 { get; set; }

        [Display(Name = "VerificationLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerificationLocationFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RelatedTransactionTypeFK")]
        public int? RelatedTransactionTypeFK_1 { get; set; }

        /// <summary>
        /// The format "0.00" always shows two decimals, so 12.5 displays as 12.50 and 3 as 3.00.
        /// </summary>
        [Display(Name = "TransactionAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount_1 { get; set; }

        /// <summary>
        /// Text longer than 250 characters fails validation before Search() can use it.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// The _2 properties are end values, checked against their _1 partner with
        /// greater-than-or-equal. For example, EntryID_1 = 10 with EntryID_2 = 5 gives "End value
        /// must be greater than or equal to start value", while 10 and 10 pass.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VehicleFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VehicleFK_2 { get; set; }

        [Display(Name = "VerifyingCustomerFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VerifyingCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VerifyingCustomerFK_2 { get; set; }

        [Display(Name = "VerifiedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VerifiedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VerifiedBy_2 { get; set; }

        /// <summary>
        /// The same start and end check applies to the date range, and both dates use the same
        /// display format as the start date.
        /// </summary>
        [Display(Name = "VerificationDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VerificationDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? VerificationDate_2 { get; set; }

        [Display(Name = "VerificationLocationFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "VerificationLocationFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? VerificationLocationFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "RelatedTransactionTypeFK")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "RelatedTransactionTypeFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? RelatedTransactionTypeFK_2 { get; set; }

        [Display(Name = "TransactionAmount")]
        [DataType(DataType.Currency)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", CompareToPropertyName = "TransactionAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? TransactionAmount_2 { get; set; }

        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2 { get; set; }


        /// <summary>
        /// The backing field gets its first value from OTWB.B(884812) when the object is built. It
        /// keeps that value unless the setter replaces it.
        /// </summary>
        private string sysDataSP = OTWB.B(884812);
        public string SysDataSP
        {
            // The getter is private, so only this class can read the value. Search() is the only
            // code here that reads it.
            private get { return this.sysDataSP; }
            set { this.sysDataSP = value; }
        }

        /// <summary>
        /// Builds the result in one pass with no branches. Missing criteria do not shorten it:
        /// every literal is always included, and each value goes through Utils.valNull.
        /// </summary>
        public string Search()
        {
            // The order of the pieces is fixed, and each literal comes just before the value it
            // goes with. Numeric values pass through the nullable's ToString and valNull with
            // true, dates through Utils.ToDateString and valNull with one argument, and Notes_1
            // through valNull with false. So a new field needs its literal placed next to its
            // value.
            return OTWB.B(5722) + SysDataSP + OTWB.B(16373) + Utils.GetSessionValue(Sessions.UserEntryID, OTWB.B(1525)) +
         OTWB.B(16392) + Utils.GetSessionValue(Sessions.SessionID, OTWB.B(1525)) +
         OTWB.B(16669) + Utils.valNull(EntryID_1.ToString(),true) +
         OTWB.B(16700) + Utils.valNull(EntryID_2.ToString(),true) +
         OTWB.B(210733) + Utils.valNull(VehicleFK_1.ToString(),true) +
         OTWB.B(210768) + Utils.valNull(VehicleFK_2.ToString(),true) +
         OTWB.B(884167) + Utils.valNull(VerifyingCustomerFK_1.ToString(),true) +
         OTWB.B(884222) + Utils.valNull(VerifyingCustomerFK_2.ToString(),true) +
         OTWB.B(348369) + Utils.valNull(VerifiedBy_1.ToString(),true) +
         OTWB.B(348406) + Utils.valNull(VerifiedBy_2.ToString(),true) +
         OTWB.B(870798) + Utils.valNull(Utils.ToDateString(VerificationDate_1)) +
         OTWB.B(870847) + Utils.valNull(Utils.ToDateString(VerificationDate_2)) +
         OTWB.B(884277) + Utils.valNull(VerificationLocationFK_1.ToString(),true) +
         OTWB.B(884338) + Utils.valNull(VerificationLocationFK_2.ToString(),true) +
         OTWB.B(884399) + Utils.valNull(RelatedTransactionTypeFK_1.ToString(),true) +
         OTWB.B(884464) + Utils.valNull(RelatedTransactionTypeFK_2.ToString(),true) +
         OTWB.B(884529) + Utils.valNull(TransactionAmount_1.ToString(),true) +
         OTWB.B(884580) + Utils.valNull(TransactionAmount_2.ToString(),true) +
         OTWB.B(17503) + Utils.valNull(Notes_1, false);
        }

    }
}
