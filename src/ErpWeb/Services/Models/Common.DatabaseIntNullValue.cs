namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>What an int stands as in SQL when it has no value (BilledCacItem_Search.Criteria.cs: the session IDs).</summary>
        public const string DatabaseIntNullValue = "NULL";
    }
}
