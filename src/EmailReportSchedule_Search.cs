using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Summary description for EmailReportSchedule
    /// </summary>
    public partial class EmailReportSchedule_Search
    {
        #region Constructors

        public EmailReportSchedule_Search()
        {

        }
        #endregion
        #region Searching Properties

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmailReportFK")]
        public int? EmailReportFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyPerMonthFK")]
        public int? FrequencyPerMonthFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyPerWeekFK")]
        public int? FrequencyPerWeekFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyPerDayFK")]
        public int? FrequencyPerDayFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyPerHourFK")]
        public int? FrequencyPerHourFK_1 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyPerMinuteFK")]
        public int? FrequencyPerMinuteFK_1 { get; set; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [DataType(DataType.Date)]
        public DateTime? StartDate_1 { get; set; }

        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_1 { get; set; }

        [Display(Name = "IsTesting")]
        public bool? IsTesting_1 { get; set; }

        [MaxLength(500)]
        [Display(Name = "TestEmails")]
        public string TestEmails_1 { get; set; }

        [Display(Name = "OnlyOnceAtStartDate")]
        public bool? OnlyOnceAtStartDate_1 { get; set; }
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EmailReportFK")]
        [GenericCompare(CompareToPropertyName = "EmailReportFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EmailReportFK_2 { get; set; }
        [GenericCompare(CompareToPropertyName = "FrequencyPerMonthFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "FrequencyPerMonthFK")]
        public int? FrequencyPerMonthFK_2 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyPerWeekFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FrequencyPerWeekFK")]
        public int? FrequencyPerWeekFK_2 { get; set; }
        [Display(Name = "FrequencyPerDayFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyPerDayFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FrequencyPerDayFK_2 { get; set; }

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyPerHourFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "FrequencyPerHourFK")]
        public int? FrequencyPerHourFK_2 { get; set; }
        [Display(Name = "FrequencyPerMinuteFK")]

        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "FrequencyPerMinuteFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? FrequencyPerMinuteFK_2 { get; set; }
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "StartDate")]
        [GenericCompare(CompareToPropertyName = "StartDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DataType(DataType.Date)]
        public DateTime? StartDate_2 { get; set; }
        [Display(Name = "IsSuspended")]
        public bool? IsSuspended_2 { get; set; }
        [Display(Name = "IsTesting")]
        public bool? IsTesting_2 { get; set; }
        [Display(Name = "TestEmails")]
        [MaxLength(500)]
        public string TestEmails_2 { get; set; }
        [Display(Name = "OnlyOnceAtStartDate")]
        public bool? OnlyOnceAtStartDate_2 { get; set; }
        #endregion

        #region Properties

        #if REPEAT // built in EmailReportSchedule.cs (with the SysDataSP it backs)
        string _SysDataSP = ErpWeb.Services.MyCode.Query.SelectEmailReportSchedules();
        #endif
        #if REPEAT // built in EmailReportSchedule.cs
        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }
        #endif

        #endregion

        #region Methods

        #if REPEAT // built in EmailReportSchedule.cs
        public string Search()
        {
            string select = "EXEC " + SysDataSP + " '" + Utils.GetSessionValue(Sessions.UserEntryID) + "','" + Utils.GetSessionValue(Sessions.SessionID) + "'" +
            (EntryID_1 == null ? "" : ",@EntryID_1=" + Utils.valNull(EntryID_1.ToString(), true)) +
(EntryID_2 == null ? "" : ",@EntryID_2=" + Utils.valNull(EntryID_2.ToString(), true)) +
(EmailReportFK_1 == null ? "" : ",@EmailReportFK_1=" + Utils.valNull(EmailReportFK_1.ToString(), true)) +
(EmailReportFK_2 == null ? "" : ",@EmailReportFK_2=" + Utils.valNull(EmailReportFK_2.ToString(), true)) +
(FrequencyPerMonthFK_1 == null ? "" : ",@FrequencyPerMonthFK_1=" + Utils.valNull(FrequencyPerMonthFK_1.ToString(), true)) +
(FrequencyPerMonthFK_2 == null ? "" : ",@FrequencyPerMonthFK_2=" + Utils.valNull(FrequencyPerMonthFK_2.ToString(), true)) +
(FrequencyPerWeekFK_1 == null ? "" : ",@FrequencyPerWeekFK_1=" + Utils.valNull(FrequencyPerWeekFK_1.ToString(), true)) +
(FrequencyPerWeekFK_2 == null ? "" : ",@FrequencyPerWeekFK_2=" + Utils.valNull(FrequencyPerWeekFK_2.ToString(), true)) +
(FrequencyPerDayFK_1 == null ? "" : ",@FrequencyPerDayFK_1=" + Utils.valNull(FrequencyPerDayFK_1.ToString(), true)) +
(FrequencyPerDayFK_2 == null ? "" : ",@FrequencyPerDayFK_2=" + Utils.valNull(FrequencyPerDayFK_2.ToString(), true)) +
(FrequencyPerHourFK_1 == null ? "" : ",@FrequencyPerHourFK_1=" + Utils.valNull(FrequencyPerHourFK_1.ToString(), true)) +
(FrequencyPerHourFK_2 == null ? "" : ",@FrequencyPerHourFK_2=" + Utils.valNull(FrequencyPerHourFK_2.ToString(), true)) +
(FrequencyPerMinuteFK_1 == null ? "" : ",@FrequencyPerMinuteFK_1=" + Utils.valNull(FrequencyPerMinuteFK_1.ToString(), true)) +
(FrequencyPerMinuteFK_2 == null ? "" : ",@FrequencyPerMinuteFK_2=" + Utils.valNull(FrequencyPerMinuteFK_2.ToString(), true)) +
(StartDate_1 == null ? "" : ",@StartDate_1=" + Utils.valNull(Utils.ToDateString((DateTime?)StartDate_1))) +
(StartDate_2 == null ? "" : ",@StartDate_2=" + Utils.valNull(Utils.ToDateString((DateTime?)StartDate_2))) +
(IsSuspended_1 == null ? "" : ",@IsSuspended_1=" + Utils.valNull(IsSuspended_1.ToString(), true)) +
(IsTesting_1 == null ? "" : ",@IsTesting_1=" + Utils.valNull(IsTesting_1.ToString(), true)) +
(TestEmails_1 == null ? "" : ",@TestEmails_1=" + Utils.valNull(TestEmails_1.ToString(), false)) +
(OnlyOnceAtStartDate_1 == null ? "" : ",@OnlyOnceAtStartDate_1=" + Utils.valNull(OnlyOnceAtStartDate_1.ToString(), true));
            return select; ;
        }
        #endif
        #endregion

    }
}
