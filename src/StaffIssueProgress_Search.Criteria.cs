using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = nameof(SysDataSP))]
    public partial class StaffIssueProgress_Search
    {
        private int? _EntryID;
        private int? _StaffIssueAssignmentFK;
        private int? _ActionCount;
        private string _ActionTaken;
        private DateTime? _DateActionCompleted;
        private int? _DaysUsed;
        private int? _HoursUsed;
        private DateTime? _NextActionDate;
        private int? _EntryID_2;
        private int? _StaffIssueAssignmentFK_2;
        private int? _ActionCount_2;
        private string _ActionTaken_2;
        private DateTime? _DateActionCompleted_2;
        private int? _DaysUsed_2;
        private int? _HoursUsed_2;
        private DateTime? _NextActionDate_2;
        public StaffIssueProgress_Search(){}

        string _SysDataSP = "StaffIssueProgress_Search";

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "EntryID")]
        public int? EntryID_1 { get => _EntryID; set => _EntryID = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "StaffIssueAssignmentFK")]
        public int? StaffIssueAssignmentFK_1 { get => _StaffIssueAssignmentFK; set => _StaffIssueAssignmentFK = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ActionCount")]
        public int? ActionCount_1 { get => _ActionCount; set => _ActionCount = value; }

        [MaxLength(2000)]
        [Display(Name = "ActionTaken")]
        public string ActionTaken_1 { get => _ActionTaken; set => _ActionTaken = value; }

        [DataType(DataType.Date)]
        [Display(Name = "DateActionCompleted")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateActionCompleted_1 { get => _DateActionCompleted; set => _DateActionCompleted = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "DaysUsed")]
        public int? DaysUsed_1 { get => _DaysUsed; set => _DaysUsed = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "HoursUsed")]
        public int? HoursUsed_1 { get => _HoursUsed; set => _HoursUsed = value; }

        [DataType(DataType.Date)]
        [Display(Name = "NextActionDate")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextActionDate_1 { get => _NextActionDate; set => _NextActionDate = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "EntryID")]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(StaffIssueAssignmentFK_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "StaffIssueAssignmentFK")]
        public int? StaffIssueAssignmentFK_2 { get => _StaffIssueAssignmentFK_2; set => _StaffIssueAssignmentFK_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ActionCount_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "ActionCount")]
        public int? ActionCount_2 { get => _ActionCount_2; set => _ActionCount_2 = value; }

        [MaxLength(2000)]
        [Display(Name = "ActionTaken")]
        public string ActionTaken_2 { get => _ActionTaken_2; set => _ActionTaken_2 = value; }

        [DataType(DataType.Date)]
        [Display(Name = "DateActionCompleted")]
        [GenericCompare(CompareToPropertyName = nameof(DateActionCompleted_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? DateActionCompleted_2 { get => _DateActionCompleted_2; set => _DateActionCompleted_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(DaysUsed_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "DaysUsed")]
        public int? DaysUsed_2 { get => _DaysUsed_2; set => _DaysUsed_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(HoursUsed_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [Display(Name = "HoursUsed")]
        public int? HoursUsed_2 { get => _HoursUsed_2; set => _HoursUsed_2 = value; }

        [DataType(DataType.Date)]
        [Display(Name = "NextActionDate")]
        [GenericCompare(CompareToPropertyName = nameof(NextActionDate_1), OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? NextActionDate_2 { get => _NextActionDate_2; set => _NextActionDate_2 = value; }

        public string SysDataSP
        {
            private get { return _SysDataSP; }
            set { _SysDataSP = value; }
        }

        #if REPEAT // built in StaffIssueProgress_Search.cs
        public string Search()
        {
            return "Exec " + SysDataSP
             + " " + Utils.GetSessionValue(Sessions.UserEntryID, "null")
             + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "null"))
             + (EntryID_1.HasValue                 ? ", @EntryID_1 ="                 + Utils.valNull(EntryID_1.ToString()             , true) : "")
             + (EntryID_2.HasValue                 ? ", @EntryID_2 ="                 + Utils.valNull(EntryID_2.ToString()             , true) : "")
             + (StaffIssueAssignmentFK_1.HasValue  ? ", @StaffIssueAssignmentFK_1="  + Utils.valNull(StaffIssueAssignmentFK_1.ToString(), true) : "")
             + (StaffIssueAssignmentFK_2.HasValue  ? ", @StaffIssueAssignmentFK_2="  + Utils.valNull(StaffIssueAssignmentFK_2.ToString(), true) : "")
             + (ActionCount_1.HasValue             ? ", @ActionCount_1="              + Utils.valNull(ActionCount_1.ToString()         , true) : "")
             + (ActionCount_2.HasValue             ? ", @ActionCount_2="              + Utils.valNull(ActionCount_2.ToString()         , true) : "")
             + (!string.IsNullOrEmpty(ActionTaken_1) ? ", @ActionTaken_1="            + Utils.valNull(ActionTaken_1)                          : "")
             + (DateActionCompleted_1.HasValue     ? ", @DateActionCompleted_1="      + Utils.valNull(Utils.ToDateString(DateActionCompleted_1)      ) : "")
             + (DateActionCompleted_2.HasValue     ? ", @DateActionCompleted_2="      + Utils.valNull(Utils.ToDateString(DateActionCompleted_2)      ) : "")
             + (DaysUsed_1.HasValue                ? ", @DaysUsed_1="                 + Utils.valNull(DaysUsed_1.ToString()            , true) : "")
             + (DaysUsed_2.HasValue                ? ", @DaysUsed_2="                 + Utils.valNull(DaysUsed_2.ToString()            , true) : "")
             + (HoursUsed_1.HasValue               ? ", @HoursUsed_1="                + Utils.valNull(HoursUsed_1.ToString()           , true) : "")
             + (HoursUsed_2.HasValue               ? ", @HoursUsed_2="                + Utils.valNull(HoursUsed_2.ToString()           , true) : "")
             + (NextActionDate_1.HasValue          ? ", @NextActionDate_1="           + Utils.valNull(Utils.ToDateString(NextActionDate_1)           ) : "")
             + (NextActionDate_2.HasValue          ? ", @NextActionDate_2="           + Utils.valNull(Utils.ToDateString(NextActionDate_2)           ) : "");
        }
        #endif

    }

}
