/*
 * Carries a booking search form's criteria as nullable start and end values and turns them into
 * one command string that names a stored procedure and passes the set criteria as named arguments.
 * Most searchable columns have a _1 property holding the start value and a _2 property holding the
 * end value. The comparison attribute on the end value requires it to be no smaller than the start
 * value. Model binding fills the properties and the validation attributes check them. Search then
 * reads them in a fixed order. Nothing in the class runs a query itself; it only returns the text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Model binding leaves SysDataSP untouched, so the procedure name in the command can't come
    /// from posted form fields; code can still assign it through the public setter.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class GuestBooking_Search
    {

#region "OBJECT PROPERTIES"
		/// <summary>
		/// Backing fields for the start-of-range criteria; each stays null until bound or assigned,
		/// and a null field adds no argument to the Search output.
		/// </summary>
		private int? _EntryID1;
		private int? _BookedBy1;
		private int? _AdultCount1;
		private int? _ChildrenCount1;
		private DateTime? _ExpectedCheckin1;
		private DateTime? _ExpectedCheckout1;
		private decimal? _RoomRate1;
		private int? _BillingServiceItemFK1;
		private DateTime? _DateCancelled1;
		private string _Notes1;
		private int? _HotelRoomFK1;
		private bool? _IsHourly1;
		private bool? _IsDaily1;
		private bool? _IsWeekly1;
		private bool? _IsMonthly1;
		private bool? _IsAnnual1;
		/// <summary>
		/// Backing fields for the end-of-range criteria, read and written through the matching _2
		/// properties.
		/// </summary>
		private int? _EntryID2;
		private int? _BookedBy2;
		private int? _AdultCount2;
		private int? _ChildrenCount2;
		private DateTime? _ExpectedCheckin2;
		private DateTime? _ExpectedCheckout2;
		private decimal? _RoomRate2;
		private int? _BillingServiceItemFK2;
		private DateTime? _DateCancelled2;
		private string _Notes2;
		private int? _HotelRoomFK2;
		private bool? _IsHourly2;
		private bool? _IsDaily2;
		private bool? _IsWeekly2;
		private bool? _IsMonthly2;
		private bool? _IsAnnual2;
		/// <summary>
		/// Stored procedure name that Search puts at the head of its command; it keeps this default
		/// unless code sets SysDataSP.
		/// </summary>
		private string _sysDataSP = "axp_GuestBooking_Search";

		/// <summary>
		/// The regular expression is matched against the value's text form. A negative number such
		/// as -3 therefore fails validation because of its minus sign, while 0 and positive whole
		/// numbers pass. A null value is not checked.
		/// </summary>
		[Display(Name = "EntryID")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_1 { get { return _EntryID1; } set { _EntryID1 = value; } }

		[Display(Name = "BookedBy")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BookedBy_1 { get { return _BookedBy1; } set { _BookedBy1 = value; } }

		[Display(Name = "AdultCount")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AdultCount_1 { get { return _AdultCount1; } set { _AdultCount1 = value; } }

		[Display(Name = "ChildrenCount")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ChildrenCount_1 { get { return _ChildrenCount1; } set { _ChildrenCount1 = value; } }

		/// <summary>
		/// Dates are shown as day, abbreviated month name and four-digit year;
		/// ApplyFormatInEditMode makes edit fields use the same pattern instead of the default date
		/// format.
		/// </summary>
		[Display(Name = "ExpectedCheckin")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedCheckin_1 { get { return _ExpectedCheckin1; } set { _ExpectedCheckin1 = value; } }

		[Display(Name = "ExpectedCheckout")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedCheckout_1 { get { return _ExpectedCheckout1; } set { _ExpectedCheckout1 = value; } }

		/// <summary>
		/// Rates display with exactly two decimals, so 12.5 shows as 12.50 and 7 as 7.00, in edit
		/// fields as well as read-only views.
		/// </summary>
		[Display(Name = "RoomRate")]
		[DataType(DataType.Currency)]
		[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? RoomRate_1 { get { return _RoomRate1; } set { _RoomRate1 = value; } }

		[Display(Name = "BillingServiceItemFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK_1 { get { return _BillingServiceItemFK1; } set { _BillingServiceItemFK1 = value; } }

		[Display(Name = "DateCancelled")]
		[DataType(DataType.Date)]
		[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCancelled_1 { get { return _DateCancelled1; } set { _DateCancelled1 = value; } }

		/// <summary>
		/// Notes are capped at 800 characters by validation. Search sends this value whenever it is
		/// not null, so an empty string is still passed as an argument.
		/// </summary>
		[Display(Name = "Notes")]
		[MaxLength(800)]
		public string Notes_1 { get { return _Notes1; } set { _Notes1 = value; } }

		[Display(Name = "HotelRoomFK")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HotelRoomFK_1 { get { return _HotelRoomFK1; } set { _HotelRoomFK1 = value; } }

		/// <summary>
		/// The frequency flags are three-state. Null leaves the flag out of the search. True or
		/// false is turned into its text form, True or False, and that text is passed on to
		/// valNull.
		/// </summary>
		[Display(Name = "IsHourly")]
		public bool? IsHourly_1 { get { return _IsHourly1; } set { _IsHourly1 = value; } }

		[Display(Name = "IsDaily")]
		public bool? IsDaily_1 { get { return _IsDaily1; } set { _IsDaily1 = value; } }

		[Display(Name = "IsWeekly")]
		public bool? IsWeekly_1 { get { return _IsWeekly1; } set { _IsWeekly1 = value; } }

		[Display(Name = "IsMonthly")]
		public bool? IsMonthly_1 { get { return _IsMonthly1; } set { _IsMonthly1 = value; } }

		[Display(Name = "IsAnnual")]
		public bool? IsAnnual_1 { get { return _IsAnnual1; } set { _IsAnnual1 = value; } }

		/// <summary>
		/// The comparison attribute ties this end value to EntryID_1 and requires it to be greater
		/// than or equal to it. A range of 10 to 4 is therefore rejected with the end-value
		/// message; the start property carries no matching check.
		/// </summary>
		[Display(Name = "EntryID")]
			[GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? EntryID_2 { get { return _EntryID2; } set { _EntryID2 = value; } }

		[Display(Name = "BookedBy")]
			[GenericCompare(CompareToPropertyName = "BookedBy_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BookedBy_2 { get { return _BookedBy2; } set { _BookedBy2 = value; } }

		[Display(Name = "AdultCount")]
			[GenericCompare(CompareToPropertyName = "AdultCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? AdultCount_2 { get { return _AdultCount2; } set { _AdultCount2 = value; } }

		[Display(Name = "ChildrenCount")]
			[GenericCompare(CompareToPropertyName = "ChildrenCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? ChildrenCount_2 { get { return _ChildrenCount2; } set { _ChildrenCount2 = value; } }

		/// <summary>
		/// Date ranges use the same greater-or-equal rule against the start property, so an end
		/// check-in date earlier than the start one fails validation while equal dates pass.
		/// </summary>
		[Display(Name = "ExpectedCheckin")]
			[GenericCompare(CompareToPropertyName = "ExpectedCheckin_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedCheckin_2 { get { return _ExpectedCheckin2; } set { _ExpectedCheckin2 = value; } }

		[Display(Name = "ExpectedCheckout")]
			[GenericCompare(CompareToPropertyName = "ExpectedCheckout_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? ExpectedCheckout_2 { get { return _ExpectedCheckout2; } set { _ExpectedCheckout2 = value; } }

		/// <summary>
		/// The rate range compares decimals, so a start of 80.00 with an end of 79.99 is rejected,
		/// while 80.00 to 80.00 passes.
		/// </summary>
		[Display(Name = "RoomRate")]
			[GenericCompare(CompareToPropertyName = "RoomRate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[DataType(DataType.Currency)]
			[DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
		public decimal? RoomRate_2 { get { return _RoomRate2; } set { _RoomRate2 = value; } }

		[Display(Name = "BillingServiceItemFK")]
			[GenericCompare(CompareToPropertyName = "BillingServiceItemFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? BillingServiceItemFK_2 { get { return _BillingServiceItemFK2; } set { _BillingServiceItemFK2 = value; } }

		[Display(Name = "DateCancelled")]
			[GenericCompare(CompareToPropertyName = "DateCancelled_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[DataType(DataType.Date)]
			[DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? DateCancelled_2 { get { return _DateCancelled2; } set { _DateCancelled2 = value; } }

		[Display(Name = "Notes")]
			[MaxLength(800)]
		public string Notes_2 { get { return _Notes2; } set { _Notes2 = value; } }

		[Display(Name = "HotelRoomFK")]
			[GenericCompare(CompareToPropertyName = "HotelRoomFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
			[RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
		public int? HotelRoomFK_2 { get { return _HotelRoomFK2; } set { _HotelRoomFK2 = value; } }

		[Display(Name = "IsHourly")]
		public bool? IsHourly_2 { get { return _IsHourly2; } set { _IsHourly2 = value; } }

		[Display(Name = "IsDaily")]
		public bool? IsDaily_2 { get { return _IsDaily2; } set { _IsDaily2 = value; } }

		[Display(Name = "IsWeekly")]
		public bool? IsWeekly_2 { get { return _IsWeekly2; } set { _IsWeekly2 = value; } }

		[Display(Name = "IsMonthly")]
		public bool? IsMonthly_2 { get { return _IsMonthly2; } set { _IsMonthly2 = value; } }

		[Display(Name = "IsAnnual")]
		public bool? IsAnnual_2 { get { return _IsAnnual2; } set { _IsAnnual2 = value; } }

		/// <summary>
		/// The getter is private, so only code inside this class, namely Search, can read the
		/// procedure name, while outside code may still replace it.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }

		#endregion


#region "METHODS"
      
        public string Search()
        {
            // Each numeric and flag value is turned into text with ToString and passed through
            // valNull(true). Dates go through ToDateString and then valNull with no argument, and
            // Notes uses valNull(false). Unset criteria contribute an empty string, so the command
            // holds no named argument for a missing value and no stray comma either.
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID) + ",'" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
				(EntryID_1.HasValue ? ", @EntryID=" + EntryID_1.ToString().valNull(true) : "") + 
				(EntryID_2.HasValue ? ", @EntryID2=" + EntryID_2.ToString().valNull(true) : "") + 
				(BookedBy_1.HasValue ? ", @BookedBy=" + BookedBy_1.ToString().valNull(true) : "") + 
				(BookedBy_2.HasValue ? ", @BookedBy2=" + BookedBy_2.ToString().valNull(true) : "") + 
				(AdultCount_1.HasValue ? ", @AdultCount=" + AdultCount_1.ToString().valNull(true) : "") + 
				(AdultCount_2.HasValue ? ", @AdultCount2=" + AdultCount_2.ToString().valNull(true) : "") + 
				(ChildrenCount_1.HasValue ? ", @ChildrenCount=" + ChildrenCount_1.ToString().valNull(true) : "") + 
				(ChildrenCount_2.HasValue ? ", @ChildrenCount2=" + ChildrenCount_2.ToString().valNull(true) : "") + 
				(ExpectedCheckin_1.HasValue ? ", @ExpectedCheckin=" + ExpectedCheckin_1.ToDateString().valNull() : "") + 
				(ExpectedCheckin_2.HasValue ? ", @ExpectedCheckin2=" + ExpectedCheckin_2.ToDateString().valNull() : "") + 
				(ExpectedCheckout_1.HasValue ? ", @ExpectedCheckout=" + ExpectedCheckout_1.ToDateString().valNull() : "") + 
				(ExpectedCheckout_2.HasValue ? ", @ExpectedCheckout2=" + ExpectedCheckout_2.ToDateString().valNull() : "") + 
				(RoomRate_1.HasValue ? ", @RoomRate=" + RoomRate_1.ToString().valNull(true) : "") + 
				(RoomRate_2.HasValue ? ", @RoomRate2=" + RoomRate_2.ToString().valNull(true) : "") + 
				(BillingServiceItemFK_1.HasValue ? ", @BillingServiceItemFK=" + BillingServiceItemFK_1.ToString().valNull(true) : "") + 
				(BillingServiceItemFK_2.HasValue ? ", @BillingServiceItemFK2=" + BillingServiceItemFK_2.ToString().valNull(true) : "") + 
				(DateCancelled_1.HasValue ? ", @DateCancelled=" + DateCancelled_1.ToDateString().valNull() : "") + 
				(DateCancelled_2.HasValue ? ", @DateCancelled2=" + DateCancelled_2.ToDateString().valNull() : "") + 
				(Notes_1 != null ? ", @Notes=" + Notes_1.valNull(false) : "") + 
				(HotelRoomFK_1.HasValue ? ", @HotelRoomFK=" + HotelRoomFK_1.ToString().valNull(true) : "") + 
				(HotelRoomFK_2.HasValue ? ", @HotelRoomFK2=" + HotelRoomFK_2.ToString().valNull(true) : "") + 
				(IsHourly_1.HasValue ? ", @IsHourly=" + IsHourly_1.ToString().valNull(true) : "") + 
				(IsDaily_1.HasValue ? ", @IsDaily=" + IsDaily_1.ToString().valNull(true) : "") + 
				(IsWeekly_1.HasValue ? ", @IsWeekly=" + IsWeekly_1.ToString().valNull(true) : "") + 
				(IsMonthly_1.HasValue ? ", @IsMonthly=" + IsMonthly_1.ToString().valNull(true) : "") + 
				(IsAnnual_1.HasValue ? ", @IsAnnual=" + IsAnnual_1.ToString().valNull(true) : "");
        }


        #endregion
    }
}
