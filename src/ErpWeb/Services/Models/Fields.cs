/*
 * Gathers column names as const strings whose values repeat their identifiers, so statement text
 * and reader lookups built from them name the same column. A const can serve as a switch case
 * label or an attribute argument, and its value is fixed into callers at compile time. The class
 * has no state or behavior.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Column names of the tables, as the DTO readers and CRUD statements write them (rdr[Fields.EntryID] ...).
    /// </summary>
    public static class Fields
    {
        /// <summary>
        /// Only the string value reaches the statement or the reader. Renaming an identifier
        /// changes nothing at run time, but changing a value changes which column every caller
        /// uses.
        /// </summary>
        public const string AddressStateFK = "AddressStateFK";
        public const string AssignedPersonFK = "AssignedPersonFK";
        public const string AttachmentType = "AttachmentType";
        public const string BillDetailsFK = "BillDetailsFK";
        public const string BrokerageRate = "BrokerageRate";
        public const string Certification = "Certification";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string EmailAddress = "EmailAddress";
        /// <summary>
        /// EntryID holds the same string as FN.EntryID, as do the shared audit names such as
        /// CreatedOn and UpdatedBy, so either class selects the same column.
        /// </summary>
        public const string EntryID = "EntryID";
        public const string EquivalentYears = "EquivalentYears";
        public const string ExpertiseAreaFK = "ExpertiseAreaFK";
        public const string ExpertiseAreaName = "ExpertiseAreaName";
        public const string ExpertiseLevelFK = "ExpertiseLevelFK";
        public const string ExpertiseLevelName = "ExpertiseLevelName";
        public const string ExpertiseType = "ExpertiseType";
        public const string ExpiryDate = "ExpiryDate";
        public const string Filename = "Filename";
        public const string FileSize = "FileSize";
        public const string InsuranceBrokerFK = "InsuranceBrokerFK";
        public const string InsurancePlanPremiumFK = "InsurancePlanPremiumFK";
        public const string IsDeleted = "IsDeleted";
        public const string IsRequired = "IsRequired";
        public const string IssuedBy = "IssuedBy";
        public const string JobApplicantFK = "JobApplicantFK";
        public const string LicensedActivityAttachmentTypeName = "LicensedActivityAttachmentTypeName";
        public const string LicensedActivityFK = "LicensedActivityFK";
        public const string LicensedActivityTypeFK = "LicensedActivityTypeFK";
        public const string LicensedCustomerFK = "LicensedCustomerFK";
        public const string MimeType = "MimeType";
        public const string NoncorporateFK = "NoncorporateFK";
        public const string Notes = "Notes";
        public const string ParentFK = "ParentFK";
        public const string PhoneNumber = "PhoneNumber";
        public const string RatedBy = "RatedBy";
        public const string Rating = "Rating";
        public const string StartDate = "StartDate";
        public const string SysRef = "SysRef";
        /// <summary>
        /// SysRowVersion, like the other names, is only text for the lookup. A mismatch with the
        /// returned column shows up when the lookup runs, not when the code compiles.
        /// </summary>
        public const string SysRowVersion = "SysRowVersion";
        public const string TestNumber = "TestNumber";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
        public const string VehicleFK = "VehicleFK";
    }
}
