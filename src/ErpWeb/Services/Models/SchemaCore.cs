/*
 * Names the shared columns as public string constants whose values drop the leading underscore, so
 * _SysRowVersion gives "SysRowVersion".
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Columns that every table has, read by DTO.CsvTaxTrans-AllatiaCorporateAddress.cs.</summary>
    public static class SchemaCore
    {
        public const string _CreatedBy = "CreatedBy";
        public const string _CreatedOn = "CreatedOn";
        /// <summary>
        /// _EntryID and _Id are different columns, "EntryID" and "Id"; neither is an alias of the
        /// other.
        /// </summary>
        public const string _EntryID = "EntryID";
        public const string _Id = "Id";
        public const string _IsDeleted = "IsDeleted";
        public const string _Notes = "Notes";
        public const string _SysRef = "SysRef";
        public const string _SysRowVersion = "SysRowVersion";
        public const string _UpdatedBy = "UpdatedBy";
        public const string _UpdatedOn = "UpdatedOn";
    }
}
