namespace ErpWeb.Services.Models
{
    public static partial class Constants
    {
        /// <summary>The user tables and their columns that DataManager.CRUD.cs queries.</summary>
        public const string DATABASE_TABLE_USER = "Users";
        public const string DATATABLE_USERDATA = "UserData";
        public const string WHERE_USERDATA_P_JOB_CREATOR = "P_JOB_CREATOR";
        public const string WHERE_USERDATA_P_CODE = "P_CODE";
        public const string COLUMN_USERDATA_ENTRYID = "EntryID";
        public const string COLUMN_USERDATA_MODUSERS = "ModUsers";
        public const string COLUMN_USERDATA_MODUSERS_DETAILS = "ModUsersDetails";

        /// <summary>
        /// The SQL pieces of the owner check of CRUD.LucCharge-LucPayments.cs: hidden strings of the program whose text no file shows. Declared so
        /// that their callers compile, they throw when read (as A.OTWB does).
        /// </summary>
        public static partial class SQL
        {
            public static string @LucOptions { get { throw global::A.OTWB.Hidden(); } }
            public static string @LucOptionsEnd { get { throw global::A.OTWB.Hidden(); } }
            public static string @OwnerInofrmation { get { throw global::A.OTWB.Hidden(); } }
            public static string @OwnerInofrmation1 { get { throw global::A.OTWB.Hidden(); } }
            public static string @OwnerInofrmation2 { get { throw global::A.OTWB.Hidden(); } }
            public static string @UserProfileByEntryIDSel { get { throw global::A.OTWB.Hidden(); } }
            public static string @UserProfileByEntryIDSel1 { get { throw global::A.OTWB.Hidden(); } }
            public static string @UserProfileByEntryIDSel2 { get { throw global::A.OTWB.Hidden(); } }
            public static string @UserProfileByEntryIDSel3 { get { throw global::A.OTWB.Hidden(); } }
            public static string @UserProfileByEntryIDSel4 { get { throw global::A.OTWB.Hidden(); } }
            public static string @yes { get { throw global::A.OTWB.Hidden(); } }
        }
    }
}
