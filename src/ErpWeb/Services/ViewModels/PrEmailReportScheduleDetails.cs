/*
 * Carries one schedule row as plain settable properties with no logic; every value-type property
 * is nullable, so a NULL column stays null instead of turning into 0, false or DateTime.MinValue.
 */
using System;

namespace ErpWeb.Services.ViewModels
{
	/// <summary>
	/// One row of an e-mail report schedule with its next run times, read by VmDTO.PrEmailReportScheduleDetails.
	/// </summary>
	public class PrEmailReportScheduleDetails
	{
		public DateTime? NextRunTimeMonth { get; set; }
		public DateTime? NextRunTimeWeek { get; set; }
		public DateTime? NextRunTimeDay { get; set; }
		public DateTime? NextRunTimeHour { get; set; }
		public DateTime? NextRunTimeMinute { get; set; }
		/// <summary>
		/// These flags have three states, and null is distinct from false, so any check must choose
		/// how an unset flag counts.
		/// </summary>
		public bool? IsTesting { get; set; }
		public bool? IsSuspended { get; set; }
		public bool? OnlyOnceAtStartDate { get; set; }
		public DateTime? LastRunTime { get; set; }
		public string ErrorMessage { get; set; }
		public string ReportName { get; set; }
		/// <summary>
		/// EmailReportScheduleFK, EmailReportFK and EmailReportHistoryFK are separate keys, and
		/// each is null when not filled.
		/// </summary>
		public int? EmailReportScheduleFK { get; set; }
		public DateTime? StartDate { get; set; }
		public string TestEmails { get; set; }
		public string ClassMethod { get; set; }
		public string ClientName { get; set; }
		public string ProjectClassName { get; set; }
		public string ProjectNamespace { get; set; }
		public string SolutionProjectName { get; set; }
		public int? EmailReportFK { get; set; }
		public int? EmailReportHistoryFK { get; set; }
		/// <summary>
		/// The Mth_, Wk_, Dd_, Hh_ and Mn_ groups each begin with an interval field followed by
		/// finer time fields down to seconds; the shorter groups drop the coarser parts.
		/// </summary>
		public int? Mth_MonthsInterval { get; set; }
		public int? Mth_DayOfMonth { get; set; }
		public int? Mth_HourOfDay { get; set; }
		public int? Mth_MinuteOfHour { get; set; }
		public int? Mth_SecondOfMinute { get; set; }
		public int? Wk_WeeksInterval { get; set; }
		public int? Wk_DayOfWeek { get; set; }
		public int? Wk_HourOfDay { get; set; }
		public int? Wk_MinuteOfHour { get; set; }
		public int? Wk_SecondOfMinute { get; set; }
		public int? Dd_DaysInterval { get; set; }
		public int? Dd_HourOfDay { get; set; }
		public int? Dd_MinuteOfHour { get; set; }
		public int? Dd_SecondOfMinute { get; set; }
		public int? Hh_HoursInterval { get; set; }
		public int? Hh_MinuteOfHour { get; set; }
		public int? Hh_SecondOfMinute { get; set; }
		public int? Mn_MinutesInterval { get; set; }
		public int? Mn_SecondOfMinute { get; set; }
	}
}
