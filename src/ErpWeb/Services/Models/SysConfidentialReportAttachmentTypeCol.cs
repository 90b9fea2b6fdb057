namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by ConfidentialReportAttachment.cs.</summary>
    public static class SysConfidentialReportAttachmentTypeCol
    {
        public const string EntryID = "EntryID";
    }
}
