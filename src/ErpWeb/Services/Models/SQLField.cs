/*
 * Names one table's columns as public string constants, each value equal to its field name.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names of the CorporateLocationAttachmentType commands (CRUD.CorporateLocationAttachmentType.cs).</summary>
    public static class SQLField
    {
        /// <summary>
        /// Const values are copied into calling assemblies when they compile, so a changed value
        /// reaches them only after they are rebuilt.
        /// </summary>
        public const string EntryID = "EntryID";
        public const string CorporateLocationAttachmentTypeName = "CorporateLocationAttachmentTypeName";
        public const string IsRequired = "IsRequired";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
        public const string IsDeleted = "IsDeleted";
    }
}
