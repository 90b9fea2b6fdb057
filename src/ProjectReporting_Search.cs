using System;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public  partial class ProjectReporting_Search
    {

        string _sysDataSP = "sys_ProjectReporting@";
        #if REPEAT // built in ProjectReporting.cs
        public string SysDataSP { private get => _sysDataSP; set => _sysDataSP = value; }
        #endif

        #region  Search Columns

        /// <summary>
        /// Parameter for start value. Search will return all rows for which entryid_1 &lt;= @entryid2. Either entryid2 and o entryid_2 can be passed.
        /// </summary>
        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; } = null;

        /// <summary>
        /// Parameter for start value. Search will return all rows for which projectstaffingfk_1 &lt;= @projectstaffingfk2. Either projectstaffingfk2 and o projectstaffingfk_2 can be passed.
        /// </summary>
        [Display(Name = "ProjectStaffingFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProjectStaffingFK_1 { get; set; } = null;

        /// <summary>
        /// Parameter for start value. Search will return all rows for which actioncount_1 &lt;= @actioncount2. Either actioncount2 and o actioncount_2 can be passed.
        /// </summary>
        [Display(Name = "ActionCount")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionCount_1 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @actiontaken
        /// </summary>
        [Display(Name = "ActionTaken")]
        [MaxLength(2000)]
        public string ActionTaken_1 { get; set; } = null;

        /// <summary>
        /// Parameter for start value. Search will return all rows for which dateactioncompleted_1 &lt;= @dateactioncompleted2. Either dateactioncompleted2 and o dateactioncompleted_2 can be passed.
        /// </summary>
        [Display(Name = "DateActionCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateActionCompleted_1 { get; set; } = null;

        /// <summary>
        /// Parameter for start value. Search will return all rows for which nextactiondate_1 &lt;= @nextactiondate2. Either nextactiondate2 and o nextactiondate_2 can be passed.
        /// </summary>
        [Display(Name = "NextActionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextActionDate_1 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @documentationurl
        /// </summary>
        [Display(Name = "DocumentationUrl")]
        [MaxLength(500)]
        public string DocumentationUrl_1 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @menuname
        /// </summary>
        [Display(Name = "MenuName")]
        [MaxLength(150)]
        public string MenuName_1 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @controllername
        /// </summary>
        [Display(Name = "ControllerName")]
        [MaxLength(150)]
        public string ControllerName_1 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @viewname
        /// </summary>
        [Display(Name = "ViewName")]
        [MaxLength(150)]
        public string ViewName_1 { get; set; } = null;

        /// <summary>
        /// Parameter for start value. Search will return all rows for which minutesused_1 &lt;= @minutesused2. Either minutesused2 and o minutesused_2 can be passed.
        /// </summary>
        [Display(Name = "MinutesUsed")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinutesUsed_1 { get; set; } = null;

        /// <summary>
        /// Parameter for end value. Search will return all rows for which entryid_2 &gt;= @entryid1. Either entryid1 and entryid_1 can be passed.
        /// </summary>
        [Display(Name = "EntryID")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_2 { get; set; } = null;

        /// <summary>
        /// Parameter for end value. Search will return all rows for which projectstaffingfk_2 &gt;= @projectstaffingfk1. Either projectstaffingfk1 and projectstaffingfk_1 can be passed.
        /// </summary>
        [Display(Name = "ProjectStaffingFK")]
        [GenericCompare(CompareToPropertyName = "ProjectStaffingFK_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ProjectStaffingFK_2 { get; set; } = null;

        /// <summary>
        /// Parameter for end value. Search will return all rows for which actioncount_2 &gt;= @actioncount1. Either actioncount1 and actioncount_1 can be passed.
        /// </summary>
        [Display(Name = "ActionCount")]
        [GenericCompare(CompareToPropertyName = "ActionCount_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionCount_2 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @actiontaken
        /// </summary>
        [Display(Name = "ActionTaken")]
        [MaxLength(2000)]
        public string ActionTaken_2 { get; set; } = null;

        /// <summary>
        /// Parameter for end value. Search will return all rows for which dateactioncompleted_2 &gt;= @dateactioncompleted1. Either dateactioncompleted1 and dateactioncompleted_1 can be passed.
        /// </summary>
        [Display(Name = "DateActionCompleted")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "DateActionCompleted_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? DateActionCompleted_2 { get; set; } = null;

        /// <summary>
        /// Parameter for end value. Search will return all rows for which nextactiondate_2 &gt;= @nextactiondate1. Either nextactiondate1 and nextactiondate_1 can be passed.
        /// </summary>
        [Display(Name = "NextActionDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "NextActionDate_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? NextActionDate_2 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @documentationurl
        /// </summary>
        [Display(Name = "DocumentationUrl")]
        [MaxLength(500)]
        public string DocumentationUrl_2 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @menuname
        /// </summary>
        [Display(Name = "MenuName")]
        [MaxLength(150)]
        public string MenuName_2 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @controllername
        /// </summary>
        [Display(Name = "ControllerName")]
        [MaxLength(150)]
        public string ControllerName_2 { get; set; } = null;

        /// <summary>
        /// Value to be passed to parameter @viewname
        /// </summary>
        [Display(Name = "ViewName")]
        [MaxLength(150)]
        public string ViewName_2 { get; set; } = null;

        /// <summary>
        /// Parameter for end value. Search will return all rows for which minutesused_2 &gt;= @minutesused1. Either minutesused1 and minutesused_1 can be passed.
        /// </summary>
        [Display(Name = "MinutesUsed")]
        [GenericCompare(CompareToPropertyName = "MinutesUsed_1", ErrorMessage = "End value must be greater than or equal to start value", OperatorName = GenericCompareOperator.GreaterThanOrEqual)]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MinutesUsed_2 { get; set; } = null;


        #endregion


        #region Search Value Formatter

        /// <summary>
        /// Creates the query parameter string for search function call.
        /// </summary>
        /// <returns>The query parameter.</returns>
        #if REPEAT // built in ProjectReporting.cs
        public string Search()
        {
            return SysDataSP + $"@Op = 'Search', @SearchWord = NULL, @SessionIDFK = {Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "NULL"))}, @UserIDFK = {Utils.GetSessionValue(Sessions.UserEntryID, "NULL")}"
            + (EntryID_1.HasValue == true ? $", @entryid_1 = {Utils.valNull(EntryID_1.ToString(), true)}" : "")
            + (EntryID_2.HasValue == true ? $", @entryid_2 = {Utils.valNull(EntryID_2.ToString(), true)}" : "")
            + (ProjectStaffingFK_1.HasValue == true ? $", @projectstaffingfk_1 = {Utils.valNull(ProjectStaffingFK_1.ToString(), true)}" : "")
            + (ProjectStaffingFK_2.HasValue == true ? $", @projectstaffingfk_2 = {Utils.valNull(ProjectStaffingFK_2.ToString(), true)}" : "")
            + (ActionCount_1.HasValue == true ? $", @actioncount_1 = {Utils.valNull(ActionCount_1.ToString(), true)}" : "")
            + (ActionCount_2.HasValue == true ? $", @actioncount_2 = {Utils.valNull(ActionCount_2.ToString(), true)}" : "")
            + (DateActionCompleted_1.HasValue == true ? $", @dateactioncompleted_1 = {Utils.valNull(Utils.ToDateString(DateActionCompleted_1))}" : "")
            + (DateActionCompleted_2.HasValue == true ? $", @dateactioncompleted_2 = {Utils.valNull(Utils.ToDateString(DateActionCompleted_2))}" : "")
            + (NextActionDate_1.HasValue == true ? $", @nextactiondate_1 = {Utils.valNull(Utils.ToDateString(NextActionDate_1))}" : "")
            + (NextActionDate_2.HasValue == true ? $", @nextactiondate_2 = {Utils.valNull(Utils.ToDateString(NextActionDate_2))}" : "")
            + (DocumentationUrl_1 != null ? $", @documentationurl_1 = {Utils.valNull(DocumentationUrl_1, false)}" : "")
            + (MenuName_1 != null ? $", @menuname_1 = {Utils.valNull(MenuName_1, false)}" : "")
            + (ControllerName_1 != null ? $", @controllername_1 = {Utils.valNull(ControllerName_1, false)}" : "")
            + (ViewName_1 != null ? $", @viewname_1 = {Utils.valNull(ViewName_1, false)}" : "")
            + (MinutesUsed_1.HasValue == true ? $", @minutesused_1 = {Utils.valNull(MinutesUsed_1.ToString(), true)}" : "")
            + (MinutesUsed_2.HasValue == true ? $", @minutesused_2 = {Utils.valNull(MinutesUsed_2.ToString(), true)}" : "")
            ;
        }
        #endif

        #endregion

    }
}
