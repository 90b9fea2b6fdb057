using System;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace ErpWeb.Services.Models
{
    public  partial class Project_Search 
    {
        #if REPEAT // built in Project_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public string ProjectName_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public DateTime? TargetStartDate_1 { get; set; }
        public DateTime? TargetCompletionDate_1 { get; set; }
        public DateTime? ActualStartDate_1 { get; set; }
        public DateTime? ActualCompletionDate_1 { get; set; }
        public int? TeamLeadFK_1 { get; set; }
        #endif
        public string Description_1 { get; set; }
        #if REPEAT // built in Project_Search.Criteria.cs
        public int? Client_1 { get; set; }
        public int? DepartmentFK_1 { get; set; }
        public int? BillingFrequencyFK_1 { get; set; }
        #endif

        #if REPEAT // built in Project_Search.Criteria.cs
        public int? EntryID_2 { get; set; }
        public string ProjectName_2 { get; set; }
        public int? ParentFK_2 { get; set; }
        public DateTime? TargetStartDate_2 { get; set; }
        public DateTime? TargetCompletionDate_2 { get; set; }
        public DateTime? ActualStartDate_2 { get; set; }
        public DateTime? ActualCompletionDate_2 { get; set; }
        public int? TeamLeadFK_2 { get; set; }
        #endif
        public string Description_2 { get; set; }
        #if REPEAT // built in Project_Search.Criteria.cs
        public int? Client_2 { get; set; }
        public int? DepartmentFK_2 { get; set; }
        public int? BillingFrequencyFK_2 { get; set; }
        #endif

        #if REPEAT // built in Project_Search.Criteria.cs
        private string SysDataSP = "tbProject_Search";
        #endif

        #if REPEAT // built in Project_Search.Criteria.cs
        public string Search()
        {

              return @"EXEC "+ SysDataSP + @" sp_Search, N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID)+@"', N'" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID) + @"'" +

                  (EntryID_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(),true)) +
                  (EntryID_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true)) +
                  (ProjectName_1 == null ? "" : ", N" + ErpWeb.Services.MyCode.Utils.valNull(ProjectName_1, false)) +
                  (ParentFK_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_1.ToString(), true)) +
                  (ParentFK_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(ParentFK_2.ToString(), true)) +
                  (TargetStartDate_1 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetStartDate_1))) +
                  (TargetStartDate_2 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetStartDate_2))) +
                  (TargetCompletionDate_1 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetCompletionDate_1))) +
                  (TargetCompletionDate_2 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(TargetCompletionDate_2))) +
                  (ActualStartDate_1 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualStartDate_1))) +
                  (ActualStartDate_2 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualStartDate_2))) +
                  (ActualCompletionDate_1 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_1))) +
                  (ActualCompletionDate_2 == null ? "" : ", NULL, N" + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(ActualCompletionDate_2))) +
                  (TeamLeadFK_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(TeamLeadFK_1.ToString(), true)) +
                  (TeamLeadFK_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(TeamLeadFK_2.ToString(), true)) +
                  (Client_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(Client_1.ToString(), true)) +
                  (Client_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(Client_2.ToString(), true)) +
                  (DepartmentFK_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_1.ToString(), true)) +
                  (DepartmentFK_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(DepartmentFK_2.ToString(), true)) +
                  (BillingFrequencyFK_1 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(BillingFrequencyFK_1.ToString(), true)) +
                  (BillingFrequencyFK_2 == null ? "" : ", NULL, " + ErpWeb.Services.MyCode.Utils.valNull(BillingFrequencyFK_2.ToString(), true))
                ;
        }
        #endif
    }
}
