/*
 * Supplies the names used to read an HTML content record, each as a const string equal to its
 * identifier, for example HtmlContent gives "HtmlContent". The spelling and case are exact, so a
 * case-sensitive lookup with "htmlcontent" would miss.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of CmsHtml read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csCmsHtml
    {
        public const string CmsClientFK = "CmsClientFK";
        public const string CmsFileFK = "CmsFileFK";
        public const string CmsSiteFK = "CmsSiteFK";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string EntryID = "EntryID";
        public const string HtmlContent = "HtmlContent";
        public const string HtmlName = "HtmlName";
        public const string IsDeleted = "IsDeleted";
        public const string Notes = "Notes";
        public const string ParentFK = "ParentFK";
        public const string StartDisplay = "StartDisplay";
        public const string StopDisplay = "StopDisplay";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
