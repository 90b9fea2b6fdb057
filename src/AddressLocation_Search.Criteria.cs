/*
 * Holds optional search criteria for address locations and turns them into a single T-SQL exec
 * statement for a stored procedure. Each criterion comes as a _1 and _2 property pair. For the
 * numeric pairs, the _2 property carries a GenericCompare attribute set to GreaterThanOrEqual
 * against its _1 partner, so the pair works as a start and end value. MVC model binding fills the
 * properties from a request, skipping SysDataSP, and the data annotations drive validation and
 * display formatting. Search then reads the current session values and the criteria that are set,
 * and concatenates them into one exec string naming the procedure held in SysDataSP. It returns
 * the text without running it.
 */
using System.Globalization;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class AddressLocation_Search
    {
        public AddressLocation_Search()
        {
        }

        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// MaxLength(850) limits the text at validation time. Search passes GoogleStreetName_1 with
        /// false as valNull's second argument, whereas every numeric criterion passes true.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(850)]
        [System.ComponentModel.DataAnnotations.Display(Name = "GoogleStreetName")]
        public string GoogleStreetName_1 { get; set; }
        /// <summary>
        /// Start street number, validated digits-only in the same way as EntryID_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "StreetNumber")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StreetNumber_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "LocationName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string LocationName_1 { get; set; }
        /// <summary>
        /// DisplayFormat pads to twelve decimals in both display and edit mode, so 6.5 shows as
        /// 6.500000000000. The text that Search sends is formatted separately with the invariant
        /// culture, without that padding.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Lat")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lat_1 { get; set; }
        /// <summary>
        /// Start longitude, formatted for display and sent by Search in the same way as Lat_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Lng")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressCountryFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressCountryFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressStateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStateFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressTownFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressTownFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressStreetFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressBuildingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressBuildingFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "PlotFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotFK_1 { get; set; }
        /// <summary>
        /// Six-decimal display format, so 120.5 shows as 120.500000 in views and edit fields;
        /// Search sends the invariant-culture text instead.
        /// </summary>
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FloorAreaSquareMeter")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? FloorAreaSquareMeter_1 { get; set; }
        /// <summary>
        /// Numeric code criterion without an FK suffix, validated and sent exactly like the
        /// foreign-key criteria around it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "MainUsage")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MainUsage_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "PropertyValuationCodeFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyValuationCodeFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressGroupFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressGroupFK_1 { get; set; }
        /// <summary>
        /// Text criterion limited to 150 characters, tested against null and sent with false as
        /// valNull's second argument, like LocationName_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "FileRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string FileRef_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLgaFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLgaFK_1 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressWardFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressWardFK_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare is configured with GreaterThanOrEqual against
        /// EntryID_1, and its message says the end must not be below the start. A start of 10 with
        /// an end of 5 is the case it targets; 5 and 5 meets the operator.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; }
        /// <summary>
        /// Carries only length and display attributes, with no GenericCompare against
        /// GoogleStreetName_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.MaxLength(850)]
        [System.ComponentModel.DataAnnotations.Display(Name = "GoogleStreetName")]
        public string GoogleStreetName_2 { get; set; }
        /// <summary>
        /// End street number, set to compare GreaterThanOrEqual against StreetNumber_1 like the
        /// EntryID pair.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "StreetNumber_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "StreetNumber")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? StreetNumber_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "LocationName")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string LocationName_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Lat")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lat_2 { get; set; }
        /// <summary>
        /// End longitude, paired with Lng_1 under the same GreaterThanOrEqual comparison.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "Lng")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressCountryFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressCountryFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressCountryFK_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressStateFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressStateFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStateFK_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressTownFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressTownFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressTownFK_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressStreetFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressStreetFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressStreetFK_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressBuildingFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressBuildingFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressBuildingFK_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PlotFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PlotFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PlotFK_2 { get; set; }
        /// <summary>
        /// End floor area, compared against FloorAreaSquareMeter_1 and shown with the same
        /// six-decimal format.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "FloorAreaSquareMeter_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.Display(Name = "FloorAreaSquareMeter")]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.000000}", ApplyFormatInEditMode = true)]
        public decimal? FloorAreaSquareMeter_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "MainUsage_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "MainUsage")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MainUsage_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "PropertyValuationCodeFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "PropertyValuationCodeFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PropertyValuationCodeFK_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressGroupFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressGroupFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressGroupFK_2 { get; set; }
        /// <summary>
        /// Like the other text _2 properties, it has only length and display attributes and no
        /// GenericCompare against its _1 partner.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "FileRef")]
        [System.ComponentModel.DataAnnotations.MaxLength(150)]
        public string FileRef_2 { get; set; }
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressLgaFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressLgaFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressLgaFK_2 { get; set; }
        /// <summary>
        /// Search appends each numeric pair as _1 then _2. Every parameter after exec is named, so
        /// their order within the string does not change which procedure parameter receives which
        /// value.
        /// </summary>
        [GenericCompare(OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "AddressWardFK_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [System.ComponentModel.DataAnnotations.Display(Name = "AddressWardFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? AddressWardFK_2 { get; set; }
		/// <summary>
		/// Backing field for the stored procedure name that Search places right after exec. It
		/// starts with a fixed procedure name, so a bound instance can call Search without setting
		/// it first.
		/// </summary>
		private string _SysDataSP = "ERPWeb_AddressLocation_View_web"  ;
		/// <summary>
		/// The setter is public and the getter private, so callers can switch the procedure but
		/// only this class reads the name. The Bind attribute on the class excludes this property,
		/// so posted form fields cannot set it during model binding.
		/// </summary>
		public string SysDataSP
		{
		   private get { return _SysDataSP; }
		   set { _SysDataSP = value; }
		}

        /// <summary>
        /// Builds one exec statement without executing it. The session user id and session id are
        /// always sent first, with "-1" given as the fallback argument to GetSessionValue. The
        /// session id is also wrapped by SingleQuotesExceptNull. Every later parameter is named,
        /// which T-SQL requires once a named parameter has appeared. Each is added only when its
        /// property is set, and each begins with a comma, so the list stays well formed whichever
        /// criteria are skipped.
        /// </summary>
        public string Search()
        {
            // Example: with only EntryID_1 = 5 and StreetNumber_2 = 12 set, the text is " exec ",
            // the procedure name, the two session parameters, then ,@EntryID_1= and
            // ,@StreetNumber_2=. Each of these is followed by valNull's result for "5" and "12".
            // Decimals go through ToString(CultureInfo.InvariantCulture), so 6.5 is written 6.5
            // even under a culture that would write 6,5. That comma would otherwise split the
            // value into another argument.
            return 
            " exec " + SysDataSP + " " +
            " @UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-1")
           + ", @UserSessionID=" + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "-1"))
           + (!EntryID_1.HasValue ? "" : ",@EntryID_1=" + MyCode.Utils.valNull(EntryID_1.ToString(), true))
             + (!EntryID_2.HasValue ? "" : ",@EntryID_2=" + MyCode.Utils.valNull(EntryID_2.ToString(), true))
              + (GoogleStreetName_1 == null ? "" : ",@GoogleStreetName_1=" + MyCode.Utils.valNull(GoogleStreetName_1, false))
            + (!StreetNumber_1.HasValue ? "" : ",@StreetNumber_1=" + MyCode.Utils.valNull(StreetNumber_1.ToString(), true))
             + (!StreetNumber_2.HasValue ? "" : ",@StreetNumber_2=" + MyCode.Utils.valNull(StreetNumber_2.ToString(), true))
              + (LocationName_1 == null ? "" : ",@LocationName_1=" + MyCode.Utils.valNull(LocationName_1, false))
            + (!Lat_1.HasValue ? "" : ",@Lat_1=" + MyCode.Utils.valNull(Lat_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
             + (!Lat_2.HasValue ? "" : ",@Lat_2=" + MyCode.Utils.valNull(Lat_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
             + (!Lng_1.HasValue ? "" : ",@Lng_1=" + MyCode.Utils.valNull(Lng_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
             + (!Lng_2.HasValue ? "" : ",@Lng_2=" + MyCode.Utils.valNull(Lng_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
             + (!AddressCountryFK_1.HasValue ? "" : ",@AddressCountryFK_1=" + MyCode.Utils.valNull(AddressCountryFK_1.ToString(), true))
             + (!AddressCountryFK_2.HasValue ? "" : ",@AddressCountryFK_2=" + MyCode.Utils.valNull(AddressCountryFK_2.ToString(), true))
             + (!AddressStateFK_1.HasValue ? "" : ",@AddressStateFK_1=" + MyCode.Utils.valNull(AddressStateFK_1.ToString(), true))
             + (!AddressStateFK_2.HasValue ? "" : ",@AddressStateFK_2=" + MyCode.Utils.valNull(AddressStateFK_2.ToString(), true))
             + (!AddressTownFK_1.HasValue ? "" : ",@AddressTownFK_1=" + MyCode.Utils.valNull(AddressTownFK_1.ToString(), true))
             + (!AddressTownFK_2.HasValue ? "" : ",@AddressTownFK_2=" + MyCode.Utils.valNull(AddressTownFK_2.ToString(), true))
             + (!AddressStreetFK_1.HasValue ? "" : ",@AddressStreetFK_1=" + MyCode.Utils.valNull(AddressStreetFK_1.ToString(), true))
             + (!AddressStreetFK_2.HasValue ? "" : ",@AddressStreetFK_2=" + MyCode.Utils.valNull(AddressStreetFK_2.ToString(), true))
             + (!AddressBuildingFK_1.HasValue ? "" : ",@AddressBuildingFK_1=" + MyCode.Utils.valNull(AddressBuildingFK_1.ToString(), true))
             + (!AddressBuildingFK_2.HasValue ? "" : ",@AddressBuildingFK_2=" + MyCode.Utils.valNull(AddressBuildingFK_2.ToString(), true))
             + (!PlotFK_1.HasValue ? "" : ",@PlotFK_1=" + MyCode.Utils.valNull(PlotFK_1.ToString(), true))
             + (!PlotFK_2.HasValue ? "" : ",@PlotFK_2=" + MyCode.Utils.valNull(PlotFK_2.ToString(), true))
             + (!FloorAreaSquareMeter_1.HasValue ? "" : ",@FloorAreaSquareMeter_1=" + MyCode.Utils.valNull(FloorAreaSquareMeter_1?.ToString(CultureInfo.InvariantCulture) ?? "", true))
             + (!FloorAreaSquareMeter_2.HasValue ? "" : ",@FloorAreaSquareMeter_2=" + MyCode.Utils.valNull(FloorAreaSquareMeter_2?.ToString(CultureInfo.InvariantCulture) ?? "", true))
             + (!MainUsage_1.HasValue ? "" : ",@MainUsage_1=" + MyCode.Utils.valNull(MainUsage_1.ToString(), true))
             + (!MainUsage_2.HasValue ? "" : ",@MainUsage_2=" + MyCode.Utils.valNull(MainUsage_2.ToString(), true))
             + (!PropertyValuationCodeFK_1.HasValue ? "" : ",@PropertyValuationCodeFK_1=" + MyCode.Utils.valNull(PropertyValuationCodeFK_1.ToString(), true))
             + (!PropertyValuationCodeFK_2.HasValue ? "" : ",@PropertyValuationCodeFK_2=" + MyCode.Utils.valNull(PropertyValuationCodeFK_2.ToString(), true))
             + (!AddressGroupFK_1.HasValue ? "" : ",@AddressGroupFK_1=" + MyCode.Utils.valNull(AddressGroupFK_1.ToString(), true))
             + (!AddressGroupFK_2.HasValue ? "" : ",@AddressGroupFK_2=" + MyCode.Utils.valNull(AddressGroupFK_2.ToString(), true))
             + (FileRef_1 == null ? "" : ",@FileRef_1=" + MyCode.Utils.valNull(FileRef_1, false))
             + (!AddressLgaFK_1.HasValue ? "" : ",@AddressLgaFK_1=" + MyCode.Utils.valNull(AddressLgaFK_1.ToString(), true))
             + (!AddressLgaFK_2.HasValue ? "" : ",@AddressLgaFK_2=" + MyCode.Utils.valNull(AddressLgaFK_2.ToString(), true))
             + (!AddressWardFK_1.HasValue ? "" : ",@AddressWardFK_1=" + MyCode.Utils.valNull(AddressWardFK_1.ToString(), true))
             + (!AddressWardFK_2.HasValue ? "" : ",@AddressWardFK_2=" + MyCode.Utils.valNull(AddressWardFK_2.ToString(), true))
            ;
        }



    }
}
