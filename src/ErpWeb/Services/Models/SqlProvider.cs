namespace ErpWeb.Services.Models
{
    /// <summary>Names of the stored procedures of the searches (NoncorporateQualification_Search.cs).</summary>
    public static class SqlProvider
    {
        public const string NoncorporateQualification_SelectPaged = "NoncorporateQualification_SelectPaged";
    }
}
