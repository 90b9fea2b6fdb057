/*
 * Holds range filters for frequency-per-month records, filled by MVC model binding, and turns them
 * into the text of a T-SQL exec command. Each filter comes as a _1 start bound and a _2 end bound,
 * and validation attributes check that numeric inputs are digits and that an end bound is not
 * below its start. Search reads the properties when it is called, so they must be set before
 * calling it. It adds the search action, the session's user entry and session ID, and one named
 * parameter for each filter that is not null.
 */
using ErpWeb.Services.MyCode;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Mvc;

namespace ErpWeb.Services.Models
{
	/// <summary>
	/// Excluding SysDataSP from binding stops request data from changing which procedure runs; only
	/// code can assign it.
	/// </summary>
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public class FrequencyPerMonth_Search
	{
		#region properties
		/// <summary>
		/// Default procedure name, which Search puts right after "exec ".
		/// </summary>
		string _sysDataSP = "FrequencyPerMonth_Search";
		/// <summary>
		/// The getter is private, so only this class reads the name, while the public setter lets
		/// calling code point Search at another procedure.
		/// </summary>
		public string SysDataSP { private get { return _sysDataSP; } set { _sysDataSP = value; } }
		
		/// <summary>
		/// Each nullable int criterion carries this digits-only pattern.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "EntryID")]
		public int? EntryID_1 { get; set; }
		
		/// <summary>
		/// Validation rejects name filters longer than 50 characters.
		/// </summary>
		[MaxLength(50)]
		[Display(Name = "FrequencyName")]
		public String FrequencyName_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MonthsInterval")]
		public int? MonthsInterval_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DayOfMonth")]
		public int? DayOfMonth_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "HourOfDay")]
		public int? HourOfDay_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MinuteOfHour")]
		public int? MinuteOfHour_1 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "SecondOfMinute")]
		public int? SecondOfMinute_1 { get; set; }
		
		/// <summary>
		/// GreaterThanOrEqual against EntryID_1 makes this the range's upper bound: start 5 with
		/// end 3 fails with the message, while start 5 with end 5 passes.
		/// </summary>
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "EntryID")]
		public int? EntryID_2 { get; set; }
		
		[MaxLength(50)]
		[Display(Name = "FrequencyName")]
		public String FrequencyName_2 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "MonthsInterval")]
		[GenericCompare(CompareToPropertyName = "MonthsInterval_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		public int? MonthsInterval_2 { get; set; }
		
		/// <summary>
		/// Same end-not-below-start rule; only the attribute order differs. DayOfMonth_1 = 10 with
		/// DayOfMonth_2 = 20 is accepted.
		/// </summary>
		[GenericCompare(CompareToPropertyName = "DayOfMonth_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[Display(Name = "DayOfMonth")]
		public int? DayOfMonth_2 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "HourOfDay_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "HourOfDay")]
		public int? HourOfDay_2 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "MinuteOfHour_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "MinuteOfHour")]
		public int? MinuteOfHour_2 { get; set; }
		
		[RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
		[GenericCompare(CompareToPropertyName = "SecondOfMinute_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
		[Display(Name = "SecondOfMinute")]
		public int? SecondOfMinute_2 { get; set; }
		#endregion properties

		/// <summary>
		/// Creates a string to execute the SysDataSP stored procedure
		/// </summary>
		public string Search()
		{
			// Each filter is appended only when its property is not null, so with only
			// DayOfMonth_2 set, the command has the action, login and session clauses and then one
			// @DayOfMonth_2 clause. Numeric values are put inside single quotes around
			// valNull(..., true). FrequencyName_1 goes through valNull(..., false) and gets no
			// quotes added here. The login name and session ID are read from the session on every
			// call.
			return "exec " + SysDataSP + " @Action ='search'"
					+ ",@LoginName = '" + Utils.GetSessionValue(Sessions.UserEntryID) + "'"
					+ ",@SessionID = '" + Utils.GetSessionValue(Sessions.SessionID) + "'"

					+ (EntryID_1 != null ? ",@EntryID_1 ='" + Utils.valNull(EntryID_1.ToString(), true) + "'" : "")
					+ (EntryID_2 != null ? ",@EntryID_2 ='" + Utils.valNull(EntryID_2.ToString(), true) + "'" : "")
					+ (FrequencyName_1 != null ? ",@FrequencyName_1 =" + Utils.valNull(FrequencyName_1, false) : "")
					+ (MonthsInterval_1 != null ? ",@MonthsInterval_1 ='" + Utils.valNull(MonthsInterval_1.ToString(), true) + "'" : "")
					+ (MonthsInterval_2 != null ? ",@MonthsInterval_2 ='" + Utils.valNull(MonthsInterval_2.ToString(), true) + "'" : "")
					+ (DayOfMonth_1 != null ? ",@DayOfMonth_1 ='" + Utils.valNull(DayOfMonth_1.ToString(), true) + "'" : "")
					+ (DayOfMonth_2 != null ? ",@DayOfMonth_2 ='" + Utils.valNull(DayOfMonth_2.ToString(), true) + "'" : "")
					+ (HourOfDay_1 != null ? ",@HourOfDay_1 ='" + Utils.valNull(HourOfDay_1.ToString(), true) + "'" : "")
					+ (HourOfDay_2 != null ? ",@HourOfDay_2 ='" + Utils.valNull(HourOfDay_2.ToString(), true) + "'" : "")
					+ (MinuteOfHour_1 != null ? ",@MinuteOfHour_1 ='" + Utils.valNull(MinuteOfHour_1.ToString(), true) + "'" : "")
					+ (MinuteOfHour_2 != null ? ",@MinuteOfHour_2 ='" + Utils.valNull(MinuteOfHour_2.ToString(), true) + "'" : "")
					+ (SecondOfMinute_1 != null ? ",@SecondOfMinute_1 ='" + Utils.valNull(SecondOfMinute_1.ToString(), true) + "'" : "")
					+ (SecondOfMinute_2 != null ? ",@SecondOfMinute_2 ='" + Utils.valNull(SecondOfMinute_2.ToString(), true) + "'" : "")
					;
		}
	}
}
