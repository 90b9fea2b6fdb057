/*
 * Holds range filters for hotel room category records and turns them into a single T-SQL exec
 * command string. Each filterable column appears as a pair of properties. The _1 property is the
 * start bound, and the _2 property carries a GenericCompare rule against its _1 partner. Display
 * and validation attributes on each pair are applied by MVC binding and views. Search then reads
 * every pair and appends only the bounds that hold a value, so an empty form yields just the fixed
 * parameters and the session values.
 */
using System.Globalization;
using System;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Bind Exclude stops the MVC model binder from filling SysDataSP from form or query values.
	/// The procedure name can therefore come only from its initializer or from code that sets the
	/// property directly.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class HotelRoomCategory_Search
    {
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }
        /// <summary>
        /// End of the EntryID range. GenericCompare is configured against EntryID_1 with
        /// GreaterThanOrEqual, so equal bounds such as 7 and 7 satisfy the rule.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "EntryID")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }
        /// <summary>
        /// Start of the HotelFK range, limited to unsigned digits like the other integer bounds.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "HotelFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> HotelFK_1 { get; set; }
        /// <summary>
        /// End of the HotelFK range, paired with HotelFK_1 by the same greater-or-equal comparison.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "HotelFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HotelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> HotelFK_2 { get; set; }
        [System.ComponentModel.DataAnnotations.Display(Name = "RoomCategoryFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> RoomCategoryFK_1 { get; set; }
        /// <summary>
        /// End of the RoomCategoryFK range, compared against RoomCategoryFK_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "RoomCategoryFK")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "RoomCategoryFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> RoomCategoryFK_2 { get; set; }
        /// <summary>
        /// Start of the TotalCategoryRooms range. It is a decimal typed as Currency and formatted
        /// with two fixed decimals in both display and edit mode, so a value of 3 renders as 3.00.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TotalCategoryRooms")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> TotalCategoryRooms_1 { get; set; }
        /// <summary>
        /// End of the TotalCategoryRooms range. Unlike the integer pairs it has no digits-only
        /// pattern, so fractional values pass validation and are sent with an invariant decimal
        /// point.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "TotalCategoryRooms")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "TotalCategoryRooms_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> TotalCategoryRooms_2 { get; set; }
        /// <summary>
        /// Start of the DailyRate range; the 0.00 format renders 12.5 as 12.50 in views and edit
        /// boxes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DailyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> DailyRate_1 { get; set; }
        /// <summary>
        /// End of the DailyRate range, checked against DailyRate_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DailyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DailyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> DailyRate_2 { get; set; }
        /// <summary>
        /// Start of the DailyRateExtendedCheckOut range, with the same currency display rules as
        /// the other rate bounds.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DailyRateExtendedCheckOut")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> DailyRateExtendedCheckOut_1 { get; set; }
        /// <summary>
        /// End of the DailyRateExtendedCheckOut range, compared against
        /// DailyRateExtendedCheckOut_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DailyRateExtendedCheckOut")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DailyRateExtendedCheckOut_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> DailyRateExtendedCheckOut_2 { get; set; }
        /// <summary>
        /// Start of the WeeklyRate range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "WeeklyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> WeeklyRate_1 { get; set; }
        /// <summary>
        /// End of the WeeklyRate range, required by its GenericCompare setting to be at least
        /// WeeklyRate_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "WeeklyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WeeklyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> WeeklyRate_2 { get; set; }
        /// <summary>
        /// Start of the MonthlyRate range. The two-decimal format affects only rendering: Search
        /// sends the full decimal through ToString, so 12.345 is sent as 12.345, not 12.35.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "MonthlyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> MonthlyRate_1 { get; set; }
        /// <summary>
        /// End of the MonthlyRate range, compared against MonthlyRate_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "MonthlyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MonthlyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> MonthlyRate_2 { get; set; }
        /// <summary>
        /// Start of the DateStarted range. It is typed as Date so views show only the date part,
        /// formatted as a two-digit day, abbreviated month name and four-digit year. The month
        /// abbreviation follows the current culture.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStarted_1 { get; set; }
        /// <summary>
        /// End of the DateStarted range, compared with DateStarted_1 so the end date may not come
        /// before the start date.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStarted")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStarted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateStarted_2 { get; set; }
        /// <summary>
        /// Start of the DateStopped range. Search passes it to Utils.ToDateString rather than
        /// formatting it in this class.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<System.DateTime> DateStopped_1 { get; set; }
        /// <summary>
        /// End of the DateStopped range, compared against DateStopped_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "DateStopped")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Date)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateStopped_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<System.DateTime> DateStopped_2 { get; set; }
        /// <summary>
        /// Start of the AnnualRate range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AnnualRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> AnnualRate_1 { get; set; }
        /// <summary>
        /// End of the AnnualRate range, compared against AnnualRate_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "AnnualRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AnnualRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> AnnualRate_2 { get; set; }
        /// <summary>
        /// Start of the HourlyRate range.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "HourlyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> HourlyRate_1 { get; set; }
        /// <summary>
        /// End of the HourlyRate range, compared against HourlyRate_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "HourlyRate")]
        [System.ComponentModel.DataAnnotations.DataType(System.ComponentModel.DataAnnotations.DataType.Currency)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "HourlyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> HourlyRate_2 { get; set; }
        /// <summary>
        /// Start of the MinimumHours range, an integer bound under the same digits-only pattern as
        /// the key ranges.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "MinimumHours")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> MinimumHours_1 { get; set; }
        /// <summary>
        /// End of the MinimumHours range, compared against MinimumHours_1.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(Name = "MinimumHours")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MinimumHours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> MinimumHours_2 { get; set; }

        /// <summary>
        /// Stored procedure name placed directly after "exec". The getter is private, so outside
        /// code can replace the name but never read it back. When nothing else sets it, the
        /// initializer supplies dbo.HotelRoomCategory_S5.
        /// </summary>
        public String SysDataSP { private get; set; } = "dbo.HotelRoomCategory_S5";

        /// <summary>
        /// Builds the command text and returns it without opening a connection or running anything.
        /// It reads two session entries through Utils.GetSessionValue, passing "NULL" as the second
        /// argument each time. Because of this, the result depends on the current session as well
        /// as on the filter properties.
        /// </summary>
        public String Search()
        {
            // Argument order is fixed. @Flag = 1 and @EntryID = -4 come first, then @UserEntryID
            // and @SessionID, with the session ID wrapped by Utils.SingleQuotesExceptNull. After
            // that, each bound follows in declaration order. Every argument starts with a comma,
            // so the list stays well formed however many bounds are skipped, and a bound without a
            // value adds an empty string. Decimals use InvariantCulture; under a culture with a
            // comma separator, 12.5 would become 12,5, and the comma would split it into two
            // arguments. For example, setting only EntryID_1 = 5 appends ",@EntryID_1 = " plus
            // what Utils.valNull returns for "5".
            return "exec " + SysDataSP +
                      " @Flag = 1" +
                      ",@EntryID = -4" +
                      ",@UserEntryID = " +
                      Utils.GetSessionValue(Sessions.UserEntryID, "NULL") +
                      ",@SessionID = " +
                      Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL")) +
                      (EntryID_1.HasValue ? ",@EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true) : "") +
                      (EntryID_2.HasValue ? ",@EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true) : "") +
                      (HotelFK_1.HasValue ? ",@HotelFK_1 = " + Utils.valNull(HotelFK_1.ToString(), true) : "") +
                      (HotelFK_2.HasValue ? ",@HotelFK_2 = " + Utils.valNull(HotelFK_2.ToString(), true) : "") +
                      (RoomCategoryFK_1.HasValue ? ",@RoomCategoryFK_1 = " + Utils.valNull(RoomCategoryFK_1.ToString(), true) : "") +
                      (RoomCategoryFK_2.HasValue ? ",@RoomCategoryFK_2 = " + Utils.valNull(RoomCategoryFK_2.ToString(), true) : "") +
                      (TotalCategoryRooms_1.HasValue ? ",@TotalCategoryRooms_1 = " + Utils.valNull(TotalCategoryRooms_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (TotalCategoryRooms_2.HasValue ? ",@TotalCategoryRooms_2 = " + Utils.valNull(TotalCategoryRooms_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (DailyRate_1.HasValue ? ",@DailyRate_1 = " + Utils.valNull(DailyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (DailyRate_2.HasValue ? ",@DailyRate_2 = " + Utils.valNull(DailyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (DailyRateExtendedCheckOut_1.HasValue ? ",@DailyRateExtendedCheckOut_1 = " + Utils.valNull(DailyRateExtendedCheckOut_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (DailyRateExtendedCheckOut_2.HasValue ? ",@DailyRateExtendedCheckOut_2 = " + Utils.valNull(DailyRateExtendedCheckOut_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (WeeklyRate_1.HasValue ? ",@WeeklyRate_1 = " + Utils.valNull(WeeklyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (WeeklyRate_2.HasValue ? ",@WeeklyRate_2 = " + Utils.valNull(WeeklyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (MonthlyRate_1.HasValue ? ",@MonthlyRate_1 = " + Utils.valNull(MonthlyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (MonthlyRate_2.HasValue ? ",@MonthlyRate_2 = " + Utils.valNull(MonthlyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (DateStarted_1.HasValue ? ",@DateStarted_1 = " + Utils.valNull(Utils.ToDateString(DateStarted_1)) : "") +
                      (DateStarted_2.HasValue ? ",@DateStarted_2 = " + Utils.valNull(Utils.ToDateString(DateStarted_2)) : "") +
                      (DateStopped_1.HasValue ? ",@DateStopped_1 = " + Utils.valNull(Utils.ToDateString(DateStopped_1)) : "") +
                      (DateStopped_2.HasValue ? ",@DateStopped_2 = " + Utils.valNull(Utils.ToDateString(DateStopped_2)) : "") +
                      (AnnualRate_1.HasValue ? ",@AnnualRate_1 = " + Utils.valNull(AnnualRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (AnnualRate_2.HasValue ? ",@AnnualRate_2 = " + Utils.valNull(AnnualRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (HourlyRate_1.HasValue ? ",@HourlyRate_1 = " + Utils.valNull(HourlyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (HourlyRate_2.HasValue ? ",@HourlyRate_2 = " + Utils.valNull(HourlyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) : "") +
                      (MinimumHours_1.HasValue ? ",@MinimumHours_1 = " + Utils.valNull(MinimumHours_1.ToString(), true) : "") +
                      (MinimumHours_2.HasValue ? ",@MinimumHours_2 = " + Utils.valNull(MinimumHours_2.ToString(), true) : "");
        }
    }
}
