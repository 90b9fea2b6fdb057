namespace ErpWeb.Services.Models
{
    /// <summary>
    /// SQL texts the model classes put into their selects.
    /// </summary>
    public static class DatabasesCore
    {
        /// <summary>The table hint that reads without taking shared locks (after a table or its alias).</summary>
        public const string AliasWithLock = "WITH (NOLOCK)";
    }
}
