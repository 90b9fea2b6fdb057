/*
 * Collects start-and-end criteria for searching invoice request quotes and renders them as the
 * text of one procedure call. The default command targets [Erp.SearchTable] and names the table
 * through a fixed @TableName argument. The _1 and _2 properties are validated for digits-only
 * keys, text length and end values not below their starts, while the model binder is told to leave
 * SysDataSP alone. Search appends the user and session arguments, then one segment for each
 * included criterion that is not null. It formats amounts with the invariant culture and passes
 * dates through Utils.ToDateString.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class InvoiceRequestQuotes_Search
    {
        /// <summary>
        /// Digits only: 7 passes and -7 fails because the pattern allows no sign. An empty field
        /// binds to null and passes, and Search then leaves this key out of the command.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "InvoiceRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? InvoiceRequestFK_1 { get; set; }
        [Display(Name = "FromCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? FromCustomerFK_1 { get; set; }
        /// <summary>
        /// Input over 50 characters fails validation.
        /// </summary>
        [Display(Name = "QuoteRef")]
        [MaxLength(50)]
        public string QuoteRef_1 { get; set; }
        /// <summary>
        /// Displayed and edited as a two-digit day, short month name and four-digit year, with the
        /// same format in edit mode.
        /// </summary>
        [Display(Name = "QuoteDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? QuoteDate_1 { get; set; }
        /// <summary>
        /// Shown with exactly two decimals, so 12.5 displays as 12.50 and 3 as 3.00; the format
        /// affects display, not the bound value.
        /// </summary>
        [Display(Name = "QuoteAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? QuoteAmount_1 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(100)]
        public string Notes_1 { get; set; }
        [Display(Name = "ApprovedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? ApprovedAmount_1 { get; set; }
        [Display(Name = "ApprovedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ApprovedBy_1 { get; set; }
        [Display(Name = "DateApproved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateApproved_1 { get; set; }
        /// <summary>
        /// Three states: true, false or null. Null leaves approval status out of the command, since
        /// Search skips null criteria.
        /// </summary>
        [Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_1 { get; set; }
        /// <summary>
        /// Configured to check this end value as greater than or equal to EntryID_1; a start of 20
        /// with an end of 15 gives the end-value message. The other numeric, date and amount end
        /// values below follow the same pattern.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "InvoiceRequestFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "InvoiceRequestFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? InvoiceRequestFK_2 { get; set; }
        [Display(Name = "FromCustomerFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FromCustomerFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? FromCustomerFK_2 { get; set; }
        /// <summary>
        /// No start-to-end comparison here; only the 50-character limit applies.
        /// </summary>
        [Display(Name = "QuoteRef")]
        [MaxLength(50)]
        public string QuoteRef_2 { get; set; }
        /// <summary>
        /// A QuoteDate end earlier than its start fails with the end-value message.
        /// </summary>
        [Display(Name = "QuoteDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "QuoteDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? QuoteDate_2 { get; set; }
        /// <summary>
        /// Amounts compare as decimals, so a start of 100.00 with an end of 99.99 fails validation.
        /// </summary>
        [Display(Name = "QuoteAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "QuoteAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? QuoteAmount_2 { get; set; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CurrencyFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(100)]
        public string Notes_2 { get; set; }
        [Display(Name = "ApprovedAmount")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ApprovedAmount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? ApprovedAmount_2 { get; set; }
        [Display(Name = "ApprovedBy")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ApprovedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ApprovedBy_2 { get; set; }
        [Display(Name = "DateApproved")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateApproved_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? DateApproved_2 { get; set; }
        [Display(Name = "IsApprovalComplete")]
        public bool? IsApprovalComplete_2 { get; set; }
        string _sysDataSP = "[Erp.SearchTable]";
        /// <summary>
        /// Public setter and private getter: callers can swap the target, but only Search reads it.
        /// The Bind attribute stops form posts from setting it.
        /// </summary>
        public string SysDataSP
        {
            private get { return _sysDataSP; }
            set { _sysDataSP = value; }
        }

        /// <summary>
        /// Returns the command text without running it; the caller executes it.
        /// </summary>
        public string Search()
        {
            // Both session lookups pass "null" as their second argument. Amounts use
            // ToString(CultureInfo.InvariantCulture) so the decimal point stays a period: 1234.50m
            // becomes "1234.50" even where the current culture writes "1234,50", which would
            // collide with the commas separating parameters. Booleans become "True" or "False", so
            // IsApprovalComplete_1 = true adds ",@IsApprovalComplete_1=" plus valNull("True",
            // true). Each optional segment starts with a comma, so the fixed @UserID and
            // @SessionID segments must stay ahead of them.
            return SysDataSP + " @TableName=InvoiceRequestQuotes "
                            + ",@UserID=" + Utils.GetSessionValue(Sessions.UserEntryID, "null")
                            + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
                            + (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                            + (EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                            + (InvoiceRequestFK_1 == null ? "" : ",@InvoiceRequestFK_1=" + Utils.valNull(InvoiceRequestFK_1.ToString(), true))
                            + (InvoiceRequestFK_2 == null ? "" : ",@InvoiceRequestFK_2=" + Utils.valNull(InvoiceRequestFK_2.ToString(), true))
                            + (FromCustomerFK_1 == null ? "" : ",@FromCustomerFK_1=" + Utils.valNull(FromCustomerFK_1.ToString(), true))
                            + (FromCustomerFK_2 == null ? "" : ",@FromCustomerFK_2=" + Utils.valNull(FromCustomerFK_2.ToString(), true))
                            + (QuoteRef_1 == null ? "" : ",@QuoteRef_1=" + Utils.valNull(QuoteRef_1))
                            + (QuoteDate_1 == null ? "" : ",@QuoteDate_1=" + Utils.valNull(Utils.ToDateString(QuoteDate_1)))
                            + (QuoteDate_2 == null ? "" : ",@QuoteDate_2=" + Utils.valNull(Utils.ToDateString(QuoteDate_2)))
                            + (QuoteAmount_1 == null ? "" : ",@QuoteAmount_1=" + Utils.valNull(QuoteAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (QuoteAmount_2 == null ? "" : ",@QuoteAmount_2=" + Utils.valNull(QuoteAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (CurrencyFK_1 == null ? "" : ",@CurrencyFK_1=" + Utils.valNull(CurrencyFK_1.ToString(), true))
                            + (CurrencyFK_2 == null ? "" : ",@CurrencyFK_2=" + Utils.valNull(CurrencyFK_2.ToString(), true))
                            + (Notes_1 == null ? "" : ",@Notes_1=" + Utils.valNull(Notes_1))
                            + (ApprovedAmount_1 == null ? "" : ",@ApprovedAmount_1=" + Utils.valNull(ApprovedAmount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (ApprovedAmount_2 == null ? "" : ",@ApprovedAmount_2=" + Utils.valNull(ApprovedAmount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                            + (ApprovedBy_1 == null ? "" : ",@ApprovedBy_1=" + Utils.valNull(ApprovedBy_1.ToString(), true))
                            + (ApprovedBy_2 == null ? "" : ",@ApprovedBy_2=" + Utils.valNull(ApprovedBy_2.ToString(), true))
                            + (DateApproved_1 == null ? "" : ",@DateApproved_1=" + Utils.valNull(Utils.ToDateString(DateApproved_1)))
                            + (DateApproved_2 == null ? "" : ",@DateApproved_2=" + Utils.valNull(Utils.ToDateString(DateApproved_2)))
                            + (IsApprovalComplete_1 == null ? "" : ",@IsApprovalComplete_1=" + Utils.valNull(IsApprovalComplete_1.ToString(), true));
        }
    }

}
