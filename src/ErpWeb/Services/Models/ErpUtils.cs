namespace ErpWeb.Services.Models
{
    /// <summary>SQL names of the system tables and procedures, read by XSysClient.cs.</summary>
    public static class ErpUtils
    {
        /// <summary>The schema of the system administration procedures, written before their names.</summary>
        public const string SysAdmin = "SysAdmin.";

        /// <summary>The start of a stored procedure call, before the procedure's name.</summary>
        public const string SelectSP = "EXEC ";

        /// <summary>The SELECT of all columns of a table.</summary>
        public static string SelectSql(string tableName)
        {
            return "SELECT * FROM [" + tableName + "]";
        }
    }
}
