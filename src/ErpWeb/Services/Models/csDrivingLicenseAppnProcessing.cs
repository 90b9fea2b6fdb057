/*
 * Gives the names of a processing step record as const strings equal to their identifiers, for
 * example DrivingLicenseAppnProcessingActionFK is "DrivingLicenseAppnProcessingActionFK". The
 * values are fixed at compile time, so callers pick up a change only after they are recompiled.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of DrivingLicenseAppnProcessing read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csDrivingLicenseAppnProcessing
    {
        public const string ActionBy = "ActionBy";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string DateCompleted = "DateCompleted";
        public const string DateStarted = "DateStarted";
        public const string DrivingLicenseAppnFK = "DrivingLicenseAppnFK";
        public const string DrivingLicenseAppnProcessingActionFK = "DrivingLicenseAppnProcessingActionFK";
        public const string EntryID = "EntryID";
        public const string IsDeleted = "IsDeleted";
        public const string Notes = "Notes";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
