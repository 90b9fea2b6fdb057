namespace ErpWeb.Services.Models
{
    /// <summary>Names of the stored procedures of the look-up searches (Noncorporate_Search.Criteria.cs).</summary>
    public static class cLookUpTable
    {
        public const string USP_NONCORPORATE_K1 = "USP_NONCORPORATE_K1";
    }
}
