/*
 * Holds the criteria of a hotel amenity search form and turns them into one command string that
 * names a stored procedure and lists its arguments. Most criteria come in pairs: the _1 property
 * is the start of a range and the _2 property its end. Validation attributes check each value's
 * format, and most end properties carry a GenericCompare rule set against their start property.
 * After model binding fills the properties, Search reads them, adds the current user and session
 * from session state, and joins everything with commas in a fixed order after the procedure name.
 */
using System.Globalization;
using ErpWeb.Services.Models;
using System;
using System.Data.Common;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using ErpWeb.Services.Models;
using System.Data.SqlClient;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Excluding SysDataSP from binding means a posted form field of that name is ignored, so a
    /// request cannot change the procedure name suffix that Search appends.
    /// </summary>
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public class HotelAmenity_Search
    {
        /// <summary>
        /// The MVC default model binder creates the instance through this parameterless constructor
        /// and then sets the posted properties.
        /// </summary>
        public HotelAmenity_Search()
        {
        }
        /// <summary>
        /// Start of the EntryID range. The pattern accepts digits only, so a negative number fails
        /// validation. A null value passes, because RegularExpression does not validate null.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        /// <summary>
        /// Start of the HotelFK range, under the same digits-only rule as EntryID_1.
        /// </summary>
        [Display(Name = "HotelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> HotelFK_1 { get; set; }

        /// <summary>
        /// Start of the AmenityFK range, under the same digits-only rule.
        /// </summary>
        [Display(Name = "AmenityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> AmenityFK_1 { get; set; }

        /// <summary>
        /// Start of the Capacity range, under the same digits-only rule.
        /// </summary>
        [Display(Name = "Capacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Capacity_1 { get; set; }

        /// <summary>
        /// Shown and edited as a two-digit day, a three-letter month and a four-digit year.
        /// DataType.Date asks the editor for a date without a time.
        /// </summary>
        [Display(Name = "DateSupplied")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> DateSupplied_1 { get; set; }

        /// <summary>
        /// Start of the DateRemoved range, with the same format as DateSupplied_1.
        /// </summary>
        [Display(Name = "DateRemoved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public Nullable<DateTime> DateRemoved_1 { get; set; }

        /// <summary>
        /// MaxLength caps the search text at 250 characters during validation.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_1 { get; set; }

        /// <summary>
        /// Start of the Quantity range, under the same digits-only rule.
        /// </summary>
        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> Quantity_1 { get; set; }

        /// <summary>
        /// MaxLength caps the search text at 150 characters during validation.
        /// </summary>
        [Display(Name = "NameOrSerialNo")]
        [MaxLength(150)]
        public string NameOrSerialNo_1 { get; set; }

        /// <summary>
        /// Nullable, so the form can leave the flag unset as well as true or false.
        /// </summary>
        [Display(Name = "IsRoomAmenity")]
        public Nullable<bool> IsRoomAmenity_1 { get; set; }

        /// <summary>
        /// Currency values shown with exactly two decimal places, both in display and in edit mode.
        /// </summary>
        [Display(Name = "HourlyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> HourlyRate_1 { get; set; }

        [Display(Name = "DailyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> DailyRate_1 { get; set; }

        [Display(Name = "WeeklyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> WeeklyRate_1 { get; set; }

        [Display(Name = "MonthlyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> MonthlyRate_1 { get; set; }

        [Display(Name = "AnnualRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        public Nullable<decimal> AnnualRate_1 { get; set; }

        [Display(Name = "MinimumHours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> MinimumHours_1 { get; set; }

        /// <summary>
        /// End of the EntryID range. GenericCompare is configured with EntryID_1 and
        /// GreaterThanOrEqual, and its message targets an end below the start, such as a start of
        /// 10 with an end of 5. A start and end of 5 each is equal and meets the operator.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        /// End of the HotelFK range, compared against HotelFK_1 in the same way.
        /// </summary>
        [Display(Name = "HotelFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "HotelFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> HotelFK_2 { get; set; }

        [Display(Name = "AmenityFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "AmenityFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> AmenityFK_2 { get; set; }

        /// <summary>
        /// End of the Capacity range, compared against Capacity_1 in the same way.
        /// </summary>
        [Display(Name = "Capacity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Capacity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> Capacity_2 { get; set; }

        /// <summary>
        /// End of the DateSupplied range. It uses the same date format as its start and is compared
        /// against DateSupplied_1.
        /// </summary>
        [Display(Name = "DateSupplied")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateSupplied_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> DateSupplied_2 { get; set; }

        [Display(Name = "DateRemoved")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = "DateRemoved_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<DateTime> DateRemoved_2 { get; set; }

        /// <summary>
        /// Unlike the numeric and date pairs, this text field has no compare rule, since its value
        /// is not an ordered bound.
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(250)]
        public string Notes_2 { get; set; }

        [Display(Name = "Quantity")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "Quantity_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> Quantity_2 { get; set; }

        [Display(Name = "NameOrSerialNo")]
        [MaxLength(150)]
        public string NameOrSerialNo_2 { get; set; }

        /// <summary>
        /// Second flag value, with no compare rule attached.
        /// </summary>
        [Display(Name = "IsRoomAmenity")]
        public Nullable<bool> IsRoomAmenity_2 { get; set; }

        /// <summary>
        /// End of the HourlyRate range, compared against HourlyRate_1. The other rate pairs below
        /// follow the same pattern.
        /// </summary>
        [Display(Name = "HourlyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "HourlyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> HourlyRate_2 { get; set; }

        [Display(Name = "DailyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DailyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> DailyRate_2 { get; set; }

        [Display(Name = "WeeklyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "WeeklyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> WeeklyRate_2 { get; set; }

        [Display(Name = "MonthlyRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "MonthlyRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> MonthlyRate_2 { get; set; }

        [Display(Name = "AnnualRate")]
        [DataType(DataType.Currency)]
        [DisplayFormat(DataFormatString = "{0:0.00}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "AnnualRate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<decimal> AnnualRate_2 { get; set; }

        /// <summary>
        /// End of the MinimumHours range, compared against MinimumHours_1 with the same operator.
        /// </summary>
        [Display(Name = "MinimumHours")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "MinimumHours_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public Nullable<int> MinimumHours_2 { get; set; }

        /// <summary>
        /// Suffix that Search appends to the procedure name prefix. This default stays in place
        /// unless code sets SysDataSP.
        /// </summary>
        string _SysDataSP = ("HHHIIIII");
        /// <summary>
        /// The getter is private, so other code can set the suffix but only this class reads it.
        /// </summary>
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }

        /// <summary>
        /// Returns the command text without running it. The arguments are positional: the session
        /// user entry ID comes first, then the quoted session ID, then each range as start followed
        /// by end, in property order. Notes, NameOrSerialNo and IsRoomAmenity appear once each, as
        /// their _1 values. Adding or moving a criterion therefore changes every later position.
        /// </summary>
        public string Search()
        {
            // The prefix and suffix are joined with no separator, and a single space then divides
            // the name from the first argument.
            string Search_SPname = Common.HotelAmenitySpHelper.Get_HotelAmenity_SP + SysDataSP;
            // Rates are formatted with the invariant culture so the decimal separator is always a
            // point. Under a culture with a decimal comma, 12.5 would otherwise become 12,5 and
            // split into two values at the comma separator. A null rate becomes an empty string
            // through ?? before valNull sees it, whereas null integers and flags reach valNull as
            // null.
            return (Search_SPname + " " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "") + "," + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID, "")) +
                "," + MyCode.Utils.valNull(EntryID_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(EntryID_2?.ToString(), true) +
                "," + MyCode.Utils.valNull(HotelFK_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(HotelFK_2?.ToString(), true) +
                "," + MyCode.Utils.valNull(AmenityFK_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(AmenityFK_2?.ToString(), true) +
                "," + MyCode.Utils.valNull(Capacity_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(Capacity_2?.ToString(), true) +
                "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSupplied_1)) +
                "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateSupplied_2)) +
                "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_1)) +
                "," + MyCode.Utils.valNull(MyCode.Utils.ToDateString(DateRemoved_2)) +
                "," + MyCode.Utils.valNull(Notes_1, false) +
                "," + MyCode.Utils.valNull(Quantity_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(Quantity_2?.ToString(), true) +
                "," + MyCode.Utils.valNull(NameOrSerialNo_1, false) +
                "," + MyCode.Utils.valNull(IsRoomAmenity_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(HourlyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(HourlyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(DailyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(DailyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(WeeklyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(WeeklyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(MonthlyRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(MonthlyRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(AnnualRate_1?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(AnnualRate_2?.ToString(CultureInfo.InvariantCulture) ?? "", true) +
                "," + MyCode.Utils.valNull(MinimumHours_1?.ToString(), true) +
                "," + MyCode.Utils.valNull(MinimumHours_2?.ToString(), true));
        }
    }
}
