/*
 * Holds optional lower and upper bounds for a set of cash-flow balance columns, filled by MVC
 * model binding and checked by data-annotation attributes, and turns the bounds that were set into
 * one command string for a stored procedure. Each filter is a pair: the _1 property is the start
 * value and the _2 property is the end value, and each _2 carries a comparison attribute tied to
 * its _1. The Bind attribute keeps SysDataSP out of binding, so form posts cannot change the
 * procedure name. Search reads the current property values each time it is called, so it should
 * run after binding and validation.
 */
using System.Globalization;
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CashFlowBalance_Search
    {
        #region "Properties"
        /// <summary>
        /// Default procedure name, written as the first token of the string Search returns.
        /// </summary>
        string _SysDataSP = "sp_CashFlowBalance";
        /// <summary>
        /// The setter is public but the getter is private, so other code can replace the procedure
        /// name but only Search reads it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        /// <summary>
        /// The pattern is matched against the value's text, so a negative number such as -5 fails
        /// because ^\d+$ allows digits only; a null value is not checked, which leaves the filter
        /// unset.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// The attribute arguments name EntryID_1 as the other operand and GreaterThanOrEqual as
        /// the operator, so a start of 10 with an end of 5 gets the end-before-start message.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// Start of the CashFlowFK range; like the other integer starts, it accepts only
        /// non-negative digits.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CashFlowFK")]
        public int? CashFlowFK_1 { get; set; }

        /// <summary>
        /// Paired with CashFlowFK_1 through the same greater-than-or-equal comparison.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CashFlowFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "CashFlowFK_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? CashFlowFK_2 { get; set; }

        /// <summary>
        /// Dates show in edit mode as a two-digit day, a three-letter month name and a four-digit
        /// year, separated by dashes. There is no regular expression here, because the value is a
        /// DateTime? and not a number.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "TransactionDate")]
        public DateTime? TransactionDate_1 { get; set; }

        /// <summary>
        /// The end date is compared against TransactionDate_1, so the end date must be the same as
        /// or later than the start date.
        /// </summary>
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [DataType(DataType.Date)]
        [Display(Name = "TransactionDate")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "TransactionDate_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public DateTime? TransactionDate_2 { get; set; }

        /// <summary>
        /// Start of the payer bank account range. It is treated as a number, so the digits-only
        /// rule applies.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayerBankAccount")]
        public int? PayerBankAccount_1 { get; set; }

        /// <summary>
        /// Paired with PayerBankAccount_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PayerBankAccount")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "PayerBankAccount_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? PayerBankAccount_2 { get; set; }

        /// <summary>
        /// Start of the receiver bank account range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceiverBankAccount")]
        public int? ReceiverBankAccount_1 { get; set; }

        /// <summary>
        /// Paired with ReceiverBankAccount_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceiverBankAccount")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "ReceiverBankAccount_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? ReceiverBankAccount_2 { get; set; }

        /// <summary>
        /// Decimal filters have no digits-only pattern, so negative and fractional amounts are
        /// accepted. The 0.00 format shows two places, so 12.5 is displayed as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "PayerStartBalance")]
        public decimal? PayerStartBalance_1 { get; set; }

        /// <summary>
        /// Paired with PayerStartBalance_1 by the same end-not-below-start comparison used for the
        /// integer pairs.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "PayerStartBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "PayerStartBalance_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public decimal? PayerStartBalance_2 { get; set; }

        /// <summary>
        /// Start of the receiver start-balance range.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "ReceiverStartBalance")]
        public decimal? ReceiverStartBalance_1 { get; set; }

        /// <summary>
        /// Paired with ReceiverStartBalance_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "ReceiverStartBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "ReceiverStartBalance_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public decimal? ReceiverStartBalance_2 { get; set; }

        /// <summary>
        /// Start of the payer end-balance range.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "PayerEndBalance")]
        public decimal? PayerEndBalance_1 { get; set; }

        /// <summary>
        /// Paired with PayerEndBalance_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "PayerEndBalance")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "PayerEndBalance_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public decimal? PayerEndBalance_2 { get; set; }

        /// <summary>
        /// Start of the unconfirmed receiver end-balance range.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "ReceiverEndBalanceUnconfirmed")]
        public decimal? ReceiverEndBalanceUnconfirmed_1 { get; set; }

        /// <summary>
        /// Paired with ReceiverEndBalanceUnconfirmed_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "ReceiverEndBalanceUnconfirmed")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "ReceiverEndBalanceUnconfirmed_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public decimal? ReceiverEndBalanceUnconfirmed_2 { get; set; }

        /// <summary>
        /// Start of the confirmed receiver end-balance range.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "ReceiverEndBalanceConfirmed")]
        public decimal? ReceiverEndBalanceConfirmed_1 { get; set; }

        /// <summary>
        /// Paired with ReceiverEndBalanceConfirmed_1.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [Display(Name = "ReceiverEndBalanceConfirmed")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "ReceiverEndBalanceConfirmed_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public decimal? ReceiverEndBalanceConfirmed_2 { get; set; }

        /// <summary>
        /// Start of the ParentFK range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        public int? ParentFK_1 { get; set; }

        /// <summary>
        /// Paired with ParentFK_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ParentFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "ParentFK_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? ParentFK_2 { get; set; }

        /// <summary>
        /// Start of the IppFundingAccountFK range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        public int? IppFundingAccountFK_1 { get; set; }

        /// <summary>
        /// Paired with IppFundingAccountFK_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "IppFundingAccountFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "IppFundingAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? IppFundingAccountFK_2 { get; set; }

        /// <summary>
        /// Start of the ReceiverParentFK range.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceiverParentFK")]
        public int? ReceiverParentFK_1 { get; set; }

        /// <summary>
        /// Paired with ReceiverParentFK_1.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceiverParentFK")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "ReceiverParentFK_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? ReceiverParentFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaxRows")]
        public int? MaxRows_1 { get; set; }

        /// <summary>
        /// Paired with MaxRows_1 by the same comparison.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaxRows")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName= "MaxRows_1", ErrorMessage = "End value must be greater than or equal to start value" )]
        public int? MaxRows_2 { get; set; }
        #endregion
        public string Search()
        {
            // The order of the appended pieces matches the property order. For example, with only
            // EntryID_1 = 7 set, the text ends in ",@EntryID1=" followed by what valNull returns
            // for "7" with true. Integers go through plain ToString. Dates first pass through
            // ToDateString and then through valNull without the second argument. Decimals use
            // InvariantCulture, so 1234.5 is written with a dot even under a culture that uses a
            // decimal comma. The ?. and ?? "" on the decimals sit inside a HasValue check, so the
            // empty-string branch is never reached.
            return SysDataSP + " '" +
            MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "','" +
            MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'" +

            (EntryID_1.HasValue ? ",@EntryID1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true) : "") +
            (EntryID_2.HasValue ? ",@EntryID2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true) : "") +
            (CashFlowFK_1.HasValue ? ",@CashFlowFK1=" + MyCode.Utils.valNull(CashFlowFK_1.ToString(), true) : "") +
            (CashFlowFK_2.HasValue ? ",@CashFlowFK2=" + MyCode.Utils.valNull(CashFlowFK_2.ToString(), true) : "") +
            (TransactionDate_1.HasValue ? ",@TransactionDate1=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_1)) : "") +
            (TransactionDate_2.HasValue ? ",@TransactionDate2=" + MyCode.Utils.valNull(MyCode.Utils.ToDateString(TransactionDate_2)) : "") +
            (PayerBankAccount_1.HasValue ? ",@PayerBankAccount1=" + MyCode.Utils.valNull(PayerBankAccount_1.ToString(), true) : "") +
            (PayerBankAccount_2.HasValue ? ",@PayerBankAccount2=" + MyCode.Utils.valNull(PayerBankAccount_2.ToString(), true) : "") +
            (ReceiverBankAccount_1.HasValue ? ",@ReceiverBankAccount1=" + MyCode.Utils.valNull(ReceiverBankAccount_1.ToString(), true) : "") +
            (ReceiverBankAccount_2.HasValue ? ",@ReceiverBankAccount2=" + MyCode.Utils.valNull(ReceiverBankAccount_2.ToString(), true) : "") +
            (PayerStartBalance_1.HasValue ? ",@PayerStartBalance1=" + MyCode.Utils.valNull(PayerStartBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PayerStartBalance_2.HasValue ? ",@PayerStartBalance2=" + MyCode.Utils.valNull(PayerStartBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ReceiverStartBalance_1.HasValue ? ",@ReceiverStartBalance1=" + MyCode.Utils.valNull(ReceiverStartBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ReceiverStartBalance_2.HasValue ? ",@ReceiverStartBalance2=" + MyCode.Utils.valNull(ReceiverStartBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PayerEndBalance_1.HasValue ? ",@PayerEndBalance1=" + MyCode.Utils.valNull(PayerEndBalance_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (PayerEndBalance_2.HasValue ? ",@PayerEndBalance2=" + MyCode.Utils.valNull(PayerEndBalance_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ReceiverEndBalanceUnconfirmed_1.HasValue ? ",@ReceiverEndBalanceUnconfirmed1=" + MyCode.Utils.valNull(ReceiverEndBalanceUnconfirmed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ReceiverEndBalanceUnconfirmed_2.HasValue ? ",@ReceiverEndBalanceUnconfirmed2=" + MyCode.Utils.valNull(ReceiverEndBalanceUnconfirmed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ReceiverEndBalanceConfirmed_1.HasValue ? ",@ReceiverEndBalanceConfirmed1=" + MyCode.Utils.valNull(ReceiverEndBalanceConfirmed_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ReceiverEndBalanceConfirmed_2.HasValue ? ",@ReceiverEndBalanceConfirmed2=" + MyCode.Utils.valNull(ReceiverEndBalanceConfirmed_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
            (ParentFK_1.HasValue ? ",@ParentFK1=" + MyCode.Utils.valNull(ParentFK_1.ToString(), true) : "") +
            (ParentFK_2.HasValue ? ",@ParentFK2=" + MyCode.Utils.valNull(ParentFK_2.ToString(), true) : "") +
            (IppFundingAccountFK_1.HasValue ? ",@IppFundingAccountFK1=" + MyCode.Utils.valNull(IppFundingAccountFK_1.ToString(), true) : "") +
            (IppFundingAccountFK_2.HasValue ? ",@IppFundingAccountFK2=" + MyCode.Utils.valNull(IppFundingAccountFK_2.ToString(), true) : "") +
            (ReceiverParentFK_1.HasValue ? ",@ReceiverParentFK1=" + MyCode.Utils.valNull(ReceiverParentFK_1.ToString(), true) : "") +
            (ReceiverParentFK_2.HasValue ? ",@ReceiverParentFK2=" + MyCode.Utils.valNull(ReceiverParentFK_2.ToString(), true) : "") +
            (MaxRows_1.HasValue ? ",@MaxRows1=" + MyCode.Utils.valNull(MaxRows_1.ToString(), true) : "") +
            (MaxRows_2.HasValue ? ",@MaxRows2=" + MyCode.Utils.valNull(MaxRows_2.ToString(), true) : "");
        }
    }
}
