namespace ErpWeb.Services.MyCode
{
    /// <summary>
    /// Names the model classes build their table names and stored-procedure calls from.
    /// </summary>
    public static partial class Config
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
        /// <summary>The column of the users table that holds the login name (CRUD.InspectionAttachmentType-InspectionTeamAgent.cs).</summary>
        public const string Col_AuthUsername = "AuthUsername";
        /// <summary>
        /// A hidden string of the program that CRUD.InspectionAttachmentType-InspectionTeamAgent.cs takes by coded name (the prefix of the web database's tables);
        /// declared only so that its callers compile: it is not decoded or written here, so it throws when read (as A.OTWB does).
        /// </summary>
        public static string WEBDB_TABLE_PREFIX { get { throw global::A.OTWB.Hidden(); } }
    }
}
