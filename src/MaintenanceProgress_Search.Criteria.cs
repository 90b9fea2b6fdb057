using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.Mvc;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    [System.Web.Mvc.Bind(Exclude = "SysDataSP")]
    public partial class MaintenanceProgress_Search
    {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _EntryID_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _MaintenanceFK_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _MaintenanceActionFK_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _ActionOn_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private string _Notes_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _ActionBy_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _CompletedOn_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _CompletedBy_1;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _EntryID_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _MaintenanceFK_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _MaintenanceActionFK_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _ActionOn_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private string _Notes_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _ActionBy_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private DateTime? _CompletedOn_2;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)] private int? _CompletedBy_2;

        private string _SysDataSP = "Maintenance_ProgressSearch";

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? EntryID_1 { get => _EntryID_1; set => _EntryID_1 = value; }

        [Display(Name = "MaintenanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? MaintenanceFK_1 { get => _MaintenanceFK_1; set => _MaintenanceFK_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "MaintenanceActionFK")]
        public int? MaintenanceActionFK_1 { get => _MaintenanceActionFK_1; set => _MaintenanceActionFK_1 = value; }

        [Display(Name = "ActionOn")]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        public DateTime? ActionOn_1 { get => _ActionOn_1; set => _ActionOn_1 = value; }

        [MaxLength(500)]
        [Display(Name = "Notes")]
        public string Notes_1 { get => _Notes_1; set => _Notes_1 = value; }

        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_1 { get => _ActionBy_1; set => _ActionBy_1 = value; }

        [Display(Name = "CompletedOn")]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? CompletedOn_1 { get => _CompletedOn_1; set => _CompletedOn_1 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [Display(Name = "CompletedBy")]
        public int? CompletedBy_1 { get => _CompletedBy_1; set => _CompletedBy_1 = value; }

        [Display(Name = "EntryID")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(EntryID_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? EntryID_2 { get => _EntryID_2; set => _EntryID_2 = value; }

        [Display(Name = "MaintenanceFK")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(MaintenanceFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? MaintenanceFK_2 { get => _MaintenanceFK_2; set => _MaintenanceFK_2 = value; }

        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(MaintenanceActionFK_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "MaintenanceActionFK")]
        public int? MaintenanceActionFK_2 { get => _MaintenanceActionFK_2; set => _MaintenanceActionFK_2 = value; }

        [Display(Name = "ActionOn")]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(ActionOn_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        public DateTime? ActionOn_2 { get => _ActionOn_2; set => _ActionOn_2 = value; }

        [Display(Name = "Notes")]
        [MaxLength(500)]
        public string Notes_2 { get => _Notes_2; set => _Notes_2 = value; }

        [GenericCompare(CompareToPropertyName = nameof(ActionBy_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "ActionBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        public int? ActionBy_2 { get => _ActionBy_2; set => _ActionBy_2 = value; }

        [DisplayFormat(DataFormatString = "{0:dd-MMM-yyyy}", ApplyFormatInEditMode = true)]
        [DataType(DataType.Date)]
        [GenericCompare(CompareToPropertyName = nameof(CompletedOn_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        [Display(Name = "CompletedOn")]
        public DateTime? CompletedOn_2 { get => _CompletedOn_2; set => _CompletedOn_2 = value; }

        [Display(Name = "CompletedBy")]
        [RegularExpression("^\\d+$", ErrorMessage = "Please enter only numbers")]
        [GenericCompare(CompareToPropertyName = nameof(CompletedBy_1), ErrorMessage = "End value must be greater than or equal to start value", OperatorName = Common.GenericCompareOperator.GreaterThanOrEqual)]
        public int? CompletedBy_2 { get => _CompletedBy_2; set => _CompletedBy_2 = value; }

        public string SysDataSP { private get => _SysDataSP; set => _SysDataSP = value; }

        #if REPEAT // built in MaintenanceProgress_Search.cs
        public string Search()
        {
            return SysDataSP + " " + Utils.GetSessionValue(Sessions.UserEntryID, "0") + ", " + Utils.SingleQuotesExceptNull(Utils.GetSessionValue(Sessions.SessionID, "0")) + (EntryID_1.HasValue ? ", @EntryID_1= " + Utils.valNull(EntryID_1.ToString(), true) : "") + (EntryID_2.HasValue ? ", @EntryID_2= " + Utils.valNull(EntryID_2.ToString(), true) : "") + (MaintenanceFK_1.HasValue ? ", @MaintenanceFK_1= " + Utils.valNull(MaintenanceFK_1.ToString(), true) : "") + (MaintenanceFK_2.HasValue ? ", @MaintenanceFK_2= " + Utils.valNull(MaintenanceFK_2.ToString(), true) : "") + (MaintenanceActionFK_1.HasValue ? ", @MaintenanceActionFK_1= " + Utils.valNull(MaintenanceActionFK_1.ToString(), true) : "") + (MaintenanceActionFK_2.HasValue ? ", @MaintenanceActionFK_2= " + Utils.valNull(MaintenanceActionFK_2.ToString(), true) : "") + (ActionOn_1.HasValue ? ", @ActionOn_1= " + Utils.valNull(Utils.ToDateString(ActionOn_1)) : "") + (ActionOn_2.HasValue ? ", @ActionOn_2= " + Utils.valNull(Utils.ToDateString(ActionOn_2)) : "") + (Notes_1 != null ? ", @Notes_1= " + Utils.valNull(Notes_1, false) : "") + (ActionBy_1.HasValue ? ", @ActionBy_1= " + Utils.valNull(ActionBy_1.ToString(), true) : "") + (ActionBy_2.HasValue ? ", @ActionBy_2= " + Utils.valNull(ActionBy_2.ToString(), true) : "") + (CompletedOn_1.HasValue ? ", @CompletedOn_1= " + Utils.valNull(Utils.ToDateString(CompletedOn_1)) : "") + (CompletedOn_2.HasValue ? ", @CompletedOn_2= " + Utils.valNull(Utils.ToDateString(CompletedOn_2)) : "") + (CompletedBy_1.HasValue ? ", @CompletedBy_1= " + Utils.valNull(CompletedBy_1.ToString(), true) : "") + (CompletedBy_2.HasValue ? ", @CompletedBy_2= " + Utils.valNull(CompletedBy_2.ToString(), true) : "");
        }
        #endif
    }
}
