namespace ErpWeb.Services.Models
{
    /// <summary>A user's contribution to the records of others (CrudMeetingAttachment.cs).</summary>
    public static class Contribution
    {
        /// <summary>The states of a contribution, compared with ContributionState.</summary>
        public enum State
        {
            VIEW,
            ADMIN
        }
    }
}
