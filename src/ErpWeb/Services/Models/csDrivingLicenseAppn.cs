/*
 * Lists the names of a driving licence application record as const strings that spell their
 * identifiers, for example DrivingLicenseClassFK is "DrivingLicenseClassFK". Because the values
 * are compiled into callers, renaming one here takes effect only once the callers are rebuilt.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of DrivingLicenseAppn read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csDrivingLicenseAppn
    {
        public const string ApplicantFK = "ApplicantFK";
        public const string BillDetailsFK = "BillDetailsFK";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string DateCompleted = "DateCompleted";
        public const string DateSubmitted = "DateSubmitted";
        public const string DrivingLicenseClassFK = "DrivingLicenseClassFK";
        public const string DrivingSchoolFK = "DrivingSchoolFK";
        public const string EntryID = "EntryID";
        public const string IsDeleted = "IsDeleted";
        public const string RoadTypeFK = "RoadTypeFK";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
