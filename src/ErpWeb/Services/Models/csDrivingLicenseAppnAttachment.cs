/*
 * Keeps the names of an application attachment record as const strings equal to their identifiers;
 * note that Filename is spelled with a lower-case n in both its name and its text, so any lookup
 * that respects case must use "Filename".
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of DrivingLicenseAppnAttachment read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csDrivingLicenseAppnAttachment
    {
        public const string AttachmentType = "AttachmentType";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string DrivingLicenseAppnFK = "DrivingLicenseAppnFK";
        public const string EntryID = "EntryID";
        public const string FileSize = "FileSize";
        public const string Filename = "Filename";
        public const string IsDeleted = "IsDeleted";
        public const string MimeType = "MimeType";
        public const string Notes = "Notes";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
