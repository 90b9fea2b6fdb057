namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>
        /// The query of the config rows of a user, around the user's id (CRUD.QueueLocation-Requestq.cs; the same query as CRUD.Requestq-WeekDayq.cs).
        /// </summary>
        public const string configsForUserSQL = "SELECT [ConfigName], [ConfigValue] FROM Config WHERE EntryID = ";
        public const string configsForUser2SQL = " AND UserEntryID IS NULL";

        /// <summary>The stored procedure of the job trading license permits, followed by its arguments (CRUD.JobTradingLicensePermits.cs).</summary>
        public const string sp_JobTradingLicensePermits = "sp_JobTradingLicensePermits ";
    }
}
