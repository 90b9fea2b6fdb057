/*
 * Holds the filter for a contract-remittance search as start and end pairs, validated by data
 * annotations when the form is bound, and Search turns them into one procedure-call string. Search
 * names every parameter on every call, in a fixed order, and lets Utils.valNull handle fields that
 * are empty. Values are read from the properties when Search runs, so set them all before calling
 * it.
 */
using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using static ErpWeb.Services.Models.Common;
using ErpWeb.Services.MyCode;


namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class WhtOnContractRemittance_Search
    {
        /// <summary>
        /// The pattern is checked against the value's text form, so a negative ID such as -5 fails
        /// because of its sign. A blank field stays null and passes. The same holds for every
        /// numeric ID field here.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WhtOnContractFK")]
        public int? WhtOnContractFK_1 { get; set; }

        /// <summary>
        /// No digits-only pattern applies to amounts, so fractions are accepted. They show with two
        /// decimals in edit mode too, so 12.5 appears as 12.50.
        /// </summary>
        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountPaid_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        public int? CurrencyFK_1 { get; set; }

        /// <summary>
        /// Dates show and edit as a two-digit day, an abbreviated month name and a four-digit year.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? TransDate_1 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ValueDate_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        public int? BankAccountFK_1 { get; set; }

        /// <summary>
        /// The reference fields only have a 50-character limit. No start-to-end comparison is
        /// declared for them.
        /// </summary>
        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        public int? PaidBy_1 { get; set; }

        /// <summary>
        /// The end value must be greater than or equal to EntryID_1. The pairing works through the
        /// exact text in CompareToPropertyName, so rename both properties together. Every other _2
        /// field with GenericCompare follows the same rule.
        /// </summary>
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WhtOnContractFK")]
        [GenericCompare(CompareToPropertyName = "WhtOnContractFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? WhtOnContractFK_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "AmountPaid")]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? AmountPaid_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CurrencyFK")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }

        /// <summary>
        /// Dates use the same end-after-start rule, with equal dates allowed.
        /// </summary>
        [DataType(DataType.Date)]
        [Display(Name = "TransDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        [DataType(DataType.Date)]
        [Display(Name = "ValueDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BankAccountFK")]
        [GenericCompare(CompareToPropertyName = "BankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BankAccountFK_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "PaymentRef")]
        public string PaymentRef_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ReceiptRef")]
        public string ReceiptRef_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PaidBy")]
        [GenericCompare(CompareToPropertyName = "PaidBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? PaidBy_2 { get; set; }

        /// <summary>
        /// The class-level Bind Exclude keeps a posted form field from setting this name. The
        /// private getter means only Search reads it, and the initializer is used unless code
        /// assigns another value.
        /// </summary>
        public string SysDataSP { private get; set; } = "pr_WhtOnContractRemittance_Search";

        /// <summary>
        /// This returns the call text only and does not run it. Both session values are read again
        /// on each call.
        /// </summary>
        public string Search()
        {
            // Unlike a skip-if-empty build, every parameter name is always appended. A null int?
            // gives an empty string from ToString(), and so does a null amount through the ?. and
            // ?? "", so valNull always receives text. Integers and amounts pass true as the second
            // argument. Dates go through ToDateString and valNull's default. The two references
            // pass false. The session ID goes through SingleQuotesExceptNull, while the user entry
            // ID is appended as returned. Amounts use the invariant culture, so 1500.5 is written
            // as 1500.5 with a point whatever the server culture. Keep these splits when adding a
            // field.
            return SysDataSP
                 + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID)
                 + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID))
                 + ", @EntryID_1=" + Utils.valNull(this.EntryID_1.ToString(), true)
                 + ", @EntryID_2=" + Utils.valNull(this.EntryID_2.ToString(), true)
                 + ", @WhtOnContractFK_1=" + Utils.valNull(this.WhtOnContractFK_1.ToString(), true)
                 + ", @WhtOnContractFK_2=" + Utils.valNull(this.WhtOnContractFK_2.ToString(), true)
                 + ", @AmountPaid_1=" + Utils.valNull(this.AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                 + ", @AmountPaid_2=" + Utils.valNull(this.AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)
                 + ", @CurrencyFK_1=" + Utils.valNull(this.CurrencyFK_1.ToString(), true)
                 + ", @CurrencyFK_2=" + Utils.valNull(this.CurrencyFK_2.ToString(), true)
                 + ", @TransDate_1=" + Utils.valNull(Utils.ToDateString(this.TransDate_1))
                 + ", @TransDate_2=" + Utils.valNull(Utils.ToDateString(this.TransDate_2))
                 + ", @ValueDate_1=" + Utils.valNull(Utils.ToDateString(this.ValueDate_1))
                 + ", @ValueDate_2=" + Utils.valNull(Utils.ToDateString(this.ValueDate_2))
                 + ", @BankAccountFK_1=" + Utils.valNull(this.BankAccountFK_1.ToString(), true)
                 + ", @BankAccountFK_2=" + Utils.valNull(this.BankAccountFK_2.ToString(), true)
                 + ", @PaymentRef_1=" + Utils.valNull(this.PaymentRef_1, false)
                 + ", @ReceiptRef_1=" + Utils.valNull(this.ReceiptRef_1, false)
                 + ", @PaidBy_1=" + Utils.valNull(this.PaidBy_1.ToString(), true)
                 + ", @PaidBy_2=" + Utils.valNull(this.PaidBy_2.ToString(), true)
                ;
        }

    }
}
