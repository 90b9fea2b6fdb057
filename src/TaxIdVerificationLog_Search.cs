/*
 * Holds the start and end bounds of a filter over tax ID verification log rows, and turns them
 * into the text of a stored procedure call. Each column has a _1 property for the lower bound and
 * a _2 property for the upper bound. Most _2 properties carry a GenericCompare attribute that
 * names their _1 partner and GreaterThanOrEqual. Search reads every bound, plus the current
 * session's user and session ids, and concatenates them after a procedure name that ends with
 * SysDataSP. The method only returns the text; it makes no database call.
 */
using System.Globalization;
using System;
using System.Web;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding skips SysDataSP, so a posted form field with that name cannot change the
    /// procedure name that Search builds; only code can assign it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class TaxIdVerificationLog_Search
    {
        /// <summary>
        /// Starts as r11Common.DevINT, so Search appends that value to the procedure name unless
        /// code assigns SysDataSP before the call.
        /// </summary>
        string _SysDataSP = r11Common.DevINT;
        public string SysDataSP
        {
            // The getter is private, so outside code can write the suffix, but only this class
            // reads it back.
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }


        #region Entity Properties

        /// <summary>
        /// Lower bound of the EntryID range. When the field is left empty it stays null, and Search
        /// still writes the parameter, with an empty string passed to Utils.valNull.
        /// </summary>
        int? _EntryID_1;
        /// <summary>
        /// The digits-only pattern is checked against the value's text form. A negative bound such
        /// as -1 therefore fails validation, even though int? can hold it.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1
        {
            get { return _EntryID_1; }
            set { _EntryID_1 = value; }
        }

        int? _CustomerTaxAuthorityFK_1;
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CustomerTaxAuthorityFK_1
        {
            get { return _CustomerTaxAuthorityFK_1; }
            set { _CustomerTaxAuthorityFK_1 = value; }
        }

        int? _VerifyingCustomerFK_1;
        [Display(Name = "VerifyingCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifyingCustomerFK_1
        {
            get { return _VerifyingCustomerFK_1; }
            set { _VerifyingCustomerFK_1 = value; }
        }

        int? _VerifiedBy_1;
        [Display(Name = "VerifiedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerifiedBy_1
        {
            get { return _VerifiedBy_1; }
            set { _VerifiedBy_1 = value; }
        }

        /// <summary>
        /// Date bound with no digits rule. ApplyFormatInEditMode makes edit fields use the same
        /// day, abbreviated month name and four-digit year layout as display.
        /// </summary>
        DateTime? _VerificationDate_1;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "VerificationDate")]
        public DateTime? VerificationDate_1
        {
            get { return _VerificationDate_1; }
            set { _VerificationDate_1 = value; }
        }

        int? _VerificationLocationFK_1;
        [Display(Name = "VerificationLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VerificationLocationFK_1
        {
            get { return _VerificationLocationFK_1; }
            set { _VerificationLocationFK_1 = value; }
        }

        int? _RelatedTransactionTypeFK_1;
        [Display(Name = "RelatedTransactionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? RelatedTransactionTypeFK_1
        {
            get { return _RelatedTransactionTypeFK_1; }
            set { _RelatedTransactionTypeFK_1 = value; }
        }

        /// <summary>
        /// Amount bound formatted with exactly two decimals in both display and edit, so 12.5 shows
        /// as 12.50.
        /// </summary>
        decimal? _TransactionAmount_1;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionAmount")]
        public decimal? TransactionAmount_1
        {
            get { return _TransactionAmount_1; }
            set { _TransactionAmount_1 = value; }
        }

        string _Notes_1;
        /// <summary>
        /// Free text capped at 250 characters. Unlike the numeric, date and amount pairs, the Notes
        /// pair has no GenericCompare attribute.
        /// </summary>
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_1
        {
            get { return _Notes_1; }
            set { _Notes_1 = value; }
        }





        /// <summary>
        /// Upper EntryID bound. Its GenericCompare attribute names EntryID_1 and
        /// GreaterThanOrEqual, with a message for an end value below the start value.
        /// </summary>
        int? _EntryID_2;
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2
        {
            get { return _EntryID_2; }
            set { _EntryID_2 = value; }
        }

        int? _CustomerTaxAuthorityFK_2;
        [Display(Name = "CustomerTaxAuthorityFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerTaxAuthorityFK_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CustomerTaxAuthorityFK_2
        {
            get { return _CustomerTaxAuthorityFK_2; }
            set { _CustomerTaxAuthorityFK_2 = value; }
        }

        int? _VerifyingCustomerFK_2;
        [Display(Name = "VerifyingCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VerifyingCustomerFK_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VerifyingCustomerFK_2
        {
            get { return _VerifyingCustomerFK_2; }
            set { _VerifyingCustomerFK_2 = value; }
        }

        int? _VerifiedBy_2;
        [Display(Name = "VerifiedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VerifiedBy_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VerifiedBy_2
        {
            get { return _VerifiedBy_2; }
            set { _VerifiedBy_2 = value; }
        }

        /// <summary>
        /// Upper date bound. It is paired with VerificationDate_1 through the same GenericCompare
        /// attribute as the numeric pairs, and it shares that property's display format.
        /// </summary>
        DateTime? _VerificationDate_2;
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "VerificationDate")]
        [GenericCompare(CompareToPropertyName = "VerificationDate_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? VerificationDate_2
        {
            get { return _VerificationDate_2; }
            set { _VerificationDate_2 = value; }
        }

        int? _VerificationLocationFK_2;
        [Display(Name = "VerificationLocationFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VerificationLocationFK_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? VerificationLocationFK_2
        {
            get { return _VerificationLocationFK_2; }
            set { _VerificationLocationFK_2 = value; }
        }

        int? _RelatedTransactionTypeFK_2;
        [Display(Name = "RelatedTransactionTypeFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RelatedTransactionTypeFK_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public int? RelatedTransactionTypeFK_2
        {
            get { return _RelatedTransactionTypeFK_2; }
            set { _RelatedTransactionTypeFK_2 = value; }
        }

        /// <summary>
        /// Upper amount bound, compared against TransactionAmount_1 and shown with two decimals
        /// like its partner.
        /// </summary>
        decimal? _TransactionAmount_2;
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [Display(Name = "TransactionAmount")]
        [GenericCompare(CompareToPropertyName = "TransactionAmount_1", OperatorName = (Common.GenericCompareOperator.GreaterThanOrEqual), ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? TransactionAmount_2
        {
            get { return _TransactionAmount_2; }
            set { _TransactionAmount_2 = value; }
        }

        string _Notes_2;
        [MaxLength(250)]
        [Display(Name = "Notes")]
        public string Notes_2
        {
            get { return _Notes_2; }
            set { _Notes_2 = value; }
        }

        #endregion


        /// <summary>
        /// Builds the whole call in one expression. The order is the procedure name plus SysDataSP,
        /// then the user and session ids, then each range pair in the order the properties are
        /// declared, then Notes_1. No bound is skipped when unset: calling ToString on a null
        /// Nullable yields an empty string, so Utils.valNull receives "" for every missing numeric
        /// bound.
        /// </summary>
        public string Search()
        {
            // GetSessionValue gets "0" as its second argument for both session keys, and each
            // result is written between single quotes. Numeric bounds go to valNull with true,
            // dates pass through Utils.ToDateString first, and Notes_1 goes with false. Amounts
            // use InvariantCulture, so 1234.5 is always written as "1234.5"; a culture that uses a
            // comma as the decimal separator would otherwise put an extra comma into the argument
            // list. For example, EntryID_1 = 7 with EntryID_2 null gives valNull("7", true) and
            // valNull("", true).
            string strSPName = "EVS_TaxIdVerificationLog_Select" + SysDataSP + " @pUserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + "', @SessionID = '" + Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +
                 ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) + ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) +
                 ", @CustomerTaxAuthorityFK_1 = " + Utils.valNull(CustomerTaxAuthorityFK_1.ToString(), true) + ", @CustomerTaxAuthorityFK_2 = " + Utils.valNull(CustomerTaxAuthorityFK_2.ToString(), true) +
                 ", @VerifyingCustomerFK_1 = " + Utils.valNull(VerifyingCustomerFK_1.ToString(), true) + ", @VerifyingCustomerFK_2 = " + Utils.valNull(VerifyingCustomerFK_2.ToString(), true) +
                 ", @VerifiedBy_1 = " + Utils.valNull(VerifiedBy_1.ToString(), true) + ", @VerifiedBy_2 = " + Utils.valNull(VerifiedBy_2.ToString(), true) +
                 ", @VerificationDate_1 = " + Utils.valNull(Utils.ToDateString(VerificationDate_1)) + ", @VerificationDate_2 = " + Utils.valNull(Utils.ToDateString(VerificationDate_2)) +
                 ", @VerificationLocationFK_1 = " + Utils.valNull(VerificationLocationFK_1.ToString(), true) + ", @VerificationLocationFK_2 = " + Utils.valNull(VerificationLocationFK_2.ToString(), true) +
                 ", @RelatedTransactionTypeFK_1 = " + Utils.valNull(RelatedTransactionTypeFK_1.ToString(), true) + ", @RelatedTransactionTypeFK_2 = " + Utils.valNull(RelatedTransactionTypeFK_2.ToString(), true) +
                 ", @TransactionAmount_1 = " + Utils.valNull(TransactionAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) + ", @TransactionAmount_2 = " + Utils.valNull(TransactionAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                 ", @Notes_1 = " + Utils.valNull(Notes_1, false)
                ;

            // Returns the text unexecuted; running it is up to the caller.
            return strSPName;
        }

    }
}
