/*
 * Holds the filter values for a courier customer search and turns them into a query string. Each
 * criterion comes in a pair: the _1 property is the start of a range and the _2 property is its
 * end. The _2 properties carry GenericCompare attributes so that validation can require the end to
 * be greater than or equal to the start. Search reads only the values that are set and joins them,
 * in a fixed order, behind the SysDataSP value and two session values.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class CourierCustomer_Search
    {
        public CourierCustomer_Search()
        {
        }
        /// <summary>
        /// The RegularExpression here is applied to a nullable int, so non-numeric input is already
        /// turned away when the value is bound. It has no effect on values set directly in code.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [MaxLength(500), Display(Name = "FullName")]
        public string FullName_1 { get; set; }
        [MaxLength(1), Display(Name = "Gender")]
        public string Gender_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "Birthdate")]
        public DateTime? Birthdate_1 { get; set; }
        /// <summary>
        /// Phone is stored as a decimal rather than text. The "{0:0.}" format shows it with no
        /// decimal places, so 5551234.0 is displayed as 5551234.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [Display(Name = "Phone")]
        public decimal? Phone_1 { get; set; }
        [MaxLength(250), Display(Name = "EmailAddress")]
        public string EmailAddress_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CustomerFK")]
        public int? CustomerFK_1 { get; set; }
        [MaxLength(250), Display(Name = "DeviceID")]
        public string DeviceID_1 { get; set; }
        [MaxLength(50), Display(Name = "IpAddress")]
        public string IpAddress_1 { get; set; }
        [MaxLength(500), Display(Name = "DeviceFcmToken")]
        public string DeviceFcmToken_1 { get; set; }
        [MaxLength(50), Display(Name = "LoginQrCode")]
        public string LoginQrCode_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "QrCodeDate")]
        public DateTime? QrCodeDate_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ChatLoginFK")]
        public int? ChatLoginFK_1 { get; set; }
        /// <summary>
        /// GenericCompare compares this end value against EntryID_1, for example rejecting start 10
        /// with end 5. The check runs only during model validation, not inside Search.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [MaxLength(500), Display(Name = "FullName")]
        public string FullName_2 { get; set; }
        [MaxLength(1), Display(Name = "Gender")]
        public string Gender_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Birthdate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "Birthdate")]
        public DateTime? Birthdate_2 { get; set; }
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Phone_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "Phone")]
        public decimal? Phone_2 { get; set; }
        [MaxLength(250), Display(Name = "EmailAddress")]
        public string EmailAddress_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "CustomerFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "CustomerFK")]
        public int? CustomerFK_2 { get; set; }
        [MaxLength(250), Display(Name = "DeviceID")]
        public string DeviceID_2 { get; set; }
        [MaxLength(50), Display(Name = "IpAddress")]
        public string IpAddress_2 { get; set; }
        [MaxLength(500), Display(Name = "DeviceFcmToken")]
        public string DeviceFcmToken_2 { get; set; }
        [MaxLength(50), Display(Name = "LoginQrCode")]
        public string LoginQrCode_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "QrCodeDate_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "QrCodeDate")]
        public DateTime? QrCodeDate_2 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ChatLoginFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value"), Display(Name = "ChatLoginFK")]
        public int? ChatLoginFK_2 { get; set; }

        /// <summary>
        /// Holds the default name that Search sends as the URL key. The Bind(Exclude) attribute on
        /// the class keeps model binding from filling SysDataSP from posted form data, so this
        /// default stays in place unless code assigns a new value.
        /// </summary>
        private string _SysDataSP = "P2_CourierCustomer";
        public string SysDataSP
        {
            // The getter is private, so other classes can replace the name but only this class can
            // read it back.
            private get
            {
                return _SysDataSP;
            }
            set
            {
                _SysDataSP = value;
            }
        }

        /// <summary>
        /// Builds the query string. Each part is added only when its property is set: HasValue for
        /// nullable numbers and dates, and a null check for strings. An empty string still counts
        /// as set and is sent. Every part after the first starts with "&amp;", so the parts join
        /// without a separator in between.
        /// </summary>
        public string Search()
        {
            // Text values go through HttpUtility.UrlEncode so that characters such as & or =
            // inside them cannot split the query. Numbers and dates are appended without encoding.
            // The session values are read at call time, so the result depends on the current
            // user's session.
            return "URL=" + SysDataSP +
            "&UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) +
            "&SessionID=" + Utils.GetSessionValue(Sessions.SessionID) +
            (EntryID_1.HasValue ? "&Entryid_1=" + Utils.valNull(EntryID_1.ToString(), true): "") +
            (EntryID_2.HasValue ? "&Entryid_2=" + Utils.valNull(EntryID_2.ToString(), true): "") +
            (FullName_1 != null ?  "&FullName_1=" + HttpUtility.UrlEncode(Utils.valNull(FullName_1, false)): "") +
            (Gender_1 != null ?  "&Gender_1=" + HttpUtility.UrlEncode(Utils.valNull(Gender_1, false)): "") +
            (Birthdate_1.HasValue ? "&Birthdate_1=" + Utils.valNull(Utils.ToDateString(Birthdate_1)): "") +
            (Birthdate_2.HasValue ? "&Birthdate_2=" + Utils.valNull(Utils.ToDateString(Birthdate_2)): "") +
            (Phone_1.HasValue ? "&Phone_1=" + Utils.valNull(Phone_1?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
            (Phone_2.HasValue ? "&Phone_2=" + Utils.valNull(Phone_2?.ToString(CultureInfo.InvariantCulture) ?? "", true): "") +
            (EmailAddress_1 != null ?  "&EmailAddress_1=" + HttpUtility.UrlEncode(Utils.valNull(EmailAddress_1, false)): "") +
            (CustomerFK_1.HasValue ? "&CustomerFK_1=" + Utils.valNull(CustomerFK_1.ToString(), true): "") +
            (CustomerFK_2.HasValue ? "&CustomerFK_2=" + Utils.valNull(CustomerFK_2.ToString(), true): "") +
            (DeviceID_1 != null ?  "&DeviceID_1=" + HttpUtility.UrlEncode(Utils.valNull(DeviceID_1, false)): "") +
            (IpAddress_1 != null ?  "&IpAddress_1=" + HttpUtility.UrlEncode(Utils.valNull(IpAddress_1, false)): "") +
            (DeviceFcmToken_1 != null ?  "&DeviceFcmToken_1=" + HttpUtility.UrlEncode(Utils.valNull(DeviceFcmToken_1, false)): "") +
            (LoginQrCode_1 != null ?  "&LoginQrCode_1=" + HttpUtility.UrlEncode(Utils.valNull(LoginQrCode_1, false)): "") +
            (QrCodeDate_1.HasValue ? "&QrCodeDate_1=" + Utils.valNull(Utils.ToDateString(QrCodeDate_1)): "") +
            (QrCodeDate_2.HasValue ? "&QrCodeDate_2=" + Utils.valNull(Utils.ToDateString(QrCodeDate_2)): "") +
            (ChatLoginFK_1.HasValue ? "&ChatLoginFK_1=" + Utils.valNull(ChatLoginFK_1.ToString(), true): "") +
            (ChatLoginFK_2.HasValue ? "&ChatLoginFK_2=" + Utils.valNull(ChatLoginFK_2.ToString(), true): "")
                ;
        }
    }
}
