/*
 * Provides the names of an amenity maintenance record as const strings that spell their own
 * identifiers, so MaintenanceChargeIcePaymentFK is "MaintenanceChargeIcePaymentFK". Since each
 * text equals its name, nameof on a constant gives the same string as its value. Because the
 * values are compiled into callers, editing one here is seen only after those callers are rebuilt.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of AddressLocationAmenityMtce read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csAddressLocationAmenityMtce
    {
        public const string AddressLocationAmenityFK = "AddressLocationAmenityFK";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string EntryID = "EntryID";
        public const string IsDeleted = "IsDeleted";
        public const string MaintainedBy = "MaintainedBy";
        public const string MaintenanceCharge = "MaintenanceCharge";
        public const string MaintenanceChargeIcePaymentFK = "MaintenanceChargeIcePaymentFK";
        public const string MaintenanceDate = "MaintenanceDate";
        public const string Notes = "Notes";
        public const string PeriodEnd = "PeriodEnd";
        public const string PeriodStart = "PeriodStart";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
