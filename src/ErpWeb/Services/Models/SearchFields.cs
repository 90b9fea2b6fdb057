namespace ErpWeb.Services.Models
{
    /// <summary>Pieces of the search SQL (CustomerBankAccountBalance_Search.Criteria.cs).</summary>
    public static class SearchFields
    {
        /// <summary>Put before the search procedure's name and its arguments.</summary>
        public const string SysDataSpSearch = "EXEC ";
    }
}
