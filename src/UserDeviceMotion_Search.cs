/*
 * Holds the search filters for device position records and turns the ones that are set into the
 * text of a T-SQL EXEC call. Most filters come as a start (_1) and end (_2) pair. On the numeric
 * and date pairs, GenericCompare asks that the end be greater than or equal to the start during
 * model validation. Search reads the filters only after they are bound, adds the current user and
 * session ids, and returns the command text without running it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;

using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is excluded from MVC model binding, so request data cannot set it. The procedure
    /// name keeps its default unless server code assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class UserDeviceMotion_Search
    {
        /// <summary>
        /// ID
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }


        /// <summary>
        /// EntryID
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        /// User Device
        /// </summary>
        [Display(Name = "UserDeviceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UserDeviceFK_1 { get; set; }


        /// <summary>
        /// UserDeviceFK
        /// </summary>
        [GenericCompare(CompareToPropertyName = "UserDeviceFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "UserDeviceFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> UserDeviceFK_2 { get; set; }


        /// <summary>
        /// Device's postion into google street mode.
        /// </summary>
        [MaxLength(850)]
        [Display(Name = "GoogleStreetName")]
        public string GoogleStreetName_1 { get; set; }

        /// <summary>
        /// GoogleStreetName
        /// </summary>
        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get; set; }


        /// <summary>
        /// Latitude
        /// </summary>
        [Display(Name = "lat")]
        [DataTypeAttribute(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public Nullable<decimal> lat_1 { get; set; }


        /// <summary>
        /// lat
        /// </summary>
        [GenericCompare(CompareToPropertyName = "lat_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "lat")]
        [DataTypeAttribute(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public Nullable<decimal> lat_2 { get; set; }


        /// <summary>
        /// Longitude
        /// </summary>
        [Display(Name = "lng")]
        [DataTypeAttribute(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public Nullable<decimal> lng_1 { get; set; }


        /// <summary>
        /// lng
        /// </summary>
        [GenericCompare(CompareToPropertyName = "lng_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "lng")]
        [DataTypeAttribute(DataType.Currency), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:0.000000}")]
        public Nullable<decimal> lng_2 { get; set; }


        /// <summary>
        /// Position date.
        /// </summary>
        [Display(Name = "PosDate")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> PosDate_1 { get; set; }


        /// <summary>
        /// PosDate
        /// </summary>
        [GenericCompare(CompareToPropertyName = "PosDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "PosDate")]
        [DataTypeAttribute(DataType.Date), DisplayFormat(ApplyFormatInEditMode = true, DataFormatString = "{0:dd-MMM-yyyy}")]
        public Nullable<DateTime> PosDate_2 { get; set; }

        /// <summary>
        /// The getter is private, so only Search reads this value, and it ends up inside the
        /// brackets of the EXEC target. The setter stays public so that server code can point the
        /// search at another procedure.
        /// </summary>
        public string SysDataSP { private get; set; } = "pSys_SP";

        /// <summary>
        /// Returns the command string only. The caller must run it and read the rows.
        /// </summary>
        public string Search()
        {
            // The command starts with @Action=N'ALL' and the user and session ids, each read from
            // the session with "1" as the fallback. Then comes one ", @x<Name>=" pair per filter
            // that holds a value. An unset nullable or a null string adds nothing. An empty
            // GoogleStreetName_1 is not null, so it is still sent. Decimals use InvariantCulture
            // so the separator is always a dot; in a comma-decimal culture, 12.5 still becomes
            // "12.5". Strings and dates carry an N prefix before the value that valNull returns.
            // Integer and decimal values call valNull with true, and the street name calls it with
            // false. Dates pass through ToDateString before valNull. With only EntryID_1 = 5 set,
            // the tail is ", @xEntryID_1=" followed by valNull("5", true).
            return "EXEC [" + SysDataSP + "] @Action=N'ALL', @sys_UserID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1") + "', @sys_UserSessionID=N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" + ((!EntryID_1.HasValue) ? "" : ", @xEntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) + ((!EntryID_2.HasValue) ? "" : ", @xEntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) + ((!UserDeviceFK_1.HasValue) ? "" : ", @xUserDeviceFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(UserDeviceFK_1.ToString(), true)) + ((!UserDeviceFK_2.HasValue) ? "" : ", @xUserDeviceFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(UserDeviceFK_2.ToString(), true)) + ((GoogleStreetName_1 == null) ? "" : ", @xGoogleStreetName_1=N" + ErpWeb.Services.MyCode.Utils.valNull(GoogleStreetName_1, false)) + ((!lat_1.HasValue) ? "" : ", @xlat_1=" + ErpWeb.Services.MyCode.Utils.valNull(lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((!lat_2.HasValue) ? "" : ", @xlat_2=" + ErpWeb.Services.MyCode.Utils.valNull(lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((!lng_1.HasValue) ? "" : ", @xlng_1=" + ErpWeb.Services.MyCode.Utils.valNull(lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((!lng_2.HasValue) ? "" : ", @xlng_2=" + ErpWeb.Services.MyCode.Utils.valNull(lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + ((!PosDate_1.HasValue) ? "" : ", @xPosDate_1=N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PosDate_1))) + ((!PosDate_2.HasValue) ? "" : ", @xPosDate_2=N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(PosDate_2)));
        }
    }
}
