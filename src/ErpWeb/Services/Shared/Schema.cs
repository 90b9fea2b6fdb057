namespace ErpWeb.Services.Models
{
    /// <summary>Key columns of the tables, read by HospitalVisits.cs and Hospital_Search.cs.</summary>
    public static class Schema
    {
        public static class HospitalVisits
        {
            public const string PrimaryKey = "EntryID";
        }

        public static class Hospital
        {
            public const string PrimaryKey = "EntryID";
        }
    }
}
