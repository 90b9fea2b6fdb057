using System.Linq;
using Microsoft.CSharp;
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using Newtonsoft.Json.Linq;
using System.Web.Mvc;

namespace ErpWeb.Services.Models  {
    [Table("tbDashboardProcedures", Schema="dbo")]
    public partial class DashboardProcedures  {

        public DashboardProcedures() {
        }

        static string sysDataSp = "tbDashboardProceduresDataGetAll";
		/// <summary>
        /// Id
        /// </summary>
        [Display(Name="Id")]
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int EntryID { get; set; }

        /// <summary>
        /// ObjectMenu
        /// </summary>
        [Required, ForeignKey("ObjectMenuObjectMenuFK"), Display(Name="Object Menu")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int ObjectMenuFK { get; set; }

        /// <summary>
        /// Refresh On Update?
        /// </summary>
        [Required]
        [Display(Name="Refresh On Update?")]
		public bool IsRefreshOnUpdate { get; set; }

        /// <summary>
        /// Refresh Daily?
        /// </summary>
        [Required]
        [Display(Name="Refresh Daily?")]
		public bool IsRefreshDaily { get; set; }

        /// <summary>
        /// Refresh Weekly?
        /// </summary>
        [Required]
        [Display(Name="Refresh Weekly?")]
		public bool IsRefreshWeekly { get; set; }

        /// <summary>
        /// Refresh Monthly?
        /// </summary>
        [Required]
        [Display(Name="Refresh Monthly?")]
		public bool IsRefreshMonthly { get; set; }

        /// <summary>
        /// Start Time
        /// </summary>
        [Display(Name="Start Time"), DataType(DataType.DateTime), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
		public DateTime? StartTime { get; set; }

        /// <summary>
        /// Start Day Of Week
        /// </summary>
        [Display(Name="Start Day Of Week")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? StartDayOfWeek { get; set; }

        /// <summary>
        /// Start Day Of Month
        /// </summary>
        [Display(Name="Start Day Of Month")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? StartDayOfMonth { get; set; }

        /// <summary>
        /// Last Start Time For Refresh
        /// </summary>
        [Display(Name="Last Start Time For Refresh"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? LastStartTimeForRefresh { get; set; }

        /// <summary>
        /// Last Start Time For Daily
        /// </summary>
        [Display(Name="Last Start Time For Daily"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? LastStartTimeForDaily { get; set; }

        /// <summary>
        /// Last Start Date For Weekly
        /// </summary>
        [Display(Name="Last Start Date For Weekly"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? LastStartDateForWeekly { get; set; }

        /// <summary>
        /// Last Start Date For Monthly
        /// </summary>
        [Display(Name="Last Start Date For Monthly"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? LastStartDateForMonthly { get; set; }

        /// <summary>
        /// Update Template
        /// </summary>
        [Display(Name="Update Template"), DataType(DataType.MultilineText)]
        [MaxLength(250)]
		public string UpdateTemplate { get; set; }

        /// <summary>
        /// Daily Template
        /// </summary>
        [Display(Name="Daily Template"), DataType(DataType.MultilineText)]
        [MaxLength(250)]
		public string DailyTemplate { get; set; }

        /// <summary>
        /// Weekly Template
        /// </summary>
        [Display(Name="Weekly Template"), DataType(DataType.MultilineText)]
        [MaxLength(250)]
		public string WeeklyTemplate { get; set; }

        /// <summary>
        /// Monthly Template
        /// </summary>
        [Display(Name="Monthly Template"), DataType(DataType.MultilineText)]
        [MaxLength(250)]
		public string MonthlyTemplate { get; set; }

        /// <summary>
        /// Sms Delay Minutes
        /// </summary>
        [Display(Name="Sms Delay Minutes")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? SmsDelayMinutes { get; set; }

        /// <summary>
        /// Email Delay Minutes
        /// </summary>
        [Display(Name="Email Delay Minutes")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? EmailDelayMinutes { get; set; }

        /// <summary>
        /// Dashboard Delay Minutes
        /// </summary>
        [Display(Name="Dashboard Delay Minutes")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? DashboardDelayMinutes { get; set; }

        /// <summary>
        /// Notes
        /// </summary>
        [Display(Name="Notes"), DataType(DataType.MultilineText)]
        [MaxLength(450)]
		public string Notes { get; set; }

        /// <summary>
        /// Created By
        /// </summary>
        [Display(Name="Created By")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? CreatedBy { get; set; }

        /// <summary>
        /// Created On
        /// </summary>
        [Display(Name="Created On"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? CreatedOn { get; set; }

        /// <summary>
        /// Updated By
        /// </summary>
        [Display(Name="Updated By")]
        [RegularExpression(@"^\d+$",ErrorMessage="Please enter only numbers")]
		public int? UpdatedBy { get; set; }

        /// <summary>
        /// Updated On
        /// </summary>
        [Display(Name="Updated On"), DataType(DataType.Date), DisplayFormat(DataFormatString="{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
		public DateTime? UpdatedOn { get; set; }

        /// <summary>
        /// Deleted?
        /// </summary>
        [Required]
        [Display(Name="Deleted?")]
		public bool IsDeleted { get; set; }

        /// <summary>
        /// Sys Row Version
        /// </summary>
        [Display(Name="Sys Row Version"), HiddenInput]
		public long SysRowVersion { get; set; }

        /// <summary>
        /// Sys Ref
        /// </summary>
        [Display(Name="Sys Ref")]
        [MaxLength(150)]
		public string SysRef { get; set; }


        #if REPEAT // built in DashboardProcedures.cs
        public string _ModelName { get {return "DashboardProcedures"; } }
        public string _TableName { get {return "tbDashboardProcedures"; } }
        public string _SelectSQL { get {return "x.EntryID Id, ObjectMenuFK,('ObjectMenu:'+FORMAT(ObjectMenuFK,'#,###,###,###')) ObjectMenuObjectMenuFK, IsRefreshOnUpdate,IsRefreshDaily,IsRefreshWeekly,IsRefreshMonthly,StartTime,StartDayOfWeek,StartDayOfMonth,LastStartTimeForRefresh,LastStartTimeForDaily,LastStartDateForWeekly,LastStartDateForMonthly,UpdateTemplate,DailyTemplate,WeeklyTemplate,MonthlyTemplate, dbo.SysNoticTemplateHasVarsFKFN(x.EntryID) SysNoticTemplateHasVarsFKs, SmsDelayMinutes,EmailDelayMinutes,DashboardDelayMinutes, dbo.ObjectsLinksDashboardProceduresFKFN(x.EntryID,'' '') ObjectsLinksDashboardProceduresFKs, Notes, CreatedBy, CreatedOn, UpdatedBy, UpdatedOn, IsDeleted, SysRowVersion, SysRef";}
        }
        public override string ToString() {
            return ToStringUrlParameters().Replace("/DashboardProcedures/Index","").Replace("DashboardProcedures/Delete", "").Replace("/", "");
        }
        #endif

        #if REPEAT // built in DashboardProcedures.cs
        public string ToStringJson(bool withParents=true)  {
            return ToStringUrlParameters(withParents).Replace("/DashboardProcedures/Index","").Replace("DashboardProcedures/Delete", "").Replace("\"","").Replace("{","").Replace("}","");
        }
        public string ToStringUrlParameters(bool withParents=false) {
            return "" + "/DashboardProcedures/Index" +
            ((EntryID < 1) ? "" : "EntryID=" + EntryID + "/") + "" + ((ObjectMenuFK < 1) ? "" : (withParents ? ("ObjectMenuObjectMenuFK=" + ObjectMenuObjectMenuFK.ToStringUrlParameters(withParents) + "/") : ("ObjectMenuFK=" + ObjectMenuFK + "/"))) + "IsRefreshOnUpdate=" + IsRefreshOnUpdate + "/IsRefreshDaily=" + IsRefreshDaily + "/IsRefreshWeekly=" + IsRefreshWeekly + "/IsRefreshMonthly=" + IsRefreshMonthly + "/" + ((!StartTime.HasValue) ? "" : ("StartTime=" + StartTime + "/")) + "" + ((!StartDayOfWeek.HasValue) ? "" : ("StartDayOfWeek=" + StartDayOfWeek + "/")) + "" + ((!StartDayOfMonth.HasValue) ? "" : ("StartDayOfMonth=" + StartDayOfMonth + "/")) + "" + ((!LastStartTimeForRefresh.HasValue) ? "" : ("LastStartTimeForRefresh=" + LastStartTimeForRefresh + "/")) + "" + ((!LastStartTimeForDaily.HasValue) ? "" : ("LastStartTimeForDaily=" + LastStartTimeForDaily + "/")) + "" + ((!LastStartDateForWeekly.HasValue) ? "" : ("LastStartDateForWeekly=" + LastStartDateForWeekly + "/")) + "" + ((!LastStartDateForMonthly.HasValue) ? "" : ("LastStartDateForMonthly=" + LastStartDateForMonthly + "/")) + "" + ((string.IsNullOrEmpty(UpdateTemplate)) ? "" : ("UpdateTemplate=" + UpdateTemplate + "/")) + "" + ((string.IsNullOrEmpty(DailyTemplate)) ? "" : ("DailyTemplate=" + DailyTemplate + "/")) + "" + ((string.IsNullOrEmpty(WeeklyTemplate)) ? "" : ("WeeklyTemplate=" + WeeklyTemplate + "/")) + "" + ((string.IsNullOrEmpty(MonthlyTemplate)) ? "" : ("MonthlyTemplate=" + MonthlyTemplate + "/")) + "" + ((!SmsDelayMinutes.HasValue) ? "" : ("SmsDelayMinutes=" + SmsDelayMinutes + "/")) + "" + ((!EmailDelayMinutes.HasValue) ? "" : ("EmailDelayMinutes=" + EmailDelayMinutes + "/")) + "" + ((!DashboardDelayMinutes.HasValue) ? "" : ("DashboardDelayMinutes=" + DashboardDelayMinutes + "/")) + "" + ((string.IsNullOrEmpty(Notes)) ? "" : ("Notes=" + Notes + "/")) + "" + ((!CreatedBy.HasValue) ? "" : ("CreatedBy=" + CreatedBy + "/")) + "" + ((!CreatedOn.HasValue) ? "" : ("CreatedOn=" + CreatedOn + "/")) + "" + ((!UpdatedBy.HasValue) ? "" : ("UpdatedBy=" + UpdatedBy + "/")) + "" + ((!UpdatedOn.HasValue) ? "" : ("UpdatedOn=" + UpdatedOn + "/")) + "IsDeleted=" + IsDeleted + "/SysRowVersion=" + SysRowVersion + "/" + ((string.IsNullOrEmpty(SysRef)) ? "" : ("SysRef=" + SysRef + "/"))+ "";
        }
        public string ToStringUrl() {
            return ToStringUrlParameters().Replace("/DashboardProcedures/Index","").Replace("DashboardProcedures/Delete", "").Replace("/", "");
        }
        #endif

        private ObjectMenu objectMenuObjectMenuFK;
        
        #if REPEAT // built in DashboardProcedures.cs
        public async virtual Task<ICollection<ObjectsLinks>> ObjectsLinksDashboardProceduresFKs(string sqlFilter = "") {
            List<ObjectsLinks> model = await DTO.ObjectsLinksDashboardProceduresFK_X("ObjectsLinksDashboardProceduresFK=" + EntryID + "/" + sqlFilter);
            return model;
        }
        #endif

        #if REPEAT // built in DashboardProcedures.cs
        [InverseProperty("DashboardProceduresObjectMenuFKs"), ForeignKey("ObjectMenuFK")]
        public virtual ObjectMenu ObjectMenuObjectMenuFK{ get{
            return (ObjectMenuFK >= 1) ? (objectMenuObjectMenuFK ?? (objectMenuObjectMenuFK = DTO.ObjectMenu_X("SELECT * FROM tbObjectMenu WHERE EntryID=" + ObjectMenuFK).FirstOrDefault())) : null;
        } }
        #endif
		public static string SysDataSP { private get{ return sysDataSp;} set { sysDataSp = value; } }
        #if REPEAT // built in DashboardProcedures.cs
        public static string ALL(string search = "", int pageNo= 1, int pageSize = 25) {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @Page=" + pageNo.ToString(CultureInfo.InvariantCulture) +  ", @PageSize=" + pageSize.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowFirst(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @FirstEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowLast(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @LastEntryID="+ id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowPrevious(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @PreviousEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        public static string RowNext(int id, string search = "") {
            return "EXEC " + SysDataSP + " @UserEntryID=" + Utils.GetSessionValue(Sessions.UserEntryID) + ", @SessionID=" + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID)) + ", @Search=" + Utils.valNull(search) + ", @NextEntryID=" + id.ToString(CultureInfo.InvariantCulture) + "";
        }
        #endif
    }

}
