namespace ErpWeb.Services.Models
{

    public partial class DepartmentStandardName_Search
    {

        private string FilterWhereAdvancedSP = "";

        public DepartmentStandardName_Search()
        {

        }

        #if REPEAT // built in DepartmentStandardName_Search.Criteria.cs
        public string Search()
        {
            string sqlWhere = "@" + "SysDataSP=N'" + SysDataSP + "'" + ",@UserEntryID=" + MyCode.Utils.GetSessionValue(Sessions.UserEntryID, "1"); // SysData
            sqlWhere = sqlWhere + ",@TenantFK=" + "'" + MyCode.Utils.GetSessionValue(Sessions.SessionID, "1") + "'" + // SysData
                                    (!EntryID_1.HasValue ? "" : " AND (EntryID >=" + MyCode.Utils.valNull(EntryID_1.ToString(), true)) + // FilterAdvanced
                                    (!EntryID_2.HasValue ? "" : " AND (EntryID <=" + MyCode.Utils.valNull(EntryID_2.ToString(), true)) + // FilterAdvanced
                                    (StandardName_1 == null ? "" : " AND ( StandardName LIKE '%'+" + MyCode.Utils.valNull(StandardName_1, false)); // FilterSearch
            return sqlWhere;
        }
        #endif

    }

}
