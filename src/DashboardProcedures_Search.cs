using System;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	[System.Web.Mvc.Bind(Exclude = "SysDataSP")]
	public partial class DashboardProcedures_Search 
	{
		#if REPEAT // built in DashboardProcedures_Search.Criteria.cs
		public int? EntryID_1 { get; set; }
		public int? ObjectMenuFK_1 { get; set; }
		public bool? IsRefreshOnUpdate_1 { get; set; }
		public bool? IsRefreshDaily_1 { get; set; }
		public bool? IsRefreshWeekly_1 { get; set; }
		public bool? IsRefreshMonthly_1 { get; set; }
		public DateTime? StartTime_1 { get; set; }
		public int? StartDayOfWeek_1 { get; set; }
		public int? StartDayOfMonth_1 { get; set; }
		public DateTime? LastStartTimeForRefresh_1 { get; set; }
		public DateTime? LastStartTimeForDaily_1 { get; set; }
		public DateTime? LastStartDateForWeekly_1 { get; set; }
		public DateTime? LastStartDateForMonthly_1 { get; set; }
		public string UpdateTemplate_1 { get; set; }
		public string DailyTemplate_1 { get; set; }
		public string WeeklyTemplate_1 { get; set; }
		public string MonthlyTemplate_1 { get; set; }
		public int? SmsDelayMinutes_1 { get; set; }
		public int? EmailDelayMinutes_1 { get; set; }
		public int? DashboardDelayMinutes_1 { get; set; }
		public string Notes_1 { get; set; }
		public int? EntryID_2 { get; set; }
		public int? ObjectMenuFK_2 { get; set; }
		public bool? IsRefreshOnUpdate_2 { get; set; }
		public bool? IsRefreshDaily_2 { get; set; }
		public bool? IsRefreshWeekly_2 { get; set; }
		public bool? IsRefreshMonthly_2 { get; set; }
		public DateTime? StartTime_2 { get; set; }
		public int? StartDayOfWeek_2 { get; set; }
		public int? StartDayOfMonth_2 { get; set; }
		public DateTime? LastStartTimeForRefresh_2 { get; set; }
		public DateTime? LastStartTimeForDaily_2 { get; set; }
		public DateTime? LastStartDateForWeekly_2 { get; set; }
		public DateTime? LastStartDateForMonthly_2 { get; set; }
		public string UpdateTemplate_2 { get; set; }
		public string DailyTemplate_2 { get; set; }
		public string WeeklyTemplate_2 { get; set; }
		public string MonthlyTemplate_2 { get; set; }
		public int? SmsDelayMinutes_2 { get; set; }
		public int? EmailDelayMinutes_2 { get; set; }
		public int? DashboardDelayMinutes_2 { get; set; }
		public string Notes_2 { get; set; }
		#endif

		private string sysDataSP = global::A.StringTable.Get(19264);
		public string SysDataSP
		{
			private get
			{
				return this.sysDataSP;
			}
			set
			{
				this.sysDataSP = value;
			}
		}

		public string Search()
		{
			return string.Concat(new object[]
			{
				global::A.StringTable.Get(5722),
				this.SysDataSP,
				global::A.StringTable.Get(16373),
				Utils.GetSessionValue(Sessions.UserEntryID, global::A.StringTable.Get(1525)),
				global::A.StringTable.Get(16392),
				Utils.GetSessionValue(Sessions.SessionID, global::A.StringTable.Get(1525)),
				this.EntryID_1.HasValue ? (global::A.StringTable.Get(16669) + Utils.valNull(this.EntryID_1.ToString(), true)) : "",
				this.EntryID_2.HasValue ? (global::A.StringTable.Get(16700) + Utils.valNull(this.EntryID_2.ToString(), true)) : "",
				this.ObjectMenuFK_1.HasValue ? (global::A.StringTable.Get(19315) + Utils.valNull(this.ObjectMenuFK_1.ToString(), true)) : "",
				this.ObjectMenuFK_2.HasValue ? (global::A.StringTable.Get(19356) + Utils.valNull(this.ObjectMenuFK_2.ToString(), true)) : "",
				this.IsRefreshOnUpdate_1.HasValue ? (global::A.StringTable.Get(19397) + Utils.valNull(this.IsRefreshOnUpdate_1.ToString(), true)) : "",
				this.IsRefreshDaily_1.HasValue ? (global::A.StringTable.Get(19448) + Utils.valNull(this.IsRefreshDaily_1.ToString(), true)) : "",
				this.IsRefreshWeekly_1.HasValue ? (global::A.StringTable.Get(19493) + Utils.valNull(this.IsRefreshWeekly_1.ToString(), true)) : "",
				this.IsRefreshMonthly_1.HasValue ? (global::A.StringTable.Get(19540) + Utils.valNull(this.IsRefreshMonthly_1.ToString(), true)) : "",
				this.StartTime_1.HasValue ? (global::A.StringTable.Get(19589) + Utils.valNull(Utils.ToDateString(this.StartTime_1))) : "",
				this.StartTime_2.HasValue ? (global::A.StringTable.Get(19624) + Utils.valNull(Utils.ToDateString(this.StartTime_2))) : "",
				this.StartDayOfWeek_1.HasValue ? (global::A.StringTable.Get(19659) + Utils.valNull(this.StartDayOfWeek_1.ToString(), true)) : "",
				this.StartDayOfWeek_2.HasValue ? (global::A.StringTable.Get(19704) + Utils.valNull(this.StartDayOfWeek_2.ToString(), true)) : "",
				this.StartDayOfMonth_1.HasValue ? (global::A.StringTable.Get(19749) + Utils.valNull(this.StartDayOfMonth_1.ToString(), true)) : "",
				this.StartDayOfMonth_2.HasValue ? (global::A.StringTable.Get(19796) + Utils.valNull(this.StartDayOfMonth_2.ToString(), true)) : "",
				this.LastStartTimeForRefresh_1.HasValue ? (global::A.StringTable.Get(19843) + Utils.valNull(Utils.ToDateString(this.LastStartTimeForRefresh_1))) : "",
				this.LastStartTimeForRefresh_2.HasValue ? (global::A.StringTable.Get(19906) + Utils.valNull(Utils.ToDateString(this.LastStartTimeForRefresh_2))) : "",
				this.LastStartTimeForDaily_1.HasValue ? (global::A.StringTable.Get(19969) + Utils.valNull(Utils.ToDateString(this.LastStartTimeForDaily_1))) : "",
				this.LastStartTimeForDaily_2.HasValue ? (global::A.StringTable.Get(20028) + Utils.valNull(Utils.ToDateString(this.LastStartTimeForDaily_2))) : "",
				this.LastStartDateForWeekly_1.HasValue ? (global::A.StringTable.Get(20087) + Utils.valNull(Utils.ToDateString(this.LastStartDateForWeekly_1))) : "",
				this.LastStartDateForWeekly_2.HasValue ? (global::A.StringTable.Get(20148) + Utils.valNull(Utils.ToDateString(this.LastStartDateForWeekly_2))) : "",
				this.LastStartDateForMonthly_1.HasValue ? (global::A.StringTable.Get(20209) + Utils.valNull(Utils.ToDateString(this.LastStartDateForMonthly_1))) : "",
				this.LastStartDateForMonthly_2.HasValue ? (global::A.StringTable.Get(20272) + Utils.valNull(Utils.ToDateString(this.LastStartDateForMonthly_2))) : "",
				(this.UpdateTemplate_1 != null) ? (global::A.StringTable.Get(20335) + Utils.valNull(this.UpdateTemplate_1, false)) : "",
				(this.DailyTemplate_1 != null) ? (global::A.StringTable.Get(20380) + Utils.valNull(this.DailyTemplate_1, false)) : "",
				(this.WeeklyTemplate_1 != null) ? (global::A.StringTable.Get(20423) + Utils.valNull(this.WeeklyTemplate_1, false)) : "",
				(this.MonthlyTemplate_1 != null) ? (global::A.StringTable.Get(20468) + Utils.valNull(this.MonthlyTemplate_1, false)) : "",
				this.SmsDelayMinutes_1.HasValue ? (global::A.StringTable.Get(20515) + Utils.valNull(this.SmsDelayMinutes_1.ToString(), true)) : "",
				this.SmsDelayMinutes_2.HasValue ? (global::A.StringTable.Get(20562) + Utils.valNull(this.SmsDelayMinutes_2.ToString(), true)) : "",
				this.EmailDelayMinutes_1.HasValue ? (global::A.StringTable.Get(20609) + Utils.valNull(this.EmailDelayMinutes_1.ToString(), true)) : "",
				this.EmailDelayMinutes_2.HasValue ? (global::A.StringTable.Get(20660) + Utils.valNull(this.EmailDelayMinutes_2.ToString(), true)) : "",
				this.DashboardDelayMinutes_1.HasValue ? (global::A.StringTable.Get(20711) + Utils.valNull(this.DashboardDelayMinutes_1.ToString(), true)) : "",
				this.DashboardDelayMinutes_2.HasValue ? (global::A.StringTable.Get(20770) + Utils.valNull(this.DashboardDelayMinutes_2.ToString(), true)) : "",
				(this.Notes_1 != null) ? (global::A.StringTable.Get(17503) + Utils.valNull(this.Notes_1, false)) : ""
			});
		}
	}
}
