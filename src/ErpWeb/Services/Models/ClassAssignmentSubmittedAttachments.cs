/*
 * Column names of the attachments of a submitted class assignment, as constants equal to their
 * names, so a misspelled name fails at compile time, not when a row is read.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.BillingServiceAttachmentType-ClassAssignmentSubmittedAttachmentType.cs.</summary>
    public static class ClassAssignmentSubmittedAttachments
    {
        public const string ClassAssignmentSubmittedFK = "ClassAssignmentSubmittedFK";
        public const string Filename = "Filename";
        public const string FileSize = "FileSize";
        public const string MimeType = "MimeType";
        public const string Notes = "Notes";
        public const string AttachmentType = "AttachmentType";
    }
}
