namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by ConfidentialReportAttachment.cs.</summary>
    public static class SysConfidentialReportCol
    {
        public const string EntryID = "EntryID";
    }
}
