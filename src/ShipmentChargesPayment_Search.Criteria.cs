/*
 * Holds the criteria of a shipment charges payment search form and turns them into one EXEC
 * statement. Most criteria come in pairs: the _1 property is the lower bound and the _2 property
 * is the upper bound. A GenericCompare attribute on each numeric or date _2 rejects an end value
 * below its start. Search takes the procedure name from SysDataSP and adds the user and session
 * values from Utils.GetSessionValue. It then passes each criterion as a named parameter, through
 * Utils.valNull or, for the two reference texts, through EscapeQuotes.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
  [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
  public partial class ShipmentChargesPayment_Search   
  {
    /// <summary>
    /// Default procedure name that Search executes. The SysDataSP setter replaces it, and the Bind
    /// attribute on the class keeps request data from setting it through model binding.
    /// </summary>
    String _SysDataSP = "ShipmentChargesPayment_Search_Data";
    /// <summary>
    /// The pattern is checked against the value's string form, so 42 passes while -5 fails because
    /// of its minus sign.
    /// </summary>
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [Display(Name = "EntryID")]
    public int? EntryID_1 { get; set; }

    [Display(Name = "ShipmentFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? ShipmentFK_1 { get; set; }

    /// <summary>
    /// Shown with two decimal places in both display and edit fields, so 12.5 appears as 12.50. It
    /// has no digits-only pattern because a decimal carries a separator.
    /// </summary>
    [DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [Display(Name = "AmountPaid")]
    public decimal? AmountPaid_1 { get; set; }

    [Display(Name = "CurrencyFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CurrencyFK_1 { get; set; }

    /// <summary>
    /// Displayed and edited as day, abbreviated month name and four-digit year.
    /// </summary>
    [Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? TransDate_1 { get; set; }

    [Display(Name = "ValueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    public DateTime? ValueDate_1 { get; set; }

    [Display(Name = "DebitBankAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? DebitBankAccountFK_1 { get; set; }

    [Display(Name = "CreditBankAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? CreditBankAccountFK_1 { get; set; }

    [Display(Name = "PaymentRef")]
    [MaxLength(50)]
    public string PaymentRef_1 { get; set; }

    [Display(Name = "ReceiptRef")]
    [MaxLength(50)]
    public string ReceiptRef_1 { get; set; }

    /// <summary>
    /// Same digits-only rule as the other key fields, so a negative user key fails validation
    /// before Search runs.
    /// </summary>
    [Display(Name = "PaidBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    public int? PaidBy_1 { get; set; }

    /// <summary>
    /// GenericCompare ties this upper bound to EntryID_1, so an end of 3 against a start of 7 fails
    /// with the message shown.
    /// </summary>
    [Display(Name = "EntryID")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? EntryID_2 { get; set; }

    [Display(Name = "ShipmentFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ShipmentFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? ShipmentFK_2 { get; set; }

    /// <summary>
    /// Applies the same end-versus-start rule to amounts: a range of 100.00 to 50.00 is rejected.
    /// </summary>
    [Display(Name = "AmountPaid"), DataType(DataType.Currency), DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public decimal? AmountPaid_2 { get; set; }

    [Display(Name = "CurrencyFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CurrencyFK_2 { get; set; }

    /// <summary>
    /// A date range may be open on either side, because each nullable bound is optional on its own.
    /// </summary>
    [Display(Name = "TransDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? TransDate_2 { get; set; }

    [Display(Name = "ValueDate"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ValueDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public DateTime? ValueDate_2 { get; set; }

    [Display(Name = "DebitBankAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "DebitBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? DebitBankAccountFK_2 { get; set; }

    [Display(Name = "CreditBankAccountFK")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CreditBankAccountFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? CreditBankAccountFK_2 { get; set; }

    /// <summary>
    /// This property has a length cap but no GenericCompare, unlike the numeric and date pairs.
    /// Search sends only PaymentRef_1 and ReceiptRef_1 for the two reference texts.
    /// </summary>
    [Display(Name = "PaymentRef")]
    [MaxLength(50)]
    public string PaymentRef_2 { get; set; }

    [Display(Name = "ReceiptRef")]
    [MaxLength(50)]
    public string ReceiptRef_2 { get; set; }

    [Display(Name = "PaidBy")]
    [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
    [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PaidBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
    public int? PaidBy_2 { get; set; }


    /// <summary>
    /// Callers may point Search at another procedure, but only this class can read the name back.
    /// </summary>
    public string SysDataSP {
        set { this._SysDataSP = value; }
        private get { return this._SysDataSP; }
    }

    /// <summary>
    /// Returns the statement text without running it.
    /// </summary>
    public string Search()
    {
      // Each fragment ends with a comma except the last, so a new parameter must follow that
      // pattern. For a null nullable field, ToString gives an empty string, and that is what
      // reaches Utils.valNull for an unset criterion. AmountPaid uses decimal.ToString without a
      // culture, so its separator follows the current culture. User and session values are placed
      // inside single quotes as text.
      return
        $"EXEC {SysDataSP} " +
        $"@UserEntryID = '{Utils.GetSessionValue(Sessions.UserEntryID)}'," +
        $"@SessionID = '{Utils.GetSessionValue(Sessions.SessionID)}'," +
        $"@EntryID_1 = {Utils.valNull(this.EntryID_1.ToString())}," +
        $"@EntryID_2 = {Utils.valNull(this.EntryID_2.ToString())}," +
        $"@ShipmentFK_1 = {Utils.valNull(this.ShipmentFK_1.ToString())}," +
        $"@ShipmentFK_2 = {Utils.valNull(this.ShipmentFK_2.ToString())}," +
        $"@AmountPaid_1 = {Utils.valNull(this.AmountPaid_1.ToString())}," +
        $"@AmountPaid_2 = {Utils.valNull(this.AmountPaid_2.ToString())}," +
        $"@CurrencyFK_1 = {Utils.valNull(this.CurrencyFK_1.ToString())}," +
        $"@CurrencyFK_2 = {Utils.valNull(this.CurrencyFK_2.ToString())}," +
        $"@TransDate_1 = {Utils.valNull(this.TransDate_1.ToDateString())}," +
        $"@TransDate_2 = {Utils.valNull(this.TransDate_2.ToDateString())}," +
        $"@ValueDate_1 = {Utils.valNull(this.ValueDate_1.ToDateString())}," +
        $"@ValueDate_2 = {Utils.valNull(this.ValueDate_2.ToDateString())}," +
        $"@DebitBankAccountFK_1 = {Utils.valNull(this.DebitBankAccountFK_1.ToString())}," +
        $"@DebitBankAccountFK_2 = {Utils.valNull(this.DebitBankAccountFK_2.ToString())}," +
        $"@CreditBankAccountFK_1 = {Utils.valNull(this.CreditBankAccountFK_1.ToString())}," +
        $"@CreditBankAccountFK_2 = {Utils.valNull(this.CreditBankAccountFK_2.ToString())}," +
        $"@PaymentRef_1 = '{EscapeQuotes(this.PaymentRef_1)}'," +
        $"@ReceiptRef_1 = '{EscapeQuotes(this.ReceiptRef_1)}'," +
        $"@PaidBy_1 = {Utils.valNull(this.PaidBy_1.ToString())}," +
        $"@PaidBy_2 = {Utils.valNull(this.PaidBy_2.ToString())}";         
    }

    /// <summary>
    /// Doubles each single quote so the text stays inside its SQL literal; for example, it's
    /// becomes it''s.
    /// </summary>
    private static string EscapeQuotes(string value)
    {
      // A null value stays null. Search's interpolation then renders it as an empty '' literal
      // rather than SQL NULL.
      return value == null ? null : value.Replace("'", "''");
    }
  }
}
