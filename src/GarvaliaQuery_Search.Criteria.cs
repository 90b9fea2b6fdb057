/*
 * Holds paired start and end search criteria for query records and turns the ones that are set
 * into one string. The properties carry MVC validation, display names and formats, and each end
 * value is checked against its start value. Search fills a 19-slot array in a fixed order: header
 * values, SysDataSP, session values, then one slot per criterion. It then joins the slots.
 * SysDataSP is excluded from model binding and read only inside the class, so it comes from its
 * initializer or from code that sets it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class GarvaliaQuery_Search
    {
        /// <summary>
        /// Each criterion has a _1 field for the start of a range and a _2 field for the end, as
        /// the GenericCompare attributes below pair them.
        /// </summary>
        private int? entryID_1;
        private int? queriedBy_1;
        private int? queryFor_1;
        private DateTime? queryTime_1;
        private decimal? lat_1;
        private decimal? lng_1;
        private string googleStreetName_1;
        private int? entryID_2;
        private int? queriedBy_2;
        private int? queryFor_2;
        private DateTime? queryTime_2;
        private decimal? lat_2;
        private decimal? lng_2;
        private string googleStreetName_2;
        /// <summary>
        /// Search places this value in slot 1 unless code assigns SysDataSP first; the Bind
        /// exclusion keeps posted form data from replacing it.
        /// </summary>
        private string sysDataSP = A.OTWB.B(1293942);
        public GarvaliaQuery_Search() { }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => entryID_1; set => entryID_1 = value; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QueriedBy")]
        public int? QueriedBy_1 { get => queriedBy_1; set => queriedBy_1 = value; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QueryFor")]
        public int? QueryFor_1 { get => queryFor_1; set => queryFor_1 = value; }
        /// <summary>
        /// Dates show and edit as dd-MMM-yyyy, and Search converts them with Utils.ToDateString
        /// rather than ToString.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true )]
        [DataTypeAttribute(DataType.Date)]
        [Display(Name = "QueryTime")]
        public DateTime? QueryTime_1 { get => queryTime_1; set => queryTime_1 = value; }
        /// <summary>
        /// Coordinates display and edit with twelve decimal places.
        /// </summary>
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true )]
        [DataTypeAttribute(DataType.Currency)]
        [Display(Name = "Lat")]
        public decimal? Lat_1 { get => lat_1; set => lat_1 = value; }
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true )]
        [DataTypeAttribute(DataType.Currency)]
        [Display(Name = "Lng")]
        public decimal? Lng_1 { get => lng_1; set => lng_1 = value; }
        [MaxLength(850)]
        [Display(Name = "GoogleStreetName")]
        public string GoogleStreetName_1 { get => googleStreetName_1; set => googleStreetName_1 = value; }
        /// <summary>
        /// Validation fails when the end is below the start: EntryID_1 = 10 with EntryID_2 = 5
        /// reports "End value must be greater than or equal to start value".
        /// </summary>
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => entryID_2; set => entryID_2 = value; }
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "QueriedBy_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QueriedBy")]
        public int? QueriedBy_2 { get => queriedBy_2; set => queriedBy_2 = value; }
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "QueryFor_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "QueryFor")]
        public int? QueryFor_2 { get => queryFor_2; set => queryFor_2 = value; }
        [DataTypeAttribute(DataType.Date)]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "QueryTime_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true )]
        [Display(Name = "QueryTime")]
        public DateTime? QueryTime_2 { get => queryTime_2; set => queryTime_2 = value; }
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true )]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Lat_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [DataTypeAttribute(DataType.Currency)]
        [Display(Name = "Lat")]
        public decimal? Lat_2 { get => lat_2; set => lat_2 = value; }
        [DataTypeAttribute(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true )]
        [GenericCompare(OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = "Lng_1", ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "Lng")]
        public decimal? Lng_2 { get => lng_2; set => lng_2 = value; }
        [MaxLength(850)]
        [Display(Name = "GoogleStreetName")]
        public string GoogleStreetName_2 { get => googleStreetName_2; set => googleStreetName_2 = value; }
        /// <summary>
        /// The getter is private, so only Search reads this value, while any caller may set it.
        /// </summary>
        public string SysDataSP { private get => sysDataSP; set => sysDataSP = value; }
        public string Search()
        {
            // Slot positions fix the order of the pieces in the joined result, so a new criterion
            // needs its own index and a larger array.
            string[] az = new string[19];
            az[0] = A.OTWB.B(5722);
            az[1] = this.SysDataSP;
            az[2] = A.OTWB.B(16373);
            // Slots 3 and 5 hold the user entry ID and session ID from the session, each looked up
            // with the same second argument.
            az[3] = Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525));
            az[4] = A.OTWB.B(16392);
            az[5] = Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525));
            // For EntryID_1 = 5, this slot is A.OTWB.B(16669) followed by valNull("5", true); when
            // unset it takes A.OTWB.B(1050), the value every absent criterion uses.
            az[6] = !this.EntryID_1.HasValue ? A.OTWB.B(1050) : A.OTWB.B(16669) + Utils.valNull((this.EntryID_1).ToString(), true);
            // by refers to the same array as az, so by[7] fills slot 7 of az with the EntryID_2
            // segment.
            string[] by = az;
            int bz = 7;
            string ce;
            if (this.EntryID_2.HasValue)
            {
                ce = A.OTWB.B(16700) + Utils.valNull((this.EntryID_2).ToString(), true);
            }
            else
                ce = A.OTWB.B(1050);
            by[bz] = ce;
            az[8] = !this.QueriedBy_1.HasValue ? A.OTWB.B(1050) : A.OTWB.B(1293971) + Utils.valNull((this.QueriedBy_1).ToString(), true);
            az[9] = !this.QueriedBy_2.HasValue ? A.OTWB.B(1050) : A.OTWB.B(1294006) + Utils.valNull((this.QueriedBy_2).ToString(), true);
            az[10] = !this.QueryFor_1.HasValue ? A.OTWB.B(1050) : A.OTWB.B(1294041) + Utils.valNull((this.QueryFor_1).ToString(), true);
            az[11] = !this.QueryFor_2.HasValue ? A.OTWB.B(1050) : A.OTWB.B(1294074) + Utils.valNull((this.QueryFor_2).ToString(), true);
            // Date and street-name slots call valNull without true, unlike the numeric slots.
            az[12] = !this.QueryTime_1.HasValue ? A.OTWB.B(1050) : A.OTWB.B(1294107) + Utils.valNull(Utils.ToDateString(this.QueryTime_1));
            az[13] = !this.QueryTime_2.HasValue ? A.OTWB.B(1050) : A.OTWB.B(1294142) + Utils.valNull(Utils.ToDateString(this.QueryTime_2));
            az[14] = !this.Lat_1.HasValue ? A.OTWB.B(1050) : A.OTWB.B(182827) + Utils.valNull((this.Lat_1).ToString(), true);
            az[15] = !this.Lat_2.HasValue ? A.OTWB.B(1050) : A.OTWB.B(182850) + Utils.valNull((this.Lat_2).ToString(), true);
            az[16] = !this.Lng_1.HasValue ? A.OTWB.B(1050) : A.OTWB.B(182873) + Utils.valNull((this.Lng_1).ToString(), true);
            az[17] = !this.Lng_2.HasValue ? A.OTWB.B(1050) : A.OTWB.B(182896) + Utils.valNull((this.Lng_2).ToString(), true);
            // Only GoogleStreetName_1 is tested against null; an empty string still produces its
            // segment.
            az[18] = this.GoogleStreetName_1 == (string)null ? A.OTWB.B(1050) : A.OTWB.B(210803) + Utils.valNull(this.GoogleStreetName_1, false);
            // string.Concat joins all 19 slots in index order into the returned string.
            return string.Concat(az);
        }
    }
}
