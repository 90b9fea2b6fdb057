namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Names the model classes build their table names and stored-procedure calls from.
    /// </summary>
    public static class Config
    {
        /// <summary>Prefix of the table names (Employee is in tbEmployee).</summary>
        public const string tbNamePrefix = "tb";
        /// <summary>Parameter of the search procedures that takes the user's entry id.</summary>
        public const string Token_EntryID = "UserEntryID";
        /// <summary>Parameter of the search procedures that takes the session id.</summary>
        public const string Token_UserToken = "SessionID";
        /// <summary>Parameter of the search procedures that takes the page number.</summary>
        public const string Token_PageNo = "PageNo";
        /// <summary>Parameter of the search procedures that takes the page size.</summary>
        public const string Token_PageSize = "PageSize";
    }
}
