using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using ErpWeb.Services.MyCode;
using System.Diagnostics;

namespace ErpWeb.Services.Models {
    public partial class DepartmentKpi_Search
    {

        #region Generated Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? entryID_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? departmentFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? departmentFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? keyPerformanceIndicatorFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? keyPerformanceIndicatorFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? targetQuantity_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? targetQuantity_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? targetDate_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime? targetDate_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? assessmentFrequencyFK_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int? assessmentFrequencyFK_2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String notes_1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private String notes_2;
        private string modelName = "DepartmentKpi";
        #endregion
        #if REPEAT // built in DepartmentKpi_Search.Criteria.cs
        public DepartmentKpi_Search() { }
        #endif
        public string Search()
        {
            return "Exec " + SysDataSP + "_Search "
            + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + ","
            + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0"))
            + (EntryID_1 == null ? "" : ",@EntryID_1=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (EntryID_2 == null ? "" : ",@EntryID_2=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (DepartmentFK_1 == null ? "" : ",@DepartmentFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true))
            + (DepartmentFK_2 == null ? "" : ",@DepartmentFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true))
            + (KeyPerformanceIndicatorFK_1 == null ? "" : ",@KeyPerformanceIndicatorFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(KeyPerformanceIndicatorFK_1.ToString(), true))
            + (KeyPerformanceIndicatorFK_2 == null ? "" : ",@KeyPerformanceIndicatorFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(KeyPerformanceIndicatorFK_2.ToString(), true))
            + (TargetQuantity_1 == null ? "" : ",@TargetQuantity_1=" + ErpWeb.Services.MyCode.Utils.valNull(TargetQuantity_1.ToString(), true))
            + (TargetQuantity_2 == null ? "" : ",@TargetQuantity_2=" + ErpWeb.Services.MyCode.Utils.valNull(TargetQuantity_2.ToString(), true))
            + (TargetDate_1 == null ? "" : ",@TargetDate_1=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetDate_1)))
            + (TargetDate_2 == null ? "" : ",@TargetDate_2=" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetDate_2)))
            + (AssessmentFrequencyFK_1 == null ? "" : ",@AssessmentFrequencyFK_1=" + ErpWeb.Services.MyCode.Utils.valNull(AssessmentFrequencyFK_1.ToString(), true))
            + (AssessmentFrequencyFK_2 == null ? "" : ",@AssessmentFrequencyFK_2=" + ErpWeb.Services.MyCode.Utils.valNull(AssessmentFrequencyFK_2.ToString(), true))
            + (Notes_1 == null ? "" : ",@Notes_1=" + ErpWeb.Services.MyCode.Utils.valNull(Notes_1))
            ;
        }
    }
}
