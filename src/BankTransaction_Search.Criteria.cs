/*
 * Holds the start and end values of a bank-transaction search form and turns the filled ones into
 * one EXEC statement for a stored procedure. Each criterion comes as a pair: a _1 start value and
 * a _2 end value. The data annotations check posted input before Search is used: digits-only
 * patterns, length limits, and a compare rule asking each numeric or date end to be at least its
 * start. Search reads the current user and session from session state, then appends one named
 * argument per criterion that is not null, so an unset criterion is absent from the call. The
 * procedure name sits in a private field that model binding is told to leave alone.
 */
using System.Globalization;
using System;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BankTransaction_Search
    {
        /// <summary>
        /// Sets nothing, so every criterion starts as null; Search on a fresh instance yields only
        /// the procedure name plus the user and session arguments.
        /// </summary>
        public BankTransaction_Search()
        {
        }

        /// <summary>
        /// Lower bound of the entry-ID range. The pattern check runs on the value's text form, so a
        /// negative number such as -3 fails it, while null passes because the attribute does not
        /// test empty values.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? EntryID_1 { get; set; }


        /// <summary>
        /// Start of the SenderFK range. The Display name is the form label and matches the property
        /// name without its suffix, as it does for every criterion here.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? SenderFK_1 { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "SenderBankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? SenderBankAccountFK_1 { get; set; }


        /// <summary>
        /// Earliest TransDate. The format renders a two-digit day, abbreviated month name and
        /// four-digit year joined by hyphens; ApplyFormatInEditMode makes the edit box use that
        /// pattern too. Month names follow the current culture.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// TransRef text to match; MaxLength(150) rejects longer input. Search passes it to the
        /// one-argument valNull overload, while the numeric criteria pass true as a second
        /// argument.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String TransRef_1 { get; set; }


        /// <summary>
        /// Start of the JobFK range; digits only, so whole non-negative numbers.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? JobFK_1 { get; set; }


        /// <summary>
        /// Lower bound of the amount range. {0:0.00} shows two decimals, so 12.5 appears as 12.50;
        /// the Currency DataType is a hint for display and editor templates and adds no validation
        /// of its own.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        public Decimal? Amount_1 { get; set; }


        /// <summary>
        /// Earliest ValueDate, shown in the same day-month-year pattern as TransDate. Search
        /// converts it with ToDateString before valNull.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? ValueDate_1 { get; set; }


        /// <summary>
        /// Start of the RecipientFK range, the recipient-side counterpart of SenderFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RecipientFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? RecipientFK_1 { get; set; }


        [System.ComponentModel.DataAnnotations.Display(Name = "RecipientBankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? RecipientBankAccountFK_1 { get; set; }


        /// <summary>
        /// Smallest Quantity. The digits-only pattern admits 0 but rejects negative counts.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? Quantity_1 { get; set; }


        /// <summary>
        /// Start of the UnitsOfMeasureFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? UnitsOfMeasureFK_1 { get; set; }

        /// <summary>
        /// Notes text to match, limited to 150 characters, sent as a string through one-argument
        /// valNull like TransRef_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String Notes_1 { get; set; }


        /// <summary>
        /// Earliest DateApproved; a date criterion, so Search formats it through ToDateString.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateApproved")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateApproved_1 { get; set; }


        /// <summary>
        /// Earliest DateSettled, using the same date display and conversion path as the other
        /// dates.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateSettled")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public DateTime? DateSettled_1 { get; set; }


        /// <summary>
        /// Start of the PayrollProcessFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PayrollProcessFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PayrollProcessFK_1 { get; set; }


        /// <summary>
        /// Start of the InvoiceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? InvoiceFK_1 { get; set; }


        /// <summary>
        /// Start of the InvoiceRequestFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? InvoiceRequestFK_1 { get; set; }


        /// <summary>
        /// Smallest PaymentCount; like Quantity, a digits-only count where 0 is accepted.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PaymentCount_1 { get; set; }


        /// <summary>
        /// Start of the BillHeaderFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "BillHeaderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? BillHeaderFK_1 { get; set; }


        /// <summary>
        /// Start of the BillDetailsFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? BillDetailsFK_1 { get; set; }


        /// <summary>
        /// Start of the PostingChartFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PostingChartFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PostingChartFK_1 { get; set; }


        /// <summary>
        /// Start of the SenderBankAccountBalanceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderBankAccountBalanceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? SenderBankAccountBalanceFK_1 { get; set; }


        /// <summary>
        /// Start of the RecipientBankAccountBalanceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RecipientBankAccountBalanceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? RecipientBankAccountBalanceFK_1 { get; set; }


        /// <summary>
        /// Start of the ParentFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? ParentFK_1 { get; set; }


        /// <summary>
        /// Start of the BillingServiceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "BillingServiceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? BillingServiceFK_1 { get; set; }


        /// <summary>
        /// Start of the PayrollServiceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PayrollServiceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PayrollServiceFK_1 { get; set; }


        /// <summary>
        /// Start of the PaymentGatewayFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentGatewayFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Int32? PaymentGatewayFK_1 { get; set; }

        [System.ComponentModel.DataAnnotations.Display(Name = "GatewayReference")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String GatewayReference_1 { get; set; }


        /// <summary>
        /// Upper bound of the entry-ID range. By its arguments, GenericCompare sets this value
        /// against EntryID_1 with GreaterThanOrEqual: with a start of 10, an end of 10 or 12
        /// satisfies that operator and 5 does not, which is the case the error message describes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? EntryID_2 { get; set; }

        /// <summary>
        /// End of the SenderFK range, compared against SenderFK_1 the same way; the digits-only
        /// pattern still applies to this end on its own.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? SenderFK_2 { get; set; }

        /// <summary>
        /// End of the SenderBankAccountFK range, set against SenderBankAccountFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderBankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? SenderBankAccountFK_2 { get; set; }

        /// <summary>
        /// Latest TransDate. The compare rule sets it against TransDate_1, so a single-day search
        /// uses the same date in both boxes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "TransDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? TransDate_2 { get; set; }

        /// <summary>
        /// Second TransRef box. It has a length limit but, unlike the numeric and date ends, no
        /// compare attribute.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TransRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String TransRef_2 { get; set; }

        /// <summary>
        /// End of the JobFK range, compared against JobFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "JobFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "JobFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? JobFK_2 { get; set; }

        /// <summary>
        /// Upper bound of the amount range, compared against Amount_1; with a start of 100.00, an
        /// end of 100.00 passes the GreaterThanOrEqual operator and 99.99 does not.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Amount")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.00}")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Amount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Decimal? Amount_2 { get; set; }

        /// <summary>
        /// Latest ValueDate, set against ValueDate_1 with GreaterThanOrEqual.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ValueDate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "ValueDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ValueDate_2 { get; set; }

        /// <summary>
        /// End of the RecipientFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RecipientFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RecipientFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? RecipientFK_2 { get; set; }

        /// <summary>
        /// End of the RecipientBankAccountFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RecipientBankAccountFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RecipientBankAccountFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? RecipientBankAccountFK_2 { get; set; }

        /// <summary>
        /// Largest Quantity, compared against Quantity_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Quantity")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? Quantity_2 { get; set; }

        /// <summary>
        /// End of the UnitsOfMeasureFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "UnitsOfMeasureFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UnitsOfMeasureFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? UnitsOfMeasureFK_2 { get; set; }

        /// <summary>
        /// Second Notes box, with the same 150-character limit and no compare rule.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "Notes")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String Notes_2 { get; set; }

        /// <summary>
        /// Latest DateApproved, compared against DateApproved_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateApproved")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateApproved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateApproved_2 { get; set; }

        /// <summary>
        /// Latest DateSettled, compared against DateSettled_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateSettled")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        [GenericCompare(CompareToPropertyName = "DateSettled_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateSettled_2 { get; set; }

        /// <summary>
        /// End of the PayrollProcessFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PayrollProcessFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayrollProcessFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PayrollProcessFK_2 { get; set; }

        /// <summary>
        /// End of the InvoiceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? InvoiceFK_2 { get; set; }

        /// <summary>
        /// End of the InvoiceRequestFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "InvoiceRequestFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? InvoiceRequestFK_2 { get; set; }

        /// <summary>
        /// Largest PaymentCount, compared against PaymentCount_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentCount")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PaymentCount_2 { get; set; }

        /// <summary>
        /// End of the BillHeaderFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "BillHeaderFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillHeaderFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? BillHeaderFK_2 { get; set; }

        /// <summary>
        /// End of the BillDetailsFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "BillDetailsFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillDetailsFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? BillDetailsFK_2 { get; set; }

        /// <summary>
        /// End of the PostingChartFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PostingChartFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PostingChartFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PostingChartFK_2 { get; set; }

        /// <summary>
        /// End of the SenderBankAccountBalanceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "SenderBankAccountBalanceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderBankAccountBalanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? SenderBankAccountBalanceFK_2 { get; set; }

        /// <summary>
        /// End of the RecipientBankAccountBalanceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RecipientBankAccountBalanceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RecipientBankAccountBalanceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? RecipientBankAccountBalanceFK_2 { get; set; }

        /// <summary>
        /// End of the ParentFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "ParentFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ParentFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? ParentFK_2 { get; set; }

        /// <summary>
        /// End of the BillingServiceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "BillingServiceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillingServiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? BillingServiceFK_2 { get; set; }

        /// <summary>
        /// End of the PayrollServiceFK range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PayrollServiceFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayrollServiceFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PayrollServiceFK_2 { get; set; }

        /// <summary>
        /// End of the PaymentGatewayFK range, the last numeric pair.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "PaymentGatewayFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PaymentGatewayFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public Int32? PaymentGatewayFK_2 { get; set; }

        /// <summary>
        /// Second GatewayReference box, limited to 150 characters.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "GatewayReference")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public String GatewayReference_2 { get; set; }

        /// <summary>
        /// Schema-qualified procedure name that Search places right after EXEC; it stays in effect
        /// unless code assigns SysDataSP.
        /// </summary>
        private string sysDataSP = "bank.BankTransaction_Search";

        /// <summary>
        /// Settable from outside but readable only inside the class. The Bind exclusion on the
        /// class stops posted form values from reaching this setter during model binding.
        /// </summary>
        public string SysDataSP
        {
            // Read only by Search when it builds the statement.
            private get { return sysDataSP; }
            // Stores the value as given; Search puts it directly after EXEC with no change.
            set { sysDataSP = value; }
        }

        /// <summary>
        /// Returns the statement text only and does not run it. Every argument is passed by name,
        /// so T-SQL binds them in any order. A criterion left null adds nothing, which leaves that
        /// parameter to the procedure's own default.
        /// </summary>
        public string Search()
        {
            // With only EntryID_1 = 10 and Amount_2 = 250.75 set, the text is EXEC, the procedure
            // name, @UserEntryID from session, @SessionID wrapped by SingleQuotesExceptNull, then
            // " ,@EntryID_1=" plus valNull("10", true) and " ,@Amount_2=" plus valNull("250.75",
            // true). Amounts use the invariant culture, so the decimal separator is always a dot.
            // Each piece starts with " ," so it follows the session argument correctly.
            return "EXEC " + SysDataSP
                + " @UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)
                + " ,@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
                + (EntryID_1 == null ? "" : " ,@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (EntryID_2 == null ? "" : " ,@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (SenderFK_1 == null ? "" : " ,@SenderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_1.ToString(), true))
                + (SenderFK_2 == null ? "" : " ,@SenderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderFK_2.ToString(), true))
                + (SenderBankAccountFK_1 == null ? "" : " ,@SenderBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountFK_1.ToString(), true))
                + (SenderBankAccountFK_2 == null ? "" : " ,@SenderBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountFK_2.ToString(), true))
                + (TransDate_1 == null ? "" : " ,@TransDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_1)))
                + (TransDate_2 == null ? "" : " ,@TransDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TransDate_2)))
                + (TransRef_1 == null ? "" : " ,@TransRef_1=" + ErpWeb.Services.MyCode.Utils.valNull(TransRef_1))
                + (JobFK_1 == null ? "" : " ,@JobFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_1.ToString(), true))
                + (JobFK_2 == null ? "" : " ,@JobFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(JobFK_2.ToString(), true))
                + (Amount_1 == null ? "" : " ,@Amount_1=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Amount_2 == null ? "" : " ,@Amount_2=" + ErpWeb.Services.MyCode.Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (ValueDate_1 == null ? "" : " ,@ValueDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_1)))
                + (ValueDate_2 == null ? "" : " ,@ValueDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ValueDate_2)))
                + (RecipientFK_1 == null ? "" : " ,@RecipientFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(RecipientFK_1.ToString(), true))
                + (RecipientFK_2 == null ? "" : " ,@RecipientFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(RecipientFK_2.ToString(), true))
                + (RecipientBankAccountFK_1 == null ? "" : " ,@RecipientBankAccountFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountFK_1.ToString(), true))
                + (RecipientBankAccountFK_2 == null ? "" : " ,@RecipientBankAccountFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountFK_2.ToString(), true))
                + (Quantity_1 == null ? "" : " ,@Quantity_1=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true))
                + (Quantity_2 == null ? "" : " ,@Quantity_2=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true))
                + (UnitsOfMeasureFK_1 == null ? "" : " ,@UnitsOfMeasureFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_1.ToString(), true))
                + (UnitsOfMeasureFK_2 == null ? "" : " ,@UnitsOfMeasureFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(UnitsOfMeasureFK_2.ToString(), true))
                + (Notes_1 == null ? "" : " ,@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
                + (DateApproved_1 == null ? "" : " ,@DateApproved_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_1)))
                + (DateApproved_2 == null ? "" : " ,@DateApproved_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateApproved_2)))
                + (DateSettled_1 == null ? "" : " ,@DateSettled_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSettled_1)))
                + (DateSettled_2 == null ? "" : " ,@DateSettled_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateSettled_2)))
                + (PayrollProcessFK_1 == null ? "" : " ,@PayrollProcessFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayrollProcessFK_1.ToString(), true))
                + (PayrollProcessFK_2 == null ? "" : " ,@PayrollProcessFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayrollProcessFK_2.ToString(), true))
                + (InvoiceFK_1 == null ? "" : " ,@InvoiceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_1.ToString(), true))
                + (InvoiceFK_2 == null ? "" : " ,@InvoiceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceFK_2.ToString(), true))
                + (InvoiceRequestFK_1 == null ? "" : " ,@InvoiceRequestFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestFK_1.ToString(), true))
                + (InvoiceRequestFK_2 == null ? "" : " ,@InvoiceRequestFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(InvoiceRequestFK_2.ToString(), true))
                + (PaymentCount_1 == null ? "" : " ,@PaymentCount_1=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentCount_1.ToString(), true))
                + (PaymentCount_2 == null ? "" : " ,@PaymentCount_2=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentCount_2.ToString(), true))
                + (BillHeaderFK_1 == null ? "" : " ,@BillHeaderFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_1.ToString(), true))
                + (BillHeaderFK_2 == null ? "" : " ,@BillHeaderFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillHeaderFK_2.ToString(), true))
                + (BillDetailsFK_1 == null ? "" : " ,@BillDetailsFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_1.ToString(), true))
                + (BillDetailsFK_2 == null ? "" : " ,@BillDetailsFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillDetailsFK_2.ToString(), true))
                + (PostingChartFK_1 == null ? "" : " ,@PostingChartFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_1.ToString(), true))
                + (PostingChartFK_2 == null ? "" : " ,@PostingChartFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PostingChartFK_2.ToString(), true))
                + (SenderBankAccountBalanceFK_1 == null ? "" : " ,@SenderBankAccountBalanceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountBalanceFK_1.ToString(), true))
                + (SenderBankAccountBalanceFK_2 == null ? "" : " ,@SenderBankAccountBalanceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(SenderBankAccountBalanceFK_2.ToString(), true))
                + (RecipientBankAccountBalanceFK_1 == null ? "" : " ,@RecipientBankAccountBalanceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountBalanceFK_1.ToString(), true))
                + (RecipientBankAccountBalanceFK_2 == null ? "" : " ,@RecipientBankAccountBalanceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(RecipientBankAccountBalanceFK_2.ToString(), true))
                + (ParentFK_1 == null ? "" : " ,@ParentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true))
                + (ParentFK_2 == null ? "" : " ,@ParentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true))
                + (BillingServiceFK_1 == null ? "" : " ,@BillingServiceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_1.ToString(), true))
                + (BillingServiceFK_2 == null ? "" : " ,@BillingServiceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceFK_2.ToString(), true))
                + (PayrollServiceFK_1 == null ? "" : " ,@PayrollServiceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PayrollServiceFK_1.ToString(), true))
                + (PayrollServiceFK_2 == null ? "" : " ,@PayrollServiceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PayrollServiceFK_2.ToString(), true))
                + (PaymentGatewayFK_1 == null ? "" : " ,@PaymentGatewayFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_1.ToString(), true))
                + (PaymentGatewayFK_2 == null ? "" : " ,@PaymentGatewayFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(PaymentGatewayFK_2.ToString(), true))
                + (GatewayReference_1 == null ? "" : " ,@GatewayReference_1=" + ErpWeb.Services.MyCode.Utils.valNull(GatewayReference_1))
                ;
        }
    }
}
