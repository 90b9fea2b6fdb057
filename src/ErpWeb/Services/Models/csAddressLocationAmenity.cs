/*
 * Gives one string constant per name of an address location amenity record, each text equal to its
 * identifier, so AmenityFK is "AmenityFK". Callers index by these names instead of typing
 * literals, and any lookup that respects case matches only these exact spellings. Being const, a
 * changed value reaches callers only when they recompile.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of AddressLocationAmenity read by DTO.CmsHtml-DrivingLicenseAppnProcessingAction.cs.</summary>
    public static class csAddressLocationAmenity
    {
        public const string AddressLocationFK = "AddressLocationFK";
        public const string AmenityFK = "AmenityFK";
        public const string BillDetailsFK = "BillDetailsFK";
        public const string Capacity = "Capacity";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string DateInstalled = "DateInstalled";
        public const string DateRemoved = "DateRemoved";
        public const string EntryID = "EntryID";
        public const string IsDeleted = "IsDeleted";
        public const string Notes = "Notes";
        public const string OwnedBy = "OwnedBy";
        public const string SerialNo = "SerialNo";
        public const string SysRef = "SysRef";
        public const string SysRowVersion = "SysRowVersion";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
    }
}
