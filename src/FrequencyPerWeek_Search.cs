/*
 * Holds the filter values for a weekly-frequency search form and turns them into the text of a
 * stored procedure call. Most fields come in pairs, where the `_1` value is a start bound and the
 * `_2` value is an end bound that validation checks is not below it. `Search` reads the procedure
 * name from configuration and the user id and token from the session. It then appends a named
 * argument for each filter that has a value and returns the command string without running it.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Leaves `SysDataSP` out of model binding, so request data cannot set the procedure name and
	/// it keeps the value its initializer read from configuration.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class FrequencyPerWeek_Search
	{
        /// <summary>
        /// An empty constructor. The property initializer on `SysDataSP` still runs on every
        /// construction.
        /// </summary>
        public FrequencyPerWeek_Search()
        {
        }
        /// <summary>
        /// This is the start bound of the EntryID range. The regex accepts only digit strings, so a
        /// sign such as "-3" fails validation.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }
        /// <summary>
        /// The start value for the name filter, limited to 50 characters.
        /// </summary>
        [Display(Name = "FrequencyName")]
        [MaxLength(50)]
        public string FrequencyName_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WeeksInterval")]
        public int? WeeksInterval_1 { get; set; }
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DayOfWeek")]
        public int? DayOfWeek_1 { get; set; }
        [Display(Name = "HourOfDay")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? HourOfDay_1 { get; set; }
        [Display(Name = "MinuteOfHour")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinuteOfHour_1 { get; set; }
        [Display(Name = "SecondOfMinute")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SecondOfMinute_1 { get; set; }
        /// <summary>
        /// This is the end bound of the EntryID range. It is checked to be greater than or equal to
        /// `EntryID_1`: with a start of 5, an end of 10 passes and an end of 3 fails with this
        /// message.
        /// </summary>
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "FrequencyName")]
        [MaxLength(50)]
        public string FrequencyName_2 { get; set; }
        /// <summary>
        /// The same end-not-below-start rule, checked against `WeeksInterval_1`.
        /// </summary>
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "WeeksInterval")]
        [GenericCompare(CompareToPropertyName = "WeeksInterval_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? WeeksInterval_2 { get; set; }
        [Display(Name = "DayOfWeek")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "DayOfWeek_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public int? DayOfWeek_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "HourOfDay_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HourOfDay")]
        public int? HourOfDay_2 { get; set; }
        [Display(Name = "MinuteOfHour")]
        [GenericCompare(CompareToPropertyName = "MinuteOfHour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinuteOfHour_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "SecondOfMinute_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "SecondOfMinute")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? SecondOfMinute_2 { get; set; }
        /// <summary>
        /// The setter is public but the getter is private, so only `Search` reads it. The default
        /// comes from the "sys_data_sp" configuration key.
        /// </summary>
        public string SysDataSP { private get; set; } = Utils.GetConfigValue("sys_data_sp");

        /// <summary>
        /// Builds the command text and leaves running it, and reading the results, to the caller.
        /// </summary>
        public string Search()
        {
            // Order matters: the procedure name, its fixed quoted first argument, `@UserEntryId`
            // and `@Token` always come first, then the optional arguments. A filter is appended
            // only when it has a value, so with just `EntryID_1 = 5` set, the text ends at
            // `,@EntryID_1=` followed by `valNull("5", true)`.
            return "exec " + SysDataSP + " 'UI_FrequencyPerWeekS'" +
                ",@UserEntryId=" + Utils.GetSessionValue(Sessions.UserEntryID) +
                ",@Token=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true) : "") +
                                (EntryID_2.HasValue ? ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true) : "") +
                                (FrequencyName_1 != null ? ",@FrequencyName_1=" + Utils.valNull(FrequencyName_1) : "") +
                                (WeeksInterval_1.HasValue ? ",@WeeksInterval_1=" + Utils.valNull(WeeksInterval_1.ToString(), true) : "") +
                                (WeeksInterval_2.HasValue ? ",@WeeksInterval_2=" + Utils.valNull(WeeksInterval_2.ToString(), true) : "") +
                                (DayOfWeek_1.HasValue ? ",@DayOfWeek_1=" + Utils.valNull(DayOfWeek_1.ToString(), true) : "") +
                                (DayOfWeek_2.HasValue ? ",@DayOfWeek_2=" + Utils.valNull(DayOfWeek_2.ToString(), true) : "") +
                                (HourOfDay_1.HasValue ? ",@HourOfDay_1=" + Utils.valNull(HourOfDay_1.ToString(), true) : "") +
                                (HourOfDay_2.HasValue ? ",@HourOfDay_2=" + Utils.valNull(HourOfDay_2.ToString(), true) : "") +
                                (MinuteOfHour_1.HasValue ? ",@MinuteOfHour_1=" + Utils.valNull(MinuteOfHour_1.ToString(), true) : "") +
                                (MinuteOfHour_2.HasValue ? ",@MinuteOfHour_2=" + Utils.valNull(MinuteOfHour_2.ToString(), true) : "") +
                                (SecondOfMinute_1.HasValue ? ",@SecondOfMinute_1=" + Utils.valNull(SecondOfMinute_1.ToString(), true) : "") +
                                (SecondOfMinute_2.HasValue ? ",@SecondOfMinute_2=" + Utils.valNull(SecondOfMinute_2.ToString(), true) : "") +
                ""; ;
        }
	}
}
