/*
 * Holds a guest-stay search form as pairs of optional criteria, where each _1 property is a range
 * start and each _2 property a range end, and turns them into a text command that calls a stored
 * procedure. Model binding fills the public criteria from the request, and validation attributes
 * check each one. Search then reads the procedure name, two session values and whichever criteria
 * are set. It joins them into a single string of named parameters for the caller to run. No state
 * is shared beyond the instance's own properties and the session read through Utils.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SysDataSP is excluded from MVC model binding, so a posted field of that name cannot replace
    /// the procedure that Search calls.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GuestStay_Search
    {
        /// <summary>
        /// This is the default procedure name that Search puts at the start of the command, before
        /// the parameter list.
        /// </summary>
        private string _sysDataSP = "[PelvoNex].dbo.[OT_GuestStayERPSearch]";

        public GuestStay_Search()
{
}

        public string SysDataSP
        {
            // The getter is private, so only this class can read the procedure name, while the
            // public setter still lets other code assign it.
            private get
            {
                return _sysDataSP;
            }

            set
            {
                _sysDataSP = value;
            }
        }

        /// <summary>
        /// Range-start criteria carry RegularExpression and Display attributes; a null value means
        /// the filter is left out of the command entirely.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> EntryID_1 { get; set; }

        [Display(Name = "GuestRegistrationFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> GuestRegistrationFK_1 { get; set; }

        [Display(Name = "HotelRoomFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> HotelRoomFK_1 { get; set; }

        /// <summary>
        /// Dates render and edit as day, three-letter month and four-digit year, for example
        /// 05-Mar-2021.
        /// </summary>
        [Display(Name = "Checkin"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public System.Nullable<System.DateTime> Checkin_1 { get; set; }

        [Display(Name = "RoomRate"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> RoomRate_1 { get; set; }

        [Display(Name = "Checkout"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date)]
        public System.Nullable<System.DateTime> Checkout_1 { get; set; }

        /// <summary>
        /// IsExtendedCheckout has only a display name, with no pattern or range check.
        /// </summary>
        [Display(Name = "IsExtendedCheckout")]
        public System.Nullable<bool> IsExtendedCheckout_1 { get; set; }

        [Display(Name = "BillingServiceItemFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> BillingServiceItemFK_1 { get; set; }

        [Display(Name = "BillTo"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public System.Nullable<int> BillTo_1 { get; set; }

        /// <summary>
        /// Notes is limited to 250 characters by MaxLength.
        /// </summary>
        [Display(Name = "Notes"), MaxLength(250)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Each range-end property has a GenericCompare attribute. It points at the matching _1
        /// property with the GreaterThanOrEqual operator, and its message states that the end must
        /// not be below the start.
        /// </summary>
        [Display(Name = "EntryID"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> EntryID_2 { get; set; }

        [Display(Name = "GuestRegistrationFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "GuestRegistrationFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> GuestRegistrationFK_2 { get; set; }

        [Display(Name = "HotelRoomFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "HotelRoomFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> HotelRoomFK_2 { get; set; }

        [Display(Name = "Checkin"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "Checkin_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> Checkin_2 { get; set; }

        [Display(Name = "RoomRate"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "RoomRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> RoomRate_2 { get; set; }

        [Display(Name = "Checkout"), DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true), DataType(DataType.Date), GenericCompare(CompareToPropertyName = "Checkout_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<System.DateTime> Checkout_2 { get; set; }

        [Display(Name = "IsExtendedCheckout")]
        public System.Nullable<bool> IsExtendedCheckout_2 { get; set; }

        [Display(Name = "BillingServiceItemFK"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> BillingServiceItemFK_2 { get; set; }

        [Display(Name = "BillTo"), RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers"), GenericCompare(CompareToPropertyName = "BillTo_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public System.Nullable<int> BillTo_2 { get; set; }

        [Display(Name = "Notes"), MaxLength(250)]
        public string Notes_2 { get; set; }

        /// <summary>
        /// Search only builds and returns text. It does not open a connection or run the command.
        /// </summary>
        public string Search()
        {
            // The command always starts with the procedure name, a space, @EntryID from the
            // session user entry, and @SessionID, which is passed through
            // Utils.SingleQuotesExceptNull. Each optional parameter then carries its own leading
            // comma, so the list never ends with a stray comma. Numeric filters pass true as
            // valNull's second argument, Notes passes false, and date filters go through
            // Utils.ToDateString first. For example, if only EntryID_1 is 5, the command adds
            // ",@EntryIDFrom=" plus what valNull returns for "5". Notes is added whenever it is
            // non-null, even when it is empty.
            return SysDataSP + " @EntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ",@SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + (EntryID_1.HasValue ? ",@EntryIDFrom=" + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ",@EntryIDTo=" + Utils.valNull(EntryID_2.ToString(), true) : "") + (GuestRegistrationFK_1.HasValue ? ",@GuestRegistrationFKFrom=" + Utils.valNull(GuestRegistrationFK_1.ToString(), true) : "") + (GuestRegistrationFK_2.HasValue ? ",@GuestRegistrationFKTo=" + Utils.valNull(GuestRegistrationFK_2.ToString(), true) : "") + (HotelRoomFK_1.HasValue ? ",@HotelRoomFKFrom=" + Utils.valNull(HotelRoomFK_1.ToString(), true) : "") + (HotelRoomFK_2.HasValue ? ",@HotelRoomFKTo=" + Utils.valNull(HotelRoomFK_2.ToString(), true) : "") + (Checkin_1.HasValue ? ",@CheckinFrom=" + Utils.valNull(Utils.ToDateString(Checkin_1)) : "") + (Checkin_2.HasValue ? ",@CheckinTo=" + Utils.valNull(Utils.ToDateString(Checkin_2)) : "") + (RoomRate_1.HasValue ? ",@RoomRateFrom=" + Utils.valNull(RoomRate_1.ToString(), true) : "") + (RoomRate_2.HasValue ? ",@RoomRateTo=" + Utils.valNull(RoomRate_2.ToString(), true) : "") + (Checkout_1.HasValue ? ",@CheckoutFrom=" + Utils.valNull(Utils.ToDateString(Checkout_1)) : "") + (Checkout_2.HasValue ? ",@CheckoutTo=" + Utils.valNull(Utils.ToDateString(Checkout_2)) : "") + (IsExtendedCheckout_1.HasValue ? ",@IsExtendedCheckoutFrom=" + Utils.valNull(IsExtendedCheckout_1.ToString(), true) : "") + (BillingServiceItemFK_1.HasValue ? ",@BillingServiceItemFKFrom=" + Utils.valNull(BillingServiceItemFK_1.ToString(), true) : "") + (BillingServiceItemFK_2.HasValue ? ",@BillingServiceItemFKTo=" + Utils.valNull(BillingServiceItemFK_2.ToString(), true) : "") + (BillTo_1.HasValue ? ",@BillToFrom=" + Utils.valNull(BillTo_1.ToString(), true) : "") + (BillTo_2.HasValue ? ",@BillToTo=" + Utils.valNull(BillTo_2.ToString(), true) : "") + (Notes_1 is object ? ",@NotesFrom=" + Utils.valNull(Notes_1, false) : "");
        }
    }
}
