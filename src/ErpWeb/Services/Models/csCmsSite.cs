/*
 * Names the entries of a site record, such as RootUrl and SiteName, as const strings that repeat
 * their identifiers exactly; callers get the values at compile time.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of CmsSite read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csCmsSite
    {
        public const string CmsClientFK = "CmsClientFK";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string EntryID = "EntryID";
        public const string IsDeleted = "IsDeleted";
        public const string RootUrl = "RootUrl";
        public const string SiteName = "SiteName";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
