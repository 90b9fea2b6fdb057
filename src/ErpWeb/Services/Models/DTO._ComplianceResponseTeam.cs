namespace ErpWeb.Services.Models
{
    public static partial class DTO
    {
        /// <summary>The table of ComplianceResponseTeam and its key column (CRUD.ComplianceResponseTeam.cs).</summary>
        public static class _ComplianceResponseTeam
        {
            public const string __Table = "tbComplianceResponseTeam";
            public const string EntryID = "EntryID";
        }
    }
}
