/*
 * Supplies the fragments and names from which SQL text is put together by concatenation:
 * separators and a null literal at the top, then one nested class per table. In each nested class,
 * Table gives the physical name and the other constants give column names. For example,
 * UserRole.Table + DOT + UserRole.RoleFK + EQUAL + Config.Table + DOT + Config.RoleFK yields
 * tbUserRole.RoleFK = tbConfig.RoleFK.
 */
namespace ErpWeb.Services.Models
{
    /// <summary>Pieces of the SQL texts and the names of the tables and their columns (CRUD.HospitalDiagnosis-EquipmentAttachmentType.cs, CRUD.EmploymentApplicationAttachment.cs).</summary>
    public static class Database
    {
        /// <summary>
        /// COMMA carries a trailing space and EQUAL a space on each side, so callers add no spaces
        /// of their own; joining 1, NULL and 3 with COMMA gives 1, null, 3.
        /// </summary>
        public const string COMMA = ", ";
        public const string NULL = "null";
        public const string DOT = ".";
        public const string EQUAL = " = ";

        /// <summary>
        /// A hidden-string accessor of the program: CRUD.ChatUserAttachment.PostPutDelete.cs takes its table name by number
        /// (Database.dbnametable(1)). Declared only so that its callers compile; the strings are not decoded here and no
        /// decoder is written, so it throws when called (as A.OTWB does).
        /// </summary>
        public static string dbnametable(int id) { throw global::A.OTWB.Hidden(); }

        /// <summary>
        /// Table names carry a tb prefix while each column constant equals its identifier, so only
        /// Table needs looking up. HospitalDiagnosis defines no EntryID constant, unlike
        /// EquipmentAttachmentType.
        /// </summary>
        public static class HospitalDiagnosis
        {
            public const string Table = "tbHospitalDiagnosis";
            public const string MedicalHospitalFK = "MedicalHospitalFK";
            public const string DiagnosisFK = "DiagnosisFK";
            public const string MedicalDeviceFK = "MedicalDeviceFK";
            public const string IsActive = "IsActive";
            public const string IsDeleted = "IsDeleted";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string SysRowVersion = "SysRowVersion";
        }

        public static class EquipmentAttachmentType
        {
            public const string Table = "tbEquipmentAttachmentType";
            public const string EntryID = "EntryID";
            public const string Code = "Code";
            public const string Description = "Description";
            public const string WindowsApp = "WindowsApp";
            public const string IsActive = "IsActive";
            public const string IsDeleted = "IsDeleted";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
        }

        /// <summary>
        /// tbConfig differs from DBTables.Config, which holds Config without the prefix. The two
        /// constants are not interchangeable, and each caller must use the one matching the name
        /// its query expects.
        /// </summary>
        public static class Config
        {
            public const string Table = "tbConfig";
            public const string EntryID = "EntryID";
            public const string RoleFK = "RoleFK";
            public const string Name = "Name";
            public const string IsActive = "IsActive";
        }

        public static class UserData
        {
            public const string Table = "tbUserData";
            public const string EntryID = "EntryID";
            public const string IsActive = "IsActive";
            public const string IsDeleted = "IsDeleted";
        }

        public static class UserRole
        {
            public const string Table = "tbUserRole";
            public const string UserDataFK = "UserDataFK";
            public const string SessionFK = "SessionFK";
            public const string RoleFK = "RoleFK";
        }

        public static class UserProcedure
        {
            public const string Table = "tbUserProcedure";
            public const string ConfigFK = "ConfigFK";
            public const string RoleFK = "RoleFK";
            public const string IsActive = "IsActive";
        }
    }
}
