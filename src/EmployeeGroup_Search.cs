using System.Web;
using ErpWeb.Services.MyCode;

namespace ErpWeb.Services.Models
{
    public partial class EmployeeGroup_Search
    {
        #if REPEAT // built in EmployeeGroup_Search.Criteria.cs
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

        #if REPEAT // built in EmployeeGroup_Search.Criteria.cs
        public string SysDataSP { private get; set; } = "ErpSys_Default";
        #endif


        public string Search()
        {
            string sql = "exec dbo." + this.SysDataSP + " @SqlFilter = N'" + Utils.GetSessionValue(Sessions.UserEntryID, "") + "', @SessionID = N'" + Utils.GetSessionValue(Sessions.SessionID, "") + "'" +
                                    (!this.EntryID_1.HasValue ? "" : ", @EntryID_1 = " + Utils.valNull(this.EntryID_1.ToString(), true)) +
                                    (!this.EntryID_2.HasValue ? "" : ", @EntryID_2 = " + Utils.valNull(this.EntryID_2.ToString(), true)) +
                                    (!this.ParentFK_1.HasValue ? "" : ", @ParentFK_1 = " + Utils.valNull(this.ParentFK_1.ToString(), true)) +
                                    (!this.ParentFK_2.HasValue ? "" : ", @ParentFK_2 = " + Utils.valNull(this.ParentFK_2.ToString(), true)) +
                                    (this.EmployeeGroupName_1 == null ? "" : ", @EmployeeGroupName_1 = " + Utils.valNull(this.EmployeeGroupName_1, false)) +
                                    (!this.DepartmentFK_1.HasValue ? "" : ", @DepartmentFK_1 = " + Utils.valNull(this.DepartmentFK_1.ToString(), true)) +
                                    (!this.DepartmentFK_2.HasValue ? "" : ", @DepartmentFK_2 = " + Utils.valNull(this.DepartmentFK_2.ToString(), true)) +
                                    (this.Notes_1 == null ? "" : ", @Notes_1 = " + Utils.valNull(this.Notes_1, false)) +
                                    (this.Email_1 == null ? "" : ", @Email_1 = " + Utils.valNull(this.Email_1, false)) +
                                    (!this.UserdataFK_1.HasValue ? "" : ", @UserdataFK_1 = " + Utils.valNull(this.UserdataFK_1.ToString(), true)) +
                                    (!this.UserdataFK_2.HasValue ? "" : ", @UserdataFK_2 = " + Utils.valNull(this.UserdataFK_2.ToString(), true));
            return sql;
        }
    }
}
