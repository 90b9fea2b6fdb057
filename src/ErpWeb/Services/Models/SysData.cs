namespace ErpWeb.Services.Models
{
    /// <summary>SQL of the models' data, read by LeaveSchedule.Mapped.cs.</summary>
    public static class SysData
    {
        /// <summary>The stored procedure of the search of LicenseApplicationProcessing_Search.Criteria.cs, named after it.</summary>
        public const string sp_New_LicenseApplicationProcessingSearch = "sp_New_LicenseApplicationProcessingSearch";

        /// <summary>The stored procedure of the search of PayrollManager_Search.cs, named after it.</summary>
        public const string ERP_MARK_V1 = "ERP_MARK_V1";

        /// <summary>
        /// The SELECT of all columns of a table under an alias, with a filter (without the word WHERE; empty: all rows).
        /// </summary>
        public static string SelectSQL(string alias, string tableName, string where)
        {
            if (!ErpWeb.Services.Models.CRUD.IsFilterCondition(where)) throw new System.Exception("Invalid filter");
            return "SELECT " + alias + ".* FROM " + tableName + " " + alias + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where);
        }
    }
}
