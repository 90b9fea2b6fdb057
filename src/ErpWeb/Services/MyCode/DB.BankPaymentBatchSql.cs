// Hidden strings of the program: the SQL pieces of CRUD.BankPaymentBatch.cs by coded name (DB.__F_BatchName, DB.__H_Is ...).
// They are declared only so that their callers compile; the strings are not decoded or written here, so each member
// throws when read (as A.OTWB does).
namespace ErpWeb.Services.MyCode
{
    public static partial class DB
    {
        /// <summary>
        /// Every property here is static and read-only, and the only statement in its getter throws
        /// the exception that A.OTWB.Hidden() returns. Nothing is stored, so every read throws, not
        /// just the first, and the calling method stops at that read.
        /// </summary>
        public static string @_0_ { get { throw global::A.OTWB.Hidden(); } }
        public static string @_Row_ { get { throw global::A.OTWB.Hidden(); } }
        public static string @__All_ { get { throw global::A.OTWB.Hidden(); } }
        public static string @__Auto_ { get { throw global::A.OTWB.Hidden(); } }
        public static string @__D_BankPaymentBatch { get { throw global::A.OTWB.Hidden(); } }
        public static string @__D_UserData { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// Callers compile against these exact identifiers. The @ prefix only marks a verbatim
        /// identifier, and since none of these names is a keyword, DB.__F_BatchName means the same
        /// with or without it.
        /// </summary>
        public static string @__F_BankAccountFK { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_BatchName { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_CompanyFK { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_CreatedBy { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_CreatedOn { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_EntryID { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_IsActive { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_IsDeleted { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_Notes { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_ReviewDate { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_ReviewedBy { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_SessionID { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_UpdatedBy { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_UpdatedOn { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_UserCategory { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_UserEntryFK { get { throw global::A.OTWB.Hidden(); } }
        public static string @__F_UserID { get { throw global::A.OTWB.Hidden(); } }
        /// <summary>
        /// Each read throws before it returns a string, so when a caller joins, say, __H_Insert
        /// with several __F_ members into one statement, it stops at whichever member it reads
        /// first and the finished statement is never produced.
        /// </summary>
        public static string @__H_CompSecurables { get { throw global::A.OTWB.Hidden(); } }
        public static string @__H_Insert { get { throw global::A.OTWB.Hidden(); } }
        public static string @__H_Is { get { throw global::A.OTWB.Hidden(); } }
        public static string @__H_SelectValueFrom { get { throw global::A.OTWB.Hidden(); } }
        public static string @__H_WhereEntryIs { get { throw global::A.OTWB.Hidden(); } }
    }
}
