namespace ErpWeb.Services.Models
{
    /// <summary>Names of the columns that the search procedure takes as parameters (TaxFiling_Search.cs).</summary>
    public static class SQLColumns
    {
        public const string EntryLogEntryUserFK = "EntryLogEntryUserFK";
        public const string SessionID = "SessionID";
        public const string AssessmentReference = "AssessmentReference";
        public const string Notes = "Notes";
    }
}
