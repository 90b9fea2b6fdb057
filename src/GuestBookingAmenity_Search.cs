/*
 * Builds the search criteria for guest booking amenity records and turns them into a query-string
 * fragment. Each searchable column has a `_1` property, which is the single value or the start of
 * a range, and a `_2` property, which is the end of a closed range. Data annotations validate both
 * properties when the form is bound. `Search` then reads the non-null criteria together with the
 * session values and joins them into one `&name=value` string headed by the stored-procedure name.
 */
using System;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding never fills `SysDataSP` from the request, so it keeps its default unless code
    /// on the server assigns it.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GuestBookingAmenity_Search
    {

        /// <summary>
        /// A null `_1` property leaves that column out of the fragment entirely. The pattern
        /// `^\d+$` rejects a negative entry such as -5, because its text form contains a minus
        /// sign.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? EntryID_1 { get; set; }
        [Display(Name = "BookedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? BookedBy_1 { get; set; }
        [Display(Name = "HotelAmenityFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? HotelAmenityFK_1 { get; set; }
        [Display(Name = "Quantity"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? Quantity_1 { get; set; }
        /// <summary>
        /// Notes are capped at 250 characters, and `Search` URL-encodes this value before adding
        /// it.
        /// </summary>
        [Display(Name = "Notes"), MaxLength(250)] public string Notes_1 { get; set; }
        /// <summary>
        /// Dates show as day, three-letter month and four-digit year, in both display and edit
        /// mode. For example, 5 March 2024 shows as 05-Mar-2024.
        /// </summary>
        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? DateStarted_1 { get; set; }
        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)] public DateTime? DateStopped_1 { get; set; }
        [Display(Name = "BillTo"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? BillTo_1 { get; set; }
        [Display(Name = "BillingServiceItemFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")] public int? BillingServiceItemFK_1 { get; set; }


        //closed range
        [Display(Name = "EntryID"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? EntryID_2 { get; set; }
        /// <summary>
        /// Each `GenericCompare` names the matching `_1` property, so an end value below its start
        /// fails validation. For example, `BookedBy_1` = 10 with `BookedBy_2` = 7 fails, while 10
        /// with 10 passes.
        /// </summary>
        [Display(Name = "BookedBy"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BookedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? BookedBy_2 { get; set; }
        [Display(Name = "HotelAmenityFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "HotelAmenityFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? HotelAmenityFK_2 { get; set; }
        [Display(Name = "Quantity"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "Quantity_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? Quantity_2 { get; set; }
        [Display(Name = "Notes"), MaxLength(250)] public string Notes_2 { get; set; }
        /// <summary>
        /// Date ranges use the same greater-than-or-equal rule as the integer ranges, so a date
        /// range may start and end on the same day.
        /// </summary>
        [Display(Name = "DateStarted"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStarted_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public DateTime? DateStarted_2 { get; set; }
        [Display(Name = "DateStopped"), DataType(DataType.Date), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), GenericCompare(CompareToPropertyName = "DateStopped_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public DateTime? DateStopped_2 { get; set; }
        [Display(Name = "BillTo"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillTo_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? BillTo_2 { get; set; }
        [Display(Name = "BillingServiceItemFK"), RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")] public int? BillingServiceItemFK_2 { get; set; }

        /// <summary>
        /// The getter is private, so only `Search` reads this value. It always opens the fragment
        /// as `&amp;SysDataSP=`, whether it holds the default name or one set in code.
        /// </summary>
        public string SysDataSP { private get; set; } = "Sp_GuestBookingAmenities";

        /// <summary>
        /// Assumes the bound values have already passed validation, because `Search` itself does
        /// not check any range order.
        /// </summary>
        public string Search()
        {
            // Pairs appear in a fixed order: the procedure name, then the session user ID, the
            // session ID, and then each criterion whose value is non-null. A null criterion adds
            // an empty string, so it leaves no key at all. Integers go through `valNull` with
            // true, and dates go through `ToDateString` and then `valNull`. Only `Notes_1` is
            // URL-encoded. For example, with only `EntryID_1` = 5 set, the fragment ends with
            // `&EntryID_1=` followed by `valNull`'s result for "5".
            var x = "&SysDataSP=" + SysDataSP +
                "&SessionUserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                "&SessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) +
                (EntryID_1 == null ? "" : "&EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true)) +
                (EntryID_2 == null ? "" : "&EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                (BookedBy_1 == null ? "" : "&BookedBy_1=" + ErpWeb.Services.MyCode.Utils.valNull(BookedBy_1.ToString(), true)) +
                (BookedBy_2 == null ? "" : "&BookedBy_2=" + ErpWeb.Services.MyCode.Utils.valNull(BookedBy_2.ToString(), true)) +
                (HotelAmenityFK_1 == null ? "" : "&HotelAmenityFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(HotelAmenityFK_1.ToString(), true)) +
                (HotelAmenityFK_2 == null ? "" : "&HotelAmenityFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(HotelAmenityFK_2.ToString(), true)) +
                (Quantity_1 == null ? "" : "&Quantity_1=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_1.ToString(), true)) +
                (Quantity_2 == null ? "" : "&Quantity_2=" + ErpWeb.Services.MyCode.Utils.valNull(Quantity_2.ToString(), true)) +
                (Notes_1 == null ? "" : "&Notes_1=" + HttpUtility.UrlEncode(ErpWeb.Services.MyCode.Utils.valNull(Notes_1, false))) +
                (DateStarted_1 == null ? "" : "&DateStarted_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1))) +
                (DateStarted_2 == null ? "" : "&DateStarted_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2))) +
                (DateStopped_1 == null ? "" : "&DateStopped_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_1))) +
                (DateStopped_2 == null ? "" : "&DateStopped_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStopped_2))) +
                (BillTo_1 == null ? "" : "&BillTo_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillTo_1.ToString(), true)) +
                (BillTo_2 == null ? "" : "&BillTo_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillTo_2.ToString(), true)) +
                (BillingServiceItemFK_1 == null ? "" : "&BillingServiceItemFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceItemFK_1.ToString(), true)) +
                (BillingServiceItemFK_2 == null ? "" : "&BillingServiceItemFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(BillingServiceItemFK_2.ToString(), true))
                ;
            // The result starts with `&` rather than `?`, so it can be appended after other
            // parameters.
            return x;
        }
    }
}
