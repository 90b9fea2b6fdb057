using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models {
    public partial class AssignedTaskDetails_Search {
        #region model methods
        #region SQL MakeSQL
        private String sysDataSP = "SELECT_AssignedTaskDetails_SystemData";
        #if REPEAT // built in AssignedTaskDetails_Search.Criteria.cs
        public String SysDataSP { private get { return sysDataSP; } set { sysDataSP = value; } }
        #endif

        public String Search()
        {
            return "EXEC" + " " + SysDataSP + " "
               + "@UserEntryID=" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID) + ", "
               + "@SessionID=" + ErpWeb.Services.MyCode.Utils.SingleQuotesExceptNull(ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID))
               + (!EntryID_1.HasValue ? "" : ", @EntryID=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
               + (!EntryID_2.HasValue ? "" : ", @EntryID_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
               + (!AssignedTaskFK_1.HasValue ? "" : ", @AssignedTaskFK=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedTaskFK_1.ToString(), true))
               + (!AssignedTaskFK_2.HasValue ? "" : ", @AssignedTaskFK_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(AssignedTaskFK_2.ToString(), true))
               + (!TaskStep_1.HasValue ? "" : ", @TaskStep=" + ErpWeb.Services.MyCode.Utils.valNull(TaskStep_1.ToString(), true))
               + (!TaskStep_2.HasValue ? "" : ", @TaskStep_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(TaskStep_2.ToString(), true))
               + (!DurationMinutesTakenToComplete_1.HasValue ? "" : ", @DurationMinutesTakenToComplete=" + ErpWeb.Services.MyCode.Utils.valNull(DurationMinutesTakenToComplete_1.ToString(), true))
               + (!DurationMinutesTakenToComplete_2.HasValue ? "" : ", @DurationMinutesTakenToComplete_BiggerThanOREqualTo=" + ErpWeb.Services.MyCode.Utils.valNull(DurationMinutesTakenToComplete_2.ToString(), true));
        }
        #endregion
        #endregion
    }

}
