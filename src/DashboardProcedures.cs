using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    // DashboardProcedures
    #if REPEAT // built in DashboardProcedures.Mapped.cs
    [Table("tbDashboardProcedures", Schema = "dbo")]
    #endif
    public partial class DashboardProcedures
    {
        // Model

        public string _ModelName
        {
            get { return "DashboardProcedures"; }
        }

        public string _TableName
        {
            get { return "tbDashboardProcedures"; }
        }

        public string _SelectSQL
        {
            get { return "Select * from viDashboardProcedures"; }
        }

        public override string ToString()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "&amp;").Replace("=", "");
        }

        public string ToStringJson(bool withParents = true)
        {
            return ToStringUrlParameters(withParents).Replace("?", "").Replace("&", "&amp;").Replace("\"", @"\""").Replace("'", @"\'").Replace("&quot;", "'");
        }

        public string ToStringUrlParameters(bool withParents = false)
        {
            return
                "?" +
                EntryIdAttributeName(withParents) + "=" + (EntryID < 1 ? "" : EntryID.ToString()) + "&" +
                (ObjectMenuFK < 1 ? "" : ObjectMenuFkAttributeName(withParents) + "=" + (withParents ? ObjectMenuObjectMenuFK.ToStringUrlParameters(withParents) + "&" : ObjectMenuFK.ToString()) + "&") +
                IsRefreshOnUpdateAttributeName(withParents) + "=" + IsRefreshOnUpdate.ToString() + "&" +
                IsRefreshDailyAttributeName(withParents) + "=" + IsRefreshDaily.ToString() + "&" +
                IsRefreshWeeklyAttributeName(withParents) + "=" + IsRefreshWeekly.ToString() + "&" +
                IsRefreshMonthlyAttributeName(withParents) + "=" + IsRefreshMonthly.ToString() + "&" +
                StartTimeAttributeName(withParents) + "=" + (!StartTime.HasValue ? "" : StartTime.ToString()) + "&" +
                StartDayOfWeekAttributeName(withParents) + "=" + (!StartDayOfWeek.HasValue ? "" : StartDayOfWeek.ToString()) + "&" +
                StartDayOfMonthAttributeName(withParents) + "=" + (!StartDayOfMonth.HasValue ? "" : StartDayOfMonth.ToString()) + "&" +
                LastStartTimeForRefreshAttributeName(withParents) + "=" + (!LastStartTimeForRefresh.HasValue ? "" : LastStartTimeForRefresh.ToString()) + "&" +
                LastStartTimeForDailyAttributeName(withParents) + "=" + (!LastStartTimeForDaily.HasValue ? "" : LastStartTimeForDaily.ToString()) + "&" +
                LastStartDateForWeeklyAttributeName(withParents) + "=" + (!LastStartDateForWeekly.HasValue ? "" : LastStartDateForWeekly.ToString()) + "&" +
                LastStartDateForMonthlyAttributeName(withParents) + "=" + (!LastStartDateForMonthly.HasValue ? "" : LastStartDateForMonthly.ToString()) + "&" +
                UpdateTemplateAttributeName(withParents) + "=" + (string.IsNullOrEmpty(UpdateTemplate) ? "" : UpdateTemplate) + "&" +
                DailyTemplateAttributeName(withParents) + "=" + (string.IsNullOrEmpty(DailyTemplate) ? "" : DailyTemplate) + "&" +
                WeeklyTemplateAttributeName(withParents) + "=" + (string.IsNullOrEmpty(WeeklyTemplate) ? "" : WeeklyTemplate) + "&" +
                MonthlyTemplateAttributeName(withParents) + "=" + (string.IsNullOrEmpty(MonthlyTemplate) ? "" : MonthlyTemplate) + "&" +
                SmsDelayMinutesAttributeName(withParents) + "=" + (!SmsDelayMinutes.HasValue ? "" : SmsDelayMinutes.ToString()) + "&" +
                EmailDelayMinutesAttributeName(withParents) + "=" + (!EmailDelayMinutes.HasValue ? "" : EmailDelayMinutes.ToString()) + "&" +
                DashboardDelayMinutesAttributeName(withParents) + "=" + (!DashboardDelayMinutes.HasValue ? "" : DashboardDelayMinutes.ToString()) + "&" +
                NotesAttributeName(withParents) + "=" + (string.IsNullOrEmpty(Notes) ? "" : Notes) + "&" +
                CreatedByAttributeName(withParents) + "=" + (!CreatedBy.HasValue ? "" : CreatedBy.ToString()) + "&" +
                CreatedOnAttributeName(withParents) + "=" + (!CreatedOn.HasValue ? "" : CreatedOn.ToString()) + "&" +
                UpdatedByAttributeName(withParents) + "=" + (!UpdatedBy.HasValue ? "" : UpdatedBy.ToString()) + "&" +
                UpdatedOnAttributeName(withParents) + "=" + (!UpdatedOn.HasValue ? "" : UpdatedOn.ToString()) + "&" +
                IsDeletedAttributeName(withParents) + "=" + IsDeleted.ToString() + "&" +
                SysRowVersionAttributeName(withParents) + "=" + SysRowVersion.ToString() + "&" +
                SysRefAttributeName(withParents) + "=" + (string.IsNullOrEmpty(SysRef) ? "" : SysRef) + "&" +
                "&";
        }

        // Names of the parameters of ToStringUrlParameters (a foreign key with its parent: the parent's navigation name).
        private static string EntryIdAttributeName(bool withParents) { return nameof(EntryID); }
        private static string ObjectMenuFkAttributeName(bool withParents) { return withParents ? nameof(ObjectMenuObjectMenuFK) : nameof(ObjectMenuFK); }
        private static string IsRefreshOnUpdateAttributeName(bool withParents) { return nameof(IsRefreshOnUpdate); }
        private static string IsRefreshDailyAttributeName(bool withParents) { return nameof(IsRefreshDaily); }
        private static string IsRefreshWeeklyAttributeName(bool withParents) { return nameof(IsRefreshWeekly); }
        private static string IsRefreshMonthlyAttributeName(bool withParents) { return nameof(IsRefreshMonthly); }
        private static string StartTimeAttributeName(bool withParents) { return nameof(StartTime); }
        private static string StartDayOfWeekAttributeName(bool withParents) { return nameof(StartDayOfWeek); }
        private static string StartDayOfMonthAttributeName(bool withParents) { return nameof(StartDayOfMonth); }
        private static string LastStartTimeForRefreshAttributeName(bool withParents) { return nameof(LastStartTimeForRefresh); }
        private static string LastStartTimeForDailyAttributeName(bool withParents) { return nameof(LastStartTimeForDaily); }
        private static string LastStartDateForWeeklyAttributeName(bool withParents) { return nameof(LastStartDateForWeekly); }
        private static string LastStartDateForMonthlyAttributeName(bool withParents) { return nameof(LastStartDateForMonthly); }
        private static string UpdateTemplateAttributeName(bool withParents) { return nameof(UpdateTemplate); }
        private static string DailyTemplateAttributeName(bool withParents) { return nameof(DailyTemplate); }
        private static string WeeklyTemplateAttributeName(bool withParents) { return nameof(WeeklyTemplate); }
        private static string MonthlyTemplateAttributeName(bool withParents) { return nameof(MonthlyTemplate); }
        private static string SmsDelayMinutesAttributeName(bool withParents) { return nameof(SmsDelayMinutes); }
        private static string EmailDelayMinutesAttributeName(bool withParents) { return nameof(EmailDelayMinutes); }
        private static string DashboardDelayMinutesAttributeName(bool withParents) { return nameof(DashboardDelayMinutes); }
        private static string NotesAttributeName(bool withParents) { return nameof(Notes); }
        private static string CreatedByAttributeName(bool withParents) { return nameof(CreatedBy); }
        private static string CreatedOnAttributeName(bool withParents) { return nameof(CreatedOn); }
        private static string UpdatedByAttributeName(bool withParents) { return nameof(UpdatedBy); }
        private static string UpdatedOnAttributeName(bool withParents) { return nameof(UpdatedOn); }
        private static string IsDeletedAttributeName(bool withParents) { return nameof(IsDeleted); }
        private static string SysRowVersionAttributeName(bool withParents) { return nameof(SysRowVersion); }
        private static string SysRefAttributeName(bool withParents) { return nameof(SysRef); }

        public string ToStringUrl()
        {
            return ToStringUrlParameters().Replace("?", "").Replace("&", "");
        }

        // DBContext

        public virtual async Task<ICollection<ObjectsLinks>> ObjectsLinksDashboardProceduresFKs(string sqlFilter = "")
        {
            var rows = await DTO.ObjectsLinks("SELECT * FROM tbObjectsLinks WHERE DashboardProceduresFK=" + EntryID + (String.IsNullOrEmpty(sqlFilter) ? "" : " AND (" + sqlFilter + ")"));
            return rows;
        }

        [ForeignKey("ObjectMenuFK")]
        [InverseProperty("DashboardProceduresObjectMenuFKs")]
        public virtual ObjectMenu ObjectMenuObjectMenuFK
        {
            get
            {
                return ObjectMenuFK < 1 ? null : ObjectMenuObjectMenuFK_ ?? (ObjectMenuObjectMenuFK_ = DTO.ObjectMenu_X("SELECT * FROM tbObjectMenu WHERE EntryID=" + ObjectMenuFK.ToString()).FirstOrDefault());
            }
        }

        // SqlQueries
        private static string SqlQueriesTag = "efd" + "ece" + "ds";

        public static string ALL(string search = "", int pageNo = 1, int pageSize = 25)
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @PageNo=" + pageNo.ToString(CultureInfo.InvariantCulture) + ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowFirst(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowFirst=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowLast(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowLast=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowPrevious(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowPrevious=" + id.ToString(CultureInfo.InvariantCulture);
        }

        public static string RowNext(int id, string search = "")
        {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + ", @Search=" + Utils.valNull(search) + ", @RowNext=" + id.ToString(CultureInfo.InvariantCulture);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // EntryID
        private int EntryID_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // ObjectMenuFK
        private int ObjectMenuFK_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // IsRefreshOnUpdate
        private bool IsRefreshOnUpdate_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // IsRefreshDaily
        private bool IsRefreshDaily_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // IsRefreshWeekly
        private bool IsRefreshWeekly_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // IsRefreshMonthly
        private bool IsRefreshMonthly_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // StartTime
        private DateTime? StartTime_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // StartDayOfWeek
        private int? StartDayOfWeek_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // StartDayOfMonth
        private int? StartDayOfMonth_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // LastStartTimeForRefresh
        private DateTime? LastStartTimeForRefresh_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // LastStartTimeForDaily
        private DateTime? LastStartTimeForDaily_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // LastStartDateForWeekly
        private DateTime? LastStartDateForWeekly_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // LastStartDateForMonthly
        private DateTime? LastStartDateForMonthly_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // UpdateTemplate
        private string UpdateTemplate_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // DailyTemplate
        private string DailyTemplate_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // WeeklyTemplate
        private string WeeklyTemplate_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // MonthlyTemplate
        private string MonthlyTemplate_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // SmsDelayMinutes
        private int? SmsDelayMinutes_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // EmailDelayMinutes
        private int? EmailDelayMinutes_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // DashboardDelayMinutes
        private int? DashboardDelayMinutes_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // Notes
        private string Notes_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // CreatedBy
        private int? CreatedBy_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // CreatedOn
        private DateTime? CreatedOn_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // UpdatedBy
        private int? UpdatedBy_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // UpdatedOn
        private DateTime? UpdatedOn_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // IsActive
        private bool IsActive_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // IsDeleted
        private bool IsDeleted_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // SysRowVersion
        private long SysRowVersion_;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        // SysRef
        private string SysRef_;
        private ObjectMenu ObjectMenuObjectMenuFK_;
    }
}
