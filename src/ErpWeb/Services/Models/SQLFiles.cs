namespace ErpWeb.Services.Models
{
    /// <summary>SQL texts the CRUD reads complete with a value (CRUD.JobEntertainement.cs).</summary>
    public static class SQLFiles
    {
        /// <summary>The JobEntertainement row of an entry ID: the ID follows.</summary>
        public const string JobEntertainement_GetDataQB = "SELECT * FROM [dbo].[tbJobEntertainement] WHERE EntryID = ";
    }
}
