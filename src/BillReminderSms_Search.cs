using System;
using System.ComponentModel.DataAnnotations;

namespace ErpWeb.Services.Models
{
    public partial class BillReminderSms_Search
    {
        // Basic
        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "BillTracker")]
        public int? BillTracker_1 { get; set; }
        [Display(Name = "ReminderPhoneFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ReminderPhoneFK_1 { get; set; }
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "ReminderCount")]
        public int? ReminderCount_1 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReminderDate")]
        public DateTime? ReminderDate_1 { get; set; }

        [Display(Name = "EntryID")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get; set; }
        [Display(Name = "BillTracker")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(BillTracker_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? BillTracker_2 { get; set; }
        [Display(Name = "ReminderPhoneFK")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ReminderPhoneFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReminderPhoneFK_2 { get; set; }
        [Display(Name = "ReminderCount")]
        [RegularExpression(@"^\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(ReminderCount_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? ReminderCount_2 { get; set; }
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [Display(Name = "ReminderDate")]
        [GenericCompare(CompareToPropertyName = nameof(ReminderDate_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public DateTime? ReminderDate_2 { get; set; }

        #if REPEAT // built in BillReminderSms.cs
        public string SysDataSP { private get; set; } = A.OTWB.B(1309105);
        #endif

        #if REPEAT // built in BillReminderSms.cs
        public string Search()
        {
            return A.OTWB.B(5722) + SysDataSP + A.OTWB.B(16373) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, A.OTWB.B(1525)) + A.OTWB.B(16392) + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, A.OTWB.B(1525))
                + (!EntryID_1.HasValue ? "" : A.OTWB.B(16669) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
                + (!EntryID_2.HasValue ? "" : A.OTWB.B(16700) + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
                + (!BillTracker_1.HasValue ? "" : A.OTWB.B(1308147) + ErpWeb.Services.MyCode.Utils.valNull(BillTracker_1.ToString(), true))
                + (!BillTracker_2.HasValue ? "" : A.OTWB.B(1308186) + ErpWeb.Services.MyCode.Utils.valNull(BillTracker_2.ToString(), true))
                + (!ReminderPhoneFK_1.HasValue ? "" : A.OTWB.B(1308225) + ErpWeb.Services.MyCode.Utils.valNull(ReminderPhoneFK_1.ToString(), true))
                + (!ReminderPhoneFK_2.HasValue ? "" : A.OTWB.B(1308272) + ErpWeb.Services.MyCode.Utils.valNull(ReminderPhoneFK_2.ToString(), true))
                + (!ReminderCount_1.HasValue ? "" : A.OTWB.B(1308319) + ErpWeb.Services.MyCode.Utils.valNull(ReminderCount_1.ToString(), true))
                + (!ReminderCount_2.HasValue ? "" : A.OTWB.B(1308362) + ErpWeb.Services.MyCode.Utils.valNull(ReminderCount_2.ToString(), true))
                + (!ReminderDate_1.HasValue ? "" : A.OTWB.B(1308405) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReminderDate_1)))
                + (!ReminderDate_2.HasValue ? "" : A.OTWB.B(1308446) + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ReminderDate_2)))
                ;
        }
        #endif
    }
}
