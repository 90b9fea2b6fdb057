namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Enumerations of the program's codes (partial: other parts add theirs).
    /// </summary>
    public static partial class Enums
    {
        /// <summary>User groups (UserGroupFK).</summary>
        public enum UserGroup
        {
            Admin = 1
        }

        /// <summary>Relationships between two users (CRUD.PatientCareAttachment.cs).</summary>
        public enum Relationship
        {
            PeerToPeer = 1
        }

        /// <summary>Kinds of reporting line between two users (CRUD.PatientCareAttachment.cs).</summary>
        public enum ReportingType
        {
            DirectReporting = 1
        }
    }
}
