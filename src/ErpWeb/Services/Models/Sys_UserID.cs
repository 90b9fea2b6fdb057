namespace ErpWeb.Services.Models
{
    /// <summary>Names of the search data functions, read by Overtime_Search.cs.</summary>
    public static class Sys_UserID
    {
        public const string SearchDataFunctionName = "SearchDataFunctionName";
    }
}
