/*
 * Adds plain const texts for tables and columns to the partial Tables class, placed directly on
 * Tables instead of in a nested class as MeetingParticipants is.
 */
namespace ErpWeb.Services.MyCode
{
    public static partial class Tables
    {
        // Names of the tables and columns that CRUD.NoncorporateAttachment.cs builds its conditions from, named by their text
        // (Table_Column gives the column).
        public const string Users = "Users";
        /// <summary>
        /// Users_EntryID, Config_EntryID and NoncorporateAttachment_EntryID all hold EntryID, and
        /// the IsActive and IsDeleted pairs repeat too. Code that compares texts cannot tell which
        /// table a value came from; only the member name records that.
        /// </summary>
        public const string Users_EntryID = "EntryID";
        public const string Users_ConnectionString = "ConnectionString";
        public const string Users_IsActive = "IsActive";
        public const string Users_IsDeleted = "IsDeleted";
        public const string Config_Employee = "Employee";
        public const string Config_EntryID = "EntryID";
        public const string Config_IsActive = "IsActive";
        public const string Config_IsShifted = "IsShifted";
        /// <summary>
        /// Version and VersionAttendance have no table prefix, so each carries only its own text.
        /// </summary>
        public const string Version = "Version";
        public const string VersionAttendance = "VersionAttendance";
        public const string NoncorporateAttachment_EntryID = "EntryID";
        public const string NoncorporateAttachment_NoncorporateFK = "NoncorporateFK";
        public const string NoncorporateAttachment_Filename = "Filename";
        public const string NoncorporateAttachment_FileSize = "FileSize";
        public const string NoncorporateAttachment_MimeType = "MimeType";
        public const string NoncorporateAttachment_Notes = "Notes";
        public const string NoncorporateAttachment_AttachmentType = "AttachmentType";
        public const string NoncorporateAttachment_UpdatedBy = "UpdatedBy";
        public const string NoncorporateAttachment_UpdatedOn = "UpdatedOn";
        public const string NoncorporateAttachment_IsDeleted = "IsDeleted";
    }
}
