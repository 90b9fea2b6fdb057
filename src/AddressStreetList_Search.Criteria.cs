/*
 * Holds a street-list search form as pairs of start and end filters, checks them with data
 * annotations and builds command text from them in Search. Search starts with the procedure text
 * from SysDataSP and then adds the user and session values read from the session store. After that
 * it adds one fragment for each filter that holds a value, in a fixed order that must stay matched
 * to the fragment literals. The Bind attribute keeps SysDataSP out of model binding, so only code
 * can change it.
 */
using System.Globalization;
using ErpWeb.Services.MyCode;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressStreetList_Search
    {
        /// <summary>
        /// Default procedure text that Search uses until a caller assigns SysDataSP.
        /// </summary>
        private string sysDataSP = "[str:1426858]";

        public AddressStreetList_Search() { }

        /// <summary>
        /// The digits-only pattern is tested against the number's text form, so a null value passes
        /// and -3 is rejected because of its minus sign.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "AddressTownFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressTownFK_1 {get; set; }
        
        /// <summary>
        /// Text longer than 850 characters fails validation.
        /// </summary>
        [Display(Name = "StreetAreaName")]
        [MaxLength(850)]
        public string StreetAreaName_1 { get; set; }

        /// <summary>
        /// Twelve decimal places are shown and edited, so 6.5 appears as 6.500000000000.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [Display(Name = "Lat")]
        public decimal? Lat_1 { get; set; }

        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_1 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get; set; }

        [Display(Name = "AddressStreetFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_1 {get; set; }
        
        /// <summary>
        /// The compare rule requires this end to be at least EntryID_1, so a start of 10 with an
        /// end of 5 is rejected with the message below.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }

        [Display(Name = "AddressTownFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressTownFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressTownFK_2 { get; set; }
        
        /// <summary>
        /// The numeric ends carry a compare rule, but the text ends do not.
        /// </summary>
        [Display(Name = "StreetAreaName")]
        [MaxLength(850)]
        public string StreetAreaName_2 { get; set; }

        [Display(Name = "Lat")]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Currency)]
        [GenericCompare(CompareToPropertyName = "Lat_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Lat_2 { get; set; }

        [DataType(DataType.Currency)]
        [Display(Name = "Lng")]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lng_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public decimal? Lng_2 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get; set; }

        [Display(Name = "AddressStreetFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AddressStreetFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? AddressStreetFK_2 { get; set; }

        /// <summary>
        /// Callers outside the class can set this but cannot read it. Setting it points Search at
        /// different procedure text.
        /// </summary>
        public string SysDataSP
        {
            private get { return sysDataSP; }
            set { sysDataSP = value; }
        }

        public string Search()
        {
            // Numeric values go through ToString before valNull. Lat and Lng use the invariant
            // culture, so 6.5 is written with a period whatever the request culture is. Text
            // filters are checked against null only, so an empty string still adds its fragment.
            // Filters without a value add nothing, so an empty form yields just the procedure and
            // session parts.
            return "[str:5722]" + SysDataSP
                + "[str:16373]" + Utils.GetSessionValue(Sessions.UserEntryID, "[str:1525]")
                + "[str:16392]" + Utils.GetSessionValue(Sessions.SessionID, "[str:1525]")
                + (EntryID_1.HasValue ? "[str:16669]" + Utils.valNull(EntryID_1.ToString(), true) : "")
                + (EntryID_2.HasValue ? "[str:16700]" + Utils.valNull(EntryID_2.ToString(), true) : "")
                + (AddressTownFK_1.HasValue ? "[str:208781]" + Utils.valNull(AddressTownFK_1.ToString(), true) : "")
                + (AddressTownFK_2.HasValue ? "[str:208824]" + Utils.valNull(AddressTownFK_2.ToString(), true) : "")
                + (StreetAreaName_1 != null ? "[str:208867]" + Utils.valNull(StreetAreaName_1, false) : "")
                + (Lat_1.HasValue ? "[str:182827]" + Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Lat_2.HasValue ? "[str:182850]" + Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Lng_1.HasValue ? "[str:182873]" + Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (Lng_2.HasValue ? "[str:182896]" + Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")
                + (GoogleStreetName_1 != null ? "[str:210803]" + Utils.valNull(GoogleStreetName_1, false) : "")
                + (AddressStreetFK_1.HasValue ? "[str:238747]" + Utils.valNull(AddressStreetFK_1.ToString(), true) : "")
                + (AddressStreetFK_2.HasValue ? "[str:238794]" + Utils.valNull(AddressStreetFK_2.ToString(), true) : "");
        }
    }
}
