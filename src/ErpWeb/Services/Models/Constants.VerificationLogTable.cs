namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>The table of the verification log rows (CRUD.VerificationLog.Insert.cs).</summary>
        public const string DATABASE_TABLE_ONLYVERIFICATIONLOGS = "tbVerificationLog";
    }
}
