namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Settings of the SQL the models build: schema, data procedure and the row version column as a number.
    /// </summary>
    public static class Settings
    {
        /// <summary>The schema of the ERP's tables.</summary>
        public const string dbSchema = "dbo";

        /// <summary>The data procedure of the models.</summary>
        public const string SysDataSP = Consts.SysDataSP;

        /// <summary>The select list item of the row version (read as Int64), after the column before it.</summary>
        public const string SysRowVersionQuery = ", CAST(SysRowVersion AS BIGINT) SysRowVersion";

        /// <summary>The start of a SELECT, before its select list.</summary>
        public const string SelectQuery = "SELECT ";

        /// <summary>The FROM of a SELECT, after its select list.</summary>
        public const string FromQuery = " FROM ";
    }
}
