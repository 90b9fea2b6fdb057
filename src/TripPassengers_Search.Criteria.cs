/*
 * Builds a search request string for trip passenger records from a set of optional range filters
 * bound from a web form. Each filtered column has a start property (suffix _1) and an end property
 * (suffix _2). The end property is validated against its start property. Search() begins with the
 * stored procedure name, a search mode and two session values. It then appends one parameter for
 * every filter property that has a value, in declaration order, start before end. Model binding is
 * told to skip SysDataSP, so a posted form cannot replace the procedure name.
 */
using System.Globalization;
namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class TripPassengers_Search
    {
        /// <summary>
        /// Every filter property starts as null, so calling Search() on a fresh instance yields
        /// only the procedure name, mode and session parameters.
        /// </summary>
        public TripPassengers_Search()
        {
        }
/// <summary>
/// Start values of the ranges; a null start adds nothing to the search string.
/// </summary>
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TripFK")]
        public int? TripFK_1 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TripTicketFK")]
        public int? TripTicketFK_1 { get; set; }
/// <summary>
/// With the format string "{0:0.00}", both display and edit mode show a value such as 12.5 as
/// 12.50.
/// </summary>
[System.ComponentModel.DataAnnotations.Display(Name = "AmountPaid")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public decimal? AmountPaid_1 { get; set; }
/// <summary>
/// Being a byte, the rating accepts only 0 through 255; a larger posted value fails binding instead
/// of wrapping.
/// </summary>
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TripRating")]
        public byte? TripRating_1 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
        public int? IcePaymentFK_1 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "ChatLoginFK")]
        public int? ChatLoginFK_1 { get; set; }
/// <summary>
/// End values of the ranges; each carries a GreaterThanOrEqual compare against its _1 counterpart,
/// so for example EntryID_1 = 9 with EntryID_2 = 5 reports the end-before-start error message.
/// </summary>
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
[GenericCompare(CompareToPropertyName = "TripFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "TripFK")]
        public int? TripFK_2 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TripTicketFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TripTicketFK")]
        public int? TripTicketFK_2 { get; set; }
/// <summary>
/// Attribute order varies between properties here; it does not change which checks apply.
/// </summary>
[System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [System.ComponentModel.DataAnnotations.Display(Name = "AmountPaid")]
        [GenericCompare(CompareToPropertyName = "AmountPaid_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public decimal? AmountPaid_2 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "TripRating_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "TripRating")]
        public byte? TripRating_2 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [System.ComponentModel.DataAnnotations.Display(Name = "IcePaymentFK")]
        [GenericCompare(CompareToPropertyName = "IcePaymentFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? IcePaymentFK_2 { get; set; }
[System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ChatLoginFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [System.ComponentModel.DataAnnotations.Display(Name = "ChatLoginFK")]
        public int? ChatLoginFK_2 { get; set; }
/// <summary>
/// The private getter lets only this class read the name, and the Bind exclusion keeps it at this
/// default unless code sets it directly.
/// </summary>
public string SysDataSP { private get; set; } = "PS_CRUD_TripPassengers";
/// <summary>
/// Returns the request text rather than running anything; the caller decides how to send it.
/// </summary>
public string Search()
        {
            // Start and end values go under the same parameter name, start first, so EntryID_1 = 5
            // and EntryID_2 = 9 produce "&@EntryID=" twice, first for 5, then for 9, each wrapped
            // by valNull; with only one bound set, that name appears once. Decimals are formatted
            // with the invariant culture, so 12.5 always becomes "12.5" even under a culture that
            // writes "12,5". Integer and byte values use default ToString, which has no
            // separators. The two session reads pass an empty string as their default argument.
            return SysDataSP + "&Mode=Search&@EntryID_UserRightsCheck=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "&@EntryIDxSessionID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "")  + (EntryID_1.HasValue ? "&@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true) : "")  + (EntryID_2.HasValue ? "&@EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true) : "")  + (TripFK_1.HasValue ? "&@TripFK=" + ErpWeb.Services.MyCode.Utils.valNull(TripFK_1.ToString(), true) : "")  + (TripFK_2.HasValue ? "&@TripFK=" + ErpWeb.Services.MyCode.Utils.valNull(TripFK_2.ToString(), true) : "")  + (TripTicketFK_1.HasValue ? "&@TripTicketFK=" + ErpWeb.Services.MyCode.Utils.valNull(TripTicketFK_1.ToString(), true) : "")  + (TripTicketFK_2.HasValue ? "&@TripTicketFK=" + ErpWeb.Services.MyCode.Utils.valNull(TripTicketFK_2.ToString(), true) : "")  + (AmountPaid_1.HasValue ? "&@AmountPaid=" + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + (AmountPaid_2.HasValue ? "&@AmountPaid=" + ErpWeb.Services.MyCode.Utils.valNull(AmountPaid_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "")  + (TripRating_1.HasValue ? "&@TripRating=" + ErpWeb.Services.MyCode.Utils.valNull(TripRating_1.ToString(), true) : "")  + (TripRating_2.HasValue ? "&@TripRating=" + ErpWeb.Services.MyCode.Utils.valNull(TripRating_2.ToString(), true) : "")  + (IcePaymentFK_1.HasValue ? "&@IcePaymentFK=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_1.ToString(), true) : "")  + (IcePaymentFK_2.HasValue ? "&@IcePaymentFK=" + ErpWeb.Services.MyCode.Utils.valNull(IcePaymentFK_2.ToString(), true) : "")  + (ChatLoginFK_1.HasValue ? "&@ChatLoginFK=" + ErpWeb.Services.MyCode.Utils.valNull(ChatLoginFK_1.ToString(), true) : "")  + (ChatLoginFK_2.HasValue ? "&@ChatLoginFK=" + ErpWeb.Services.MyCode.Utils.valNull(ChatLoginFK_2.ToString(), true) : "");
        }
    }
}
