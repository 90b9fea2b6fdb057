using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class BillReminderEmail_Search
    {
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [Display(Name = "BillTracker")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? BillTracker_1 { get; set; }
        [Display(Name = "ReminderEmailFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReminderEmailFK_1 { get; set; }
        [Display(Name = "ReminderCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReminderCount_1 { get; set; }
        [Display(Name = "ReminderDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ReminderDate_1 { get; set; }
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "EntryID_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? EntryID_2 { get; set; }
        [Display(Name = "BillTracker")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "BillTracker_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? BillTracker_2 { get; set; }
        [Display(Name = "ReminderEmailFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReminderEmailFK_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReminderEmailFK_2 { get; set; }
        [Display(Name = "ReminderCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = "ReminderCount_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public int? ReminderCount_2 { get; set; }
        [Display(Name = "ReminderDate")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [GenericCompare(CompareToPropertyName = "ReminderDate_1", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual, ErrorMessage = "End value must be greater than or equal to start value")]
        public DateTime? ReminderDate_2 { get; set; }

        // -----------------------------------------------

        private string _SysDataSP = "Entry.SP_Dynamic_X_BillReminderEmail"; 
        #if REPEAT // built in BillReminderEmail_Search.cs
        public string SysDataSP { private get { return _SysDataSP; } set { _SysDataSP = value; } }
        #endif

        #if REPEAT // built in BillReminderEmail_Search.cs
        public string Search()
        {
            return "EXEC" + 
                " " + SysDataSP +
                " @UserEntryID = " + MyCode.Utils.GetSessionValue(Sessions.UserEntryID) +
                ", @SessionID = " + MyCode.Utils.SingleQuotesExceptNull(MyCode.Utils.GetSessionValue(Sessions.SessionID)) +
                (EntryID_1.HasValue ? (", @EntryID_1 = " + MyCode.Utils.valNull(EntryID_1.ToString(), true)) : "") + (EntryID_2.HasValue ? (", @EntryID_2 = " + MyCode.Utils.valNull(EntryID_2.ToString(), true)) : "") +
                (BillTracker_1.HasValue ? (", @BillTracker_1 = " + MyCode.Utils.valNull(BillTracker_1.ToString(), true)) : "") + (BillTracker_2.HasValue ? (", @BillTracker_2 = " + MyCode.Utils.valNull(BillTracker_2.ToString(), true)) : "") +
                (ReminderEmailFK_1.HasValue ? (", @ReminderEmailFK_1 = " + MyCode.Utils.valNull(ReminderEmailFK_1.ToString(), true)) : "") + (ReminderEmailFK_2.HasValue ? (", @ReminderEmailFK_2 = " + MyCode.Utils.valNull(ReminderEmailFK_2.ToString(), true)) : "") +
                (ReminderCount_1.HasValue ? (", @ReminderCount_1 = " + MyCode.Utils.valNull(ReminderCount_1.ToString(), true)) : "") + (ReminderCount_2.HasValue ? (", @ReminderCount_2 = " + MyCode.Utils.valNull(ReminderCount_2.ToString(), true)) : "") +
                (ReminderDate_1.HasValue ? (", @ReminderDate_1 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReminderDate_1))) : "") + (ReminderDate_2.HasValue ? (", @ReminderDate_2 = " + MyCode.Utils.valNull(MyCode.Utils.ToDateString(ReminderDate_2))) : "")
                ;
        }
        #endif
    }
}
