namespace ErpWeb.Services.Models
{
    /// <summary>Names of settings of the application (TaxPayerCategory_Search.cs).</summary>
    public static class SettingsValue
    {
        /// <summary>The search procedures of the document types.</summary>
        public static class SysDocTypeSearchSP
        {
            public const string TaxPayerCategory = "TaxPayerCategory";
        }
    }
}
