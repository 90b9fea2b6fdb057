using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;
using System.Xml.Serialization;
using Newtonsoft.Json;
using ErpWeb.Services.Models;

namespace ErpWeb.Services.Models
{
    public partial class DashboardProcedures_Search
    {
        public DashboardProcedures_Search() { }

        #region Properties


        #region Data
        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EntryID_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "ObjectMenuFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> ObjectMenuFK_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshOnUpdate")]
        public Nullable<bool> IsRefreshOnUpdate_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshDaily")]
        public Nullable<bool> IsRefreshDaily_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshWeekly")]
        public Nullable<bool> IsRefreshWeekly_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshMonthly")]
        public Nullable<bool> IsRefreshMonthly_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "StartTime")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> StartTime_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "StartDayOfWeek")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> StartDayOfWeek_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "StartDayOfMonth")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> StartDayOfMonth_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartTimeForRefresh")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> LastStartTimeForRefresh_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartTimeForDaily")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> LastStartTimeForDaily_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartDateForWeekly")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> LastStartDateForWeekly_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartDateForMonthly")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public Nullable<DateTime> LastStartDateForMonthly_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "UpdateTemplate")]
        [MaxLength(250)]
        public string UpdateTemplate_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "DailyTemplate")]
        [MaxLength(250)]
        public string DailyTemplate_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "WeeklyTemplate")]
        [MaxLength(250)]
        public string WeeklyTemplate_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "MonthlyTemplate")]
        [MaxLength(250)]
        public string MonthlyTemplate_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "SmsDelayMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> SmsDelayMinutes_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "EmailDelayMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> EmailDelayMinutes_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "DashboardDelayMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public Nullable<int> DashboardDelayMinutes_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(450)]
        public string Notes_1 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EntryID_1))]
        public Nullable<int> EntryID_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "ObjectMenuFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(ObjectMenuFK_1))]
        public Nullable<int> ObjectMenuFK_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshOnUpdate")]
        public Nullable<bool> IsRefreshOnUpdate_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshDaily")]
        public Nullable<bool> IsRefreshDaily_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshWeekly")]
        public Nullable<bool> IsRefreshWeekly_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "IsRefreshMonthly")]
        public Nullable<bool> IsRefreshMonthly_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "StartTime")]
        [DataType(DataType.DateTime)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy HH:mm:ss}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(StartTime_1))]
        public Nullable<DateTime> StartTime_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "StartDayOfWeek")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(StartDayOfWeek_1))]
        public Nullable<int> StartDayOfWeek_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "StartDayOfMonth")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(StartDayOfMonth_1))]
        public Nullable<int> StartDayOfMonth_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartTimeForRefresh")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(LastStartTimeForRefresh_1))]
        public Nullable<DateTime> LastStartTimeForRefresh_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartTimeForDaily")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(LastStartTimeForDaily_1))]
        public Nullable<DateTime> LastStartTimeForDaily_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartDateForWeekly")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(LastStartDateForWeekly_1))]
        public Nullable<DateTime> LastStartDateForWeekly_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "LastStartDateForMonthly")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(LastStartDateForMonthly_1))]
        public Nullable<DateTime> LastStartDateForMonthly_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "UpdateTemplate")]
        [MaxLength(250)]
        public string UpdateTemplate_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "DailyTemplate")]
        [MaxLength(250)]
        public string DailyTemplate_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "WeeklyTemplate")]
        [MaxLength(250)]
        public string WeeklyTemplate_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "MonthlyTemplate")]
        [MaxLength(250)]
        public string MonthlyTemplate_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "SmsDelayMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(SmsDelayMinutes_1))]
        public Nullable<int> SmsDelayMinutes_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "EmailDelayMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(EmailDelayMinutes_1))]
        public Nullable<int> EmailDelayMinutes_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "DashboardDelayMinutes")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual, CompareToPropertyName = nameof(DashboardDelayMinutes_1))]
        public Nullable<int> DashboardDelayMinutes_2 { get; set; }

        /// <summary>
        ///Property
        /// </summary>
        [Display(Name = "Notes")]
        [MaxLength(450)]
        public string Notes_2 { get; set; }


        private string _SysDataSP = "SYSDATA_DashboardProcedures";

        #if REPEAT // built in DashboardProcedures_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif
        #endregion

        #endregion



        /// <summary>
        /// Search method
        /// </summary>
        #if REPEAT // built in DashboardProcedures_Search.cs
        public string Search()
        {
            var strSearch = ("Exec [" + (SysDataSP ?? "").Replace("]", "]]") + "] "
                                + "@SearchMode = 'Search' , "
                                    + "@UserEntryID = '" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', "
                                    + "@UserLanguageID = '" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                                    (EntryID_1 == null ? "" : (" , @EntryID_1 = " + Utils.valNull(EntryID_1.ToString(), true))) +
                                    (EntryID_2 == null ? "" : (" , @EntryID_2 = " + Utils.valNull(EntryID_2.ToString(), true))) +
                                    (ObjectMenuFK_1 == null ? "" : (" , @ObjectMenuFK_1 = " + Utils.valNull(ObjectMenuFK_1.ToString(), true))) +
                                    (ObjectMenuFK_2 == null ? "" : (" , @ObjectMenuFK_2 = " + Utils.valNull(ObjectMenuFK_2.ToString(), true))) +
                                    (IsRefreshOnUpdate_1 == null ? "" : (" , @IsRefreshOnUpdate_1 = " + Utils.valNull(IsRefreshOnUpdate_1.ToString(), true))) +
                                    (IsRefreshDaily_1 == null ? "" : (" , @IsRefreshDaily_1 = " + Utils.valNull(IsRefreshDaily_1.ToString(), true))) +
                                    (IsRefreshWeekly_1 == null ? "" : (" , @IsRefreshWeekly_1 = " + Utils.valNull(IsRefreshWeekly_1.ToString(), true))) +
                                    (IsRefreshMonthly_1 == null ? "" : (" , @IsRefreshMonthly_1 = " + Utils.valNull(IsRefreshMonthly_1.ToString(), true))) +
                                    (StartTime_1 == null ? "" : (" , @StartTime_1 = " + Utils.valNull(Utils.ToDateString(StartTime_1)))) +
                                    (StartTime_2 == null ? "" : (" , @StartTime_2 = " + Utils.valNull(Utils.ToDateString(StartTime_2)))) +
                                    (StartDayOfWeek_1 == null ? "" : (" , @StartDayOfWeek_1 = " + Utils.valNull(StartDayOfWeek_1.ToString(), true))) +
                                    (StartDayOfWeek_2 == null ? "" : (" , @StartDayOfWeek_2 = " + Utils.valNull(StartDayOfWeek_2.ToString(), true))) +
                                    (StartDayOfMonth_1 == null ? "" : (" , @StartDayOfMonth_1 = " + Utils.valNull(StartDayOfMonth_1.ToString(), true))) +
                                    (StartDayOfMonth_2 == null ? "" : (" , @StartDayOfMonth_2 = " + Utils.valNull(StartDayOfMonth_2.ToString(), true))) +
                                    (LastStartTimeForRefresh_1 == null ? "" : (" , @LastStartTimeForRefresh_1 = " + Utils.valNull(Utils.ToDateString(LastStartTimeForRefresh_1)))) +
                                    (LastStartTimeForRefresh_2 == null ? "" : (" , @LastStartTimeForRefresh_2 = " + Utils.valNull(Utils.ToDateString(LastStartTimeForRefresh_2)))) +
                                    (LastStartTimeForDaily_1 == null ? "" : (" , @LastStartTimeForDaily_1 = " + Utils.valNull(Utils.ToDateString(LastStartTimeForDaily_1)))) +
                                    (LastStartTimeForDaily_2 == null ? "" : (" , @LastStartTimeForDaily_2 = " + Utils.valNull(Utils.ToDateString(LastStartTimeForDaily_2)))) +
                                    (LastStartDateForWeekly_1 == null ? "" : (" , @LastStartDateForWeekly_1 = " + Utils.valNull(Utils.ToDateString(LastStartDateForWeekly_1)))) +
                                    (LastStartDateForWeekly_2 == null ? "" : (" , @LastStartDateForWeekly_2 = " + Utils.valNull(Utils.ToDateString(LastStartDateForWeekly_2)))) +
                                    (LastStartDateForMonthly_1 == null ? "" : (" , @LastStartDateForMonthly_1 = " + Utils.valNull(Utils.ToDateString(LastStartDateForMonthly_1)))) +
                                    (LastStartDateForMonthly_2 == null ? "" : (" , @LastStartDateForMonthly_2 = " + Utils.valNull(Utils.ToDateString(LastStartDateForMonthly_2)))) +
                                    (UpdateTemplate_1 == null ? "" : (" , @UpdateTemplate_1 = " + Utils.valNull(UpdateTemplate_1, false))) +
                                    (DailyTemplate_1 == null ? "" : (" , @DailyTemplate_1 = " + Utils.valNull(DailyTemplate_1, false))) +
                                    (WeeklyTemplate_1 == null ? "" : (" , @WeeklyTemplate_1 = " + Utils.valNull(WeeklyTemplate_1, false))) +
                                    (MonthlyTemplate_1 == null ? "" : (" , @MonthlyTemplate_1 = " + Utils.valNull(MonthlyTemplate_1, false))) +
                                    (SmsDelayMinutes_1 == null ? "" : (" , @SmsDelayMinutes_1 = " + Utils.valNull(SmsDelayMinutes_1.ToString(), true))) +
                                    (SmsDelayMinutes_2 == null ? "" : (" , @SmsDelayMinutes_2 = " + Utils.valNull(SmsDelayMinutes_2.ToString(), true))) +
                                    (EmailDelayMinutes_1 == null ? "" : (" , @EmailDelayMinutes_1 = " + Utils.valNull(EmailDelayMinutes_1.ToString(), true))) +
                                    (EmailDelayMinutes_2 == null ? "" : (" , @EmailDelayMinutes_2 = " + Utils.valNull(EmailDelayMinutes_2.ToString(), true))) +
                                    (DashboardDelayMinutes_1 == null ? "" : (" , @DashboardDelayMinutes_1 = " + Utils.valNull(DashboardDelayMinutes_1.ToString(), true))) +
                                    (DashboardDelayMinutes_2 == null ? "" : (" , @DashboardDelayMinutes_2 = " + Utils.valNull(DashboardDelayMinutes_2.ToString(), true))) +
                                    (Notes_1 == null ? "" : (" , @Notes_1 = " + Utils.valNull(Notes_1, false)))
                                );
                            
            return strSearch;
        }
        #endif




    }
}
