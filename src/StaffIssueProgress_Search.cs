using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class StaffIssueProgress_Search
    {
        #if REPEAT // built in StaffIssueProgress_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "dbo.spStaffIssueProgress_X";
        #endif

        #if REPEAT // built in StaffIssueProgress_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? StaffIssueAssignmentFK_1 { get; set; }
        public int? StaffIssueAssignmentFK_2 { get; set; }
        public int? ActionCount_1 { get; set; }
        public int? ActionCount_2 { get; set; }
        public DateTime? DateActionCompleted_1 { get; set; }
        public DateTime? DateActionCompleted_2 { get; set; }
        public int? DaysUsed_1 { get; set; }
        public int? DaysUsed_2 { get; set; }
        public int? HoursUsed_1 { get; set; }
        public int? HoursUsed_2 { get; set; }
        public DateTime? NextActionDate_1 { get; set; }
        public DateTime? NextActionDate_2 { get; set; }
        #endif

        public string Search()
        {
            string SQL="";

            var userID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "-99")?.Replace("'", "''");
            var sID = ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "-99")?.Replace("'", "''");
            SQL = $"SELECT * FROM {SysDataSP}" +
                                  $"('{userID}','{sID}'" +
                          (EntryID_1 == null ? "" : ", 1, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
                          (EntryID_2 == null ? "" : ", 2, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(),true)) +
                          (StaffIssueAssignmentFK_1 == null ? "" : ", 3, " + ErpWeb.Services.MyCode.Utils.valNull(StaffIssueAssignmentFK_1.ToString(),true)) +
                          (StaffIssueAssignmentFK_2 == null ? "" : ", 4, " + ErpWeb.Services.MyCode.Utils.valNull(StaffIssueAssignmentFK_2.ToString(),true)) +
                          (ActionCount_1 == null ? "" : ", 27, " + ErpWeb.Services.MyCode.Utils.valNull(ActionCount_1.ToString(), true)) +
                          (ActionCount_2 == null ? "" : ", 28, " + ErpWeb.Services.MyCode.Utils.valNull(ActionCount_2.ToString(), true)) +
                          (DateActionCompleted_1 == null ? "" : ", 29, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateActionCompleted_1))) +
                          (DateActionCompleted_2 == null ? "" : ", 30, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.DateActionCompleted_2))) +
                          (DaysUsed_1 == null ? "" : ", 31, " + ErpWeb.Services.MyCode.Utils.valNull(DaysUsed_1.ToString(),true)) +
                          (DaysUsed_2 == null ? "" : ", 32, " + ErpWeb.Services.MyCode.Utils.valNull(DaysUsed_2.ToString(),true)) +
                          (HoursUsed_1 == null ? "" : ", 33, " + ErpWeb.Services.MyCode.Utils.valNull(HoursUsed_1.ToString(),true)) +
                          (HoursUsed_2 == null ? "" : ", 34, " + ErpWeb.Services.MyCode.Utils.valNull(HoursUsed_2.ToString(),true)) +
                          (NextActionDate_1 == null ? "" : ", 35, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.NextActionDate_1))) +
                          (NextActionDate_2 == null ? "" : ", 36, " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(this.NextActionDate_2))) +
                          ")";

            return SQL;
        }
    }
}
