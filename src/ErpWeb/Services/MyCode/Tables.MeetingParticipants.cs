/*
 * Names the tbMeetingParticipants table and its columns as const texts in a class nested inside
 * the partial Tables class, so callers write Tables.MeetingParticipants.MeetingFK.
 */
namespace ErpWeb.Services.MyCode
{
    public static partial class Tables
    {
        /// <summary>The table tbMeetingParticipants and the names of its columns (CRUD.MeetingParticipants.cs).</summary>
        public static class MeetingParticipants
        {
            /// <summary>
            /// Table is the one member whose text differs from its name, because it carries the tb
            /// prefix; every column text equals its member name.
            /// </summary>
            public const string Table = "tbMeetingParticipants";
            public const string EntryID = "EntryID";
            public const string MeetingFK = "MeetingFK";
            public const string EmployeeFK = "EmployeeFK";
            public const string CustomerFK = "CustomerFK";
            public const string ParticipantName = "ParticipantName";
            public const string IsPresent = "IsPresent";
            public const string CreatedBy = "CreatedBy";
            public const string CreatedOn = "CreatedOn";
            public const string UpdatedBy = "UpdatedBy";
            public const string UpdatedOn = "UpdatedOn";
            public const string IsDeleted = "IsDeleted";
        }
    }
}
