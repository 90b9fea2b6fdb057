using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    // Model for searching
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class HotelStays_Search
    {
        /// <summary>
        /// Each _1 property is the lower bound of a search range. A null value leaves that bound
        /// out of the search.
        /// </summary>
        [Display(Name = "EntryID")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? EntryID_1 { get; set; }
        [Display(Name = "Hotel")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? Hotel_1 { get; set; }
        [Display(Name = "Guest")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? Guest_1 { get; set; }
        /// <summary>
        /// ApplyFormatInEditMode keeps the edit box in the same day, short month, four-digit year
        /// form as display, so posted dates round-trip in that shape.
        /// </summary>
        [Display(Name = "Checkin")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? Checkin_1 { get; set; }
        [Display(Name = "Checkout")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? Checkout_1 { get; set; }
        [Display(Name = "Identification")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")] public int? Identification_1 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(2000)] public string Notes_1 { get; set; }
        /// <summary>
        /// Each _2 property closes the range opened by its _1 counterpart. GreaterThanOrEqual lets
        /// equal bounds through, so 5 to 5 selects one entry ID.
        /// </summary>
        [Display(Name = "EntryID")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? EntryID_2 { get; set; }
        [Display(Name = "Hotel")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Hotel_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Hotel_2 { get; set; }
        [Display(Name = "Guest")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Guest_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Guest_2 { get; set; }
        [Display(Name = "Checkin")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Checkin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public DateTime? Checkin_2 { get; set; }
        [Display(Name = "Checkout")] [DataType(DataType.Date)] [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "Checkout_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public DateTime? Checkout_2 { get; set; }
        [Display(Name = "Identification")] [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Identification_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)] public int? Identification_2 { get; set; }
        [Display(Name = "Notes")]
        [MaxLength(2000)] public string Notes_2 { get; set; }
        private string _SysDataSP = global::A.OTWB.B(434219);
        /// <summary>
        /// The getter is private and Bind excludes this property, so a posted form value never
        /// replaces the procedure name; only server code can set it.
        /// </summary>
        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        // Build search string
        #if REPEAT // built in HotelStays_Search.cs
        public string Search()
        {
            // Each bound is appended only when it has a value, so an empty form yields just the
            // procedure, user and session part. With only EntryID_1 = 7, one EntryID fragment
            // follows the session ID and every other bound adds "". Numbers pass true to valNull
            // and dates go through ToDateString without it, so keep that split when adding fields.
            string Search = global::A.OTWB.B(5722) + SysDataSP + global::A.OTWB.B(16373) + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, global::A.OTWB.B(1525)) + global::A.OTWB.B(16392) + MyCode.Utils.GetSessionValue(Sessions.SessionID, global::A.OTWB.B(1525)) + (!EntryID_1.HasValue ? "" : (global::A.OTWB.B(16669) + MyCode.Utils.valNull(EntryID_1.ToString(), true))) + (!EntryID_2.HasValue ? "" : (global::A.OTWB.B(16700) + MyCode.Utils.valNull(EntryID_2.ToString(), true))) + (!Hotel_1.HasValue ? "" : (global::A.OTWB.B(434252) + MyCode.Utils.valNull(Hotel_1.ToString(), true))) + (!Hotel_2.HasValue ? "" : (global::A.OTWB.B(434279) + MyCode.Utils.valNull(Hotel_2.ToString(), true))) + (!Guest_1.HasValue ? "" : (global::A.OTWB.B(434306) + MyCode.Utils.valNull(Guest_1.ToString(), true))) + (!Guest_2.HasValue ? "" : (global::A.OTWB.B(434333) + MyCode.Utils.valNull(Guest_2.ToString(), true))) + (!Checkin_1.HasValue ? "" : (global::A.OTWB.B(434360) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Checkin_1)))) + (!Checkin_2.HasValue ? "" : (global::A.OTWB.B(434391) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Checkin_2)))) + (!Checkout_1.HasValue ? "" : (global::A.OTWB.B(434422) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Checkout_1)))) + (!Checkout_2.HasValue ? "" : (global::A.OTWB.B(434455) + MyCode.Utils.valNull(MyCode.Utils.ToDateString(Checkout_2)))) + (!Identification_1.HasValue ? "" : (global::A.OTWB.B(434488) + MyCode.Utils.valNull(Identification_1.ToString(), true))) + (!Identification_2.HasValue ? "" : (global::A.OTWB.B(434533) + MyCode.Utils.valNull(Identification_2.ToString(), true)));
            return Search;
        }
        #endif
    }
}
