/*
 * Collects optional start and end values for a delivery-progress search from a bound form and
 * turns them into one query string through Search. Each filterable field comes as a _1/_2 pair.
 * Data annotations check digits-only input, length limits and that each _2 value is not below its
 * _1 partner before Search is called. Search reads SysDataSP, two session values and the set
 * filter fields, joining fixed text fragments fetched from A.OTWB.B by number. SysDataSP is
 * excluded from model binding, so a posted form cannot change it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using CT = ErpWeb.Services.Models.Common;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Search part of Model
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class DeliveryProgress_Search
    {
        /// <summary>
        /// Lower bound of the EntryID range; when it is null, Search adds no EntryID condition.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }

        [Display(Name = "PickupRequestScheduleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? PickupRequestScheduleFK_1 { get; set; }

        [Display(Name = "DeliveryActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? DeliveryActionFK_1 { get; set; }

        /// <summary>
        /// Start of the ActionOn range, shown and edited as a two-digit day, abbreviated month name
        /// and four-digit year; Search converts it with Utils.ToDateString before embedding it.
        /// </summary>
        [Display(Name = "ActionOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActionOn_1 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get; set; }

        /// <summary>
        /// Start of the latitude range, displayed and edited with twelve fixed decimal places, so
        /// 1.5 appears as 1.500000000000; Search embeds the decimal's own ToString, not this
        /// format.
        /// </summary>
        [Display(Name = "Lat")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lat_1 { get; set; }

        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        public decimal? Lng_1 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? VehicleFK_1 { get; set; }

        /// <summary>
        /// Notes text filter capped at 500 characters. Search appends it whenever it is non-null,
        /// so an empty string still adds a condition. It is passed to valNull with false, where the
        /// numeric fields pass true.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Street-name text filter capped at 850 characters, handled by Search the same way as
        /// Notes_1.
        /// </summary>
        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_1 { get; set; }

        /// <summary>
        /// Upper bound of the EntryID range. GenericCompare validation rejects a value below
        /// EntryID_1 with the given message. The other _2 numeric and date properties follow the
        /// same pattern against their own _1 partner.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public int? EntryID_2 { get; set; }

        [Display(Name = "PickupRequestScheduleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "PickupRequestScheduleFK_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public int? PickupRequestScheduleFK_2 { get; set; }

        [Display(Name = "DeliveryActionFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DeliveryActionFK_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public int? DeliveryActionFK_2 { get; set; }

        /// <summary>
        /// End of the ActionOn range, compared against ActionOn_1 and shown in the same
        /// day-month-year format.
        /// </summary>
        [Display(Name = "ActionOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ActionOn_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public DateTime? ActionOn_2 { get; set; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ActionBy_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public int? ActionBy_2 { get; set; }

        [Display(Name = "Lat")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lat_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public decimal? Lat_2 { get; set; }

        [Display(Name = "Lng")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.000000000000}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Lng_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public decimal? Lng_2 { get; set; }

        [Display(Name = "VehicleFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "VehicleFK_1", OperatorName = CT.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]        public int? VehicleFK_2 { get; set; }

        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get; set; }

        [Display(Name = "GoogleStreetName")]
        [MaxLength(850)]
        public string GoogleStreetName_2 { get; set; }

        /// <summary>
        /// Holds the data source name that Search embeds. It starts from A.OTWB.B(210332), and
        /// because binding excludes SysDataSP, it changes only when code assigns the property.
        /// </summary>
        private string mSysDataSP = global::A.OTWB.B(210332);
        /// <summary>
        /// Has a public setter and a private getter, so callers can point Search at another source
        /// but cannot read the current value back.
        /// </summary>
        public string SysDataSP
        {
            private get => mSysDataSP;
            set => mSysDataSP = value;
        }

        /// <summary>
        /// Builds the search string in a single expression. Null filters add nothing, so a search
        /// with no fields set yields only the prefix built from SysDataSP and the session values.
        /// </summary>
        public string Search()
        {
            // The prefix joins B(5722), SysDataSP, B(16373), the UserEntryID session value,
            // B(16392) and the SessionID session value; both session reads pass B(1525) as their
            // second argument. Each set filter then adds its own B fragment followed by valNull of
            // its text. Example: with only EntryID_1 = 7 and ActionOn_2 set, the result is the
            // prefix + B(16669) + valNull("7", true) + B(210634) +
            // valNull(ToDateString(ActionOn_2)), in the field order written here.
            return global::A.OTWB.B(5722) + this.SysDataSP + global::A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) +
                
				(!this.EntryID_1.HasValue ? "" : global::A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_1.ToString(), true)) +

                (!this.EntryID_2.HasValue ? "" : global::A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(this.EntryID_2.ToString(), true)) +

                (!this.PickupRequestScheduleFK_1.HasValue ? "" : global::A.OTWB.B(210377) + ErpWeb.Services.MyCode.Utils.valNull(this.PickupRequestScheduleFK_1.ToString(), true)) +

                (!this.PickupRequestScheduleFK_2.HasValue ? "" : global::A.OTWB.B(210440) + ErpWeb.Services.MyCode.Utils.valNull(this.PickupRequestScheduleFK_2.ToString(), true)) +

                (!this.DeliveryActionFK_1.HasValue ? "" : global::A.OTWB.B(210503) + ErpWeb.Services.MyCode.Utils.valNull(this.DeliveryActionFK_1.ToString(), true)) +

                (!this.DeliveryActionFK_2.HasValue ? "" : global::A.OTWB.B(210552) + ErpWeb.Services.MyCode.Utils.valNull(this.DeliveryActionFK_2.ToString(), true)) +

                (!this.ActionOn_1.HasValue ? "" : global::A.OTWB.B(210601) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ActionOn_1))) +

                (!this.ActionOn_2.HasValue ? "" : global::A.OTWB.B(210634) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.ActionOn_2))) +

                (!this.ActionBy_1.HasValue ? "" : global::A.OTWB.B(210667) + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_1.ToString(), true)) +

                (!this.ActionBy_2.HasValue ? "" : global::A.OTWB.B(210700) + ErpWeb.Services.MyCode.Utils.valNull(this.ActionBy_2.ToString(), true)) +

                (!this.Lat_1.HasValue ? "" : global::A.OTWB.B(182827) + ErpWeb.Services.MyCode.Utils.valNull(this.Lat_1.ToString(), true)) +

                (!this.Lat_2.HasValue ? "" : global::A.OTWB.B(182850) + ErpWeb.Services.MyCode.Utils.valNull(this.Lat_2.ToString(), true)) +

                (!this.Lng_1.HasValue ? "" : global::A.OTWB.B(182873) + ErpWeb.Services.MyCode.Utils.valNull(this.Lng_1.ToString(), true)) +

                (!this.Lng_2.HasValue ? "" : global::A.OTWB.B(182896) + ErpWeb.Services.MyCode.Utils.valNull(this.Lng_2.ToString(), true)) +

                (!this.VehicleFK_1.HasValue ? "" : global::A.OTWB.B(210733) + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleFK_1.ToString(), true)) +

                (!this.VehicleFK_2.HasValue ? "" : global::A.OTWB.B(210768) + ErpWeb.Services.MyCode.Utils.valNull(this.VehicleFK_2.ToString(), true)) +

                (this.Notes_1 == null ? "" : global::A.OTWB.B(17503) + ErpWeb.Services.MyCode.Utils.valNull(this.Notes_1, false)) +

                (this.GoogleStreetName_1 == null ? "" : global::A.OTWB.B(210803) + ErpWeb.Services.MyCode.Utils.valNull(this.GoogleStreetName_1, false));
        }
    }
}
