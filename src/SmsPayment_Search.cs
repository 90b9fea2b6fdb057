using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Model binding never fills SysDataSP from posted form or query values, so a request cannot
	/// choose which stored search runs; only code can set it.
	/// </summary>
	[Bind(Exclude = "SysDataSP")]
	public partial class SmsPayment_Search  // SmsPayment
	{
        public SmsPayment_Search()
        {
        }
        #region "Properties"

        /// <summary>
        /// Defaults to the SmsPayment search procedure, so a freshly bound form always targets this
        /// search unless code overrides it.
        /// </summary>
        private string _SysDataSP = StaticProcedures.SP_SmsPayment_Search;
        /// <summary>
        /// The getter is private so that only Search() reads the procedure name; the public setter
        /// lets calling code swap in another procedure.
        /// </summary>
        #if REPEAT // built in root.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif


        /// <summary>
        /// The pattern is checked against the number's text form, so negative IDs fail because of
        /// the '-' sign. A null value is not checked and stays out of the search.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// The phone number is held as a decimal so long numbers fit. "{0:0.}" shows it with no
        /// fraction digits, so 12345.6 is displayed as 12346.
        /// </summary>
        [Display(Name = "SenderPhoneNumber")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? SenderPhoneNumber_1 { get; set; }

        [Display(Name = "ReceiverPhoneNumber")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? ReceiverPhoneNumber_1 { get; set; }

        /// <summary>
        /// Displayed with exactly two decimals, so 12.5 appears as "12.50".
        /// </summary>
        [Display(Name = "Amount")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SenderReference")]
        public string SenderReference_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ValidationReference")]
        public string ValidationReference_1 { get; set; }

        [MaxLength(50)]
        [Display(Name = "EncryptedPasswordPIN")]
        public string EncryptedPasswordPIN_1 { get; set; }

        /// <summary>
        /// Only the date part is entered and shown, in day-abbreviated month-four digit year form.
        /// </summary>
        [Display(Name = "ReplySmsDate")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReplySmsDate_1 { get; set; }

        /// <summary>
        /// A byte limits the counter to 0 through 255, and the pattern also rejects a leading sign.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "PinCount")]
        public byte? PinCount_1 { get; set; }

        [Display(Name = "LastPinAttempt")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastPinAttempt_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "SenderFK")]
        public int? SenderFK_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReceiverFK")]
        public int? ReceiverFK_1 { get; set; }

        [Display(Name = "ProcessedDate")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ProcessedDate_1 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "NfcPaymentFK")]
        public int? NfcPaymentFK_1 { get; set; }

        /// <summary>
        /// Each "_2" property is the end of a range whose start is the matching "_1" property.
        /// GenericCompare rejects an end that is smaller than its start, using the message shown.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }

        /// <summary>
        /// The compare attribute names the start property as a string, so renaming
        /// SenderPhoneNumber_1 requires updating this text too.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "SenderPhoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SenderPhoneNumber")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? SenderPhoneNumber_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ReceiverPhoneNumber_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReceiverPhoneNumber")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        public decimal? ReceiverPhoneNumber_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "Amount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "Amount")]
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? Amount_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "SenderReference")]
        public string SenderReference_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "ValidationReference")]
        public string ValidationReference_2 { get; set; }

        [MaxLength(50)]
        [Display(Name = "EncryptedPasswordPIN")]
        public string EncryptedPasswordPIN_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "ReplySmsDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReplySmsDate")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReplySmsDate_2 { get; set; }

        /// <summary>
        /// Both bounds must be whole numbers from 0 through 255, and the end must not be below the
        /// start.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PinCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PinCount")]
        public byte? PinCount_2 { get; set; }

        [GenericCompare(CompareToPropertyName = "LastPinAttempt_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "LastPinAttempt")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? LastPinAttempt_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "SenderFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SenderFK")]
        public int? SenderFK_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReceiverFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ReceiverFK")]
        public int? ReceiverFK_2 { get; set; }

        /// <summary>
        /// ProcessedDate_2 compares on the date only, because the editor accepts no time of day.
        /// </summary>
        [Display(Name = "ProcessedDate")]
        [DataTypeAttribute(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ProcessedDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ProcessedDate_2 { get; set; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NfcPaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "NfcPaymentFK")]
        public int? NfcPaymentFK_2 { get; set; }


        #endregion

        #region "Methods"

        #region "Search"

        public string Search()
        {
	        // Builds an ampersand-joined key=value string with SysDataSP first, then the current
	        // user and session IDs taken from session state. Each criterion is added only when it
	        // is non-null, so an empty form sends just those three pairs. Text values are
	        // URL-encoded because they may contain '&' or '='. Numbers and dates are appended as
	        // their ToString or ToDateString output without encoding. A start of 10 and end of 20
	        // for EntryID adds "&EntryID_1=10&EntryID_2=20".
	        string strData = "SysDataSP=" + SysDataSP +
		        "&" + Sessions.UserEntryID + "=" + Utils.GetSessionValue(Sessions.UserEntryID) +
		        "&" + Sessions.SessionID + "=" + Utils.GetSessionValue(Sessions.SessionID) +
                ((EntryID_1 == null) ? "" : "&EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true))
           + ((EntryID_2 == null) ? "" : "&EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true))
        + ((SenderPhoneNumber_1 == null) ? "" : "&SenderPhoneNumber_1=" + Utils.valNull(SenderPhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + ((SenderPhoneNumber_2 == null) ? "" : "&SenderPhoneNumber_2=" + Utils.valNull(SenderPhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + ((ReceiverPhoneNumber_1 == null) ? "" : "&ReceiverPhoneNumber_1=" + Utils.valNull(ReceiverPhoneNumber_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + ((ReceiverPhoneNumber_2 == null) ? "" : "&ReceiverPhoneNumber_2=" + Utils.valNull(ReceiverPhoneNumber_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + ((Amount_1 == null) ? "" : "&Amount_1=" + Utils.valNull(Amount_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + ((Amount_2 == null) ? "" : "&Amount_2=" + Utils.valNull(Amount_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
        + ((SenderReference_1 == null) ? "" : "&SenderReference_1=" + HttpUtility.UrlEncode(Utils.valNull(SenderReference_1, false)))
        + ((ValidationReference_1 == null) ? "" : "&ValidationReference_1=" + HttpUtility.UrlEncode(Utils.valNull(ValidationReference_1, false)))
        + ((EncryptedPasswordPIN_1 == null) ? "" : "&EncryptedPasswordPIN_1=" + HttpUtility.UrlEncode(Utils.valNull(EncryptedPasswordPIN_1, false)))
        + ((ReplySmsDate_1 == null) ? "" : "&ReplySmsDate_1=" + Utils.valNull(Utils.ToDateString(ReplySmsDate_1)))
        + ((ReplySmsDate_2 == null) ? "" : "&ReplySmsDate_2=" + Utils.valNull(Utils.ToDateString(ReplySmsDate_2)))
        + ((PinCount_1 == null) ? "" : "&PinCount_1=" + Utils.valNull(PinCount_1.ToString(), true))
        + ((PinCount_2 == null) ? "" : "&PinCount_2=" + Utils.valNull(PinCount_2.ToString(), true))
        + ((LastPinAttempt_1 == null) ? "" : "&LastPinAttempt_1=" + Utils.valNull(Utils.ToDateString(LastPinAttempt_1)))
        + ((LastPinAttempt_2 == null) ? "" : "&LastPinAttempt_2=" + Utils.valNull(Utils.ToDateString(LastPinAttempt_2)))
        + ((SenderFK_1 == null) ? "" : "&SenderFK_1=" + Utils.valNull(SenderFK_1.ToString(), true))
        + ((SenderFK_2 == null) ? "" : "&SenderFK_2=" + Utils.valNull(SenderFK_2.ToString(), true))
        + ((ReceiverFK_1 == null) ? "" : "&ReceiverFK_1=" + Utils.valNull(ReceiverFK_1.ToString(), true))
        + ((ReceiverFK_2 == null) ? "" : "&ReceiverFK_2=" + Utils.valNull(ReceiverFK_2.ToString(), true))
        + ((ProcessedDate_1 == null) ? "" : "&ProcessedDate_1=" + Utils.valNull(Utils.ToDateString(ProcessedDate_1)))
        + ((ProcessedDate_2 == null) ? "" : "&ProcessedDate_2=" + Utils.valNull(Utils.ToDateString(ProcessedDate_2)))
        + ((NfcPaymentFK_1 == null) ? "" : "&NfcPaymentFK_1=" + Utils.valNull(NfcPaymentFK_1.ToString(), true))
        + ((NfcPaymentFK_2 == null) ? "" : "&NfcPaymentFK_2=" + Utils.valNull(NfcPaymentFK_2.ToString(), true));
	        return strData;
        }
        #endregion

        #endregion
    }
}
