/*
 * Holds nine column names shared by every row, each text equal to its member name and to the
 * sysColNames constant of the same name, so both sets of readers look up identical columns.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Column names read by DTO.Extensions.cs.</summary>
    public static class thCol
    {
        public const string EntryID = "EntryID";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedOn = "CreatedOn";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedOn = "UpdatedOn";
        public const string IsDeleted = "IsDeleted";
        public const string SysRowVersion = "SysRowVersion";
        public const string SysRef = "SysRef";
        public const string ParentFK = "ParentFK";
    }
}
