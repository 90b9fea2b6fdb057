using System.Globalization;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{ 
    /// <summary>
    /// Search filters for the QR payment list. Each filter has a start (_1) and end (_2) property,
    /// and the numeric and date end values are checked to be greater than or equal to their start.
    /// </summary>
    public partial class NfcPaymentQr_Search
    {


        #region prop

        /// <summary>
        /// The digits-only pattern rejects a sign or a separator. A value too large for int fails
        /// binding before this pattern is applied.
        /// </summary>
        [Display(Name = "EntryID")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? EntryID_1 { get; set; }

        /// <summary>
        /// Shown with exactly two decimals, so 5 displays as 5.00 and 3.456 as 3.46. Because
        /// ApplyFormatInEditMode is set, the edit box shows this same text and it must bind back as
        /// a decimal.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
    public decimal? Amount_1 { get; set; }

        [Display(Name = "PayingCardFK")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? PayingCardFK_1 { get; set; }

        /// <summary>
        /// The edit box shows day, abbreviated month name and four-digit year. The month name comes
        /// from the current culture, so the posted text has to parse under that same culture.
        /// </summary>
        [Display(Name = "TransDate")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
    public DateTime? TransDate_1 { get; set; }

        /// <summary>
        /// MaxLength counts characters, and the limit applies only when the model is validated.
        /// </summary>
        [Display(Name = "EncryptedCardPIN")]   [MaxLength(50)]
    public string EncryptedCardPIN_1 { get; set; }

        [Display(Name = "ReceivingEmail")]   [MaxLength(150)]
    public string ReceivingEmail_1 { get; set; }

        /// <summary>
        /// "{0:0." shows the phone number with no decimal places, rounding any fraction, so
        /// 5551234.6 displays as 5551235 while the full decimal is still sent by Search.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "ReceivingPhone")]
    public decimal? ReceivingPhone_1 { get; set; }

        [Display(Name = "ReceivingCardFK")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public int? ReceivingCardFK_1 { get; set; }

        /// <summary>
        /// A byte, so only 0 to 255 fit. The digits-only pattern also rules out a minus sign.
        /// </summary>
        [Display(Name = "ExpiryDays")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public byte? ExpiryDays_1 { get; set; }

        [Display(Name = "QrCode")]   [MaxLength(150)]
    public string QrCode_1 { get; set; }

        [Display(Name = "DateReceived")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
    public DateTime? DateReceived_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Fee")]
    public decimal? Fee_1 { get; set; }

        [Display(Name = "Notes")]   [MaxLength(400)]
    public string Notes_1 { get; set; }

        [Display(Name = "PinCount")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
    public byte? PinCount_1 { get; set; }

        [Display(Name = "LastPinAttempt")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
    public DateTime? LastPinAttempt_1 { get; set; }

        /// <summary>
        /// The range check compares against EntryID_1, so renaming a start property means updating
        /// CompareToPropertyName here as well.
        /// </summary>
        [Display(Name = "EntryID")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public int? EntryID_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Amount")]
        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? Amount_2 { get; set; }

        [Display(Name = "PayingCardFK")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PayingCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public int? PayingCardFK_2 { get; set; }

        [Display(Name = "TransDate")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "TransDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? TransDate_2 { get; set; }

        [Display(Name = "EncryptedCardPIN")]   [MaxLength(50)]
    public string EncryptedCardPIN_2 { get; set; }

        [Display(Name = "ReceivingEmail")]   [MaxLength(150)]
    public string ReceivingEmail_2 { get; set; }

        [Display(Name = "ReceivingPhone")]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "ReceivingPhone_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? ReceivingPhone_2 { get; set; }

        [Display(Name = "ReceivingCardFK")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceivingCardFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public int? ReceivingCardFK_2 { get; set; }

        [Display(Name = "ExpiryDays")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ExpiryDays_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public byte? ExpiryDays_2 { get; set; }

        [Display(Name = "QrCode")]   [MaxLength(150)]
    public string QrCode_2 { get; set; }

        [Display(Name = "DateReceived")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateReceived_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? DateReceived_2 { get; set; }

        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Fee")]
        [GenericCompare(CompareToPropertyName = "Fee_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public decimal? Fee_2 { get; set; }

        [Display(Name = "Notes")]   [MaxLength(400)]
    public string Notes_2 { get; set; }

        [Display(Name = "PinCount")]  [RegularExpression(@"^\d+$", ErrorMessage="Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PinCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public byte? PinCount_2 { get; set; }

        [Display(Name = "LastPinAttempt")]
            [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
            [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "LastPinAttempt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName =  GenericCompareOperator.GreaterThanOrEqual)]
    public DateTime? LastPinAttempt_2 { get; set; }
        /// <summary>
        /// The setter is public but the getter is private, so callers can swap the stored procedure
        /// name while only Search reads it. Unless replaced, it is "Crm_NfcPaymentQrList".
        /// </summary>
        #if REPEAT // built in NfcPaymentQr.cs
        public string SysDataSP { private get; set; } = "Crm_NfcPaymentQrList";
        #endif

        #endregion

        #region get search output
        /// <summary>
        /// builds the query string for the search, leaving out the filters that are not set
        /// </summary>
        /// <returns></returns>
        public string Search()
        {
            // Each filter is appended only when it has a value, so an unset filter sends no
            // parameter at all. Text filters test for null only: an empty string still adds its
            // parameter. Text filters send the _1 value only. Numbers use ToString() and so follow
            // the current culture, which sets the decimal separator in Amount and Fee.
            return
                "&SysDataSP=" + SysDataSP
                + "&UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0")
                + "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0")
                + (!EntryID_1.HasValue ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
                + (!Amount_1.HasValue ? "" : "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!Amount_2.HasValue ? "" : "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!PayingCardFK_1.HasValue ? "" : "&PayingCardFK_1=" + Utils.valNull(PayingCardFK_1.ToString(), true))
                + (!PayingCardFK_2.HasValue ? "" : "&PayingCardFK_2=" + Utils.valNull(PayingCardFK_2.ToString(), true))
                + (!TransDate_1.HasValue ? "" : "&TransDate_1=" + Utils.valNull(Utils.ToDateString(TransDate_1)))
                + (!TransDate_2.HasValue ? "" : "&TransDate_2=" + Utils.valNull(Utils.ToDateString(TransDate_2)))
                + (EncryptedCardPIN_1 == null ? "" : "&EncryptedCardPIN_1=" + HttpUtility.UrlEncode(Utils.valNull(EncryptedCardPIN_1, false)))
                + (ReceivingEmail_1 == null ? "" : "&ReceivingEmail_1=" + HttpUtility.UrlEncode(Utils.valNull(ReceivingEmail_1, false)))
                + (!ReceivingPhone_1.HasValue ? "" : "&ReceivingPhone_1=" + Utils.valNull(ReceivingPhone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!ReceivingPhone_2.HasValue ? "" : "&ReceivingPhone_2=" + Utils.valNull(ReceivingPhone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!ReceivingCardFK_1.HasValue ? "" : "&ReceivingCardFK_1=" + Utils.valNull(ReceivingCardFK_1.ToString(), true))
                + (!ReceivingCardFK_2.HasValue ? "" : "&ReceivingCardFK_2=" + Utils.valNull(ReceivingCardFK_2.ToString(), true))
                + (!ExpiryDays_1.HasValue ? "" : "&ExpiryDays_1=" + Utils.valNull(ExpiryDays_1.ToString(), true))
                + (!ExpiryDays_2.HasValue ? "" : "&ExpiryDays_2=" + Utils.valNull(ExpiryDays_2.ToString(), true))
                + (QrCode_1 == null ? "" : "&QrCode_1=" + HttpUtility.UrlEncode(Utils.valNull(QrCode_1, false)))
                + (!DateReceived_1.HasValue ? "" : "&DateReceived_1=" + Utils.valNull(Utils.ToDateString(DateReceived_1)))
                + (!DateReceived_2.HasValue ? "" : "&DateReceived_2=" + Utils.valNull(Utils.ToDateString(DateReceived_2)))
                + (!Fee_1.HasValue ? "" : "&Fee_1=" + Utils.valNull(Fee_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (!Fee_2.HasValue ? "" : "&Fee_2=" + Utils.valNull(Fee_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
                + (Notes_1 == null ? "" : "&Notes_1=" + HttpUtility.UrlEncode(Utils.valNull(Notes_1, false)))
                + (!PinCount_1.HasValue ? "" : "&PinCount_1=" + Utils.valNull(PinCount_1.ToString(), true))
                + (!PinCount_2.HasValue ? "" : "&PinCount_2=" + Utils.valNull(PinCount_2.ToString(), true))
                + (!LastPinAttempt_1.HasValue ? "" : "&LastPinAttempt_1=" + Utils.valNull(Utils.ToDateString(LastPinAttempt_1)))
                + (!LastPinAttempt_2.HasValue ? "" : "&LastPinAttempt_2=" + Utils.valNull(Utils.ToDateString(LastPinAttempt_2)))
             ;
        }
        #endregion
    }
}
