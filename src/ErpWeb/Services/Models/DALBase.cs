namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the database objects as the data layer writes them in SQL.
    /// </summary>
    public static class DALBase
    {
        /// <summary>A table of the ERP's schema, quoted: [dbo].[tableName].</summary>
        public static string _TableName_(string tableName)
        {
            return "[dbo].[" + tableName + "]";
        }
    }
}
