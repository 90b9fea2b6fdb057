using System;
using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class CustomerGroupMembersManagement_Search
    {
        #if REPEAT // built in CustomerGroupMembersManagement_Search.Criteria.cs
        public int? EntryID_1 { get; set; }
        public int? CustomerGroupMembersFK_1 { get; set; }
        public int? DepartmentFK_1 { get; set; }
        public DateTime? DateStarted_1 { get; set; }
        public DateTime? DateStopped_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? CustomerGroupMembersFK_2 { get; set; }
        public int? DepartmentFK_2 { get; set; }
        public DateTime? DateStarted_2 { get; set; }
        public DateTime? DateStopped_2 { get; set; }
        #endif

        #if REPEAT // built in CustomerGroupMembersManagement_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "ErpSys_Default";
        #endif


        #if REPEAT // built in CustomerGroupMembersManagement_Search.Criteria.cs
        public string Search()
        {
            string sql = "exec dbo." + this.SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                                    (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                                    (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                                    (!this.CustomerGroupMembersFK_1.HasValue ? "" : ", @CustomerGroupMembersFK_1 = " + Utils.valNull(this.CustomerGroupMembersFK_1.ToString(), true)) +
                                    (!this.CustomerGroupMembersFK_2.HasValue ? "" : ", @CustomerGroupMembersFK_2 = " + Utils.valNull(this.CustomerGroupMembersFK_2.ToString(), true)) +
                                    (!this.DepartmentFK_1.HasValue ? "" : ", @DepartmentFK_1 = " + Utils.valNull(this.DepartmentFK_1.ToString(), true)) +
                                    (!this.DepartmentFK_2.HasValue ? "" : ", @DepartmentFK_2 = " + Utils.valNull(this.DepartmentFK_2.ToString(), true)) +
                                    (!this.DateStarted_1.HasValue ? "" : ", @DateStarted_1 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_1))) +
                                    (!this.DateStarted_2.HasValue ? "" : ", @DateStarted_2 = " + Utils.valNull(Utils.ToDateString(this.DateStarted_2))) +
                                    (!this.DateStopped_1.HasValue ? "" : ", @DateStopped_1 = " + Utils.valNull(Utils.ToDateString(this.DateStopped_1))) +
                                    (!this.DateStopped_2.HasValue ? "" : ", @DateStopped_2 = " + Utils.valNull(Utils.ToDateString(this.DateStopped_2)));
            return sql;
        }
        #endif
    }
}
