namespace ErpWeb.Services.Models
{
    /// <summary>
    /// Text pieces the models build their SQL and JSON text from.
    /// </summary>
    public static class Constant
    {
        /// <summary>Schema of the tables and procedures ("SELECT * FROM " + Schema + ".Table").</summary>
        public const string Schema = "dbo";

        /// <summary>The conjunction before each condition of a search (ProbateAssetsMovableItems_Search.cs).</summary>
        public const string And = " AND ";
        /// <summary>Starts a procedure call.</summary>
        public const string Exec = "EXEC ";
        /// <summary>Between the procedure's name and its first argument (the user's entry id).</summary>
        public const string Entry = " ";
        /// <summary>Between the user's entry id and the session id.</summary>
        public const string Compress = ", ";

        // Replacements of UserDeviceApp.ToStringJson whose texts no file holds: declared only so that the caller
        // compiles; like A.OTWB, each throws when read.
        public static string ObjectName { get { throw global::A.OTWB.Hidden(); } }
        public static string ObjectValue { get { throw global::A.OTWB.Hidden(); } }
        public static string ObjectSeparator { get { throw global::A.OTWB.Hidden(); } }

        // The SQL pieces and messages of the creator check of CRUD.WasteBillingRate.cs (CK_*: its Config, UserData and table-list
        // queries and the answer it compares with; ERR_*: its messages). Hidden strings of the program whose text no file
        // holds: declared only so that the caller compiles; like A.OTWB, each throws when read.
        public static string CK_ConfigChild { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_ConfigChild_Tbl { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_Table_Display { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_Table_List { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_Table_List_AND { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_Table_List_Tbl { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_UserData { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_UserData_AND { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_UserData_Tbl { get { throw global::A.OTWB.Hidden(); } }
        public static string CK_UserData_UserID { get { throw global::A.OTWB.Hidden(); } }
        public static string ERR_RecordOld { get { throw global::A.OTWB.Hidden(); } }
        public static string ERR_TableAccessbality { get { throw global::A.OTWB.Hidden(); } }
    }
}
