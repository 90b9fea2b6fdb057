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
    }
}
