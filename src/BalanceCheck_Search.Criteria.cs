/*
 * Holds the balance-check search form. Each criterion has a _1 and a _2 property that together
 * form a range, and GenericCompare requires each numeric or coordinate _2 to be at least its _1.
 * Search turns the filled criteria into a single Exec statement for the procedure named in
 * SysDataSP. The Bind attribute stops model binding from setting SysDataSP from posted form
 * values, so only code can change the procedure name.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class BalanceCheck_Search
    {
        #region Specific Fields
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        /// <summary>
        /// Text criteria carry only a MaxLength and no range check, and Search sends only their _1
        /// value.
        /// </summary>
        [Display(Name = "TagId")]
        [MaxLength(150)]
        public string TagId_1 { get; set; }

        [Display(Name = "DeviceID")]
        [MaxLength(100)]
        public string DeviceID_1 { get; set; }

		/// <summary>
		/// NfcCardFK and UserDeviceFK work as ranges like EntryID, and Search sends both ends when
		/// they are set.
		/// </summary>
		[Display(Name = "NfcCardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? NfcCardFK_1 { get; set; }

		[Display(Name = "UserDeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UserDeviceFK_1 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get; set; }

        /// <summary>
        /// The format shows twelve decimal places in both display and edit mode, so 1.5 appears as
        /// 1.500000000000.
        /// </summary>
        [Display(Name = "Lat")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lat_1 { get; set; }

        [Display(Name = "Lng")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_1 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Validation fails when this end value is below EntryID_1, for example a start of 10 with
        /// an end of 5.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "TagId")]
        [MaxLength(150)]
        public string TagId_2 { get; set; }

        [Display(Name = "DeviceID")]
        [MaxLength(100)]
        public string DeviceID_2 { get; set; }

		[Display(Name = "NfcCardFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "NfcCardFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? NfcCardFK_2 { get; set; }

		[Display(Name = "UserDeviceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "UserDeviceFK_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? UserDeviceFK_2 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get; set; }

        /// <summary>
        /// Lat_2 and Lng_2 must each be at least their _1 value, so setting all four bounds both
        /// coordinates.
        /// </summary>
        [Display(Name = "Lat")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lat_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Lat_2 { get; set; }

        [Display(Name = "Lng")]
        [DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lng_1", OperatorName = GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Lng_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(50)]
        public string Notes_2 { get; set; }
        #endregion Specific Fields

        #region Custom Script
        /// <summary>
        /// This is the default procedure name; a caller can replace it through SysDataSP before
        /// calling Search.
        /// </summary>
        string mSysDataSP = "sp_Tbl_BalanceCheck_S_Count";
        public string SysDataSP
        {
            set { mSysDataSP = value; }
            private get { return mSysDataSP; }
        }

        /// <summary>
        /// Each criterion adds a named parameter only when it holds a value, so an empty form
        /// yields just the procedure with the session user and session ID.
        /// </summary>
        public string Search()
        {
            // Values pass through Utils.valNull, and both session lookups use "-1" as their
            // default. A string criterion is skipped only when null, so an empty string is still
            // sent. Lat and Lng use the invariant culture, so 1.5 is written as 1.5 and never as
            // 1,5 under a culture that uses a comma for decimals.
            return String.Concat(
            " Exec ", SysDataSP,
           @" @EntryID = " + Utils.GetSessionValue(Sessions.UserEntryID, "-1"),
           @" , @SessionID = " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "-1")),
            EntryID_1.HasValue ? ", @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), isNumeric: true) : "",
            EntryID_2.HasValue ? ", @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), isNumeric: true) : "",
            TagId_1 != null ? ", @TagId_1 = " + Utils.valNull(TagId_1, isNumeric: true) : "",
            DeviceID_1 != null ? ", @DeviceID_1 = " + Utils.valNull(DeviceID_1, isNumeric: true) : "",
            NfcCardFK_1.HasValue ? ", @NfcCardFK_1 = " + Utils.valNull(NfcCardFK_1.ToString(), isNumeric: true) : "",
            NfcCardFK_2.HasValue ? ", @NfcCardFK_2 = " + Utils.valNull(NfcCardFK_2.ToString(), isNumeric: true) : "",
            UserDeviceFK_1.HasValue ? ", @UserDeviceFK_1 = " + Utils.valNull(UserDeviceFK_1.ToString(), isNumeric: true) : "",
            UserDeviceFK_2.HasValue ? ", @UserDeviceFK_2 = " + Utils.valNull(UserDeviceFK_2.ToString(), isNumeric: true) : "",
            GoogleStreetName_1 != null ? ", @GoogleStreetName_1 = " + Utils.valNull(GoogleStreetName_1, isNumeric: true) : "",
            Lat_1.HasValue ? ", @Lat_1 = " + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) : "",
            Lat_2.HasValue ? ", @Lat_2 = " + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) : "",
            Lng_1.HasValue ? ", @Lng_1 = " + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) : "",
            Lng_2.HasValue ? ", @Lng_2 = " + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", isNumeric: true) : "",
            Notes_1 != null ? ", @Notes_1 = " + Utils.valNull(Notes_1, isNumeric: true) : "");
        }
        #endregion Custom Script
    }
}
