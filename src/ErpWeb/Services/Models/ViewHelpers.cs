namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Values about the logged-in user for the records and views.
    /// </summary>
    public static class ViewHelpers
    {
        /// <summary>
        /// The display name of the logged-in user (session key DisplayName), or "" when there is none.
        /// </summary>
        public static string GetUserName()
        {
            return MyCode.Utils.GetSessionValue(Sessions.DisplayName, "");
        }
    }
}
