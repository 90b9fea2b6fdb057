namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Names of the database objects the model classes call.
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>The schema prefix of the stored procedures (put before a procedure's name).</summary>
        public const string SpsPrefix = "dbo.";
    }
}
