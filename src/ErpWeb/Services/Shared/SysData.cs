namespace ErpWeb.Services.Models
{
    /// <summary>SQL of the models' data, read by LeaveSchedule.2.cs.</summary>
    public static class SysData
    {
        /// <summary>
        /// The SELECT of all columns of a table under an alias, with a filter (without the word WHERE; empty: all rows).
        /// </summary>
        public static string SelectSQL(string alias, string tableName, string where)
        {
            return "SELECT " + alias + ".* FROM " + tableName + " " + alias + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where);
        }
    }
}
