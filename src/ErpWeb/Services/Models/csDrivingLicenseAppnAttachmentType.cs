/*
 * Holds the names of an attachment type record as const strings; unlike its neighbours this class
 * has no SysRef constant, so no SysRef name is available through it.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of DrivingLicenseAppnAttachmentType read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csDrivingLicenseAppnAttachmentType
    {
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string DrivingLicenseAppnAttachmentTypeName = "DrivingLicenseAppnAttachmentTypeName";
        public const string EntryID = "EntryID";
        public const string IsDeleted = "IsDeleted";
        public const string IsRequired = "IsRequired";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
