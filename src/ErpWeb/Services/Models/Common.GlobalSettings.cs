namespace ErpWeb.Services.Models
{
    public static partial class Common
    {
        /// <summary>Names of the shared data procedures (ObjectMenu_Search.Criteria.cs).</summary>
        public static class GlobalSettings
        {
            /// <summary>The generic procedure that returns the rows of a table by name, order and filters.</summary>
            public const string DbSp_ReturnDataOpenQuery = "DbSp_ReturnDataOpenQuery";
        }
    }
}
