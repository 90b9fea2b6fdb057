using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlClient;
using System.Net.Http;
using Newtonsoft.Json;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
	public partial class InspectionTeamStaff_Search
	{
        #if REPEAT // built in InspectionTeamStaff_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? InspectionFK_1 { get; set; }
        public int? EmployeeFK_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateEnded_1 { get; set; }
        public Boolean? IsTeamLeader_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? InspectionFK_2 { get; set; }
        public int? EmployeeFK_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateEnded_2 { get; set; }
        public Boolean? IsTeamLeader_2 { get; set; }
        #endif

        private string _SysDataSP = "";
        #if REPEAT // built in InspectionTeamStaff_Search.Criteria.cs
        private string SysDataSP { get { return _SysDataSP; } }
        #endif

        public InspectionTeamStaff_Search() { }

        public string Search()
        {
            string sql = ""
            + " exec " + SysDataSP + " @Action = 'SEARCH'"
            + ", @UserEntryID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "0") + "'"
            + ", @SessionID = '" + ErpWeb.Services.MyCode.Utils.GetSessionValue(Sessions.SessionID, "0") + "'"
            + (!EntryID_1.HasValue ? "" : ", @EntryID_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_1.ToString(), true))
            + (!EntryID_2.HasValue ? "" : ", @EntryID_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EntryID_2.ToString(), true))
            + (!InspectionFK_1.HasValue ? "" : ", @InspectionFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(InspectionFK_1.ToString(), true))
            + (!InspectionFK_2.HasValue ? "" : ", @InspectionFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(InspectionFK_2.ToString(), true))
            + (!EmployeeFK_1.HasValue ? "" : ", @EmployeeFK_1 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_1.ToString(), true))
            + (!EmployeeFK_2.HasValue ? "" : ", @EmployeeFK_2 = " + ErpWeb.Services.MyCode.Utils.valNull(EmployeeFK_2.ToString(), true))
            + (!DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_1)))
            + (!DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateStarted_2)))
            + (!DateEnded_1.HasValue ? "" : ", @DateEnded_1 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateEnded_1)))
            + (!DateEnded_2.HasValue ? "" : ", @DateEnded_2 = " + ErpWeb.Services.MyCode.Utils.valNull(ErpWeb.Services.MyCode.Utils.ToDateString(DateEnded_2)))
            + (!IsTeamLeader_1.HasValue ? "" : ", @IsTeamLeader_1 = " + ErpWeb.Services.MyCode.Utils.valNull(IsTeamLeader_1.ToString(), true))
            ;
            return sql;
        }
         
	}
}
