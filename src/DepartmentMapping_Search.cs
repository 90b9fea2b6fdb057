namespace ErpWeb.Services.Models
{

    public partial class DepartmentMapping_Search
    {

        private string FilterWhereAdvancedSP = "";

        public DepartmentMapping_Search()
        {

        }

        #if REPEAT // built in DepartmentMapping_Search.Criteria.cs
        public string Search()
        {
            string sqlWhere = "@" + "SysDataSP=N'" + SysDataSP + "'" + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"); // SysData
            sqlWhere = sqlWhere + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" + // SysData
                                    (!EntryID_1.HasValue ? "" : " AND (EntryID >=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + // FilterAdvanced
                                    (!EntryID_2.HasValue ? "" : " AND (EntryID <=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + // FilterAdvanced
                                    (!DepartmentStandardNameFK_1.HasValue ? "" : " AND (DepartmentStandardNameFK >=" + MyCode.Utils.valNull(DepartmentStandardNameFK_1.ToString(), true)) + // FilterAdvanced
                                    (!DepartmentStandardNameFK_2.HasValue ? "" : " AND (DepartmentStandardNameFK <=" + MyCode.Utils.valNull(DepartmentStandardNameFK_2.ToString(), true)) + // FilterAdvanced
                                    (!DepartmentFK_1.HasValue ? "" : " AND (DepartmentFK >=" + MyCode.Utils.valNull(DepartmentFK_1.ToString(), true)) + // FilterAdvanced
                                    (!DepartmentFK_2.HasValue ? "" : " AND (DepartmentFK <=" + MyCode.Utils.valNull(DepartmentFK_2.ToString(), true)); // FilterAdvanced
            return sqlWhere;
        }
        #endif

    }

}
