namespace ErpWeb.Services.Models
{
    /// <summary>Key columns of the tables, read by HospitalVisits.cs and Hospital_Search.cs.</summary>
    public static class Schema
    {
        /// <summary>The schema of the tables (CRUD.EmployeeCv-EmployeeBankAccount.cs).</summary>
        public const string dbo = "dbo";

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
