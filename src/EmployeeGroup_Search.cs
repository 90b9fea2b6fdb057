using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeGroup_Search
    {
        #if REPEAT // built in EmployeeGroup_Search.2.cs
        public int? EntryID_1 { get; set; }
        public int? ParentFK_1 { get; set; }
        public string EmployeeGroupName_1 { get; set; }
        public int? DepartmentFK_1 { get; set; }
        public string Notes_1 { get; set; }
        public string Email_1 { get; set; }
        public int? UserdataFK_1 { get; set; }
        public int? EntryID_2 { get; set; }
        public int? ParentFK_2 { get; set; }
        public int? DepartmentFK_2 { get; set; }
        public int? UserdataFK_2 { get; set; }
        #endif

        #if REPEAT // built in EmployeeGroup_Search.2.cs
        public string SysDataSP { private get; set; } = "ErpSys_Default";
        #endif


        public string Search()
        {
            string sql = "exec dbo." + this.SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                                    (!this.EntryID_1.HasValue ? "" : " and [EntryID] >= " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                                    (!this.EntryID_2.HasValue ? "" : " and [EntryID] <= " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                                    (!this.ParentFK_1.HasValue ? "" : " and [ParentFK] >= " + Utils.valNull(this.ParentFK_1.ToString(), true)) +
                                    (!this.ParentFK_2.HasValue ? "" : " and [ParentFK] <= " + Utils.valNull(this.ParentFK_2.ToString(), true)) +
                                    (this.EmployeeGroupName_1 == null ? "" : " and [EmployeeGroupName] >= " + Utils.valNull(this.EmployeeGroupName_1, false)) +
                                    (!this.DepartmentFK_1.HasValue ? "" : " and [DepartmentFK] >= " + Utils.valNull(this.DepartmentFK_1.ToString(), true)) +
                                    (!this.DepartmentFK_2.HasValue ? "" : " and [DepartmentFK] <= " + Utils.valNull(this.DepartmentFK_2.ToString(), true)) +
                                    (this.Notes_1 == null ? "" : " and [Notes] >= " + Utils.valNull(this.Notes_1, false)) +
                                    (this.Email_1 == null ? "" : " and [Email] >= " + Utils.valNull(this.Email_1, false)) +
                                    (!this.UserdataFK_1.HasValue ? "" : " and [UserdataFK] >= " + Utils.valNull(this.UserdataFK_1.ToString(), true)) +
                                    (!this.UserdataFK_2.HasValue ? "" : " and [UserdataFK] <= " + Utils.valNull(this.UserdataFK_2.ToString(), true));
            return sql;
        }
    }
}
