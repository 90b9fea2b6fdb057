namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>The schema of the ERP's tables.</summary>
        public const string SchemaName = "dbo";

        /// <summary>Reference values of the models' SQL.</summary>
        public static class Reference
        {
            /// <summary>What a session value stands as in SQL when the session has none.</summary>
            public const string enDefaultSessionValue = "null";
        }
    }
}
