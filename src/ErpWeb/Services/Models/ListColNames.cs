/*
 * Public constant column names, where each value is its name without the sql prefix: sqlFileSize
 * is "FileSize" and sqlIsDeleted is "IsDeleted".
 */
namespace ErpWeb.Services.Models
{
    /// <summary>The column names of InvoiceRequestLpoAttachment (CRUD.InvoiceRequestLpo-InvoiceRequestLpoAttachment.cs).</summary>
    public static class ListColNames
    {
        /// <summary>
        /// Because these are const, their values are copied into each compiled caller. A change
        /// here reaches another assembly only after that assembly is rebuilt.
        /// </summary>
        public const string sqlEntryID = "EntryID";
        public const string sqlInvoiceRequestLpoFK = "InvoiceRequestLpoFK";
        public const string sqlFilename = "Filename";
        public const string sqlFileSize = "FileSize";
        public const string sqlMimeType = "MimeType";
        public const string sqlNotes = "Notes";
        public const string sqlAttachmentType = "AttachmentType";
        public const string sqlCreatedBy = "CreatedBy";
        public const string sqlCreatedOn = "CreatedOn";
        public const string sqlUpdatedBy = "UpdatedBy";
        public const string sqlUpdatedOn = "UpdatedOn";
        public const string sqlIsDeleted = "IsDeleted";
    }
}
