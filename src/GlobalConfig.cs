namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Fixed values shared by the generated models.
    /// </summary>
    public static class GlobalConfig
    {
        /// <summary>
        /// "-1": the value passed for the user when no session value is set (Utils.GetSessionValue default).
        /// </summary>
        public const string SYS_NEG_ONE = "-1";
    }
}
