/*
 * Two models are defined here. ExchangeRate_Search holds optional start and end bounds for
 * exchange-rate fields and turns the bounds that are set into a JSON-style request payload,
 * together with a stored-procedure name and the session's user and session ids. ExpectedDuration
 * maps rows of dbo.tbExpectedDuration. It writes itself as URL-parameter text, which the other
 * ToString methods reshape by string replacement. It fetches related VehicleParking rows over HTTP
 * and has static builders for list and row-navigation payloads. Its SysDataSP is static, so one
 * assignment changes the payload of every later ALL and Row call.
 */
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class ExchangeRate_Search
    {
        /// <summary>
        /// Each search field comes as a _1/_2 pair, where _1 is the lower bound and _2 is the upper
        /// bound of the range to search.
        /// </summary>
        private int? _EntryID1;
        private int? _CurrencyFK1;
        private decimal? _EquivalentPerUSD1;
        private DateTime? _ExchangeDate1;
        private decimal? _OpenMarketPerUSD1;
        private int? _EntryID2;
        private int? _CurrencyFK2;
        private decimal? _EquivalentPerUSD2;
        private DateTime? _ExchangeDate2;
        private decimal? _OpenMarketPerUSD2;
        /// <summary>
        /// This is the default stored-procedure name sent as SysDataSP. Because of the
        /// Bind(Exclude) attribute on the class, MVC model binding never sets it from request data,
        /// so only code can change it.
        /// </summary>
        private string _sysDataSP = "spRep005";

        public ExchangeRate_Search()
        {
        }

        /// <summary>
        /// RegularExpressionAttribute matches the value's string form, so only non-negative digit
        /// strings pass, and a null value counts as valid.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID1; set => _EntryID1 = value; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CurrencyFK_1 { get => _CurrencyFK1; set => _CurrencyFK1 = value; }
        /// <summary>
        /// The value is shown and edited with exactly ten decimal places.
        /// </summary>
        [Display(Name = "EquivalentPerUSD")]
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? EquivalentPerUSD_1 { get => _EquivalentPerUSD1; set => _EquivalentPerUSD1 = value; }
        /// <summary>
        /// The date is shown and edited as a two-digit day, an abbreviated month name and a
        /// four-digit year, separated by hyphens.
        /// </summary>
        [Display(Name = "ExchangeDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ExchangeDate_1 { get => _ExchangeDate1; set => _ExchangeDate1 = value; }
        [Display(Name = "OpenMarketPerUSD")]
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        public decimal? OpenMarketPerUSD_1 { get => _OpenMarketPerUSD1; set => _OpenMarketPerUSD1 = value; }
        /// <summary>
        /// The _2 properties carry GenericCompare with GreaterThanOrEqual against their _1 partner,
        /// so a range whose end is below its start gets the "End value must be greater than or
        /// equal to start value" error.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get => _EntryID2; set => _EntryID2 = value; }
        [Display(Name = "CurrencyFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "CurrencyFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        public int? CurrencyFK_2 { get => _CurrencyFK2; set => _CurrencyFK2 = value; }
        [Display(Name = "EquivalentPerUSD")]
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EquivalentPerUSD_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        public decimal? EquivalentPerUSD_2 { get => _EquivalentPerUSD2; set => _EquivalentPerUSD2 = value; }
        [Display(Name = "ExchangeDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "ExchangeDate_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Date)]
        public DateTime? ExchangeDate_2 { get => _ExchangeDate2; set => _ExchangeDate2 = value; }
        [Display(Name = "OpenMarketPerUSD")]
        [DisplayFormat(DataFormatString = "{0:0.0000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "OpenMarketPerUSD_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataType(DataType.Currency)]
        public decimal? OpenMarketPerUSD_2 { get => _OpenMarketPerUSD2; set => _OpenMarketPerUSD2 = value; }

        /// <summary>
        /// The getter is private, so only Search reads the value, while any caller can set it.
        /// </summary>
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }

        /// <summary>
        /// Three header fields always come first: SysDataSP, UserID and SessionID. The session
        /// values are read through Utils.GetSessionValue and quoted as strings. Each bound is then
        /// appended only when it is non-null, so with EntryID_1 = 3 and everything else null, only
        /// the EntryID_1 pair follows the header.
        /// </summary>
        public string Search() { 
            // Numeric bounds go in unquoted, while dates pass through Utils.ToDateString and are
            // wrapped in quotes. Decimals use InvariantCulture, so 1.5 is written as "1.5" even
            // under a culture that uses a comma as the decimal separator.
            return "{" +
             "\"SysDataSP\":\"" + SysDataSP + '"' +
             ",\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + '"' +
             ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + '"' +
        (EntryID_1 == null ? "" : ",\"EntryID_1\":" + Utils.valNull(EntryID_1.ToString(), true)) +
        (EntryID_2 == null ? "" : ",\"EntryID_2\":" + Utils.valNull(EntryID_2.ToString(), true)) +
        (CurrencyFK_1 == null ? "" : ",\"CurrencyFK_1\":" + Utils.valNull(CurrencyFK_1.ToString(), true)) +
        (CurrencyFK_2 == null ? "" : ",\"CurrencyFK_2\":" + Utils.valNull(CurrencyFK_2.ToString(), true)) +
        (EquivalentPerUSD_1 == null ? "" : ",\"EquivalentPerUSD_1\":" + Utils.valNull(EquivalentPerUSD_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (EquivalentPerUSD_2 == null ? "" : ",\"EquivalentPerUSD_2\":" + Utils.valNull(EquivalentPerUSD_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (ExchangeDate_1 == null ? "" : ",\"ExchangeDate_1\":\"" + Utils.valNull(Utils.ToDateString(ExchangeDate_1)) + '"') +
        (ExchangeDate_2 == null ? "" : ",\"ExchangeDate_2\":\"" + Utils.valNull(Utils.ToDateString(ExchangeDate_2)) + '"') +
        (OpenMarketPerUSD_1 == null ? "" : ",\"OpenMarketPerUSD_1\":" + Utils.valNull(OpenMarketPerUSD_1?.ToString(CultureInfo.InvariantCulture) ?? "", true)) +
        (OpenMarketPerUSD_2 == null ? "" : ",\"OpenMarketPerUSD_2\":" + Utils.valNull(OpenMarketPerUSD_2?.ToString(CultureInfo.InvariantCulture) ?? "", true)) + "}";
        }
    }


    [Table("tbExpectedDuration", Schema = "dbo")]
    public partial class ExpectedDuration
    {
        /// <summary>
        /// Backing fields for the mapped columns; nullable fields map to columns that may hold no
        /// value.
        /// </summary>
        private int _entryID;
        private string _expectedDurationName;
        private int? _expectedMinutes;
        private int? _expectedHours;
        private int? _expectedDays;
        private int? _expectedWeeks;
        private int? _expectedMonths;
        private int? _createdBy;
        private DateTime? _createdOn;
        private int? _updatedBy;
        private DateTime? _updatedOn;
        private bool _isDeleted;
        private long _sysRowVersion;


#pragma warning disable IDE1006 // Naming Styles
        /// <summary>
        /// The field is static, so its value is shared by every ExpectedDuration and every request
        /// in the process.
        /// </summary>
        private static string _sysDataSP = "spRep005";
#pragma warning restore IDE1006 // Naming Styles

        public ExpectedDuration()
        {
        }

        /// <summary>
        /// The database assigns EntryID on insert, so a new, unsaved instance still has the int
        /// default of 0.
        /// </summary>
        [Key]
        [Display(Name = "Id")]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int EntryID { get => _entryID; set => _entryID = value; }
        /// <summary>
        /// MaxLength(150) caps the name at 150 characters, and Required rejects a null or empty
        /// name.
        /// </summary>
        [MaxLength(150)]
        [Required]
        [Display(Name = "Expected Duration Name")]
        public string ExpectedDurationName { get => _expectedDurationName; set => _expectedDurationName = value; }
        [Display(Name = "Expected Minutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedMinutes { get => _expectedMinutes; set => _expectedMinutes = value; }
        [Display(Name = "Expected Hours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedHours { get => _expectedHours; set => _expectedHours = value; }
        [Display(Name = "Expected Days")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedDays { get => _expectedDays; set => _expectedDays = value; }
        [Display(Name = "Expected Weeks")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedWeeks { get => _expectedWeeks; set => _expectedWeeks = value; }
        [Display(Name = "Expected Months")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ExpectedMonths { get => _expectedMonths; set => _expectedMonths = value; }
        [Display(Name = "Created By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? CreatedBy { get => _createdBy; set => _createdBy = value; }
        [Display(Name = "Created On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? CreatedOn { get => _createdOn; set => _createdOn = value; }
        [Display(Name = "Updated By")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? UpdatedBy { get => _updatedBy; set => _updatedBy = value; }
        [Display(Name = "Updated On")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? UpdatedOn { get => _updatedOn; set => _updatedOn = value; }
        /// <summary>
        /// Required never fails here, because a non-nullable bool always has a value.
        /// </summary>
        [Display(Name = "Deleted?")]
        [Required]
        public bool IsDeleted { get => _isDeleted; set => _isDeleted = value; }

        /// <summary>
        /// HiddenInput makes MVC render this value as a hidden form field, so it goes back with an
        /// edit without being shown.
        /// </summary>
        [HiddenInput]
        [Display(Name = "Sys Row Version")]
        public long SysRowVersion { get => _sysRowVersion; set => _sysRowVersion = value; }
        /// <summary>
        /// These three properties return fixed strings for the model name, the table name and a
        /// query that selects all columns of tbExpectedDuration.
        /// </summary>
        public string _ModelName { get { return "ExpectedDuration"; } }
        public string _TableName { get { return "tbExpectedDuration"; } }
        public string _SelectSQL { get { return "SELECT tbExpectedDuration.* FROM tbExpectedDuration"; } }

        public override string ToString()
        {
            // The text from ToStringUrlParameters is reshaped: "?" becomes "{", "&" becomes ",",
            // and every "=" is dropped. For example, "?EntryID=5&" becomes "{EntryID5,".
            return ToStringUrlParameters().Replace("?", "{").Replace("&", ",").Replace("=", "");
        }
        /// <summary>
        /// The replacement is the same as in ToString, except that "=" becomes ":". For example,
        /// "?EntryID=5&amp;ExpectedHours=&amp;" turns into "{EntryID:5,ExpectedHours:,". Values
        /// keep no quotes of their own.
        /// </summary>
        public string ToStringJson(bool withParents = true) { return ToStringUrlParameters(withParents).Replace("?", "{").Replace("&", ",").Replace("=", ":").Replace(":}", "").Replace(",}", "}"); }
        /// <summary>
        /// Every column is written as Name=value&amp;, in a fixed order. A null value gives an
        /// empty pair such as "ExpectedDays=&amp;".
        /// </summary>
        public string ToStringUrlParameters(bool withParents = false)
        {
            // An EntryID below 1, such as the 0 of an unsaved row, is written as "EntryID=&". The
            // dates use DateTime.ToString() in the current culture. IsDeleted is written as "True"
            // or "False". The text always ends with "&".
            return "?" +
            (EntryID >= 1 ? "EntryID=" + EntryID.ToString() + "&" : "EntryID=&") +
            (string.IsNullOrEmpty(ExpectedDurationName) ? "ExpectedDurationName=&" : "ExpectedDurationName=" + ExpectedDurationName + "&") +
            (ExpectedMinutes == null ? "ExpectedMinutes=&" : "ExpectedMinutes=" + ExpectedMinutes.ToString() + "&") +
            (ExpectedHours == null ? "ExpectedHours=&" : "ExpectedHours=" + ExpectedHours.ToString() + "&") +
            (ExpectedDays == null ? "ExpectedDays=&" : "ExpectedDays=" + ExpectedDays.ToString() + "&") +
            (ExpectedWeeks == null ? "ExpectedWeeks=&" : "ExpectedWeeks=" + ExpectedWeeks.ToString() + "&") +
            (ExpectedMonths == null ? "ExpectedMonths=&" : "ExpectedMonths=" + ExpectedMonths.ToString() + "&") +
            (CreatedBy == null ? "CreatedBy=&" : "CreatedBy=" + CreatedBy.ToString() + "&") +
            (CreatedOn == null ? "CreatedOn=&" : "CreatedOn=" + CreatedOn.ToString() + "&") +
            (UpdatedBy == null ? "UpdatedBy=&" : "UpdatedBy=" + UpdatedBy.ToString() + "&") +
            (UpdatedOn == null ? "UpdatedOn=&" : "UpdatedOn=" + UpdatedOn.ToString() + "&") +
            "IsDeleted=" + IsDeleted.ToString() +
            "&SysRowVersion=" + SysRowVersion.ToString() + "&";
        }

        /// <summary>
        /// The "?" and "&amp;" separators are removed, so "?EntryID=5&amp;ExpectedHours=2&amp;" becomes
        /// "EntryID=5ExpectedHours=2".
        /// </summary>
        public string ToStringUrl() { return ToStringUrlParameters().Replace("?", "").Replace("&", ""); }
        /// <summary>
        /// The row is posted as ToStringJson(false) text to api/VehicleParking/FILTER, and the
        /// response is read as a list of VehicleParking.
        /// </summary>
        public virtual async Task<ICollection<VehicleParking>> VehicleParkingExpectedDurationFKs(string sqlFilter = "")
        {
            // The $filter always starts with "ParkingId eq null". A non-empty sqlFilter is
            // appended as "and (...)", with each "?" turned into a single quote. For example,
            // "Name eq ?A?" becomes "ParkingId eq null and (Name eq 'A')".
            var contentx = new StringContent(ToStringJson(false)); return (await Utils.HttpClientApp().PostAsync("api/VehicleParking/FILTER?$filter=ParkingId eq null " + (!string.IsNullOrEmpty(sqlFilter) ? "and (" + sqlFilter.Replace("?", "'") + ")" : ""), contentx).Result.Content.ReadAsAsync<List<VehicleParking>>());
        }

        /// <summary>
        /// The setter is public and the getter is private, so only the static payload builders
        /// below read the stored-procedure name.
        /// </summary>
        public static string SysDataSP
        {
            private get
            {
                return _sysDataSP;
            }

            set
            {
                _sysDataSP = value;
            }
        }

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            // The payload starts with the same header fields as Search. Next comes the search
            // text, escaped by HttpUtility.JavaScriptStringEncode so that quotes and backslashes
            // in it stay inside the string; for example, He said "hi" is written as He said
            // \"hi\". pageNo and pageSize are written last, using InvariantCulture.
            return "{" +
             "\"SysDataSP\":\"" + SysDataSP + '"' +
             ",\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + '"' +
             ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + '"' +
             ",\"search\":\"" + HttpUtility.JavaScriptStringEncode(Utils.valNull(search)) + '"' +
             ",\"pageNo\":\"" + pageNo.ToString(CultureInfo.InvariantCulture) + '"' +
             ",\"pageSize\":\"" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The header fields are built as in ALL, followed by the escaped search text and id as
        /// EntryID, formatted with InvariantCulture.
        /// </summary>
        public static string RowFirst(int id, string search = "")
        {
            return "{" +
             "\"SysDataSP\":\"" + SysDataSP + '"' +
             ",\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + '"' +
             ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + '"' +
             ",\"search\":\"" + HttpUtility.JavaScriptStringEncode(Utils.valNull(search)) + '"' +
             ",\"EntryID\":\"" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The payload for id and search has the same form as in RowFirst.
        /// </summary>
        public static string RowLast(int id, string search = "")
        {
            return "{" +
             "\"SysDataSP\":\"" + SysDataSP + '"' +
             ",\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + '"' +
             ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + '"' +
             ",\"search\":\"" + HttpUtility.JavaScriptStringEncode(Utils.valNull(search)) + '"' +
             ",\"EntryID\":\"" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The payload for id and search has the same form as in RowFirst.
        /// </summary>
        public static string RowPrevious(int id, string search = "")
        {
            return "{" +
             "\"SysDataSP\":\"" + SysDataSP + '"' +
             ",\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + '"' +
             ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + '"' +
             ",\"search\":\"" + HttpUtility.JavaScriptStringEncode(Utils.valNull(search)) + '"' +
             ",\"EntryID\":\"" + id.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The payload for id and search has the same form as in RowFirst.
        /// </summary>
        public static string RowNext(int id, string search = "")
        {
            return "{" +
             "\"SysDataSP\":\"" + SysDataSP + '"' +
             ",\"UserID\":\"" + Utils.GetSessionValue(Sessions.UserEntryID) + '"' +
             ",\"SessionID\":\"" + Utils.GetSessionValue(Sessions.SessionID) + '"' +
             ",\"search\":\"" + HttpUtility.JavaScriptStringEncode(Utils.valNull(search)) + '"' +
             ",\"EntryID\":\"" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
